/*
 * Drives the editor's lit preview through its form handlers and backend calls, then checks
 * rendered bitmaps. It covers placing the light by mouse, the orbit animations, switching shaders,
 * every lighting control, camera pan, zoom and reset, screenshot and GIF output, and saved default
 * lighting. Most tests build a lit sprite with LoadLitDome in a new folder, change one thing and
 * render. They then compare pixels, or an Editor.Difference score against a threshold. Each test
 * uses its own Editor in a using block; the last opens two in a row so that lighting saved by the
 * first is read by the second.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SpriteLampBackend;
using Xunit;

namespace SpriteLampTests
{
	/// <summary>
	/// The lit preview and its controls, screenshots, GIFs and the default light settings.
	/// </summary>
	public class PreviewTests
	{
		[Fact]
		public void LightFollowsTheCursorWhileTheLeftButtonIsHeld()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadLitDome(folder);
				// The light is placed in preview pixels, so the test reads the GL control's size
				// and puts the light at a quarter and then three quarters of its width, on the
				// middle row.
				int width = editor.Control<OpenTK.GLControl>("glWindow").Width;
				int height = editor.Control<OpenTK.GLControl>("glWindow").Height;

				// Pressing the left button places the light; the move made while the button is
				// still held, and the release, carry it across to the right.
				editor.Mouse("previewWindow_MouseDown", MouseButtons.Left, width / 4, height / 2);
				Bitmap lightOnLeft = editor.Render();
				editor.Mouse("previewWindow_MouseMove", MouseButtons.Left, width * 3 / 4, height / 2);
				editor.Mouse("previewWindow_MouseUp", MouseButtons.Left, width * 3 / 4, height / 2);
				Bitmap lightOnRight = editor.Render();

				// The columns at 3/8 and 5/8 of the width lie between the two light positions, and
				// each must be more than 20 levels of red brighter when the light is on its side.
				Assert.True(lightOnLeft.GetPixel(width * 3 / 8, height / 2).R > lightOnRight.GetPixel(width * 3 / 8, height / 2).R + 20);
				Assert.True(lightOnRight.GetPixel(width * 5 / 8, height / 2).R > lightOnLeft.GetPixel(width * 5 / 8, height / 2).R + 20);
			}
		}

		[Fact]
		public void OrbitEntriesDriveTheirAnimations()
		{
			using (Editor editor = new Editor())
			{
				ComboBox animation = editor.Control<ComboBox>("lightAnimationSelector");
				// Index 1 of the animation list gives the vertical orbit and index 2 the
				// horizontal one, with 30 frames stepped before each check of the light position.
				animation.SelectedIndex = 1;
				editor.Lighting.StepFrame(30);
				Assert.Equal(AnimationType.VerticalOrbit, editor.Lighting.selectedAnimation);
				Assert.Equal(1.0f, editor.Lighting.lightPosition.Z, 3);

				animation.SelectedIndex = 2;
				editor.Lighting.StepFrame(30);
				Assert.Equal(AnimationType.HorizontalOrbit, editor.Lighting.selectedAnimation);
				// Under the horizontal orbit the depth slider is relabelled as a Y position, and
				// the expected Z is 1.5·cos(π/6), about 1.299, checked to three decimal places.
				Assert.Equal("Light Y position:", editor.Control<Label>("lightDepthLabel").Text);
				Assert.Equal(-1.0f, editor.Lighting.lightPosition.Y, 3);
				Assert.Equal(1.5 * Math.Cos(Math.PI / 6), editor.Lighting.lightPosition.Z, 3);
			}
		}

		[Fact]
		public void EveryShaderCompilesAndEachListEntryDrawsDifferently()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadLitDome(folder);
				// The palette and index map are generated before the renders, so the cel palette
				// shader at index 1 has both to draw with.
				editor.Click("generatePaletteButton_Click");
				editor.Click("generateIndexButton_Click");
				Bitmap phong = editor.Render();
				editor.Control<ComboBox>("shaderSelector").SelectedIndex = 1;
				Bitmap celPalette = editor.Render();

				Assert.True(Editor.Difference(phong, celPalette) > 25);
				string log = editor.Get<string>("outputLogText");
				// Splitting on the marker gives one more piece than there are matches, so
				// subtracting one counts the shader outputs; there must be seven, and the log must
				// not contain "error" in any letter case.
				Assert.Equal(7, log.Split(new[] { "Shader output for" }, StringSplitOptions.None).Length - 1);
				Assert.DoesNotContain("error", log.ToLowerInvariant());
			}
		}

		[Fact]
		public void EachPreviewControlChangesThePicture()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadLitDome(folder);
				editor.Mouse("previewWindow_MouseDown", MouseButtons.Left, 100, 100);
				editor.Mouse("previewWindow_MouseUp", MouseButtons.Left, 100, 100);
				// Setting TrackBar.Value in code does not raise Scroll, so this helper calls the
				// Scroll handler by name after each change. Toggling a CheckBox in code does raise
				// CheckedChanged, so check needs no such call.
				Action<string, int> slide = (name, value) =>
				{
					editor.Control<TrackBar>(name).Value = value;
					editor.Click(name + "_Scroll");
				};
				Action<string> check = name => editor.Control<CheckBox>(name).Checked = !editor.Control<CheckBox>(name).Checked;
				// The steps run in order on one picture and are never undone, so each builds on
				// the ones before; cel levels, for example, comes after cel shading is switched
				// on.
				var steps = new (string, Action)[]
				{
					("direct light colour", () => editor.Core.SetDirectLightColour(Color.Red)),
					("upper ambient colour", () => editor.Core.SetUpperAmbientColour(Color.Blue)),
					("lower ambient colour", () => editor.Core.SetLowerAmbientColour(Color.Green)),
					("background colour", () => editor.Core.SetBackgroundColour(Color.Yellow)),
					("gloss from specular alpha", () => check("glossFromMapCheck")),
					("light depth", () => slide("lightDepthAdjuster", -2)),
					("wrap", () => slide("lightWrap", 10)),
					("attenuation", () => slide("attentuationAdjuster", 30)),
					("cel shading", () => check("celShadingCheck")),
					("cel levels", () => editor.Control<NumericUpDown>("celShadingLevels").Value = 2),
					("shadows", () => check("shadowCheck")),
					("depth amplification", () => slide("depthAmplification", 20)),
					("AO strength", () => slide("aoSlider", 20)),
					("tiling", () => { check("tileCheckBox"); editor.Mouse("previewWindow_MouseWheel", MouseButtons.None, 0, 0, 200); }),
					("rotation", () => slide("yRotationSlider", 40)),
					("draw as mesh", () => check("drawAsMeshCheck")),
				};
				Bitmap before = editor.Render();
				foreach ((string name, Action step) in steps)
				{
					step();
					Bitmap after = editor.Render();
					// Each render is compared with the one just before it, not with the first, and
					// the step's name is the assertion message, so a failure names the control
					// that left the picture unchanged.
					Assert.True(Editor.Difference(before, after) > 5, name);
					before = after;
				}
			}
		}

		[Fact]
		public void MousePansAndZoomsAndResetCameraReturns()
		{
			using (Editor editor = new Editor())
			{
				Bitmap start = editor.Render();
				// The fifth argument carries the wheel amount for the zoom; the right-button drag
				// that follows pans.
				editor.Mouse("previewWindow_MouseWheel", MouseButtons.None, 0, 0, 60);
				Bitmap zoomed = editor.Render();
				editor.Mouse("previewWindow_MouseDown", MouseButtons.Right, 100, 100);
				editor.Mouse("previewWindow_MouseMove", MouseButtons.Right, 300, 200);
				editor.Mouse("previewWindow_MouseUp", MouseButtons.Right, 300, 200);
				Bitmap panned = editor.Render();
				editor.Click("resetCameraButton_Click");
				Bitmap reset = editor.Render();

				Assert.True(Editor.Difference(start, zoomed) > 25);
				Assert.True(Editor.Difference(zoomed, panned) > 25);
				// Reset must give back the first render exactly, with a difference of zero,
				// undoing both the zoom and the pan.
				Assert.Equal(0, Editor.Difference(start, reset));
			}
		}

		[Fact]
		public void ScreenshotRendersTheLitSpriteAtItsOwnSize()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadLitDome(folder, 32);
				string file = editor.Core.GetCustomFilename("_Render", "png");
				Assert.Equal(Path.Combine(folder, "Hero_Render.png"), file);
				// lastSaveClick decides what SaveAs writes, so it is set to the light render
				// before saving under the name derived from the loaded set.
				editor.Set("lastSaveClick", ImageType.LightRender);
				editor.SaveAs(file);

				using (Bitmap render = new Bitmap(file))
				{
					// The saved render has the 32-pixel size passed to LoadLitDome, not the size
					// of the preview window.
					Assert.Equal(new Size(32, 32), render.Size);
					Assert.True(render.GetPixel(16, 16).R > render.GetPixel(16, 16).B, "the orange diffuse shows");
				}

				// The texture is built from an 8×8 bitmap that is then swapped for a 4×2 one.
				// After the upload and the read back, the bitmap keeps the 4×2 size and its blue
				// pixels, so the round trip follows the current bitmap, not the one given to the
				// constructor.
				Texture texture = new Texture(Images.Make(8, 8, (x, y) => Color.Red)) { textureBitmap = Images.Make(4, 2, (x, y) => Color.Blue) };
				texture.UpdateEntireTexture();
				texture.UpdateBitmapFromVRAM();
				Assert.Equal(new Size(4, 2), texture.textureBitmap.Size);
				Assert.Equal(Color.Blue.ToArgb(), texture.textureBitmap.GetPixel(3, 1).ToArgb());
			}
		}

		[Fact]
		public void OutputGifRecordsThirtyLoopingFramesOfTheOrbitingLight()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadLitDome(folder, 32);
				string file = editor.Core.GetCustomFilename("_Preview", "gif");
				editor.Set("lastSaveClick", ImageType.GifPreview);
				editor.SaveAs(file);
				// With GifPreview saved, frames are recorded as they are rendered: 31 passes, each
				// stepping the light two frames, give the 30 frames asserted below.
				for (int frame = 0; frame <= 30; frame++)
				{
					editor.Lighting.StepFrame(2);
					editor.Render();
				}

				using (var gif = SixLabors.ImageSharp.Image.Load<SixLabors.ImageSharp.PixelFormats.Rgba32>(file))
				{
					Assert.Equal(30, gif.Frames.Count);
					// In GIF metadata a repeat count of 0 means loop forever, and frame delay is
					// in hundredths of a second, so each frame lasts 70 ms. Frames 0 and 15 must
					// differ at (100,100) because the light has moved.
					Assert.Equal(0, SixLabors.ImageSharp.MetadataExtensions.GetGifMetadata(gif.Metadata).RepeatCount);
					Assert.Equal(7, SixLabors.ImageSharp.MetadataExtensions.GetGifMetadata(gif.Frames[3].Metadata).FrameDelay);
					Assert.NotEqual(gif.Frames[0][100, 100], gif.Frames[15][100, 100]);
				}
			}
		}

		[Fact]
		public void SavedDefaultLightingComesBackAfterARestartAndOnReset()
		{
			using (Editor editor = new Editor())
			{
				// The first editor changes the direct colour and three sliders, calling each
				// Scroll handler so the values reach the lighting, then saves them as the
				// defaults.
				editor.Core.SetDirectLightColour(Color.FromArgb(10, 20, 30));
				editor.Control<TrackBar>("lightWrap").Value = 7;
				editor.Click("lightWrap_Scroll");
				editor.Control<TrackBar>("lightDepthAdjuster").Value = -15;
				editor.Click("lightDepthAdjuster_Scroll");
				editor.Control<TrackBar>("attentuationAdjuster").Value = 24;
				editor.Click("attentuationAdjuster_Scroll");
				editor.Click("saveDefaultLighting_Click");
			}
			// keepLightingSettings lets the second editor start from the saved defaults, which the
			// next four asserts read back from the controls.
			using (Editor editor = new Editor(keepLightingSettings: true))
			{
				Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), editor.Control<Panel>("directLightColourSwatch").BackColor.ToArgb());
				Assert.Equal(7, editor.Control<TrackBar>("lightWrap").Value);
				Assert.Equal(-15, editor.Control<TrackBar>("lightDepthAdjuster").Value);
				Assert.Equal(24, editor.Control<TrackBar>("attentuationAdjuster").Value);

				// Wrap and attenuation are changed here without their Scroll handlers. The asserts
				// after the reset therefore show that resetting rewrites the controls as well as
				// the lighting values, and that it restores the saved defaults.
				editor.Core.SetDirectLightColour(Color.White);
				editor.Control<TrackBar>("lightWrap").Value = 1;
				editor.Control<TrackBar>("attentuationAdjuster").Value = 2;
				editor.Click("resetLightsButton_Click");
				Assert.Equal(24, editor.Control<TrackBar>("attentuationAdjuster").Value);
				Assert.Equal(Color.FromArgb(10, 20, 30), editor.Lighting.directLightColour);
				Assert.Equal(7, editor.Lighting.lightWrap);
				Assert.Equal(1.5f, editor.Lighting.lightZPos, 3);
			}
		}
	}
}
