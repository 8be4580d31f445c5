/*
 * Exercises the Lua bindings from both sides: each test runs Lua on the state of a freshly
 * initialised LuaScriptManager, then reads the returned values in C# and checks them, including
 * the error text pcall catches when a wrapper gets an argument of the wrong type. The constructor
 * resets the shared engine host before building the manager, and Dispose resets it again, so each
 * test starts from a fresh host. The Engine collection keeps these tests from running at the same
 * time as other tests in that collection.
 */
using System;
using System.Linq;
using AlraRio.LuaType;
using SLua;
using UnityEngine;
using Xunit;

namespace AlraRio.Tests
{
    /// <summary>
    /// The Lua bindings: a LuaSvr made as LuaScriptManager.Init makes it (every LuaBinder runs),
    /// then Lua calls the game's registered wrappers, static and instance, with good and wrong
    /// arguments; and LuaBehaviour forwards engine messages to its Lua table.
    /// </summary>
    [Collection("Engine")]
    public class LuaBindingTests : IDisposable
    {
        private readonly LuaState _State;

        public LuaBindingTests()
        {
            EngineHost.Reset();
            var manager = new LuaScriptManager();
            manager.Init();
            _State = manager.LuaServer.luaState;
        }

        public void Dispose()
        {
            EngineHost.Reset();
        }

        [Fact]
        public void StaticWrapper_GoodArgumentsAndWrongTypeReachPcall()
        {
            // doString returns the chunk's several results as an object array in return order;
            // results[1] and results[3] are pcall's status flags.
            var results = (object[])_State.doString(@"
                local decoded = Util.DecodeStr('a &lt;b&gt; &quot;c&quot;')
                local ok, err = pcall(Util.DecodeStr, {})
                local ok2, again = pcall(Util.DecodeStr, '&gt;')
                return decoded, ok, err, ok2, again");

            // The entities &lt; &gt; and &quot; become <, > and ", so the decoded text is a <b>
            // "c".
            Assert.Equal("a <b> \"c\"", results[0]);
            Assert.Equal(false, results[1]);
            // Lua_Util catches checkType's exception and raises its text with luaL_error.
            Assert.Contains("arg 1 expect string, got table", (string)results[2]);
            // A lone entity also decodes on its own, so this second protected call succeeds and
            // returns ">".
            Assert.Equal(true, results[3]);
            Assert.Equal(">", results[4]);
        }

        [Fact]
        public void InstanceWrapper_ConstructorMethodsAndObjectIdentity()
        {
            // StringList() calls the registered constructor, and pcall(list.GetItemCount, 'not a
            // list') passes a string as self, which the instance wrapper rejects before the method
            // runs.
            var results = (object[])_State.doString(@"
                local list = AlraRio.LuaType.StringList()
                list:AddItem('first')
                list:AddItem('second')
                local ok, err = pcall(list.AddItem, list, {})
                local okSelf, errSelf = pcall(list.GetItemCount, 'not a list')
                return list, list:GetItemCount(), list:GetItem(1), ok, err, okSelf, errSelf");

            var list = Assert.IsType<StringList>(results[0]);
            Assert.Equal(new[] { "first", "second" }, list.ToArray());
            // Lua numbers come back as double, so the count 2 is compared as 2.0; GetItem(1)
            // giving "second" shows the index is zero-based on the C# side.
            Assert.Equal(2.0, results[1]);
            Assert.Equal("second", results[2]);
            Assert.Equal(false, results[3]);
            // The bad value is arg 2 because arg 1 is the list itself in a method call.
            Assert.Contains("arg 2 expect string, got table", (string)results[4]);
            Assert.Equal(false, results[5]);
            Assert.Contains("expect self", (string)results[6]);

            // The same C# object comes back to Lua as the same userdata.
            LuaFunction same = (LuaFunction)_State.doString("return function(a, b) return rawequal(a, b) end");
            // rawequal compares without metamethods, so true means both arguments were pushed as
            // one and the same userdata rather than as two wrappers.
            Assert.Equal(true, same.call(list, list));
        }

        [Fact]
        public void ValueTypeOverload_IsChosenByTheTypeOfTheTable()
        {
            // Quaternion * Vector3 is the second overload of the wrapper's op_Multiply, after Quaternion * Quaternion.
            var results = (object[])_State.doString(@"
                local v = UnityEngine.Quaternion.Euler(0, 0, 90) * UnityEngine.Vector3(1, 0, 0)
                return getmetatable(v).__name, v.x, v.y, v.z");

            // The result carries Vector3's metatable, so the Vector3 overload was chosen; Euler(0,
            // 0, 90) turns (1, 0, 0) about z to (0, 1, 0), and rounding to five places hides float
            // error.
            Assert.Equal("UnityEngine.Vector3", results[0]);
            Assert.Equal(new[] { 0.0, 1.0, 0.0 }, results.Skip(1).Select(c => Math.Round((double)c, 5)));
        }

        [Fact]
        public void LuaBehaviour_ForwardsMessagesWithTheirArguments()
        {
            // The table defines only the callbacks this test needs; OnDragDropEnd returns false so
            // that the C# return value can be checked.
            var table = (LuaTable)_State.doString(@"
                local t = { calls = {} }
                function t:SetGameObject(go) self.go = go end
                function t:SetBehaviour(b) self.behaviour = b end
                function t:OnPress(pressed) self.calls[#self.calls + 1] = 'press:' .. tostring(pressed) end
                function t:OnDragDropEnd(go, key) self.dropped = go self.calls[#self.calls + 1] = 'drop:' .. key return false end
                return t");
            var go = new GameObject("LuaThing");
            var behaviour = go.AddComponent<LuaBehaviour>();

            // Binding hands the game object and the behaviour to the table through its
            // SetGameObject and SetBehaviour functions, which the first two asserts check.
            behaviour.BindLuaClass(table, "Thing");
            behaviour.OnPress(true);
            bool accepted = behaviour.OnDragDropEnd(go, "slot1");

            Assert.Same(go, table["go"]);
            Assert.Same(behaviour, table["behaviour"]);
            var calls = (LuaTable)table["calls"];
            Assert.Equal("press:true", calls[1]);
            Assert.Equal("drop:slot1", calls[2]);
            Assert.Same(go, table["dropped"]);
            // accepted is the Lua function's false, passed back through OnDragDropEnd.
            Assert.False(accepted);
        }
    }
}
