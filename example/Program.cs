/*
 * Builds two 800 × 600 µm fields of view from lengths in meters, prints whether they overlap and
 * whether a stage point lies in the first one, then turns the first's centre into a Perseus.Base
 * Position, sends it through the SAL stage type and back, and prints what comes out.
 */
using System;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Base.Types.Conversions;
using PointLength = Rendario.Types.PointLength;
using SizeLength = Rendario.Types.SizeLength;

namespace Rendario.Applications.Perseus.Base.Example
{
	/// <summary>A caller's use of Perseus.Base: fields of view from scanner data, and a stage position through SAL.</summary>
	public static class Program
	{
		// Scanner data comes as Rendario.Types lengths, in meters.
		private static Rendario.Types.Length Micrometers(double value) => new Rendario.Types.Length(value * 1e-6);

		public static void Main()
		{
			var first = new FovRectangle(
				new PointLength(Micrometers(1000), Micrometers(500)),
				new SizeLength(Micrometers(800), Micrometers(600)));
			// The second has the same size and is shifted 600 µm along x, which is less than the
			// 800 µm width, so the two regions overlap along x and coincide along y.
			var second = new FovRectangle(
				new PointLength(Micrometers(1600), Micrometers(500)),
				new SizeLength(Micrometers(800), Micrometers(600)));

			Console.WriteLine("The fields of view intersect: {0}", first.IntersectsWith(second));
			Console.WriteLine("Stage point (1200, 400) µm lies in the first: {0}",
				first.Contains(Length.FromMicrometers(1200), Length.FromMicrometers(400)));

			// The centre comes back as a Rendario.Types point, and ToBase makes a Perseus.Base
			// Position from it.
			Position centre = first.GetCenterAsPointLength().ToBase();
			Position stage = centre.ToSalPosition().ToBase();
			// Z is nullable, and HasValue shows whether the point conversion set a z axis at all.
			Console.WriteLine("Centre of the first, through SAL and back: x {0}, y {1}, z set: {2}", stage.X, stage.Y, stage.Z.HasValue);
		}
	}
}
