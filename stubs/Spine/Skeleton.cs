// Stand-in for the Spine runtime (see Atlas.cs): the skeleton, its bones, slots and skins.
using System;
using System.Collections.Generic;

namespace Spine
{
	public class BoneData
	{
		public string Name;
		public BoneData Parent;
		public float X, Y, Rotation, ScaleX = 1, ScaleY = 1;
	}

	/// <summary>
	/// A bone's local pose and its world transform: the world position and the 2x2 matrix
	/// (M00 M01 / M10 M11) that takes bone space to world space.
	/// </summary>
	public class Bone
	{
		public BoneData Data;
		public Bone Parent;
		public float X, Y, Rotation, ScaleX, ScaleY;
		public float WorldX, WorldY, M00, M01, M10, M11;

		public Bone(BoneData data, Bone parent)
		{
			Data = data;
			Parent = parent;
			SetToSetupPose();
		}

		public void SetToSetupPose()
		{
			X = Data.X;
			Y = Data.Y;
			Rotation = Data.Rotation;
			ScaleX = Data.ScaleX;
			ScaleY = Data.ScaleY;
		}

		/// <summary>
		/// The parent's world transform must be up to date. The flips mirror a root bone.
		/// </summary>
		public void UpdateWorldTransform(bool flipX, bool flipY)
		{
			float radians = Rotation * (float)Math.PI / 180.0f;
			float cos = (float)Math.Cos(radians);
			float sin = (float)Math.Sin(radians);
			float a = cos * ScaleX, b = -sin * ScaleY, c = sin * ScaleX, d = cos * ScaleY;
			if (Parent == null)
			{
				WorldX = flipX ? -X : X;
				WorldY = flipY ? -Y : Y;
				M00 = flipX ? -a : a;
				M01 = flipX ? -b : b;
				M10 = flipY ? -c : c;
				M11 = flipY ? -d : d;
				return;
			}
			WorldX = Parent.M00 * X + Parent.M01 * Y + Parent.WorldX;
			WorldY = Parent.M10 * X + Parent.M11 * Y + Parent.WorldY;
			M00 = Parent.M00 * a + Parent.M01 * c;
			M01 = Parent.M00 * b + Parent.M01 * d;
			M10 = Parent.M10 * a + Parent.M11 * c;
			M11 = Parent.M10 * b + Parent.M11 * d;
		}
	}

	public class SlotData
	{
		public string Name;
		public BoneData BoneData;
		public string AttachmentName;
	}

	public class Slot
	{
		public SlotData Data;
		public Bone Bone;
		public Skeleton Skeleton;
		public Attachment Attachment;
	}

	public class Skin
	{
		public string Name;
		Dictionary<string, Attachment> attachments = new Dictionary<string, Attachment>();

		public Skin(string name)
		{
			Name = name;
		}

		public void AddAttachment(int slotIndex, string name, Attachment attachment)
		{
			attachments[slotIndex + "/" + name] = attachment;
		}

		public Attachment GetAttachment(int slotIndex, string name)
		{
			Attachment attachment;
			attachments.TryGetValue(slotIndex + "/" + name, out attachment);
			return attachment;
		}
	}

	public class SkeletonData
	{
		public List<BoneData> Bones = new List<BoneData>();
		public List<SlotData> Slots = new List<SlotData>();
		public List<Skin> Skins = new List<Skin>();
		public Skin DefaultSkin;
		public List<Animation> Animations = new List<Animation>();

		public Skin FindSkin(string name)
		{
			return Skins.Find(skin => skin.Name == name);
		}

		public Animation FindAnimation(string name)
		{
			return Animations.Find(animation => animation.Name == name);
		}
	}

	public class Skeleton
	{
		public SkeletonData Data;
		public List<Bone> Bones = new List<Bone>();
		public List<Slot> Slots = new List<Slot>();
		public List<Slot> DrawOrder = new List<Slot>();
		public Skin Skin;

		/// <summary>
		/// Bones come parents first, as the skeleton file lists them.
		/// </summary>
		public Skeleton(SkeletonData data)
		{
			Data = data;
			foreach (BoneData boneData in data.Bones)
			{
				Bone parent = boneData.Parent == null ? null : Bones[data.Bones.IndexOf(boneData.Parent)];
				Bones.Add(new Bone(boneData, parent));
			}
			foreach (SlotData slotData in data.Slots)
			{
				Slot slot = new Slot();
				slot.Data = slotData;
				slot.Bone = Bones[data.Bones.IndexOf(slotData.BoneData)];
				slot.Skeleton = this;
				Slots.Add(slot);
			}
		}

		/// <summary>
		/// Puts the bones in their setup pose, the slots in file order and each slot's setup
		/// attachment back on.
		/// </summary>
		public void SetToSetupPose()
		{
			foreach (Bone bone in Bones)
			{
				bone.SetToSetupPose();
			}
			DrawOrder = new List<Slot>(Slots);
			AttachSetupAttachments();
		}

		public void SetSkin(Skin skin)
		{
			Skin = skin;
			AttachSetupAttachments();
		}

		void AttachSetupAttachments()
		{
			for (int i = 0; i < Slots.Count; i++)
			{
				string name = Slots[i].Data.AttachmentName;
				Slots[i].Attachment = name == null ? null : GetAttachment(i, name);
			}
		}

		/// <summary>
		/// Looks in the chosen skin first, then in the default skin.
		/// </summary>
		public Attachment GetAttachment(int slotIndex, string name)
		{
			Attachment attachment = Skin == null ? null : Skin.GetAttachment(slotIndex, name);
			if (attachment == null && Data.DefaultSkin != null)
			{
				attachment = Data.DefaultSkin.GetAttachment(slotIndex, name);
			}
			return attachment;
		}

		public void UpdateWorldTransform()
		{
			foreach (Bone bone in Bones)
			{
				bone.UpdateWorldTransform(false, false);
			}
		}
	}
}
