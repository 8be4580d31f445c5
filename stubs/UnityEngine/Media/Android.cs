// Stand-in for UnityEngine's Android bridge (AndroidJavaObject/Class/Proxy/Runnable, AndroidJNI): behaves as off Android.
using System;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public sealed class AndroidJavaException : Exception
    {
        internal AndroidJavaException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// No Java VM here: constructing succeeds, calls answering a string or a primitive answer its default,
    /// void calls do nothing, and a call whose answer would be a Java object throws.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        private readonly string _ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            _ClassName = className;
        }

        private T Answer<T>(string member)
        {
            if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)))
            {
                throw new AndroidJavaException("java.lang.UnsupportedOperationException: no Java VM (" + _ClassName + "." + member + ")");
            }
            return default(T);
        }

        public void Call(string methodName, params object[] args)
        {
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Answer<T>(methodName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Answer<T>(methodName);
        }

        public T Get<T>(string fieldName)
        {
            return Answer<T>(fieldName);
        }

        public T GetStatic<T>(string fieldName)
        {
            return Answer<T>(fieldName);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    /// <summary>A C# implementation of a Java interface; with no Java VM nothing calls it.</summary>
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
