/*
 * Declares two identical internal assembly-level attributes in separate namespaces; each can be
 * applied repeatedly, and its string argument is discarded, so nothing is stored.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
namespace bravatia.cppcli.attributes.m
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : System.Attribute
{
public CppInlineNamespaceAttribute (string value)
{}
}

}
#nullable enable
namespace bravatia.cppcli.attributes.u
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : System.Attribute
{
/// <summary>
/// Under the nullable context enabled above, this string parameter is non-nullable, unlike the
/// first copy's.
/// </summary>
public CppInlineNamespaceAttribute (string value)
{}
}

}
