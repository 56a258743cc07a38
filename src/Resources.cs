using System.Drawing;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// The images the forms name. No art ships with the program, so each is a blank 16x16 picture.
	/// </summary>
	public static class Resources
	{
		private static Bitmap Blank() { return new Bitmap(16, 16); }

		public static Bitmap Eraser { get { return Blank(); } }
		public static Bitmap Movie { get { return Blank(); } }
		public static Bitmap Picture { get { return Blank(); } }
		public static Bitmap Up { get { return Blank(); } }
		public static Bitmap Down { get { return Blank(); } }
		public static Bitmap Right { get { return Blank(); } }
		public static Bitmap Left { get { return Blank(); } }
		public static Bitmap Snapshot { get { return Blank(); } }
		public static Bitmap Shield { get { return Blank(); } }
		public static Bitmap Exists { get { return Blank(); } }
		public static Bitmap Delete { get { return Blank(); } }
	}
}
