/*
 * A Lua-facing wrapper that forwards each call to the CaptionLabelFunction component obtained from
 * a UILabel's GameObject, turning Lua functions into C# callbacks. Its constructor is hidden from
 * Lua by DoNotToLua.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class LabelEffectOneByOne
{
	[DoNotToLua]
    public LabelEffectOneByOne(UILabel label)
    {
		_Effect = ComponentUtil.GetComponent<CaptionLabelFunction>(label.gameObject);
    }

	private CaptionLabelFunction _Effect;

	public void ClearText()
	{
		_Effect.ClearText();
	}

	public void Initialize(string text, LuaFunction onStart, LuaFunction onUpdate, LuaFunction onComplete, float interval)
	{
		_Effect.Initialize(text, ()=>{ onStart.call(); }, (string x)=>{ onUpdate.call(x);}, ()=>{ onComplete.call();}, interval);
	}

	public void InitializeNoUpdate(string text, LuaFunction onStart, LuaFunction onComplete, float interval)
	{
		// Passes null in place of the update callback, so no per-update function is registered.
		_Effect.Initialize(text, ()=>{ onStart.call(); }, null, ()=>{ onComplete.call();}, interval);
	}

	public void ShowAll()
	{
		_Effect.showAll();
	}

	public bool IsCaptioning()
	{
		return _Effect.IsCaptioning();
	}
}
