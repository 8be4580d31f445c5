/*
 * Forwards EventName and ParamList to SimpleIocManager.DispatcherEvent when Dispatcher is called.
 */
using UnityEngine;

public class SimpleIocMessage : MonoBehaviour
{
    public string EventName;
    public string[] ParamList;

    public void Dispatcher()
    {
        SimpleIocManager.DispatcherEvent(EventName, ParamList);
    }
}
