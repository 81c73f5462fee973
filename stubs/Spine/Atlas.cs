// Stand-in for the Spine runtime (namespace Spine), which no registry here serves: only the
// members that SpineData and SpineTextureLoader call, written from those callers and the atlas
// and skeleton file formats. This file reads the texture atlas.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Spine
{
	public interface TextureLoader
	{
		void Load(AtlasPage page, string path);
		void Unload(object texture);
	}

	public class AtlasPage
	{
		public string name;
		public object rendererObject;
		public int width;
		public int height;
	}

	/// <summary>
	/// A rectangle of a page; u, v is its upper left and u2, v2 its lower right corner, as
	/// fractions of the page. width and height are the image's own; a rotated region is packed
	/// turned a quarter counter-clockwise, so it spans height by width of the page. The packer may
	/// strip blank margins: the image was originalWidth by originalHeight, and offsetX, offsetY
	/// are the stripped columns on its left and rows at its bottom.
	/// </summary>
	public class AtlasRegion
	{
		public AtlasPage page;
		public string name;
		public int x, y, width, height;
		public float u, v, u2, v2;
		public bool rotate;
		public int offsetX, offsetY, originalWidth, originalHeight;
	}

	/// <summary>
	/// Reads an atlas text: each page starts with its image name, followed by "key: value" lines
	/// of the page, then each region's name with its indented "rotate", "xy", "size", "orig" and
	/// "offset" lines. A blank line ends a page.
	/// </summary>
	public class Atlas
	{
		List<AtlasPage> pages = new List<AtlasPage>();
		List<AtlasRegion> regions = new List<AtlasRegion>();

		public Atlas(string path, TextureLoader textureLoader)
		{
			string directory = Path.GetDirectoryName(path);
			AtlasPage page = null;
			AtlasRegion region = null;
			foreach (string rawLine in File.ReadAllLines(path))
			{
				string line = rawLine.Trim();
				if (line.Length == 0)
				{
					page = null;
					continue;
				}
				int colon = line.IndexOf(':');
				if (page == null)
				{
					page = new AtlasPage();
					page.name = line;
					textureLoader.Load(page, Path.Combine(directory, line));
					pages.Add(page);
					region = null;
				}
				else if (colon < 0)
				{
					region = new AtlasRegion();
					region.page = page;
					region.name = line;
					regions.Add(region);
				}
				else if (region != null)
				{
					string key = line.Substring(0, colon).Trim();
					string[] values = line.Substring(colon + 1).Split(',');
					if (key == "rotate")
					{
						region.rotate = values[0].Trim() == "true";
					}
					else if (key == "xy")
					{
						region.x = ParseInt(values[0]);
						region.y = ParseInt(values[1]);
					}
					else if (key == "size")
					{
						region.width = region.originalWidth = ParseInt(values[0]);
						region.height = region.originalHeight = ParseInt(values[1]);
					}
					else if (key == "orig")
					{
						region.originalWidth = ParseInt(values[0]);
						region.originalHeight = ParseInt(values[1]);
					}
					else if (key == "offset")
					{
						region.offsetX = ParseInt(values[0]);
						region.offsetY = ParseInt(values[1]);
					}
					region.u = region.x / (float)page.width;
					region.v = region.y / (float)page.height;
					region.u2 = (region.x + (region.rotate ? region.height : region.width)) / (float)page.width;
					region.v2 = (region.y + (region.rotate ? region.width : region.height)) / (float)page.height;
				}
			}
		}

		static int ParseInt(string value)
		{
			return int.Parse(value.Trim(), CultureInfo.InvariantCulture);
		}

		public AtlasRegion FindRegion(string name)
		{
			return regions.Find(region => region.name == name);
		}
	}

	/// <summary>
	/// Makes the attachments that the skeleton file names, each textured by the atlas region of
	/// its path.
	/// </summary>
	public class AtlasAttachmentLoader
	{
		Atlas atlas;

		public AtlasAttachmentLoader(Atlas atlas)
		{
			this.atlas = atlas;
		}

		public AtlasRegion FindRegion(string path)
		{
			AtlasRegion region = atlas.FindRegion(path);
			if (region == null)
			{
				throw new ArgumentException("Region not found in atlas: " + path);
			}
			return region;
		}
	}
}
