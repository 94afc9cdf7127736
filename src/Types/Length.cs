/*
 * Wraps a distance stored only in meters, with micrometer and millimeter values derived from it.
 * Arithmetic and comparison operators work on the meter value, equality is exact on the double,
 * and Compare gives a tolerance-based comparison through RangeComparer.
 */
namespace Rendario.Applications.Perseus.Base.Types
{
	using System;
	using Rendario.Types;

	[Serializable]
	public struct Length
	{
		/// <summary>
		/// Zero meters, equal to default(Length), whose Meters is also 0.
		/// </summary>
		public static Length Empty = Length.FromMeters(0);

		public enum LengthUnit
		{
			Meters,
			Micrometers
		}

		public double Meters { get; private set; }

		/// <summary>
		/// Chains to this() so the auto-property can be set in a struct constructor. Micrometer
		/// input is scaled by 1e-6, so 1500 µm becomes 0.0015 meters, and meter input is stored as
		/// is.
		/// </summary>
		public Length(double value, LengthUnit unit)
			: this()
		{
			Meters = value;
			if (unit == LengthUnit.Micrometers)
				Meters = value * 1e-6;
		}

		public double Micrometers
		{
			get { return Meters * 1e6; }
		}

		public double Millimeters
		{
			get { return Meters * 1000; }
		}

		public static Length FromMeters(double value)
		{
			return new Length(value, LengthUnit.Meters);
		}

		public static Length FromMicrometers(double value)
		{
			return new Length(value, LengthUnit.Micrometers);
		}

		public override bool Equals(object obj)
		{
			return obj is Length && this == (Length)obj;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static bool operator ==(Length a, Length b)
		{
			return a.Meters == b.Meters;
		}

		public static bool operator !=(Length a, Length b)
		{
			return !(a.Meters == b.Meters);
		}

		public static Length operator +(Length a, Length b)
		{
			return FromMeters(a.Meters + b.Meters);
		}

		public static Length operator -(Length a, Length b)
		{
			return FromMeters(a.Meters - b.Meters);
		}

		public static Length operator -(Length a)
		{
			return FromMeters(-a.Meters);
		}

		public static bool operator >(Length a, Length b)
		{
			return a.Meters > b.Meters;
		}

		public static bool operator <(Length a, Length b)
		{
			return a.Meters < b.Meters;
		}

		public static bool operator >=(Length a, Length b)
		{
			return a.Meters >= b.Meters;
		}

		public static bool operator <=(Length a, Length b)
		{
			return a.Meters <= b.Meters;
		}

		public static Length operator *(Length a, int b)
		{
			return FromMeters(a.Meters * b);
		}

		public static Length operator *(int a, Length b)
		{
			return FromMeters(b.Meters * a);
		}

		public static Length operator /(Length a, int b)
		{
			return FromMeters(a.Meters / b);
		}

		public static Length operator /(int a, Length b)
		{
			return FromMeters(b.Meters / a);
		}

		public static Length operator *(Length a, double b)
		{
			return FromMeters(a.Meters * b);
		}

		public static Length operator *(double a, Length b)
		{
			return FromMeters(b.Meters * a);
		}

		public static Length operator /(Length a, double b)
		{
			return FromMeters(a.Meters / b);
		}

		public static Length operator /(double a, Length b)
		{
			return FromMeters(b.Meters / a);
		}

		/// <summary>
		/// Dividing two lengths gives a plain ratio: 3 mm / 1 mm = 3.
		/// </summary>
		public static double operator /(Length a, Length b)
		{
			return a.Meters / b.Meters;
		}

		/// <summary>
		/// Lengths above 1000 µm print in millimeters with up to two decimals, so 1500 µm gives
		/// 1.5mm. Exactly 1000 µm and any negative length stay in µm.
		/// </summary>
		public override string ToString()
		{
			if (Micrometers > 1000)
			{
				return string.Format("{0:0.##}mm", Micrometers / 1000);
			}
			else
			{
				return string.Format("{0:0.##}µm", Micrometers);
			}
		}

		/// <summary>
		/// Passes both values and the precision, all in meters, to RangeComparer and returns its
		/// result.
		/// </summary>
		public static int Compare(Length length, Length other, Length precision)
		{
			RangeComparer rc = new RangeComparer();
			return rc.Compare(length.Meters, other.Meters, precision.Meters);
		}
	}
}
