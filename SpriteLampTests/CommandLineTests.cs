/*
 * Drives map generation as the command line does: CLParameters parses the options, each map of the
 * set named by -source is loaded into an ImageProcessor, and the results are saved or compared
 * with the editor's. The option readers throw ArgumentException for a missing, unreadable or
 * out-of-range value; the tests check those refusals and, through Option, fall back to defaults.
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
	/// The command line's map generation (behind the pro check) through CLParameters and
	/// ImageProcessor, and the editor's copy of its settings as options.
	/// </summary>
	public class CommandLineTests
	{
		[Fact]
		public void OptionsDriveTheGenerationAndSaveUnderTheGivenNames()
		{
			string folder = Images.NewFolder();
			string front = Images.Dome(folder);
			string normals = Path.Combine(folder, "out_normals.png");
			// -dSave is last, so it has no value after it; the depth map then goes under the set's
			// default name.
			CLParameters options = new CLParameters(new[] { "-source", front, "-nBend", "3", "-nSave", normals, "-dSave" });
			ImageSet images = new ImageSet(options.GetStringArg("-source"), new SuffixSet());
			ImageProcessor processor = new ImageProcessor(null);
			// Tries each of the first 11 map types under its suffixed filename, though Dome writes
			// only five of those files.
			for (int i = 0; i < 11; i++)
			{
				processor.LoadImage((ImageType)i, images.GetFilenameOfType((ImageType)i, new SuffixSet()), false);
			}
			// 3 lies within the 0.1 to 5 range, so it is read as given; the two zeros are the
			// rotation angle and amount, in the order the next test passes them.
			processor.GenerateNormals(options.GetFloatArg("-nBend", 0.1f, 5.0f), 0, 0, false, false);
			processor.GetBitmapOfType(ImageType.NormalMap).Save(options.GetStringArg("-nSave"));
			processor.GenerateDepthMapFromNormals(50, false, 0.5f);
			Assert.Throws<ArgumentException>(() => options.GetStringArg("-dSave"));
			processor.GetBitmapOfType(ImageType.DepthMap).Save(images.GetFilenameOfType(ImageType.DepthMap, new SuffixSet()));

			using (Bitmap saved = new Bitmap(normals))
			{
				// The left column of the dome faces left, so its normal's red falls below the
				// middle value.
				Assert.True(saved.GetPixel(1, 8).R < 100);
			}
			Assert.True(File.Exists(Path.Combine(folder, "Hero_Depth.png")));
		}

		/// <summary>
		/// An option as Program.cs reads it: its own default where the option is left out.
		/// </summary>
		static T Option<T>(Func<T> read, T fallback)
		{
			// Any exception counts as the option being absent, so an unreadable or out-of-range
			// value also gives the fallback.
			try
			{
				return read();
			}
			catch
			{
				return fallback;
			}
		}

		[Fact]
		public void CopiedOptionsGiveTheEditorsNormalAndDepthMaps()
		{
			string front = Images.Dome(Images.NewFolder());
			using (Editor editor = new Editor())
			{
				editor.LoadSet(front);
				editor.Control<NumericUpDown>("rotateAmount").Value = 30;
				editor.Control<NumericUpDown>("rotateDirection").Value = 90;
				editor.Click("generateNormalButton_Click");
				editor.Click("generateDepth_Click");
				editor.Click("copyNormalSettingsButton_Click");
				string copied = Clipboard.GetText();
				editor.Click("copyDepthSettingsButton_Click");
				// Each copied string begins with a space, so joining them keeps the two sets of
				// options apart; RemoveEmptyEntries drops the empty token each leading space would
				// leave.
				CLParameters options = new CLParameters((copied + Clipboard.GetText()).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));

				ImageSet images = new ImageSet(front, new SuffixSet());
				ImageProcessor processor = new ImageProcessor(null);
				for (int i = 0; i < 11; i++)
				{
					processor.LoadImage((ImageType)i, images.GetFilenameOfType((ImageType)i, new SuffixSet()), false);
				}
				// Each fallback applies only when the copied text lacks that option; flags come
				// from HasArgument, so an absent flag means off.
				processor.GenerateNormals(Option(() => options.GetFloatArg("-nBend", 0.1f, 5.0f), 1.0f), Option(() => options.GetFloatArg("-nRotAngle", 0.0f, 360.0f), 0.0f),
					Option(() => options.GetFloatArg("-nRotAmount", 0.0f, 90.0f), 0.0f), options.HasArgument("-nFlatFix"), options.HasArgument("-nFlipY"));
				processor.GenerateDepthMapFromNormals(Option(() => options.GetIntArg("-dRefSteps", 1, 10000), 50), false,
					Option(() => options.GetFloatArg("-dLowFreq", 0.0f, 2.0f), 0.5f));

				foreach (ImageType map in new[] { ImageType.NormalMap, ImageType.DepthMap })
				{
					Bitmap expected = editor.Core.GetCurrentBitmapByType(map), actual = processor.GetBitmapOfType(map);
					for (int x = 0; x < expected.Width; x++)
					{
						for (int y = 0; y < expected.Height; y++)
						{
							Assert.Equal(expected.GetPixel(x, y), actual.GetPixel(x, y));
						}
					}
				}
			}
		}

		[Fact]
		public void ValuesOutOfRangeUnreadableOrMissingAreRefused()
		{
			// -nSave is followed by another option and -iSave ends the list, so neither has a
			// value.
			CLParameters options = new CLParameters(new[] { "-pHeight", "600", "-nBend", "two", "-aoBoxSize", "5", "-nSave", "-iSave" });

			Assert.Equal(5, options.GetIntArg("-aoBoxSize", 1, 100));
			Assert.Equal("Value out of range.", Assert.Throws<ArgumentException>(() => options.GetIntArg("-pHeight", 4, 512)).Message);
			Assert.Throws<ArgumentException>(() => options.GetFloatArg("-nBend", 0.1f, 5.0f));
			Assert.Throws<ArgumentException>(() => options.GetStringArg("-nSave"));
			Assert.Throws<ArgumentException>(() => options.GetStringArg("-iSave"));
			Assert.Throws<ArgumentException>(() => options.GetFloatArg("-dLowFreq", 0, 2));
			Assert.True(options.HasArgument("-iSave"));
			Assert.False(options.HasArgument("-aSave"));
		}

		[Fact]
		public void CopySettingsPutsTheOptionsOnTheClipboard()
		{
			using (Editor editor = new Editor())
			{
				editor.Control<NumericUpDown>("normalZMultiplier").Value = 2;
				editor.Control<CheckBox>("flipYCheck").Checked = true;
				editor.Control<ComboBox>("normalMapSaveSelection").SelectedIndex = 2;
				editor.Click("copyNormalSettingsButton_Click");
				// -nFlatFix appears though the test never sets it, so it comes from the window's
				// starting state; selection index 2 gives -ndSave.
				Assert.Equal(" -nBend 2 -nFlatFix -nFlipY -ndSave", Clipboard.GetText());

				editor.Control<NumericUpDown>("paletteHeightSelector").Value = 16;
				editor.Click("copyPaletteSettingsButton_Click");
				Assert.Equal(" -pHeight 16 -pSave -iSave", Clipboard.GetText());
			}
		}
	}
}
