using System;
using UnityEngine;

/// <summary>
/// A short movie shown inside the UI: while it plays the MovieScreen object is shown (and a
/// UIChatExpression on it, if any, runs its frames), for Duration seconds. When it ends, or when
/// a click on the movie cancels it (only if Play allowed that), MovieScreen is hidden and the
/// completion runs once. Stop ends it quietly, without the completion.
/// </summary>
public class GKUIMovie : MonoBehaviour
{
    [SerializeField]
    private GameObject MovieScreen;
    [SerializeField]
    private float Duration = 3.0f;

    private bool _Playing;
    private bool _CanInputCancel;
    private float _Elapsed;
    private Action _OnComplete;

    public bool IsPlaying
    {
        get { return _Playing; }
    }

    public void Play(bool canInputCancel, Action onComplete)
    {
        _Playing = true;
        _CanInputCancel = canInputCancel;
        _Elapsed = 0f;
        _OnComplete = onComplete;
        GameObject screen = GetScreen();
        screen.SetActive(true);
        UIChatExpression frames = screen.GetComponent<UIChatExpression>();
        if (frames != null)
        {
            frames.ResetAnimation();
            frames.Play();
        }
    }

    public void Stop()
    {
        End(false);
    }

    void Update()
    {
        if (!_Playing)
        {
            return;
        }
        _Elapsed += Time.deltaTime;
        if (_Elapsed >= Duration)
        {
            End(true);
        }
    }

    void OnClick()
    {
        if (_Playing && _CanInputCancel)
        {
            End(true);
        }
    }

    private void End(bool complete)
    {
        if (!_Playing)
        {
            return;
        }
        _Playing = false;
        GameObject screen = GetScreen();
        UIChatExpression frames = screen.GetComponent<UIChatExpression>();
        if (frames != null)
        {
            frames.Stop();
        }
        if (screen != gameObject)
        {
            screen.SetActive(false);
        }
        Action callback = _OnComplete;
        _OnComplete = null;
        if (complete && callback != null)
        {
            callback();
        }
    }

    private GameObject GetScreen()
    {
        return MovieScreen != null ? MovieScreen : gameObject;
    }
}
