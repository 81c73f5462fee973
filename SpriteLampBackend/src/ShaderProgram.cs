/*
 * Links a vertex shader and a fragment shader into one OpenGL program, keeping both shaders and
 * exposing the program handle as programID.
 */
using OpenTK.Graphics.OpenGL;

namespace SpriteLampBackend
{
	public class ShaderProgram
	{
		Shader vertexShader, fragmentShader;
		public int programID;

		public ShaderProgram(Shader vertShader, Shader fragShader)
		{
			this.vertexShader = vertShader;
			this.fragmentShader = fragShader;
			this.programID = GL.CreateProgram();
			// Each Shader's shaderID must already name a shader object when the constructor runs.
			GL.AttachShader(this.programID, this.vertexShader.shaderID);
			GL.AttachShader(this.programID, this.fragmentShader.shaderID);
			GL.LinkProgram(this.programID);
		}
	}
}
