/*
 * Represents a rectangle by its center, size, an angle and a rotation angle, with Top above Bottom
 * because Top is y + height/2. The factories and constructors turn a top-left corner, a set of
 * points or another IFovRectangle into that center form, converting Rendario.Types values with
 * ToBase. Contains tests only the unrotated box, while IntersectsWith rotates both corner sets and
 * runs a separating-axis test over every edge of each.
 */
using Rendario.Types;
using System.Windows;
using System.Windows.Media;

namespace Rendario.Applications.Perseus.Base.Types
{
	using Rendario.Applications.Perseus.Base.Interfaces;
	using Rendario.Applications.Perseus.Base.Types.Conversions;
	using System;
	
	public struct FovRectangle : IFovRectangle
	{		
		/// <summary>
		/// x and y are the center, not a corner; Left, Right, Top and Bottom are derived from them
		/// and half the size.
		/// </summary>
		private Length x;

		private Length y;

		private Length width;

		private Length height;
		
		private Angle angle;

		private Angle rotationAngle;

		/// <summary>
		/// Moves the top-left corner to the center: a corner at (0, 10) with size 4 by 2 gives x =
		/// 2, y = 9.
		/// </summary>
		public static FovRectangle FromTopLeft(PointLength topLeft, SizeLength size)
		{
			return new FovRectangle(
				topLeft.X.ToBase() + (size.Width.ToBase() / 2),
				topLeft.Y.ToBase() - (size.Height.ToBase() / 2),
				size.Width.ToBase(),
				size.Height.ToBase());
		}

		/// <summary>
		/// Treats Location as the top-left corner, the shape the explicit Location getter returns,
		/// and rebuilds the center in micrometers.
		/// </summary>
		public FovRectangle(IFovRectangle original)
		{
			x = Length.FromMicrometers(original.Location.X.Value.Micrometers + original.Width.Micrometers / 2);
			y = Length.FromMicrometers(original.Location.Y.Value.Micrometers - original.Height.Micrometers / 2);
			width = Length.FromMicrometers(original.Width.Micrometers);
			height = Length.FromMicrometers(original.Height.Micrometers);
			angle = Angle.FromRadians(original.Angle.Radians);
			rotationAngle = Angle.FromRadians(original.RotationAngle.Radians);
		}

		public FovRectangle(PointLength location, SizeLength size)
			: this(location, size, Rendario.Types.Angle.Empty)
		{
		}

		/// <summary>
		/// Each Rendario.Types value is converted with ToBase; a null rotation becomes Angle.Empty.
		/// </summary>
		public FovRectangle(
			PointLength location,
			SizeLength size,
			Rendario.Types.Angle angle,
			Rendario.Types.Angle rotation = null)
		{
			x = location.X.ToBase();
			y = location.Y.ToBase();
			width = size.Width.ToBase();
			height = size.Height.ToBase();
			this.angle = angle.ToBase();
			rotationAngle = rotation != null ? rotation.ToBase() : Angle.Empty;
		}

		public FovRectangle(
			Rendario.Types.Length x,
			Rendario.Types.Length y,
			Rendario.Types.Length width,
			Rendario.Types.Length height,
			Rendario.Types.Angle angle,
			Rendario.Types.Angle rotation = null)
		{
			this.x = x.ToBase();
			this.y = y.ToBase();
			this.width = width.ToBase();
			this.height = height.ToBase();
			this.angle = angle.ToBase();
			rotationAngle = rotation != null ? rotation.ToBase() : Angle.Empty;
		}
		

		public FovRectangle(
			Length x,
			Length y,
			Length width,
			Length height) : this(x, y, width, height, Angle.Empty)
		{
		}

		public FovRectangle(
			Length x,
			Length y,
			Length width,
			Length height,
			Angle angle,
			Angle? rotation = null)
		{
			this.width = width;
			this.height = height;
			this.x = x;
			this.y = y;
			this.angle = angle;
			rotationAngle = rotation ?? Angle.Empty;
		}

		/// <summary>
		/// Builds the axis-aligned bounding box of points in meters: (0, 0) and (2, 1) give width
		/// 2, height 1 and center (1, 0.5). An empty array throws at points[0].
		/// </summary>
		public static FovRectangle FromPointMeters(Point[] points)
		{
			double l = points[0].X;
			double r = points[0].X;
			double b = points[0].Y;
			double t = points[0].Y;
			foreach (Point p in points)
			{
				if (p.X < l) l = p.X;
				if (p.X > r) r = p.X;
				if (p.Y < t) t = p.Y;
				if (p.Y > b) b = p.Y;
			}

			var width = Length.FromMeters(r - l);
			var height = Length.FromMeters(b - t);
			var x = Length.FromMeters(l) + (width / 2);
			var y = Length.FromMeters(t) + (height / 2);
			return new FovRectangle(x, y, width, height);
		}

		/// <summary>
		/// Same bounding box as FromPointMeters for PointLength input, with both angles cleared.
		/// </summary>
		public FovRectangle(PointLength[] points)
		{
			Rendario.Types.Length left = points[0].X;
			Rendario.Types.Length right = points[0].X;
			Rendario.Types.Length bottom = points[0].Y;
			Rendario.Types.Length top = points[0].Y;
			foreach (PointLength p in points)
			{
				if (p.X < left) left = p.X;
				if (p.X > right) right = p.X;
				if (p.Y < top) top = p.Y;
				if (p.Y > bottom) bottom = p.Y;
			}

			width = right.ToBase() - left.ToBase();
			height = bottom.ToBase() - top.ToBase();
			x = left.ToBase() + (width / 2);
			y = top.ToBase() + (height / 2);
			angle = Angle.Empty;
			rotationAngle = Angle.Empty;
		}

