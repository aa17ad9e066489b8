/*
 * Holds the attributes of a geometric representation context and writes an instance as one Part 21
 * record. WriteToP21 writes the upper-cased runtime type name. It then writes the two attributes
 * inherited from IfcRepresentationContext and the four declared here, separated by commas, because
 * Part 21 attributes are matched by position. Each attribute becomes $ when null, * when flagged
 * derived, and otherwise its own text or a # reference. HasSubContexts is never written, and the
 * record gets no instance label or terminator here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcGeometricRepresentationContext : IfcRepresentationContext
    {
        [Immediate]public IfcDimensionCount CoordinateSpaceDimension; //0
        [Immediate]public REAL Precision; //1
        [Immediate]public IfcAxis2Placement WorldCoordinateSystem; //2
        [Immediate]public IfcDirection TrueNorth; //3
        /// <summary>
        /// Marked Inverse, so WriteToP21 never writes it and it takes no position in the record.
        /// </summary>
        [Inverse]public List<IfcGeometricRepresentationSubContext> HasSubContexts;
 // INV 

        public IfcGeometricRepresentationContext () {}

        /// <summary>
        /// Does not call the base method: it writes ContextIdentifier and ContextType itself, and
        /// then the four attributes of this class.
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
            // IfcAxis2Placement wraps the chosen placement, so the $ and * choice is made on its
            // Value while the wrapper itself writes the text.
            if (WorldCoordinateSystem.Value == null) 
                p21File.Write ("$"); 
            else if (WorldCoordinateSystem.Value.IsDerived)
                p21File.Write ("*");
            else 
                 WorldCoordinateSystem.WriteToP21 (p21File); 

            p21File.Write (",");
            // TrueNorth is an entity, so a direction whose EIN is 7 is written as #7 rather than
            // with its attributes inline.
            if (TrueNorth == null) 
                p21File.Write ("$"); 
            else if (TrueNorth.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + TrueNorth.EIN); 

            p21File.Write (")");
        }

    } // end IfcGeometricRepresentationContext



} // end namespace IFC2X3
