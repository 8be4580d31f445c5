/*
 * Overrides selected settings of the UILabel on the same object with stored values when
 * StartReplace is called. Zero, NoChange, Automatic or the -0.1 default each mean leave that
 * setting as it is. CachePosition and ResetPosition save and restore the object's local position.
 */
using UnityEngine;
using Uween;

[RequireComponent(typeof(UILabel))]
public class KRLabelReplacer : MonoBehaviour
{
    #region enum Definitions

    /// <summary>
    /// Normal through BoldAndItalic follow the order of UnityEngine.FontStyle, so StartReplace
    /// casts them directly. NoChange is filtered out before the cast.
    /// </summary>
    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic,
        NoChange,
    }

    /// <summary>
    /// The first four values follow the order of UILabel.Overflow for the direct cast in
    /// StartReplace. NoChange is never cast.
    /// </summary>
    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
        NoChange,
    }

    #endregion

    UILabel _targetLabel;

    [HideInInspector]
    [SerializeField]
    int mWidth;

    [SerializeField]
    [HideInInspector]
    int mHeight;

    [HideInInspector]
    [SerializeField]
    int mFontSize;

    [HideInInspector]
    [SerializeField]
    NGUIText.Alignment mAlignment;

    [HideInInspector]
    [SerializeField]
    int mMaxLineCount;

    [HideInInspector]
    [SerializeField]
    int mSpacingX;

    [SerializeField]
    [HideInInspector]
    int mSpacingY;

    [SerializeField]
    [HideInInspector]
    bool mUseFloatSpacing;

    [SerializeField]
    [HideInInspector]
    float mFloatSpacingX;

    [SerializeField]
    [HideInInspector]
    float mFloatSpacingY;

    /// <summary>
    /// A value of -0.1 marks the position as unset; StartReplace tests for it with a tolerance.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    float mPosX = -0.1f;

    [SerializeField]
    [HideInInspector]
    float mPosY = -0.1f;

    [HideInInspector]
    [SerializeField]
    Vector2 mCachedPos = new Vector2(0, 0);

    [SerializeField]
    [HideInInspector]
    FontStyle mFontStyle = FontStyle.NoChange;

    [HideInInspector]
    [SerializeField]
    Overflow mOverflow = Overflow.NoChange;

    #region get & set
    /// <summary>
    /// Fetched lazily and cached. RequireComponent ensures the label exists on this object.
    /// </summary>
    public UILabel targetLabel
    {
        get
        {
            if (_targetLabel == null)
            {
                _targetLabel = gameObject.GetComponent<UILabel>();
            }

            return _targetLabel;
        }
    }

    public float posX
    {
        set { mPosX = value; }
        get { return mPosX; }
    }

    public float posY
    {
        set { mPosY = value; }
        get { return mPosY; }
    }

    public int width
    {
        set { mWidth = value; }
        get { return mWidth; }
    }

    public int height
    {
        set { mHeight = value; }
        get { return mHeight; }
    }
    #endregion
    



    void Awake()
    {
    }

    /// <summary>
    /// Nothing runs automatically, so callers must invoke this. Each setting is copied only when it
    /// differs from its sentinel, which means a stored 0 can never set a label value to 0.
    /// </summary>
    public void StartReplace()
    {
        _targetLabel = targetLabel;

        if (mFontSize != 0)
        {
            _targetLabel.fontSize = mFontSize;
        }

        if (mFontStyle != FontStyle.NoChange)
        {
            _targetLabel.fontStyle = (UnityEngine.FontStyle)mFontStyle;
        }

        if (mOverflow != Overflow.NoChange)
        {
            _targetLabel.overflowMethod = (UILabel.Overflow)mOverflow;
        }

        if (mAlignment != NGUIText.Alignment.Automatic)
        {
            _targetLabel.alignment = mAlignment;
        }

        if (mSpacingX != 0)
        {
            _targetLabel.spacingX = mSpacingX;
        }

        if (mSpacingY != 0)
        {
            _targetLabel.spacingY = mSpacingY;
        }

        if (mMaxLineCount != 0)
        {
            _targetLabel.maxLineCount = mMaxLineCount;
        }

        if (mWidth != 0)
        {
            _targetLabel.width = mWidth;
        }

        if (mHeight != 0)
        {
            _targetLabel.height = mHeight;
        }

        Vector3 pos = transform.localPosition;
        // A coordinate is applied unless it lies within 0.01 of -0.1. The default -0.1 is skipped,
        // while 0 gives |0.1| > 0.01 and moves x to 0.
        if (System.Math.Abs(mPosX + 0.1f) > 0.01)
        {
            pos.x = mPosX;
        }
        if (System.Math.Abs(mPosY + 0.1f) > 0.01)
        {
            pos.y = mPosY;
        }
        transform.localPosition = pos;
    }

    public void CachePosition()
    {
        Vector3 pos = transform.localPosition;
        // Stored as a Vector2, so z is dropped, and ResetPosition writes z back as 0.
        mCachedPos = pos;
    }

    public void ResetPosition()
    {
        transform.localPosition = mCachedPos;
    }
}
