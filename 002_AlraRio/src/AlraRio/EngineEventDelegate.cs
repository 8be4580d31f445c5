/*
 * Wraps a Lua function as an EngineEventHandler that forwards the event sender to it; when the
 * function is null the handler does nothing.
 */
using SLua;

namespace AlraRio
{
    /// <summary>
    /// 回调代理
    /// </summary>
    public class EngineEventDelegate
    {
        #region Method
        public static EngineEventHandler Proxy(LuaFunction func)
        {
            var del = new EngineEventHandler((object sender) => {
                if (func != null)
                {
                    func.call(sender);
                }
            });
            return del;
        }
        #endregion
    }
}
