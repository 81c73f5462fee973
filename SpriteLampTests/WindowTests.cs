/*
 * Checks the editor's windows and start-up paths. These are the welcome box and manual on first
 * start, the help anchors the form code asks for, and help opening from a button and F1. They also
 * include the pop-out log, and the command-line start run as a separate mono process. Help windows
 * stay open after the Editor's using block ends, so the tests close them by their title.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace SpriteLampTests
{
	/// <summary>
	/// The first start, the manual, the log window and the command-line start.
	/// </summary>
	public class WindowTests
	{
		[Fact]
		public void FirstStartShowsTheManualWithAWelcomeBoxOnce()
		{
			using (Editor editor = new Editor(firstStart: true))
			{
				Assert.Equal(new[] { "Welcome to Sprite Lamp!" }, editor.Messages);
				Assert.Contains(Application.OpenForms.Cast<Form>(), form => form.Text == "Sprite Lamp help");
				Assert.False(Editor.ShowHelpAtStartup);
			}
			foreach (Form help in Application.OpenForms.Cast<Form>().Where(form => form.Text == "Sprite Lamp help").ToList())
			{
				help.Close();
			}
		}

		[Fact]
		public void HelpButtonsAndF1OpenTheManualWhichHoldsEveryAnchorAsked()
		{
			// The Form1 sources are read from the solution folder found by Root, and the regex
			// captures the word quoted after each reference to the manual's file name. Twelve
			// distinct anchors are expected, each present in the manual as a named anchor.
			string code = string.Concat(Directory.GetFiles(Path.Combine(Root, "SpriteLampWinforms", "src"), "Form1*.cs").Select(File.ReadAllText));
			string[] anchors = Regex.Matches(code, "SpriteLampManual.html\", \"(\\w+)\"").Cast<Match>().Select(match => match.Groups[1].Value).Distinct().ToArray();
			Assert.Equal(12, anchors.Length);
			using (Editor editor = new Editor())
			{
				string manual = File.ReadAllText(Path.Combine("HTMLHelp", "SpriteLampManual.html"));
				foreach (string anchor in anchors)
				{
					Assert.Contains("<a name=\"" + anchor + "\">", manual);
				}
				int before = Application.OpenForms.Count;
				editor.Click("shaderSettingsHelpButton_Click");
				editor.Call("Form1_HelpRequested", editor.Form, new HelpEventArgs(System.Drawing.Point.Empty));
				// The shader-settings help button and the F1 handler each open one more form.
				Assert.Equal(before + 2, Application.OpenForms.Count);
				foreach (Form help in Application.OpenForms.Cast<Form>().Where(form => form.Text == "Sprite Lamp help").ToList())
				{
					help.Close();
				}
			}
		}

		[Fact]
		public void LogWindowShowsWhatWasLogged()
		{
			string folder = Images.NewFolder();
			using (Editor editor = new Editor())
			{
				editor.LoadSet(Images.Dome(folder));
				editor.Click("generateNormalButton_Click");
				editor.Click("popOutLogButton_Click");
				Form log = editor.Get<Form>("logWindow");
				TextBox text = (TextBox)log.Controls["debugOut"];
				Assert.Contains("Welcome to Sprite Lamp (Free version)", text.Text);
				Assert.Contains("Normal map calculations completed.", text.Text);

				log.Close();
				// Closing the log window sets the editor's logWindow field back to null.
				Assert.Null(editor.Get<Form>("logWindow"));
			}
		}

		[Fact]
		public void CommandLineWritesItsLogAndSaysItIsOnlyInThePro()
		{
			string folder = Path.GetDirectoryName(typeof(Editor).Assembly.Location);
			// The old log is deleted so the final check reads one written by this run; File.Delete
			// does nothing when the file is absent.
			File.Delete(Path.Combine(folder, "LogFile.txt"));
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "SpriteLampWinforms.exe") + "\" -source x_Front.png -nSave")
			{
				WorkingDirectory = Path.GetTempPath(),
				UseShellExecute = false,
				RedirectStandardOutput = true,
			};
			using (Process process = Process.Start(start))
			{
				// Standard output is read to its end before WaitForExit, so a full output pipe
				// cannot block the child.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				Assert.Equal("Sprite Lamp CLI only available in pro version!", output.Trim());
				Assert.Equal(0, process.ExitCode);
			}
			// The log is written beside the executable, not in the temporary working directory.
			Assert.StartsWith("Sprite Lamp CLI log", File.ReadAllText(Path.Combine(folder, "LogFile.txt")));
		}

		static string Root
		{
			get
			{
				string folder = Path.GetDirectoryName(typeof(Editor).Assembly.Location);
				// Walks up from the test assembly's folder to the one holding SpriteLamp.sln. If
				// none lies above, GetDirectoryName returns null at the root and Path.Combine
				// throws.
				while (!File.Exists(Path.Combine(folder, "SpriteLamp.sln")))
				{
					folder = Path.GetDirectoryName(folder);
				}
				return folder;
			}
		}
	}
}
