/*
 * Calls a LuaFunction assigned from script once per physics step; a null function is skipped.
 */
using UnityEngine;
using SLua;

public class FixedFrameUpdateFunction : MonoBehaviour {
	private LuaFunction _UpdateFunc = null;

	public LuaFunction UpdateFunc {
		get {
			return _UpdateFunc;
		}
		set {
			_UpdateFunc = value;
		}
	}

	void FixedUpdate() {
		if (_UpdateFunc != null) {
			_UpdateFunc.call();
		}
	}

}
