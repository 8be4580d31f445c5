/*
 * Reads a motion set description from a parsed dictionary. This gives a name, a map of motion
 * names to files, and a map of group names to lists of motion names. Each list is converted with
 * the GameKit ToList helper.
 */
using GameKit;
using System.Collections;
using System.Collections.Generic;

public class LAppMotionConfig {
	public LAppMotionConfig(IDictionary dictionary) {
        Name = dictionary.Value<string>(ValueKey.Name);
        MotionFiles = dictionary.Dictionary<string>(ValueKey.MotionFiles);
        Motions = new Dictionary<string, List<string>>();
        foreach (KeyValuePair<string, IList> item in dictionary.Dictionary<IList>(ValueKey.Motions)) {
            Motions.Add(item.Key, item.Value.ToList<string>());
        }
	}
	
	public string Name;
	public Dictionary<string, string> MotionFiles;
	public Dictionary<string, List<string>> Motions;

    private class ValueKey {
		public static readonly string Name = "name";
		public static readonly string MotionFiles = "motionfiles";
		public static readonly string Motions = "motionlist";
		public static readonly string MotionName = "motion_name";
		public static readonly string File = "file";
	}
}
