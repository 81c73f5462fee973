using System;
using System.Drawing;

namespace SpriteLampBackend
{
	/// <summary>
	/// Marks the edges between neighbouring cells: edgeRight[x, y] lies between (x, y) and
	/// (x + 1, y), edgeBelow[x, y] between (x, y) and (x, y + 1). edgeMap draws them, red for a
	/// right edge and green for an edge below.
	/// </summary>
	public class EdgeArray
	{
		int width;
		int height;
		public bool[,] edgeRight;
		public bool[,] edgeBelow;
		public Texture edgeMap;

		public EdgeArray(int width, int height)
		{
			this.width = width;
			this.height = height;
			edgeRight = new bool[width, height];
			edgeBelow = new bool[width, height];
			Bitmap texture = new Bitmap(width, height);
			using (Graphics graphics = Graphics.FromImage(texture))
			{
				graphics.Clear(Color.Black);
			}
			edgeMap = new Texture(texture);
		}

		/// <summary>
		/// Marks an edge wherever isEdge says two neighbours differ. With a selection, only pairs
		/// of selected pixels count. Only the part of the bitmap that overlaps the grid is read.
		/// </summary>
		void CreateFromBitmap(Bitmap source, float[,] selection, Func<Color, Color, bool> isEdge)
		{
			int readWidth = Math.Min(width, source.Width);
			int readHeight = Math.Min(height, source.Height);
			for (int x = 0; x < readWidth; x++)
			{
				for (int y = 0; y < readHeight; y++)
				{
					Color here = source.GetPixel(x, y);
					if (x + 1 < readWidth && IsSelected(selection, x, y) && IsSelected(selection, x + 1, y))
					{
						edgeRight[x, y] = isEdge(here, source.GetPixel(x + 1, y));
					}
					if (y + 1 < readHeight && IsSelected(selection, x, y) && IsSelected(selection, x, y + 1))
					{
						edgeBelow[x, y] = isEdge(here, source.GetPixel(x, y + 1));
					}
				}
			}
		}

		static bool IsSelected(float[,] selection, int x, int y)
		{
			return selection == null || selection[x, y] > 0;
		}

		/// <summary>
		/// threshold is the sensitivity, 1 to 100: at 100 any change of colour is an edge, lower
		/// values need a larger difference of the summed RGB channels.
		/// </summary>
		public void CreateFromDiffuseMap(Bitmap diffuse, int threshold, float[,] selection)
		{
			float limit = (100 - threshold) * 7.65f;
			CreateFromBitmap(diffuse, selection, (a, b) =>
				Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B) > limit);
		}

		/// <summary>
		/// An edge lies between a fully transparent pixel and one that is not.
		/// </summary>
		public void CreateFromDiffuseMapAlpha(Bitmap diffuse, float[,] selection)
		{
			CreateFromBitmap(diffuse, selection, (a, b) => (a.A == 0) != (b.A == 0));
		}

		/// <summary>
		/// threshold is the sensitivity, 1 to 20: at 20 any change of grey is an edge.
		/// </summary>
		public void CreateFromSilhouette(Bitmap silhouette, int threshold, float[,] selection)
		{
			float limit = (20 - threshold) * 12.75f;
			CreateFromBitmap(silhouette, selection, (a, b) => Math.Abs(a.R - b.R) > limit);
		}

		/// <summary>
		/// An edge lies where the two normals' dot product falls below threshold (0.75 to 1), so a
		/// higher threshold finds more edges.
		/// </summary>
		public void CreateFromNormalMap(Bitmap normals, float threshold, float[,] selection)
		{
			CreateFromBitmap(normals, selection, (a, b) =>
			{
				OpenTK.Vector3 first = DecodeNormal(a);
				OpenTK.Vector3 second = DecodeNormal(b);
				return OpenTK.Vector3.Dot(first, second) < threshold;
			});
		}

		static OpenTK.Vector3 DecodeNormal(Color colour)
		{
			OpenTK.Vector3 normal = new OpenTK.Vector3(colour.R / 255f * 2 - 1, colour.G / 255f * 2 - 1, colour.B / 255f * 2 - 1);
			if (normal.Length > 0.0001f)
			{
				normal.Normalize();
			}
			return normal;
		}

		public void AddOtherEdgeArray(EdgeArray other)
		{
			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					edgeRight[x, y] |= other.edgeRight[x, y];
					edgeBelow[x, y] |= other.edgeBelow[x, y];
				}
			}
		}

		/// <summary>
		/// Removes every edge piece that touches no other edge piece at either end. The corners
		/// of the grid count the pieces that meet there: a right edge of (x, y) runs from corner
		/// (x + 1, y) to (x + 1, y + 1), an edge below from (x, y + 1) to (x + 1, y + 1).
		/// </summary>
		public void RemoveSpecks(DepthEditorEdgeSelect command)
		{
			int[,] piecesAtCorner = new int[width + 1, height + 1];
			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					if (edgeRight[x, y])
					{
						piecesAtCorner[x + 1, y]++;
						piecesAtCorner[x + 1, y + 1]++;
					}
					if (edgeBelow[x, y])
					{
						piecesAtCorner[x, y + 1]++;
						piecesAtCorner[x + 1, y + 1]++;
					}
				}
			}
			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					if (edgeRight[x, y] && piecesAtCorner[x + 1, y] == 1 && piecesAtCorner[x + 1, y + 1] == 1)
					{
						edgeRight[x, y] = false;
						command.SelectPixel(x, y, false, false);
					}
					if (edgeBelow[x, y] && piecesAtCorner[x, y + 1] == 1 && piecesAtCorner[x + 1, y + 1] == 1)
					{
						edgeBelow[x, y] = false;
						command.SelectPixel(x, y, true, false);
					}
				}
			}
		}

		public void UpdateTexture()
		{
			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					int red = edgeRight[x, y] ? 255 : 0;
					int green = edgeBelow[x, y] ? 255 : 0;
					edgeMap.textureBitmap.SetPixel(x, y, Color.FromArgb(red, green, 0));
				}
			}
			edgeMap.UpdateEntireTexture();
		}
	}
}
