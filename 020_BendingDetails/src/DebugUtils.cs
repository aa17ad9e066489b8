/*
 * Reads optional tuning values from BendingDetailsDBG.txt, next to the calling assembly. Each
 * getter falls back to a built-in default when the file or the key is missing. Length values are
 * taken as millimetres and converted to feet. Flags are on only when their value is almost exactly
 * 1.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using Autodesk.Revit.DB;

namespace BendingDetails
{
	public class DebugUtils
	{
		/// <summary>
		/// Both flag getters need the key to be present with a value near 1. Any other value, a
		/// missing key or a missing file means false.
		/// </summary>
		public static bool FailIfCannotCreateHook()
		{
			double value = 0.0;
			return DebugUtils.LoadValue("failIfCannotCreateHook", out value) && global::BendingDetails.MathUtils.AlmostEqual(value, 1.0);
		}

		public static double GetFilletRatioFromBarDiameter()
		{
			double value = 0.0;
			if (!DebugUtils.LoadValue("filletRatioFromBarDiameter", out value))
			{
				value = 0.1;
			}
			return value;
		}

		public static double GetMinSegLength()
		{
			double value = 0.0;
			string key = "minseg";
			if (!DebugUtils.LoadValue(key, out value))
			{
				// The default is 2.5 mm, about 0.0082 ft. A value from the file is also read as
				// millimetres.
				value = DebugUtils.MmToFeet(2.5);
			}
			else
			{
				value = DebugUtils.MmToFeet(value);
			}
			return value;
		}

		public static double GetClosedContourTolerance()
		{
			double value = 0.0;
			string key = "ClosedContourTol";
			if (!DebugUtils.LoadValue(key, out value))
			{
				value = DebugUtils.MmToFeet(50.0);
			}
			else
			{
				value = DebugUtils.MmToFeet(value);
			}
			return value;
		}

		public static double GetHookTextRatio()
		{
			double value = 0.0;
			string key = "HookTextRatio";
			if (!DebugUtils.LoadValue(key, out value))
			{
				value = 0.25;
			}
			return value;
		}

		public static bool DontShowTooBigTexts()
		{
			double value = 0.0;
			string key = "DontShowTooBigTexts";
			return DebugUtils.LoadValue(key, out value) && global::BendingDetails.MathUtils.AlmostEqual(value, 1.0);
		}

		internal static int GetNumberOfScalingIterations()
		{
			double value = 0.0;
			string key = "ScaleItarations";
			if (!DebugUtils.LoadValue(key, out value))
			{
				value = 3.0;
			}
			// Convert.ToInt32 rounds to the nearest integer, with halves going to even, so 2.5 in
			// the file gives 2.
			return Convert.ToInt32(value);
		}

		public static string GetDefaultArcDimRadius()
		{
			string result = "";
			string key = "ArcDimRadius";
			if (!DebugUtils.LoadValue(key, out result))
			{
				result = "5mm";
			}
			return result;
		}

		internal static int GetUnfoldDegreeToAdd()
		{
			double value = 0.0;
			string key = "unfold";
			if (!DebugUtils.LoadValue(key, out value))
			{
				value = 10.0;
			}
			return Convert.ToInt32(value);
		}

		internal static int GetOffsetNumberOfDiameters()
		{
			double value = 0.0;
			string key = "offset";
			if (!DebugUtils.LoadValue(key, out value))
			{
				value = 5.0;
			}
			return Convert.ToInt32(value);
		}

		internal static double GetCloseToEndFactor()
		{
			double value = 0.0;
			string key = "CloseToEndFactor";
			if (!DebugUtils.LoadValue(key, out value))
			{
				value = 5.0;
			}
			// The factor is rounded the same way before it is returned as a double, so 5.4 becomes
			// 5.0.
			return Convert.ToInt32(value);
		}

		/// <summary>
		/// Every call opens and reads the whole file again. A line matches when it contains the key
		/// in any letter case, and the first matching line wins. Its value is the text after the
		/// first key.Length characters, trimmed, so "ArcDimRadius 8mm" gives "8mm".
		/// </summary>
		public static bool LoadValue(string key, out string value)
		{
			value = "";
			string path = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + "\\BendingDetailsDBG.txt";
			if (!File.Exists(path))
			{
				return false;
			}
			string[] lines = File.ReadAllLines(path);
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				if (line.ToLower().Contains(key.ToLower()))
				{
					value = line.Substring(key.Length).Trim();
					return true;
				}
			}
			return false;
		}

		public static bool LoadValue(string key, out double value)
		{
			value = 0.0;
			string path = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + "\\BendingDetailsDBG.txt";
			if (!File.Exists(path))
			{
				return false;
			}
			string[] lines = File.ReadAllLines(path);
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				if (line.ToLower().Contains(key.ToLower()))
				{
					// If the text does not parse, value stays 0 and the method still returns true.
					double.TryParse(line.Substring(key.Length).Trim(), out value);
					return true;
				}
			}
			return false;
		}

		public static double MmToFeet(double mm)
		{
			// There are 304.8 mm in a foot, so 50 mm gives about 0.164 ft.
			return mm / 304.8;
		}
	}
}
