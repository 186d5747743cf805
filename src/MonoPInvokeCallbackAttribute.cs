/*
 * Declares a method-only attribute whose constructor takes a Type argument and stores nothing.
 */
using System;
using UnityEngine;
/// <summary>
///     在回调方法前添加这个C#标记
///     并在构造方法放入方法的类型
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type)
    {
    }
}
