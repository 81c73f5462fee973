// Stand-in for the Spine runtime (see Atlas.cs): reads a skeleton .json file with the JSON
// reader that the .NET Framework already has.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Script.Serialization;

namespace Spine
{
	/// <summary>
	/// Reads bones, slots, skins (region, mesh and skinnedmesh attachments; others, such as
	/// bounding boxes, have no image and are passed over) and the bones' rotate, translate and
	/// scale keys of each animation. Lengths are multiplied by Scale.
	/// </summary>
	public class SkeletonJson
	{
		AtlasAttachmentLoader attachmentLoader;
		public float Scale = 1;

		public SkeletonJson(AtlasAttachmentLoader attachmentLoader)
		{
			this.attachmentLoader = attachmentLoader;
		}

		public SkeletonData ReadSkeletonData(string path)
		{
			JavaScriptSerializer serializer = new JavaScriptSerializer();
			serializer.MaxJsonLength = int.MaxValue;
			Dictionary<string, object> root = (Dictionary<string, object>)serializer.DeserializeObject(File.ReadAllText(path));
			SkeletonData skeletonData = new SkeletonData();

			foreach (Dictionary<string, object> boneMap in List(root, "bones"))
			{
				BoneData boneData = new BoneData();
				boneData.Name = (string)boneMap["name"];
				if (boneMap.ContainsKey("parent"))
				{
					// A parent name that is not found leaves Parent null here, so the bone is read
					// as a root; the Spine runtime throws for such a name.
					boneData.Parent = skeletonData.Bones.Find(bone => bone.Name == (string)boneMap["parent"]);
				}
				boneData.X = Float(boneMap, "x", 0) * Scale;
				boneData.Y = Float(boneMap, "y", 0) * Scale;
				boneData.Rotation = Float(boneMap, "rotation", 0);
				boneData.ScaleX = Float(boneMap, "scaleX", 1);
				boneData.ScaleY = Float(boneMap, "scaleY", 1);
				skeletonData.Bones.Add(boneData);
			}

			foreach (Dictionary<string, object> slotMap in List(root, "slots"))
			{
				SlotData slotData = new SlotData();
				slotData.Name = (string)slotMap["name"];
				// A bone name that is not found leaves BoneData null here; the Spine runtime
				// throws for such a slot.
				slotData.BoneData = skeletonData.Bones.Find(bone => bone.Name == (string)slotMap["bone"]);
				slotData.AttachmentName = slotMap.ContainsKey("attachment") ? (string)slotMap["attachment"] : null;
				skeletonData.Slots.Add(slotData);
			}

			foreach (KeyValuePair<string, object> skinEntry in Map(root, "skins"))
			{
				Skin skin = new Skin(skinEntry.Key);
				foreach (KeyValuePair<string, object> slotEntry in (Dictionary<string, object>)skinEntry.Value)
				{
					int slotIndex = skeletonData.Slots.FindIndex(slot => slot.Name == slotEntry.Key);
					foreach (KeyValuePair<string, object> attachmentEntry in (Dictionary<string, object>)slotEntry.Value)
					{
						Attachment attachment = ReadAttachment(attachmentEntry.Key, (Dictionary<string, object>)attachmentEntry.Value);
						if (attachment != null)
						{
							skin.AddAttachment(slotIndex, attachmentEntry.Key, attachment);
						}
					}
				}
				skeletonData.Skins.Add(skin);
				if (skin.Name == "default")
				{
					skeletonData.DefaultSkin = skin;
				}
			}

			foreach (KeyValuePair<string, object> animationEntry in Map(root, "animations"))
			{
				Animation animation = new Animation();
				animation.Name = animationEntry.Key;
				// This stub reads only the bone timelines; the Spine runtime also reads each
				// animation's slot, event and draw-order keys.
				foreach (KeyValuePair<string, object> boneEntry in Map((Dictionary<string, object>)animationEntry.Value, "bones"))
				{
					int boneIndex = skeletonData.Bones.FindIndex(bone => bone.Name == boneEntry.Key);
					foreach (KeyValuePair<string, object> timelineEntry in (Dictionary<string, object>)boneEntry.Value)
					{
						BoneTimeline timeline = new BoneTimeline();
						timeline.BoneIndex = boneIndex;
						timeline.Property = timelineEntry.Key;
						float defaultValue = timelineEntry.Key == "scale" ? 1 : 0;
						float keyScale = timelineEntry.Key == "translate" ? Scale : 1;
						// Any "curve" entry of a key is ignored, so every key is reached linearly;
						// the Spine runtime applies stepped and Bézier curves between keys.
						foreach (Dictionary<string, object> key in (object[])timelineEntry.Value)
						{
							timeline.Times.Add(Float(key, "time", 0));
							if (timelineEntry.Key == "rotate")
							{
								timeline.Xs.Add(Float(key, "angle", 0));
								timeline.Ys.Add(0);
							}
							else
							{
								timeline.Xs.Add(Float(key, "x", defaultValue) * keyScale);
								timeline.Ys.Add(Float(key, "y", defaultValue) * keyScale);
							}
							animation.Duration = Math.Max(animation.Duration, Float(key, "time", 0));
						}
						animation.Timelines.Add(timeline);
					}
				}
				skeletonData.Animations.Add(animation);
			}
			return skeletonData;
		}

