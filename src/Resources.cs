using System.Drawing;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// The images the forms name. No art ships with the program, so each is a blank 16x16 picture,
	/// but for the two state marks of CheckImage: a green tick (exists) and a red cross (doesn't).
	/// </summary>
	public static class Resources
	{
		private static Bitmap Blank() { return new Bitmap(16, 16); }

		private static Bitmap Mark(Color color, params Point[] line)
		{
			Bitmap bmp = Blank();
			using (Graphics g = Graphics.FromImage(bmp))
			using (Pen pen = new Pen(color, 2))
			{
				for (int i = 0; i + 1 < line.Length; i += 2)
					g.DrawLine(pen, line[i], line[i + 1]);
			}
			return bmp;
		}

		public static Bitmap Eraser { get { return Blank(); } }
		public static Bitmap Movie { get { return Blank(); } }
		public static Bitmap Picture { get { return Blank(); } }
		public static Bitmap Up { get { return Blank(); } }
		public static Bitmap Down { get { return Blank(); } }
		public static Bitmap Right { get { return Blank(); } }
		public static Bitmap Left { get { return Blank(); } }
		public static Bitmap Snapshot { get { return Blank(); } }
		public static Bitmap Shield { get { return Blank(); } }
		public static readonly Bitmap Exists = Mark(Color.Green, new Point(2, 8), new Point(6, 12), new Point(6, 12), new Point(13, 3));
		public static readonly Bitmap Delete = Mark(Color.Red, new Point(3, 3), new Point(12, 12), new Point(12, 3), new Point(3, 12));
	}
}
