/*
 * Collects up to a fixed number of Bitmap frames and encodes them into a looping animated GIF at
 * saveLocation. AddFrame stores each frame by reference and silently drops it once IsFull is true.
 * SaveGif must run after the frames are added and saveLocation is set.
 */
using System;
using System.Text;
using System.Drawing;
using Gif;
using System.Windows.Forms;
using System.IO;
using Gif.Components;

namespace SpriteLampBackend
{
    public class GifSaver
    {
        int maxFrames;
        int framesSoFar;
        Bitmap[] frames;
        public string saveLocation;
        public GifSaver(int size) {
            maxFrames = size;
            framesSoFar = 0;
            frames = new Bitmap[maxFrames];
        }
        public void AddFrame(Bitmap newFrame) {
            if (IsFull())
            {
                return;
            }
            frames[framesSoFar] = newFrame;
            framesSoFar++;
        }

        public bool IsFull() {
            return framesSoFar >= maxFrames;
        }

        // Just saves the gif with everything added. Call after every frame's been thrown in.
        public void SaveGif(LogOutput log) {
            // The frame rate is fixed at 15 frames per second. log may be null, and then no
            // progress is written. FileMode.Create overwrites any existing file.
            AnimatedGifEncoder encoder = new AnimatedGifEncoder();
            encoder.SetFrameRate(15.0f);

            // -1 No repeat, 0 repeat forever.
            encoder.SetRepeat(0);
            encoder.SetQuality(20);
            FileStream fstr = new FileStream(saveLocation, FileMode.Create);
            encoder.Start(fstr);
            for (int i = 0; i < framesSoFar; i++) {
                log?.AppendText("Encoding frame " + (i+1) + " out of " + framesSoFar + "." + Environment.NewLine);

                encoder.AddFrame(frames[i]);
                
            }
            encoder.Finish();
            fstr.Close();
            log?.AppendText("Gif saved." + Environment.NewLine);
        }
    }
}
