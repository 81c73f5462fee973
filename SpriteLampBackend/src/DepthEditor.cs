/*
 * Keeps an editable selection mask and a grid of edge flags over a width by height image, and
 * turns mouse strokes and one-shot operations into undoable commands. A mouse press picks a
 * command by mode. Each mouse position feeds that command a painted blob or an edge toggle, and
 * the release finalises it and pushes it onto commandStack. The one-shot operations build and
 * record their own command, applying it where needed. lastCommand points at the newest applied
 * command: Undo and Redo move it through commandStack, and recording a new command cuts off
 * anything past it. Every change also redraws the matching texture bitmap and uploads it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace SpriteLampBackend
{
	public class DepthEditor
	{
		public int width;
		public int height;
		/// <summary>
		/// Radius in grid cells painted at full strength; together with blobFalloffDistance it
		/// bounds the area one mouse position can touch.
		/// </summary>
		public int solidBlobSize;
		/// <summary>
		/// Extra distance past solidBlobSize over which a blob fades linearly to zero.
		/// </summary>
		public int blobFalloffDistance;
		/// <summary>
		/// Passed to each new selection stroke together with the depth under the click.
		/// </summary>
		public float falloffByDepth;
		/// <summary>
		/// Scales the strength of every painted cell before it is handed to the stroke.
		/// </summary>
		public float selectionLevel;
		public DepthEditMode currentMode;
		/// <summary>
		/// Greyscale view of selectionArray: a cell value v is drawn as grey level (int)(v * 255).
		/// </summary>
		public Texture selectionTexture;
		public List<DepthEditorCommand> commandStack;
		/// <summary>
		/// Selection strength per pixel, indexed [x, y].
		/// </summary>
		public float[,] selectionArray;
		/// <summary>
		/// Command built by the current mouse stroke or by the last one-shot operation;
		/// ReceiveMousePosition chooses its branch from the type of this command.
		/// </summary>
		private DepthEditorCommand currentCommand;
		/// <summary>
		/// Index in commandStack of the newest applied command, where -1 means none is applied;
		/// entries after it have been undone and can be redone.
		/// </summary>
		private int lastCommand;
		public ImageProcessor imageProcessor;
		public EdgeArray edgeArray;

		/// <summary>
		/// Starts in selection painting with a 5 cell solid radius, a 5 cell falloff and full
		/// selection level; the selection texture starts black to match the all-zero selection
		/// array.
		/// </summary>
		public DepthEditor (int width, int height, ImageProcessor imageProcessor)
		{
			this.width = width;
			this.height = height;
			this.imageProcessor = imageProcessor;

			currentMode = DepthEditMode.PaintSelection;
			solidBlobSize = 5;
			blobFalloffDistance = 5;
			selectionLevel = 1.0f;
			selectionArray = new float[width, height];
			edgeArray = new EdgeArray(width, height);
			commandStack = new List<DepthEditorCommand>();
			lastCommand = -1;

			Bitmap texture = new Bitmap(width, height);
			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					texture.SetPixel(x, y, Color.Black);
				}
			}

			selectionTexture = new Texture(texture);
		}

		/// <summary>
		/// Uses CompareTo and checks max before min, so when min is above max the result is min.
		/// </summary>
		public static T Clamp<T>(T value, T min, T max) where T : System.IComparable<T>
		{
			T result = value;
			if (value.CompareTo(max) > 0)
				result = max;
			if (value.CompareTo(min) < 0)
				result = min;
			return result;
		}

		/// <summary>
		/// Applies the current stroke at one mouse position in view coordinates, where y runs from
		/// -1 at the bottom to 1 at the top and x runs from -aspectRatio to aspectRatio. A
		/// selection stroke paints a round blob that cannot spread across marked edges, and an edge
		/// stroke sets or clears the edge nearest the pointer. If currentCommand is neither kind,
		/// nothing happens.
		/// </summary>
		public void ReceiveMousePosition(Vector2 position)
		{
			int selectX;
			int selectY;

			//Lock to grid coords for less fuzzy depth blob
			float aspectRatio = (float)width / (float)height;
			// For a 200 by 100 image aspectRatio is 2, so x = 0 maps to (0 + 2) / 4 * 200 = 100,
			// and y = 1 maps to row 0, the top row.
			float position_gridspace_x = ((position.X + aspectRatio) / (aspectRatio * 2.0f)) * width;
			float position_gridspace_y = ((-position.Y + 1.0f) / 2.0f) * height;

			position_gridspace_x = Clamp(position_gridspace_x, 0, width);
			position_gridspace_y = Clamp(position_gridspace_y, 0, height);

			// The float can equal width or height at the far border, so the integer cell is
			// clamped again to the last valid index; the edge branch uses the float's fraction, so
			// the float is kept.
			selectX = (int)(position_gridspace_x);
			selectY = (int)(position_gridspace_y);

			selectX = selectX >= 0 ? selectX : 0;
			selectY = selectY >= 0 ? selectY : 0;
			selectX = selectX < width ? selectX : width - 1;
			selectY = selectY < height ? selectY : height - 1;

			DepthEditorSelect selection_command = currentCommand as DepthEditorSelect;
			DepthEditorEdgeSelect edge_command = currentCommand as DepthEditorEdgeSelect;

			if (selection_command != null)
			{
				// Bounding box of the blob, solidBlobSize + blobFalloffDistance cells in each
				// direction (10 with the defaults), clipped to the image.
				int select_bounds_x0 = selectX - solidBlobSize - blobFalloffDistance;
				int select_bounds_x1 = selectX + solidBlobSize + blobFalloffDistance;
				int select_bounds_y0 = selectY - solidBlobSize - blobFalloffDistance;
				int select_bounds_y1 = selectY + solidBlobSize + blobFalloffDistance;

				select_bounds_x0 = Clamp(select_bounds_x0, 0, width - 1);
				select_bounds_x1 = Clamp(select_bounds_x1, 0, width - 1);
				select_bounds_y0 = Clamp(select_bounds_y0, 0, height - 1);
				select_bounds_y1 = Clamp(select_bounds_y1, 0, height - 1);

				// For each cell in the box, index 0 counts horizontal steps and index 1 counts
				// vertical steps along the best path found from the clicked cell; keeping the two
				// apart lets a straight-line distance be computed afterwards.
				int[,,] distances = new int[select_bounds_x1 - select_bounds_x0 + 1, select_bounds_y1 - select_bounds_y0 + 1, 2];

				//Initialise distances
				for (int x = 0; x < select_bounds_x1 - select_bounds_x0 + 1; x++)
				{
					for (int y = 0; y < select_bounds_y1 - select_bounds_y0 + 1; y++)
					{
						// 10000 marks a cell as unreached; its distance then lies far past the
						// blob radius, so the cell is left unpainted.
						distances[x, y, 0] = 10000;
						distances[x, y, 1] = 10000;
					}
				}
				distances[selectX - select_bounds_x0, selectY - select_bounds_y0, 0] = 0;
				distances[selectX - select_bounds_x0, selectY - select_bounds_y0, 1] = 0;

				List<Coordinate> nextTiles;
				List<Coordinate> tiles = new List<Coordinate>();
				tiles.Add(new Coordinate(selectX, selectY));

				// Number of frontier passes, the blob radius times about the square root of two:
				// with the defaults (int)(10 * 1.41) = 14. Cells that need more steps, for example
				// to get around an edge, stay unreached.
				int loopCycles = (int)((solidBlobSize + blobFalloffDistance) * 1.41f);

				// Breadth-wise flood fill. Each pass takes the cells improved in the previous pass
				// and tries their four neighbours, and a neighbour is updated only when the path
				// through the current cell has fewer total steps.
				for (int i = 0; i < loopCycles; i++)
				{
					nextTiles = tiles;
					tiles = new List<Coordinate>();

					foreach (Coordinate current in nextTiles)
					{
						Coordinate coordUp = new Coordinate(current.x, current.y - 1);
						Coordinate coordDown = new Coordinate(current.x, current.y + 1);
						Coordinate coordLeft = new Coordinate(current.x - 1, current.y);
						Coordinate coordRight = new Coordinate(current.x + 1, current.y);

						int currentDistance = distances[current.x - select_bounds_x0, current.y - select_bounds_y0, 0] + distances[current.x - select_bounds_x0, current.y - select_bounds_y0, 1] + 1;

						//check coordUp
						if (coordUp.y >= select_bounds_y0 && !edgeArray.edgeBelow[coordUp.x, coordUp.y])
						{
							int upDistance = distances[coordUp.x - select_bounds_x0, coordUp.y - select_bounds_y0, 0] + distances[coordUp.x - select_bounds_x0, coordUp.y - select_bounds_y0, 1];
							if (currentDistance < upDistance)
							{
								// A vertical move adds one to the vertical count and carries the
								// horizontal count over.
								distances[coordUp.x - select_bounds_x0, coordUp.y - select_bounds_y0, 0] = distances[current.x - select_bounds_x0, current.y - select_bounds_y0, 0];
								distances[coordUp.x - select_bounds_x0, coordUp.y - select_bounds_y0, 1] = distances[current.x - select_bounds_x0, current.y - select_bounds_y0, 1] + 1;
								tiles.Add(coordUp);
							}
						}
						//check coordDown
						if (coordDown.y <= select_bounds_y1 && !edgeArray.edgeBelow[current.x, current.y])
						{
							int downDistance = distances[coordDown.x - select_bounds_x0, coordDown.y - select_bounds_y0, 0] + distances[coordDown.x - select_bounds_x0, coordDown.y - select_bounds_y0, 1];
							if (currentDistance < downDistance)
							{
								distances[coordDown.x - select_bounds_x0, coordDown.y - select_bounds_y0, 0] = distances[current.x - select_bounds_x0, current.y - select_bounds_y0, 0];
								distances[coordDown.x - select_bounds_x0, coordDown.y - select_bounds_y0, 1] = distances[current.x - select_bounds_x0, current.y - select_bounds_y0, 1] + 1;
								tiles.Add(coordDown);
							}
						}
						//check coordLeft
						if (coordLeft.x >= select_bounds_x0 && !edgeArray.edgeRight[coordLeft.x, coordLeft.y])
						{
							int leftDistance = distances[coordLeft.x - select_bounds_x0, coordLeft.y - select_bounds_y0, 0] + distances[coordLeft.x - select_bounds_x0, coordLeft.y - select_bounds_y0, 1];
							if (currentDistance < leftDistance)
							{
								// A horizontal move adds one to the horizontal count and carries
								// the vertical count over.
								distances[coordLeft.x - select_bounds_x0, coordLeft.y - select_bounds_y0, 0] = distances[current.x - select_bounds_x0, current.y - select_bounds_y0, 0] + 1;
								distances[coordLeft.x - select_bounds_x0, coordLeft.y - select_bounds_y0, 1] = distances[current.x - select_bounds_x0, current.y - select_bounds_y0, 1];
								tiles.Add(coordLeft);
							}
						}
						//check coordRight
						if (coordRight.x <= select_bounds_x1 && !edgeArray.edgeRight[current.x, current.y])
						{
							int rightDistance = distances[coordRight.x - select_bounds_x0, coordRight.y - select_bounds_y0, 0] + distances[coordRight.x - select_bounds_x0, coordRight.y - select_bounds_y0, 1];
							if (currentDistance < rightDistance)
							{
								distances[coordRight.x - select_bounds_x0, coordRight.y - select_bounds_y0, 0] = distances[current.x - select_bounds_x0, current.y - select_bounds_y0, 0] + 1;
								distances[coordRight.x - select_bounds_x0, coordRight.y - select_bounds_y0, 1] = distances[current.x - select_bounds_x0, current.y - select_bounds_y0, 1];
								tiles.Add(coordRight);
							}
						}
					}
				}

				for (int x = 0; x < select_bounds_x1 - select_bounds_x0 + 1; x++)
				{
					for (int y = 0; y < select_bounds_y1 - select_bounds_y0 + 1; y++)
					{
						// Straight-line distance from the step counts: a cell reached by 3
						// horizontal and 4 vertical steps is 5 away.
						float horizontalSteps = distances[x, y, 0];
						float verticalSteps = distances[x, y, 1];
						float cartesianDistance = (float)Math.Sqrt(horizontalSteps * horizontalSteps + verticalSteps * verticalSteps);

						// Inside the solid radius the full selectionLevel is offered to the stroke
						// along with the cell's depth from the first depth array; SelectPixel's
						// return value is what gets stored and drawn.
						if (cartesianDistance < solidBlobSize)
						{
							float fulfillment = 1.0f; 
							fulfillment = selection_command.SelectPixel(select_bounds_x0 + x, select_bounds_y0 + y, fulfillment * this.selectionLevel, imageProcessor.depthArrays[0][select_bounds_x0 + x, select_bounds_y0 + y]);

							selectionArray[select_bounds_x0 + x, select_bounds_y0 + y] = fulfillment;

							int alpha = (int)(fulfillment * 255.0f);
							selectionTexture.textureBitmap.SetPixel(select_bounds_x0 + x, select_bounds_y0 + y, Color.FromArgb(alpha, alpha, alpha));
						}
						else if (cartesianDistance < solidBlobSize + blobFalloffDistance)
						{
							// Linear fade from 1 at solidBlobSize to 0 at the outer radius: with 5
							// and 5, a distance of 7.5 gives 1 - 2.5 / 5 = 0.5. Cells past the
							// outer radius keep their previous value.
							float linearFulfillment = 1.0f - ((cartesianDistance - solidBlobSize) / blobFalloffDistance);
							linearFulfillment = selection_command.SelectPixel(select_bounds_x0 + x, select_bounds_y0 + y, linearFulfillment * this.selectionLevel, imageProcessor.depthArrays[0][select_bounds_x0 + x, select_bounds_y0 + y]);

							selectionArray[select_bounds_x0 + x, select_bounds_y0 + y] = linearFulfillment;

							int alpha = (int)(linearFulfillment * 255.0f);
							selectionTexture.textureBitmap.SetPixel(select_bounds_x0 + x, select_bounds_y0 + y, Color.FromArgb(alpha, alpha, alpha));
						}
					}
				}

				selectionTexture.UpdateEntireTexture();
			}
			else if (edge_command != null)
			{
				// RemoveEdges clears edges and every other mode reaching this branch sets them.
				bool selectState = true;
				if (this.currentMode == DepthEditMode.RemoveEdges)
				{
					selectState = false;
				}

				// Fraction of the pointer within its cell, from 0 at the top or left side to near
				// 1 at the bottom or right side; the outer thirds pick an edge on that axis and
				// the middle third picks none.
				float rem_y = position_gridspace_y - selectY;
				float rem_x = position_gridspace_x - selectX;

				if (selectState)
				{
					// When painting, a pointer in a corner region (outer third on both axes) is
					// ignored, because it would set a horizontal and a vertical edge at once; when
					// clearing, both edges may be removed.
					if (rem_y > 0.67f || rem_y < 0.33f)
					{
						if (rem_x > 0.67f || rem_x < 0.33f)
						{
							//Don't allow only selecting point
							return;
						}
					}
				}

				// The lower third marks this cell's bottom edge, and the upper third marks the
				// bottom edge of the cell above, skipped on the top row. The change is written
				// into edgeArray and also passed to the stroke, with true meaning a below edge.
				if (rem_y > 0.67f)
				{
					edgeArray.edgeBelow[selectX, selectY] = (selectState);
					edge_command.SelectPixel(selectX, selectY, true, selectState);
				}
				else if (rem_y < 0.33f && selectY - 1 >= 0)
				{
					edgeArray.edgeBelow[selectX, selectY - 1] = (selectState);
					edge_command.SelectPixel(selectX, selectY - 1, true, selectState);
				}

				// The same choice for the right edge, of this cell or of the cell to its left.
				if (rem_x > 0.67f)
				{
					edgeArray.edgeRight[selectX, selectY] = (selectState);
					edge_command.SelectPixel(selectX, selectY, false, selectState);
				}
				else if (rem_x < 0.33f && selectX - 1 >= 0)
				{
					edgeArray.edgeRight[selectX - 1, selectY] = (selectState);
					edge_command.SelectPixel(selectX - 1, selectY, false, selectState);
				}

				// Redraws this cell and the cells to its left and above, the only cells whose
				// flags can have changed: red shows a right edge and green shows a below edge.
				int red = edgeArray.edgeRight[selectX, selectY] ? 255 : 0;
				int green = edgeArray.edgeBelow[selectX, selectY] ? 255 : 0;
				edgeArray.edgeMap.textureBitmap.SetPixel(selectX, selectY, Color.FromArgb(red, green, 0));
				if (selectX >= 1)
				{
					red = edgeArray.edgeRight[selectX - 1, selectY] ? 255 : 0;
					green = edgeArray.edgeBelow[selectX - 1, selectY] ? 255 : 0;
					edgeArray.edgeMap.textureBitmap.SetPixel(selectX - 1, selectY, 
                                                             Color.FromArgb(red, green, 0));
				}
				if (selectY >= 1)
				{
					red = edgeArray.edgeRight[selectX, selectY - 1] ? 255 : 0;
					green = edgeArray.edgeBelow[selectX, selectY - 1] ? 255 : 0;
					edgeArray.edgeMap.textureBitmap.SetPixel(selectX, selectY - 1, 
                                                             Color.FromArgb(red, green, 0));
				}

				edgeArray.edgeMap.UpdateEntireTexture();
			}
		}

		/// <summary>
		/// Writes a blockWidth by blockHeight array into selectionArray with its top-left at
		/// (xOffset, yOffset), redraws those cells in grey and uploads only that rectangle. Nothing
		/// is clamped, so the block must lie inside the image and data must be at least that size.
		/// </summary>
		public void CopySelectionBlock(int xOffset, int yOffset, int blockWidth, int blockHeight, float[,] data)
		{
			for (int x = 0; x < blockWidth; x++)
			{
				for (int y = 0; y < blockHeight; y++)
				{
					selectionArray[x + xOffset, y + yOffset] = data[x, y];

					int alpha = (int)(data[x, y] * 255.0f);
					selectionTexture.textureBitmap.SetPixel(x + xOffset, y + yOffset, Color.FromArgb(alpha, alpha, alpha));
				}
			}

			selectionTexture.UpdateTexturePiece(xOffset, yOffset, blockWidth, blockHeight);
		}

		/// <summary>
		/// Edge counterpart of CopySelectionBlock: writes both flags for each cell of a rectangle,
		/// redraws them in the red and green coding and uploads only that rectangle.
		/// </summary>
		public void CopyEdgeBlock(int xOffset, int yOffset, int blockWidth, int blockHeight, bool[,] edgesRight, bool[,] edgesBelow)
		{
			for (int x = 0; x < blockWidth; x++)
			{
				for (int y = 0; y < blockHeight; y++)
				{
					edgeArray.edgeRight[x + xOffset, y + yOffset] = edgesRight[x, y];
					edgeArray.edgeBelow[x + xOffset, y + yOffset] = edgesBelow[x, y];

					int red = edgesRight[x, y] ? 255 : 0;
					int green = edgesBelow[x, y] ? 255 : 0;
					edgeArray.edgeMap.textureBitmap.SetPixel(x + xOffset, y + yOffset, Color.FromArgb(red, green, 0));
				}
			}

			edgeArray.edgeMap.UpdateTexturePiece(xOffset, yOffset, blockWidth, blockHeight);
		}

		/// <summary>
		/// Starts a stroke by choosing the command type from currentMode and then applying the
		/// first position. The command must be set before ReceiveMousePosition is called, because
		/// that method branches on its type; in any other mode currentCommand stays as it was.
		/// </summary>
		public void LeftMouseClick(Vector2 position)
		{
			int x, y;
			float aspectRatio = (float)width / (float)height;
			// Same mapping as in ReceiveMousePosition, clamped only as an integer because the
			// fraction is not used here.
			x = (int)((position.X + aspectRatio) / (aspectRatio * 2.0f) * width);
			y = (int)((-position.Y + 1.0f) / 2.0f * height);

			x = x >= 0 ? x : 0;
			y = y >= 0 ? y : 0;
			x = x < width ? x : width - 1;
			y = y < height ? y : height - 1;

			if (currentMode == DepthEditMode.PaintSelection)
			{
				// The selection stroke receives the depth under the clicked cell and
				// falloffByDepth.
				currentCommand = new DepthEditorSelect(width, height, selectionArray, this.falloffByDepth, imageProcessor.depthArrays[0][x, y]);
			}
			else if (currentMode == DepthEditMode.PaintEdges || currentMode == DepthEditMode.RemoveEdges)
			{
				currentCommand = new DepthEditorEdgeSelect(width, height, edgeArray.edgeRight, edgeArray.edgeBelow);
			}

			ReceiveMousePosition(position);
		}

		/// <summary>
		/// Ends a stroke: finalises the command, drops any undone commands and records it as the
		/// newest. It is not applied again, because the stroke has already changed the editor
		/// state.
		/// </summary>
		public void LeftMouseRelease()
		{
			DepthEditorSelect selection_command = currentCommand as DepthEditorSelect;
			DepthEditorEdgeSelect edge_command = currentCommand as DepthEditorEdgeSelect;

			if (selection_command != null)
			{
				selection_command.Finalise();
			}
			else if (edge_command != null)
			{
				edge_command.Finalise();
			}

			// Example: with five commands and lastCommand at 2 after two undos, indices 3 and 4
			// are removed (5 - 2 - 1 = 2 entries), the stroke is added at index 3 and lastCommand
			// becomes 3.
			if (lastCommand != commandStack.Count - 1)
			{
				commandStack.RemoveRange(lastCommand + 1, commandStack.Count - lastCommand - 1);
			}
			commandStack.Add(currentCommand);
			lastCommand = commandStack.Count - 1;
		}

		/// <summary>
		/// Reverts the command at lastCommand and steps the index back; at -1 nothing is applied
		/// and the call returns. The command stays on the stack for Redo.
		/// </summary>
		public void Undo()
		{
			if(lastCommand == -1)
			{
				return;
			}

			commandStack[lastCommand].UndoCommand(this);
			lastCommand--;
		}

		/// <summary>
		/// Re-applies the next undone command, and does nothing when lastCommand is already the
		/// newest.
		/// </summary>
		public void Redo()
		{
			if(lastCommand == commandStack.Count - 1)
			{
				return;
			}

			lastCommand++;
			commandStack[lastCommand].ApplyCommand(this);
		}

		/// <summary>
		/// Grows the selection one step through DepthEditorExpand, using edgeArray and
		/// degradeAmount. An empty expansion is not recorded, so it adds no undo step. Otherwise
		/// the command is recorded first and then applied, whereas strokes change state before they
		/// are recorded.
		/// </summary>
		public void ExpandSelection(float degradeAmount)
		{
			DepthEditorExpand expandCommand = new DepthEditorExpand(width, height, selectionArray, edgeArray, 1, degradeAmount);
			if (expandCommand.isEmpty)
			{
				return;
			}

			currentCommand = expandCommand;
			// When lastCommand is already the last index the count is 0, so RemoveRange removes
			// nothing.
			commandStack.RemoveRange(lastCommand + 1, commandStack.Count - lastCommand - 1);
			commandStack.Add(currentCommand);
			lastCommand = commandStack.Count - 1;
			currentCommand.ApplyCommand(this);
		}

		/// <summary>
		/// These one-shot commands, like a stroke, discard the undone commands past lastCommand first.
		/// </summary>
		public void ShiftSelection(float amount)
		{
			// Shifts the selection by amount through DepthEditorShift; there is no emptiness
			// check, so the command is always recorded and applied.
			DepthEditorShift shiftCommand = new DepthEditorShift(width, height, amount);
			currentCommand = shiftCommand;
			commandStack.RemoveRange(lastCommand + 1, commandStack.Count - lastCommand - 1);
			commandStack.Add(currentCommand);
			lastCommand = commandStack.Count - 1;
			currentCommand.ApplyCommand(this);
		}

		public void ClearSelection()
		{
			// Built from the current selectionArray, then recorded and applied.
			DepthEditorClearSelection clearCommand = new DepthEditorClearSelection(width, height, selectionArray);

			currentCommand = clearCommand;
			commandStack.RemoveRange(lastCommand + 1, commandStack.Count - lastCommand - 1);
			commandStack.Add(currentCommand);
			lastCommand = commandStack.Count - 1;
			currentCommand.ApplyCommand(this);
		}

		public void FindDiffuseAlphaEdges(Bitmap diffuse, bool useSelection)
		{
			// Adds edges found in the diffuse map's alpha to the current edges as one undoable
			// step. The command is built from the edge arrays before the merge, and detection gets
			// selectionArray as a mask only when useSelection is true, null otherwise.
			DepthEditorEdgeSelect edge_command = new DepthEditorEdgeSelect(width, height, edgeArray.edgeRight, edgeArray.edgeBelow);

			EdgeArray diffuseEdges = new EdgeArray(width, height);
			diffuseEdges.CreateFromDiffuseMapAlpha(diffuse, useSelection ? selectionArray : null);
			edgeArray.AddOtherEdgeArray(diffuseEdges);

			// Each cell's two flags are passed to the command after the merge, and only cells for
			// which SelectPixel returns true are redrawn. The command is then finalised and
			// recorded without ApplyCommand, because the merge already changed edgeArray.
			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					bool anySet = false;
					anySet |= edge_command.SelectPixel(x, y, true, edgeArray.edgeBelow[x, y]);
					anySet |= edge_command.SelectPixel(x, y, false, edgeArray.edgeRight[x, y]);

					if (anySet)
					{
						//Set edge pixel at same tile
						int red = edgeArray.edgeRight[x, y] ? 255 : 0;
						int green = edgeArray.edgeBelow[x, y] ? 255 : 0;

						edgeArray.edgeMap.textureBitmap.SetPixel(x, y, Color.FromArgb(red, green, 0));
					}
				}
			}

			edgeArray.edgeMap.UpdateEntireTexture();
			edge_command.Finalise();

			currentCommand = edge_command;
			commandStack.RemoveRange(lastCommand + 1, commandStack.Count - lastCommand - 1);
			commandStack.Add(currentCommand);
			lastCommand = commandStack.Count - 1;
		}

		/// <summary>
		/// Same sequence as FindDiffuseAlphaEdges, with edges found in the diffuse colours using an
		/// integer threshold.
		/// </summary>
		public void FindDiffuseEdges(Bitmap diffuse, int threshold, bool useSelection)
		{
			DepthEditorEdgeSelect edge_command = new DepthEditorEdgeSelect(width, height, edgeArray.edgeRight, edgeArray.edgeBelow);

			EdgeArray diffuseEdges = new EdgeArray(width, height);
			diffuseEdges.CreateFromDiffuseMap(diffuse, threshold, useSelection ? selectionArray : null);
			edgeArray.AddOtherEdgeArray(diffuseEdges);

			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					bool anySet = false;
					anySet |= edge_command.SelectPixel(x, y, true, edgeArray.edgeBelow[x, y]);
					anySet |= edge_command.SelectPixel(x, y, false, edgeArray.edgeRight[x, y]);

					if (anySet)
					{
						//Set edge pixel at same tile
						int red = edgeArray.edgeRight[x, y] ? 255 : 0;
						int green = edgeArray.edgeBelow[x, y] ? 255 : 0;

						edgeArray.edgeMap.textureBitmap.SetPixel(x, y, Color.FromArgb(red, green, 0));
					}
				}
			}

			edgeArray.edgeMap.UpdateEntireTexture();
			edge_command.Finalise();

			currentCommand = edge_command;
			commandStack.RemoveRange(lastCommand + 1, commandStack.Count - lastCommand - 1);
			commandStack.Add(currentCommand);
			lastCommand = commandStack.Count - 1;
		}

		/// <summary>
		/// Same sequence, with edges found in a silhouette image using an integer threshold.
		/// </summary>
		public void FindSilhouetteEdges(Bitmap silhouette, int threshold, bool useSelection)
		{
			DepthEditorEdgeSelect edge_command = new DepthEditorEdgeSelect(width, height, edgeArray.edgeRight, edgeArray.edgeBelow);

			EdgeArray silhouetteEdges = new EdgeArray(width, height);
			silhouetteEdges.CreateFromSilhouette(silhouette, threshold, useSelection ? selectionArray : null);
			edgeArray.AddOtherEdgeArray(silhouetteEdges);

			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					bool anySet = false;
					anySet |= edge_command.SelectPixel(x, y, true, edgeArray.edgeBelow[x, y]);
					anySet |= edge_command.SelectPixel(x, y, false, edgeArray.edgeRight[x, y]);

					if (anySet)
					{
						//Set edge pixel at same tile
						int red = edgeArray.edgeRight[x, y] ? 255 : 0;
						int green = edgeArray.edgeBelow[x, y] ? 255 : 0;

						edgeArray.edgeMap.textureBitmap.SetPixel(x, y, Color.FromArgb(red, green, 0));
					}
				}
			}

			edgeArray.edgeMap.UpdateEntireTexture();
			edge_command.Finalise();

			currentCommand = edge_command;
			commandStack.RemoveRange(lastCommand + 1, commandStack.Count - lastCommand - 1);
			commandStack.Add(currentCommand);
			lastCommand = commandStack.Count - 1;
		}

		/// <summary>
		/// Same sequence, with edges found in a normal map using a float threshold.
		/// </summary>
		public void FindNormalEdges(Bitmap normals, float threshold, bool useSelection)
		{
			DepthEditorEdgeSelect edge_command = new DepthEditorEdgeSelect(width, height, edgeArray.edgeRight, edgeArray.edgeBelow);

			EdgeArray normalEdges = new EdgeArray(width, height);
			normalEdges.CreateFromNormalMap(normals, threshold, useSelection ? selectionArray : null);
			edgeArray.AddOtherEdgeArray(normalEdges);

			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					bool anySet = false;
					anySet |= edge_command.SelectPixel(x, y, true, edgeArray.edgeBelow[x, y]);
					anySet |= edge_command.SelectPixel(x, y, false, edgeArray.edgeRight[x, y]);

					if (anySet)
					{
						//Set edge pixel at same tile
						int red = edgeArray.edgeRight[x, y] ? 255 : 0;
						int green = edgeArray.edgeBelow[x, y] ? 255 : 0;

						edgeArray.edgeMap.textureBitmap.SetPixel(x, y, Color.FromArgb(red, green, 0));
					}
				}
			}

			edgeArray.edgeMap.UpdateEntireTexture();
			edge_command.Finalise();

			currentCommand = edge_command;
			commandStack.RemoveRange(lastCommand + 1, commandStack.Count - lastCommand - 1);
			commandStack.Add(currentCommand);
			lastCommand = commandStack.Count - 1;
		}

		public void ClearAllEdges()
		{
			// The command is built from the old arrays; edgeArray is then replaced by a new, empty
			// one. Each cell's flags are reported as false, the new edge map is painted black and
			// uploaded, and the finalised command is recorded without being applied.
			DepthEditorEdgeSelect edge_command = new DepthEditorEdgeSelect(width, height, edgeArray.edgeRight, edgeArray.edgeBelow);

			edgeArray = new EdgeArray(width, height);

			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					edge_command.SelectPixel(x, y, true, false);
                    edge_command.SelectPixel(x, y, false, false);
					edgeArray.edgeMap.textureBitmap.SetPixel(x, y, Color.Black);
				}
			}

			edgeArray.edgeMap.UpdateEntireTexture();
			edge_command.Finalise();

			currentCommand = edge_command;
			commandStack.RemoveRange(lastCommand + 1, commandStack.Count - lastCommand - 1);
			commandStack.Add(currentCommand);
			lastCommand = commandStack.Count - 1;
		}

		public void RemoveSpecks()
		{
			// edgeArray.RemoveSpecks receives the command and changes the edges; afterwards each
			// cell is reported and redrawn the same way as in the edge detection methods, and the
			// finalised command is recorded.
			DepthEditorEdgeSelect edge_command = new DepthEditorEdgeSelect(width, height, edgeArray.edgeRight, edgeArray.edgeBelow);

			edgeArray.RemoveSpecks(edge_command);

			edgeArray.UpdateTexture();

			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					bool anySet = false;
					anySet |= edge_command.SelectPixel(x, y, true, edgeArray.edgeBelow[x, y]);
					anySet |= edge_command.SelectPixel(x, y, false, edgeArray.edgeRight[x, y]);

					if (anySet)
					{
						//Set edge pixel at same tile
						int red = edgeArray.edgeRight[x, y] ? 255 : 0;
						int green = edgeArray.edgeBelow[x, y] ? 255 : 0;

						edgeArray.edgeMap.textureBitmap.SetPixel(x, y, Color.FromArgb(red, green, 0));
					}
				}
			}

			edgeArray.edgeMap.UpdateEntireTexture();
			edge_command.Finalise();

			currentCommand = edge_command;
			commandStack.RemoveRange(lastCommand + 1, commandStack.Count - lastCommand - 1);
			commandStack.Add(currentCommand);
			lastCommand = commandStack.Count - 1;
		}
	}
}
