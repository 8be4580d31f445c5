/*
 * StartApkUpdate returns null and creates or starts nothing.
 */
using UnityEngine; 

public class UpdateApk
{
    public static UpdateApk StartApkUpdate()
    {
        return null;
    }
}
