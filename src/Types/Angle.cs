/*
 * Angle value held in radians, with a degree view and an equality that compares the stored radian
 * doubles exactly.
 */
namespace Rendario.Applications.Perseus.Base.Types
{
	using System;

	[Serializable]
	public struct Angle
	{
		public static Angle Empty = Angle.FromRadians(0);

		public double Radians { get; private set; }

		public double Degrees
		{
			// For example, π/2 radians gives 90.
			get { return Radians * 180 / Math.PI; }
		}

		public static Angle FromRadians(double value)
		{
			return new Angle { Radians = value };
		}

		public override bool Equals(object obj)
		{
			return obj is Angle && this == (Angle)obj;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static bool operator ==(Angle a, Angle b)
		{
			// No tolerance applies here, so angles computed along different paths, such as 0.1 +
			// 0.2 and 0.3 radians, compare unequal.
			return a.Radians == b.Radians;
		}

		public static bool operator !=(Angle a, Angle b)
		{
			return !(a.Radians == b.Radians);
		}
	}
}
