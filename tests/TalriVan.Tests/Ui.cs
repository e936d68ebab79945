using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// One UI and one serial stand-in for the whole run: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalriVan.Tests
{
	/// <summary>
	/// A mainForm created and shown as Program.Main creates it, on a settings folder of its own
	/// (XDG_DATA_HOME), with its Designer controls reached by their names.
	/// </summary>
	public sealed class Ui : IDisposable
	{
		public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
		public readonly string DataHome;
		public readonly mainForm Form;

		public Ui(string dataHome = null)
		{
			DataHome = dataHome ?? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "talrivan-" + Guid.NewGuid().ToString("N"))).FullName;
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
			Form = new mainForm();
			Form.Show();
			Application.DoEvents();
		}

		public string SettingsFile => Path.Combine(DataHome, "Lantedor", "Oxymaf60Radio", "configuration.json");
		public string Log => Get<TextBox>("logTextBox").Text;
		public string[] Tabs => Get<TabControl>("mainTabControl").TabPages.Cast<TabPage>().Select(t => t.Name).ToArray();
		public T Get<T>(string name) => Get<T>(Form, name);
		public string[] Items(string listBox) => Get<ListBox>(listBox).Items.Cast<object>().Select(i => i.ToString()).ToArray();

		public static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

		public static void Click(object owner, string button)
		{
			Get<Button>(owner, button).PerformClick();
			Application.DoEvents();
		}

		public void Click(string button) => Click(Form, button);

		/// <summary>
		/// Raises a control's event as the user's mouse or keyboard would, through its On... method.
		/// </summary>
		public static void Raise(Control control, string method, EventArgs e) => typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

		public void Select(string tab) => Get<TabControl>("mainTabControl").SelectedTab = Get<TabPage>(tab);

		public void Connect(string port = "/dev/ttyUSB0")
		{
			Click("refreshListButton");
			Get<ComboBox>("portComboBox").SelectedItem = port;
			Click("connectButton");
		}

		/// <summary>
		/// Acts on the first modal dialog that matches, from a timer that ticks in its message loop.
		/// </summary>
		public static void Answer(Func<Form, bool> match, Action<Form> act)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && match(f));
				if (dialog == null) return;
				timer.Dispose();
				act(dialog);
			};
			timer.Start();
		}

		/// <summary>
		/// Clicks "Yes" or "No" in the next message box.
		/// </summary>
		public static void AnswerMessageBox(string button) => Answer(f => f.GetType().Name == "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick());

		/// <summary>
		/// Shows the admin button as Ctrl+Shift and a double-click on the logo do, then logs in.
		/// </summary>
		public void Login(string password)
		{
			Raise(Form, "OnKeyDown", new KeyEventArgs(Keys.ControlKey | Keys.Control));
			Raise(Form, "OnKeyDown", new KeyEventArgs(Keys.ShiftKey | Keys.Shift | Keys.Control));
			Raise(Get<PictureBox>("lantedorPictureBox"), "OnDoubleClick", EventArgs.Empty);
			Answer(f => f is userForm, f =>
			{
				Get<TextBox>(f, "passwordTextBox").Text = password;
				Click(f, "okButton");
			});
			Click("adminButton");
		}

		public void Dispose()
		{
			Form.ComPort.Close();
			Form.Dispose();
			Application.DoEvents();
		}
	} // Ui

	/// <summary>
	/// A serial peer on a pseudo-terminal: the module stand-in started by stubs/start-module.sh, or
	/// a port where nothing answers.
	/// </summary>
	public sealed class Peer : IDisposable
	{
		private readonly Process process;

		private Peer(string file, string args, string port)
		{
			Free(port);
			process = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true });
			process.ErrorDataReceived += (s, e) => { };
			process.BeginErrorReadLine();
			for (int i = 0; i < 200 && !File.Exists(port); i++) System.Threading.Thread.Sleep(100);
			Assert.True(File.Exists(port), "no " + port);
		}

		/// <summary>
		/// Removes the link that a stand-in killed before it could clean up leaves at its port.
		/// </summary>
		public static void Free(string port)
		{
			if (File.Exists(port) && File.GetAttributes(port).HasFlag(FileAttributes.ReparsePoint)) File.Delete(port);
		}

		public static Peer Module(string port = "/dev/ttyUSB0", string options = "") => new Peer("bash", Ui.Root + "/stubs/start-module.sh " + port + " " + options, port);

		public static Peer Silent(string port) => new Peer("socat", "pty,raw,echo=0,link=" + port + " SYSTEM:\"cat >/dev/null\"", port);

		public void Dispose()
		{
			Process.Start("kill", process.Id.ToString()).WaitForExit();
			process.WaitForExit(5000);
		}
	} // Peer
} // TalriVan.Tests
