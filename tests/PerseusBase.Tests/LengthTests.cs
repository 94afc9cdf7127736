/*
 * Checks Length arithmetic across units, its text form, and its comparison within a precision.
 */
using Rendario.Applications.Perseus.Base.Types;
using Xunit;

namespace Rendario.Applications.Perseus.Base.Tests
{
	public class LengthTests
	{
		[Fact]
		public void Arithmetic_AcrossUnits()
		{
			var a = Length.FromMicrometers(1500);
			var b = Length.FromMeters(0.0005);
			// 0.0005 m is 500 µm, so the sum is 2000 and the difference is 1000, while a / b
			// divides one length by the other into the plain ratio 3.
			Assert.Equal(2000, (a + b).Micrometers, 6);
			Assert.Equal(1000, (a - b).Micrometers, 6);
			Assert.Equal(3000, (a * 2).Micrometers, 6);
			Assert.Equal(750, (a / 2.0).Micrometers, 6);
			Assert.Equal(3, a / b, 6);
		}

		[Fact]
		public void ToString_MicrometersUpTo1000_ThenMillimeters()
		{
			// 1000 µm still prints in micrometers and 2000 µm prints in millimeters, so the switch
			// happens only above 1000 µm.
			Assert.Equal("1000µm", Length.FromMicrometers(1000).ToString());
			Assert.Equal("2mm", Length.FromMicrometers(2000).ToString());
		}

		[Fact]
		public void Compare_WithinAndOutsidePrecision()
		{
			var precision = Length.FromMicrometers(1);
			// 1000 µm and 1000.5 µm differ by 0.5 µm, within the 1 µm precision, so the result is
			// 0; a 2 µm gap gives −1 or 1 depending on which length is smaller.
			Assert.Equal(0, Length.Compare(Length.FromMicrometers(1000), Length.FromMicrometers(1000.5), precision));
			Assert.Equal(-1, Length.Compare(Length.FromMicrometers(1000), Length.FromMicrometers(1002), precision));
			Assert.Equal(1, Length.Compare(Length.FromMicrometers(1002), Length.FromMicrometers(1000), precision));
		}
	}
}
