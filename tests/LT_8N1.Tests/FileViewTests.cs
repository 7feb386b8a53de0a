using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LT_8N1.Tests
{
	// ファイル (開く, 最近のファイル, 名前を付けて保存), 数値表示, グリッド表示, テキストボックス, テキスト変換.
	// The input .ln8 set is recorded by the program itself from the emulated unit (計測データの読み込み).
	public class FileViewTests
	{
		const int Rows = 40, Cols = 16;
		const string Title = "ＬＴ－２００Ｒ\u3000";

		// Reading of channel c (0-based) in sample r, as the readings file gives it to the unit.
		static double V(int r, int c) { return 20 + r * 0.25 + c * 0.01; }

		static string NewDir()
		{
			string d = Path.Combine(Path.GetTempPath(), "ltfile" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(d);
			return d;
		}

		// Records `ln8` through ＬＴの制御→計測データの読み込み from a unit holding Rows samples of Cols channels.
		static void Record(string ln8)
		{
			string u = Path.Combine(Path.GetDirectoryName(ln8), "unit.txt");
			File.WriteAllLines(u, Enumerable.Range(0, Rows).Select(r =>
				string.Join(" ", Enumerable.Range(0, Cols).Select(c => V(r, c).ToString("F3", CultureInfo.InvariantCulture)))));
			Environment.SetEnvironmentVariable("LT_UNIT", u);
			var m = Ui.Start();
			try
			{
				Ui.Answer(f => Ui.FileName(f, ln8));
				Ui.Run(() => Ui.Menu(m, "ltcDataSaveMenuI").PerformClick());
				Assert.True(File.Exists(ln8 + "_eeu"));
			}
			finally { Ui.Close(m); Environment.SetEnvironmentVariable("LT_UNIT", null); }
		}

		static string recorded;
		// One recorded set, copied for each test so that tests may change their copy.
		static string Copy(string dir, string name)
		{
			lock (typeof(FileViewTests))
			{
				if (recorded == null)
				{
					string d = NewDir();
					Record(Path.Combine(d, "rec.ln8"));
					recorded = Path.Combine(d, "rec.ln8");
				}
			}
			string ln8 = Path.Combine(dir, name);
			foreach (string f in Directory.GetFiles(Path.GetDirectoryName(recorded), "rec.ln8*"))
				File.Copy(f, ln8 + Path.GetFileName(f).Substring("rec.ln8".Length));
			return ln8;
		}

		static void Open(LT_8N1Parent m, string ln8)
		{
			Ui.Answer(f => Ui.FileName(f, ln8));
			Ui.Run(() => Ui.Menu(m, "filOpenMenuI").PerformClick());
		}

		static T Priv<T>(object o, string name) { return Ui.Field<T>(o, name); }

		static void Call(object o, string name, params object[] args)
		{
			o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
		}

		static string F(double v, int dec) { return v.ToString("F" + dec); }

		static void Shot(string name)
		{
			string dir = Environment.GetEnvironmentVariable("SHOT");
			if (dir == null) return;
			System.Threading.Thread.Sleep(800);
			System.Diagnostics.Process.Start("import", "-window root " + Path.Combine(dir, name + ".png")).WaitForExit();
		}

		// Chooses the csv filter of Mono's file dialog, then types the name.
		static void CsvName(Form f, string path)
		{
			ComboBox ft = Ui.All(f).OfType<ComboBox>().First(x => x.Items.Cast<object>().Any(i => i.ToString().Contains("*.csv")));
			ft.SelectedIndex = ft.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("*.csv"));
			Ui.FileName(f, path);
		}

		static string[] Lines(string file) { return File.ReadAllText(file).Split(new[] { "\r\n" }, StringSplitOptions.None); }

		[Fact]
		public void OpenReadsTheSetAndRecentFileReopensItAndAShortFileIsRefused()
		{
			string d = NewDir(), ln8 = Copy(d, "a.ln8"), said = null;
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				Ui.Run(() =>
				{
					Assert.Equal(Title + "a.ln8", m.Text);
					Assert.Equal(ln8, m.GetFull_FileNa());
					Assert.Equal((long)Rows, m.GetDocm_Hlong(0));
					Assert.Equal(105, m.GetDocm_Hint(3));
					Assert.Equal(TimeSpan.FromSeconds(Rows - 1), m.main_GetEndtiDaTi() - m.main_GetStartDaTi());
					Assert.True(Ui.Menu(m, "graNumerMenuI").Enabled);
					Assert.True(Ui.Field<ToolStripButton>(m, "toolB1GridNBut").Enabled);
					Assert.True(Ui.Menu(m, "dapTextConvMenuI").Enabled);
					Assert.Equal(ln8, Ui.Menu(m, "filRefile1MenuI").Tag);
					Assert.Equal(0, m.GetDoc_ArrayC(3));
					// marks written by the program's list writer, then the file reopened from the list
					m.ALWrite(3, new ArrayList { 0L, 7L, (long)Rows - 1 });
					m.ALWrite(4, new ArrayList { "", "mk", "" });
					Ui.Menu(m, "graTitlePMenuI").PerformClick();
					Ui.Menu(m, "filRefile1MenuI").PerformClick();
					Assert.Equal(Title + ln8, m.Text);
					Assert.Equal(3, m.GetDoc_ArrayC(3));
					Assert.Equal(7L, m.GetDoc_AryLon13(1, 3));
					Assert.Equal("mk", m.GetDoc_AryStr24(1, 4));
					Ui.Menu(m, "graTitlePMenuI").PerformClick();
				});

				string sh = Path.Combine(d, "short.ln8");
				File.WriteAllText(sh, "not a recording");
				Ui.Answer(f => Ui.FileName(f, sh));
				Ui.Answer(f => { said = Ui.Text(f); f.Close(); });
				Ui.Run(() => Ui.Field<ToolStripButton>(m, "toolB1OpenBut").PerformClick());
				Assert.Contains("データファイルではありません", said);
				Ui.Run(() =>
				{
					Assert.Equal(ln8, m.GetFull_FileNa());
					Assert.Equal((long)Rows, m.GetDocm_Hlong(0));
					Assert.True(Ui.Menu(m, "graNumerMenuI").Enabled);
					Assert.Equal(ln8, Ui.Menu(m, "filRefile1MenuI").Tag);
				});
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void SaveAsCopiesTheWholeSetAndBothNamesStayInTheRecentList()
		{
			string d = NewDir(), a = Copy(d, "a.ln8"), b = Path.Combine(d, "b.ln8");
			var m = Ui.Start();
			try
			{
				Open(m, a);
				Ui.Run(() =>
				{
					// a mark added as the graph view adds one
					m.InsDoc_AryLon13(0, 3, Rows - 1); m.InsDoc_AryStr24(0, 4, "");
					m.InsDoc_AryLon13(0, 3, 5); m.InsDoc_AryStr24(0, 4, "m5");
					m.InsDoc_AryLon13(0, 3, 0); m.InsDoc_AryStr24(0, 4, "");
					m.SetDoc_Dint(203, 1);
				});
				Ui.Answer(f => Ui.FileName(f, b));
				Ui.Run(() => Ui.Menu(m, "filSaveMenuI").PerformClick());
				Ui.Run(() =>
				{
					Assert.Equal(Title + "b.ln8", m.Text);
					Assert.Equal(b, m.GetFull_FileNa());
					Assert.Equal(b, Ui.Menu(m, "filRefile1MenuI").Tag);
					Assert.Equal(a, Ui.Menu(m, "filRefile2MenuI").Tag);
				});
				Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(b));
				Assert.Equal(File.ReadAllBytes(a + "_eeu"), File.ReadAllBytes(b + "_eeu"));
				Assert.True(File.Exists(b + "_mak") && File.Exists(b + "_mam"));

				Ui.Run(() =>
				{
					Ui.Menu(m, "filRefile2MenuI").PerformClick();
					Assert.Equal(a, m.GetFull_FileNa());
					Assert.Equal(a, Ui.Menu(m, "filRefile1MenuI").Tag);
					Ui.Menu(m, "filRefile2MenuI").PerformClick();
					Assert.Equal(Title + "b.ln8", m.Text);
					Assert.Equal(3, m.GetDoc_ArrayC(3));
					Assert.Equal("m5", m.GetDoc_AryStr24(1, 4));
				});
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void NumericViewShowsScrollsEditsAndChangesItsConditions()
		{
			string d = NewDir(), ln8 = Copy(d, "n.ln8");
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				Ui.Answer(f =>
				{
					Priv<TextBox>(f, "disnumtexB8").Text = "11-14";
					Priv<TextBox>(f, "disnumtexB3").Text = "2";
					Priv<TextBox>(f, "disnumtexB5").Text = "0";
					Ui.Click(f, "ＯＫ");
				});
				Ui.Run(() => Ui.Menu(m, "graNumerMenuI").PerformClick());
				var v = Ui.Run(() => m.MdiChildren.OfType<ViewText1>().Single());
				Func<string> body = () => Ui.Run(() => Priv<StringBuilder>(v, "vt1dis_stdb").ToString());
				Ui.Until(() => Priv<StringBuilder>(v, "vt1dis_stdb").Length > 0);
				Shot("numeric");
				string head = Ui.Run(() => Priv<StringBuilder>(v, "vt1dis_stda").ToString());
				Assert.Contains("14ch", head);
				Assert.DoesNotContain("15ch", head);
				Assert.StartsWith(string.Join(" ", Enumerable.Range(0, 4).Select(c => F(V(0, c), 2).PadLeft(8))), body());
				Assert.Contains(F(V(1, 3), 2), body());
				Assert.DoesNotContain(F(V(0, 4), 2), body());

				// the scroll bar's thumb moves the first row to sample 10
				Ui.Run(() => Call(v, "vScrollBar1_Scroll", v, new ScrollEventArgs(ScrollEventType.ThumbPosition, 238)));
				Ui.Until(() => Priv<StringBuilder>(v, "vt1dis_stdb").ToString().TrimStart().StartsWith(F(V(10, 0), 2)));

				// a click on the cell of 12ch in the third row, then 12.5 and Return: written to _eeu
				Ui.Run(() =>
				{
					float h = Priv<float>(v, "m_viewFHig");
					float[] x = Priv<float[]>(v, "vt1dis_Mxp");
					Call(v, "ViewText1_MouseDown", v, new MouseEventArgs(MouseButtons.Left, 1, (int)((x[1] + x[2]) / 2), (int)(h * 4.5), 0));
					Call(v, "ViewText1_MouseUp", v, new MouseEventArgs(MouseButtons.Left, 1, (int)((x[1] + x[2]) / 2), (int)(h * 4.5), 0));
					foreach (Keys k in new[] { Keys.D1, Keys.D2, Keys.OemPeriod, Keys.D5, Keys.Return })
						Call(v, "ViewText1_KeyDown", v, new KeyEventArgs(k));
				});
				Ui.Run(() =>
				{
					m.FReadd(1, 0, 12 * 105, 105, 0);
					Assert.Equal(12.5, m.GetDocm_readdb(2));
					Assert.Equal(V(12, 0), m.GetDocm_readdb(1), 3);
				});
				Ui.Until(() => Priv<StringBuilder>(v, "vt1dis_stdb").ToString().Contains("12.50"));

				// 表示条件の変更: one decimal
				Ui.Answer(f => { Priv<TextBox>(f, "disnumtexB3").Text = "1"; Ui.Click(f, "ＯＫ"); });
				Ui.Run(() => Ui.Field<ToolStripMenuItem>(v, "gradchItem").PerformClick());
				Ui.Until(() => !Priv<StringBuilder>(v, "vt1dis_stdb").ToString().Contains(F(V(10, 1), 2)));
				Assert.Contains(F(V(10, 1), 1), body());
				Assert.Equal(10L, Ui.Run(() => Priv<long[]>(v, "vt1dis_long")[0]));
			}
			finally { Ui.Close(m); }
		}
	}
}
