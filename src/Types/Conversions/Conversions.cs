/*
 * Converts between this layer's length, angle, position and scan-resolution types and the Rendario
 * and SAL equivalents, all as static extension methods. Lengths pass through meters and angles
 * through radians, so each conversion keeps the quantity while changing the type. Positions map
 * axis by axis, so an axis left out of the source is left out of the result.
 */
using Rendario.Types;

namespace Rendario.Applications.Perseus.Base.Types.Conversions
{
    public static class TypeExtensions
    {
        public static SizeLength GetAsSizeLength(this FovRectangle value)
            => new SizeLength(ToRendarioType(value.Width), ToRendarioType(value.Height));

        public static PointLength GetTopLeftAsPointLength(this FovRectangle value)
            => new PointLength(ToRendarioType(value.Left), ToRendarioType(value.Top));

        /// <summary>
        /// The center comes from the rectangle's X and Y, while the top-left method above uses Left
        /// and Top.
        /// </summary>
        public static PointLength GetCenterAsPointLength(this FovRectangle value)
            => new PointLength(ToRendarioType(value.X), ToRendarioType(value.Y));

        /// <summary>
        /// Expects both X and Y to be present; Z, R, AT and BT are not carried over.
        /// </summary>
        public static PointLength ToPointLength(this Position value)
            => new PointLength(ToRendarioType(value.X.Value), ToRendarioType(value.Y.Value));

        /// <summary>
        /// RawValue is read as meters; for example, a RawValue of 0.002 gives a 2 mm length.
        /// </summary>
        public static Perseus.Base.Types.Length ToBase(this Rendario.Types.Length value) => Perseus.Base.Types.Length.FromMeters(value.RawValue);

        /// <summary>
        /// Min and Max are each rebuilt from their raw values, read as meters.
        /// </summary>
        public static Limits<Perseus.Base.Types.Length> ToBase(this Rendario.Applications.SAL.Limits<Rendario.Types.Length> limits)
            => new Limits<Perseus.Base.Types.Length>
            {
                Min = Perseus.Base.Types.Length.FromMeters(limits.Min.RawValue),
                Max = Perseus.Base.Types.Length.FromMeters(limits.Max.RawValue)
            };

        /// <summary>
        /// The explicit double cast is read as a value in meters.
        /// </summary>
        public static Perseus.Base.Types.Length ToBase(this Rendario.Common.Quantities.Length length) => Perseus.Base.Types.Length.FromMeters((double)length);

        public static Rendario.Types.Length ToRendarioType(this Perseus.Base.Types.Length value) => new Rendario.Types.Length(value.Meters);
        
        public static Perseus.Base.Types.Angle ToBase(this Rendario.Types.Angle value) 
            => Perseus.Base.Types.Angle.FromRadians(value.GetValue(Rendario.Types.AngleUnit.Radians));

        public static Perseus.Base.Types.Angle ToBase(this Rendario.Common.Quantities.Angle value) 
            => Perseus.Base.Types.Angle.FromRadians(value.GetValue(Rendario.Common.Quantities.AngleUnit.Radians));

        public static Rendario.Types.Angle ToRendarioType(this Perseus.Base.Types.Angle value) => new Rendario.Types.Angle(value.Radians, Rendario.Types.AngleUnit.Radians);

        /// <summary>
        /// Percentage keeps a 0 to 100 scale, so a RawValue of 25 becomes 0.25;
        /// ToRendarioPercentage reverses this, turning 0.25 back into 25.
        /// </summary>
        public static double ToDouble(this Rendario.Types.Percentage value) => value.RawValue / 100.0;

        public static Rendario.Types.Percentage ToRendarioPercentage(this double value) => new Rendario.Types.Percentage {RawValue = value * 100.0};


        /// <summary>
        /// Both overloads build the quantity from a meter value, matching the meter basis that the
        /// ToBase methods use.
        /// </summary>
        public static Rendario.Common.Quantities.Length ToQuantity(this Rendario.Types.Length oldType) => new Rendario.Common.Quantities.Length(oldType.RawValue);
        public static Rendario.Common.Quantities.Length ToQuantity(this Perseus.Base.Types.Length value) => new Rendario.Common.Quantities.Length(value.Meters);


        public static Rendario.Common.Quantities.Angle ToQuantity(this Rendario.Types.Angle oldType) => new Rendario.Common.Quantities.Angle(oldType.GetValue(Rendario.Types.AngleUnit.Radians));
        public static Rendario.Common.Quantities.Angle ToQuantity(this Perseus.Base.Types.Angle value) => new Rendario.Common.Quantities.Angle(value.Radians);

        /// <summary>
        /// Only axes that hold a value are assigned, so the others keep whatever a new SAL.Position
        /// starts with.
        /// </summary>
        public static SAL.Position ToSalPosition(this Position pos)
        {
            var ret = new SAL.Position();
            if (pos.X != null) 
                ret.X = pos.X.Value.ToQuantity();
            if (pos.Y != null) 
                ret.Y = pos.Y.Value.ToQuantity();
            if (pos.Z != null) 
                ret.Z = pos.Z.Value.ToQuantity();
            if (pos.R != null) 
                ret.R = pos.R.Value.ToQuantity();
            if (pos.AT != null) 
                ret.AT = pos.AT.Value.ToQuantity();
            if (pos.BT != null)
                ret.BT = pos.BT.Value.ToQuantity();
            return ret;
        }

        public static Position ToBase(this SAL.Position pos)
        {
            // The nullable casts give both branches of each conditional one common type, so null
            // can stand for an axis the SAL position does not have.
            var x = pos.HasX ? pos.X.ToBase() : (Perseus.Base.Types.Length?)null;
            var y = pos.HasY ? pos.Y.ToBase() : (Perseus.Base.Types.Length?)null;
            var z = pos.HasZ ? pos.Z.ToBase() : (Perseus.Base.Types.Length?)null;
            var r = pos.HasR ? (Perseus.Base.Types.Angle?)pos.R.ToBase() : null;
            var at = pos.HasAT ? (Perseus.Base.Types.Angle?)pos.AT.ToBase() : null;
            var bt = pos.HasBT ? (Perseus.Base.Types.Angle?)pos.BT.ToBase() : null;

            return new Position(x, y, z, r, at, bt);
        }

        public static Position ToBase(this PointLength value)
            => new Position(value.X.ToBase(), value.Y.ToBase());

        /// <summary>
        /// Width and Height pass straight through in both directions, with no unit change.
        /// </summary>
        public static ScanResolution ToBase(this SAL.ScanResolution res) => new ScanResolution(res.Width, res.Height);

        public static SAL.ScanResolution ToSal(this ScanResolution res) => new SAL.ScanResolution(res.Width, res.Height);
    }
}
