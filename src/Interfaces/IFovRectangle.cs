using System;

using Rendario.Applications.Perseus.Base.Types;

namespace Rendario.Applications.Perseus.Base.Interfaces
{
    /// <summary>
    /// Represent a rectangle with an angle
    /// Note that this implementation assumes that a possible angle
    /// is relative to the center of the rectangle
    /// </summary>
    public interface IFovRectangle
    {
        /// <summary>
        /// Location, Width and Height are read-only here; Inflate is the only member that changes
        /// size, applying the amount to both opposite sides, and it accepts negative values.
        /// </summary>
        Position Location { get; }
        Length Width { get; }
        Length Height { get; }

        Length Left { get; }
        Length Right { get; }
        Length Top { get; }
        Length Bottom { get; }
        /// <summary>
        /// Angle is a separate value from RotationAngle, whose sign is reversed against a
        /// right-hand Cartesian rotation, so check the sign before using one in place of the other.
        /// </summary>
        Angle Angle { get; }
        /// <summary>
        /// Rotation of the rectangle - in the direction of our coordinate system the degrees will be the negative of degrees rotated in a right hand cartesian coordinate system.
        /// </summary>
        Angle RotationAngle { get; }

        /// <summary>
        /// Check if the rectangle has the specified point
        /// </summary>
        /// <param name="point">The point to test in the field of view</param>
        /// <returns>True if specified rectangle has the provided point</returns>
        bool Contains(Tuple<Length, Length> point);

        /// <summary>
        /// Inflate the rectangle by an absolute width/height value (not a percentage)
        /// Size can be negative to be deflated
        /// </summary>
        /// <param name="width">Amount to inflate rectangle on left and right</param>
        /// <param name="height">Amount to inflate rectangle on top and bottom</param>
        void Inflate(Length width, Length height);
    }
}
