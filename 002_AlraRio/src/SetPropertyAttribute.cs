/*
 * A Unity property attribute that holds a name set at construction and a settable dirty flag.
 */
using UnityEngine;

public class SetPropertyAttribute : PropertyAttribute
{
    public string Name { get; private set; }

    public bool IsDirty { get; set; }

    public SetPropertyAttribute(string name)
    {
        this.Name = name;
    }
}
