/*
 * Plain pair of bounds of any type; nothing checks that Min does not exceed Max.
 */
namespace Rendario.Applications.Perseus.Base.Types
{
	public class Limits<T>
	{
		public T Min { get; set; }

		public T Max { get; set; }
	}
}
