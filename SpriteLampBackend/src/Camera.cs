using System.Linq;
using OpenTK.Input;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace SpriteLampBackend
{
    /// <summary>
    /// Orthographic 2D camera; height is in world units and width follows from the window's aspect
    /// ratio.
    /// </summary>
    public class Camera
    {
        public OpenTK.Vector2 centrePoint;
        float width;
        float height;
        int horizontalRes;
        int verticalRes;

        public Camera(int horizontalRes, int verticalRes)
        {
            centrePoint = new Vector2(0, 0);
            height = 2;
            this.horizontalRes = horizontalRes;
            this.verticalRes = verticalRes;
            // Starting height 2 shows world y from -1 to 1; at 800x600 the width becomes 2.667.
            width = height * aspectRatio;
        }

        public void SetHeight(float height)
        {
            this.height = height;
            width = height * aspectRatio;
        }

        //This only gets invoked when the widget is resized
        public void Resize(int horizontalRes, int verticalRes)
        {
            this.horizontalRes = horizontalRes;
            this.verticalRes = verticalRes;
            // Zero vertical resolution makes aspectRatio infinite or NaN.
            width = height * aspectRatio;
        }

        //Get the world position in 2D space (on the sprite plane) from the pixel position on screen
        public OpenTK.Vector2 GetPositionFromPixel(int pixelX, int pixelY, float rotation)
        {
            //Normalise pixel position to [0,1]x[0,1] with origin at lower left
            //Add 0.5 to account for the center of the pixel
            float normalisedX = (pixelX + 0.5f) / horizontalRes;
            // Screen y grows downward, so it is flipped to put the origin at the bottom.
            float normalisedY = 1.0f - (pixelY + 0.5f) / verticalRes;

            //Scale by width and height
            normalisedX *= width;
            normalisedY *= height;

            //Return as Vector4 so we can apply a quick rotation before returning
            OpenTK.Vector4 intermediateResult = new Vector4(leftExtreme + normalisedX, bottomExtreme + normalisedY, 0, 1);
            // Turns the point by -rotation degrees so it lands in the sprite's unrotated frame.
            intermediateResult = OpenTK.Vector4.Transform(intermediateResult, OpenTK.Matrix4.CreateRotationZ(OpenTK.MathHelper.DegreesToRadians(-rotation)));
            return new Vector2(intermediateResult.X, intermediateResult.Y);
        }

        //Prepare openGL matrices for rendering
        public void SetOpenGLMatrices()
        {
            // Only the projection matrix is reset; the modelview matrix is untouched.
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            GL.ClearColor(System.Drawing.Color.SkyBlue);
            GL.Ortho(leftExtreme, rightExtreme, bottomExtreme, topExtreme, -10, 10);
            GL.Viewport(0, 0, horizontalRes, verticalRes);
        }
        public void Pan(OpenTK.Vector2 translation)
        {
            centrePoint += translation;
        }

        public void Zoom(float zoomAmount)
        {
            // Steps that would take height below 0.1 or above 350 are ignored entirely rather than
            // clamped.
            if (height + zoomAmount < 0.1f)
            {
                return;
            }
            if (height + zoomAmount > 350)
            {
                return;
            }
            SetHeight(height + zoomAmount);
        }

        public void Reset()
        {
            centrePoint = new Vector2(0,0);
            SetHeight(2);
        }

        public float leftExtreme { get { return centrePoint.X - width / 2; } }
        public float rightExtreme { get { return centrePoint.X + width / 2; } }
        public float topExtreme { get { return centrePoint.Y + height / 2; } }
        public float bottomExtreme { get { return centrePoint.Y - height / 2; } }
        public float aspectRatio { get { return (float)horizontalRes / (float)verticalRes; } }
    }
}
