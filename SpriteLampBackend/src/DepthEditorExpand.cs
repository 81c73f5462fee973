/*
 * Grows the values in the constructor and keeps the grid before and after, so ApplyCommand and
 * UndoCommand only copy one of them over the recipient's whole width-by-height selection block.
 */
using System;

namespace SpriteLampBackend
{
	/// <summary>
	/// Grows the selection into the four neighbours of each selected pixel, never across an edge.
	/// A grown pixel takes its neighbour's value less degradeAmount, and no pixel gets lower.
	/// </summary>
	public class DepthEditorExpand : DepthEditorCommand
	{
		int width;
		int height;
		float[,] oldValues;
		float[,] newValues;

		public DepthEditorExpand(int width, int height, float[,] existingValues, EdgeArray edges, int pixels, float degradeAmount)
		{
			this.width = width;
			this.height = height;
			oldValues = (float[,])existingValues.Clone();
			newValues = (float[,])existingValues.Clone();
			for (int i = 0; i < pixels; i++)
			{
				// Reading neighbours from this snapshot keeps each pass to one step; without it, a
				// value could run along a whole row in one pass. With degradeAmount 0.1, a 1.0
				// gives 0.9 beside it, then 0.8 a pixel further on the next pass.
				float[,] source = (float[,])newValues.Clone();
				for (int x = 0; x < width; x++)
				{
					for (int y = 0; y < height; y++)
					{
						float grown = newValues[x, y];
						if (x > 0 && !edges.edgeRight[x - 1, y]) { grown = Math.Max(grown, source[x - 1, y] - degradeAmount); }
						if (x < width - 1 && !edges.edgeRight[x, y]) { grown = Math.Max(grown, source[x + 1, y] - degradeAmount); }
						if (y > 0 && !edges.edgeBelow[x, y - 1]) { grown = Math.Max(grown, source[x, y - 1] - degradeAmount); }
						if (y < height - 1 && !edges.edgeBelow[x, y]) { grown = Math.Max(grown, source[x, y + 1] - degradeAmount); }
						newValues[x, y] = grown;
					}
				}
			}
			// isEmpty stays true only if no cell changed.
			isEmpty = true;
			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					if (newValues[x, y] != oldValues[x, y])
					{
						isEmpty = false;
					}
				}
			}
		}

		public override void ApplyCommand(DepthEditor recipient)
		{
			recipient.CopySelectionBlock(0, 0, width, height, newValues);
		}

		public override void UndoCommand(DepthEditor recipient)
		{
			recipient.CopySelectionBlock(0, 0, width, height, oldValues);
		}
	}
}
