/*
 * Abstract base for turning a loaded prefab resource into a GameObject and later destroying it;
 * subclasses supply both steps, working from GoRes and PrefabName.
 */
using UnityEngine;

//为什么会有这个类呢？

//1. 通过AssetReference.InstantiateAsset这样的static方法 可以快速的创建出实例
//但是针对资源是AssetBundle需要异步读取、资源是sqlite需要同步加载这样的场景 InstantiateAsset
//必须要有两套实现，这样就把创建GameObject分成两步。

//2. 针对有些场景GameObject引用了图片，或者创建出来之前需要设置优先级，
//通过创建一个InstantiateItem把操作流程封装起来的话就可以不用关注具体是哪种格式了。

//3. 备注：以前是直接使用AssetBundle和AssetDatabase.LoadAssetAtPath这样的API
//但是手机中没有AssetDatabase，所以之前就要针对不同平台分别去写加载。


public abstract class AssetGameObjectInstantiater
{
	public GameObject GoRes {get;set;}
	public string PrefabName {get;set;}

	public abstract GameObject Instantiate();

	public abstract void Destroy();
}