		/// <summary>
		/// The attachment is named by "name", else by its key in the skin, and its image is
		/// "path", else that name.
		/// </summary>
		Attachment ReadAttachment(string key, Dictionary<string, object> map)
		{
			string type = map.ContainsKey("type") ? (string)map["type"] : "region";
			if (type != "region" && type != "mesh" && type != "skinnedmesh")
			{
				return null;
			}
			string name = map.ContainsKey("name") ? (string)map["name"] : key;
			AtlasRegion region = attachmentLoader.FindRegion(map.ContainsKey("path") ? (string)map["path"] : name);
			if (type == "mesh")
			{
				MeshAttachment mesh = new MeshAttachment();
				mesh.Vertices = Floats(map, "vertices", Scale);
				mesh.RegionUVs = Floats(map, "uvs", 1);
				mesh.Triangles = Ints(map, "triangles");
				mesh.Name = name;
				mesh.Region = region;
				mesh.UpdateUVs();
				return mesh;
			}
			if (type == "skinnedmesh")
			{
				// Each vertex: the bone count, then for each bone its index, x, y and weight.
				float[] vertices = Floats(map, "vertices", 1);
				List<int> bones = new List<int>();
				List<float> weights = new List<float>();
				for (int i = 0; i < vertices.Length;)
				{
					int count = (int)vertices[i++];
					bones.Add(count);
					for (int j = 0; j < count; j++, i += 4)
					{
						bones.Add((int)vertices[i]);
						weights.Add(vertices[i + 1] * Scale);
						weights.Add(vertices[i + 2] * Scale);
						weights.Add(vertices[i + 3]);
					}
				}
				SkinnedMeshAttachment skinnedMesh = new SkinnedMeshAttachment();
				skinnedMesh.Bones = bones.ToArray();
				skinnedMesh.Weights = weights.ToArray();
				skinnedMesh.RegionUVs = Floats(map, "uvs", 1);
				skinnedMesh.Triangles = Ints(map, "triangles");
				skinnedMesh.Name = name;
				skinnedMesh.Region = region;
				skinnedMesh.UpdateUVs();
				return skinnedMesh;
			}
			RegionAttachment attachment = new RegionAttachment();
			attachment.Name = name;
			attachment.Region = region;
			attachment.X = Float(map, "x", 0) * Scale;
			attachment.Y = Float(map, "y", 0) * Scale;
			attachment.Rotation = Float(map, "rotation", 0);
			attachment.ScaleX = Float(map, "scaleX", 1);
			attachment.ScaleY = Float(map, "scaleY", 1);
			attachment.Width = Float(map, "width", region.originalWidth) * Scale;
			attachment.Height = Float(map, "height", region.originalHeight) * Scale;
			attachment.SetUVs();
			attachment.UpdateOffset();
			return attachment;
		}

		static object[] List(Dictionary<string, object> map, string key)
		{
			return map.ContainsKey(key) ? (object[])map[key] : new object[0];
		}

		static Dictionary<string, object> Map(Dictionary<string, object> map, string key)
		{
			return map.ContainsKey(key) ? (Dictionary<string, object>)map[key] : new Dictionary<string, object>();
		}

		static float Float(Dictionary<string, object> map, string key, float defaultValue)
		{
			return map.ContainsKey(key) ? Convert.ToSingle(map[key], CultureInfo.InvariantCulture) : defaultValue;
		}

		static float[] Floats(Dictionary<string, object> map, string key, float scale)
		{
			return Array.ConvertAll(List(map, key), value => Convert.ToSingle(value, CultureInfo.InvariantCulture) * scale);
		}

		static int[] Ints(Dictionary<string, object> map, string key)
		{
			return Array.ConvertAll(List(map, key), value => Convert.ToInt32(value, CultureInfo.InvariantCulture));
		}
	}
}
