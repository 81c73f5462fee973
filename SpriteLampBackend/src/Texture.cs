/*
 * Pairs an OpenGL 2D texture with a System.Drawing bitmap and moves pixels between them: uploads
 * the whole bitmap or a rectangle of it, and reads the GPU copy back into a new bitmap. A
 * bitmap-backed texture is created from an existing image; a blank one of a given size starts with
 * no bitmap until UpdateBitmapFromVRAM builds one. The width and height fields size the read-back
 * buffer, so they must match the texture in VRAM. Every method binds the texture itself before
 * acting on it and leaves it bound.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK.Graphics.OpenGL;
using OpenTK;

namespace SpriteLampBackend
{
    public class Texture
    {
        public int textureID;//The ID OpenGL gives to this texture
        public Bitmap textureBitmap;

        private int width;
        private int height;

        /// <summary>
        /// True once the bitmap constructor uploads successfully; any exception during upload
        /// leaves it false while the bitmap is still kept.
        /// </summary>
        public bool glTexture;//Is this actually an openGL texture created from a bitmap?

        public Texture(Bitmap sourceImage)
        {
            textureBitmap = sourceImage;
            width = sourceImage.Width;
            height = sourceImage.Height;
            try
            {
                GL.GenTextures(1, out textureID);
                GL.BindTexture(TextureTarget.Texture2D, textureID);

                System.Drawing.Imaging.BitmapData data = sourceImage.LockBits(new System.Drawing.Rectangle(0, 0, sourceImage.Width, sourceImage.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                // Locking as Format32bppArgb puts bytes in memory as B, G, R, A, which is why the
                // upload names Bgra.
                GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0,
                    OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);

                sourceImage.UnlockBits(data);

                // Nearest filtering samples single texels with no blending when scaled.
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);

                glTexture = true;
            }
            catch
            {
                glTexture = false;
            }
        }
        public Texture(int width, int height)
        {
            this.width = width;
            this.height = height;
            GL.GenTextures(1, out textureID);
            GL.BindTexture(TextureTarget.Texture2D, textureID);
            // Null data allocates storage of the given size without initial contents.
            GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba8, width, height, 0, OpenTK.Graphics.OpenGL.PixelFormat.Rgba, PixelType.UnsignedByte, IntPtr.Zero);

            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);
        }

        public void UpdateTexturePiece(int xOffset, int yOffset, int width, int height)
        {
            GL.BindTexture(TextureTarget.Texture2D, textureID);
            // Only the rectangle is copied out, and TexSubImage2D writes it at the same offsets
            // without reallocating the texture.
            Bitmap part = textureBitmap.Clone(new Rectangle(xOffset, yOffset, width, height), textureBitmap.PixelFormat);
            System.Drawing.Imaging.BitmapData data = part.LockBits(new System.Drawing.Rectangle(0, 0, part.Width, part.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            GL.TexSubImage2D(TextureTarget.Texture2D, 0, xOffset, yOffset, width, height,
                OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);

            part.UnlockBits(data);
            part.Dispose();
        }

        //Completely update the texture from the current bitmap
        public void UpdateEntireTexture()
        {
            GL.BindTexture(TextureTarget.Texture2D, textureID);

            BitmapData data = textureBitmap.LockBits(new Rectangle(0, 0, textureBitmap.Width, textureBitmap.Height),
                ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            // Reallocates the whole texture at the bitmap's current size, so this also works after
            // the bitmap changes size; the size kept for reading it back follows.
            width = data.Width;
            height = data.Height;
            GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0,
                    OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);

            textureBitmap.UnlockBits(data);
        }
        //Activate the texture in GPU memory and bind it to some uniform of the passed shader
        public void BindTexture(TextureUnit textureUnit, string uniformName, int shaderHandle)
        {
            GL.ActiveTexture(textureUnit);
            GL.BindTexture(TextureTarget.Texture2D, textureID);
            int location = GL.GetUniformLocation(shaderHandle, uniformName);
            // The sampler uniform takes the unit index, so Texture3 sets it to 3; glUniform
            // applies to the current program, so the shader must already be in use.
            GL.Uniform1(location, (int)textureUnit-(int)TextureUnit.Texture0);
        }

        //Get a Bitmap version of this texture from VRAM. Warning, super slow
        public void UpdateBitmapFromVRAM()
        {
            // Four bytes per texel, RGBA, for width times height texels as last recorded.
            byte[] data = new byte[width * height * 4];

            GL.BindTexture(TextureTarget.Texture2D, textureID);
            GL.GetTexImage(TextureTarget.Texture2D, 0, OpenTK.Graphics.OpenGL.PixelFormat.Rgba, PixelType.UnsignedByte, data);

            textureBitmap = new Bitmap(width, height);
            for (int x = 0; x < width; x++)
            {
                for (int y=0; y<height;y++)
                {
                    // Row y of the GPU data starts at byte y*width*4; for width 64, texel (2,1)
                    // begins at byte 264.
                    byte red    = data[(y * width + x) * 4];
                    byte green  = data[(y * width + x) * 4 + 1];
                    byte blue   = data[(y * width + x) * 4 + 2];
                    byte alpha  = data[(y * width + x) * 4 + 3];

                    // GetTexImage returns row 0 first and the bitmap is filled flipped, so row y
                    // goes to bitmap row height-1-y; with height 64, row 0 lands on row 63.
                    textureBitmap.SetPixel(x, height-1-y, System.Drawing.Color.FromArgb(alpha, red, green, blue));
                }
            }
        }
    }
}
