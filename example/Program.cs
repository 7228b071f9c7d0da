/*
 * Prints the short title, long title and peak direction of four axis units, then formats a sample
 * peak through a Spectrum whose two axes carry unit codes, and an absorbance value both by its
 * unit and by an explicit digit count.
 */
using System;
using DataVectorInterfaces;
using DataVectorResources;

namespace Example
{
	/// <summary>
	/// An axis of the application's own data vector
	/// </summary>
	class Axis : IVectorAxis
	{
		/// <summary>
		/// Holds an AxisTypes value cast to int, as Main sets it.
		/// </summary>
		public int AxisUnit { get; set; }
	}

	/// <summary>
	/// The application's own data vector: a spectrum with an X and a Y axis
	/// </summary>
	class Spectrum : IDataVector
	{
		public IVectorAxis XAxis;
		public IVectorAxis YAxis;

		public void GetAxisByType(DimensionTypes DimType, ref IVectorAxis axis)
		{
			// Ydim selects YAxis and every other dimension selects XAxis, so the ref is always
			// assigned, even with null when that field is unset.
			axis = DimType == DimensionTypes.Ydim ? YAxis : XAxis;
		}
	}

	class Program
	{
		static void Main()
		{
			AxisTypes[] units = { AxisTypes.WaveNumber, AxisTypes.Absorbance, AxisTypes.PercentTransmittance, AxisTypes.RamanShift };
			foreach (AxisTypes unit in units)
			{
				Console.WriteLine("{0}: short \"{1}\", long \"{2}\", peaks {3}", unit,
					DataVectorStrings.GetShortAxisTitle(unit), DataVectorStrings.GetLongAxisTitle(unit),
					DataVectorStrings.GetPeaksUp(unit) ? "up" : "down");
			}

			// The X axis is WaveNumber and the Y axis PercentTransmittance, so the two values
			// below are formatted with different digit counts.
			Spectrum spectrum = new Spectrum
			{
				XAxis = new Axis { AxisUnit = (int)AxisTypes.WaveNumber },
				YAxis = new Axis { AxisUnit = (int)AxisTypes.PercentTransmittance }
			};
			double x = 1652.71838, y = 87.4562;
			// The digit count follows the unit of the chosen dimension's axis, while each title is
			// looked up separately by unit.
			Console.WriteLine("peak at {0} {1}: {2} {3}",
				DataVectorStrings.FormatDataValue(x, spectrum, DimensionTypes.Xdim), DataVectorStrings.GetShortAxisTitle(AxisTypes.WaveNumber),
				DataVectorStrings.FormatDataValue(y, spectrum, DimensionTypes.Ydim), DataVectorStrings.GetShortAxisTitle(AxisTypes.PercentTransmittance));
			// The same value is formatted by its unit and then with 5 digits, with YDigits printed
			// between them for comparison.
			Console.WriteLine("absorbance {0} (YDigits {1}), as 5 digits {2}",
				DataVectorStrings.FormatDataValue(0.123456, AxisTypes.Absorbance), DataVectorStrings.YDigits,
				DataVectorStrings.FormatDataValue(0.123456, 5));
		}
	}
}
