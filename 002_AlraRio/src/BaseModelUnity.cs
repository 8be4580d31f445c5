/*
 * Holds a Live2D model and its helper objects, all taken from an LAppModelParts, and maps screen
 * positions onto the model. Initialize must come first: it stores the parts and creates the main
 * and sub motion managers. Load then copies the model, pose, physics, hit area, eye blink and
 * mouth-open helper from those parts. During the load, updating is true and initialized is false,
 * so subclasses skip work on a half-loaded model. ConvertScreenToModelCanvasPosition projects
 * three mesh corners to the screen and solves a 2x2 linear system to find where a point falls on
 * the model canvas.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseModelUnity : MonoBehaviour {
	public class PartsParameter {
		public static readonly string PARAM_ANGLE_X = "PARAM_ANGLE_X";
		public static readonly string PARAM_ANGLE_Y = "PARAM_ANGLE_Y";
		public static readonly string PARAM_ANGLE_Z = "PARAM_ANGLE_Z";
		public static readonly string PARAM_BODY_X = "PARAM_BODY_ANGLE_X";
		public static readonly string PARAM_BREATH = "PARAM_BREATH";
		public static readonly string PARAM_EYE_BALL_X = "PARAM_EYE_BALL_X";
		public static readonly string PARAM_EYE_BALL_Y = "PARAM_EYE_BALL_Y";
		public static readonly string PARAM_MOUTH_OPEN_Y = "PARAM_MOUTH_OPEN_Y";
		public static readonly string PARAM_EYE_L_OPEN = "PARAM_EYE_L_OPEN";
		public static readonly string PARAM_EYE_R_OPEN = "PARAM_EYE_R_OPEN";
	}

	public enum MotionType {
		MainMotionType = 0,
		SubMotionType = 1,
	}
	
	protected LAppModelParts live2DModelParts = null;
	
	protected live2d.Live2DModelUnity live2DModel = null;
	protected live2d.framework.L2DModelMatrix modelMatrix = null;
	
	protected Bounds bounds;
	
	protected live2d.framework.L2DMotionManager mainMotionManager = null;
	protected live2d.framework.L2DMotionManager subMotionManager = null;
	protected live2d.framework.L2DEyeBlink eyeBlink = null;
	protected live2d.framework.L2DPhysics physics = null;
	protected live2d.framework.L2DPose pose = null;
	protected L2DMouseOpen mouseOpen = null;
	
	protected L2DHitArea hitArea = null;
	
	/// <summary>
	/// Becomes true only at the end of Load; IsInitialized also needs live2DModel to be set.
	/// </summary>
	protected bool initialized = false;
	
	/// <summary>
	/// True while Load is running, so per-frame code can skip a model that is not fully set up.
	/// </summary>
	protected bool updating = false;
	
	/// <summary>
	/// Load reads every resource from the parts stored here, so this must run before Load.
	/// </summary>
	public void Initialize(LAppModelParts live2DModelParts) {
		this.live2DModelParts = live2DModelParts;
		
		mainMotionManager = new live2d.framework.L2DMotionManager();
		subMotionManager = new live2d.framework.L2DMotionManager();
	}
	
	public void Load() {
		updating = true;
		initialized = false;
		
		loadModelData();
		loadPose();
		loadPhysics();
		loadHitArea();
		loadEyeBlink();
		loadMouseOpen();
		
		updating = false;
		initialized = true;
	}
	
	public void Release() {
		if (live2DModel != null) {
			live2DModel.releaseModel();
		}
	}
	
	protected void loadModelData() {
		live2DModel = live2DModelParts.Model;
		
		// LAppModel.OnRenderObject draws only when the render mode is 1, so this value turns that
		// drawing on.
		live2DModel.setRenderMode(1);		
		List<Texture2D> textures = live2DModelParts.Textures;
		int no = 0;
		// Each texture goes into the slot that matches its position in the list, starting at 0.
		foreach (Texture2D item in textures) {
			live2DModel.setTexture(no, item);
			no++;
		}
		modelMatrix = new live2d.framework.L2DModelMatrix(live2DModel.getCanvasWidth(), live2DModel.getCanvasHeight());
		// A width of 2 spans the -1..1 range that ConvertScreenToModelCanvasPosition builds before
		// it calls invertTransformX.
		modelMatrix.setWidth (2);
		modelMatrix.multScale(1.0f, 1.0f, -1.0f);
        modelMatrix.setCenterPosition(0, 0);
		
		// A MeshFilter is needed on the same GameObject. These mesh-local bounds set the canvas
		// size for both drawing and hit testing.
		bounds = GetComponent<MeshFilter>().mesh.bounds;
	}
	
	protected void loadPose() {
		pose = live2DModelParts.Pose;
	}
	
	protected void loadPhysics() {
		physics = live2DModelParts.Physics;
	}
	
	protected void loadHitArea() {
		hitArea = live2DModelParts.HitArea;
		// The hit area is optional; if it is null, Tap returns null.
		if (hitArea != null) {
			hitArea.Initialize(live2DModel);
		}
	}
	
	protected void loadEyeBlink() {
		// 目パチ
		float eyeLeft = live2DModel.getParamFloat(PartsParameter.PARAM_EYE_L_OPEN);
		float eyeRight = live2DModel.getParamFloat(PartsParameter.PARAM_EYE_R_OPEN);
		// A blinker is made only when both eyes start open above a small threshold, and it is
		// given the larger of the two openings. For example, left 1.0 and right 0.8 gives 1.0.
		// LAppModel calls this again after motions stop.
		if (eyeLeft > 0.0001f && eyeRight > 0.0001f) {
			float maxEyeValue = eyeLeft;
			if (eyeRight > eyeLeft) {
				maxEyeValue = eyeRight;
			}
			eyeBlink = new live2d.framework.L2DEyeBlink(maxEyeValue);
		}
	}
	
	protected void loadMouseOpen() {
		mouseOpen = new L2DMouseOpen(live2DModel);
	}
	
	protected bool IsInitialized() {
		return initialized && live2DModel != null;
	}
	
	protected bool IsUpdating() {
		return updating;
	}
	
	protected void SetUpdating(bool value) {
		updating = value;
	}
	
	/// <summary>
	/// Returns null when the projected quad collapses and the system below has no solution.
	/// </summary>
	protected Vector2? ConvertScreenToModelCanvasPosition(Vector2 screenPosition) {
		// These are corners of the mesh rectangle in local space, lying in the XZ plane at y = 0,
		// with +z as the top edge.
		Vector3 leftTop = new Vector3(-bounds.size.x / 2, 0, bounds.size.z / 2);
		Vector3 rightTop = new Vector3(bounds.size.x / 2, 0, bounds.size.z / 2);
		Vector3 leftBottom = new Vector3(-bounds.size.x / 2, 0, -bounds.size.z / 2);
		
		Vector3 worldPositionLeftTop = transform.TransformPoint(leftTop);
		Vector3 worldPositionRightTop = transform.TransformPoint(rightTop);
		Vector3 worldPositionLeftBottom = transform.TransformPoint(leftBottom);
		
		Vector3 screenPositionLeftTop = Camera.main.WorldToScreenPoint(worldPositionLeftTop);
		Vector3 screenPositionRightTop = Camera.main.WorldToScreenPoint(worldPositionRightTop);
		Vector3 screenPositionLeftBottom = Camera.main.WorldToScreenPoint(worldPositionLeftBottom);
		
		// These edge vectors run from the top-left corner, across the canvas and down it, in
		// screen pixels.
		Vector3 vectorHorizonModelCanvas = screenPositionRightTop - screenPositionLeftTop;
		
		Vector3 vectorVerticalModelCanvas = screenPositionLeftBottom - screenPositionLeftTop;
		
		// bx*s + cx*t = x - affineX
		// by*s + cy*t = y - affineY
		// 以下の連立方程式を解くと、各係数は以下のようになる。
		// t = (by*x-bx*y+bx*affineY-by*affineX)/(by*cx-bx*cy), s = (x-affineX-cx*t)/bx
		float x = screenPosition.x;
		float y = screenPosition.y;
		
		float bx = vectorHorizonModelCanvas.x;
		float by = vectorHorizonModelCanvas.y;
		
		float cx = vectorVerticalModelCanvas.x;
		float cy = vectorVerticalModelCanvas.y;
		
		float affineX = screenPositionLeftTop.x;
		float affineY = screenPositionLeftTop.y;
		
		// If the denominator is zero, the two edges are parallel on screen. If bx is zero, s
		// cannot be divided out. In either case there is no unique answer.
		float denominator = by * cx - bx * cy;
		float numeratorT = affineY * bx - affineX * by - y * bx + x * by;
		if (denominator == 0 || bx == 0) {
			return null;
		}
		
		// t and s are fractions along the vertical and horizontal edges; each is between 0 and 1
		// when the point lies inside the canvas.
		float coefficientT = numeratorT / denominator;
		float coefficientS = (x - affineX - coefficientT * cx) / bx;
		
		float modelCanvasTouchPositionX = coefficientS;
		float modelCanvasTouchPositionY = coefficientT;
		
		// Maps 0..1 to -1..1 and flips y so the top is +1. For example, the centre s = 0.5, t =
		// 0.5 gives (0, 0).
		float newX = modelCanvasTouchPositionX * 2 - 1;
		float newY = modelCanvasTouchPositionY * -2 + 1;
		// Undoes the model matrix, turning canvas coordinates into model coordinates for hit
		// testing.
		float modelTouchPositionX = modelMatrix.invertTransformX(newX);
		float modelTouchPositionY = modelMatrix.invertTransformY(newY);
		return new Vector2(modelTouchPositionX, modelTouchPositionY);
	}
}
