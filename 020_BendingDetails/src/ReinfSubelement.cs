/*
 * Pairs an element id with a subelement key, set once at construction, to identify one
 * reinforcement subelement.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace BendingDetails
{
	internal class ReinfSubelement
	{
		public ElementId ElementId { get; }

		public int SubelementKey { get; }

		public ReinfSubelement(ElementId elementId, int subelementKey)
		{
			ElementId = elementId;
			SubelementKey = subelementKey;
		}
	}
}
