/*
 * Each test builds a small image set with Images, drives the editor through handler calls as
 * clicks and file picks would, and reads back preview bitmaps, core bitmaps and the message box
 * titles Editor collects in Messages, in the order raised. Open loads into whichever slot the last
 * preview click or LoadSet chose, and later Open calls reuse that choice.
 */
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using SpriteLampBackend;
using Xunit;

namespace SpriteLampTests
{
	/// <summary>
	/// Loading image sets and single maps, and generating maps from them, as the editor's buttons
	/// do.
	/// </summary>
	public class MapTests
	{
		[Fact]
		public void LoadSetBringsTheSiblingsIntoTheirSlotsAndBlanksTheRest()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadSet(Images.Dome(folder));

				// (5, 5) is away from the transparent corners, so the diffuse colour shows as
				// written.
				Assert.Equal(Color.FromArgb(200, 120, 40).ToArgb(), editor.Preview("diffusePreview").GetPixel(5, 5).ToArgb());
				// Grey(0.5 - (x - 7.5) / 16) gives about 0.97, level 247, at x = 0 and 0.03, level
				// 7, at x = 15.
				Assert.True(editor.Preview("leftLightPreview").GetPixel(0, 5).R > editor.Preview("leftLightPreview").GetPixel(15, 5).R);
				// No Hero_Right.png exists, so the right light slot holds a black blank.
				Assert.Equal(Color.Black.ToArgb(), editor.Preview("rightLightPreview").GetPixel(0, 0).ToArgb());
				Assert.Equal(new object[] { "Hero" }, editor.Get<ListBox>("imageSetList").Items.Cast<object>().ToArray());
				Assert.Equal(Path.Combine(folder, "Hero_Normal.png"), editor.Core.GetDefaultFilenameByType(ImageType.NormalMap));
				Assert.Empty(editor.Messages);

