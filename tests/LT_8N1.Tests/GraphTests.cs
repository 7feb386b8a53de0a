using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LT_8N1.Tests
{
	// The graph and contour views, marks and jumps, the open file's other dialogs.
	// Input: a file set the program records from the emulated unit (16 channels, 36 samples).
	// A recorded file set made by the program: 計測データの読み込み from the emulated unit, once.
	public class GraphFiles : IDisposable
	{
		public readonly string Dir, Ln8;
		public static readonly string Unit = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(GraphFiles).Assembly.Location), "../../../../../stubs/unit1.txt"));

		public GraphFiles()
		{
			Dir = Path.Combine(Path.GetTempPath(), "graph" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(Dir);
			Ln8 = Path.Combine(Dir, "rec.ln8");
			Ui.Record(Unit, Ln8);
		}

		// A string the program keeps in the registry (RegistryCon's key).
		public static void Reg(string sec, string name, string val)
		{
			using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Local AppWizard-Generated Applications\\LT_8NN1\\" + sec))
				k.SetValue(name, val);
		}

		// The program remembers the folders of its file dialogs; Mono's dialog stops on a folder that is gone.
		public void Dispose()
		{
			Directory.Delete(Dir, true);
			foreach (string k in new[] { "OpenFL8N", "PosiFL8N", "FreePL8N" }) GraphFiles.Reg(k, "SavDiret", "");
			GraphFiles.Reg("FreePL8N", "SaveFilN", "");
		}
	}

	// The graph and contour views, marks and jumps, the open file's other dialogs.
	// Input: the recorded set (two boards, 16 channels, 36 samples), a fresh copy for each test.
	public class GraphTests : IClassFixture<GraphFiles>, IDisposable
	{
		readonly string dir;

		public GraphTests(GraphFiles g)
		{
			Assert.True(File.Exists(g.Ln8 + "_eeu"));
			dir = Path.Combine(g.Dir, Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(dir);
			foreach (string s in Directory.GetFiles(g.Dir, "rec.ln8*"))
				File.Copy(s, Path.Combine(dir, Path.GetFileName(s)));
		}

		public void Dispose() { Directory.Delete(dir, true); }

		string Copy() { return Path.Combine(dir, "rec.ln8"); }

		// ファイル→開く
		static LT_8N1Parent Open(string f)
		{
			var m = Ui.Start();
			GraphFiles.Reg("OpenFL8N", "SavDiret", Path.GetDirectoryName(f));
			Ui.Answer(d => Ui.FileName(d, f));
			Ui.Run(() => Ui.Menu(m, "filOpenMenuI").PerformClick());
			Assert.Equal(f, Ui.Run(() => m.GetFull_FileNa()));
			return m;
		}

		// グラフ表示: the condition dialog (points per window), then the view.
		static ViewGraf OpenGraph(LT_8N1Parent m, string points)
		{
			Ui.Answer(f => { Ui.Field<TextBox>(f, "disngrtexB2").Text = points; Ui.Click(f, "ＯＫ"); });
			Ui.Run(() => Ui.Menu(m, "graGraphMenuI").PerformClick());
			Assert.Equal(0, Ui.Pending);
			ViewGraf v = Ui.Run(() => m.MdiChildren.OfType<ViewGraf>().Last());
			Ui.Run(() => { v.WindowState = FormWindowState.Maximized; v.Refresh(); Application.DoEvents(); });
			return v;
		}

		static object Call(object o, string name, params object[] a)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo mi = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (mi != null) return mi.Invoke(o, a);
			}
			throw new MissingMethodException(name);
		}

		static void Later(Form f, Action a) { f.BeginInvoke(a); }

		static ToolStripItem Item(object o, string name) { return Ui.Field<ToolStripItem>(o, name); }

		// Channels the view draws ([kind, channel, colour] each, kind 0 for none).
		static int Bands(ViewGraf v)
		{
			return Ui.Run(() =>
			{
				ArrayList a = Ui.Field<ArrayList>(v, "grf_arrayl4");
				int n = 0;
				for (int i = 0; i < a.Count; i += 3) if ((int)a[i] > 0) n++;
				return n;
			});
		}

		static long Start(ViewGraf v) { return Ui.Run(() => Ui.Field<long[]>(v, "vewgrf_long")[0]); }

		// Dark pixels in one column of the view's drawing.
		static int Dark(ViewGraf v, int x)
		{
			return Ui.Run(() =>
			{
				Bitmap b = Ui.Field<Bitmap>(v, "grfbitmap");
				int n = 0;
				for (int y = 0; y < v.ClientSize.Height - 20; y++)
					if (b.GetPixel(x, y).GetBrightness() < 0.3) n++;
				return n;
			});
		}

		static void Shot(string name)
		{
			string dir = Environment.GetEnvironmentVariable("GRAPH_SHOT");
			if (dir == null) return;
			System.Threading.Thread.Sleep(300);
			System.Diagnostics.Process.Start("import", "-window root " + Path.Combine(dir, name + ".png")).WaitForExit();
		}

		[Fact]
		public void GraphViewDrawsChannelsScrollsAndPrints()
		{
			string f = Copy();
			var m = Open(f);
			try
			{
				var v = OpenGraph(m, "40");
				Ui.Run(() => Assert.StartsWith("1:グラフの表示", v.Text));
				// 16 channel bands, each line starting at the first sample; nothing after the 36th.
				Assert.Equal(16, Bands(v));
				int x0 = Ui.Run(() => (int)Ui.Field<float>(v, "m_NgcVXSiz"));
				float dx = Ui.Run(() => Ui.Field<float>(v, "m_NgcVXDpP"));
				Assert.True(Dark(v, x0 + (int)(2 * dx)) >= Dark(v, x0 + (int)(38 * dx)) + 10);
				Shot("graph");

				// 10 points a window: the wheel moves on a fifth of it.
				Ui.Answer(d => { Ui.Field<TextBox>(d, "disngrtexB2").Text = "10"; Ui.Click(d, "ＯＫ"); });
				Ui.Run(() => Call(v, "ngrconmenI2_Click", null, EventArgs.Empty));
				Assert.Equal(0L, Start(v));
				Ui.Run(() => Call(v, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 300, 100, -120)));
				Assert.Equal(2L, Start(v));

				// チャンネルごとの表示条件: kept in the file's dm file.
				Ui.Answer(d => Later(d, () =>
				{
					Ui.Field<TextBox>(d, "disamstexB2").Text = "11-12";
					Ui.Field<TextBox>(d, "disamstexB4").Text = "20";
					Ui.Field<TextBox>(d, "disamstexB5").Text = "30";
					Ui.Click(d, "設");
					Ui.Click(d, "ＯＫ");
				}));
				Ui.Run(() => Item(v, "ngrconmenI5").PerformClick());
				Assert.NotEmpty(Directory.GetFiles(Path.GetDirectoryName(f), "rec.ln8dm*"));

				// ページ設定, 印刷プレビュー (which draws the page)
				int pages = 0;
				Ui.Run(() => Ui.Field<System.Drawing.Printing.PrintDocument>(v, "printDocument1").PrintPage += (s, e) => pages++);
				Ui.Answer(d => d.Close());
				Ui.Run(() => Item(v, "menuF1Prin").PerformClick());
				Ui.Answer(d => { Application.DoEvents(); d.Close(); });
				Ui.Run(() => Item(v, "menuFPriPreI").PerformClick());
				Assert.True(pages >= 1);
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void MarkSetInTheGraphIsSavedWithTheFile()
		{
			string f = Copy();
			var m = Open(f);
			try
			{
				var v = OpenGraph(m, "40");
				Ui.Run(() => Item(v, "ngrconmenI7").PerformClick());
				int x0 = Ui.Run(() => (int)Ui.Field<float>(v, "m_NgcVXSiz"));
				float dx = Ui.Run(() => Ui.Field<float>(v, "m_NgcVXDpP"));
				string said = null;
				Ui.Answer(d => { said = d.Text; Ui.Field<TextBox>(d, "calmopktexB2").Text = "M1"; Ui.Click(d, "マークの設定"); });
				Ui.Run(() => Call(v, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x0 + (int)(20 * dx), 5, 0)));
				Assert.NotNull(said);
				Ui.Run(() =>
				{
					Assert.Equal(3, m.GetDoc_ArrayC(3));
					Assert.Equal(20L, m.GetDoc_AryLon13(1, 3));
					Assert.StartsWith("M1", m.GetDoc_AryStr24(1, 4));
				});

				// A second mark at 30; マークジャンプ shows each row's own label, and M1 renamed there is saved to it.
				Ui.Answer(d => { Ui.Field<TextBox>(d, "calmopktexB2").Text = "M2"; Ui.Click(d, "マークの設定"); });
				Ui.Run(() => Call(v, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x0 + (int)(30 * dx), 5, 0)));
				string[] shown = new string[3];
				Ui.Answer(d =>
				{
					var list = Ui.Field<ListBox>(d, "matjaplistB1");
					var label = Ui.Field<TextBox>(d, "matjaptexB2");
					list.SelectedIndex = 2; shown[2] = label.Text;
					list.SelectedIndex = 1; shown[1] = label.Text;
					label.Text = "M1b";
					Ui.Click(d, "ＯＫ");
				});
				Ui.Run(() => Item(v, "gramjpItem").PerformClick());
				Assert.Equal(new[] { null, "M1", "M2" }, shown);
			}
			finally { Ui.Close(m); }

			m = Open(f);
			try
			{
				Ui.Run(() =>
				{
					Assert.Equal(4, m.GetDoc_ArrayC(3));
					Assert.Equal(20L, m.GetDoc_AryLon13(1, 3));
					Assert.Equal("M1b\n", m.GetDoc_AryStr24(1, 4));
					Assert.Equal("M2\n", m.GetDoc_AryStr24(2, 4));
				});
			}
			finally { Ui.Close(m); }
		}

		// マーク (_mak/_mam in ALWrite's layout): sample 0, a mark at 25, the last sample.
		static void WriteMarks(string f)
		{
			using (var w = new BinaryWriter(File.Create(f + "_mak"))) { w.Write(0L); w.Write(25L); w.Write(35L); }
			using (var w = new BinaryWriter(File.Create(f + "_mam"))) { w.Write(""); w.Write("A\nhot"); w.Write(""); }
		}

		[Fact]
		public void ToolbarJumpsConditionsAndPrintReachTheActiveView()
		{
			string f = Copy();
			WriteMarks(f);
			var m = Open(f);
			try
			{
				var v = OpenGraph(m, "10");
				Ui.Run(() => Assert.True(Ui.Field<ToolStripButton>(m, "toolB1MarkJBut").Enabled));

				// マークジャンプ: MTJampC lists the marks; the view starts at the chosen one.
				string title = null;
				Ui.Answer(d => { title = d.Text; Ui.Field<ListBox>(d, "matjaplistB1").SelectedIndex = 1; Ui.Click(d, "ＯＫ"); });
				Ui.Run(() => Ui.Field<ToolStripButton>(m, "toolB1MarkJBut").PerformClick());
				Ui.Until(() => Ui.Pending == 0 && Ui.Field<long[]>(v, "vewgrf_long")[0] == 25);
				Assert.Contains("マーク", title);
				Assert.Equal(0, Ui.Run(() => m.main_Getsffg(116)));

				// 複数記録: one recording only.
				string said = null;
				Ui.Answer(d => { said = Ui.Text(d); d.Close(); });
				Ui.Run(() => Ui.Field<ToolStripButton>(m, "toolB1StartJBut").PerformClick());
				Ui.Until(() => said != null);
				Assert.Contains("複数記録が存在しません", said);

				// 表示条件: the graph's own condition dialog.
				Ui.Answer(d => { Ui.Field<TextBox>(d, "disngrtexB2").Text = "20"; Ui.Click(d, "ＯＫ"); });
				Ui.Run(() => Ui.Field<ToolStripButton>(m, "toolB1DisConBut").PerformClick());
				Ui.Until(() => Ui.Pending == 0 && Ui.Field<long[]>(v, "vewgrf_long")[1] == 20);

				// 印刷: one page to the printer.
				int pages = 0;
				Ui.Run(() => Ui.Field<System.Drawing.Printing.PrintDocument>(v, "printDocument1").PrintPage += (s, e) => pages++);
				Ui.Run(() => Ui.Field<ToolStripButton>(m, "toolB1PrintBut").PerformClick());
				Ui.Until(() => pages == 1);
			}
			finally { Ui.Close(m); }
		}

		// A unit holding two recordings (a blank line between them in its readings file): the data read
		// writes both into X.ln8 and each into a file of its own (X_1.ln8, X_2.ln8) with its own start;
		// 複数記録 lists both and the view jumps to the second.
		[Fact]
		public void SecondRecordingIsWrittenApartAndJumpedTo()
		{
			string u = Path.Combine(dir, "two.txt"), f = Path.Combine(dir, "two.ln8");
			File.WriteAllLines(u, new[] { "20 21", "22 23", "24 25", "", "30 31", "32 33" });
			GraphFiles.Reg("OpenFL8N", "SavDiret", dir);
			Ui.Record(u, f);
			Assert.True(File.Exists(Path.Combine(dir, "two_2.ln8")));
			var got = new object[3][];
			for (int k = 0; k < 3; k++)
			{
				var mk = Open(k == 0 ? f : Path.Combine(dir, "two_" + k + ".ln8"));
				got[k] = Ui.Run(() => { mk.FReadd(1, 0, 0, 2, 0); return new object[] { mk.GetDocm_Hlong(0), mk.main_GetStartDaTi(), mk.GetDocm_readdb(1) }; });
				Ui.Close(mk);
			}
			Assert.Equal(new object[] { 5L, 3L, 2L }, got.Select(g => g[0]));
			Assert.Equal(new object[] { 20.0, 20.0, 30.0 }, got.Select(g => g[2]));
			Assert.Equal(got[0][1], got[1][1]);
			Assert.Equal(3.0, ((DateTime)got[2][1] - (DateTime)got[1][1]).TotalSeconds);

			var m = Open(f);
			try
			{
				var v = OpenGraph(m, "2");
				string[] items = null;
				Ui.Answer(d =>
				{
					var l = Ui.Field<ListBox>(d, "matjaplistB1");
					items = l.Items.Cast<object>().Select(x => x.ToString()).ToArray();
					l.SelectedIndex = 1;
					Ui.Click(d, "ＯＫ");
				});
				Ui.Run(() => Ui.Field<ToolStripButton>(m, "toolB1StartJBut").PerformClick());
				Ui.Until(() => Ui.Pending == 0 && Ui.Field<long[]>(v, "vewgrf_long")[0] == 3);
				Assert.Equal(2, items.Length);
			}
			finally { Ui.Close(m); }
		}

		// With the file open but no view, マークジャンプ leaves no command for the next view to find.
		[Fact]
		public void MarkJumpWithoutAViewLeavesNoCommand()
		{
			var m = Open(Copy());
			try
			{
				Ui.Run(() =>
				{
					Assert.True(Ui.Menu(m, "gramjpItem").Enabled);
					Ui.Menu(m, "gramjpItem").PerformClick();
					Assert.Equal(0, m.main_Getsffg(116));
				});
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void AverageFormulaIsSavedInTheHeaderAndShownInTheGraph()
		{
			string f = Copy();
			var m = Open(f);
			try
			{
				string list = null;
				Ui.Answer(d =>
				{
					list = Ui.Field<TextBox>(d, "setdcstexB2").Text;
					Ui.Field<TextBox>(d, "setdcstexB1").Text = "+1D11+3D12";
					Ui.Field<CheckBox>(d, "setdcschek1").Checked = true;
					Ui.Click(d, "ＯＫ");
				});
				Ui.Run(() => Ui.Menu(m, "graAvergMenuI").PerformClick());
				Assert.Equal(0, Ui.Pending);
				Assert.Contains("11", list);
				Ui.Run(() =>
				{
					Assert.Equal("+1D11+3D12", m.GetDocm_Hstrg(10));
					Assert.Equal(0x100, m.GetDocm_Hint(5) & 0x100);
					Assert.Equal(4.0, m.GetDocm_Hdoub(10));
				});
			}
			finally { Ui.Close(m); }

			m = Open(f);
			try
			{
				Ui.Run(() => Assert.Equal("+1D11+3D12", m.GetDocm_Hstrg(10)));
				// 平均を表示 (0x400): one more band, the average.
				Ui.Answer(d => { Ui.Field<CheckBox>(d, "disngrchek9").Checked = true; Ui.Field<TextBox>(d, "disngrtexB2").Text = "40"; Ui.Click(d, "ＯＫ"); });
				Ui.Run(() => Ui.Menu(m, "graGraphMenuI").PerformClick());
				var v = Ui.Run(() => m.MdiChildren.OfType<ViewGraf>().Last());
				Ui.Run(() => { v.Refresh(); Application.DoEvents(); });
				Assert.Equal(1, Ui.Run(() => Ui.Field<int>(v, "m_vgrfAver")));
				Assert.Equal(17, Bands(v));
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void UnreadableAverageFormulaLeavesTheHeader()
		{
			string f = Copy();
			var m = Open(f);
			try
			{
				string said = null;
				Ui.Answer(d => { Ui.Field<TextBox>(d, "setdcstexB1").Text = "abc"; Ui.Click(d, "ＯＫ"); });
				Ui.Answer(d => { said = Ui.Text(d); d.Close(); });
				Ui.Run(() => Ui.Menu(m, "graAvergMenuI").PerformClick());
				Assert.Contains("解釈できません", said);
				Ui.Run(() => Assert.Equal("", m.GetDocm_Hstrg(10)));
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void GroupIsRegisteredAndRecalled()
		{
			var m = Open(Copy());
			try
			{
				string back = null;
				Ui.Answer(d =>
				{
					Ui.Field<TextBox>(d, "groupstexB2").Text = "7";
					Ui.Field<TextBox>(d, "groupstexB1").Text = "11-18,21";
					Ui.Click(d, "登録");
					Ui.Field<TextBox>(d, "groupstexB1").Text = "";
					Ui.Click(d, "呼出");
					back = Ui.Field<TextBox>(d, "groupstexB1").Text;
					d.Close();
				});
				Ui.Run(() => Ui.Menu(m, "GroupSetMenuI").PerformClick());
				Assert.Equal("11-18,21", back);
				Assert.Equal("11-18,21", File.ReadAllText(Ui.Run(() => m.DocFilGroup(7))));
			}
			finally { Ui.Close(m); }
		}

		// A file recorded from two racks (2 and 3 boards), opened with no unit connected: both racks are listed.
		[Fact]
		public void MeasuredConditionsComeFromTheFileHeader()
		{
			string u2 = Path.Combine(dir, "u2.txt"), two = Path.Combine(dir, "two.ln8");
			File.WriteAllLines(u2, Enumerable.Repeat(string.Join(" ", Enumerable.Repeat("30.000", 24)), 36));
			GraphFiles.Reg("OpenFL8N", "SavDiret", dir);
			Ui.Record(GraphFiles.Unit + Path.PathSeparator + u2, two);
			var m = Open(two);
			try
			{
				string title = null, interval = null, sensor = null;
				string[] rack1 = null, rack2 = null;
				int racks = 0;
				Func<Form, string[]> boards = d => Ui.All(d).OfType<RadioButton>()
					.Where(r => r.Name.StartsWith("setofcradB") && r.Enabled && r.Name.Length == 12 && r.Name[10] >= '1')
					.OrderBy(r => r.Name).Select(r => r.Text).ToArray();
				Ui.Answer(d =>
				{
					title = d.Text;
					interval = Ui.Field<ComboBox>(d, "setofccomB1").Text;
					rack1 = boards(d);
					racks = Ui.Field<ComboBox>(d, "setofccomB2").Items.Count;
					Ui.Click(d, "ＯＫ");
				});
				Ui.Run(() => Ui.Menu(m, "graMeasuCMenuI").PerformClick());
				Assert.StartsWith("計測条件の設定", title);
				Assert.False(string.IsNullOrEmpty(interval));
				Assert.Equal(new[] { "１", "２" }, rack1);
				Assert.Equal(2, racks);
				Assert.Equal(1, Ui.Run(() => m.Getma_racknu()));		// the connected racks, as before

				// ラックの選択 → rack 2: its own boards and sensors
				Ui.Answer(d =>
				{
					ComboBox rack = Ui.Field<ComboBox>(d, "setofccomB2");
					rack.SelectedIndex = rack.Items.Count - 1;
					rack2 = boards(d);
					sensor = Ui.Field<TextBox>(d, "setofctexB11").Text;
					Ui.Click(d, "ＯＫ");
				});
				Ui.Run(() => Ui.Menu(m, "graMeasuCMenuI").PerformClick());
				Assert.Equal(new[] { "14", "15", "16" }, rack2);
				Assert.NotEmpty(sensor);
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void ContourSetsLayoutFilesAndStopsAtTheProtection()
		{
			string f = Copy();
			string dir = Path.GetDirectoryName(f);
			string pe8 = Path.Combine(dir, "grid.pe8"), fp8 = Path.Combine(dir, "free.fp8");
			var m = Open(f);
			try
			{
				// The dialogs open one inside another: each answer goes on after it returns.
				Ui.Answer(d => Later(d, () =>
				{
					Ui.Click(d, "格子状の位置");
					Ui.Click(d, "自由な位置");
					Ui.Click(d, "ＯＫ");
				}));
				// 格子状の位置: a 2×2 grid, saved to and loaded from a .pe8 file.
				Ui.Answer(g => Later(g, () =>
				{
					Ui.Field<TextBox>(g, "montagtexB1").Text = "2";
					Ui.Field<TextBox>(g, "montagtexB2").Text = "2";
					Item(g, "dismonmenI05").PerformClick();
					Item(g, "dismonmenI04").PerformClick();
					Ui.Click(g, "全データ");
				}));
				Ui.Answer(s => Ui.FileName(s, pe8));
				Ui.Answer(s => Ui.FileName(s, pe8));
				// 自由な位置: one position, written to a .fp8 file on OK.
				Ui.Answer(g => Later(g, () =>
				{
					Ui.Click(g, "入力");
					Ui.Click(g, "ＯＫ");
				}));
				Ui.Answer(s => Ui.FileName(s, fp8));
				Ui.Run(() => Ui.Menu(m, "graTopogrMenuI").PerformClick());
				Assert.Equal(0, Ui.Pending);
				Assert.True(File.Exists(pe8));
				Assert.True(File.Exists(fp8));
				// The protection check refuses: no contour view, nothing half-built.
				Ui.Run(() => Assert.Empty(m.MdiChildren.OfType<ViewTopoG>()));
				Ui.Run(() => Assert.Empty(Application.OpenForms.OfType<ViewTopoG>()));

				// The free positions come back: the dialog reloads the last file.
				int n = 0;
				Ui.Answer(d => { n = Ui.Field<ListView>(d, "dissphlistV1").Items.Count; d.Close(); });
				Ui.Run(() => { var s = new DispSphereIn(m); s.ShowDialog(); s.Dispose(); });
				Assert.Equal(1, n);
			}
			finally { Ui.Close(m); }
		}

		// 格子状の位置 with the circle outline: the cut corners are kept as empty entries of the list, and
		// reopening the dialog puts each value back in its own cell.
		[Fact]
		public void GridLayoutWithCircleOutlineComesBackInItsCells()
		{
			var m = Open(Copy());
			try
			{
				string[] typed = new string[16], back = new string[16];
				Ui.Answer(d => Later(d, () =>
				{
					Ui.Click(d, "格子状の位置");
					Ui.Click(d, "格子状の位置");
					Ui.Click(d, "キャンセル");
				}));
				Ui.Answer(g => Later(g, () =>
				{
					Ui.Field<TextBox>(g, "montagtexB1").Text = "4";
					Ui.Field<CheckBox>(g, "montagechek1").Checked = true;
					TextBox[,] t = Ui.Field<TextBox[,]>(g, "textb");
					for (int y = 1, n = 11; y <= 4; y++)
						for (int x = 1; x <= 4; x++)
							if (!t[x, y].ReadOnly) t[x, y].Text = typed[(y - 1) * 4 + x - 1] = (n++).ToString();
					Ui.Click(g, "全データ");
				}));
				Ui.Answer(g => Later(g, () =>
				{
					TextBox[,] t = Ui.Field<TextBox[,]>(g, "textb");
					for (int y = 1; y <= 4; y++)
						for (int x = 1; x <= 4; x++)
							back[(y - 1) * 4 + x - 1] = t[x, y].ReadOnly ? null : t[x, y].Text;
					Ui.Click(g, "キャンセル");
				}));
				Ui.Run(() => Ui.Menu(m, "graTopogrMenuI").PerformClick());
				Assert.Equal(0, Ui.Pending);
				Assert.Null(typed[0]);											// a cut corner
				Assert.Equal(typed, back);
			}
			finally { Ui.Close(m); }
		}

		// 自由な位置: 入力 while the X box holds no number adds nothing, so the file written on OK holds
		// as many positions as numbers.
		[Fact]
		public void FreePositionInputWithABadNumberKeepsTheFileWhole()
		{
			string fp8 = Path.Combine(dir, "bad.fp8");
			GraphFiles.Reg("FreePL8N", "SaveFilN", "");
			GraphFiles.Reg("FreePL8N", "SavDiret", "");
			var m = Open(Copy());
			try
			{
				var said = new System.Collections.Generic.List<string>();
				Ui.Answer(d => Later(d, () =>
				{
					Ui.Click(d, "自由な位置");
					Ui.Click(d, "キャンセル");
				}));
				Ui.Answer(g => Later(g, () =>
				{
					Ui.Click(g, "入力");
					Ui.Field<TextBox>(g, "dissphtextB3").Text = "abc";
					Ui.Click(g, "入力");
					Ui.Click(g, "ＯＫ");
				}));
				// The error messages, then the save dialog of OK.
				Ui.Answer(s =>
				{
					if (s.GetType().Name == "MessageBoxForm") { said.Add(Ui.Text(s)); s.Close(); return false; }
					Ui.FileName(s, fp8);
					return true;
				});
				Ui.Run(() => Ui.Menu(m, "graTopogrMenuI").PerformClick());
				Assert.Equal(0, Ui.Pending);
				Assert.NotEmpty(said);
				using (var r = new BinaryReader(File.OpenRead(fp8)))
				{
					int n = r.ReadInt32() & 0xfff;
					Assert.Equal(1, n);
					Assert.Equal(4 + 12 * n, r.BaseStream.Length);
				}
			}
			finally
			{
				Ui.Close(m);
				GraphFiles.Reg("FreePL8N", "SaveFilN", "");
				GraphFiles.Reg("FreePL8N", "SavDiret", "");
			}
		}

		[Fact]
		public void FreePositionFileIsReadBack()
		{
			string fp8 = Path.Combine(dir, "free.fp8");
			using (var w = new BinaryWriter(File.Create(fp8)))
			{
				w.Write(2 | 0x100000); w.Write(11); w.Write(18);
				w.Write(10f); w.Write(20f); w.Write(30f); w.Write(40f);
			}
			var m = Ui.Start();
			try
			{
				Ui.Run(() =>
				{
					var a = new ArrayList(); var b = new ArrayList();
					Assert.Equal(2 | 0x100000, m.freemontread2(fp8, a, b));
					Assert.Equal(new object[] { 11, 18 }, a.ToArray());
					Assert.Equal(new object[] { 10f, 20f, 30f, 40f }, b.ToArray());
				});
				string said = null;
				Ui.Answer(d => { said = Ui.Text(d); d.Close(); });
				Ui.Run(() => Assert.Equal(0, m.freemontread2(fp8 + "x", new ArrayList(), new ArrayList())));
				Assert.NotNull(said);
			}
			finally { Ui.Close(m); }
		}

		// The dialog that open shows: a works in it once it shows and ends with ＯＫ or キャンセル; boxes answer
		// the message boxes it shows, in turn.
		static void Work(Action open, Action<Form> a, params Action<Form>[] boxes)
		{
			Ui.Answer(d => Later(d, () => a(d)));
			foreach (Action<Form> b in boxes) Ui.Answer(b);
			Ui.Run(open);
			Assert.True(Ui.Pending == 0, "a message box the dialog should show did not come");
		}

		// チャンネルごとの表示条件 of the graph.
		static void Amp(ViewGraf v, Action<Form> a, params Action<Form>[] boxes)
		{
			Work(() => Item(v, "ngrconmenI5").PerformClick(), a, boxes);
		}

		// Conditions above 15, a list with a number that is no channel (19) before a later condition,
		// and an ＯＫ refused for its range: each condition comes back with its own channels.
		[Fact]
		public void AveragingConditionsComeBackAsSet()
		{
			var m = Open(Copy());
			try
			{
				var v = OpenGraph(m, "40");
				Func<Form, string, string> shown = (d, k) => { Ui.Field<TextBox>(d, "disamstexB1").Text = k; return Ui.Field<TextBox>(d, "disamstexB2").Text; };
				Action<Form, string, string> set = (d, k, ch) =>
				{
					shown(d, k);
					Ui.Field<TextBox>(d, "disamstexB2").Text = ch;
					Ui.Field<TextBox>(d, "disamstexB4").Text = "20";
					Ui.Field<TextBox>(d, "disamstexB5").Text = "30";
				};
				Amp(v, d => { set(d, "20", "11-12"); Ui.Click(d, "ＯＫ"); });
				string[] got = null;
				Amp(v, d =>
				{
					got = new[] { Ui.Field<TextBox>(d, "disamstexB1").Text, Ui.Field<TextBox>(d, "disamstexB2").Text };
					set(d, "2", "13");
					Ui.Click(d, "設");
					set(d, "1", "11,19,12");
					Ui.Click(d, "ＯＫ");
				});
				Assert.Equal(new[] { "20", "11-12" }, got);
				Amp(v, d =>
				{
					got = new[] { Ui.Field<TextBox>(d, "disamstexB2").Text, shown(d, "2"), shown(d, "20") };
					Ui.Click(d, "キャンセル");
				});
				Assert.Equal(new[] { "11-12", "13", "11-12" }, got);

				// ＯＫ with a range that is no number: said, and nothing of condition 1 is lost.
				string said = null;
				Amp(v, d =>
				{
					shown(d, "1");
					Ui.Field<TextBox>(d, "disamstexB4").Text = "abc";
					Ui.Click(d, "ＯＫ");
				}, b => { said = Ui.Text(b); b.Close(); });
				Assert.StartsWith("設定した値が違います。", said);
				Amp(v, d => { got = new[] { shown(d, "1"), shown(d, "2") }; Ui.Click(d, "キャンセル"); });
				Assert.Equal(new[] { "11-12", "13" }, got);
			}
			finally { Ui.Close(m); }
		}

		// A group whose list holds a full-width character (、) comes back whole through グループ呼出 of each
		// dialog that has it; with the group number box empty, the dialog says what is wrong, also for 記憶
		// (memory and default) of 数値表示 and Default of テキスト変換 and of the self-calibration, whose
		// defaults saved before stay. The unit is connected for the self-calibration.
		[Fact]
		public void GroupWithFullWidthTextIsRecalledInTheDialogs()
		{
			Environment.SetEnvironmentVariable("LT_UNIT", GraphFiles.Unit);
			var m = Open(Copy());
			try
			{
				Ui.Answer(d =>
				{
					Ui.Field<TextBox>(d, "groupstexB2").Text = "8";
					Ui.Field<TextBox>(d, "groupstexB1").Text = "11-12、13";
					Ui.Click(d, "登録");
					d.Close();
				});
				Ui.Run(() => Ui.Menu(m, "GroupSetMenuI").PerformClick());
				var got = new System.Collections.Generic.List<string>();
				var said = new System.Collections.Generic.List<string>();
				Action<Form> ok = b => { said.Add(Ui.Text(b)); b.Close(); };
				Action<Form> yes = b => b.DialogResult = DialogResult.Yes;
				Action<Form> no = b => b.DialogResult = DialogResult.No;
				// In the dialog: group 8 recalled, the buttons first clicked; the number box emptied, グループ呼出
				// and the buttons then clicked.
				Func<string, string, string[], string[], Action<Form>> recall = (num, box, first, then) => d =>
				{
					try
					{
						Ui.Field<TextBox>(d, num).Text = "8";
						Ui.Click(d, "グループ呼出");
						got.Add(Ui.Field<TextBox>(d, box).Text);
						foreach (string b in first) Ui.Field<Button>(d, b).PerformClick();
						Ui.Field<TextBox>(d, num).Text = "";
						Ui.Click(d, "グループ呼出");
						foreach (string b in then) Ui.Field<Button>(d, b).PerformClick();
					}
					catch (Exception e) { got.Add(e.Message); }
					Ui.Click(d, "キャンセル");
				};
				var v = OpenGraph(m, "40");
				string[] none = new string[0];
				Amp(v, recall("disamstexB6", "disamstexB2", none, none), ok);
				Action numeric = () => Ui.Menu(m, "graNumerMenuI").PerformClick();
				Action text = () => Item(m, "toolB1TextCBut").PerformClick();
				Action calib = () => Ui.Menu(m, "ltctemproofMenuI").PerformClick();
				// The defaults saved with group 8 are there (a green button); No takes them away again.
				var shown = new System.Collections.Generic.List<object>();
				Action<Action, string, string> kept = (open, num, def) => Work(open, d =>
				{
					shown.Add(Ui.Field<Button>(d, def).BackColor);
					shown.Add(Ui.Field<TextBox>(d, num).Text);
					Ui.Field<Button>(d, def).PerformClick();
					Ui.Click(d, "キャンセル");
				}, no);
				Work(numeric, recall("disnumtexB1", "disnumtexB8", new[] { "disnumdefbut" }, new[] { "disnumbut2", "disnumdefbut" }), yes, ok, ok, yes, ok);
				kept(numeric, "disnumtexB1", "disnumdefbut");
				Work(text, recall("covtxttexB8", "covtxttexB7", new[] { "covtxtdefbut" }, new[] { "covtxtdefbut" }), yes, ok, yes, ok);
				kept(text, "covtxttexB8", "covtxtdefbut");
				// The self-calibration last: its キャンセル leaves the file's menus off.
				Work(calib, recall("disproftextB6", "disproftextB4", new[] { "disprofdefbut" }, new[] { "disprofdefbut" }), yes, ok, yes, ok);
				kept(calib, "disproftextB6", "disprofdefbut");
				Assert.Equal(Enumerable.Repeat("11-12、13", 4), got);
				string g = "グループ番号は１～９９にして下さい。", w = "指定した値が正しくありません。";
				Assert.Equal(new[] { g, g, w, w, g, w, g, w }, said.Select(x => x.StartsWith(w) ? w : x));
				Assert.Equal(new object[] { Color.LawnGreen, "8", Color.LawnGreen, "8", Color.LawnGreen, "8" }, shown);
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void ChannelNumbersStepAndGridEntriesParse()
		{
			var m = Ui.Start();
			try
			{
				Ui.Run(() =>
				{
					Assert.Equal(12, m.RcChanIncr(11));
					Assert.Equal(21, m.RcChanIncr(18));
					Assert.Equal(1302, m.RcChanIncr(1301));
					Assert.Equal(m.StconvtCh(13), m.DocSetTopIn("11,,13", 2));
					Assert.Equal(-1, m.DocSetTopIn("11,,13", 1));
					Assert.Equal(-1, m.DocSetTopIn("11,,13", 3));
				});
			}
			finally { Ui.Close(m); }
		}
	}
}
