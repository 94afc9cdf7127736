using System;
using Rendario.Applications.Perseus.Base.Interfaces;
using Rendario.Applications.Perseus.Base.Types;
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
			Assert.False(Fov(0, 0, 100, 50).IntersectsWith(Fov(500, 0, 100, 50)));
			Assert.True(Fov(0, 0, 100, 50).IntersectsWith(Fov(80, 20, 100, 50)));

			var longOne = Fov(0, 0, 100, 10);
			var square = Fov(40, 0, 10, 10);
			Assert.True(longOne.IntersectsWith(square));
			longOne.RotationAngle = Angle.FromRadians(Math.PI / 4);
			Assert.False(longOne.IntersectsWith(square));
		}

		[Fact]
		public void CopyOfIFovRectangle_HasCentreAndSizeOfOriginal()
		{
			var original = Fov(60, 10, 100, 50);
			AssertSame(original, new FovRectangle((IFovRectangle)original));
		}
	}
}
