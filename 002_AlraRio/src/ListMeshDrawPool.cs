/*
 * Creates one shared pool of ListMeshDraw objects on first access; its DoFree override clears the
 * object it is given.
 */
using UnityEngine;

public class ListMeshDrawPool : ObjectPool<Library_SpriteStudio.DrawManager.ListMeshDraw>
{
	private static ListMeshDrawPool _Instance = null;
	public static ListMeshDrawPool Instance
	{
		get
		{
			if (_Instance == null)
			{
				_Instance = new ListMeshDrawPool();
			}
			return _Instance;
		}
	}

    protected override void DoFree(Library_SpriteStudio.DrawManager.ListMeshDraw obj)
    {
        obj.Clear();
    }
}
