using System.Linq;

namespace IFC2X3
{
	/// <summary>
	/// Global access point for unit conversion. Instance starts null and must be set by the host
	/// application before any converting code runs.
	/// </summary>
	public class UnitsManager
	{
		public static IUnitsManager Instance { get; set; }
	}

	/// <summary>
	/// I/F for classes interested in converting Standard units to/from IFC ones.
	/// </summary>
	public interface IUnitsManager
	{
		/// <summary>
		/// Converts from the app standard length unit to IFC
		/// </summary>
		/// <param name="value">value to convert</param>
		double ConvertFromStandardToIFCLengthMeasure(double value);
		
		/// <summary>
		/// Converts from the app standard area unit to IFC
		/// </summary>
		/// <param name="value">value to convert</param>
		double ConvertFromStandardToIFCAreaMeasure(double value);
		
		/// <summary>
		/// Converts from the app standard volume unit to IFC
		/// </summary>
		/// <param name="value">value to convert</param>
		double ConvertFromStandardToIFCVolumeMeasure(double value);
		
		/// <summary>
		/// Converts from the ifc length unit to the app standard one
		/// </summary>
		/// <param name="value">value to convert</param>
		double ConvertFromIFCLengthMeasureToStandard(double value);
		
		/// <summary>
		/// Converts from the ifc area unit to the app standard one
		/// </summary>
		/// <param name="value">value to convert</param>
		double ConvertFromIFCAreaMeasureToStandard(double value);
		
		/// <summary>
		/// Converts from the ifc volume unit to the app standard one
		/// </summary>
		/// <param name="value">value to convert</param>
		double ConvertFromIFCVolumeMeasureToStandard(double value);


	}
}
