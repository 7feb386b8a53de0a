using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LT_8N1.Tests
{
	// Runs the program's forms on one UI thread and answers the modal dialogs they open, in order.
	public static class Ui
	{
		static Form host;
		static readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
		static readonly HashSet<Form> seen = new HashSet<Form>();

		// Started on first use (not from a static constructor: the UI thread reads this class's fields).
		static void Init()
		{
			if (host != null) return;
			var ready = new ManualResetEvent(false);
			var t = new Thread(() =>
			{
				host = new Form { ShowInTaskbar = false, Opacity = 0 };
				host.CreateControl();
				var hnd = host.Handle;
				var timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += (s, e) => Poll();
				timer.Start();
				ready.Set();
				Application.Run();
			});
			t.SetApartmentState(ApartmentState.STA);
			t.IsBackground = true;
			t.Start();
			ready.WaitOne();
		}

		// Runs f on the UI thread and returns its result; exceptions come back to the test.
		public static T Run<T>(Func<T> f)
		{
			lock (answers) Init();
			T r = default(T);
			Exception ex = null;
			var done = new ManualResetEvent(false);
			host.BeginInvoke((Action)(() => { try { r = f(); } catch (Exception e) { ex = e; } finally { done.Set(); } }));
			if (!done.WaitOne(120000))
			{
				// A dialog nobody answers: close the modal forms so the test fails instead of hanging.
				string open = "";
				host.BeginInvoke((Action)(() =>
				{
					foreach (Form m in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList()) { open += " " + Text(m); m.Close(); }
				}));
				done.WaitOne(10000);
				throw new TimeoutException("the UI did not return; open dialogs:" + open);
			}
			if (ex != null) throw new Exception("on the UI thread: " + ex.Message, ex);
			return r;
		}

		public static void Run(Action a) { Run(() => { a(); return 0; }); }

		// The next modal form that opens (a dialog, message box or file dialog) gets this answer.
		// The answer returns false to wait for another form.
		public static void Answer(Func<Form, bool> a) { lock (answers) answers.Enqueue(a); }

		public static void Answer(Action<Form> a) { Answer(f => { a(f); return true; }); }

		public static int Pending { get { lock (answers) return answers.Count; } }

		static bool busy;
		static void Poll()
		{
			if (busy) return;
			Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && !seen.Contains(x));
			if (f == null) return;
			Func<Form, bool> a;
			lock (answers) { if (answers.Count == 0) return; a = answers.Peek(); }
			busy = true;
			try
			{
				if (a(f)) { lock (answers) answers.Dequeue(); seen.Add(f); }
			}
			finally { busy = false; }
		}

		// Waits on the UI thread, letting it work, until cond holds.
		public static void Until(Func<bool> cond, int msec = 20000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(msec);
			while (!Run(cond))
			{
				if (DateTime.Now > end) throw new TimeoutException("condition not reached");
				Thread.Sleep(50);
			}
		}

		public static IEnumerable<Control> All(Control c)
		{
			foreach (Control k in c.Controls)
			{
				yield return k;
				foreach (Control g in All(k)) yield return g;
			}
		}

		// Clicks the first button whose text starts with one of the given texts.
		public static void Click(Form f, params string[] texts)
		{
			Button b = All(f).OfType<Button>().First(x => texts.Any(t => x.Text.Replace("&", "").StartsWith(t)));
			b.PerformClick();
		}

		// Text of a message box (Mono draws it itself: the text is a field of its form).
		public static string Text(Form f)
		{
			FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			return fi != null ? (string)fi.GetValue(f) : string.Join("|", All(f).Select(x => x.Text));
		}

		// Types a path into Mono's file dialog and accepts it.
		public static void FileName(Form f, string path)
		{
			ComboBox cb = All(f).OfType<ComboBox>().First(x => x.Name == "fileNameComboBox" || x.DropDownStyle == ComboBoxStyle.DropDown);
			cb.Text = path;
			Click(f, "Save", "Open", "保存", "開く");
		}

		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
		}

		public static ToolStripMenuItem Menu(LT_8N1Parent m, string name) { return Field<ToolStripMenuItem>(m, name); }

		public static LT_8N1Parent Start()
		{
			return Run(() => { var m = new LT_8N1Parent(); m.Show(); return m; });
		}

		// Records `ln8` through ＬＴの制御→計測データの読み込み from the emulated unit of LT_UNIT `unit`.
		public static void Record(string unit, string ln8)
		{
			Environment.SetEnvironmentVariable("LT_UNIT", unit);
			var m = Start();
			try
			{
				Answer(f => FileName(f, ln8));
				Run(() => Menu(m, "ltcDataSaveMenuI").PerformClick());
			}
			finally { Close(m); }
		}

		public static void Close(LT_8N1Parent m)
		{
			Run(() => { if (!m.IsDisposed) { m.Close(); m.Dispose(); } });
			lock (answers) answers.Clear();
			Environment.SetEnvironmentVariable("LT_UNIT", null);
		}
	}
}