		/// <summary>
		/// Grows the size about a fixed center, so each edge moves out by half the amount. On a
		/// struct copy, such as one read from a property, the change is lost.
		/// </summary>
		public void Inflate(Length width, Length height)
		{
			this.width += width;
			this.height += height;
		}

		public Length Width
		{
			get { return width; }
			set { width = value; }
		}

		public Length Height
		{
			get { return height; }
			set { height = value; }
		}

		public Length X 
		{
			get { return x; }
			set { x = value; }
		}

		public Length Y
		{
			get { return y; }
			set { y = value; }
		}

		/// <summary>
		/// Edges ignore both angles and describe the unrotated box.
		/// </summary>
		public Length Left
		{
			get { return x - width / 2; }
		}

		public Length Right
		{
			get { return x + width / 2; }
		}

		public Length Top
		{
			get { return y + height / 2; }
		}

		public Length Bottom
		{
			get { return y - height / 2; }
		}

		Position IFovRectangle.Location
		{
			get { return new Position(Left, Top, null, Angle); }
		}

		bool IFovRectangle.Contains(Tuple<Length, Length> point)
		{
			return Contains(point.Item1.Meters, point.Item2.Meters);
		}

		public Angle Angle
		{
			get { return angle; }
			set { angle = value; }
		}

		public Angle RotationAngle
		{
			get { return rotationAngle; }
			set { rotationAngle = value; }
		}

		public override bool Equals(object obj)		
		{
			if (obj is FovRectangle)
			{
				FovRectangle other = (FovRectangle)obj;
				if (other.X == x &&
					other.y == y &&
					other.Width == width &&
					other.Height == height &&
					other.Angle == this.Angle &&
					other.RotationAngle == RotationAngle)
				{
					return true;
				}
			}
			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static readonly FovRectangle Empty = new FovRectangle();

		/// <summary>
		/// Edges are inclusive, and the test ignores Angle and RotationAngle.
		/// </summary>
		public bool Contains(Length x, Length y)
		{
			return 
				(Left <= x && Right >= x &&
				Top >= y && Bottom <= y);
		}

		private bool Contains(double x, double y)
		{
			return
				(Left <= Length.FromMeters(x) && Right >= Length.FromMeters(x) &&
				Top >= Length.FromMeters(y) && Bottom <= Length.FromMeters(y));
		}


		/// <summary>
		/// Lists the four corners plus the first one again, closing the loop so HasNoSeparatingAxis
		/// can walk every edge as a pair of consecutive points.
		/// </summary>
		private Point[] GetTransformedPoints()
		{
			Point[] pts = new Point[]
			{
				new Point(Left.Meters, Top.Meters),
				new Point(Right.Meters, Top.Meters),
				new Point(Right.Meters, Bottom.Meters),
				new Point(Left.Meters, Bottom.Meters),
				new Point(Left.Meters, Top.Meters)
			};
			// WPF Matrix.RotateAt appends, so points turn first by RotationAngle about the center,
			// then by Angle about the origin, both in degrees.
			Matrix m = Matrix.Identity;
			m.RotateAt(rotationAngle.Degrees, x.Meters, y.Meters);
			m.RotateAt(Angle.Degrees, 0, 0);
			m.Transform(pts);
			return pts;
		}

		/// <summary>
		/// The rectangles intersect only if no edge of either one splits them. Example: A at (0, 0)
		/// and B at (3, 0), both 2 by 2 and unrotated. A's right edge has normal (2, 0), A's corner
		/// (-1, -1) falls on the negative side, and all of B's corners fall on the positive side,
		/// so the result is false.
		/// </summary>
		public bool IntersectsWith(FovRectangle other)
		{
			Point[] rectPointsA = GetTransformedPoints();
			Point[] rectPointsB = other.GetTransformedPoints();
			return HasNoSeparatingAxis(rectPointsA, rectPointsB) && HasNoSeparatingAxis(rectPointsB, rectPointsA);
		}

		/// <summary>
		/// Walks edges a[i-1] to a[i] for i = 1 to 4. The third point is the next corner, or a[2]
		/// for the closing edge, so it lies off the edge and marks the inner side. The loop stops
		/// at the first separating edge.
		/// </summary>
		private bool HasNoSeparatingAxis(Point[] a, Point[] b)
		{
			bool overlapping = true;
			for (int i = 1; i < a.Length && overlapping; i++)
			{
				Point thirdPoint;
				if (i+1 == a.Length)
				{
					thirdPoint = a[i - 2];
				}
				else
				{
					thirdPoint = a[i + 1];
				}
				
				overlapping &= !DoAxisSeparationTest(a[i-1], a[i], thirdPoint, b);
			}
			return overlapping;
		}

		private static bool DoAxisSeparationTest(Point x1, Point x2, Point x3, Point[] otherQuadPoints)
		{
			Vector edge = x2 - x1;
			// The edge is turned 90 degrees to give its normal; it needs no normalizing because
			// only the signs of the dot products matter.
			Vector axis = new Vector(-edge.Y, edge.X);
			
			bool side = axis.X * (x3.X - x1.X) + axis.Y * (x3.Y - x1.Y) >= 0.0;

			foreach (Point point in otherQuadPoints)
			{
				bool pointSide = axis.X * (point.X - x1.X) + axis.Y * (point.Y - x1.Y) >= 0.0;
				// Any point of the other quad on the inner side means this edge does not separate
				// them; points on the edge line count as the non-negative side.
				if (pointSide == side)
				{
					return false;
				}
			}
			return true;
		}

		public bool IsEmpty
		{
			get
			{
				// Both width and height must be exactly zero.
				return width == Length.Empty && height == Length.Empty;
			}
		}
	}
}
