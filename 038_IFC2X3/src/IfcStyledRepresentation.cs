/*
 * Serializes a styled representation as a four-attribute Part 21 record. It adds no fields and
 * writes the inherited ContextOfItems reference, the two identifier values and the Items
 * collection.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcStyledRepresentation : IfcStyleModel
    {
        public IfcStyledRepresentation() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("("); if (ContextOfItems == null) p21File.Write("$"); else { if (ContextOfItems.IsDerived) p21File.Write("*"); else p21File.Write("#" + (ContextOfItems.EIN)); }
            p21File.Write(","); if (RepresentationIdentifier == null) p21File.Write("$"); else { if (RepresentationIdentifier.IsDerived) p21File.Write("*"); else RepresentationIdentifier.WriteToP21(p21File); }
            p21File.Write(","); if (RepresentationType == null) p21File.Write("$"); else { if (RepresentationType.IsDerived) p21File.Write("*"); else RepresentationType.WriteToP21(p21File); }
            // Items has no '$' or '*' branch; its own WriteToP21 produces the fourth attribute.
            p21File.Write(","); Items.WriteToP21(p21File);
            p21File.Write(")");
        }

    }
}
