/*
 * Tests the field-of-view rectangle: overlap with and without rotation, copying through its
 * interface, edges, point containment, bounds of a point set, rebuilding from the top-left corner,
 * and growing an empty rectangle. Fov builds a rectangle from micrometers. AssertSame compares all
 * four dimensions to within 1e-6 µm, so rounding from unit conversion does not fail a test.
 */
using System;
using System.Windows;
using Rendario.Applications.Perseus.Base.Interfaces;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Base.Types.Conversions;
using Xunit;

namespace Rendario.Applications.Perseus.Base.Tests
{
	public class FovRectangleTests
	{
		private static Length Um(double value) => Length.FromMicrometers(value);

		private static FovRectangle Fov(double x, double y, double width, double height) => new FovRectangle(Um(x), Um(y), Um(width), Um(height));

		private static void AssertSame(FovRectangle expected, FovRectangle actual)
		{
			Assert.Equal(0, Length.Compare(expected.X, actual.X, Um(1e-6)));
			Assert.Equal(0, Length.Compare(expected.Y, actual.Y, Um(1e-6)));
			Assert.Equal(0, Length.Compare(expected.Width, actual.Width, Um(1e-6)));
			Assert.Equal(0, Length.Compare(expected.Height, actual.Height, Um(1e-6)));
		}

		[Fact]
		public void IntersectsWith_SeparatesDisjointAndRotatedRectangles()
		{
			// The first spans x −50 to 50 µm around its centre, and the second spans 450 to 550
			// µm, so they cannot meet.
			Assert.False(Fov(0, 0, 100, 50).IntersectsWith(Fov(500, 0, 100, 50)));
			// The second spans x 30 to 130 µm and y −5 to 45 µm, which overlaps the first's x −50
			// to 50 µm and y −25 to 25 µm where x is 30 to 50 and y is −5 to 25.
			Assert.True(Fov(0, 0, 100, 50).IntersectsWith(Fov(80, 20, 100, 50)));

			var longOne = Fov(0, 0, 100, 10);
			var square = Fov(40, 0, 10, 10);
			// Without rotation, the strip spans x −50 to 50 µm and the square spans 35 to 45 µm,
			// so they overlap.
			Assert.True(longOne.IntersectsWith(square));
			// Once the strip is turned by π/4 about its centre, its axis runs along y = x. The
			// square's centre lies about 28.3 µm from that line, which is more than the strip's 5
			// µm half-width plus the square's 7.1 µm half-extent across it, so the test expects no
			// overlap.
			longOne.RotationAngle = Angle.FromRadians(Math.PI / 4);
			Assert.False(longOne.IntersectsWith(square));
		}

		[Fact]
		public void CopyOfIFovRectangle_HasCentreAndSizeOfOriginal()
		{
			var original = Fov(60, 10, 100, 50);
			// The cast selects the constructor that takes an IFovRectangle.
			AssertSame(original, new FovRectangle((IFovRectangle)original));
		}

		[Fact]
		public void Edges_AndContains()
		{
			var r = Fov(60, 10, 100, 50);
			// Fov(60, 10, 100, 50) is centred at (60, 10), so left and right are 60 ∓ 50, top is
			// 10 + 25 and bottom is 10 − 25, which means y grows upward.
			Assert.Equal(10, r.Left.Micrometers, 6);
			Assert.Equal(110, r.Right.Micrometers, 6);
			Assert.Equal(35, r.Top.Micrometers, 6);
			Assert.Equal(-15, r.Bottom.Micrometers, 6);

			// The point (20, 0) lies inside the rectangle, and (120, 0) lies beyond the right edge
			// at 110.
			Assert.True(r.Contains(Um(20), Um(0)));
			Assert.False(r.Contains(Um(120), Um(0)));
			Assert.True(((IFovRectangle)r).Contains(Tuple.Create(Um(20), Um(0))));
			// The point (20, 40) lies above the top edge at 35, so the tuple form must also report
			// it outside.
			Assert.False(((IFovRectangle)r).Contains(Tuple.Create(Um(20), Um(40))));
		}

		[Fact]
		public void Bounds_FromPoints()
		{
			var expected = Fov(100, 0, 200, 200);
			// The points span x 0 to 200 µm and y −100 to 100 µm, which gives a bounding rectangle
			// centred at (100, 0) with size 200 × 200; FromPointMeters reads Point coordinates as
			// meters.
			AssertSame(expected, FovRectangle.FromPointMeters(new[] { new Point(0, 0), new Point(0.0002, 0.0001), new Point(0.0001, -0.0001) }));
			AssertSame(expected, new FovRectangle(new[]
			{
				new Rendario.Types.PointLength(new Rendario.Types.Length(0), new Rendario.Types.Length(0)),
				new Rendario.Types.PointLength(new Rendario.Types.Length(0.0002), new Rendario.Types.Length(0.0001)),
				new Rendario.Types.PointLength(new Rendario.Types.Length(0.0001), new Rendario.Types.Length(-0.0001))
			}));
		}

		[Fact]
		public void FromTopLeft_GivesBackTheRectangle()
		{
			var r = Fov(60, 10, 100, 50);
			// The top-left corner here is (10, 35), and FromTopLeft has to add half the size back
			// to reach the centre (60, 10).
			AssertSame(r, FovRectangle.FromTopLeft(r.GetTopLeftAsPointLength(), r.GetAsSizeLength()));
		}

		[Fact]
		public void Inflate_GrowsAnEmptyRectangle()
		{
			var r = FovRectangle.Empty;
			Assert.True(r.IsEmpty);
			// Starting from zero size, the test expects width 10 and height 20, so Inflate adds
			// each amount to its dimension once rather than once per side.
			r.Inflate(Um(10), Um(20));
			Assert.False(r.IsEmpty);
			Assert.Equal(10, r.Width.Micrometers, 6);
			Assert.Equal(20, r.Height.Micrometers, 6);
		}
	}
}
