// Stand-in for the Spine runtime (see Atlas.cs): animations of the bones' rotation, translation
// and scale, linear between keys.
using System;
using System.Collections.Generic;

namespace Spine
{
	/// <summary>
	/// Raised by event keys; the skeleton files read here carry none.
	/// </summary>
	public class Event
	{
		public string Name;
	}

	/// <summary>
	/// The keys of one bone for one property: each key's time and its x and y (for a rotation,
	/// the angle in x).
	/// </summary>
	public class BoneTimeline
	{
		public int BoneIndex;
		public string Property;
		public List<float> Times = new List<float>();
		public List<float> Xs = new List<float>();
		public List<float> Ys = new List<float>();

		public void Apply(Skeleton skeleton, float time)
		{
			if (Times.Count == 0 || time < Times[0])
			{
				return;
			}
			int next = Times.FindIndex(keyTime => keyTime > time);
			float x, y;
			if (next < 0)
			{
				x = Xs[Times.Count - 1];
				y = Ys[Times.Count - 1];
			}
			else
			{
				float percent = (time - Times[next - 1]) / (Times[next] - Times[next - 1]);
				float changeX = Xs[next] - Xs[next - 1];
				if (Property == "rotate")
				{
					// The shorter way round.
					while (changeX > 180) { changeX -= 360; }
					while (changeX < -180) { changeX += 360; }
				}
				x = Xs[next - 1] + changeX * percent;
				y = Ys[next - 1] + (Ys[next] - Ys[next - 1]) * percent;
			}
			Bone bone = skeleton.Bones[BoneIndex];
			if (Property == "rotate")
			{
				bone.Rotation = bone.Data.Rotation + x;
			}
			else if (Property == "translate")
			{
				bone.X = bone.Data.X + x;
				bone.Y = bone.Data.Y + y;
			}
			else if (Property == "scale")
			{
				bone.ScaleX = bone.Data.ScaleX * x;
				bone.ScaleY = bone.Data.ScaleY * y;
			}
		}
	}

	public class Animation
	{
		public string Name;
		public float Duration;
		public List<BoneTimeline> Timelines = new List<BoneTimeline>();

		/// <summary>
		/// Poses the skeleton's bones for time; with loop, time wraps round the duration.
		/// </summary>
		public void Apply(Skeleton skeleton, float lastTime, float time, bool loop, List<Event> events)
		{
			if (loop && Duration > 0)
			{
				time %= Duration;
				if (time < 0)
				{
					time += Duration;
				}
			}
			foreach (BoneTimeline timeline in Timelines)
			{
				timeline.Apply(skeleton, time);
			}
		}
	}
}
