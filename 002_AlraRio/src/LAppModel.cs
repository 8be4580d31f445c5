/*
 * Animates and draws the Live2D model each frame, plays motions, drives lip-sync and answers taps.
 * Update calls UpdateModelMovement only when the model is loaded and not mid-load. That method
 * restores the saved parameters and applies the main and sub motions, plus eye blink if no motion
 * changed anything. It saves that state, then layers breathing, physics, mouth and pose on top
 * before calling update. OnRenderObject combines the Unity transform with the model matrix and
 * draws. SetAutoSpeak makes CallBackPerInterval call speakPerInterval, which picks a mouth shape
 * different from the last one.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AlraRio;
using GameKit;
using live2d;
using live2d.framework;

public class LAppModel : BaseModelUnity {
	public enum MotionPriorityType {
		Normal = 0,
		Force = 1,
	};
	private enum SpeakWordType {
		A = 0,
		I = 1,
		U = 2,
		E = 3,
		O = 4,
		N = 5
	};
	
	/// <summary>
	/// Seconds between mouth-shape changes while auto speak is on.
	/// </summary>
	private const float speakInterval = 0.09f;
	
	private SpeakWordType nowSpeakingWord = SpeakWordType.N;
	private float mouseOpenValue = 0;
	private Action fadeCompletion = null;
	
	private bool lipSync = false;
	private float lipSyncValue = 0;
	
	private System.Random rand = new System.Random();
	
	/// <summary>
	/// Subtracted from the Live2D user clock to get the time that drives the breathing wave.
	/// </summary>
	private long startTimeMSec = 0;
	
	private bool isBackground = false;

	public bool TapInteraction;

	/// <summary>
	/// Builds a new list on every read, so speakPerInterval can remove an entry without affecting
	/// later calls.
	/// </summary>
	private List<SpeakWordType> speakWords {
		get {
			List<SpeakWordType> speakWords = new List<SpeakWordType>();
			speakWords.Add(SpeakWordType.A);
			speakWords.Add(SpeakWordType.I);
			speakWords.Add(SpeakWordType.U);
			speakWords.Add(SpeakWordType.E);
			speakWords.Add(SpeakWordType.O);
			speakWords.Add(SpeakWordType.N);
			return speakWords;
		}
	}

    public LAppModelParts Live2DModelParts {
		get {
			return live2DModelParts;
		}
	}
	
	void Update() {
		if (IsInitialized() && !IsUpdating()) {
			UpdateModelMovement();
		}
	}
	
	void OnRenderObject() {
		if (IsInitialized() && !IsUpdating() && live2DModel.getRenderMode() == 1) {
			DrawToScreen();
		}
	}

	/// <summary>
	/// While the app is paused, speakPerInterval does nothing.
	/// </summary>
	void OnApplicationPause(bool pause) {
		isBackground = pause;
	}

	private void UpdateModelMovement() {
		if (!IsInitialized()) {
			return;
		}
		
		long timeMSec = live2d.UtSystem.getUserTimeMSec() - startTimeMSec;
		double timeSec = (timeMSec / 1000.0);
		// t is a phase in radians that advances 2π per second. Dividing by 3.2345 below gives a
		// breathing cycle of about 3.2 seconds, with values between 0 and 1.
		double t = (timeSec * 2 * Math.PI);
		
		// Restores the values saved at the last saveParam. This way the motions apply over that
		// state rather than over the breathing, physics and pose layered on top last frame.
		live2DModel.loadParam();
		bool isMainMotionUpdated = mainMotionManager.updateParam(live2DModel);
		bool isSubMotionUpdated = subMotionManager.updateParam(live2DModel);
		// Blinking is dropped while any motion changes parameters. When motions stop, it is
		// rebuilt from the current eye-open values.
		if (isMainMotionUpdated || isSubMotionUpdated) {
			eyeBlink = null;
		} else {
			if (eyeBlink == null) {
				loadEyeBlink();
			}
			
			if (eyeBlink != null) {
				eyeBlink.updateParam(live2DModel);
			}
		}
		
		// Everything set after this point is recomputed every frame, because the next loadParam
		// discards it.
		live2DModel.saveParam();
		
		live2DModel.setParamFloat(PartsParameter.PARAM_BREATH, (float)(0.5 + 0.5 * Math.Sin(t / 3.2345)), 0.6f);
		
		if (physics != null) {
			physics.updateParam(live2DModel);
		}
		
		if (mouseOpen != null) {
			mouseOpen.UpdateParam();
		}
		
		if (pose != null) {
			pose.updateParam(live2DModel);
		}
		
		live2DModel.update();
	}
	
	public void DrawToScreen() {
		Matrix4x4 posRotMatrix = transform.localToWorldMatrix;
		
		// 頂点の正規化しているので頂点側でスケール処理
		Matrix4x4 adjustScaleMatrix = Matrix4x4.identity;
		// Rotates 90° about X so the model's plane lines up with the XZ-plane mesh bounds.
		adjustScaleMatrix.SetTRS(Vector3.zero, Quaternion.Euler(90, 0 ,0), Vector3.one);
		
		// 変形によっては、Live2Dの描画開始位置と
		// Unity上の描画開始位置がずれるため位置の補正
		Matrix4x4 adjustTransform = Matrix4x4.identity;
		// Half the bounds size, because the model matrix output spans -1..1.
		Vector3 adjustScale = new Vector3(bounds.size.x / 2, 1, bounds.size.z / 2);
		adjustTransform.SetTRS(Vector3.zero, Quaternion.identity, adjustScale);
		
		// l2dのマトリックスをセット
		Matrix4x4 l2dMatrix = Matrix4x4.identity;
		float[] l2dMatrixArray = modelMatrix.getArray();
		// Unity's single-index Matrix4x4 setter is column-major, so the 16 array values are
		// written in that order.
		for (int i = 0; i < 16; i++) {
			l2dMatrix[i] = l2dMatrixArray[i];
		}
		
		// ローカルで設定している移動量、さらに90度回転するマトリックスと
		// ローカルで設定しているスケールにmodelMatrixを掛けて出来るUnity側の移動量を表したマトリックス
		// 原点に対して移動させるのは回転してからなので、先にrotateMatrix、translateMatrix、最後にtransform.localToWorldMatrixをかける
		Matrix4x4 unityMatrix = posRotMatrix * adjustTransform * adjustScaleMatrix * l2dMatrix;
		live2DModel.setMatrix(unityMatrix);
		
		live2DModel.draw();
	}

	/// <summary>
	/// True while either motion manager still has an unfinished motion.
	/// </summary>
	public bool IsPlayingMotion() {
		bool isPlaying = false;
		if (mainMotionManager.isFinished() && subMotionManager.isFinished()) {
			isPlaying = false;
		} else {
			isPlaying = true;
		}
		return isPlaying;
	}
	
	/// <summary>
	/// Does nothing if no motion group has this name.
	/// </summary>
	public void StartMotionByGroup(MotionType motionType, string name, MotionPriorityType priority, bool withFadeIn = true) {
		List<L2DMotion> group = null;
		if (Live2DModelParts.Motions.TryGetValue (name, out group)) {
			int count = group.Count;
			// Picks a random index from 0 to count-1. For example, count 3 and NextDouble 0.7 give
			// 2.1, which becomes 2.
			int no = (int)(rand.NextDouble() * (double)(count - 0));
			StartMotionByFile (motionType, name, no, priority, withFadeIn);
		}
	}
	
	public void StartMotionByFile(MotionType motionType, string name, int no, MotionPriorityType priority, bool withFadeIn) {
		L2DMotionManager motionManager = mainMotionManager;
		// Every value other than MainMotionType goes to the sub manager.
		switch (motionType) {
			case MotionType.MainMotionType:
				motionManager = mainMotionManager;
				break;
			case MotionType.SubMotionType:
			default:
				motionManager = subMotionManager;
				break;
		}
		
		// The name must be a key in Motions and no must be a valid index; unlike
		// StartMotionByGroup, this method does not check.
		List<L2DMotion> group = Live2DModelParts.Motions [name];
		L2DMotion l2dMotion = group [no];
		AMotion motion = group [no].Motion;
		if (motion == null) {
			// If the entry has no motion data, the reserve priority resets to 0 and nothing plays.
			motionManager.setReservePriority(0);
			return ;
		}
		
		if (withFadeIn) {
			motion.setFadeIn(l2dMotion.FadeIn);
		} else {
			motion.setFadeIn(0);
		}
		motion.setFadeOut(l2dMotion.FadeOut);
		
		// The priority passes as its enum value: Normal is 0 and Force is 1.
		motionManager.startMotionPrio(motion, (int)priority);
	}
	
	public void SetAutoSpeak(bool value) {
		CallBackPerInterval callBackLipSync = ComponentUtil.GetComponent<CallBackPerInterval>(gameObject);
		callBackLipSync.Interval = speakInterval;
		callBackLipSync.Callback = speakPerInterval;
		callBackLipSync.Doing = value;
		
		// Turning auto speak off also closes the mouth.
		if (!value) {
			endSpeak();
		}
	}
	
	private void speakPerInterval() {
		if (isBackground) {
			return;
		}

		if (!IsInitialized()) {
			return;
		}

		SpeakWordType nowWord = nowSpeakingWord;
		
		// 前回発音した音以外を選定する
		List<SpeakWordType> speakWords = this.speakWords;
		// Removing the current shape leaves five candidates. For example, after A the next pick is
		// one of I, U, E, O or N.
		speakWords.Remove(nowWord);
		
		setSpeak(speakWords[rand.Next(speakWords.Count)]);
	}
	
	private void setSpeak(SpeakWordType word) {
		// Each mouth shape maps to a mouth-open target; N (0.0) is closed.
		switch (word) {
		case SpeakWordType.A:
			mouseOpenValue = 0.7f;
			break;
		case SpeakWordType.I:
			mouseOpenValue = 0.5f;
			break;
		case SpeakWordType.U:
			mouseOpenValue = 0.6f;
			break;
		case SpeakWordType.E:
			mouseOpenValue = 0.3f;
			break;
		case SpeakWordType.O:
			mouseOpenValue = 0.1f;
			break;
		case SpeakWordType.N:
			mouseOpenValue = 0.0f;
			break;
		default:
			mouseOpenValue = 0.2f;
			break;
		}
		
		nowSpeakingWord = word;
		if (mouseOpen != null) {
			// Only the target is set here; mouseOpen.UpdateParam applies it during the per-frame
			// update.
			mouseOpen.ChangeTargetValue(mouseOpenValue);
		}
	}
	
	public void endSpeak() {
		setSpeak(SpeakWordType.N);
	}

	/// <summary>
	/// Converts a world point to the screen and then to model coordinates. Returns null if the
	/// conversion fails or there is no hit area.
	/// </summary>
	public L2DHitArea.HitAreaType? Tap(Vector2 touchWorldPoint) {
		Vector2? modelTouchPosition = ConvertScreenToModelCanvasPosition(Camera.main.WorldToScreenPoint(new Vector3(touchWorldPoint.x, touchWorldPoint.y)));
		if (modelTouchPosition != null) {
			Vector2 modelCanvasPosition = modelTouchPosition.Value;
			
			if (hitArea != null) {
				L2DHitArea.HitAreaType isHit = hitArea.IsHit(modelCanvasPosition);
				return isHit;
			}
		}
		return null;
	}
}
