// Stand-in for the visual-programming host's services library: the attributes with which a node
// library tells the host which methods are nodes, how their results are named and which elements
// the host keeps track of between runs.
using System;
using System.Collections.Generic;

namespace Autodesk.DesignScript.Runtime
{
    /// <summary>False hides a class or method from the host's node library.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
    public sealed class IsVisibleInDynamoLibraryAttribute : Attribute
    {
        public IsVisibleInDynamoLibraryAttribute(bool visible) { Visible = visible; }

        public bool Visible { get; }
    }

    /// <summary>The keys of the dictionary a node returns, one output port each.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MultiReturnAttribute : Attribute
    {
        public MultiReturnAttribute(params string[] keys) { ReturnKeys = new List<string>(keys); }

        public IEnumerable<string> ReturnKeys { get; }
    }
}

namespace DynamoServices
{
    /// <summary>The host traces the elements the class's nodes create, so a re-run updates them.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegisterForTraceAttribute : Attribute
    {
    }
}