				// Stubs the two update delegates with no-ops; a core without a set names custom
				// files from Image, and after LoadImageSet it uses the set's folder and base name.
				SpriteLampCore fresh = new SpriteLampCore { updateImageSetSelector = names => { }, updateAllImagePreviews = () => { } };
				Assert.Equal("Image_Render.png", fresh.GetCustomFilename("_Render", "png"));
				fresh.LoadImageSet(Path.Combine(folder, "Hero_Front.png"));
				Assert.Equal(Path.Combine(folder, "Hero_Render.png"), fresh.GetCustomFilename("_Render", "png"));
			}
		}

		[Fact]
		public void LoadSetRefusesAFileWithoutASuffix()
		{
			string folder = Images.NewFolder();
			string file = Images.Save(folder, "Hero.png", Images.Make(4, 4, (x, y) => Color.Red));
			using (Editor editor = new Editor())
			{
				editor.LoadSet(file);

				// Hero.png carries no suffix of the SuffixSet, so the set is not well formed and
				// the suffix message is the only one.
				Assert.Equal(new[] { "Couldn't find valid filename suffix" }, editor.Messages);
			}
		}

		[Fact]
		public void PreviewMenuOpensAndClearsOneMap()
		{
			string folder = Images.NewFolder();
			string red = Images.Save(folder, "Red.png", Images.Make(8, 8, (x, y) => Color.Red));
			using (Editor editor = new Editor())
			{
				// The preview click chooses the left light slot, so the next Open loads there.
				editor.Click("leftLightPreview_Click");
				editor.Open(red);
				Assert.Equal(Color.Red.ToArgb(), editor.Preview("leftLightPreview").GetPixel(3, 3).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), editor.Preview("leftPreview2").GetPixel(3, 3).ToArgb());

				editor.Click("clearMapToolStripMenuItem_Click");
				Assert.Equal(Color.Black.ToArgb(), editor.Preview("leftLightPreview").GetPixel(3, 3).ToArgb());
				// With the map cleared the preview menu item is disabled, yet its handler, called
				// directly below, still opens the preview window.
				Assert.False(editor.Get<ToolStripMenuItem>("previewMapToolStripMenuItem").Enabled);

				editor.Click("previewMapToolStripMenuItem_Click");
				Form inspection = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Map preview");
				// The window shows the core's own bitmap object, not a copy.
				Assert.Same(editor.Core.GetCurrentBitmapByType(ImageType.LeftLight), ((PictureBox)inspection.Controls[0]).Image);
				inspection.Close();
			}
		}
	
		[Fact]
		public void GenerateNormalsTurnsTheProfilesIntoANormalMap()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadSet(Images.Dome(folder));
				editor.Click("generateNormalButton_Click");

				Bitmap normals = editor.Preview("normalMapPreview");
				Assert.True(normals.GetPixel(1, 8).R < 100, "lit from the left, the left side faces left");
				Assert.True(normals.GetPixel(14, 8).R > 156);
				Assert.True(normals.GetPixel(8, 1).G > 156, "lit from the top, the top faces up");
				// The diffuse corner is transparent, so the normal there stays flat at 127, 127,
				// 255.
				Assert.Equal(Color.FromArgb(127, 127, 255).ToArgb(), normals.GetPixel(0, 0).ToArgb());

				editor.Control<CheckBox>("flipYCheck").Checked = true;
				editor.Click("generateNormalButton_Click");
				Assert.True(editor.Preview("normalMapPreview").GetPixel(8, 1).G < 100, "Flip Y inverts green");

				editor.Control<NumericUpDown>("rotateAmount").Value = 45;
				editor.Control<NumericUpDown>("rotateDirection").Value = 90;
				editor.Click("generateNormalButton_Click");
				Assert.NotEqual(normals.GetPixel(8, 8), editor.Preview("normalMapPreview").GetPixel(8, 8));

				editor.Click("diffusePreview_Click");
				// An 8-by-8 transparent diffuse replaces the 16-by-16 one, so (12, 12) lies
				// outside it; the opacity map there is still fully opaque.
				editor.Open(Images.Save(folder, "Small.png", Images.Make(8, 8, (x, y) => Color.Transparent)));
				editor.Click("generateNormalButton_Click");
				Assert.Equal(255, editor.Core.GetCurrentBitmapByType(ImageType.NormalOpacityMap).GetPixel(12, 12).A);
			}
		}

		[Fact]
		public void GenerateNormalsNamesMissingOrMismatchedProfiles()
		{
			string folder = Images.NewFolder();
			Images.Save(folder, "Hero_Left.png", Images.Make(8, 8, (x, y) => Color.Gray));
			string front = Images.Save(folder, "Hero_Front.png", Images.Make(8, 8, (x, y) => Color.Gray));
			using (Editor editor = new Editor())
			{
				editor.LoadSet(front);
				editor.Click("generateNormalButton_Click");
				Images.Save(folder, "Hero_Top.png", Images.Make(6, 8, (x, y) => Color.Gray));
				editor.LoadSet(front);
				editor.Click("generateNormalButton_Click");

				Assert.Equal(new[] { "Insufficient lighting profiles", "Resolution mismatch" }, editor.Messages);
			}
		}

		[Fact]
		public void DepthAndAmbientOcclusionFollowFromTheNormals()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadSet(Images.Dome(folder));
				editor.Click("generateAO_Click");
				editor.Click("generateDepth_Click");
				// AO needs a depth map and depth needs a normal map, so each click raises one
				// message, in click order.
				Assert.Equal(new[] { "No depth map", "No normal map" }, editor.Messages);

				editor.Click("generateNormalButton_Click");
				editor.Control<NumericUpDown>("refineDepthStepsSelector").Value = 1;
				editor.Click("generateDepth_Click");
				Bitmap depth = editor.Preview("depthMapPreview");
				Assert.True(depth.GetPixel(8, 8).R > depth.GetPixel(1, 8).R + 50, "the dome's middle is nearest");
				Assert.Equal(Color.Black.ToArgb(), depth.GetPixel(0, 0).ToArgb());

				editor.Click("generateAO_Click");
				Bitmap ao = editor.Preview("aoPreview");
				Assert.True(editor.Core.GetCurrentBitmapByType(ImageType.AOMap) == ao);
				Assert.True(ao.GetPixel(8, 8).R > ao.GetPixel(1, 8).R, "the nearest part is least occluded");
			}
		}

		[Fact]
		public void PaletteComesFromTheDiffuseMapAndIndexesIt()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadSet(Images.Dome(folder));
				editor.Control<NumericUpDown>("paletteHeightSelector").Value = 8;
				editor.Click("generatePaletteButton_Click");
				Bitmap palette = editor.Preview("palettePreview");
				Assert.Equal(new Size(2, 8), palette.Size);

				editor.Click("generateIndexButton_Click");
				Bitmap index = editor.Preview("indexPreview");
				Assert.NotEqual(index.GetPixel(0, 0), index.GetPixel(5, 5));
				// The index's red picks the palette column as red * 2 / 255, so a red of 127 gives
				// 254 / 255 = 0, column 0; row 3 there must hold the dome's diffuse colour.
				Assert.Equal(palette.GetPixel(index.GetPixel(5, 5).R * 2 / 255, 3).ToArgb(), Color.FromArgb(200, 120, 40).ToArgb());

				// lastSaveClick chooses which map the save dialog writes, as a save button click
				// would.
				editor.Set("lastSaveClick", ImageType.PaletteMap);
				editor.SaveAs(Path.Combine(folder, "Saved_Palette.png"));
				editor.Click("palettePreview_Click");
				editor.Click("clearMapToolStripMenuItem_Click");
				Assert.NotEqual(new Size(2, 8), editor.Preview("palettePreview").Size);
				// The last load click is still the palette preview, so this Open reloads the saved
				// palette into that slot.
				editor.Open(Path.Combine(folder, "Saved_Palette.png"));
				Assert.Equal(new Size(2, 8), editor.Preview("palettePreview").Size);

				// A 2-by-1 row also goes into the palette slot; regenerating the index gives red
				// 63 at (5, 5).
				editor.Open(Images.Save(folder, "Row.png", Images.Make(2, 1, (x, y) => x == 0 ? Color.FromArgb(200, 120, 40) : Color.Red)));
				editor.Click("generateIndexButton_Click");
				Assert.Equal(63, editor.Preview("indexPreview").GetPixel(5, 5).R);
			}
		}

		[Fact]
		public void PaletteAndIndexNameWhatIsMissing()
		{
			string folder = Images.NewFolder();
			string diffuse = Images.Save(folder, "Noise_Diffuse.png", Images.Make(20, 20, (x, y) => Color.FromArgb(x * 10, y * 10, 0)));
			using (Editor editor = new Editor())
			{
				editor.Click("generateIndexButton_Click");
				editor.Click("generatePaletteButton_Click");
				editor.LoadSet(diffuse);
				editor.Click("generatePaletteButton_Click");

				// Messages follow click order: nothing to index from, no diffuse for the palette,
				// then too many colours from a map whose x * 10 and y * 10 channels give 400
				// distinct colours.
				Assert.Equal(new[] { "Missing palette or diffuse map", "No diffuse map", "Too many colours" }, editor.Messages);
			}
		}
	}
}
