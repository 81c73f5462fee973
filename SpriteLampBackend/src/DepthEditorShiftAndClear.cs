/*
 * Two undoable depth-editor commands: one raises or lowers the depth array in proportion to the
 * current selection, the other zeroes the selection and its texture while keeping a snapshot to
 * restore.
 */
namespace SpriteLampBackend
{
    class DepthEditorShift : DepthEditorCommand
    {
        float amount;
        int width; int height;
        public DepthEditorShift(int width, int height, float amount)
        {
            this.amount = amount;
            this.width = width;
            this.height = height;
        }
        /// <summary>
        /// Each pixel moves by amount times its selection weight, so amount 2 at weight 0.5 adds 1
        /// and unselected pixels (weight 0) stay put; the depth map is rebuilt once after the loop.
        /// </summary>
        public override void ApplyCommand(DepthEditor recipient)
        {
            //Add the amount to the depth map, times the selection value at that pixel
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    recipient.imageProcessor.depthArrays[0][x, y] += (amount * recipient.selectionArray[x, y]);
                }
            }

            recipient.imageProcessor.PopulateDepthMapFromArray();
        }
        /// <summary>
        /// Undo is the exact inverse only while selectionArray still holds the same weights it had
        /// when the command was applied.
        /// </summary>
        public override void UndoCommand(DepthEditor recipient)
        {
            //This is exactly the same as the command above, except we're subtracting instead of adding
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    recipient.imageProcessor.depthArrays[0][x, y] -= (amount * recipient.selectionArray[x, y]);
                }
            }

            recipient.imageProcessor.PopulateDepthMapFromArray();
        }
    }
    class DepthEditorClearSelection : DepthEditorCommand
    {
        int width; int height;
        float[,] oldValues;
        /// <summary>
        /// The snapshot is taken here, so the command must be built before ApplyCommand clears the
        /// selection.
        /// </summary>
        public DepthEditorClearSelection(int width, int height, float[,] existingValues)
        {
            this.width = width;
            this.height = height;
            oldValues = new float[width, height];
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    oldValues[x, y] = existingValues[x, y];
                }
            }
        }
        public override void ApplyCommand(DepthEditor recipient)
        {
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    recipient.selectionArray[x, y] = 0;
                    // The bitmap is painted black pixel by pixel and uploaded in a single
                    // UpdateEntireTexture call afterwards.
                    recipient.selectionTexture.textureBitmap.SetPixel(x, y, System.Drawing.Color.Black);
                }
            }
            recipient.selectionTexture.UpdateEntireTexture();
        }
        //Copy the old values back into the selection array and update the texture
        public override void UndoCommand(DepthEditor recipient)
        {
            recipient.CopySelectionBlock(0, 0, width, height, oldValues);
        }
    }
}
