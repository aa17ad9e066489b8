// Stand-in for the early-binding instance model library the IFC schema classes are built on:
// the common base of every value and entity, and the attribute markers the schema fields carry.
using System;
using System.IO;

namespace EbInstanceModel
{
    /// <summary>Anything that can stand in a P21 record: an entity, a simple or defined type, an enumeration.</summary>
    public class P21Base
    {
        /// <summary>Written as "*": the value is derived by the schema and not stored.</summary>
        public bool IsDerived;

        public virtual void WriteToP21(StreamWriter p21File)
        {
        }
    }

    /// <summary>An entity instance; EIN is its number in the file (#EIN), 0 until it joins a model.</summary>
    public class P21Instance : P21Base
    {
        public uint EIN;
    }

    /// <summary>An explicit attribute, written and read by position in declaration order, base class first.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ImmediateAttribute : Attribute
    {
    }

    /// <summary>An inverse attribute: kept for navigation, never written.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class InverseAttribute : Attribute
    {
    }
}
