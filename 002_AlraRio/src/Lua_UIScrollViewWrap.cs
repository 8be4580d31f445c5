/*
 * Exposes the static scroll-view operations of UIScrollViewWrap to Lua through SLua. reg builds
 * the Lua type table for UIScrollViewWrap, attaches each _s function as a member, and then creates
 * the metatable with the constructor and UIControlWrap as the parent type, so reg must run before
 * any Lua code uses the type. Every _s function follows one pattern: it reads its arguments from
 * the Lua stack by position with checkType, calls the matching static method, pushes any result
 * and returns the number of values pushed. Two functions pick an overload from the argument count,
 * and any exception becomes a Lua error carrying the exception text.
 */
using System;
using SLua;
using UnityEngine;
using LuaInterface;
public class Lua_UIScrollViewWrap : LuaObject {
    /// <summary>
    /// The addMember calls sit between getTypeTable and createTypeMetatable so each one lands in
    /// the type table being built; a function left out here can't be called from Lua even though
    /// its wrapper exists below.
    /// </summary>
    static public void reg(IntPtr l) {
        getTypeTable(l,"UIScrollViewWrap");
        addMember(l,GetUIPanel_s);
        addMember(l,RestrictWithinBounds_s);
        addMember(l,DisableSpring_s);
        addMember(l,UpdateScrollbars_s);
        addMember(l,SetDragAmount_s);
        addMember(l,InvalidateBounds_s);
        addMember(l,ResetPosition_s);
        addMember(l,ResetPositionAnimate_s);
        addMember(l,ResetBackPosition_s);
        addMember(l,UpdatePosition_s);
        addMember(l,SetPositionWithAnimation_s);
        addMember(l,GetContentPosition_s);
        addMember(l,SetContentPosition_s);
        addMember(l,OnScrollBar_s);
        addMember(l,MoveRelative_s);
        addMember(l,MoveAbsolute_s);
        addMember(l,Drag_s);
        addMember(l,Scroll_s);
        addMember(l,AddOnDragStarted_s);
        addMember(l,AddOnDragFinished_s);
        addMember(l,AddOnStoppedMoving_s);
        addMember(l,AddOnCenterFinished_s);
        // Registers the constructor and names UIControlWrap as the base type, so Lua can also
        // reach members registered for that type through this one.
        createTypeMetatable(l,constructor, typeof(UIScrollViewWrap),typeof(UIControlWrap));
    }

