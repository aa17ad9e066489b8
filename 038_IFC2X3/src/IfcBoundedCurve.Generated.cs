/*
 * Writes a record with an empty attribute list, such as IFCBOUNDEDCURVE(), headed by the
 * instance's runtime type name.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcBoundedCurve
	/// </summary>
	public class IfcBoundedCurve : IfcCurve
	{
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			p21File.Write(")");
		}
	}
}
