/*
 * Writes a grid product as a Part 21 record of ten positional attributes: the seven product
 * attributes declared outside this class, then the U, V and W axis lists. Each scalar attribute
 * goes through the same choice: null gives $, derived gives *, and otherwise it writes its value
 * or a # reference. The three lists are written by their own WriteToP21 with no such check.
 * ContainedInStructure is never written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcGrid : IfcProduct
    {
        [Immediate]public List<IfcGridAxis> UAxes; //0
        [Immediate]public List<IfcGridAxis> VAxes; //1
        [Immediate]public List<IfcGridAxis> WAxes; //2
        [Inverse]public List<IfcRelContainedInSpatialStructure> ContainedInStructure;
 // INV 

        public IfcGrid () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            if (GlobalId == null) 
                p21File.Write ("$"); 
            else if (GlobalId.IsDerived)
                p21File.Write ("*");
            else 
                 GlobalId.WriteToP21 (p21File); 

            p21File.Write (",");
            // OwnerHistory, ObjectPlacement and Representation are entities and appear as # plus
            // EIN, while GlobalId, Name, Description and ObjectType write their own values.
            if (OwnerHistory == null) 
                p21File.Write ("$"); 
            else if (OwnerHistory.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + OwnerHistory.EIN); 

            p21File.Write (",");
            if (Name == null) 
                p21File.Write ("$"); 
            else if (Name.IsDerived)
                p21File.Write ("*");
            else 
                 Name.WriteToP21 (p21File); 

            p21File.Write (",");
            if (Description == null) 
                p21File.Write ("$"); 
            else if (Description.IsDerived)
                p21File.Write ("*");
            else 
                 Description.WriteToP21 (p21File); 

            p21File.Write (",");
            if (ObjectType == null) 
                p21File.Write ("$"); 
            else if (ObjectType.IsDerived)
                p21File.Write ("*");
            else 
                 ObjectType.WriteToP21 (p21File); 

            p21File.Write (",");
            if (ObjectPlacement == null) 
                p21File.Write ("$"); 
            else if (ObjectPlacement.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + ObjectPlacement.EIN); 

            p21File.Write (",");
            if (Representation == null) 
                p21File.Write ("$"); 
            else if (Representation.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + Representation.EIN); 

            // The lists follow the seventh attribute, and UAxes, VAxes and WAxes must stay in this
            // order because readers match values by position.
            p21File.Write (",");
 UAxes.WriteToP21(p21File); 

            p21File.Write (",");
 VAxes.WriteToP21(p21File); 

            p21File.Write (",");
 WAxes.WriteToP21(p21File); 

            // Example: with all seven product attributes null, the record begins
            // IFCGRID($,$,$,$,$,$,$, and continues with the three list texts and a closing
            // parenthesis.
            p21File.Write (")");
        }

    } // end IfcGrid



} // end namespace IFC2X3
