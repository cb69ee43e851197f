using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuickSword.Tests
{
	/// <summary>
	/// Acts as the user on the program's modal dialogs.
	/// </summary>
	static class User
	{
		/// <summary>
		/// The stand-in Bible that stubs/make-bible.sh writes into a temporary folder.
		/// </summary>
		public static readonly string Bible = WriteBible();

		private static string WriteBible()
		{
			string folder = Path.Combine(Path.GetTempPath(), "quicksword-bible") + Path.DirectorySeparatorChar;
			string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/make-bible.sh");
			ProcessStartInfo sh = new ProcessStartInfo("sh", "\"" + script + "\" \"" + folder + "\"");
			sh.UseShellExecute = false;
			Process.Start(sh).WaitForExit();
			return folder;
		}

		/// <summary>
		/// Starts the program as Program.Main does and closes the initials, so that Initials fills
		/// Settings, then points "biblePath" at the stand-in.
		/// </summary>
		public static void Start()
		{
			Run(() => new Initials().Dispose(), ("Initials", f => Click(f, "btnCancel")));
			Settings.config["biblePath"] = Bible;
		}

		/// <summary>
		/// While start runs, each step acts on the form shown last, once that form is of the step's
		/// class.
		/// </summary>
		public static void Run(Action start, params (string form, Action<Form> act)[] steps)
		{
			int next = 0;
			DateTime giveUp = DateTime.Now.AddSeconds(20);
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// A step whose form never comes ends the program, and the test fails.
				if (DateTime.Now > giveUp)
				{
					Application.Exit();
				}
				Form shown = null;
				foreach (Form form in Application.OpenForms)
				{
					shown = form.Visible ? form : shown;
				}
				if (next < steps.Length && shown != null && shown.GetType().Name == steps[next].form)
				{
					shown.BeginInvoke(steps[next++].act, shown);
				}
			};
			timer.Start();
			try
			{
				start();
			}
			finally
			{
				timer.Dispose();
				// Takes the quit that Application.Exit leaves for this thread when the program ends.
				Application.DoEvents();
			}
			Assert.Equal(steps.Length, next);
		}

		public static void Click(Form form, string button)
		{
			((Button)form.Controls[button]).PerformClick();
		}

		/// <summary>
		/// Opens an item of the menu, e.g. "Search...".
		/// </summary>
		public static void Menu(Form form, string item)
		{
			foreach (MenuItem menuItem in form.Menu.MenuItems[0].MenuItems)
			{
				if (menuItem.Text == item)
				{
					menuItem.PerformClick();
				}
			}
		}

		public static void Type(Form form, string box, string text)
		{
			form.Controls[box].Text = text;
		}

		public static void Pick(Form form, string list, string item)
		{
			ListBox listBox = (ListBox)form.Controls[list];
			listBox.SelectedIndex = listBox.Items.IndexOf(item);
		}
	}
}
