using System;
using System.Linq;

namespace SpriteLampBackend
{
    /// <summary>
    /// Abstract class for DepthEditor, mainly because DepthEditor will need to point to a list of these.
    /// Lets the depth editor call a method without having to know exactly what type it's being given.
    /// </summary>
    public abstract class DepthEditorCommand
    {
        public bool isEmpty;
        // All subclasses have this method, and when it is called, they will do something to a recipient.
        // That something can vary, but they are basically just a vehicle
        // to call a method on a DepthEditor object.
        public abstract void ApplyCommand(DepthEditor recipient);
        public abstract void UndoCommand(DepthEditor recipient);
    }
    /// <summary>
    /// A command set to "Select" that takes a rectangle and makes it into a recipient for another DepthEditorCommand.
    /// "Select" doesn't actually modify the DepthEditor's buffer at all, it's more it figures out what the dimensions of subsequent commands
    /// will be, so they can be rotated and stuff.
    /// </summary>
    public class DepthEditorSelect : DepthEditorCommand
    {
        // Offsets are for the intended upper-left corner of the selection.
        private int xOffset;
        private int yOffset;
        private int width;
        private int height;

        // These are offsets from the intened upper-left, as opposed to offsets from the buffer.
        private int xMin;
        private int xMax;
        private int yMin;
        private int yMax;
        // After finalising, it's done, and doesn't update anymore. Because of course, why would it.
        private bool finalised;
        // Empty if it never selected anything, don't overwrite the DepthEditor with that when undoing or redoing.
        private bool empty;
        // Two value buffers: before and after the selection.
        private float[,] oldValues;
        private float[,] newValues;

        // Variables for depth falloff, only if depthFalloff > 0.
        private float originDepth;
        private float depthFalloff;
        

        public DepthEditorSelect(int width, int height, float[,] existingValues, float depthFalloff, float originDepth)
        {
            this.width = width;
            this.height = height;
            xOffset = 0;
            yOffset = 0;
            // Min starts past the far edge and max at zero, so an untouched selection gives a
            // width or height of zero or less in Finalise.
            xMin = width;
            xMax = 0;
            yMin = height;
            yMax = 0;
            // Both buffers start as full copies of the editor's values; Finalise crops them to the
            // touched rectangle.
            oldValues = new float[width, height];
            newValues = new float[width, height];
            for (int xx = 0; xx < width; xx++) {
                for (int yy = 0; yy < height; yy++) {
                    oldValues[xx, yy] = existingValues[xx, yy];
                    newValues[xx, yy] = existingValues[xx, yy];
                }
            }
            this.depthFalloff = depthFalloff;
            this.originDepth = originDepth;
        }
        /// <summary>
        /// Actually does the selecting. Returns the new selection level.
        /// </summary>
        /// <param name="x">X value to be selected.</param>
        /// <param name="y">y value to be selected.</param>
        /// <param name="selectionLevel">Max selection level, or min if negative.</param>
        /// <param name="thisDepthVal">Value dictating what depth this pixel is (for falloff.)</param>
        /// <returns></returns>
        public float SelectPixel(int x, int y, float selectionLevel, float thisDepthVal) {
            // Don't do anything if finalised.
            if(finalised) {
                // Returns 0 rather than the stored value once finalised, since the buffers may
                // have been cropped or dropped.
                return 0;
            }

            bool negated = false;
            if (selectionLevel < 0) {
                negated = true;
            }
            if (depthFalloff > 0) {
                float depthVal = Math.Abs(thisDepthVal - originDepth);
                if (depthVal > depthFalloff) {
                    // Early-out here if it doesn't make sense to do a calculation.
                    return newValues[x, y];
                }
                // Linear falloff: with depthFalloff 0.5 and a depth 0.25 away from the origin,
                // depthMult is 0.5 and the level is halved.
                float depthMult = 1.0f - depthVal / depthFalloff;
                selectionLevel *= depthMult;
            }
            // A negative level is shifted up by one after the falloff, so -1 means fully deselect
            // (0), -0.25 means pull down to 0.75, and pixels farther in depth are pulled down less.
            if (negated) {
                selectionLevel++;
            }
            // Values only ever move one way per stroke: a negative level lowers pixels above it, a
            // positive one raises pixels below it, and the bounds grow only for pixels that
            // change.
            if (negated) {
                if (newValues[x, y] > selectionLevel) {
                    if (x < xMin) xMin = x;
                    if (x > xMax) xMax = x;
                    if (y < yMin) yMin = y;
                    if (y > yMax) yMax = y;
                    newValues[x, y] = selectionLevel;
                    return newValues[x, y];
                }
            } else {
                if (newValues[x, y] < selectionLevel) {
                    if (x < xMin) xMin = x;
                    if (x > xMax) xMax = x;
                    if (y < yMin) yMin = y;
                    if (y > yMax) yMax = y;
                    newValues[x, y] = selectionLevel;
                    return newValues[x, y];
                }
            }
            return newValues[x, y];

        }

        // Copy data then set over. Shoot. Hope the garbage collector's working fine!
        public void Finalise() {
            if (finalised) return;
            finalised = true;
            xOffset = xMin;
            yOffset = yMin;
            // Bounds are inclusive: xMin 3 and xMax 7 give a width of 5.
            width = xMax - xMin + 1;
            height = yMax - yMin + 1;
            // Nothing gets selected? Shoot. Do nothing.
            if (width <= 0 || height <= 0) {
                empty = true;
                oldValues = null;
                newValues = null;
                return;
            }
            empty = false;
            float[,] newOldValues = new float[width, height];
            float[,] newNewValues = new float[width, height];
            for (int xx = 0; xx < width; xx++) {
                for (int yy = 0; yy < height; yy++) {
                    // xOffset and yOffset now hold the crop origin, so the cropped arrays are
                    // indexed from the touched rectangle's corner.
                    newOldValues[xx, yy] = oldValues[xOffset + xx, yOffset + yy];
                    newNewValues[xx, yy] = newValues[xOffset + xx, yOffset + yy];
                }
            }
            oldValues = newOldValues;
            newValues = newNewValues;
        }

        public override void ApplyCommand(DepthEditor recipient) {
            // Shoot. Basically tell the DepthEditor to copy the selection block.
            if (!empty) recipient.CopySelectionBlock(xOffset, yOffset, width, height, newValues);
        }
        public override void UndoCommand(DepthEditor recipient) {
            // Undo writes back the values saved before the stroke over the same rectangle.
            if (!empty) recipient.CopySelectionBlock(xOffset, yOffset, width, height, oldValues);
        }

        
    }
}
