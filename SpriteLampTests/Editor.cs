using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SpriteLampBackend;
using SpriteLampWinforms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SpriteLampTests
{
	/// <summary>
	/// Opens the editor window as the program does, from the output folder, and reaches its
	/// handlers and controls the way a click would.
	/// </summary>
	sealed class Editor : IDisposable
	{
		public readonly Form1 Form;

		public Editor(bool firstStart = false)
		{
			Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Editor).Assembly.Location);
			File.Delete("LightingSettings");
			Settings.GetProperty("ShowHelpAtStartup").SetValue(SettingsDefault, firstStart);
			Form = new Form1();
			Form.Show();
			Application.DoEvents();
		}

		static Type Settings => typeof(Form1).Assembly.GetType("SpriteLampWinforms.Properties.Settings");
		public static object SettingsDefault => Settings.GetProperty("Default").GetValue(null);
		public static bool ShowHelpAtStartup => (bool)Settings.GetProperty("ShowHelpAtStartup").GetValue(SettingsDefault);

		public T Get<T>(string field)
		{
			return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
		}

		public void Set(string field, object value)
		{
			typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(Form, value);
		}

		public object Call(string method, params object[] arguments)
		{
			return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, arguments);
		}

		/// <summary>
		/// Runs an event handler as the control's event would.
		/// </summary>
		public void Click(string handler)
		{
			Call(handler, Form, EventArgs.Empty);
		}

		public SpriteLampCore Core => Get<SpriteLampCore>("spriteLampCore");

		/// <summary>
		/// Picks a file in the open dialog that the last click opened, and confirms.
		/// </summary>
		public void Open(string file)
		{
			OpenFileDialog dialogue = Get<OpenFileDialog>("openDialogue");
			dialogue.FileName = file;
			Call("openDialogue_FileOk", dialogue, new System.ComponentModel.CancelEventArgs());
		}

		/// <summary>
		/// Draws one frame of the preview and reads it back.
		/// </summary>
		public Bitmap Render()
		{
			Get<OpenTK.GLControl>("glWindow").MakeCurrent();
			Core.RenderScene();
			return Form.GrabScreenshot();
		}

		public void Dispose()
		{
			Form.Close();
			Form.Dispose();
		}
	}
}
