// Stand-in for the maker's library Rendario.Common.Quantities, which can't be had: only the members that Perseus.Base calls.
using System;

namespace Rendario.Common.Quantities
{
	public enum AngleUnit
	{
		Radians,
		Degrees
	}

	/// <summary>A length in meters.</summary>
	public class Length
	{
		private readonly double meters;

		public Length(double meters)
		{
			this.meters = meters;
		}

		public static explicit operator double(Length length) => length.meters;
	}

	public class Angle
	{
		private readonly double radians;

		public Angle(double radians)
		{
			this.radians = radians;
		}

		public double GetValue(AngleUnit unit) => unit == AngleUnit.Degrees ? radians * 180 / Math.PI : radians;
	}
}
