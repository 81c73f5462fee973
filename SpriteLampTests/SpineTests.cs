/*
 * Writes Spine skeletons to disk as an atlas page, an atlas file and JSON, then loads them through
 * the open dialogue's FileOk handler. The tests check the editor's lists, preview and renders.
 * Skeleton writes the two-bone robot used for loading, playback, skins, shaders and clearing. The
 * second test writes its own page to show that named, stripped and rotated regions draw in the
 * same place, and the last test leaves the atlas out.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SpriteLampTests
{
	/// <summary>
	/// The Spine tab: a skeleton of two bones, a body and an arm, with a wave of the arm and two
	/// skins.
	/// </summary>
	public class SpineTests
	{
		static string Skeleton(string folder, bool withAtlas = true)
		{
			// The page's left half is red and its right half blue, matching the atlas regions:
			// body at (0,0), 32×32, and arm at (32,0), 32×16.
			Images.Save(folder, "Robot.png", Images.Make(64, 32, (x, y) => x < 32 ? Color.Red : Color.Blue));
			if (withAtlas)
			{
				// Only this file is skipped when withAtlas is false; the page and the JSON are
				// still written.
				File.WriteAllText(Path.Combine(folder, "Robot.atlas"),
					"\nRobot.png\nsize: 64,32\nformat: RGBA8888\nfilter: Linear,Linear\nrepeat: none\n" +
					"body\n  rotate: false\n  xy: 0, 0\n  size: 32, 32\n  orig: 32, 32\n  offset: 0, 0\n  index: -1\n" +
					"arm\n  rotate: false\n  xy: 32, 0\n  size: 32, 16\n  orig: 32, 16\n  offset: 0, 0\n  index: -1\n");
			}
			string json = Path.Combine(folder, "Robot.json");
			// The arm bone sits at (64,20) from the root. The long skin's arm is 200 wide at x
			// 100, against 120 wide at x 60 in default. Wave turns the arm from 0 to 90 degrees
			// and back over two time units.
			File.WriteAllText(json, @"{
  ""bones"": [ { ""name"": ""root"" }, { ""name"": ""arm"", ""parent"": ""root"", ""x"": 64, ""y"": 20 } ],
  ""slots"": [ { ""name"": ""body"", ""bone"": ""root"", ""attachment"": ""body"" }, { ""name"": ""arm"", ""bone"": ""arm"", ""attachment"": ""arm"" } ],
  ""skins"": {
    ""default"": { ""body"": { ""body"": { ""width"": 128, ""height"": 128 } }, ""arm"": { ""arm"": { ""x"": 60, ""width"": 120, ""height"": 40 } } },
    ""long"": { ""arm"": { ""arm"": { ""x"": 100, ""width"": 200, ""height"": 40 } } }
  },
  ""animations"": { ""wave"": { ""bones"": { ""arm"": { ""rotate"": [ { ""time"": 0, ""angle"": 0 }, { ""time"": 1, ""angle"": 90 }, { ""time"": 2, ""angle"": 0 } ] } } } }
}");
			return json;
		}

		static void Load(Editor editor, string json)
		{
			// Setting the file name and calling the FileOk handler loads the skeleton without
			// showing the dialogue.
			OpenFileDialog dialogue = editor.Get<OpenFileDialog>("openSpineDialogue");
			dialogue.FileName = json;
			editor.Call("openSpineDialogue_FileOk", dialogue, new System.ComponentModel.CancelEventArgs());
		}

		[Fact]
		public void LoadFillsTheListsAndTheSkeletonPlaysForwardsAndBackwards()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				Bitmap empty = editor.Render();
				Load(editor, Skeleton(folder));
				Assert.Equal(new object[] { "wave" }, editor.Control<ComboBox>("spineAnimationSelector").Items.Cast<object>().ToArray());
				Assert.Equal(new object[] { "default", "long" }, editor.Control<ComboBox>("spineSkinSelector").Items.Cast<object>().ToArray());
				// The diffuse preview shows the atlas page, which is red in the body region.
				Assert.Equal(Color.Red.ToArgb(), editor.Preview("diffusePreview").GetPixel(5, 5).ToArgb());

				TrackBar speed = editor.Control<TrackBar>("spinePlaybackSpeedSlider");
				speed.Value = 150;
				editor.Click("spinePlaybackSpeedSlider_Scroll");
				Bitmap first = editor.Render();
				Assert.True(Editor.Difference(empty, first) > 50, "the skeleton is drawn");
				// Two renders in a row differ, so playback advances with each render at the set
				// speed; once rewind is checked, the next render must match the first exactly.
				Bitmap moved = editor.Render();
				Assert.True(Editor.Difference(first, moved) > 5, "the arm turns");

				editor.Control<CheckBox>("rewindAnimationCheck").Checked = true;
				Bitmap back = editor.Render();
				Assert.Equal(0, Editor.Difference(first, back));

				editor.Control<ComboBox>("spineSkinSelector").SelectedIndex = 1;
				Assert.True(Editor.Difference(first, editor.Render()) > 20, "the long arm");

				ComboBox shaders = editor.Control<ComboBox>("shaderSelector");
				// Through the modulo the index runs 1 to Count−1 and then 0, so every shader is
				// tried once; index 1 is set again afterwards.
				for (int shader = 1; shader <= shaders.Items.Count; shader++)
				{
					shaders.SelectedIndex = shader % shaders.Items.Count;
					Assert.True(Editor.Difference(empty, editor.Render()) > 50, "drawn with " + shaders.SelectedItem);
				}
				shaders.SelectedIndex = 1;

				editor.Click("clearSpineFileButton_Click");
				Assert.Empty(editor.Control<ComboBox>("spineAnimationSelector").Items);
				Assert.True(Editor.Difference(first, editor.Render()) > 50, "the skeleton is gone");
			}
		}

		/// <summary>
		/// A picture of four coloured quarters, 16 by 24, with blank margins of 6 left, 10 right,
		/// 2 above and 6 below.
		/// </summary>
		static Color Quarters(int x, int y) => x < 8 ? (y < 12 ? Color.Red : Color.Blue) : (y < 12 ? Color.Lime : Color.Yellow);

		[Fact]
		public void SkinsNameTheirImagesAndStrippedOrRotatedRegionsDrawInPlace()
		{
			string folder = Images.NewFolder();
			// The page holds the picture whole, then stripped of its margins and turned a quarter
			// counter-clockwise, then a grey square.
			Images.Save(folder, "Page.png", Images.Make(64, 32, (x, y) =>
				x < 32 ? (x >= 6 && x < 22 && y >= 2 && y < 26 ? Quarters(x - 6, y - 2) : Color.Transparent) :
				x < 56 ? (y < 16 ? Quarters(15 - y, x - 32) : Color.Transparent) :
				x >= 58 && y < 6 ? Color.Gray : Color.Transparent));
			// The packed region is 16×24 on the page and rotated, with an original size of 32×32
			// and offset 6,6 for its left and lower margins, so once placed it covers the same
			// area as whole.
			File.WriteAllText(Path.Combine(folder, "Page.atlas"),
				"\nPage.png\nsize: 64,32\nformat: RGBA8888\nfilter: Linear,Linear\nrepeat: none\n" +
				"whole\n  rotate: false\n  xy: 0, 0\n  size: 32, 32\n  orig: 32, 32\n  offset: 0, 0\n  index: -1\n" +
				"packed\n  rotate: true\n  xy: 32, 0\n  size: 16, 24\n  orig: 32, 32\n  offset: 6, 6\n  index: -1\n" +
				"grey\n  rotate: false\n  xy: 58, 0\n  size: 6, 6\n  orig: 6, 6\n  offset: 0, 0\n  index: -1\n");
			string json = Path.Combine(folder, "Page.json");
			// The default skin names the grey region and also holds a bounding-box attachment; the
			// still animation has no timelines.
			File.WriteAllText(json, @"{
  ""bones"": [ { ""name"": ""root"" } ],
  ""slots"": [ { ""name"": ""body"", ""bone"": ""root"", ""attachment"": ""body"" } ],
  ""skins"": {
    ""default"": { ""body"": { ""body"": { ""name"": ""grey"", ""width"": 128, ""height"": 128 }, ""hitbox"": { ""type"": ""boundingbox"", ""vertices"": [ 0, 0, 9, 0, 9, 9 ] } } },
    ""whole"": { ""body"": { ""body"": { ""name"": ""whole"", ""width"": 128, ""height"": 128 } } },
    ""packed"": { ""body"": { ""body"": { ""name"": ""packed"", ""width"": 128, ""height"": 128 } } }
  },
  ""animations"": { ""still"": { } }
}");
			using (Editor editor = new Editor())
			{
				Load(editor, json);
				Bitmap grey = editor.Render();
				ComboBox skins = editor.Control<ComboBox>("spineSkinSelector");
				skins.SelectedIndex = 1;
				Bitmap whole = editor.Render();
				Assert.True(Editor.Difference(grey, whole) > 50, "the skin draws the image it names");
				skins.SelectedIndex = 2;
				Assert.True(Editor.Difference(whole, editor.Render()) < 3, "the packed picture lands where the whole one does");
			}
		}

		[Fact]
		public void LoadWithoutAnAtlasSaysSo()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				// Message boxes are set to be answered before loading, so the missing-atlas box is
				// recorded in Messages.
				editor.AnswerMessageBoxes();
				Load(editor, Skeleton(folder, withAtlas: false));

				Assert.Equal(new[] { "Couldn't find atlas" }, editor.Messages);
			}
		}
	}
}
