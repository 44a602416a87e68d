using System;
using AOT;
using UnityEngine;


/// <summary>
/// Attribute MonoPInvokeCallback for AOT Compiler.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    /// <summary>
    /// MonoPInvokeCallbackAttribute contructor
    /// </summary>
    /// <param name="type">System.Type type</param>
    public MonoPInvokeCallbackAttribute(Type type)
    {
        // do nothing
    }
}
