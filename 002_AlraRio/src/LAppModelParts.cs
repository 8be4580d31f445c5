/*
 * Container for a loaded model's resources. BaseModelUnity.Load reads Model, Textures, Pose,
 * Physics and HitArea from it. LAppModel looks up Motions by group name and then by index.
 */
using System.Collections.Generic;
using UnityEngine;
using live2d;
using live2d.framework;

public class LAppModelParts {
	public live2d.Live2DModelUnity Model;
	public float Scale;
	public float PositionY;
	public float PositionZ;
	public List<Texture2D> Textures;
    public Dictionary<string, AudioClip> Sounds;
	public live2d.framework.L2DPhysics Physics;
	public live2d.framework.L2DPose Pose;
	public L2DHitArea HitArea;
	public Dictionary<string, AMotion> Expressions;
	public Dictionary<string, float> Layout;
	public Dictionary<string, List<L2DMotion>> Motions;
	public Dictionary<string, float> InitParams;
	public Dictionary<string, float> InitPartsVisibles;
}
