/*
 * Runs the Lua script Test/TestSuits once the Lua server exists, then removes itself.
 */
using UnityEngine;

public class RunLuaTestSuits : MonoBehaviour
{
	void Start () {
	
	}
	
	void Update () {
	    if( AppMain.LuaServer != null )
        {
            AppMain.LuaServer.luaState.doFile("Test/TestSuits");
            Destroy(this);
        }
	}
}
