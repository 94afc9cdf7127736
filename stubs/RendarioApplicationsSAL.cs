// Stand-in for the maker's stage abstraction layer Rendario.Applications.SAL, which can't be had: only the members that Perseus.Base calls.
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL
{
	/// <summary>A stage position; an axis that was never set stays unset.</summary>
	public class Position
	{
		public Length X { get; set; }
		public Length Y { get; set; }
		public Length Z { get; set; }
		public Angle R { get; set; }
		public Angle AT { get; set; }
		public Angle BT { get; set; }

		public bool HasX => X != null;
		public bool HasY => Y != null;
		public bool HasZ => Z != null;
		public bool HasR => R != null;
		public bool HasAT => AT != null;
		public bool HasBT => BT != null;
	}

	public class Limits<T>
	{
		public T Min { get; set; }

		public T Max { get; set; }
	}

	public class ScanResolution
	{
		public ScanResolution(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; private set; }

		public int Height { get; private set; }
	}
}
