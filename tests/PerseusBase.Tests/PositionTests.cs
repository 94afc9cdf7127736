/*
 * Checks that Position equality covers all six axes, that Position.Compare accepts either a length
 * or an angle tolerance, and that a Position survives a BinaryFormatter round trip with one axis
 * unset.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Rendario.Applications.Perseus.Base.Types;
using Xunit;

namespace Rendario.Applications.Perseus.Base.Tests
{
	public class PositionTests
	{
		private static Length Um(double value) => Length.FromMicrometers(value);

		private static Angle Rad(double value) => Angle.FromRadians(value);

		[Fact]
		public void Equality_OverAllSixAxes()
		{
			var p = new Position(Um(1), Um(2), Um(3), Rad(0.1), Rad(0.2), Rad(0.3));
			Assert.True(p == new Position(Um(1), Um(2), Um(3), Rad(0.1), Rad(0.2), Rad(0.3)));
			Assert.True(p != new Position(Um(1), Um(2), Um(3), Rad(0.1), Rad(0.2), Rad(0.4)));
			// A position with only x and y set differs from one with all six set, so unset axes
			// count in equality.
			Assert.True(p != new Position(Um(1), Um(2)));
		}

		[Fact]
		public void Compare_WithLengthAndAngularPrecision()
		{
			var p = new Position(Um(100), Um(200), null, Rad(0.5));
			// With a 1 µm tolerance, an x offset of 0.4 µm still matches and an offset of 2 µm
			// does not.
			Assert.True(Position.Compare(p, new Position(Um(100.4), Um(200), null, Rad(0.5)), Um(1)));
			Assert.False(Position.Compare(p, new Position(Um(102), Um(200), null, Rad(0.5)), Um(1)));
			// With a 0.01 rad tolerance, a difference of 0.005 rad matches and a difference of 0.1
			// rad does not.
			Assert.True(Position.Compare(p, new Position(Um(100), Um(200), null, Rad(0.505)), Rad(0.01)));
			Assert.False(Position.Compare(p, new Position(Um(100), Um(200), null, Rad(0.6)), Rad(0.01)));
			// A position that lacks the angle fails to match one that has it, even though the
			// lengths agree within the tolerance.
			Assert.False(Position.Compare(p, new Position(Um(100), Um(200)), Um(1)));
		}

		[Fact]
		public void BinaryFormatter_RoundTrip()
		{
			var p = new Position(Um(100), Um(200), null, Rad(0.5));
			var formatter = new BinaryFormatter();
			var stream = new MemoryStream();
			formatter.Serialize(stream, p);
			// Serialize leaves the stream at its end, so it has to be rewound before Deserialize
			// reads from it.
			stream.Position = 0;
			Assert.Equal(p, (Position)formatter.Deserialize(stream));
		}
	}
}
