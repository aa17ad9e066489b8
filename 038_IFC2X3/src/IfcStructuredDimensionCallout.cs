/*
 * Writes a structured dimension callout as its type name with the inherited Contents list, which
 * its own writer emits without any $ or * check.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
	public class IfcStructuredDimensionCallout: IfcDraughtingCallout
	{
		
		public IfcStructuredDimensionCallout() : base()
		{
		}
		
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			//Contents
			Contents.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