    /// <summary>
    /// MonoPInvokeCallback marks the method as a callback that native Lua code invokes, which
    /// ahead-of-time compiled builds need in order to call back into managed code.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            UIScrollViewWrap o = new UIScrollViewWrap();
            pushValue(l,o);
            return 1;
        }
        
        catch(Exception e) {
            // luaL_error raises a Lua error with the full exception text, so a C# failure surfaces
            // in the calling Lua script instead of propagating through the native call; the return
            // 0 after it satisfies the method's int return type.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetUIPanel_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            var ret=UIScrollViewWrap.GetUIPanel(self,obj);
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int RestrictWithinBounds_s(IntPtr l) {
        try {
            // The Lua argument count selects the overload: 3 arguments call the short form, and 5
            // also pass the right and bottom flags. A call with 4 arguments matches neither branch
            // and falls through to the error below.
            int argc = LuaDLL.lua_gettop(l);
            if(argc==3){
                int self;
                checkType(l,1,out self);
                int instant;
                checkType(l,2,out instant);
                bool dragFinished;
                checkType(l,3,out dragFinished);
                var ret=UIScrollViewWrap.RestrictWithinBounds(self,instant,dragFinished);
                pushValue(l,ret);
                return 1;
            }
            else if(argc==5){
                int self;
                checkType(l,1,out self);
                int instant;
                checkType(l,2,out instant);
                bool dragFinished;
                checkType(l,3,out dragFinished);
                bool right;
                checkType(l,4,out right);
                bool bottom;
                checkType(l,5,out bottom);
                // Both branches read the shared first three arguments the same way; only the two
                // extra booleans at positions 4 and 5 differ.
                var ret=UIScrollViewWrap.RestrictWithinBounds(self,instant,dragFinished,right,bottom);
                pushValue(l,ret);
                return 1;
            }
            // Reached for any argument count other than the handled ones, so trailing optional
            // arguments can't be dropped one at a time.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int DisableSpring_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            UIScrollViewWrap.DisableSpring(self,obj);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int UpdateScrollbars_s(IntPtr l) {
        try {
            // With 2 arguments UpdateScrollbars runs without recalculateBounds, and with 3 that
            // flag is passed as well. A call with only self (1 argument) reaches the error branch.
            int argc = LuaDLL.lua_gettop(l);
            if(argc==2){
                int self;
                checkType(l,1,out self);
                int obj;
                checkType(l,2,out obj);
                UIScrollViewWrap.UpdateScrollbars(self,obj);
                return 0;
            }
            else if(argc==3){
                int self;
                checkType(l,1,out self);
                int obj;
                checkType(l,2,out obj);
                bool recalculateBounds;
                checkType(l,3,out recalculateBounds);
                UIScrollViewWrap.UpdateScrollbars(self,obj,recalculateBounds);
                return 0;
            }
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int SetDragAmount_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            float x;
            checkType(l,3,out x);
            float y;
            checkType(l,4,out y);
            bool updateScrollbars;
            checkType(l,5,out updateScrollbars);
            UIScrollViewWrap.SetDragAmount(self,obj,x,y,updateScrollbars);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int InvalidateBounds_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            UIScrollViewWrap.InvalidateBounds(self,obj);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int ResetPosition_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            UIScrollViewWrap.ResetPosition(self,obj);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int ResetPositionAnimate_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            UIScrollViewWrap.ResetPositionAnimate(self,obj);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int ResetBackPosition_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            UIScrollViewWrap.ResetBackPosition(self,obj);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int UpdatePosition_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            UIScrollViewWrap.UpdatePosition(self,obj);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int SetPositionWithAnimation_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            float x;
            checkType(l,3,out x);
            float y;
            checkType(l,4,out y);
            UIScrollViewWrap.SetPositionWithAnimation(self,obj,x,y);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetContentPosition_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            // The float result goes onto the stack as a Lua number, and returning 1 tells Lua to
            // take exactly that one value.
            float ret=UIScrollViewWrap.GetContentPosition(self,obj);
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int SetContentPosition_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            float pos;
            checkType(l,3,out pos);
            UIScrollViewWrap.SetContentPosition(self,obj,pos);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int OnScrollBar_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            UIScrollViewWrap.OnScrollBar(self,obj);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int MoveRelative_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            Vector3 x;
            checkType(l,3,out x);
            UIScrollViewWrap.MoveRelative(self,obj,x);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int MoveAbsolute_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            Vector3 x;
            checkType(l,3,out x);
            UIScrollViewWrap.MoveAbsolute(self,obj,x);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int Drag_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            UIScrollViewWrap.Drag(self,obj);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int Scroll_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            float delta;
            checkType(l,3,out delta);
            UIScrollViewWrap.Scroll(self,obj,delta);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int AddOnDragStarted_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            LuaFunction del;
            // If the value at position 3 can't be read as a function, checkType fails and the
            // catch below reports that failure as a Lua error.
            checkType(l,3,out del);
            UIScrollViewWrap.AddOnDragStarted(self,obj,del);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int AddOnDragFinished_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            LuaFunction del;
            checkType(l,3,out del);
            UIScrollViewWrap.AddOnDragFinished(self,obj,del);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int AddOnStoppedMoving_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            LuaFunction del;
            checkType(l,3,out del);
            UIScrollViewWrap.AddOnStoppedMoving(self,obj,del);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int AddOnCenterFinished_s(IntPtr l) {
        try {
            int self;
            checkType(l,1,out self);
            int obj;
            checkType(l,2,out obj);
            LuaFunction del;
            checkType(l,3,out del);
            UIScrollViewWrap.AddOnCenterFinished(self,obj,del);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
}
