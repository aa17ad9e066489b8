/*
 * Writes a port connection geometry as a three-attribute Part 21 entity: two placement selects
 * followed by a profile. The placements are written through their own wrappers' writers. The
 * profile is an entity and appears only as a "#" reference.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConnectionPortGeometry : IfcConnectionGeometry
{

            [ImmediateAttribute]
        public IfcAxis2Placement  LocationAtRelatingElement; // is Immediate

            [ImmediateAttribute]
        public IfcAxis2Placement  LocationAtRelatedElement; // is Immediate

            [ImmediateAttribute]
        public IfcProfileDef  ProfileOfPort; // is Immediate


    #region INSTANCE CODE
    public IfcConnectionPortGeometry () {}
    #endregion

    #region WRITE METHODS
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.LocationAtRelatingElement.Value is null)
                p21File.Write("$");
            else if (this.LocationAtRelatingElement.Value.IsDerived)
                p21File.Write("*");
            else
            this.LocationAtRelatingElement.WriteToP21(p21File);
            p21File.Write(",");
            if (this.LocationAtRelatedElement.Value is null)
                p21File.Write("$");
            else if (this.LocationAtRelatedElement.Value.IsDerived)
                p21File.Write("*");
            else
            this.LocationAtRelatedElement.WriteToP21(p21File);
            p21File.Write(",");
            // ProfileOfPort is written as "#" plus its EIN, and this writer never emits the
            // profile's body. A Part 21 reader therefore needs the profile to be written elsewhere
            // under that same number.
            if (this.ProfileOfPort is null)
                p21File.Write("$");
            else if (this.ProfileOfPort.IsDerived)
                p21File.Write("*");
            else
            p21File.Write($"#{this.ProfileOfPort.EIN}");
            p21File.Write(")");
        }
        #endregion


    }
}
