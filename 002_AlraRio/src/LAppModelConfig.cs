/*
 * Builds a model description from a parsed settings dictionary. It uses the keys in ValueKey and
 * the GameKit Value and List helpers. Simple fields are read as strings, including Scale and
 * PositionY. The motion and sound lists each become a name-to-file map. The motion list becomes a
 * map from group name to its list of motion names. The parameterless constructor leaves every
 * field null.
 */
using GameKit;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LAppModelConfig {
	private IDictionary dictionary = null;
	
	public LAppModelConfig() {
	}
	
	public LAppModelConfig(IDictionary dictionary) {
		this.dictionary = dictionary;
		Version = dictionary.Value<string>(ValueKey.Version);
        Name = dictionary.Value<string>(ValueKey.Name);
		ModelFile = dictionary.Value<string>(ValueKey.Model);
        Scale = dictionary.Value<string>(ValueKey.Scale);
        PositionY = dictionary.Value<string>(ValueKey.PositionY);
		
		SetTextures();
		SetMotionFiles();
        SetSoundFiles();
		PhysicsFile = dictionary.Value<string>(ValueKey.Physics);
		PoseFile = dictionary.Value<string>(ValueKey.Pose);
		HitAreaFile = dictionary.Value<string>(ValueKey.HitArea);
		SetMotions();
	}
	
	private void SetTextures() {
		Textures = dictionary.List<string>(ValueKey.Textures);
	}
	
	private void SetMotionFiles() {
		IList motionFileList = dictionary.Value<IList>(ValueKey.MotionFiles);
		// If the key is missing, MotionFiles stays null rather than empty.
		if (motionFileList != null) {
			MotionFiles = new Dictionary<string, string>();
			foreach (IDictionary motionFileDictionary in motionFileList) {
				// Each entry must carry a name and a file. Dictionary.Add throws if two entries
				// share a name.
				MotionFiles.Add(motionFileDictionary.Value<string>(ValueKey.Name), motionFileDictionary.Value<string>(ValueKey.File));
			}
		}
	}
	
	private void SetSoundFiles() {
		IList soundFileList = dictionary.Value<IList>(ValueKey.SoundFiles);
		if (soundFileList != null) {
			SoundFiles = new Dictionary<string, string>();
			// Same shape as motion files: a name-to-file map that stays null if the key is
			// missing.
			foreach (IDictionary soundFileDictionary in soundFileList) {
				SoundFiles.Add (soundFileDictionary.Value<string>(ValueKey.Name), soundFileDictionary.Value<string>(ValueKey.File));
			}
		}
	}
	
	private void SetMotions() {
		IList motionList = dictionary.Value<IList>(ValueKey.Motions);
		if (motionList != null) {
			Motions = new Dictionary<string, List<string>>();
			foreach (IDictionary motionDictionary in motionList) {
				IList motionNameList = motionDictionary.Value<IList>(ValueKey.MotionName);
				List<string> items = new List<string>();
				// Every item in the list must be a string, because the foreach casts each one.
				foreach (string item in motionNameList) {
					items.Add (item);
				}
				// Add throws if two groups share a name.
				Motions.Add(motionDictionary.Value<string>(ValueKey.Name), items);
			}
		}
	}
	
	/// <summary>
	/// Filled only by the dictionary constructor.
	/// </summary>
	public string Version;
	public string Name;
	public string ModelFile;
	public string Scale;
	public string PositionY;
	public List<string> Textures;
	public Dictionary<string, string> MotionFiles;
    public Dictionary<string, string> SoundFiles;
	public string PhysicsFile;
	public string PoseFile;
	public string HitAreaFile;
	public Dictionary<string, List<string>> Motions;
	
	/// <summary>
	/// Lower-case key names looked up in the settings dictionary.
	/// </summary>
	private class ValueKey {
		public static readonly string Version = "version";
		public static readonly string Name = "name";
		public static readonly string File = "file";
		public static readonly string Model = "model";
        public static readonly string Scale = "scale";
        public static readonly string PositionY = "position_y";
		public static readonly string Textures = "textures";
		public static readonly string MotionFiles = "motionfiles";
        public static readonly string SoundFiles = "sounds";
		public static readonly string Physics = "physics";
		public static readonly string Pose = "pose";
		public static readonly string HitArea = "hitarea";
		public static readonly string Motions = "motionlist";
		public static readonly string MotionName = "motion_name";
	}
}
