/*
 * Round-trips Perseus.Base values through the SAL and Rendario.Types conversion extensions and
 * checks that each one comes back equal: a position with an unset axis, a length, an angle, a
 * percentage, limits and a scan resolution.
 */
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Base.Types.Conversions;
using Xunit;

namespace Rendario.Applications.Perseus.Base.Tests
{
	public class ConversionsTests
	{
		[Fact]
		public void Position_ToSalAndBack_KeepsUnsetAxesUnset()
		{
			// Z is passed as null, and the test expects it to become an unset SAL axis and then to
			// come back as null.
			var p = new Position(Length.FromMicrometers(100), Length.FromMicrometers(200), null, Angle.FromRadians(0.5));
			var sal = p.ToSalPosition();
			Assert.False(sal.HasZ);
			var back = sal.ToBase();
			Assert.Null(back.Z);
			Assert.Equal(p, back);
		}

		[Fact]
		public void Values_ToRendarioTypesAndBack()
		{
			Assert.Equal(Length.FromMicrometers(150), Length.FromMicrometers(150).ToRendarioType().ToBase());
			Assert.Equal(Angle.FromRadians(0.5), Angle.FromRadians(0.5).ToRendarioType().ToBase());

			var percentage = 0.25.ToRendarioPercentage();
			Assert.Equal(25, percentage.RawValue, 6);
			Assert.Equal(0.25, percentage.ToDouble(), 6);

			var limits = new SAL.Limits<Rendario.Types.Length> { Min = new Rendario.Types.Length(0.001), Max = new Rendario.Types.Length(0.002) }.ToBase();
			Assert.Equal(Length.FromMeters(0.001), limits.Min);
			Assert.Equal(Length.FromMeters(0.002), limits.Max);

			// The resolution goes out to the SAL class and back, keeping 640 × 480.
			var resolution = new ScanResolution(640, 480).ToSal().ToBase();
			Assert.Equal(640, resolution.Width);
			Assert.Equal(480, resolution.Height);
		}
	}
}
