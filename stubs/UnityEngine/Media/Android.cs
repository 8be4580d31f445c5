// Stand-in for UnityEngine's Android bridge (AndroidJavaObject/Class/Proxy/Runnable, AndroidJNI) with a plain phone
// as its Java side: the activity, its clipboard and package name, and the game's Java helper NativeUtil.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    /// <summary>
    /// A Java object of the phone. A call answering a Java object answers a stand-in object, the same one for the
    /// same call (so the activity and its clipboard last); one answering a string or a primitive answers its default,
    /// but getPackageName answers Application.identifier. A void call keeps its arguments on the object (the
    /// clipboard its clip); runOnUiThread runs its runnable. NativeUtil's selectAlbumImage answers as a phone whose
    /// user closed the picker, and requestPermissions with the result checkPermission gives for that permission,
    /// each a frame later, sent to the GameObject callInit named as UnityPlayer.UnitySendMessage sends.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        private static readonly Dictionary<string, AndroidJavaObject> s_Answers = new Dictionary<string, AndroidJavaObject>();
        private static readonly List<KeyValuePair<string, string>> s_Messages = new List<KeyValuePair<string, string>>();
        private static string s_Receiver;
        private static bool s_Hooked;
        private readonly string _ClassName;
        private readonly Dictionary<string, object[]> _Kept = new Dictionary<string, object[]>();

        public AndroidJavaObject(string className, params object[] args)
        {
            _ClassName = className;
        }

        private T Answer<T>(string member, object[] args)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                string call = _ClassName + "." + member + "(" + string.Join(", ", args) + ")";
                AndroidJavaObject answer;
                if (!s_Answers.TryGetValue(call, out answer))
                {
                    s_Answers[call] = answer = new AndroidJavaObject(call);
                }
                return (T)(object)answer;
            }
            return member == "getPackageName" ? (T)(object)Application.identifier : default(T);
        }

        public void Call(string methodName, params object[] args)
        {
            _Kept[methodName] = args;
            if (methodName == "runOnUiThread")
            {
                ((AndroidJavaRunnable)args[0])();
            }
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Answer<T>(methodName, args);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            if (methodName == "callInit")
            {
                s_Receiver = (string)args[0];
            }
            else if (methodName == "selectAlbumImage")
            {
                SendLater("onSelectedAlbum", "{\"success\":false,\"path\":\"\",\"msg\":\"cancel\"}");
            }
            else if (methodName == "requestPermissions")
            {
                SendLater("onRequestPermissionsResult", "{\"permission\":\"" + args[0] + "\",\"result\":" + CallStatic<int>("checkPermission", args[0]) + "}");
            }
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Answer<T>(methodName, args);
        }

        public T Get<T>(string fieldName)
        {
            return Answer<T>(fieldName, new object[0]);
        }

        public T GetStatic<T>(string fieldName)
        {
            return Answer<T>(fieldName, new object[0]);
        }

        public void Dispose()
        {
        }

        private static void SendLater(string methodName, string message)
        {
            if (!s_Hooked)
            {
                s_Hooked = true;
                EngineHost.OnBeforeUpdate += SendMessages;
                EngineHost.OnReset += s_Messages.Clear;
            }
            s_Messages.Add(new KeyValuePair<string, string>(methodName, message));
        }

        private static void SendMessages()
        {
            KeyValuePair<string, string>[] messages = s_Messages.ToArray();
            s_Messages.Clear();
            GameObject receiver = s_Receiver == null ? null : GameObject.Find(s_Receiver);
            foreach (KeyValuePair<string, string> m in messages)
            {
                if (receiver != null)
                {
                    receiver.SendMessage(m.Key, m.Value, SendMessageOptions.RequireReceiver);
                }
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    /// <summary>A C# implementation of a Java interface; the phone's Java side never calls it.</summary>
    public class AndroidJavaProxy
    {
        public readonly AndroidJavaClass javaInterface;

        public AndroidJavaProxy(string javaInterface) : this(new AndroidJavaClass(javaInterface))
        {
        }

        public AndroidJavaProxy(AndroidJavaClass javaInterface)
        {
            this.javaInterface = javaInterface;
        }
    }

    /// <summary>JNI entry points: answer success (0) and null handles.</summary>
    public static class AndroidJNI
    {
        public static int AttachCurrentThread() { return 0; }
        public static int PushLocalFrame(int capacity) { return 0; }
        public static IntPtr PopLocalFrame(IntPtr ptr) { return IntPtr.Zero; }
    }
}
