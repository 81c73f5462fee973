using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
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
		/// <summary>
		/// The titles of the message boxes the core asked for, in place of the boxes.
		/// </summary>
		public readonly List<string> Messages = new List<string>();

		public Editor(bool firstStart = false, bool keepLightingSettings = false)
		{
			Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Editor).Assembly.Location);
			if (!keepLightingSettings)
			{
				File.Delete("LightingSettings");
			}
			Settings.GetProperty("ShowHelpAtStartup").SetValue(SettingsDefault, firstStart);
			Form = new Form1();
			if (firstStart)
			{
				AnswerMessageBoxes();
			}
			Form.Show();
			Application.DoEvents();
			Core.showMessageBox = (message, title) => Messages.Add(title);
			Core.FinaliseDelegates();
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

		public LightingPreview Lighting => (LightingPreview)typeof(SpriteLampCore).GetField("lightingPreview", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Core);

		public T Control<T>(string field) where T : System.Windows.Forms.Control => Get<T>(field);

		/// <summary>
		/// The picture that a preview box shows.
		/// </summary>
		public Bitmap Preview(string box) => (Bitmap)Get<PictureBox>(box).Image;

		/// <summary>
		/// Loads a set as "Load set" does once its file is picked.
		/// </summary>
		public void LoadSet(string file)
		{
			Set("lastLoadClick", ImageType.ImageSet);
			Open(file);
		}

		/// <summary>
		/// Confirms the save dialog for what the last click chose, under the given name.
		/// </summary>
		public void SaveAs(string file)
		{
			SaveFileDialog dialogue = Get<SaveFileDialog>("saveFileDialogue");
			dialogue.FileName = file;
			Call("saveFileDialogue_FileOk", dialogue, new System.ComponentModel.CancelEventArgs());
		}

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

		/// <summary>
		/// Closes each message box the window shows from now on with the given answer, noting its
		/// title in Messages.
		/// </summary>
		public void AnswerMessageBoxes(DialogResult answer = DialogResult.Cancel)
		{
			Timer timer = new Timer { Interval = 50 };
			Form.Disposed += (sender, arguments) => timer.Dispose();
			timer.Tick += (sender, arguments) =>
			{
				foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>()))
				{
					if (open is Form1 || open.GetType().Name != "MessageBoxForm")
					{
						continue;
					}
					Messages.Add(open.Text);
					open.DialogResult = answer;
					open.Close();
				}
			};
			timer.Start();
		}

		public void Mouse(string handler, MouseButtons button, int x, int y, int delta = 0)
		{
			Call(handler, Form, new MouseEventArgs(button, 1, x, y, delta));
		}

		/// <summary>
		/// Loads the dome set and generates its normal, depth and AO maps.
		/// </summary>
		public void LoadLitDome(string folder, int size = 64)
		{
			LoadSet(Images.Dome(folder, size));
			Click("generateNormalButton_Click");
			Click("generateDepth_Click");
			Click("generateAO_Click");
		}

		/// <summary>
		/// How many pixels of two frames differ clearly.
		/// </summary>
		public static int Difference(Bitmap first, Bitmap second)
		{
			int count = 0;
			for (int x = 0; x < first.Width; x += 4)
			{
				for (int y = 0; y < first.Height; y += 4)
				{
					Color a = first.GetPixel(x, y), b = second.GetPixel(x, y);
					if (Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B) > 12)
					{
						count++;
					}
				}
			}
			return count;
		}

		public void Dispose()
		{
			Form.Close();
			Form.Dispose();
		}
	}
}
