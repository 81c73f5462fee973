/*
 * Wraps an OpenGL framebuffer whose only colour attachment is a texture of the given size, so
 * scenes can be rendered off-screen and the result read from colourTexture. Drawing goes between
 * StartDrawing and StopDrawing, which must be paired because one pushes the viewport state and the
 * other pops it.
 */
using System;
using OpenTK.Graphics.OpenGL;

namespace SpriteLampBackend
{
    public class FrameBufferObject
    {
        private uint fbo;
        public Texture colourTexture;
        private int width;
        private int height;

        public FrameBufferObject(int width, int height)
        {
            this.width = width;
            this.height = height;

            colourTexture = new Texture(width, height);
            GL.GenFramebuffers(1, out fbo);
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, fbo);
            GL.FramebufferTexture2D(FramebufferTarget.Framebuffer,
                                    FramebufferAttachment.ColorAttachment0,
                                    TextureTarget.Texture2D,
                                    colourTexture.textureID,
                                    0);

            var errorCode = GL.CheckFramebufferStatus(FramebufferTarget.Framebuffer);
            // The status is only printed; construction continues whatever it reports.
            Console.WriteLine("Framebuffer status: "+errorCode);

            GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);

            StartDrawing();
            StopDrawing();
        }
        public void StartDrawing()
        {
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, fbo);
            GL.DrawBuffer(DrawBufferMode.ColorAttachment0);
            // setup drawing so that it acts the same as if it was drawn to the screen buffer
            GL.PushAttrib(AttribMask.ViewportBit);
            // Matches the viewport to the texture size so the full drawing range maps onto every
            // texel.
            GL.Viewport(0, 0, width, height);
        }
        public void StopDrawing()
        {
            //restore back to normal
            GL.PopAttrib();
            // Binding 0 returns output to the default framebuffer's back buffer.
            GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
            GL.DrawBuffer(DrawBufferMode.Back);
        }
        //Frees the framebuffer and its colour texture in video memory
        public void Delete()
        {
            // After this both the framebuffer and colourTexture's ID no longer refer to GPU
            // objects.
            GL.DeleteFramebuffers(1, ref fbo);
            GL.DeleteTexture(colourTexture.textureID);
        }
    }
}
