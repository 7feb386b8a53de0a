/*
 * Checks how the program opens, reopens and saves recorded .ln8 sets, and what its numeric, grid,
 * text-box and text-conversion views build from them. The recorded set comes from a readings file
 * whose values are given by V: Rows samples of Cols channels. Copy makes that recording only once
 * and gives each test its own copy in a new directory, so tests may change their files without
 * affecting one another. Each test opens its copy, fills in a view's condition dialog and then
 * compares what the view built with numbers computed from V. Those outputs are read from the
 * view's private text buffers and fields, from the program's document getters or from the files
 * written.
 */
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
		/// <summary>
		/// 40 samples of 16 channels, which the program reads as two boards of 8 (11ch-18ch and
		/// 21ch-28ch). Title is the start of the main window's caption, which the file name or the
		/// full path follows.
		/// </summary>
		const int Rows = 40, Cols = 16;
		const string Title = "ＬＴ－２００Ｒ\u3000";

		// Reading of channel c (0-based) in sample r, as the readings file gives it to the unit.
		static double V(int r, int c) { return 20 + r * 0.25 + c * 0.01; }

		/// <summary>
		/// The directory name takes the first 8 hex digits of a new GUID, so every call gets a
		/// directory of its own under the temp path.
		/// </summary>
		static string NewDir()
		{
			string d = Path.Combine(Path.GetTempPath(), "ltfile" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(d);
			return d;
		}

		// Records `ln8` through ＬＴの制御→計測データの読み込み from a unit holding Rows samples of Cols channels.
		static void Record(string ln8)
		{
			// The unit file goes beside the target .ln8 file. The values are written with the
			// invariant culture and 3 decimals, so each line reads like "20.000 20.010 … 20.150"
			// whatever culture the test runs under.
			string u = Path.Combine(Path.GetDirectoryName(ln8), "unit.txt");
			File.WriteAllLines(u, Enumerable.Range(0, Rows).Select(r =>
				string.Join(" ", Enumerable.Range(0, Cols).Select(c => V(r, c).ToString("F3", CultureInfo.InvariantCulture)))));
			Ui.Record(u, ln8);
			// A finished recording is recognised here only by its companion file named after the
			// set with "_eeu" appended.
			Assert.True(File.Exists(ln8 + "_eeu"));
		}

		/// <summary>
		/// The path of the single shared recording, null until the first Copy. The lock lets only
		/// one caller make the recording; later callers find the path already set.
		/// </summary>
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
			// Copies every file whose name begins with "rec.ln8" and swaps that prefix for the new
			// name, so rec.ln8_eeu becomes a.ln8_eeu. File.Copy does not overwrite, so a fresh
			// directory is needed for each copy.
			foreach (string f in Directory.GetFiles(Path.GetDirectoryName(recorded), "rec.ln8*"))
				File.Copy(f, ln8 + Path.GetFileName(f).Substring("rec.ln8".Length));
			return ln8;
		}

		// Opens ln8 through ファイル→開く, with タイトルにパス名を含める off (other tests may leave it on).
		static void Open(LT_8N1Parent m, string ln8)
		{
			// The title option is a toggle. It is clicked only when it is checked, which leaves it
			// off, so the titles asserted later hold only the file name.
			Ui.Run(() => { if (Ui.Menu(m, "graTitlePMenuI").Checked) Ui.Menu(m, "graTitlePMenuI").PerformClick(); });
			Ui.Answer(f => Ui.FileName(f, ln8));
			Ui.Run(() => Ui.Menu(m, "filOpenMenuI").PerformClick());
		}

		static T Priv<T>(object o, string name) { return Ui.Field<T>(o, name); }

		/// <summary>
		/// Looks a method up by name, private or public, and invokes it with the given arguments.
		/// The tests use it to call the views' event handlers directly.
		/// </summary>
		static void Call(object o, string name, params object[] args)
		{
			o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
		}

		/// <summary>
		/// Formats v with the current culture. For example F(V(1, 3), 2) is 20 + 0.25 + 0.03
		/// formatted as "20.28".
		/// </summary>
		static string F(double v, int dec) { return v.ToString("F" + dec); }

		/// <summary>
		/// Screenshots are taken only when SHOT names a directory. The pause gives the windows time
		/// to paint before ImageMagick's import captures the root window.
		/// </summary>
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
			// The filter list of the file dialog is found as the combo box that has an item
			// mentioning *.csv. That item is selected before the name is typed.
			ComboBox ft = Ui.All(f).OfType<ComboBox>().First(x => x.Items.Cast<object>().Any(i => i.ToString().Contains("*.csv")));
			ft.SelectedIndex = ft.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("*.csv"));
			Ui.FileName(f, path);
		}

		/// <summary>
		/// The text is split on CRLF only, so a file that ends with CRLF gives an empty last
		/// element. The conversion test counts this element.
		/// </summary>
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
					// 105 is the same number the FReadd calls below use as the step between
					// samples (sample 12 starts at 12 * 105).
					Assert.Equal(105, m.GetDocm_Hint(3));
					// The samples lie 1 s apart, so 40 samples span 39 s from the first to the
					// last.
					Assert.Equal(TimeSpan.FromSeconds(Rows - 1), m.main_GetEndtiDaTi() - m.main_GetStartDaTi());
					Assert.True(Ui.Menu(m, "graNumerMenuI").Enabled);
					Assert.True(Ui.Field<ToolStripButton>(m, "toolB1GridNBut").Enabled);
					Assert.True(Ui.Menu(m, "dapTextConvMenuI").Enabled);
					Assert.Equal(ln8, Ui.Menu(m, "filRefile1MenuI").Tag);
					Assert.Equal(0, m.GetDoc_ArrayC(3));
					// marks written by the program's list writer, then the file reopened from the list
					m.ALWrite(3, new ArrayList { 0L, 7L, (long)Rows - 1 });
					m.ALWrite(4, new ArrayList { "", "mk", "" });
					// The title option is switched on just for this reopen, so the caption must
					// now hold the full path. It is switched off again afterwards so that the
					// state the later steps expect is restored.
					Ui.Menu(m, "graTitlePMenuI").PerformClick();
					Ui.Menu(m, "filRefile1MenuI").PerformClick();
					Assert.Equal(Title + ln8, m.Text);
					// The reopened file brings back all three marks, so the mark lists written
					// above were saved with the set.
					Assert.Equal(3, m.GetDoc_ArrayC(3));
					Assert.Equal(7L, m.GetDoc_AryLon13(1, 3));
					Assert.Equal("mk", m.GetDoc_AryStr24(1, 4));
					Ui.Menu(m, "graTitlePMenuI").PerformClick();
				});

				// The file is too short to be a recording. Its refusal is caught as a message box
				// whose text is kept in said before that box is closed.
				string sh = Path.Combine(d, "short.ln8");
				File.WriteAllText(sh, "not a recording");
				Ui.Answer(f => Ui.FileName(f, sh));
				Ui.Answer(f => { said = Ui.Text(f); f.Close(); });
				Ui.Run(() => Ui.Field<ToolStripButton>(m, "toolB1OpenBut").PerformClick());
				Assert.Contains("データファイルではありません", said);
				// After the refusal the earlier file stays loaded: the same name, the same sample
				// count, the view menu still enabled and the recent list unchanged.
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
					// Each insert goes to index 0, so inserting in the order last, 5, 0 gives the
					// positions 0, 5, Rows-1 with the labels "", "m5", "".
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
				// Save as must copy the main file and its _eeu companion byte for byte, and it
				// must also write the _mak and _mam files beside the new name.
				Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(b));
				Assert.Equal(File.ReadAllBytes(a + "_eeu"), File.ReadAllBytes(b + "_eeu"));
				Assert.True(File.Exists(b + "_mak") && File.Exists(b + "_mam"));

				Ui.Run(() =>
				{
					// Reopening the second recent entry (a) moves a to the top of the list.
					// Clicking the second entry again then reopens b, whose three marks and the
					// label "m5" come back from the files written by save as.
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
					// The view shows channels 11-14 with 2 decimals.
					Priv<TextBox>(f, "disnumtexB8").Text = "11-14";
					Priv<TextBox>(f, "disnumtexB3").Text = "2";
					Priv<TextBox>(f, "disnumtexB5").Text = "0";
					Ui.Click(f, "ＯＫ");
				});
				Ui.Run(() => Ui.Menu(m, "graNumerMenuI").PerformClick());
				var v = Ui.Run(() => m.MdiChildren.OfType<ViewText1>().Single());
				Func<string> body = () => Ui.Run(() => Priv<StringBuilder>(v, "vt1dis_stdb").ToString());
				// The body is read only after the view has filled its buffer; until then the text
				// would be empty.
				Ui.Until(() => Priv<StringBuilder>(v, "vt1dis_stdb").Length > 0);
				Shot("numeric");
				string head = Ui.Run(() => Priv<StringBuilder>(v, "vt1dis_stda").ToString());
				Assert.Contains("14ch", head);
				Assert.DoesNotContain("15ch", head);
				// The first row holds V(0, 0..3) = 20.00, 20.01, 20.02, 20.03, each padded to 8
				// characters and joined by single spaces.
				Assert.StartsWith(string.Join(" ", Enumerable.Range(0, 4).Select(c => F(V(0, c), 2).PadLeft(8))), body());
				Assert.Contains(F(V(1, 3), 2), body());
				// 20.04 is the value of 15ch in sample 0, which lies outside 11-14 and must not
				// appear.
				Assert.DoesNotContain(F(V(0, 4), 2), body());

				// the scroll bar's thumb moves the first row to sample 10
				Ui.Run(() => Call(v, "vScrollBar1_Scroll", v, new ScrollEventArgs(ScrollEventType.ThumbPosition, 238)));
				// After the scroll the first row starts with V(10, 0) = 22.50.
				Ui.Until(() => Priv<StringBuilder>(v, "vt1dis_stdb").ToString().TrimStart().StartsWith(F(V(10, 0), 2)));

				// a click on the cell of 12ch in the third row, then 12.5 and Return: written to _eeu
				Ui.Run(() =>
				{
					// The click lands midway between the column edges x[1] and x[2] (12ch) and 4.5
					// row heights down. With the view starting at sample 10, that row is sample
					// 12, which is why the FReadd below reads offset 12 * 105.
					float h = Priv<float>(v, "m_viewFHig");
					float[] x = Priv<float[]>(v, "vt1dis_Mxp");
					Call(v, "ViewText1_MouseDown", v, new MouseEventArgs(MouseButtons.Left, 1, (int)((x[1] + x[2]) / 2), (int)(h * 4.5), 0));
					Call(v, "ViewText1_MouseUp", v, new MouseEventArgs(MouseButtons.Left, 1, (int)((x[1] + x[2]) / 2), (int)(h * 4.5), 0));
					foreach (Keys k in new[] { Keys.D1, Keys.D2, Keys.OemPeriod, Keys.D5, Keys.Return })
						Call(v, "ViewText1_KeyDown", v, new KeyEventArgs(k));
				});
				Ui.Run(() =>
				{
					// After sample 12 is read back, index 2 holds the edited 12ch value 12.5,
					// while 11ch keeps V(12, 0) = 23.000. Only the clicked cell changed.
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
				// Changing the conditions keeps the view at sample 10 instead of returning it to
				// the start.
				Assert.Equal(10L, Ui.Run(() => Priv<long[]>(v, "vt1dis_long")[0]));

				// 印刷プレビュー draws the pages of the view (PrintPage counts them). Under Mono the views need
				// an installed printer (here CUPS with printer-driver-cups-pdf): without one, PageSettings throws.
				string pv = null;
				DateTime t0 = DateTime.Now;
				Ui.Answer(f =>
				{
					// The handler declines forms until 10 s have passed while fewer than 2 pages
					// are counted, or 2 s once 2 are. Only then does it note the form's type and
					// close the preview.
					if (DateTime.Now < t0.AddSeconds(Priv<int>(v, "m_viewPrSP") < 2 ? 10 : 2)) return false;
					pv = f.GetType().Name; Shot("preview"); f.Close(); return true;
				});
				Ui.Run(() => Ui.Field<ToolStripMenuItem>(v, "menuFPriPreI").PerformClick());
				Assert.Equal("PrintPreviewDialog", pv);
				Assert.Equal(2, Ui.Run(() => Priv<int>(v, "m_viewPrSP")));
			}
			finally { Ui.Close(m); }
		}

		// A click on the unit line of a channel column starts no measuring: 12.5 and Return there write
		// nothing, show no error and the view goes on.
		[Fact]
		public void NumericViewIgnoresAValueTypedOnItsUnitLine()
		{
			// said stays null unless a message box appears, so the final Assert.Null checks that
			// no error was shown.
			string d = NewDir(), ln8 = Copy(d, "u.ln8"), said = null;
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				Ui.Answer(f => Ui.Click(f, "ＯＫ"));
				Ui.Run(() => Ui.Menu(m, "graNumerMenuI").PerformClick());
				var v = Ui.Run(() => m.MdiChildren.OfType<ViewText1>().Single());
				Ui.Until(() => Priv<StringBuilder>(v, "vt1dis_stdb").Length > 0);
				Ui.Answer(f => { said = Ui.Text(f); f.Close(); });
				Ui.Run(() =>
				{
					float h = Priv<float>(v, "m_viewFHig");
					float[] x = Priv<float[]>(v, "vt1dis_Mxp");
					int c = Priv<int>(v, "m_viewMinC");
					// m_viewMinC is taken as the column index. The point lies midway between that
					// column's edges and 1.5 row heights down, on the unit line rather than on a
					// data row.
					var at = new MouseEventArgs(MouseButtons.Left, 1, (int)((x[c - 1] + x[c]) / 2), (int)(h * 1.5), 0);
					Call(v, "ViewText1_MouseDown", v, at);
					Call(v, "ViewText1_MouseUp", v, at);
					foreach (Keys k in new[] { Keys.D1, Keys.D2, Keys.OemPeriod, Keys.D5, Keys.Return })
						Call(v, "ViewText1_KeyDown", v, new KeyEventArgs(k));
				});
				Assert.Null(said);
				Assert.DoesNotContain("12.5", Ui.Run(() => Priv<StringBuilder>(v, "vt1dis_stdb").ToString()));
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void AutoReconstructBringsBackTheViewsSavedWithTheFile()
		{
			string d = NewDir(), ln8 = Copy(d, "r.ln8");
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				// The numeric view is opened here for 11-13. Its conditions are what the reopen
				// below must restore.
				Ui.Answer(f => { Priv<TextBox>(f, "disnumtexB8").Text = "11-13"; Ui.Click(f, "ＯＫ"); });
				Ui.Run(() => Ui.Field<ToolStripButton>(m, "toolB1NumeBut").PerformClick());
				Ui.Run(() =>
				{
					// The reconstruct option is set before the reopen because the views come back
					// only while it is checked.
					if (!Ui.Menu(m, "filGrafrecMenuI").Checked) Ui.Menu(m, "filGrafrecMenuI").PerformClick();
					Ui.Menu(m, "filRefile1MenuI").PerformClick();
				});
				var v = Ui.Run(() => m.MdiChildren.OfType<ViewText1>().Single());
				Assert.Equal("11-13", Ui.Run(() => Priv<string[]>(v, "vt1dis_stri")[1]));
				Ui.Until(() => Priv<StringBuilder>(v, "vt1dis_stda").ToString().Contains("13ch"));
				Assert.DoesNotContain("14ch", Ui.Run(() => Priv<StringBuilder>(v, "vt1dis_stda").ToString()));

				// without the option the file opens with no view
				Ui.Run(() =>
				{
					// With the option cleared, reopening leaves no MDI child, so the view opened
					// earlier is not kept either.
					Ui.Menu(m, "filGrafrecMenuI").PerformClick();
					Ui.Menu(m, "filRefile1MenuI").PerformClick();
					Assert.Empty(m.MdiChildren);
				});
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void GridViewShowsTheChosenUnitsAlarmsAndStoresItsSettings()
		{
			string d = NewDir(), ln8 = Copy(d, "g.ln8");
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				Ui.Answer(f =>
				{
					// The first 設定 applies 20.005 and 0 to every channel. The second applies 30
					// and 20.03 to 13ch alone, on top of the first.
					Priv<TextBox>(f, "dgrdnumtexB5").Text = "0";
					Priv<TextBox>(f, "dgrdnumtexB3").Text = "2";
					Priv<CheckBox>(f, "dgrdnumchek2").Checked = false;		// unit 2 off
					Priv<RadioButton>(f, "dgrdnumradB2").Checked = true;	// alarm for all channels
					Priv<TextBox>(f, "dgrdnumtexB11").Text = "20.005";
					Priv<TextBox>(f, "dgrdnumtexB12").Text = "0";
					Ui.Click(f, "設定");
					Priv<RadioButton>(f, "dgrdnumradB1").Checked = true;	// then 13ch on its own
					Priv<TextBox>(f, "dgrdnumtexB15").Text = "13";
					Priv<TextBox>(f, "dgrdnumtexB11").Text = "30";
					Priv<TextBox>(f, "dgrdnumtexB12").Text = "20.03";
					Ui.Click(f, "設定");
					// Slot 3 is stored with 記憶. The label confirms it, and the file named after
					// the set with "dk103" appended must exist afterwards.
					Priv<TextBox>(f, "dgrdnumtexB6").Text = "3";
					Ui.Click(f, "記憶");
					Assert.Equal("記録：3", Priv<Label>(f, "label6").Text);
					Ui.Click(f, "ＯＫ");
				});
				Ui.Run(() => Ui.Menu(m, "graGridNMenuI").PerformClick());
				var v = Ui.Run(() => m.MdiChildren.OfType<ViewGrdNum>().Single());
				// Waiting for 20.07, the 18ch value of sample 0, ensures the last column of unit 1
				// has been drawn.
				Ui.Until(() => Priv<StringBuilder>(v, "vgdndi_stdb").ToString().Contains(F(V(0, 7), 2)));
				Shot("grid");
				string body = Ui.Run(() => Priv<StringBuilder>(v, "vgdndi_stdb").ToString());
				Assert.Contains(F(V(0, 0), 2), body);
				// 20.08 is V(0, 8), the first channel of unit 2, which was unchecked.
				Assert.DoesNotContain(F(V(0, 8), 2), body);						// unit 2 not shown
				// After unit 2 is unchecked, Dstr(6) must begin with "1" followed by twelve "0"
				// characters.
				Assert.StartsWith("1000000000000", Ui.Run(() => m.GetDoc_Dstr(6)));
				int[] afg = Ui.Run(() => Priv<int[]>(v, "vgdngr_Afg"));
				Assert.Equal(0, afg[0]);										// 20.00 under 20.005
				Assert.Equal(1, afg[1]);										// 20.01 over it
				Assert.Equal(2, afg[2]);										// 20.02 under 13ch's 20.03
				Assert.True(File.Exists(ln8 + "dk103"));
				Assert.Equal("3", Ui.Run(() => m.Docdiskizon(1)));

				// the stored slot comes back in the view's own condition dialog
				int rack = -1;
				Ui.Answer(f =>
				{
					// Unit 2 is checked by hand before 呼出, so rack ends at 0 only if loading slot
					// 3 brings back the stored unchecked state.
					Priv<TextBox>(f, "dgrdnumtexB6").Text = "3";
					Priv<CheckBox>(f, "dgrdnumchek2").Checked = true;
					Ui.Click(f, "呼出");
					rack = Priv<CheckBox>(f, "dgrdnumchek2").Checked ? 1 : 0;
					Ui.Click(f, "キャンセル");
				});
				Ui.Run(() => Ui.Field<ToolStripMenuItem>(v, "gradchItem").PerformClick());
				Assert.Equal(0, rack);
			}
			finally { Ui.Close(m); }
		}

		// 印刷 from the toolbar twice on the numeric view, then on the grid view: each prints and the program goes on.
		[Fact]
		public void NumericAndGridViewsPrintTwiceInARow()
		{
			string d = NewDir(), ln8 = Copy(d, "p.ln8");
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				foreach (string view in new[] { "graNumerMenuI", "graGridNMenuI" })
				{
					// The counter is hooked to the active child's print document after the view
					// opens. Because the count is cumulative, each print must raise it to exactly
					// n before the next click.
					Ui.Answer(f => Ui.Click(f, "ＯＫ"));
					Ui.Run(() => Ui.Menu(m, view).PerformClick());
					int pages = 0;
					Ui.Run(() => Ui.Field<System.Drawing.Printing.PrintDocument>(m.ActiveMdiChild, "printDocument1").PrintPage += (s, e) => pages++);
					for (int n = 1; n <= 2; n++)
					{
						Ui.Run(() => Ui.Field<ToolStripButton>(m, "toolB1PrintBut").PerformClick());
						Ui.Until(() => pages == n);
					}
					Ui.Run(() => m.ActiveMdiChild.Close());		// a view left open could take the next view's request
				}
			}
			finally { Ui.Close(m); }
		}

		// With fresh settings the grid's dialog holds 表示時間 0 and its OK opens the view.
		[Fact]
		public void GridViewOpensOnItsFirstUse()
		{
			string d = NewDir(), ln8 = Copy(d, "f.ln8"), time = null, said = null;
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				// OK is clicked through BeginInvoke, so the value of 表示時間 is read and the handler
				// returns before the view starts to open.
				Ui.Answer(f => { time = Priv<TextBox>(f, "dgrdnumtexB5").Text; f.BeginInvoke((Action)(() => Ui.Click(f, "ＯＫ"))); });
				Ui.Answer(f => { said = Ui.Text(f); f.Close(); });
				Ui.Run(() => Ui.Menu(m, "graGridNMenuI").PerformClick());
				Assert.Null(said);
				Assert.Equal("0", time);
				Assert.Single(Ui.Run(() => m.MdiChildren.OfType<ViewGrdNum>().ToList()));
			}
			finally { Ui.Close(m); }
		}

		// A file recorded from two racks: each rack's block of the grid holds its own units and values.
		[Fact]
		public void GridViewShowsEachRackOfATwoRackFile()
		{
			string d = NewDir(), ln8 = Path.Combine(d, "two.ln8");
			string[] u = { Path.Combine(d, "u1.txt"), Path.Combine(d, "u2.txt") };
			// Each rack has 4 samples of 8 channels: 11.5 to 18.5 on the first and 61.5 to 68.5 on
			// the second. The recording takes both files joined by the path separator.
			File.WriteAllLines(u[0], Enumerable.Repeat("11.5 12.5 13.5 14.5 15.5 16.5 17.5 18.5", 4));
			File.WriteAllLines(u[1], Enumerable.Repeat("61.5 62.5 63.5 64.5 65.5 66.5 67.5 68.5", 4));
			Ui.Record(string.Join(Path.PathSeparator.ToString(), u), ln8);
			Environment.SetEnvironmentVariable("LT_UNIT", string.Join(Path.PathSeparator.ToString(), u));	// the racks stay connected
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				Ui.Answer(f => Ui.Click(f, "ＯＫ"));
				Ui.Run(() => Ui.Menu(m, "graGridNMenuI").PerformClick());
				var v = Ui.Run(() => m.MdiChildren.OfType<ViewGrdNum>().Single());
				Ui.Until(() => Priv<StringBuilder>(v, "vgdndi_stdb").Length > 0);
				string[] l = Ui.Run(() => Priv<StringBuilder>(v, "vgdndi_stdb").ToString()).Split(new[] { "\r\n" }, StringSplitOptions.None);
				Assert.StartsWith(" 1Unit", l[0]);
				Assert.Equal(F(11.5, 3), l[1].Trim());
				Assert.StartsWith("14Unit", l[9]);
				Assert.Equal(F(61.5, 3), l[10].Trim());
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void TextBoxShowsValuesBetweenTwoPointsAndWritesThemToCsv()
		{
			string d = NewDir(), ln8 = Copy(d, "t.ln8"), csv = Path.Combine(d, "box.csv");
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				Ui.Answer(f =>
				{
					// The box covers points 2 to 6 of channels 11-12, and all three row checkboxes
					// are on.
					Priv<ComboBox>(f, "disimscomB1").SelectedIndex = 0;
					Priv<TextBox>(f, "disimstexB1").Text = "2";
					Priv<TextBox>(f, "disimstexB2").Text = "6";
					Priv<TextBox>(f, "disimstexB3").Text = "11-12";
					Priv<CheckBox>(f, "disimschek1").Checked = true;
					Priv<CheckBox>(f, "disimschek2").Checked = true;
					Priv<CheckBox>(f, "disimschek3").Checked = true;
					Ui.Click(f, "ＯＫ");
				});
				Ui.Run(() => Ui.Menu(m, "graTextBoxMenuI").PerformClick());
				var v = Ui.Run(() => Application.OpenForms.OfType<ViewMatSp>().Single());
				TextBox tb = Ui.Run(() => Priv<TextBox>(v, "textboxtexB1"));
				Ui.Until(() => tb.Text.Contains("Minimum"));
				Shot("textbox");
				string[] l = Ui.Run(() => tb.Text).Split(new[] { "\r\n" }, StringSplitOptions.None);
				// Finds the first line that begins with the row name, splits it on tabs, drops the
				// name and any empty cells, and trims the rest.
				Func<string, string[]> row = k => l.First(x => x.StartsWith(k)).Split('\t').Skip(1).Where(x => x.Length > 0).Select(x => x.Trim()).ToArray();
				Assert.Equal(new[] { "11ch", "12ch" }, row("Channel"));
				Assert.Equal(new[] { F(V(2, 0), 3), F(V(2, 1), 3) }, row("StartData"));
				Assert.Equal(new[] { F(V(6, 0), 3), F(V(6, 1), 3) }, row("End  Data"));
				// Difference is start minus end. For 11ch that is V(2, 0) - V(6, 0) = 20.5 - 21.5,
				// shown as -1.000.
				Assert.Equal(new[] { F(V(2, 0) - V(6, 0), 3), F(V(2, 1) - V(6, 1), 3) }, row("Difference"));
				// Every value rises with the sample, so the maximum is the end value and the
				// minimum is the start value.
				Assert.Equal(new[] { F(V(6, 0), 3), F(V(6, 1), 3) }, row("Maximum"));
				Assert.Equal(new[] { F(V(2, 0), 3), F(V(2, 1), 3) }, row("Minimum"));

				// csv, then ファイル作成
				Ui.Run(() => Priv<CheckBox>(v, "textboxBox1").Checked = true);
				Assert.Contains(",", Ui.Run(() => tb.Text));
				Ui.Answer(f => CsvName(f, csv));
				Ui.Run(() => Ui.Click(v, "ファイル作成"));
				// The file holds exactly the box text plus one CRLF.
				Assert.Equal(Ui.Run(() => tb.Text) + "\r\n", File.ReadAllText(csv));
				Assert.Contains(F(V(6, 1), 3), File.ReadAllText(csv));
			}
			finally { Ui.Close(m); }
		}

		// ファイル作成 to a.csv, then ファイル作成 cancelled: a.csv is left as it was written.
		[Fact]
		public void TextBoxSaveCancelledLeavesTheEarlierFile()
		{
			string d = NewDir(), ln8 = Copy(d, "s.ln8"), csv = Path.Combine(d, "a.csv"), said = null;
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				Ui.Answer(f => { Priv<TextBox>(f, "disimstexB2").Text = "6"; Ui.Click(f, "ＯＫ"); });	// the file ends before point 100
				Ui.Run(() => Ui.Menu(m, "graTextBoxMenuI").PerformClick());
				var v = Ui.Run(() => Application.OpenForms.OfType<ViewMatSp>().Last());		// a window of its own: an earlier test's may still be open
				Ui.Run(() => Priv<CheckBox>(v, "textboxBox1").Checked = true);
				Ui.Answer(f => CsvName(f, csv));
				Ui.Run(() => Ui.Click(v, "ファイル作成"));
				string was = File.ReadAllText(csv);
				// After this the box uses tabs, so an overwrite would change the file. Comparing
				// it with was therefore shows that the cancelled save wrote nothing.
				Ui.Run(() => Priv<CheckBox>(v, "textboxBox1").Checked = false);		// the box changes to tabs
				// The button is found under either of two captions, Cancel or キャンセル.
				Ui.Answer(f => Ui.Click(f, "Cancel", "キャンセル"));
				Ui.Answer(f => { said = Ui.Text(f); f.Close(); });
				Ui.Run(() => Ui.Click(v, "ファイル作成"));
				Assert.Equal(was, File.ReadAllText(csv));
				Assert.Equal("格納名称が適切ではありません。", said);
				Ui.Run(() => v.Close());
			}
			finally { Ui.Close(m); }
		}

		// フォントの設定 with defaults saved (other points, channels and rows): the window keeps its own.
		[Fact]
		public void TextBoxFontChangeKeepsItsOwnConditions()
		{
			string d = NewDir(), ln8 = Copy(d, "f.ln8");
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				Action<Form, string, string, string, bool> set = (f, a, b, ch, rows) =>
				{
					Priv<TextBox>(f, "disimstexB1").Text = a;
					Priv<TextBox>(f, "disimstexB2").Text = b;
					Priv<TextBox>(f, "disimstexB3").Text = ch;
					foreach (string k in new[] { "disimschek1", "disimschek2", "disimschek3" }) Priv<CheckBox>(f, k).Checked = rows;
				};
				// Inside the dialog, the first conditions (3 to 5, 13ch, rows off) are saved as
				// defaults, and the Yes answer to the question that follows is given. The dialog
				// is then set to 2 to 6, 11-12 with rows on, and OK is clicked.
				Ui.Answer(f => f.BeginInvoke((Action)(() =>
				{
					set(f, "3", "5", "13", false);
					Priv<Button>(f, "disimsdefbut").PerformClick();
					set(f, "2", "6", "11-12", true);
					Ui.Click(f, "ＯＫ");
				})));
				Ui.Answer(b => b.DialogResult = DialogResult.Yes);
				Ui.Run(() => Ui.Menu(m, "graTextBoxMenuI").PerformClick());
				var v = Ui.Run(() => Application.OpenForms.OfType<ViewMatSp>().Last());
				TextBox tb = Ui.Run(() => Priv<TextBox>(v, "textboxtexB1"));
				Ui.Until(() => tb.Text.Contains("Minimum"));
				string was = Ui.Run(() => tb.Text);
				Ui.Answer(f => Ui.Click(f, "OK"));
				// The font dialog is accepted with OK. The text must stay the same, so the redraw
				// used the window's own conditions rather than the saved defaults.
				Ui.Run(() => Priv<ToolStripMenuItem>(v, "disimsmenI03").PerformClick());
				Assert.Equal(was, Ui.Run(() => tb.Text));
				Ui.Run(() => v.Close());
			}
			finally { File.Delete(m.MaiGetFilDef(5)); Ui.Close(m); }
		}

		[Fact]
		public void TextConversionWritesTheFileValuesToCsv()
		{
			string d = NewDir(), ln8 = Copy(d, "c.ln8"), csv = Path.Combine(d, "out.csv");
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				int step = 0;
				Ui.Answer(f =>
				{
					// On the first call the dialog is filled in and 格納名称 is clicked through
					// BeginInvoke. The handler returns false there, declines ConvertText after
					// that, and gives the csv name to the file dialog that opens next.
					if (step == 0)
					{
						// 31ch is not in the file, so the header holds only 11ch to 13ch.
						Priv<TextBox>(f, "covtxttexB7").Text = "11-13,31";
						Priv<ComboBox>(f, "covtxtcomB3").SelectedIndex = 0;
						Priv<TextBox>(f, "covtxttexB2").Text = "0";
						Priv<TextBox>(f, "covtxttexB3").Text = "0";
						Priv<ComboBox>(f, "covtxtcomB5").SelectedIndex = 3;			// 秒数
						Priv<CheckBox>(f, "covtxtchek1").Checked = true;			// header line
						Priv<TextBox>(f, "covtxttexB4").Text = "2";
						step = 1;
						f.BeginInvoke((Action)(() => Ui.Click(f, "格納名称")));
						return false;
					}
					if (f is ConvertText) return false;
					CsvName(f, csv);
					return true;
				});
				Ui.Answer(f => { Ui.Click(f, "ＯＫ"); });
				Ui.Run(() => Ui.Field<ToolStripButton>(m, "toolB1TextCBut").PerformClick());
				string[] l = Lines(csv);
				Assert.Equal("秒数,11ch,12ch,13ch", l[0]);
				// The count is the header, 40 rows and the empty element after the last CRLF. Row
				// 5, for example, reads "5,21.25,21.26,21.27".
				Assert.Equal(Rows + 2, l.Length);								// header, rows, and the last line's end
				for (int r = 0; r < Rows; r++)
					Assert.Equal(r + "," + string.Join(",", Enumerable.Range(0, 3).Select(c => F(V(r, c), 2))), l[r + 1]);
				// Flag 120 must be back at 0 once the conversion has finished.
				Assert.Equal(0, Ui.Run(() => m.main_Getsffg(120)));
			}
			finally { Ui.Close(m); }
		}

		// The rules the views and the conversion rest on, on an opened file (2 boards of 8 channels).
		[Fact]
		public void ChannelListsMarksAndTimeColumnsFollowTheirRules()
		{
			string d = NewDir(), ln8 = Copy(d, "x.ln8");
			var m = Ui.Start();
			try
			{
				Open(m, ln8);
				Ui.Run(() =>
				{
					// channel lists: ranges hold channel numbers only (ch 1..8), single numbers stay as given
					Assert.Equal(104, m.DocSetInMaCh("11-138"));
					Assert.Equal(7, m.DocSetInMaCh("15-23"));
					Assert.Equal(10, m.DocSetInMaCh("11-18, 21,3999"));
					// With last argument 0 the entry is returned as written. With 1 the result is
					// the channel's position among the file's 16 channels (21ch is 8) and -1 for a
					// channel not in the file or an index past the list.
					Assert.Equal(21, m.DocSetIndIn("11-18,21,3999", 8, 0));
					Assert.Equal(3999, m.DocSetIndIn("11-18,21,3999", 9, 0));
					Assert.Equal(-1, m.DocSetIndIn("11-18,21,3999", 9, 1));
					Assert.Equal(-1, m.DocSetIndIn("11-18,21,3999", 10, 1));
					Assert.Equal(8, m.DocSetIndIn("15-23", 4, 1));
					Assert.Equal(1, m.DocGetKobisI(15));							// 28ch is in the file
					Assert.Equal(0, m.DocGetKobisI(16));							// 31ch is not
					Assert.Equal(-1, m.DocGetKobisI(-1));
					// 18ch and 21ch are adjacent channel numbers, so 11 to 22 merge into one
					// range. 3999 stays on its own.
					Assert.Equal("11-22,3999", m.ConvStAreng(new ArrayList { 11, 12, 13, 14, 15, 16, 17, 18, 21, 22, 3999 }));
					Assert.Equal("11-13,15,21", m.ConvStAreng(new ArrayList { 11, 12, 13, 15, 21 }));
					m.Doc_SetTraSS("11-13,31,3999", 0, 0);
					Assert.Equal(6, m.GetDoc_ArrayC(8));

					// weight formulas: the average keeps positive channel weights only
					m.Doc_SetIndSS("+35D34+3.0D21+D22", -1);
					Assert.Equal(3, m.GetDoc_ArrayC(5));
					// D11 has the negative weight -2 and is dropped, so only D12 remains (1).
					m.Doc_SetIndSS("-2D11+D12-20.5", -1);
					Assert.Equal(1, m.GetDoc_ArrayC(5));
					m.Doc_SetIndSS("+0.35D34+0.3D21-20.5", 0);
					Assert.Equal(3, m.GetDoc_ArrayC(5));
					// "+3X4" holds no D term the parser takes, so the list ends up empty.
					m.Doc_SetIndSS("+3X4", 0);
					Assert.Equal(0, m.GetDoc_ArrayC(5));

					// time columns of a text line (1 s interval): seconds, and date and time in two csv columns
					m.FReadd(1, 0, 5 * 105, 105, 0);
					Assert.Equal("秒数,", m.GetTxAddTx(3, 1));
					Assert.Equal("5,", m.DocDaTimeSt(1, 3, 0, 5, 6));
					Assert.Equal("6\t", m.DocDaTimeSt(0, 1, 0, 5, 6));
					Assert.Equal("5,", m.DocDaTimeSt(1, 2, 0, 5, 6));
					// For the date-and-time kinds, the value must have as many separators as the
					// header, so the columns stay aligned in both csv and tab form.
					Assert.Equal(m.GetTxAddTx(8, 1).Count(c => c == ','), m.DocDaTimeSt(1, 8, 0, 5, 6).Count(c => c == ','));
					Assert.Equal(m.GetTxAddTx(7, 0).Count(c => c == '\t'), m.DocDaTimeSt(0, 7, 0, 5, 6).Count(c => c == '\t'));
					Assert.StartsWith("6\t" + m.main_GetStartDaTi().AddSeconds(5).ToString(), m.DocDaTimeSt(0, 8, 0, 5, 6));

					// marks: the first and last entries are sentinels (0 and the last sample)
					foreach (long p in new long[] { Rows - 1, 20, 7, 0 }) m.InsDoc_AryLon13(0, 3, p);
					Assert.Equal(1, m.DocMakSearM(0, 0));
					Assert.Equal(2, m.DocMakSearM(8, 0));
					Assert.Equal(2, m.DocMakSearM(8, 3));
					Assert.Equal(1, m.DocMakSearM(7, 2));
					Assert.Equal(3, m.DocMakSearM(Rows - 1, 0));
					Assert.Equal(4, m.DocMakSearM(Rows + 5, 0));

					// stored numbers summed up as the dialogs show them
					int[] st = new int[3];
					string s = "";
					// Each number is flagged in or out while the range string is built up in s. A
					// run still open at the end is marked by st[0] == 2, and appending the last
					// number 10 closes it, giving "1,3-5,9-10".
					for (int i = 1; i <= 10; i++) s = m.DocdnutofalS(st, i, new[] { 1, 3, 4, 5, 9, 10 }.Contains(i), s, 0);
					if (st[0] == 2) s += 10;
					Assert.Equal("1,3-5,9-10", s);
				});
			}
			finally { Ui.Close(m); }
		}
	}
}
