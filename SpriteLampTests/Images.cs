using System;
using System.Drawing;
using System.IO;

namespace SpriteLampTests
{
	/// <summary>
	/// Writes small image sets into a folder of their own.
	/// </summary>
	static class Images
	{
		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "SpriteLampTests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		public static Bitmap Make(int width, int height, Func<int, int, Color> colour)
		{
			Bitmap bitmap = new Bitmap(width, height);
			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					bitmap.SetPixel(x, y, colour(x, y));
				}
			}
			return bitmap;
		}

		public static string Save(string folder, string name, Bitmap bitmap)
		{
			string path = Path.Combine(folder, name);
			bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
			return path;
		}

		static Color Grey(float value)
		{
			int level = (int)(Math.Max(0, Math.Min(1, value)) * 255);
			return Color.FromArgb(level, level, level);
		}

		/// <summary>
		/// A dome lit from the left, the top and the front, with a diffuse map whose corners are
		/// transparent and a specular map whose gloss grows to the right; returns the path of the
		/// _Front file.
		/// </summary>
		public static string Dome(string folder, int size = 16)
		{
			float half = (size - 1) / 2f;
			Save(folder, "Hero_Left.png", Make(size, size, (x, y) => Grey(0.5f - (x - half) / size)));
			Save(folder, "Hero_Top.png", Make(size, size, (x, y) => Grey(0.5f - (y - half) / size)));
			Save(folder, "Hero_Specular.png", Make(size, size, (x, y) => Color.FromArgb(x * 255 / size, 160, 160, 160)));
			Save(folder, "Hero_Diffuse.png", Make(size, size, (x, y) =>
				(x == 0 || x == size - 1) && (y == 0 || y == size - 1) ? Color.FromArgb(0, 0, 0, 0) : Color.FromArgb(255, 200, 120, 40)));
			return Save(folder, "Hero_Front.png", Make(size, size, (x, y) => Grey(0.8f)));
		}
	}
}
