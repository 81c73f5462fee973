// Stand-in for the outside GIF encoder library (namespace Gif.Components) that no registry here
// serves. It has only the members that GifSaver and LightingPreview call, and hands the frames on
// to SixLabors.ImageSharp, which writes the animated GIF.
using System.Drawing;
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;

namespace Gif.Components
{
	public class AnimatedGifEncoder
	{
		int frameDelay;
		int repeat = -1;
		Stream output;
		Image<Rgba32> animation;

		/// <summary>
		/// Each frame's delay, in hundredths of a second, follows from the frame rate.
		/// </summary>
		public void SetFrameRate(float framesPerSecond)
		{
			frameDelay = (int)System.Math.Round(100.0f / framesPerSecond);
		}

		/// <summary>
		/// -1 plays the animation once, 0 loops it forever, a larger number repeats it that often.
		/// </summary>
		public void SetRepeat(int count)
		{
			repeat = count;
		}

		/// <summary>
		/// Kept for the callers; ImageSharp chooses each frame's palette itself.
		/// </summary>
		public void SetQuality(int quality)
		{
		}

		public bool Start(Stream stream)
		{
			output = stream;
			return true;
		}

		public bool AddFrame(Bitmap frame)
		{
			MemoryStream png = new MemoryStream();
			frame.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			png.Position = 0;
			Image<Rgba32> image = SixLabors.ImageSharp.Image.Load<Rgba32>(png);
			image.Frames.RootFrame.Metadata.GetGifMetadata().FrameDelay = frameDelay;
			if (animation == null)
			{
				animation = image;
			}
			else
			{
				animation.Frames.AddFrame(image.Frames.RootFrame);
				image.Dispose();
			}
			return true;
		}

		public bool Finish()
		{
			if (animation == null)
			{
				return false;
			}
			animation.Metadata.GetGifMetadata().RepeatCount = (ushort)(repeat < 0 ? 1 : repeat);
			animation.SaveAsGif(output, new GifEncoder { ColorTableMode = GifColorTableMode.Local });
			animation.Dispose();
			animation = null;
			return true;
		}
	}
}
