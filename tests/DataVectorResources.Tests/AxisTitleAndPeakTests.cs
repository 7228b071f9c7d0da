/*
 * Checks that the title lookups return the strings held in the AxisShort and AxisLong resources,
 * including the generated properties read directly. It also checks that a UI culture with no
 * resources of its own falls back to the neutral titles. Peaks are expected down for the four
 * reflectance and transmittance units and up for absorbance and an undefined value.
 */
using System.Globalization;
using DataVectorInterfaces;
using DataVectorResources.Properties;
using Xunit;

namespace DataVectorResources.Tests
{
	public class AxisTitleAndPeakTests
	{
		[Fact]
		public void TitlesComeFromTheEmbeddedResources()
		{
			Assert.Equal("WvNum", DataVectorStrings.GetShortAxisTitle(AxisTypes.WaveNumber));
			Assert.Equal("Wavenumber", DataVectorStrings.GetLongAxisTitle(AxisTypes.WaveNumber));
			Assert.Equal("Nicolet", DataVectorStrings.GetShortAxisTitle(AxisTypes.ADC));
			Assert.Equal("Phase Angle", DataVectorStrings.GetLongAxisTitle(AxisTypes.PhaseAngle));
			Assert.Equal("CoeffVals", DataVectorStrings.GetShortAxisTitle(AxisTypes.CoeffVals));
			Assert.Equal("Coeff Values", DataVectorStrings.GetLongAxisTitle(AxisTypes.CoeffVals));
			// 999 is not a defined unit, and the lookup returns an empty title rather than
			// throwing.
			Assert.Equal("", DataVectorStrings.GetShortAxisTitle((AxisTypes)999));
			Assert.Equal("Abs", AxisShort.Absorbance);
			Assert.Equal("Black Body L&L Units", AxisLong.BlackBody);
		}

		[Fact]
		public void ACultureWithoutItsOwnResourcesFallsBackToTheNeutralTitles()
		{
			// The UI culture is restored in finally so the switch cannot leak into later tests on
			// this thread, even when the assertion fails.
			CultureInfo saved = CultureInfo.CurrentUICulture;
			try
			{
				CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
				Assert.Equal("Percent Transmittance", DataVectorStrings.GetLongAxisTitle(AxisTypes.PercentTransmittance));
			}
			finally
			{
				CultureInfo.CurrentUICulture = saved;
			}
		}

		[Fact]
		public void OnlyReflectanceAndTransmittanceUnitsPointPeaksDown()
		{
			Assert.False(DataVectorStrings.GetPeaksUp(AxisTypes.PercentReflectance));
			Assert.False(DataVectorStrings.GetPeaksUp(AxisTypes.PercentTransmittance));
			Assert.False(DataVectorStrings.GetPeaksUp(AxisTypes.Reflectance));
			Assert.False(DataVectorStrings.GetPeaksUp(AxisTypes.Transmittance));
			Assert.True(DataVectorStrings.GetPeaksUp(AxisTypes.Absorbance));
			// An undefined unit falls on the peaks-up side.
			Assert.True(DataVectorStrings.GetPeaksUp((AxisTypes)999));
		}
	}
}
