// Stand-in for the Spine runtime (see Atlas.cs): the attachments a slot can draw.
namespace Spine
{
	public abstract class Attachment
	{
		public string Name;
		public AtlasRegion Region;
	}

	/// <summary>
	/// A textured quad placed in its bone's space. Corners and UVs run bottom left, top left, top
	/// right, bottom right. Width and Height are the whole image's; a region stripped of blank
	/// margins covers only its part of them.
	/// </summary>
	public class RegionAttachment : Attachment
	{
		public float X, Y, Rotation, ScaleX = 1, ScaleY = 1, Width, Height;
		public float[] UVs = new float[8];
		float[] offset = new float[8];

		public void SetUVs()
		{
			if (Region.rotate)
			{
				// The image's top edge lies along the packed rectangle's left edge, running up.
				UVs = new float[] { Region.u2, Region.v2, Region.u, Region.v2, Region.u, Region.v, Region.u2, Region.v };
			}
			else
			{
				UVs = new float[] { Region.u, Region.v2, Region.u, Region.v, Region.u2, Region.v, Region.u2, Region.v2 };
			}
		}

		/// <summary>
		/// Works out the four corners in bone space from the size, scale, rotation and position.
		/// </summary>
		public void UpdateOffset()
		{
			float pixelWidth = Width * ScaleX / Region.originalWidth;
			float pixelHeight = Height * ScaleY / Region.originalHeight;
			float left = -Width * ScaleX * 0.5f + Region.offsetX * pixelWidth;
			float bottom = -Height * ScaleY * 0.5f + Region.offsetY * pixelHeight;
			float right = left + Region.width * pixelWidth;
			float top = bottom + Region.height * pixelHeight;
			float[] corners = { left, bottom, left, top, right, top, right, bottom };
			float radians = Rotation * (float)System.Math.PI / 180.0f;
			float cos = (float)System.Math.Cos(radians);
			float sin = (float)System.Math.Sin(radians);
			for (int i = 0; i < 8; i += 2)
			{
				offset[i] = corners[i] * cos - corners[i + 1] * sin + X;
				offset[i + 1] = corners[i] * sin + corners[i + 1] * cos + Y;
			}
		}

		public void ComputeWorldVertices(float x, float y, Bone bone, float[] vertices)
		{
			for (int i = 0; i < 8; i += 2)
			{
				vertices[i] = offset[i] * bone.M00 + offset[i + 1] * bone.M01 + bone.WorldX + x;
				vertices[i + 1] = offset[i] * bone.M10 + offset[i + 1] * bone.M11 + bone.WorldY + y;
			}
		}
	}

	/// <summary>
	/// Triangles over vertices in the slot's bone space. RegionUVs are fractions of the region's
	/// image; UpdateUVs turns them into fractions of the atlas page.
	/// </summary>
	public class MeshAttachment : Attachment
	{
		public float[] Vertices;
		public float[] RegionUVs;
		public float[] UVs;
		public int[] Triangles;

		public void UpdateUVs()
		{
			UVs = RegionUVsToPage(RegionUVs, Region);
		}

		public static float[] RegionUVsToPage(float[] regionUVs, AtlasRegion region)
		{
			float[] uvs = new float[regionUVs.Length];
			for (int i = 0; i < uvs.Length; i += 2)
			{
				if (region.rotate)
				{
					uvs[i] = region.u + regionUVs[i + 1] * (region.u2 - region.u);
					uvs[i + 1] = region.v2 - regionUVs[i] * (region.v2 - region.v);
				}
				else
				{
					uvs[i] = region.u + regionUVs[i] * (region.u2 - region.u);
					uvs[i + 1] = region.v + regionUVs[i + 1] * (region.v2 - region.v);
				}
			}
			return uvs;
		}

		public void ComputeWorldVertices(float x, float y, Slot slot, float[] worldVertices)
		{
			Bone bone = slot.Bone;
			for (int i = 0; i < Vertices.Length; i += 2)
			{
				worldVertices[i] = Vertices[i] * bone.M00 + Vertices[i + 1] * bone.M01 + bone.WorldX + x;
				worldVertices[i + 1] = Vertices[i] * bone.M10 + Vertices[i + 1] * bone.M11 + bone.WorldY + y;
			}
		}
	}

	/// <summary>
	/// A mesh whose every vertex is weighted over several bones: Bones holds, for each vertex,
	/// the bone count and then each bone's index; Weights holds each bone's x, y and weight.
	/// </summary>
	public class SkinnedMeshAttachment : Attachment
	{
		public int[] Bones;
		public float[] Weights;
		public float[] RegionUVs;
		public float[] UVs;
		public int[] Triangles;

		public void UpdateUVs()
		{
			UVs = MeshAttachment.RegionUVsToPage(RegionUVs, Region);
		}

		public void ComputeWorldVertices(float x, float y, Slot slot, float[] worldVertices)
		{
			int boneIndex = 0;
			int weightIndex = 0;
			for (int vertex = 0; boneIndex < Bones.Length; vertex += 2)
			{
				float worldX = 0, worldY = 0;
				int count = Bones[boneIndex++];
				for (int i = 0; i < count; i++)
				{
					Bone bone = slot.Skeleton.Bones[Bones[boneIndex++]];
					float boneX = Weights[weightIndex], boneY = Weights[weightIndex + 1], weight = Weights[weightIndex + 2];
					weightIndex += 3;
					worldX += (boneX * bone.M00 + boneY * bone.M01 + bone.WorldX) * weight;
					worldY += (boneX * bone.M10 + boneY * bone.M11 + bone.WorldY) * weight;
				}
				worldVertices[vertex] = worldX + x;
				worldVertices[vertex + 1] = worldY + y;
			}
		}
	}
}
