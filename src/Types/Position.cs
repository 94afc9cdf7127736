/*
 * Holds a position of up to six optional axes, three lengths and three angles, where null means
 * the axis is not given. Equality needs every axis to match exactly, null included, while Compare
 * checks only the axes set on its first argument, within a tolerance. GetObjectData and the
 * serialization constructor write and read the same six keys.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Base.Types
{
	[Serializable]
	[KnownType(typeof(Length))]
	[KnownType(typeof(Angle))]
	[DebuggerDisplay("{X}, {Y}, {Z}, {R}")]
	public struct Position : ISerializable
	{
		public Length? X { get; private set; }

		public Length? Y { get; private set; }

		public Length? Z { get; private set; }

		public Angle? R { get; private set; }

		public Angle? AT { get; private set; }

		public Angle? BT { get; private set; }

		/// <summary>
		/// All axes default to null, so new Position(x, y) leaves Z, R, AT and BT unset.
		/// </summary>
		public Position(
			Length? x = null,
			Length? y = null,
			Length? z = null,
			Angle? r = null,
			Angle? at = null,
			Angle? bt = null)
			: this()		
		{
			X = x;
			Y = y;
			Z = z;
			R = r;
			AT = at;
			BT = bt;
		}

		public override bool Equals(object obj)
		{
			return obj is Position && this == (Position)obj;
		}

		/// <summary>
		/// Hashes X, Y and R when all three are set, X and Y when only those are, and 0 otherwise;
		/// Z, AT and BT never contribute.
		/// </summary>
		public override int GetHashCode()
		{
			if (X != null && Y != null && R != null)
				return X.Value.GetHashCode() + Y.Value.GetHashCode() + R.Value.GetHashCode();

			if (X != null && Y != null)
				return X.Value.GetHashCode() + Y.Value.GetHashCode();

			return 0;
		}

		public static bool operator ==(Position a, Position b)
		{
			// Lifted nullable comparisons: two nulls match, and null never matches a value.
			return
				a.X == b.X &&
				a.Y == b.Y &&
				a.Z == b.Z &&
				a.R == b.R &&
				a.AT == b.AT &&
				a.BT == b.BT;
		}

		public static bool operator !=(Position a, Position b)
		{
			return !(a == b);
		}

		/// <summary>
		/// The check is one-sided: an axis that is null in position is skipped even if other sets
		/// it. So an X-only position can match an other with X and Y, while the swapped call
		/// returns false at Y. Lengths are compared with precision in meters, angles with
		/// angularPrecision in radians.
		/// </summary>
		public static bool Compare(Position position, Position other, Length precision, Angle angularPrecision)
		{
			RangeComparer rc = new RangeComparer();

			if (position.X != null)
			{
				if (other.X == null)
					return false;

				if (rc.Compare(other.X.Value.Meters, position.X.Value.Meters, precision.Meters) != 0)
					return false;
			}

			if (position.Y != null)
			{
				if (other.Y == null)
					return false;

				if (rc.Compare(other.Y.Value.Meters, position.Y.Value.Meters, precision.Meters) != 0)
					return false;
			}

			if (position.Z != null)
			{
				if (other.Z == null)
					return false;

				if (rc.Compare(other.Z.Value.Meters, position.Z.Value.Meters, precision.Meters) != 0)
					return false;
			}

			if (position.R != null)
			{
				if (other.R == null)
					return false;

				if (rc.Compare(other.R.Value.Radians, position.R.Value.Radians, angularPrecision.Radians) != 0)
					return false;
			}

			if (position.AT != null)
			{
				if (other.AT == null)
					return false;

				if (rc.Compare(other.AT.Value.Radians, position.AT.Value.Radians, angularPrecision.Radians) != 0)
					return false;
			}

			if (position.BT != null)
			{
				if (other.BT == null)
					return false;

				if (rc.Compare(other.BT.Value.Radians, position.BT.Value.Radians, angularPrecision.Radians) != 0)
					return false;
			}

			return true;
		}

		public static bool Compare(Position position, Position other, Length precision)
		{
			// Default angular tolerance of 0.001 radians.
			return Compare(position, other, precision, Angle.FromRadians(0.001));
		}

		public static bool Compare(Position position, Position other, Angle angularPrecision)
		{
			// Default length tolerance of 1e-12 meters.
			return Compare(position, other, Length.FromMeters(0.000000000001d), angularPrecision);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// These keys and types must match the serialization constructor below, which reads
			// them back by the same names.
			info.AddValue("X", X, typeof(Length?));
			info.AddValue("Y", Y, typeof(Length?));
			info.AddValue("Z", Z, typeof(Length?));
			info.AddValue("R", R, typeof(Angle?));
			info.AddValue("AT", AT, typeof(Angle?));
			info.AddValue("BT", BT, typeof(Angle?));
		}

		public Position(
			SerializationInfo info,
			StreamingContext context) : this()
		{
			X = (Length?)info.GetValue("X", typeof(Length?));
			Y = (Length?)info.GetValue("Y", typeof(Length?));
			Z = (Length?)info.GetValue("Z", typeof(Length?));
			R = (Angle?)info.GetValue("R", typeof(Angle?));
			AT = (Angle?)info.GetValue("AT", typeof(Angle?));
			BT = (Angle?)info.GetValue("BT", typeof(Angle?));
		}
	}
}
