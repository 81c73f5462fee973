/*
 * Starts the editor and checks its first rendered frame and the controls' starting states: light
 * swatch, light depth, a disabled save button, no depth editing tab, two shaders.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SpriteLampTests
{
	public class EditorTests
	{
		[Fact]
		public void StartOpensTheWindowWithTheLitPreviewDefaultLightsAndFreeLimits()
		{
			using (Editor editor = new Editor())
			{
				Bitmap frame = editor.Render();
				// Samples one eighth in from opposite corners, e.g. (80, 60) and (560, 420) in a
				// 640 by 480 frame.
				Color nearLight = frame.GetPixel(frame.Width / 8, frame.Height / 8);
				Color farFromLight = frame.GetPixel(frame.Width * 7 / 8, frame.Height * 7 / 8);
				Assert.True(nearLight.R > farFromLight.R + 20, "the blank sprite is lit most near the light");

				Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), editor.Get<Panel>("directLightColourSwatch").BackColor.ToArgb());
				Assert.Equal(-10, editor.Get<TrackBar>("lightDepthAdjuster").Value);
				Assert.False(editor.Get<Button>("saveNormalButton").Enabled);
				Assert.False(editor.Get<TabControl>("mapTabs").TabPages.Contains(editor.Get<TabPage>("depthEditingTab")));
				Assert.Equal(2, editor.Get<ComboBox>("shaderSelector").Items.Count);
			}
		}
	}
}
