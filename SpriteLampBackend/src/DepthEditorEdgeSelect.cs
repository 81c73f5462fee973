/*
 * Records one edge-selection edit as an undoable command. Each pixel has two edge flags: one for
 * the edge to its right and one for the edge below it. The constructor copies the current flags
 * into an old and a new grid, and SelectPixel changes only the new grid while growing a bounding
 * box of touched pixels. Finalise crops both grids to that box. ApplyCommand then writes the new
 * block into a DepthEditor and UndoCommand writes back the old one.
 */
namespace SpriteLampBackend
{
	public class DepthEditorEdgeSelect : DepthEditorCommand
	{
		/// <summary>
		/// Before Finalise the offsets are 0 and the size is the full grid. Finalise turns them
		/// into the corner and size of the cropped block.
		/// </summary>
		int xOffset;
		int yOffset;
		int width;
		int height;

		//shrink to fit, while still keeping a copy of the old version so that we can undo and apply
		int xMin;
		int xMax;
		int yMin;
		int yMax;
		bool finalised = false;
		bool empty = false;

		bool[,] oldRight;
		bool[,] newRight;
		bool[,] oldBelow;
		bool[,] newBelow;

		public DepthEditorEdgeSelect(int width, int height, bool[,] existingRight, bool[,] existingBelow)
		{
			this.width = width;
			this.height = height;
			xOffset = 0;
			yOffset = 0;
			// The box starts inverted, with each min at the far edge and each max at 0, so the
			// first touched pixel sets all four bounds.
			xMin = width;
			xMax = 0;
			yMin = height;
			yMax = 0;

			oldRight = new bool[width, height];
			newRight = new bool[width, height];
			oldBelow = new bool[width, height];
			newBelow = new bool[width, height];

			for(int x = 0; x < width; x++)
			{
				for(int y = 0; y < height; y++)
				{
					// Copied element by element, so later changes to the caller's grids do not
					// reach this snapshot.
					oldRight[x, y] = existingRight[x, y];
					newRight[x, y] = existingRight[x, y];
					oldBelow[x, y] = existingBelow[x, y];
					newBelow[x, y] = existingBelow[x, y];
				}
			}
		}

		public bool SelectPixel(int x, int y, bool below, bool enabled)
		{
			// A request that matches the current flag changes nothing and returns that flag. So
			// the result is false only when clearing an edge that is already clear. A real change
			// widens the box and returns true.
			if(below)
			{
				if(newBelow[x, y] == enabled)
				{
					return newBelow[x, y];
				}
			}
			else
			{
				if(newRight[x, y] == enabled)
				{
					return newRight[x, y];
				}
			}

			if(x < xMin)
			{
				xMin = x;
			}
			if(x > xMax)
			{
				xMax = x;
			}
			if(y < yMin)
			{
				yMin = y;
			}
			if(y > yMax)
			{
				yMax = y;
			}

			if(below)
			{
				newBelow[x, y] = enabled;
			}
			else
			{
				newRight[x, y] = enabled;
			}
			return true;
		}

		public void Finalise()
		{
			// A second call returns at once, since the grids are already cropped.
			if(finalised)
			{
				return;
			}
			finalised = true;

			xOffset = xMin;
			yOffset = yMin;
			// Example: changes at x 10..12 and y 5 give offset (10, 5) and a 3×1 block. With
			// nothing touched, xMax - xMin + 1 is 1 - width, which is not positive, so the command
			// becomes empty.
			width = xMax - xMin + 1;
			height = yMax - yMin + 1;

			if(width <= 0 || height <= 0)
			{
				empty = true;
				oldRight = null;
				newRight = null;
				oldBelow = null;
				newBelow = null;
				return;
			}
			empty = false;

			bool[,] oldRightShrunk = new bool[width, height];
			bool[,] newRightShrunk = new bool[width, height];
			bool[,] oldBelowShrunk = new bool[width, height];
			bool[,] newBelowShrunk = new bool[width, height];

			for(int x = 0; x < width; x++)
			{
				for(int y = 0; y < height; y++)
				{
					oldRightShrunk[x, y] = oldRight[x + xOffset, y + yOffset];
					newRightShrunk[x, y] = newRight[x + xOffset, y + yOffset];
					oldBelowShrunk[x, y] = oldBelow[x + xOffset, y + yOffset];
					newBelowShrunk[x, y] = newBelow[x + xOffset, y + yOffset];
				}
			}

			oldRight = oldRightShrunk;
			newRight = newRightShrunk;
			oldBelow = oldBelowShrunk;
			newBelow = newBelowShrunk;
		}

		public override void ApplyCommand(DepthEditor recipient)
		{
			if (!empty)
			{
				recipient.CopyEdgeBlock(xOffset, yOffset, width, height, newRight, newBelow);
			}
		}

		public override void UndoCommand(DepthEditor recipient)
		{
			if (!empty)
			{
				recipient.CopyEdgeBlock(xOffset, yOffset, width, height, oldRight, oldBelow);
			}
		}
	}
}
