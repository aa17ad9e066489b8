using System;
using Autodesk.Revit.DB;

namespace RVT2LMV
{
	/// <summary>
	/// Builds string ids for elements, either the UniqueId or the numeric element id. When a link
	/// instance is given, the link's id and the element's id are joined with a slash, for example
	/// "7/42" with GenerateGlobalElementId; a null element gives null.
	/// </summary>
	public class RevitIdUtils
	{
		private delegate string IdGetterDelegate(Element e);
		private static string GetUniqueId(Element e)
		{
			return e.UniqueId;
		}

		private static string GetElementId(Element e)
		{
			return $"{ElementIdToInt64(e.Id)}";
		}

		private static string GenerateId(RevitLinkInstance linkInstance,
			Element element, IdGetterDelegate getId)
		{
			if (null == element)
				return null;

			if (null == linkInstance)
				return getId(element);
			else
				return $"{getId(linkInstance)}/{getId(element)}";
		}

		public static string GenerateGlobalUniqueId(RevitLinkInstance linkInstance, Element element)
		{
			return GenerateId(linkInstance, element, GetUniqueId);
		}

		public static string GenerateGlobalElementId(RevitLinkInstance linkInstance, Element element)
		{
			return GenerateId(linkInstance, element, GetElementId);
		}

		public static long ElementIdToInt64(ElementId eId)
		{
			// A null id throws instead of returning a value.
			if (null == eId)
				throw new ArgumentNullException(nameof(eId));

			return eId.Value;
		}

		public static ElementId Int64ToElementId(long val)
		{
			return new ElementId(val);
		}
	}
}
