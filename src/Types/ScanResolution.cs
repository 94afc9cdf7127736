/*
 * Pixel width and height of a scan, stored as given with no range checks.
 */
namespace Rendario.Applications.Perseus.Base.Types
{
	public struct ScanResolution
	{
		public ScanResolution(int width, int height)
			: this()
		{
			Width = width;
			Height = height;
		}

		public int Width { get; private set; }

		public int Height { get; private set; }
	}
}
