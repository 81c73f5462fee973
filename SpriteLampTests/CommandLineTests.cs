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
			CLParameters options = new CLParameters(new[] { "-source", front, "-nBend", "3", "-nSave", normals, "-dSave" });
			ImageSet images = new ImageSet(options.GetStringArg("-source"), new SuffixSet());
			ImageProcessor processor = new ImageProcessor(null);
			for (int i = 0; i < 11; i++)
			{
				processor.LoadImage((ImageType)i, images.GetFilenameOfType((ImageType)i, new SuffixSet()), false);
			}
			processor.GenerateNormals(options.GetFloatArg("-nBend", 0.1f, 5.0f), 0, 0, false, false);
			processor.GetBitmapOfType(ImageType.NormalMap).Save(options.GetStringArg("-nSave"));
			processor.GenerateDepthMapFromNormals(50, false, 0.5f);
			Assert.Throws<ArgumentException>(() => options.GetStringArg("-dSave"));
			processor.GetBitmapOfType(ImageType.DepthMap).Save(images.GetFilenameOfType(ImageType.DepthMap, new SuffixSet()));

			using (Bitmap saved = new Bitmap(normals))
			{
				Assert.True(saved.GetPixel(1, 8).R < 100);
			}
			Assert.True(File.Exists(Path.Combine(folder, "Hero_Depth.png")));
		}

		[Fact]
		public void ValuesOutOfRangeUnreadableOrMissingAreRefused()
		{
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
				Assert.Equal(" -nBend 2 -nFlatFix -nFlipY -ndSave", Clipboard.GetText());

				editor.Control<NumericUpDown>("paletteHeightSelector").Value = 16;
				editor.Click("copyPaletteSettingsButton_Click");
				Assert.Equal(" -pHeight 16 -pSave -iSave", Clipboard.GetText());
			}
		}
	}
}
