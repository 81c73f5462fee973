/*
 * Exercises backend features behind the free version's check by calling editor.Core directly. It
 * covers the combined normal-depth and normal-opacity maps, saving a set of ticked maps, and
 * anisotropy from a flow map. It also covers depth-editing selection, edges and undo, depth
 * generation bounded by edges, and several image sets played as a flip book. Two helpers turn a
 * cell of a square sprite into a window pixel and click there. This lets the selection and edge
 * tests work in sprite cells while the core receives window coordinates. Most tests start from a
 * 16-pixel LoadLitDome and check single cells of arrays and bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SpriteLampBackend;
using Xunit;

namespace SpriteLampTests
{
	/// <summary>
	/// What the free version keeps behind its check (the buttons stay off or hidden), reached
	/// through the backend's own calls.
	/// </summary>
	public class ProVersionTests
	{
		[Fact]
		public void DepthGenerationFillsTheNormalDepthSlotAndSavesEachFlavour()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadLitDome(folder, 16);
				editor.Core.SaveCurrentImageByType(ImageType.NormalDepthMap);
				editor.Core.SaveCurrentImageByType(ImageType.NormalOpacityMap);

				using (Bitmap normalDepth = new Bitmap(Path.Combine(folder, "Hero_NormalDepth.png")))
				using (Bitmap normalOpacity = new Bitmap(Path.Combine(folder, "Hero_NormalOpacity.png")))
				using (Bitmap depth = new Bitmap(editor.Core.GetCurrentBitmapByType(ImageType.DepthMap)))
				{
					// The normal-depth map carries depth in its alpha, matching the depth map's
					// red at the centre and near the left rim, and keeps the normal map's red in
					// its own red channel.
					Assert.Equal(depth.GetPixel(8, 8).R, normalDepth.GetPixel(8, 8).A);
					Assert.Equal(depth.GetPixel(2, 8).R, normalDepth.GetPixel(2, 8).A);
					Assert.Equal(editor.Core.GetCurrentBitmapByType(ImageType.NormalMap).GetPixel(2, 8).R, normalDepth.GetPixel(2, 8).R);
					// The normal-opacity map takes its alpha from the sprite's opacity: opaque at
					// the centre and transparent at the corner.
					Assert.Equal(255, normalOpacity.GetPixel(8, 8).A);
					Assert.Equal(0, normalOpacity.GetPixel(0, 0).A);
				}
			}
		}

		[Fact]
		public void SaveOutputSetWritesTheTickedMapsUnderTheirDefaultNames()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadLitDome(folder, 16);
				editor.Click("generatePaletteButton_Click");
				editor.Click("generateIndexButton_Click");
				// The palette and index map are generated first and every save box is ticked, so
				// each of the seven maps has content to write.
				foreach (string box in new[] { "saveNormalsCheck", "saveDepthCheck", "saveAOCheck", "savePaletteCheck", "saveIndexMapCheck", "saveNormalOpacityCheck", "saveNormalDepthCheck" })
				{
					editor.Control<CheckBox>(box).Checked = true;
				}
				editor.Call("SaveImageSet");

				foreach (string suffix in new[] { "_Normal", "_Depth", "_AO", "_Palette", "_Index", "_NormalOpacity", "_NormalDepth" })
				{
					Assert.True(File.Exists(Path.Combine(folder, "Hero" + suffix + ".png")), suffix);
				}
				// None of the ticked boxes covers anisotropy, so no Aniso file may appear.
				Assert.False(File.Exists(Path.Combine(folder, "Hero_Aniso.png")));
			}
		}

		[Fact]
		public void AnisotropyFollowsTheFlowMap()
		{
			string folder = Images.NewFolder();
			// The flow map's red rises by 16 per column, from 0 to 240 across 16 pixels; the 10×10
			// Odd set uses the same ramp.
			Images.Save(folder, "Hair_Flow.png", Images.Make(16, 16, (x, y) => Color.FromArgb(x * 16, 0, 0)));
			string odd = Images.Save(folder, "Odd_Flow.png", Images.Make(10, 10, (x, y) => Color.FromArgb(x * 16, 0, 0)));
			using (Editor editor = new Editor())
			{
				// This first attempt, with no set loaded, adds no message; the attempt on the Odd
				// set adds the only one, so Messages holds a single entry.
				editor.Core.AttemptAnisotropyGeneration();
				editor.LoadSet(odd);
				editor.Core.AttemptAnisotropyGeneration();
				Assert.Equal(new[] { "No flow map" }, editor.Messages);
				Assert.Equal(Color.Black.ToArgb(), editor.Preview("anisotropyPreview").GetPixel(5, 5).ToArgb());

				editor.LoadSet(Path.Combine(folder, "Hair_Flow.png"));
				// With one expansion iteration, the centre pixel's red is 127 and its green lies
				// 127 from the middle, that is 0 or 254.
				editor.Core.anisotropyExpansionIterations = 1;
				editor.Core.AttemptAnisotropyGeneration();
				Bitmap anisotropy = editor.Preview("anisotropyPreview");
				Assert.Equal(127, anisotropy.GetPixel(8, 8).R);
				Assert.Equal(127, Math.Abs(anisotropy.GetPixel(8, 8).G - 127));
				editor.Core.SaveCurrentImageByType(ImageType.AnisotropyMap);
				// Saving by type names the file after the loaded set, Hair, with the Aniso suffix,
				// in the set's folder.
				Assert.True(File.Exists(Path.Combine(folder, "Hair_Aniso.png")));
			}
		}

		/// <summary>
		/// The window pixel over the middle of a cell of a square sprite of the given size.
		/// </summary>
		static Point PixelOfCell(Editor editor, int cellX, int cellY, int size, float alongX = 0.5f)
		{
			Size window = editor.Control<OpenTK.GLControl>("glWindow").Size;
			// The cell centre becomes a coordinate from −1 to 1 with y growing upwards. Example:
			// size 16, cell (6,8) gives x = 6.5/16·2−1 = −0.1875 and y = 1−8.5/16·2 = −0.0625.
			// alongX moves the point within the cell, and 0.9 puts it near the right side.
			float x = (cellX + alongX) / size * 2 - 1;
			float y = 1 - (cellY + 0.5f) / size * 2;
			float aspect = (float)window.Width / window.Height;
			// The sprite is taken to fill the window's height, centred across a width of twice the
			// aspect ratio, and y is flipped to downward rows. Example: in a 400×300 window,
			// aspect 1.333, the cell above maps to pixel (171, 159).
			return new Point((int)((x + aspect) / (2 * aspect) * window.Width), (int)((1 - (y + 1) / 2) * window.Height));
		}

		static void ClickCell(Editor editor, int cellX, int cellY, int size, float alongX = 0.5f)
		{
			// The core receives the same pixel twice with button 0, the last argument false and
			// then true, which the tests below use as one click.
			Point pixel = PixelOfCell(editor, cellX, cellY, size, alongX);
			editor.Core.ReceiveMouseButton(pixel.X, pixel.Y, 0, false);
			editor.Core.ReceiveMouseButton(pixel.X, pixel.Y, 0, true);
		}

		[Fact]
		public void DepthEditingSelectsGrowsAndShiftsUpToTheEdgesAndUndoes()
		{
			string folder = Images.NewFolder();
			string halves = Images.Save(Images.NewFolder(), "Halves.png", Images.Make(16, 16, (x, y) => x < 8 ? Color.Red : Color.Blue));
			using (Editor editor = new Editor())
			{
				editor.LoadLitDome(folder, 16);
				// The halves image replaces the dome's diffuse, so colour edges at threshold 50
				// lie only on the red-blue border.
				editor.Core.LoadImageOfType(halves, ImageType.DiffuseMap);
				editor.Core.SetDepthEditingState(true);
				editor.Core.GetEdgesFromDiffuseColour(50, false);
				DepthEditor depthEditor = editor.Lighting.imageProcessor.depthEditor;
				Assert.True(Enumerable.Range(0, 16).All(y => depthEditor.edgeArray.edgeRight[7, y]), "the colour border is an edge");
				// Counting every right and below edge gives 16, one per row at column 7, so no
				// other edge was found.
				Assert.Equal(16, Enumerable.Range(0, 16).SelectMany(x => Enumerable.Range(0, 16).Select(y => depthEditor.edgeArray.edgeRight[x, y] || depthEditor.edgeArray.edgeBelow[x, y])).Count(edge => edge));

				editor.Core.SetSolidPaintingRadius(3);
				editor.Core.SetPaintingFalloffDistance(1);
				// With solid radius 3 and falloff 1, the brush at cell 6 reaches cell 7 at full
				// strength but stops at the edge before cell 8. Cell 2, four cells away (3 + 1),
				// gets 0.
				ClickCell(editor, 6, 8, 16);
				Assert.Equal(1.0f, depthEditor.selectionArray[7, 8]);
				Assert.Equal(0.0f, depthEditor.selectionArray[8, 8]);
				Assert.Equal(0.0f, depthEditor.selectionArray[2, 8]);

				float[,] painted = (float[,])depthEditor.selectionArray.Clone();
				// Expanding by 0.25 lifts cell 2 to 0.75 but still does not cross the edge at cell
				// 8.
				editor.Core.ExpandSelection(0.25f);
				Assert.Equal(0.75f, depthEditor.selectionArray[2, 8]);
				Assert.Equal(0.0f, depthEditor.selectionArray[8, 8]);

				float depthBefore = editor.Lighting.imageProcessor.depthArrays[0][7, 8];
				float depthOutside = editor.Lighting.imageProcessor.depthArrays[0][8, 8];
				// A forward shift of 0.5 adds the full 0.5 where the selection is 1 and nothing
				// where it is 0.
				editor.Core.ShiftSelectionForward(0.5f);
				Assert.Equal(depthBefore + 0.5f, editor.Lighting.imageProcessor.depthArrays[0][7, 8], 4);
				Assert.Equal(depthOutside, editor.Lighting.imageProcessor.depthArrays[0][8, 8], 4);

				editor.Core.UndoDepthCommand();
				Assert.Equal(depthBefore, editor.Lighting.imageProcessor.depthArrays[0][7, 8], 4);
				// A second shift followed by two undos removes that shift and then the expansion,
				// restoring the selection cloned before expanding; two redos replay them in order.
				editor.Core.ShiftSelectionForward(0.5f);
				editor.Core.UndoDepthCommand();
				editor.Core.UndoDepthCommand();
				Assert.Equal(depthBefore, editor.Lighting.imageProcessor.depthArrays[0][7, 8], 4);
				Assert.Equal(painted, depthEditor.selectionArray);
				editor.Core.RedoDepthCommand();
				Assert.Equal(0.75f, depthEditor.selectionArray[2, 8]);
				editor.Core.RedoDepthCommand();
				Assert.Equal(depthBefore + 0.5f, editor.Lighting.imageProcessor.depthArrays[0][7, 8], 4);
				Assert.True(editor.Core.HasDepthBeenEdited());
			}
		}

		[Fact]
		public void DeselectingWithDepthFalloffPullsFartherDepthsDownLess()
		{
			using (Editor editor = new Editor())
			{
				editor.LoadLitDome(Images.NewFolder(), 16);
				editor.Core.SetDepthEditingState(true);
				DepthEditor depthEditor = editor.Lighting.imageProcessor.depthEditor;
				float[,] depth = editor.Lighting.imageProcessor.depthArrays[0];
				// Depth falloff is off while the radius-20 brush at full intensity selects the
				// whole sprite, so cell (4,8) starts at 1.
				editor.Core.DisableFalloffByDepth();
				editor.Core.SetPaintingIntensity(1);
				editor.Core.SetSolidPaintingRadius(20);
				ClickCell(editor, 8, 8, 16);
				Assert.Equal(1.0f, depthEditor.selectionArray[4, 8]);

				editor.Core.SetSolidPaintingRadius(6);
				editor.Core.SetPaintingIntensity(-0.5f);
				// The depth falloff is twice the depth gap between the centre and cell (4,8),
				// which lies within the radius of 6. The centre loses the full 0.5 and drops to
				// 0.5, while cell (4,8), halfway through the falloff, loses 0.25 and keeps 0.75.
				editor.Core.SetFalloffByDepth(2 * Math.Abs(depth[8, 8] - depth[4, 8]));
				ClickCell(editor, 8, 8, 16);
				Assert.Equal(0.5f, depthEditor.selectionArray[8, 8], 3);
				Assert.Equal(0.75f, depthEditor.selectionArray[4, 8], 3);
			}
		}

		[Fact]
		public void EdgesArePaintedErasedDetectedAndRidOfSpecks()
		{
			string folder = Images.NewFolder();
			// The silhouette is white in rows 0 to 3 and black below, so its border lies on the
			// lower side of row 3.
			Images.Save(folder, "Hero_Silhouette.png", Images.Make(16, 16, (x, y) => y < 4 ? Color.White : Color.Black));
			using (Editor editor = new Editor())
			{
				editor.LoadLitDome(folder, 16);
				editor.Core.SetDepthEditingState(true);
				DepthEditor depthEditor = editor.Lighting.imageProcessor.depthEditor;

				editor.Core.SetDepthEditorMode(DepthEditMode.PaintEdges);
				// Clicking at 0.9 across cell (10,10) lands near its right side, so painting sets
				// that cell's right edge, which the edge map draws in pure red.
				ClickCell(editor, 10, 10, 16, 0.9f);
				Assert.True(depthEditor.edgeArray.edgeRight[10, 10]);
				Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), depthEditor.edgeArray.edgeMap.textureBitmap.GetPixel(10, 10).ToArgb());
				editor.Core.SetDepthEditorMode(DepthEditMode.RemoveEdges);
				ClickCell(editor, 10, 10, 16, 0.9f);
				Assert.False(depthEditor.edgeArray.edgeRight[10, 10]);
				// Edge removal is an undoable command like the depth changes, so undo brings the
				// painted edge back.
				editor.Core.UndoDepthCommand();
				Assert.True(depthEditor.edgeArray.edgeRight[10, 10]);

				editor.Core.GetEdgesFromSilhouette(20, false);
				Assert.True(Enumerable.Range(0, 16).All(x => depthEditor.edgeArray.edgeBelow[x, 3]));
				editor.Core.RemoveEdgeSpecks();
				Assert.False(depthEditor.edgeArray.edgeRight[10, 10], "a lone piece is a speck");
				Assert.True(depthEditor.edgeArray.edgeBelow[5, 3], "the silhouette's border stays");

				// Edges from diffuse alpha run round the dome's transparent corners, checked at
				// the top-left and top-right cells.
				editor.Core.GetEdgesFromDiffuseAlpha(false);
				Assert.True(depthEditor.edgeArray.edgeRight[0, 0] && depthEditor.edgeArray.edgeBelow[15, 0], "round the transparent corners");
				editor.Core.ClearAllEdges();
				Assert.False(depthEditor.edgeArray.edgeBelow[5, 3]);
			}
		}

		[Fact]
		public void DepthGenerationCanStopAtEdges()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadLitDome(folder, 16);
				// The depth generated with no edges is cloned first, so the regeneration that
				// respects edges found from the normals can be compared with it.
				float[,] free = (float[,])editor.Lighting.imageProcessor.depthArrays[0].Clone();
				editor.Core.SetDepthEditingState(true);
				editor.Core.GetEdgesFromNormals(1.0f, false);
				editor.Core.depthGenRespectsEdges = true;
				editor.Core.AttemptDepthGeneration();

				Assert.NotEqual(free, editor.Lighting.imageProcessor.depthArrays[0]);
			}
		}

		[Fact]
		public void SeveralImageSetsLoadTogetherAndPlayAsAFlipBook()
		{
			string first = Images.NewFolder();
			Images.Save(first, "Walk1_Diffuse.png", Images.Make(8, 8, (x, y) => Color.Red));
			Images.Save(first, "Walk2_Diffuse.png", Images.Make(8, 8, (x, y) => Color.Blue));
			using (Editor editor = new Editor())
			{
				// Clearing first leaves only the two Walk sets in the list, named without their
				// _Diffuse suffix, and the last one loaded, Walk2, is shown.
				editor.Core.ClearImageSets();
				editor.Core.LoadMultipleImageSets(new List<string> { Path.Combine(first, "Walk1_Diffuse.png"), Path.Combine(first, "Walk2_Diffuse.png") });
				Assert.Equal(new object[] { "Walk1", "Walk2" }, editor.Control<ListBox>("imageSetList").Items.Cast<object>().ToArray());
				Assert.Equal(Color.Blue.ToArgb(), editor.Preview("diffusePreview").GetPixel(1, 1).ToArgb());

				// AdvanceFrame has an event handler's signature and is called with no sender; each
				// call switches to the other set, wrapping from Walk2 to Walk1 and back.
				editor.Core.AdvanceFrame(null, EventArgs.Empty);
				Assert.Equal(Color.Red.ToArgb(), editor.Preview("diffusePreview").GetPixel(1, 1).ToArgb());
				editor.Core.AdvanceFrame(null, EventArgs.Empty);
				Assert.Equal(Color.Blue.ToArgb(), editor.Preview("diffusePreview").GetPixel(1, 1).ToArgb());

				editor.Control<ListBox>("imageSetList").SelectedIndex = 0;
				editor.Control<CheckBox>("saveAllImagesCheck").Checked = true;
				// Message boxes are answered Yes, and saving all images with the first set
				// selected leaves Walk1 on show after the single prompt.
				editor.AnswerMessageBoxes(DialogResult.Yes);
				editor.Click("saveSetButton_Click");
				Assert.Equal(new[] { "Save image set output?" }, editor.Messages);
				Assert.Equal(Color.Red.ToArgb(), editor.Preview("diffusePreview").GetPixel(1, 1).ToArgb());
			}
		}
	}
}
