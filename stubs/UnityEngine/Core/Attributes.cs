// Stand-in for UnityEngine (attributes): serialization and editor attributes; RequireComponent and
// DisallowMultipleComponent are honoured by AddComponent, SerializeField by Instantiate and prefab loading.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        /// <summary>
        /// This stub has only the one-type constructor, while Unity's RequireComponent also takes
        /// two or three types (filling m_Type1 and m_Type2).
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DisallowMultipleComponent : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Field, Inherited = true)]
    public abstract class PropertyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    public class HeaderAttribute : PropertyAttribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    public class UnityException : Exception
    {
        public UnityException() : base("A Unity Runtime error occurred!") { }
        public UnityException(string message) : base(message) { }
    }
}

namespace UnityEngine.Internal
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.GenericParameter)]
    public class DefaultValueAttribute : Attribute
    {
        readonly object m_Value;
        public DefaultValueAttribute(string value) { m_Value = value; }
        public object Value { get { return m_Value; } }
        public override bool Equals(object obj)
        {
            DefaultValueAttribute o = obj as DefaultValueAttribute;
            if (o == null) return false;
            return m_Value == null ? o.Value == null : m_Value.Equals(o.Value);
        }
        public override int GetHashCode() { return m_Value == null ? base.GetHashCode() : m_Value.GetHashCode(); }
    }
}
