/*
 * Assigns a set of items to a named presentation layer and writes the assignment as a four-value
 * Part 21 record: name, description, assigned items and identifier.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPresentationLayerAssignment : P21Instance
    {
        [ImmediateAttribute]
        public IfcLabel Name;

        [ImmediateAttribute]
        public IfcText Description;

        [ImmediateAttribute]
        public List<IfcLayeredItem> AssignedItems;

        [ImmediateAttribute]
        public IfcIdentifier Identifier;

        public IfcPresentationLayerAssignment() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // When Name, Description and Identifier are all null, the output is
            // IFCPRESENTATIONLAYERASSIGNMENT($,$,L,$), where L is whatever the item list writes.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived)
                p21File.Write("*");
            else
                Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");
            else if (Description.IsDerived)
                p21File.Write("*");
            else
                Description.WriteToP21(p21File);
            p21File.Write(",");
            // The assigned items go through the list's own WriteToP21, without the $ or * tests
            // used for the single values around them.
            AssignedItems.WriteToP21(p21File);
            p21File.Write(",");
            if (Identifier == null)
                p21File.Write("$");
            else if (Identifier.IsDerived)
                p21File.Write("*");
            else
                Identifier.WriteToP21(p21File);

            p21File.Write(")");
        }
    }
}
