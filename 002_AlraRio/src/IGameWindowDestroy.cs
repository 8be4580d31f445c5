/*
 * Single-method contract that implementers fulfil through OnGameWindowDestroy.
 */
using System.Security.Cryptography;

using UnityEngine;
using UnityEngine.Profiling;

using SLua;

public interface IGameWindowDestroy
{
    void OnGameWindowDestroy();
}
