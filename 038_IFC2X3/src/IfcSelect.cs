using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// How a select writes the alternative it holds, shared by the select structs.
    /// </summary>
    internal static class IfcSelect
    {
        internal static void WriteToP21(P21Base value, StreamWriter writer)
        {
            // No alternative chosen: "$".
            if (value == null)
                writer.Write("$");
            // An entity is written as a reference to its own record.
            else if (value is P21Instance)
                writer.Write("#" + ((P21Instance)value).EIN.ToString());
            else
            {
                // A value is written typed, e.g. IFCLABEL('x'), so a reader knows its type.
                writer.Write(value.GetType().Name.ToUpper() + "(");
                value.WriteToP21(writer);
                writer.Write(")");
            }
        }
    }
}
