/*
 * Exercises every FormatDataValue overload and GetNumDigitsForAxis against the static YDigits,
 * XDigits and YQntDigitUse settings. The nested Vector answers only Ydim and leaves the ref
 * untouched for Xdim, so it also drives the missing-axis path. Each test sets CurrentCulture
 * itself, since the decimal separator follows it. xUnit builds a new instance for each test and
 * calls Dispose afterwards, putting back the digit defaults of 3, 2 and 0.
 */
using System;
using System.Globalization;
using DataVectorInterfaces;
using Xunit;

namespace DataVectorResources.Tests
{
	/// <summary>
	/// The digit settings are static, so every test that reads or changes them stays in this one
	/// class, whose tests never run in parallel; Dispose puts the defaults back after each test.
	/// </summary>
	public class FormatDataValueTests : IDisposable
	{
		class Axis : IVectorAxis
		{
			public int AxisUnit { get; set; }
		}

		class Vector : IDataVector
		{
			public IVectorAxis YAxis;

			/// <summary>
			/// For Xdim the ref keeps whatever the caller passed in, which is null in the
			/// formatting path.
			/// </summary>
			public void GetAxisByType(DimensionTypes DimType, ref IVectorAxis axis)
			{
				if (DimType == DimensionTypes.Ydim)
					axis = YAxis;
			}
		}

		/// <summary>
		/// These are the defaults the other tests rely on: 3 Y digits give "12.346" and 2 X digits
		/// give "12.35".
		/// </summary>
		public void Dispose()
		{
			DataVectorStrings.YDigits = 3;
			DataVectorStrings.XDigits = 2;
			DataVectorStrings.YQntDigitUse = 0;
		}

		[Fact]
		public void ValuesAreFormattedToTheDigitsOfTheirUnitAndDimension()
		{
			// The invariant culture makes the separator "." so the expected strings are fixed.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			DataVectorStrings.YDigits = 4;
			DataVectorStrings.XDigits = 1;
			IDataVector vector = new Vector { YAxis = new Axis { AxisUnit = (int)AxisTypes.Absorbance } };

			// With YDigits 4, 1.23456 rounds to 1.2346 whether the unit comes directly, with Ydim,
			// through a vector or through an axis.
			Assert.Equal("1.2346", DataVectorStrings.FormatDataValue(1.23456, AxisTypes.Absorbance));
			Assert.Equal("1.2346", DataVectorStrings.FormatDataValue(1.23456, AxisTypes.Absorbance, DimensionTypes.Ydim));
			Assert.Equal("1.2346", DataVectorStrings.FormatDataValue(1.23456, vector, DimensionTypes.Ydim));
			// The vector has no X axis, and Xdim uses XDigits whatever the unit, so 1 digit gives
			// "1.2".
			Assert.Equal("1.2", DataVectorStrings.FormatDataValue(1.23456, vector, DimensionTypes.Xdim));
			Assert.Equal("1.2346", DataVectorStrings.FormatDataValue(1.23456, new Axis { AxisUnit = (int)AxisTypes.Absorbance }));
			Assert.Equal("1.23", DataVectorStrings.FormatDataValue(1.23456, 2));
			Assert.Equal(4, DataVectorStrings.GetNumDigitsForAxis(AxisTypes.Absorbance, DimensionTypes.Ydim));
		}

		[Fact]
		public void DigitCountFollowsTheYTableAndTheDimension()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			// a unit in the Y table gets YDigits less its adjustment
			Assert.Equal(1, DataVectorStrings.GetNumDigitsForAxis(AxisTypes.PercentTransmittance, DimensionTypes.Ydim));
			// a unit outside it gets XDigits
			Assert.Equal(2, DataVectorStrings.GetNumDigitsForAxis(AxisTypes.WaveNumber, DimensionTypes.Ydim));
			// a dimension other than Ydim gets XDigits whatever the unit
			Assert.Equal(2, DataVectorStrings.GetNumDigitsForAxis(AxisTypes.Absorbance, DimensionTypes.Xdim));
			// Xdim takes the default XDigits of 2, so 12.345 becomes "12.35" even for absorbance.
			Assert.Equal("12.35", DataVectorStrings.FormatDataValue(12.345, AxisTypes.Absorbance, DimensionTypes.Xdim));
		}

		[Fact]
		public void ANegativeDigitCountIsRaisedToZero()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			DataVectorStrings.YDigits = 1;
			// Phase's Y adjustment exceeds 1, so 1 less the adjustment goes below zero, is raised
			// to zero, and no decimals are shown.
			Assert.Equal("12", DataVectorStrings.FormatDataValue(12.345, AxisTypes.Phase));
		}

		[Fact]
		public void AMissingVectorOrAxisFallsBackToAbsorbanceAndAVectorsYUnitIsUsed()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			// A null vector, a vector without a Y axis and a null axis all fall back to
			// absorbance, whose default 3 Y digits give "12.346".
			Assert.Equal("12.346", DataVectorStrings.FormatDataValue(12.3456, (IDataVector)null, DimensionTypes.Ydim));
			Assert.Equal("12.346", DataVectorStrings.FormatDataValue(12.3456, new Vector(), DimensionTypes.Ydim));
			Assert.Equal("12.346", DataVectorStrings.FormatDataValue(12.3456, (IVectorAxis)null));
			IDataVector transmittance = new Vector { YAxis = new Axis { AxisUnit = (int)AxisTypes.PercentTransmittance } };
			// PercentTransmittance has an adjustment of 2, so 3 less 2 leaves 1 digit and "12.3".
			Assert.Equal("12.3", DataVectorStrings.FormatDataValue(12.3456, transmittance, DimensionTypes.Ydim));
		}

		[Fact]
		public void YQntDigitUseStoresAnyNonZeroValueAsOne()
		{
			// The setter stores any non-zero value as 1, so 5 reads back as 1.
			DataVectorStrings.YQntDigitUse = 5;
			Assert.Equal(1, DataVectorStrings.YQntDigitUse);
			DataVectorStrings.YQntDigitUse = 0;
			Assert.Equal(0, DataVectorStrings.YQntDigitUse);
		}

		[Fact]
		public void TheDecimalSeparatorFollowsTheCurrentCulture()
		{
			// de-DE uses a comma as its decimal separator.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			Assert.Equal("12,35", DataVectorStrings.FormatDataValue(12.345, 2));
		}
	}
}
