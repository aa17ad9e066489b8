using System;
using System.Linq;
using System.IO;
using System.Reflection;
using Autodesk.Revit.DB;

namespace BendingDetails
{
	public class DebugUtils
	{
		public static bool FailIfCannotCreateHook()
		{
			double num = 0.0;
			return DebugUtils.LoadValue("failIfCannotCreateHook", out num) && global::BendingDetails.MathUtils.AlmostEqual(num, 1.0);
		}

		public static double GetFilletRatioFromBarDiameter()
		{
			double num = 0.0;
			if (!DebugUtils.LoadValue("filletRatioFromBarDiameter", out num))
			{
				num = 0.1;
			}
			return num;
		}

		public static double GetMinSegLength()
		{
			double num = 0.0;
			string str = "minseg";
			if (!DebugUtils.LoadValue(str, out num))
			{
				num = DebugUtils.MmToFeet(2.5);
			}
			else
			{
				num = DebugUtils.MmToFeet(num);
			}
			return num;
		}

		public static double GetClosedContourTolerance()
		{
			double num = 0.0;
			string str = "ClosedContourTol";
			if (!DebugUtils.LoadValue(str, out num))
			{
				num = DebugUtils.MmToFeet(50.0);
			}
			else
			{
				num = DebugUtils.MmToFeet(num);
			}
			return num;
		}

		public static double GetHookTextRatio()
		{
			double num = 0.0;
			string str = "HookTextRatio";
			if (!DebugUtils.LoadValue(str, out num))
			{
				num = 0.25;
			}
			return num;
		}

		public static bool DontShowTooBigTexts()
		{
			double num = 0.0;
			string str = "DontShowTooBigTexts";
			return DebugUtils.LoadValue(str, out num) && global::BendingDetails.MathUtils.AlmostEqual(num, 1.0);
		}

		internal static int GetNumberOfScalingIterations()
		{
			double num = 0.0;
			string str = "ScaleItarations";
			if (!DebugUtils.LoadValue(str, out num))
			{
				num = 3.0;
			}
			return Convert.ToInt32(num);
		}

		public static string GetDefaultArcDimRadius()
		{
			string result = "";
			string str = "ArcDimRadius";
			if (!DebugUtils.LoadValue(str, out result))
			{
				result = "5mm";
			}
			return result;
		}

		internal static int GetUnfoldDegreeToAdd()
		{
			double num = 0.0;
			string str = "unfold";
			if (!DebugUtils.LoadValue(str, out num))
			{
				num = 10.0;
			}
			return Convert.ToInt32(num);
		}

		internal static int GetOffsetNumberOfDiameters()
		{
			double num = 0.0;
			string str = "offset";
			if (!DebugUtils.LoadValue(str, out num))
			{
				num = 5.0;
			}
			return Convert.ToInt32(num);
		}

		internal static double GetCloseToEndFactor()
		{
			double num = 0.0;
			string str = "CloseToEndFactor";
			if (!DebugUtils.LoadValue(str, out num))
			{
				num = 5.0;
			}
			return Convert.ToInt32(num);
		}

		/// <summary>
		/// The file sits beside the calling assembly. The first line containing the key anywhere,
		/// case-insensitively, wins. The value is whatever follows the key's length of characters
		/// from the line start, so the key must begin the line.
		/// </summary>
		public static bool LoadValue(string str, out string value)
		{
			value = "";
			string text = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + "\\BendingDetailsDBG.txt";
			if (!File.Exists(text))
			{
				return false;
			}
			string[] array = File.ReadAllLines(text);
			string[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				string text2 = array2[i];
				if (text2.ToLower().Contains(str.ToLower()))
				{
					value = text2.Substring(str.Length).Trim();
					return true;
				}
			}
			return false;
		}

		public static bool LoadValue(string str, out double value)
		{
			value = 0.0;
			string text = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + "\\BendingDetailsDBG.txt";
			if (!File.Exists(text))
			{
				return false;
			}
			string[] array = File.ReadAllLines(text);
			string[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				string text2 = array2[i];
				if (text2.ToLower().Contains(str.ToLower()))
				{
					// A line that matches but does not parse still returns true with value 0.
					// Numeric getters would then use 0 instead of their defaults.
					double.TryParse(text2.Substring(str.Length).Trim(), out value);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 304.8 mm per foot, the internal length unit. For example, 2.5 mm ≈ 0.0082 ft.
		/// </summary>
		public static double MmToFeet(double mm)
		{
			return mm / 304.8;
		}
	}
}
