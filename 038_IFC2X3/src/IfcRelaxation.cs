/*
 * Holds two normalised ratio values, a relaxation and an initial stress, and writes them as a
 * two-attribute STEP Part 21 entity body. It derives directly from P21Instance, so no inherited
 * attributes come before these two.
 */
using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcRelaxation : P21Instance
    {
        /// <summary>
        /// Attribute 
        /// Value indicating a relaxation. 
        /// </summary>
        [ImmediateAttribute]
        public IfcNormalisedRatioMeasure RelaxationValue;
        /// <summary>
        /// Attribute 
        /// Value indicating initial stress. 
        /// </summary>
        [ImmediateAttribute]
        public IfcNormalisedRatioMeasure InitialStress;
        
        public IfcRelaxation()
        {
            
        }    
        /// <summary>
        /// Example: RelaxationValue set and InitialStress null gives IFCRELAXATION(, then the
        /// value's own text, then ,$).
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (RelaxationValue == null)
                p21File.Write("$");
            else if (RelaxationValue.IsDerived) p21File.Write("*");
            else RelaxationValue.WriteToP21(p21File);
            p21File.Write(",");
            if (InitialStress == null)
                p21File.Write("$");
            else if (InitialStress.IsDerived) p21File.Write("*");
            else InitialStress.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
