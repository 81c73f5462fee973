/*
 * Compiles one OpenGL shader from a source file and writes the compiler's info log to a LogOutput.
 * shaderID stays -1 until LoadShader runs, and later calls do nothing, so each instance loads at
 * most one shader.
 */
using System;
using OpenTK.Graphics.OpenGL;
using System.IO;

namespace SpriteLampBackend
{
    public class Shader
    {
        public int shaderID;
        ShaderType type;
        public Shader()
        {
            shaderID = -1;
        }

        public void LoadShader(string filename, ShaderType type, LogOutput log) {
            if (shaderID == -1) {
                this.type = type;
                shaderID = GL.CreateShader(type);
                string sSource = File.ReadAllText(filename);

                GL.ShaderSource(shaderID, sSource);
                GL.CompileShader(shaderID);
                // A failed compile does not throw; its errors appear only in this log. Unlike in
                // GifSaver, log is used here without a null check.
                string infoLog = GL.GetShaderInfoLog(shaderID);
                // Export log.
                log.AppendText("Shader output for \"" + filename + "\":" + Environment.NewLine);
                log.AppendText(infoLog);
                log.AppendText(Environment.NewLine + "End of shader output." + Environment.NewLine);
            }

        }

    }

}
