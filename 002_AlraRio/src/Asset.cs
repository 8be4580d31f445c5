/*
 * Plain mutable record of per-asset fields, with no logic or validation.
 */
using System;
using System.Security.Policy;
using UnityEngine;

public class Asset
{
    public string Name;
    public string MD5;
    public bool Advance;
    public bool Preload;
    public int Version;
}
