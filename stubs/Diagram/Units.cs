// Stand-in for the diagram engine's measurement units (Nevron.GraphicsCore), not the real one.
// Only the members the diagram layouts call: a unit knows how many of it make an inch (a pixel
// takes the resolution), and the converter turns lengths from one unit into another through inches.
using System;

namespace Nevron.GraphicsCore
{
	#region Interfaces
	/// <summary>
	/// Implemented by objects that have a resolution (dots per inch).
	/// </summary>
	public interface INResolution
	{
		float Resolution { get; set; }
	}
	/// <summary>
	/// Implemented by objects whose lengths are given in a measurement unit.
	/// </summary>
	public interface INMeasurementUnit
	{
		NMeasurementUnit MeasurementUnit { get; set; }
	}
	/// <summary>
	/// Implemented by objects that can convert their lengths to another measurement unit.
	/// </summary>
	public interface INMeasurements
	{
		void ConvertMeasurementUnit(NMeasurementUnitConverter converter, NMeasurementUnit from, NMeasurementUnit to);
	}
	#endregion

	#region NMeasurementUnit
	/// <summary>
	/// A unit of length. Two units are equal when they have the same name and size.
	/// </summary>
	[Serializable]
	public class NMeasurementUnit
	{
		protected NMeasurementUnit(string name, float unitsPerInch)
		{
			m_Name = name;
			m_UnitsPerInch = unitsPerInch;
		}

		public override bool Equals(object obj)
		{
			NMeasurementUnit unit = obj as NMeasurementUnit;
			return unit != null && unit.m_Name == m_Name && unit.m_UnitsPerInch == m_UnitsPerInch;
		}
		public override int GetHashCode()
		{
			return m_Name.GetHashCode();
		}
		public override string ToString()
		{
			return m_Name;
		}

		internal string m_Name;
		/// <summary>
		/// How many units make an inch; 0 means the resolution decides (pixels).
		/// </summary>
		internal float m_UnitsPerInch;
	}
	#endregion

	#region NGraphicsUnit
	/// <summary>
	/// The graphics units: pixels, inches and millimeters.
	/// </summary>
	[Serializable]
	public class NGraphicsUnit : NMeasurementUnit
	{
		private NGraphicsUnit(string name, float unitsPerInch)
			: base(name, unitsPerInch)
		{
		}

		public static readonly NGraphicsUnit Pixel = new NGraphicsUnit("Pixel", 0);
		public static readonly NGraphicsUnit Inch = new NGraphicsUnit("Inch", 1);
		public static readonly NGraphicsUnit Millimeter = new NGraphicsUnit("Millimeter", 25.4f);
	}
	#endregion

	#region NMeasurementUnitConverter
	/// <summary>
	/// Converts lengths between measurement units at a given horizontal and vertical resolution.
	/// </summary>
	public class NMeasurementUnitConverter
	{
		public NMeasurementUnitConverter(float dpiX, float dpiY)
		{
			m_DpiX = dpiX;
			m_DpiY = dpiY;
		}

		/// <summary>
		/// Converts a horizontal length.
		/// </summary>
		public float ConvertX(NMeasurementUnit from, NMeasurementUnit to, float value)
		{
			return Convert(from, to, value, m_DpiX);
		}
		/// <summary>
		/// Converts a vertical length.
		/// </summary>
		public float ConvertY(NMeasurementUnit from, NMeasurementUnit to, float value)
		{
			return Convert(from, to, value, m_DpiY);
		}
		/// <summary>
		/// Converts X horizontally and Y vertically.
		/// </summary>
		public NPointF ConvertPoint(NMeasurementUnit from, NMeasurementUnit to, NPointF point)
		{
			return new NPointF(ConvertX(from, to, point.X), ConvertY(from, to, point.Y));
		}

		private static float Convert(NMeasurementUnit from, NMeasurementUnit to, float value, float dpi)
		{
			float inches = value / (from.m_UnitsPerInch == 0 ? dpi : from.m_UnitsPerInch);
			return inches * (to.m_UnitsPerInch == 0 ? dpi : to.m_UnitsPerInch);
		}

		private float m_DpiX;
		private float m_DpiY;
	}
	#endregion
}
