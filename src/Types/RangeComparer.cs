namespace Rendario.Applications.Perseus.Base.Types
{
	using System;

	public class RangeComparer
	{
		/// <summary>
		/// Compares a and b, treating them as equal when they lie within precision of each other
		/// </summary>
		/// <returns>0 when within precision, else -1 when a is the smaller and 1 when it is the larger</returns>
		public int Compare(double a, double b, double precision)
		{
			// Inclusive: a = 1.0 and b = 1.5 with precision 0.5 give 0. NaN falls through and
			// gives 1.
			if (Math.Abs(a - b) <= precision)
				return 0;

			return a < b ? -1 : 1;
		}
	}
}
