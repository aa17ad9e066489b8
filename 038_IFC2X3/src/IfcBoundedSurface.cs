/*
 * A bounded surface with no attributes of its own, so it writes only its upper-cased runtime type
 * name followed by an empty "()".
 */
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcBoundedSurface : IfcSurface
	{
				/** empty constructor used during deserialization */
		public IfcBoundedSurface() { }

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			p21File.Write(")");
		}
	}
}
