/*
 * Loads a Spine skeleton and its matching atlas from a skeleton file path, then advances and draws
 * a chosen animation with immediate-mode OpenGL. Construction chains atlas, attachment loader,
 * JSON reader, skeleton data and a posed skeleton instance, which the later calls share.
 * PlayAnimation must run with a found name before Render, because Render reads the selected
 * animation on every call. Each Render call steps a private clock, applies the animation over the
 * elapsed interval, updates bone transforms and draws each slot's attachment in draw order.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;

using OpenTK;
using OpenTK.Graphics.OpenGL;

using Spine;

namespace SpriteLampBackend
{
	/// <summary>
	/// Wraps one Spine skeleton, its atlas and the selected animation for preview rendering.
	/// </summary>
	public class SpineData
	{
		SpineTextureLoader texLoader;
		Atlas spineAtlas;
		AtlasAttachmentLoader attachmentLoader;
		SkeletonJson spineJson;
		SkeletonData spineData;
		Skeleton spineInstance;
		Animation spineAnimation;

		public bool playBackwards;
		/// <summary>
		/// Animation clock in seconds, changed only by Render and never reset by ResetPose or
		/// PlayAnimation.
		/// </summary>
		private float time;
		/// <summary>
		/// Seconds added per Render call; the default of 0.02 makes a 1-second animation take 50
		/// calls.
		/// </summary>
		public float animationSpeed;

		public SpineData(string filename)
		{
			//Load texture atlas, skeleton data, and create a skeleton instance from it
			string atlasPath = Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename) + ".atlas");
			texLoader = new SpineTextureLoader();
			spineAtlas = new Atlas(atlasPath, texLoader);
			attachmentLoader = new AtlasAttachmentLoader(spineAtlas);
			spineJson = new SkeletonJson(attachmentLoader);
			// Scales Spine units down to the small coordinate range used by the view.
			spineJson.Scale = 0.005f;
			spineData = spineJson.ReadSkeletonData(filename);

			spineInstance = new Skeleton(spineData);
			// Puts bones and slots in their setup pose so the skeleton is drawable before any
			// animation is applied.
			spineInstance.SetToSetupPose();

			time = 0.0f;
			animationSpeed = 0.02f;
		}

		public List<string> GetAnimationNames()
		{
			List<string> result = new List<string>();

			// Names come out in the skeleton data's own order, which callers can use as list
			// positions.
			foreach(Animation anim in spineData.Animations)
			{
				result.Add(anim.Name);
			}

			return result;
		}

		public List<string> GetSkinNames()
		{
			List<string> result = new List<string>();

			foreach (Skin skin in spineData.Skins)
			{
				result.Add(skin.Name);
			}

			return result;
		}

		public void SetSkin(string skinName)
		{
			spineInstance.SetSkin(spineData.FindSkin(skinName));
		}

		public void PlayAnimation(string animationName)
		{
			spineAnimation = spineData.FindAnimation(animationName);
		}

		public void ResetPose()
		{
			// Restores the setup pose but keeps the clock, so the next Render resumes at the same
			// time.
			spineInstance.SetToSetupPose();
		}

		public string GetImagePath()
		{
			// Returns the path recorded by the texture loader built in the constructor while the
			// atlas loaded.
			return texLoader.imagePath;
		}

		//Run the animation through, displaying it
		public void Render(ShaderProgram shader, bool gifSpeedOverride)
		{
			float speed = animationSpeed;

			if (gifSpeedOverride)
			{
				// Spreads one full loop over 30 calls.
				speed = spineAnimation.Duration / 30.0f;
			}

			float lastTime = time;
            if (playBackwards)
            {
                time -= speed;
				// Wraps backwards playback into the positive range. Forward time grows without
				// bound, and looping is left to Apply's loop flag.
				if (time <= 0.0f)
				{
					time += spineAnimation.Duration;
				}
            }
            else
			{
				time += speed;
			}
				

			GL.UseProgram(shader.programID);

			// Applies keys between the previous and new time with looping on; fired events go into
			// a throwaway list.
			spineAnimation.Apply(spineInstance, lastTime, time, true, new List<Spine.Event>());

			spineInstance.UpdateWorldTransform();

			for (int boneIndex = 0; boneIndex < spineInstance.Bones.Count; boneIndex++)
			{
				spineInstance.Bones[boneIndex].UpdateWorldTransform(false, false);
			}

			for (int drawOrderIndex = 0; drawOrderIndex < spineInstance.DrawOrder.Count; drawOrderIndex++)
			{
				RegionAttachment region = spineInstance.DrawOrder[drawOrderIndex].Attachment as RegionAttachment;
				SkinnedMeshAttachment skinnedMesh = spineInstance.DrawOrder[drawOrderIndex].Attachment as SkinnedMeshAttachment;
				MeshAttachment mesh = spineInstance.DrawOrder[drawOrderIndex].Attachment as MeshAttachment;

				if (region != null)
				{
					Bone bone = spineInstance.DrawOrder[drawOrderIndex].Bone;

					// Four corners, each an x,y pair, in the order that matches the region's UV
					// pairs.
					float[] vertices = new float[8];

					region.UpdateOffset();
					// The -0.5 Y offset shifts every attachment down in view space.
					region.ComputeWorldVertices(0.0f, -0.5f, bone, vertices);

					GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Quads);
					for (int vertex = 0; vertex < 4; vertex++)
					{
						GL.TexCoord2(region.UVs[vertex * 2], region.UVs[vertex * 2 + 1]);
						GL.Vertex2(vertices[vertex * 2], vertices[vertex * 2 + 1]);
					}
					GL.End();
				}
				else if (skinnedMesh != null)
				{
					int uvCount = skinnedMesh.UVs.Length;
					int numTriangles = skinnedMesh.Triangles.Length;
					// Sized to the UV array because each vertex has one x,y pair, just as each UV
					// does.
					float[] vertices = new float[uvCount];

					skinnedMesh.UpdateUVs();
					// Unlike regions, meshes take the slot rather than its bone, since their
					// vertices can depend on the slot's state.
					skinnedMesh.ComputeWorldVertices(0.0f, -0.5f, spineInstance.DrawOrder[drawOrderIndex], vertices);

					GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Triangles);
					// Triangles holds vertex indices, and UVs and vertices are interleaved as x,y
					// pairs.
					for (int uv = 0; uv < numTriangles; uv++)
					{
						int index = skinnedMesh.Triangles[uv];
						GL.TexCoord2(skinnedMesh.UVs[index * 2], skinnedMesh.UVs[index * 2 + 1]);
						GL.Vertex2(vertices[index * 2], vertices[index * 2 + 1]);
					}
					GL.End();
				}
				else if (mesh != null)
				{
					int uvCount = mesh.UVs.Length;
					int numTriangles = mesh.Triangles.Length;
					float[] vertices = new float[uvCount];

					mesh.UpdateUVs();
					mesh.ComputeWorldVertices(0.0f, -0.5f, spineInstance.DrawOrder[drawOrderIndex], vertices);

					GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Triangles);
					// Each entry of Triangles is a vertex index, so every three entries make one
					// triangle.
					for (int uv = 0; uv < numTriangles; uv++)
					{
						int index = mesh.Triangles[uv];
						GL.TexCoord2(mesh.UVs[index * 2], mesh.UVs[index * 2 + 1]);
						GL.Vertex2(vertices[index * 2], vertices[index * 2 + 1]);
					}
					GL.End();
				}
			}
		}
	}
}
