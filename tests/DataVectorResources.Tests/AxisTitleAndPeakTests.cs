using DataVectorInterfaces;
using Xunit;

namespace DataVectorResources.Tests
{
	public class AxisTitleAndPeakTests
	{
		[Fact]
		public void OnlyReflectanceAndTransmittanceUnitsPointPeaksDown()
		{
			Assert.False(DataVectorStrings.GetPeaksUp(AxisTypes.PercentReflectance));
			Assert.False(DataVectorStrings.GetPeaksUp(AxisTypes.PercentTransmittance));
			Assert.False(DataVectorStrings.GetPeaksUp(AxisTypes.Reflectance));
			Assert.False(DataVectorStrings.GetPeaksUp(AxisTypes.Transmittance));
			Assert.True(DataVectorStrings.GetPeaksUp(AxisTypes.Absorbance));
			Assert.True(DataVectorStrings.GetPeaksUp((AxisTypes)999));
		}
	}
}
