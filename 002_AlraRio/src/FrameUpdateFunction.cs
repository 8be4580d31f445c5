/*
 * Lets Lua code run every frame: UpdateFunc runs from Update, and LateUpdateFunc from LateUpdate,
 * which Unity runs after all Update calls. Either one may stay null.
 */
using UnityEngine;
using SLua;

public class FrameUpdateFunction : MonoBehaviour {
	private LuaFunction _UpdateFunc = null;
	private LuaFunction _LateUpdateFunc = null;
	
	public LuaFunction UpdateFunc {
		get {
			return _UpdateFunc;
		}
		set {
			_UpdateFunc = value;
		}
	}

	public LuaFunction LateUpdateFunc {
		get {
			return _LateUpdateFunc;
		}
		set {
			_LateUpdateFunc = value;
		}
	}

	void Update()
	{
		if (_UpdateFunc != null) {
			_UpdateFunc.call();
		}
	}

	void LateUpdate()
	{
		if (_LateUpdateFunc != null) {
			_LateUpdateFunc.call();
		}
	}

}
