/*
 * Drives the program's real-time monitor from start to finish against emulated units named by the
 * LT_UNIT environment variable. Each test writes readings files into its own folder and opens the
 * main form. It queues answers for the dialogs the run will open, then starts the run from the
 * menu or the toolbar. It waits for samples, stops the run through the stop window, and reopens
 * the recorded file to compare every sample with the readings. Ui answers modal forms strictly in
 * queue order, so every Answer or Expect must be queued before the click that opens its form, and
 * in the order the forms appear.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FTD2XX_NET;
using Xunit;

namespace LT_8N1.Tests
{
	// ＬＴの制御→リアルタイムモニター against the emulated unit (LT_UNIT), at 0.2 s a sample.
	public class RealTimeTests
	{
		// Under the run's HOME (a fresh folder for each run).
		readonly string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "rt" + Guid.NewGuid().ToString("N").Substring(0, 8));
		/// <summary>
		/// Holds the texts of the message boxes that Expect meets in place of its form. Begin
		/// requires it to be empty, and tests that expect a box read it with Single and then clear
		/// it.
		/// </summary>
		readonly List<string> said = new List<string>();

		/// <summary>
		/// xUnit builds a new instance for each test, so each test writes into a folder of its own.
		/// </summary>
		public RealTimeTests() { Directory.CreateDirectory(dir); }

		// A readings file of 7 samples (a prime: a misaligned or lost frame shows), 16 channels, in degrees C.
		double[][] Readings(string name, double basev)
		{
			var rows = new double[7][];
			var sb = new StringBuilder();
			for (int r = 0; r < rows.Length; r++)
			{
				// Each value is basev + r·0.731 + c·0.113, rounded to 3 decimals. For example,
				// basev 20, sample 1, channel 2 gives 20 + 0.731 + 0.226 = 20.957.
				rows[r] = Enumerable.Range(0, 16).Select(c => Math.Round(basev + r * 0.731 + c * 0.113, 3)).ToArray();
				// Written with F3 and the invariant culture, so the decimal separator is a dot on
				// any locale; there is one space-separated line per sample.
				sb.AppendLine(string.Join(" ", rows[r].Select(v => v.ToString("F3", CultureInfo.InvariantCulture))));
			}
			File.WriteAllText(Path.Combine(dir, name), sb.ToString());
			return rows;
		}

		LT_8N1Parent Start(params string[] units)
		{
			// With no units the variable is removed, so the program finds no unit; otherwise the
			// full paths are joined with the platform's path separator.
			Environment.SetEnvironmentVariable("LT_UNIT", units.Length == 0 ? null
				: string.Join(Path.PathSeparator.ToString(), units.Select(u => Path.Combine(dir, u))));
			return Ui.Start();
		}

		// The next modal form: a T gets a, anything else (a message box) is noted and closed.
		void Expect<T>(Action<T> a) where T : Form
		{
			// The Action overload of Answer always consumes the queue entry. If a message box
			// comes instead of T, it is recorded and closed, and a stops nothing but never runs.
			Ui.Answer(f =>
			{
				if (f is T t) a(t);
				else { said.Add(Ui.Text(f)); f.Close(); }
			});
		}

		static void Option(LT_8N1Parent m, string item, int bit, bool on)
		{
			// Clicks only when the bit in Getmain_chk1 differs from the wanted state, because each
			// click flips the option. With bit 2 already set and on true, nothing is clicked.
			if (((m.Getmain_chk1() & bit) != 0) != on) Ui.Menu(m, item).PerformClick();
		}

		// Save dialog, the text-file settings when asked for, then the conditions (0.2 s; more
		// settings by cond), then the run starts.
		void Begin(LT_8N1Parent m, string file, bool text, Action<RealTimN> cond, bool button = false)
		{
			// Answers are queued in the order the forms open: the save dialog, then ConSavText,
			// then RealTimN.
			Ui.Answer(f => Ui.FileName(f, Path.Combine(dir, file)));
			if (text) Expect<ConSavText>(d => Ui.Click(d, "ＯＫ"));
			if (cond != null)
				Expect<RealTimN>(d =>
				{
					Ui.Field<ComboBox>(d, "realticomB1").SelectedIndex = 0;
					cond(d);
					Ui.Click(d, "ＯＫ");
				});
			// The click runs on the UI thread. The dialogs it opens are answered by Ui's timer
			// while their modal loops run, so this returns only after all of them have closed.
			Ui.Run(() =>
			{
				if (button) Ui.Field<ToolStripButton>(m, "toolB1RealMBut").PerformClick();
				else Ui.Menu(m, "ltcRealTimeMenuI").PerformClick();
			});
			// A message box here means one of the expected dialogs was replaced, for example by a
			// connection error.
			Assert.Empty(said);
		}

		/// <summary>
		/// Last picks the newest graph child, the one this run opened.
		/// </summary>
		static ViewGraf Graph(LT_8N1Parent m) { return Ui.Run(() => m.MdiChildren.OfType<ViewGraf>().Last()); }

		// 終了 on DispStopB after n samples; the file menus come back after the unit is told to stop.
		static void Finish(LT_8N1Parent m, int n)
		{
			ViewGraf g = Graph(m);
			Ui.Until(() => m.GetDocm_Hlong(0) >= n);
			// Clicks the stop window's button whose text starts with 終.
			Ui.Run(() => Ui.Click(Ui.Field<DispStopB>(m, "DiStopB"), "終"));
			// The run's end is observed through the graph menu becoming enabled again. The checks
			// below then require the graph timer stopped, flag 120 zero and the stop window
			// hidden.
			Ui.Until(() => Ui.Menu(m, "graGraphMenuI").Enabled);
			Assert.False(Ui.Run(() => Ui.Field<Timer>(g, "timer1").Enabled));
			Assert.Equal(0, Ui.Run(() => m.main_Getsffg(120)));
			Assert.False(Ui.Run(() => Ui.Field<DispStopB>(m, "DiStopB").Visible));
		}

		// ファイル→開く, then every sample of the file: 0.2 s apart, rack r's channels from its readings.
		long Check(LT_8N1Parent m, string file, params double[][][] racks)
		{
			// The open dialog's answer must be queued before the menu click opens it.
			Ui.Answer(f => Ui.FileName(f, Path.Combine(dir, file)));
			Ui.Run(() => Ui.Menu(m, "filOpenMenuI").PerformClick());
			return Ui.Run(() =>
			{
				int w = m.GetDocm_Hint(3);
				long n = m.GetDocm_Hlong(0);
				// A record is one time value followed by 104 values per rack, so two racks give
				// 2·104 + 1 = 209 doubles.
				Assert.Equal(racks.Length * 104 + 1, w);
				Assert.True(n >= 4);
				Assert.Equal(1, m.GetDocm_Hlong(1));
				for (long k = 0; k < n; k++)
				{
					// Loads record k, which starts at double k·w in the data.
					m.FReadd(1, 0, k * w, w, 0);
					// The first value of a record is its time in milliseconds, 200 per sample:
					// sample 3 is at 600.
					Assert.Equal(200.0 * k, m.GetDocm_readdb(0));
					for (int c = 0; c < w - 1; c++)
					{
						// c / 104 picks the rack, and k % 7 wraps around the 7-line readings file,
						// so sample 9 is compared with row 2.
						double[] row = racks[c / 104][k % 7];
						// Only the first 16 columns of each rack carry readings; the rest must
						// read 0. Values are compared to 3 decimals.
						Assert.Equal(c % 104 < 16 ? row[c % 104] : 0, m.GetDocm_readdb(c + 1), 3);
					}
				}
				return n;
			});
		}

		// Asks the unit through the FTDI stand-in whether it is measuring (0xA5 to a status request).
		static bool Measuring(LT_8N1Parent m, string serial)
		{
			return Ui.Run(() =>
			{
				// Reaches the program's own device object by reflection and sends one status
				// request with an empty body.
				FTDI d = Ui.Field<FTDI>(m, "myFtdiDevice");
				byte[] b = new byte[256];
				uint n = 0;
				d.OpenBySerialNumber(serial);
				d.Write(Frame(0x00, new byte[0]), 8, ref n);
				d.Read(b, 256, ref n);
				d.Close();
				// The reply must open with the same header byte that Frame writes.
				Assert.Equal(0x99, b[0]);
				return b[4] == 0xa5;
			});
		}

		static byte[] Frame(byte cmd, byte[] body)
		{
			// Layout: two header bytes, the total length at byte 2, the command at byte 4, the
			// body from byte 6, then a 16-bit sum of all preceding bytes, low byte first. An empty
			// body with command 0 gives length 8 and sum 153 + 153 + 8 = 314, written as 0x3A,
			// 0x01.
			byte[] f = new byte[8 + body.Length];
			f[0] = 0x99; f[1] = 0x99; f[2] = (byte)f.Length; f[4] = cmd;
			body.CopyTo(f, 6);
			int s = f.Take(f.Length - 2).Sum(x => x);
			f[f.Length - 2] = (byte)s; f[f.Length - 1] = (byte)(s >> 8);
			return f;
		}

		// Closing during a run (a failed test) ends it with a message box. The options are left off,
		// and later programs find no unit.
		static void End(LT_8N1Parent m)
		{
			// Any form that opens while closing, such as the box of a run still going, is simply
			// closed.
			Ui.Answer(f => f.Close());
			Ui.Run(() => { Option(m, "ltcTextSaveMenuI", 2, false); Option(m, "ltcRealCSkipMenuI", 4, false); });
			Ui.Close(m);
			Environment.SetEnvironmentVariable("LT_UNIT", null);
		}

		static void DropAnswers()
		{
			// Reads Ui's private answer queue by reflection to discard answers that no form
			// consumed.
			var q = (Queue<Func<Form, bool>>)typeof(Ui).GetField("answers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			lock (q) q.Clear();
		}

		[Fact]
		public void MonitorRecordsWhatTheUnitSendsWithCompanionViewsAndTextFile()
		{
			var rows = Readings("u1.txt", 20.0);
			var m = Start("u1.txt");
			try
			{
				Ui.Run(() => { Option(m, "ltcTextSaveMenuI", 2, true); Option(m, "ltcRealCSkipMenuI", 4, false); });
				// Boxes already open are noted, so Except can single out the one this run opens.
				var boxes = Ui.Run(() => Application.OpenForms.OfType<ViewMatSp>().ToArray());
				Begin(m, "live1.ln8", true, d =>
				{
					Ui.Field<CheckBox>(d, "realtichek4").Checked = true;
					Ui.Field<CheckBox>(d, "realtichek6").Checked = true;
				});
				// The text box opens beside the graph and the grid (a window of its own).
				ViewMatSp box = Ui.Run(() => Application.OpenForms.OfType<ViewMatSp>().Except(boxes).Single());
				// The grid follows the newest sample (main_setRealSet(3) from the graph's timer).
				ViewGrdNum grid = Ui.Run(() => m.MdiChildren.OfType<ViewGrdNum>().Single());
				// Waits until the grid's first counter shows it has followed at least 3 samples.
				Ui.Until(() => Ui.Field<long[]>(grid, "vgdndi_long")[0] >= 3);
				Ui.Until(() => Ui.Field<DispStopB>(m, "DiStopB").Visible && Ui.Field<Label>(Ui.Field<DispStopB>(m, "DiStopB"), "label2").Text.StartsWith("Point: "));
				Finish(m, 8);
				Ui.Run(() => box.Close());
				Assert.False(Measuring(m, "LTUNIT1"));

				long n = Check(m, "live1.ln8", rows);
				Assert.True(n >= 8);
				// 記録時テキストファイル: one line a sample, the channels last, 3 decimals, tab separated.
				string[] lines = File.ReadAllLines(Path.Combine(dir, "live1TEXT.txt"));
				// Requires exactly one text line per recorded sample.
				Assert.Equal(n, lines.Length);
				for (int k = 0; k < n; k++)
				{
					string[] v = lines[k].Split('\t');
					for (int c = 0; c < 16; c++)
						Assert.Equal(rows[k % 7][c].ToString("F3", CultureInfo.InvariantCulture), v[v.Length - 104 + c]);
				}
			}
			finally { End(m); }
		}

		[Fact]
		public void ConditionsChangedDuringTheRunReachTheGraphAndTheFile()
		{
			var rows = Readings("u1.txt", 30.0);
			var m = Start("u1.txt");
			try
			{
				Ui.Run(() => { Option(m, "ltcTextSaveMenuI", 2, false); Option(m, "ltcRealCSkipMenuI", 4, false); });
				Begin(m, "live2.ln8", false, d => Ui.Field<TextBox>(d, "realtitexB1").Text = "250");
				ViewGraf g = Graph(m);
				Ui.Until(() => m.GetDocm_Hlong(0) >= 3);
				DispStopB s = Ui.Field<DispStopB>(m, "DiStopB");

				// 表示条件: the interval cannot change; the points shown and the range can.
				Expect<RealTimN>(d =>
				{
					Assert.False(Ui.Field<ComboBox>(d, "realticomB1").Enabled);
					Assert.Equal("250", Ui.Field<TextBox>(d, "realtitexB1").Text);
					Ui.Field<TextBox>(d, "realtitexB1").Text = "120";
					Ui.Field<TextBox>(d, "realtitexB2").Text = "40";
					Ui.Click(d, "ＯＫ");
				});
				// The answer was queued above, before this click opens the conditions dialog.
				Ui.Run(() => Ui.Click(s, "表示条件"));
				Assert.Empty(said);
				// The new point count reaches the graph's strings asynchronously, so this waits
				// rather than asserting at once.
				Ui.Until(() => Ui.Field<string[]>(g, "vewgrf_stri")[2] == "120");
				Assert.Equal("40", Ui.Run(() => Ui.Field<string[]>(g, "vewgrf_stri")[3]));
				Assert.True(Ui.Run(() => Ui.Field<Button>(s, "disstbbut1").Enabled));

				// テキストボックス (the stop window never shows this button itself).
				Expect<DispStrInD>(d =>
				{
					Ui.Field<TextBox>(d, "disimstexB1").Text = "0";
					Ui.Field<TextBox>(d, "disimstexB2").Text = "1";
					Ui.Click(d, "ＯＫ");
				});
				var boxes = Ui.Run(() => Application.OpenForms.OfType<ViewMatSp>().ToArray());
				// The button is made visible before it is clicked.
				Ui.Run(() => { Ui.Field<Button>(s, "disstbbut3").Visible = true; Ui.Click(s, "テキストボックス"); });
				Assert.Empty(said);
				ViewMatSp box = Ui.Run(() => Application.OpenForms.OfType<ViewMatSp>().Except(boxes).Single());
				Ui.Run(() => box.Close());
				Assert.True(Ui.Run(() => Ui.Field<Button>(s, "disstbbut2").Enabled));

				Finish(m, 6);
				Check(m, "live2.ln8", rows);
				// The changed conditions are also written into the file's header strings 52 and
				// 53.
				Assert.Equal("120", Ui.Run(() => m.GetDocm_Hstrg(52)));
				Assert.Equal("40", Ui.Run(() => m.GetDocm_Hstrg(53)));
			}
			finally { End(m); }
		}

		[Fact]
		public void SkipWithStoredDefaultsStartsWithoutTheDialog()
		{
			var rows = Readings("u1.txt", 10.0);
			var m = Start("u1.txt");
			try
			{
				string seen = null;
				Ui.Run(() =>
				{
					Option(m, "ltcTextSaveMenuI", 2, false);
					Option(m, "ltcRealCSkipMenuI", 4, true);
					// These stored defaults are written by MaidispWritDef(8) and are read when the
					// skip option is on.
					int[] di = { 1, 0, 0x303, 0, 0x10a };
					string[] ds = { "300", "50", "0", "1000", "0", "11-138", "" };
					for (int i = 0; i < 5; i++) m.main_SetDefint(i, di[i]);
					for (int i = 0; i < 7; i++) m.main_Setdefstr(i, ds[i]);
					m.MaidispWritDef(8);
				});
				Ui.Answer(f => Ui.FileName(f, Path.Combine(dir, "live3.ln8")));
				// Any form that still opens after the save dialog is recorded and closed; seen
				// staying null proves the conditions dialog was skipped.
				Ui.Answer(f => { seen = f.GetType().Name; f.Close(); });
				Ui.Run(() => Ui.Menu(m, "ltcRealTimeMenuI").PerformClick());
				Finish(m, 5);
				Assert.Null(seen);
				// The answer from 272 is still queued; dropping it keeps it from taking the open
				// dialog that Check queues next.
				DropAnswers();
				Check(m, "live3.ln8", rows);
				Assert.Equal(1, Ui.Run(() => m.GetDocm_Hint(2)));
				Assert.Equal("300", Ui.Run(() => m.GetDocm_Hstrg(52)));
			}
			finally
			{
				// The stored defaults are deleted so that later runs with the skip option do not
				// pick them up.
				Ui.Run(() => File.Delete(m.MaiGetFilDef(8)));
				End(m);
			}
		}

		// Stored conditions ask for the grid, whose own defaults are missing: the dialog opens, and
		// cancelling it starts nothing.
		[Fact]
		public void SkipWithAMissingViewDefaultAndCancelStartsNothing()
		{
			Readings("u1.txt", 10.0);
			var m = Start("u1.txt");
			try
			{
				Ui.Run(() =>
				{
					Option(m, "ltcTextSaveMenuI", 2, false);
					Option(m, "ltcRealCSkipMenuI", 4, true);
					// Deleting both defaults files forces the dialog to open and the grid defaults
					// to be missing.
					File.Delete(m.MaiGetFilDef(8));
					File.Delete(m.MaiGetFilDef(2));
				});
				// No stored conditions yet: the dialog opens; 数値のグリッド表示 is stored (記憶), then cancelled.
				Ui.Answer(f => Ui.FileName(f, Path.Combine(dir, "skip1.ln8")));
				Expect<RealTimN>(d =>
				{
					Ui.Field<ComboBox>(d, "realticomB1").SelectedIndex = 0;
					Ui.Field<CheckBox>(d, "realtichek4").Checked = true;
					// The clicks are posted to run after this answer returns. Ui ignores new forms
					// while an answer runs, so the confirmation box opened by 記憶 would otherwise
					// never be answered.
					d.BeginInvoke((Action)(() => { Ui.Click(d, "記憶"); Ui.Click(d, "キャンセル"); }));
				});
				// Answers the confirmation box from 記憶 with Yes and records its text.
				Ui.Answer(f => { said.Add(Ui.Text(f)); f.DialogResult = DialogResult.Yes; });
				Ui.Run(() => Ui.Menu(m, "ltcRealTimeMenuI").PerformClick());
				Assert.Equal("表示条件を記録しますか？", said.Single());
				said.Clear();
				Ui.Run(() => Assert.Empty(m.MdiChildren));

				Ui.Answer(f => Ui.FileName(f, Path.Combine(dir, "skip2.ln8")));
				Expect<RealTimN>(d => Ui.Click(d, "キャンセル"));
				Ui.Run(() => Ui.Menu(m, "ltcRealTimeMenuI").PerformClick());
				Assert.Empty(said);
				Ui.Run(() =>
				{
					Assert.Empty(m.MdiChildren);
					Assert.Equal(0, m.main_Getsffg(120));
				});
				Assert.False(Measuring(m, "LTUNIT1"));
			}
			finally
			{
				Ui.Run(() => File.Delete(m.MaiGetFilDef(8)));
				End(m);
			}
		}

		[Fact]
		public void RealTimeConditionsOfTheOpenFileAreShown()
		{
			var rows = Readings("u1.txt", 25.0);
			var m = Start("u1.txt");
			try
			{
				Ui.Run(() => { Option(m, "ltcTextSaveMenuI", 2, false); Option(m, "ltcRealCSkipMenuI", 4, false); });
				Begin(m, "live4.ln8", false, d =>
				{
					Ui.Field<TextBox>(d, "realtitexB1").Text = "180";
					Ui.Field<TextBox>(d, "realtitexB3").Text = "5";
					Ui.Field<CheckBox>(d, "realtichek2").Checked = true;
				});
				// Closing the live graph also ends the run and stops the unit.
				ViewGraf g = Graph(m);
				Ui.Until(() => m.GetDocm_Hlong(0) >= 4);
				// Queued before the close, because closing the live graph opens a message box.
				Ui.Answer(f => { said.Add(Ui.Text(f)); f.Close(); });
				Ui.Run(() => g.Close());
				Assert.Equal(" リアルタイムを記録して終了します。", said.Single());
				said.Clear();
				Assert.False(Measuring(m, "LTUNIT1"));
				Check(m, "live4.ln8", rows);

				int combo = -1;
				string pts = null, low = null;
				bool band = false, fixd = true;
				Expect<RealTimN>(d =>
				{
					combo = Ui.Field<ComboBox>(d, "realticomB1").SelectedIndex;
					fixd = Ui.Field<ComboBox>(d, "realticomB1").Enabled;
					pts = Ui.Field<TextBox>(d, "realtitexB1").Text;
					low = Ui.Field<TextBox>(d, "realtitexB3").Text;
					band = Ui.Field<CheckBox>(d, "realtichek2").Checked;
					Ui.Click(d, "キャンセル");
				});
				// Reads back the conditions stored in the file just opened, then cancels the
				// dialog.
				Ui.Run(() => Ui.Menu(m, "graRealTCMenuI").PerformClick());
				Assert.Empty(said);
				Assert.Equal(0, combo);
				// A disabled interval combo shows the conditions are shown for reading, not for a
				// new run.
				Assert.False(fixd);
				Assert.Equal("180", pts);
				Assert.Equal("5", low);
				Assert.True(band);
			}
			finally { End(m); }
		}

		[Fact]
		public void TwoRacksArePolledAndAllChannelsRecorded()
		{
			var rows1 = Readings("u1.txt", 15.0);
			var rows2 = Readings("u2.txt", 45.0);
			var m = Start("u1.txt", "u2.txt");
			try
			{
				Ui.Run(() => { Option(m, "ltcTextSaveMenuI", 2, false); Option(m, "ltcRealCSkipMenuI", 4, false); });
				// Started from the toolbar button this time.
				Begin(m, "live5.ln8", false, d => { }, true);
				Finish(m, 6);
				Assert.False(Measuring(m, "LTUNIT1"));
				Assert.False(Measuring(m, "LTUNIT2"));
				// Each rack's 104 columns are compared with its own readings, in the order the
				// units were listed.
				Check(m, "live5.ln8", rows1, rows2);
			}
			finally { End(m); }
		}

		[Fact]
		public void NoUnitOrABusyUnitStartsNothing()
		{
			Readings("u1.txt", 20.0);
			// Runs once with no unit at all and once with the unit already measuring.
			foreach (bool busy in new[] { false, true })
			{
				var m = busy ? Start("u1.txt") : Start();
				try
				{
					if (busy)
						Ui.Run(() =>
						{
							// The unit is already measuring (real-time start 0x34 at 1 s).
							FTDI d = Ui.Field<FTDI>(m, "myFtdiDevice");
							uint n = 0;
							d.OpenBySerialNumber("LTUNIT1");
							// The 10-byte length is 8 frame bytes plus the 2-byte body.
							d.Write(Frame(0x55, new byte[] { 3, 0x34 }), 10, ref n);
							d.Close();
						});
					string file = busy ? "busy.ln8" : "none.ln8";
					Ui.Answer(f => Ui.FileName(f, Path.Combine(dir, file)));
					Ui.Answer(f => { said.Add(Ui.Text(f)); f.Close(); });
					Ui.Run(() => Ui.Menu(m, "ltcRealTimeMenuI").PerformClick());
					Assert.Equal(busy ? "計測中で接続できません。" : "ＬＴ－２００を接続してください。", said.Single());
					said.Clear();
					Ui.Run(() =>
					{
						Assert.Null(Ui.Field<DispStopB>(m, "DiStopB"));
						Assert.Empty(m.MdiChildren);
						Assert.Equal(0, m.main_Getsffg(120));
					});
					// A failed start must not leave the chosen file behind.
					Assert.False(File.Exists(Path.Combine(dir, file)));
				}
				finally { End(m); }
			}
		}
	}
}
