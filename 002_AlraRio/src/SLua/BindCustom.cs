/*
 * Registers a long list of generated SLua wrapper classes with one Lua state, so Lua scripts can
 * reach UI, tween, asset, audio, platform and utility types. Bind only calls each wrapper's static
 * reg, one after another in the order written, all with the same state pointer. Enum types,
 * including nested ones such as label effects and sprite fill directions, get their own wrappers
 * alongside the classes they belong to.
 */
using System;
using SLua;
namespace SLua {
/// <summary>
/// SLua finds binder classes through the LuaBinder attribute and calls their Bind. This class
/// carries the argument 3.
/// </summary>
[LuaBinder(3)]
public class BindCustom {
	/// <summary>
	/// l is the native Lua state pointer, and every reg call below writes into that one state.
	/// </summary>
	public static void Bind(IntPtr l) {
		Lua_EventDelegate.reg(l);
		Lua_NGUITools.reg(l);
		Lua_UIWidgetContainer.reg(l);
		Lua_UICamera.reg(l);
		Lua_UIButton.reg(l);
		Lua_UIProgressBar.reg(l);
		Lua_UISlider.reg(l);
		Lua_UILabel.reg(l);
		// The AlraRio list and dictionary wrappers give scripts typed collections to pass to and
		// from engine calls.
		Lua_AlraRio_LuaType_StringList.reg(l);
		Lua_AlraRio_LuaType_UObjectList.reg(l);
		Lua_AlraRio_LuaType_UObjectDictionary.reg(l);
		Lua_LuaBehaviour.reg(l);
		Lua_L2DHitArea.reg(l);
		// Nested types are registered as separate entries named with an underscore join, as with
		// HitAreaType here and UIButtonColor_State next.
		Lua_L2DHitArea_HitAreaType.reg(l);
		Lua_UIButtonColor_State.reg(l);
		Lua_NGUIText_Alignment.reg(l);
		Lua_NGUIText_SymbolStyle.reg(l);
		Lua_UIBasicSprite_Type.reg(l);
		Lua_UIBasicSprite_FillDirection.reg(l);
		Lua_UIBasicSprite_AdvancedType.reg(l);
		Lua_UIBasicSprite_Flip.reg(l);
		Lua_UIWidget_Pivot.reg(l);
		Lua_UIInput_InputType.reg(l);
		Lua_UIInput_Validation.reg(l);
		Lua_UILabel_Effect.reg(l);
		Lua_UILabel_Overflow.reg(l);
		Lua_UILabel_Crispness.reg(l);
		// The three platform wrappers and KakaoLogType are registered together, with the nested
		// KGTimeSpan type as its own entry.
		Lua_PlatformGoogleWrap.reg(l);
		Lua_PlatformGoogleWrap_KGTimeSpan.reg(l);
		Lua_KakaoLogType.reg(l);
		Lua_PlatformKakaoWrap.reg(l);
		Lua_PlatformTencentWrap.reg(l);
		Lua_Tween.reg(l);
		// TweenVec1 is registered ahead of the GameKit tween subclasses further down, including
		// TweenValF, whose value maps onto a widget container's valueF.
		Lua_TweenVec1.reg(l);
		Lua_iTween_EaseType.reg(l);
		Lua_SchoolBgLayer.reg(l);
		Lua_SchoolSceneNodeType.reg(l);
		Lua_SchoolNpcType.reg(l);
		Lua_SchoolObstacleType.reg(l);
		Lua_CameraBackgroundWrap.reg(l);
		Lua_SceneLayerID.reg(l);
		Lua_ShaderCache.reg(l);
		Lua_DebugTool.reg(l);
		Lua_BasicTipWindowType.reg(l);
		Lua_LayoutType.reg(l);
		Lua_LayoutManager.reg(l);
		Lua_ScaleManager_ScaleTarget.reg(l);
		Lua_ScaleManager_ScaleType.reg(l);
		Lua_ScaleManager_ScopeType.reg(l);
		Lua_AudioLayerType.reg(l);
		Lua_AudioManager.reg(l);
		Lua_AppMain.reg(l);
		Lua_BootStringTable.reg(l);
		Lua_LuaStringInfo.reg(l);
		Lua_MetaTable.reg(l);
		Lua_Live2DAnimator.reg(l);
		Lua_Live2DAvatar.reg(l);
		Lua_Live2DService.reg(l);
		Lua_Base64Util.reg(l);
		Lua_Util.reg(l);
		Lua_ActionChain.reg(l);
		Lua_FileWrap.reg(l);
		Lua_MathWrap.reg(l);
		Lua_TaskChain.reg(l);
		Lua_AssetCache.reg(l);
		Lua_AssetLocation.reg(l);
		Lua_AssetQuality.reg(l);
		Lua_AssetInfo.reg(l);
		Lua_AssetLoadQueue.reg(l);
		Lua_GCLevel.reg(l);
		Lua_AssetManager.reg(l);
		Lua_AssetResourceType.reg(l);
		Lua_AssetReference.reg(l);
		Lua_HttpDownloadWrap.reg(l);
		Lua_SSNewUIWidgetWrap.reg(l);
		Lua_BasicTipWindowWrap.reg(l);
		Lua_Collider2DWrap.reg(l);
		Lua_ColliderWrap.reg(l);
		Lua_FontWrap.reg(l);
		Lua_GKTabManagerWrap.reg(l);
		Lua_GKUICustomTreeNodeWrap.reg(l);
		Lua_GKUICustomTreeWrap.reg(l);
		Lua_GKUIMovieWrap.reg(l);
		Lua_GKUINavigationButtonWrap.reg(l);
		Lua_GKUINavigationWrap.reg(l);
		Lua_GKUIScrollViewWrap.reg(l);
		Lua_GKUIScrollViewEndlessWrap.reg(l);
		Lua_GKUISwitchWrap.reg(l);
		Lua_GameLocalizationWrap.reg(l);
		Lua_GameWindowWrap.reg(l);
		Lua_LabelEffectOneByOne.reg(l);
		Lua_UIControlWrap.reg(l);
		Lua_UIWidgetWrap.reg(l);
		Lua_Live2DUIWidgetWrap.reg(l);
		Lua_RigidBody2D.reg(l);
		Lua_SSUIWidgetWrap.reg(l);
		Lua_ScaleManagerWrap.reg(l);
		Lua_SchoolScrollViewWrap.reg(l);
		Lua_ScrollViewItemWrap.reg(l);
		Lua_LimitedCenteringScrollViewWrap.reg(l);
		Lua_ListScrollViewWrap.reg(l);
		Lua_ListGridScrollViewWrap.reg(l);
		Lua_TimerWrap.reg(l);
		// The four TssSdk value types, for int, float, double and long, each get their own
		// wrapper, registered just before TssSdkWrap.
		Lua_TssSdkInt.reg(l);
		Lua_TssSdkFloat.reg(l);
		Lua_TssSdkDouble.reg(l);
		Lua_TssSdkLong.reg(l);
		Lua_TssSdkWrap.reg(l);
		Lua_UIAnimType.reg(l);
		Lua_UIAtlasWrap.reg(l);
		Lua_UIWidgetContainerWrap.reg(l);
		Lua_UIButtonWrap.reg(l);
		Lua_UICameraWrap.reg(l);
		Lua_UIColliderWrap.reg(l);
		Lua_UIGridWrap.reg(l);
		Lua_UIInputWrap.reg(l);
		Lua_UILabelWrap.reg(l);
		Lua_UIMonoBehaviour.reg(l);
		Lua_UIPanelWrap.reg(l);
		Lua_UIProgressBarWrap.reg(l);
		Lua_UIRectWrap.reg(l);
		Lua_UIReuseContentItemWrap.reg(l);
		Lua_UIReuseContentWrap.reg(l);
		Lua_UIRigidBody2DWrap.reg(l);
		Lua_UIScrollViewWrap.reg(l);
		Lua_UISliderWrap.reg(l);
		Lua_UISpriteWrap.reg(l);
		Lua_UITextureWrap.reg(l);
		Lua_UIToggleWrap.reg(l);
		Lua_UITweenWrap.reg(l);
		Lua_UIChatExpressionWrap.reg(l);
		Lua_UIChatListWrap.reg(l);
		Lua_NavigationButtonType.reg(l);
		// GKUIScrollView is registered under its GameKit-qualified name, separately from
		// GKUIScrollViewWrap registered earlier.
		Lua_GameKit_GKUIScrollView.reg(l);
		Lua_ScrollViewItem.reg(l);
		Lua_RenderWrap.reg(l);
		Lua_GameKit_TweenA.reg(l);
		Lua_GameKit_TweenC.reg(l);
		Lua_GameKit_TweenFillAmount.reg(l);
		Lua_GameKit_TweenH.reg(l);
		Lua_GameKit_TweenIntValue.reg(l);
		Lua_GameKit_TweenValF.reg(l);
		Lua_GameKit_TweenW.reg(l);
		Lua_GameKit_TweenWH.reg(l);
		Lua_UTweenEaseType.reg(l);
		// NativeUtilsWrap's nested Rotate type follows its parent, the same pattern used for the
		// other nested types in this list.
		Lua_NativeUtilsWrap.reg(l);
		Lua_NativeUtilsWrap_Rotate.reg(l);
		Lua_NotificationUtil.reg(l);
		Lua_ReplayUtilsWrap.reg(l);
		Lua_SDKUtilsWrap.reg(l);
		Lua_UserTracker.reg(l);
	}
}
}
