/*
 * Adds sub-context attributes to a geometric representation context and writes the whole instance
 * as one Part 21 record. WriteToP21 replaces the inherited method instead of extending it. It
 * repeats the six context attributes in the same order and then appends ParentContext,
 * TargetScale, TargetView and UserDefinedTargetView, giving ten comma-separated positions. The
 * inherited HasSubContexts list is not written.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcGeometricRepresentationSubContext : IfcGeometricRepresentationContext
    {
        /// <summary>
        /// An entity reference, so WriteToP21 writes # and its EIN rather than nesting the parent's
        /// attributes.
        /// </summary>
        [Immediate]public IfcGeometricRepresentationContext ParentContext; //0
        [Immediate]public IfcPositiveRatioMeasure TargetScale; //1
        [Immediate]public IfcGeometricProjectionEnum TargetView; //2
        [Immediate]public IfcLabel UserDefinedTargetView; //3

        public IfcGeometricRepresentationSubContext () {}

        /// <summary>
        /// Any change to the inherited attribute order or handling has to be copied here, because
        /// this method writes those six positions itself.
        /// </summary>
        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            if (ContextIdentifier == null) 
                p21File.Write ("$"); 
            else if (ContextIdentifier.IsDerived)
                p21File.Write ("*");
            else 
                 ContextIdentifier.WriteToP21 (p21File); 

            p21File.Write (",");
            if (ContextType == null) 
                p21File.Write ("$"); 
            else if (ContextType.IsDerived)
                p21File.Write ("*");
            else 
                 ContextType.WriteToP21 (p21File); 

            p21File.Write (",");
            if (CoordinateSpaceDimension == null) 
                p21File.Write ("$"); 
            else if (CoordinateSpaceDimension.IsDerived)
                p21File.Write ("*");
            else 
                 CoordinateSpaceDimension.WriteToP21 (p21File); 

            p21File.Write (",");
            if (Precision == null) 
                p21File.Write ("$"); 
            else if (Precision.IsDerived)
                p21File.Write ("*");
            else 
                 Precision.WriteToP21 (p21File); 

            p21File.Write (",");
            if (WorldCoordinateSystem.Value == null) 
                p21File.Write ("$"); 
            else if (WorldCoordinateSystem.Value.IsDerived)
                p21File.Write ("*");
            else 
                 WorldCoordinateSystem.WriteToP21 (p21File); 

            p21File.Write (",");
            if (TrueNorth == null) 
                p21File.Write ("$"); 
            else if (TrueNorth.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + TrueNorth.EIN); 

            // A comma is written before each attribute after the first, never after one, so ten
            // values get exactly nine commas.
            p21File.Write (",");
            if (ParentContext == null) 
                p21File.Write ("$"); 
            else if (ParentContext.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + ParentContext.EIN); 

            p21File.Write (",");
            if (TargetScale == null) 
                p21File.Write ("$"); 
            else if (TargetScale.IsDerived)
                p21File.Write ("*");
            else 
                 TargetScale.WriteToP21 (p21File); 

            // TargetView writes itself like the other value attributes, and a null value gives $.
            p21File.Write (",");
            if (TargetView == null) 
                p21File.Write ("$"); 
            else if (TargetView.IsDerived)
                p21File.Write ("*");
            else 
                 TargetView.WriteToP21 (p21File); 

            p21File.Write (",");
            if (UserDefinedTargetView == null) 
                p21File.Write ("$"); 
            else if (UserDefinedTargetView.IsDerived)
                p21File.Write ("*");
            else 
                 UserDefinedTargetView.WriteToP21 (p21File); 

            // Example: take identifier, type and dimension null, Precision derived,
            // WorldCoordinateSystem wrapping a null value, TrueNorth null and ParentContext with
            // EIN 3, with the rest null. The record is
            // IFCGEOMETRICREPRESENTATIONSUBCONTEXT($,$,$,*,$,$,#3,$,$,$).
            p21File.Write (")");
        }

    } // end IfcGeometricRepresentationSubContext



} // end namespace IFC2X3
