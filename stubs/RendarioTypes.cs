// Stand-in for the maker's library Rendario.Types, which can't be had: only the members that Perseus.Base calls.
using System;

namespace Rendario.Types
{
	public enum AngleUnit
	{
		Radians,
		Degrees
	}

	/// <summary>A length in meters.</summary>
	public class Length
	{
		public Length(double meters)
		{
			RawValue = meters;
		}

		public double RawValue { get; private set; }

		public static bool operator <(Length a, Length b) => a.RawValue < b.RawValue;

		public static bool operator >(Length a, Length b) => a.RawValue > b.RawValue;
	}

	public class Angle
	{
		public static readonly Angle Empty = new Angle(0, AngleUnit.Radians);

		private readonly double radians;

		public Angle(double value, AngleUnit unit)
		{
			radians = unit == AngleUnit.Degrees ? value * Math.PI / 180 : value;
		}

		public double GetValue(AngleUnit unit) => unit == AngleUnit.Degrees ? radians * 180 / Math.PI : radians;
	}

	public class PointLength
	{
		public PointLength(Length x, Length y)
		{
			X = x;
			Y = y;
		}

		public Length X { get; private set; }

		public Length Y { get; private set; }
	}

	public class SizeLength
	{
		public SizeLength(Length width, Length height)
		{
			Width = width;
			Height = height;
		}

		public Length Width { get; private set; }

		public Length Height { get; private set; }
	}

	/// <summary>A percentage: RawValue 50 is one half.</summary>
	public class Percentage
	{
		public double RawValue { get; set; }
	}
}
