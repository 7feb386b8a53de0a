/*
 * Checks the read of recorded data from the unit into an .ln8 set. Each test writes readings
 * files, points LT_UNIT at them (racks joined with Path.PathSeparator), clicks the read menu item
 * and reloads the set with FReadd to compare every row with what was written. Each rack fills its
 * own block of 104 columns after the time column. Message boxes are captured in said, and each
 * test's temporary folder is removed in Dispose.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FTD2XX_NET;
using Xunit;

namespace LT_8N1.Tests
{
	// ＬＴの制御→計測データの読み込み against the emulated unit (LT_UNIT).
	public class DataReadTests : IDisposable
	{
		string said;		// text of the message box the job showed
		/// <summary>
		/// Set by NewDir; xUnit makes a new instance for each test, so Dispose deletes only that
		/// test's folder.
		/// </summary>
		string dir;

		string NewDir()
		{
			dir = Path.Combine(Path.GetTempPath(), "ltread" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(dir);
			return dir;
		}

		public void Dispose()
		{
			if (dir != null) Directory.Delete(dir, true);
		}

		// A readings file of `cols` channels and `rows` lines; returns the values written.
		static double[][] Readings(string file, int rows, int cols, double bas)
		{
			var v = new double[rows][];
			// Each value is bas + 0.25 per channel + 3·sin((r + c)/5), rounded to 3 decimals, with
			// channel 3 lowered by 40 to give negative values: r = 0, c = 3, bas = 20 gives 20.75
			// + 1.694 − 40 = −17.556.
			for (int r = 0; r < rows; r++)
				v[r] = Enumerable.Range(0, cols).Select(c => Math.Round(bas + c * 0.25 + 3 * Math.Sin((r + c) / 5.0) - (c == 3 ? 40 : 0), 3)).ToArray();
			// Three decimals in the invariant culture, so the file holds exactly the values
			// returned to the caller.
			File.WriteAllLines(file, v.Select(l => string.Join(" ", l.Select(x => x.ToString("F3", CultureInfo.InvariantCulture)))));
			return v;
		}

		// Clicks the menu item with the unit(s) of LT_UNIT, answering the save dialog with `ln8`.
		LT_8N1Parent ReadInto(string ln8, string unit)
		{
			Environment.SetEnvironmentVariable("LT_UNIT", unit);
			var m = Ui.Start();
			Ui.Answer(f => Ui.FileName(f, ln8));
			Ui.Answer(f => { said = Ui.Text(f); f.Close(); });
			Ui.Run(() => Ui.Menu(m, "ltcDataSaveMenuI").PerformClick());
			return m;
		}

		// The .ln8 set as the program reads it back: rows of Docum_int[3] doubles.
		static double[][] ReadBack(LT_8N1Parent m)
		{
			return Ui.Run(() =>
			{
				// FReadd(0, …) comes first; the values per row and the row count are read only
				// after it.
				m.FReadd(0, 0, 0, 0, 0);
				int n = m.GetDocm_Hint(3);
				long rows = m.GetDocm_Hlong(0);
				var r = new double[rows][];
				for (long i = 0; i < rows; i++)
				{
					// Row i starts at value i × n, so with n = 105 row 2 is read from 210.
					m.FReadd(1, 0, i * n, n, 0);
					r[i] = Enumerable.Range(0, n).Select(k => m.GetDocm_readdb(k)).ToArray();
				}
				return r;
			});
		}

		static void AssertRows(double[][] file, double[][] got, int col0)
		{
			Assert.Equal(file.Length, got.Length);
			for (int r = 0; r < file.Length; r++)
			{
				// Time in milliseconds: row 3 must read 3000.
				Assert.Equal(r * 1000.0, got[r][0]);						// 1 s interval
				// Channels compare to 3 decimals, the precision of the readings file.
				for (int c = 0; c < file[r].Length; c++) Assert.Equal(file[r][c], got[r][col0 + c], 3);
				Assert.Equal(0.0, got[r][col0 + file[r].Length]);			// no board there
			}
		}

		[Fact]
		public void OneRackIsReadIntoLn8Set()
		{
			string d = NewDir(), ln8 = Path.Combine(d, "one.ln8");
			var v = Readings(Path.Combine(d, "u1.txt"), 30, 16, 20);
			var m = ReadInto(ln8, Path.Combine(d, "u1.txt"));
			try
			{
				Assert.True(File.Exists(ln8));
				Assert.True(File.Exists(ln8 + "_eeu"));
				Assert.Equal(105, Ui.Run(() => m.GetDocm_Hint(3)));	// one rack: 13 boards of 8 channels
				AssertRows(v, ReadBack(m), 1);
				Assert.Null(said);
				// The text option is off here, so no TEXT.txt file appears beside the set.
				Assert.False(File.Exists(Path.Combine(d, "oneTEXT.txt")));
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void TwoRacksFillTheirOwnColumns()
		{
			string d = NewDir(), ln8 = Path.Combine(d, "two.ln8");
			var v1 = Readings(Path.Combine(d, "u1.txt"), 25, 16, 20);
			var v2 = Readings(Path.Combine(d, "u2.txt"), 25, 24, 50);
			var m = ReadInto(ln8, Path.Combine(d, "u1.txt") + Path.PathSeparator + Path.Combine(d, "u2.txt"));
			try
			{
				Assert.Null(said);
				// The time column plus 2 × 104 channel columns.
				Assert.Equal(209, Ui.Run(() => m.GetDocm_Hint(3)));
				var got = ReadBack(m);
				AssertRows(v1, got, 1);
				// The second rack's 24 channels start at column 105.
				AssertRows(v2, got, 105);
			}
			finally { Ui.Close(m); }
		}

		// A second click of the toolbar button while the read runs opens nothing and leaves the read whole.
		[Fact]
		public void SecondReadWhileReadingDoesNothing()
		{
			string d = NewDir(), ln8 = Path.Combine(d, "twice.ln8");
			// 10000 rows keep the read going long enough for the second click to come while it
			// runs.
			var v = Readings(Path.Combine(d, "u1.txt"), 10000, 8, 20);
			Environment.SetEnvironmentVariable("LT_UNIT", Path.Combine(d, "u1.txt"));
			var m = Ui.Start();
			Ui.Answer(f => Ui.FileName(f, ln8));
			try
			{
				// BeginInvoke posts the click to the message loop, so the test goes on while the
				// read runs.
				Ui.Run(() => m.BeginInvoke((Action)(() => Ui.Menu(m, "ltcDataSaveMenuI").PerformClick())));
				Ui.Until(() => Ui.Field<Form>(m, "ProgForm") is Form p && Ui.All(p).Any(c => c.Text.Contains("％")));
				Ui.Answer(f => { said = Ui.Text(f); f.Close(); });
				Ui.Run(() => Ui.Field<ToolStripButton>(m, "toolB1DataSavBut").PerformClick());
				// The rows are compared only after main_Getsffg(120) is back at 0.
				Ui.Until(() => m.main_Getsffg(120) == 0, 60000);
				AssertRows(v, ReadBack(m), 1);
				Assert.Null(said);
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void NoUnitSaysSoAndWritesNothing()
		{
			string d = NewDir();
			Environment.SetEnvironmentVariable("LT_UNIT", null);
			var m = Ui.Start();
			Ui.Answer(f => { said = Ui.Text(f); f.Close(); });
			try
			{
				Ui.Run(() => Ui.Menu(m, "ltcDataSaveMenuI").PerformClick());
				Assert.Equal("ＬＴ－２００を接続してください。", said);
				Assert.Empty(Directory.GetFiles(d));
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void TextOptionWritesTextFileBesideData()
		{
			string d = NewDir(), ln8 = Path.Combine(d, "txt.ln8");
			var v = Readings(Path.Combine(d, "u1.txt"), 12, 8, 20);
			Environment.SetEnvironmentVariable("LT_UNIT", Path.Combine(d, "u1.txt"));
			var m = Ui.Start();
			Ui.Answer(f => Ui.FileName(f, ln8));
			Ui.Answer(f => Ui.Click(f, "ＯＫ"));								// 記録時テキストファイルを作成
			Ui.Answer(f => { said = Ui.Text(f); f.Close(); });
			try
			{
				Ui.Run(() =>
				{
					// Clicked before and again after the read, so the text option holds for this
					// read only.
					Ui.Menu(m, "ltcTextSaveMenuI").PerformClick();
					Ui.Menu(m, "ltcDataSaveMenuI").PerformClick();
					Ui.Menu(m, "ltcTextSaveMenuI").PerformClick();
				});
				Assert.Null(said);
				// The text file takes the set's base name plus TEXT.txt: txt.ln8 gives
				// txtTEXT.txt.
				string[] t = File.ReadAllLines(Path.Combine(d, "txtTEXT.txt"));
				Assert.Contains(string.Join("\t", v.Last().Select(x => x.ToString("F3", CultureInfo.InvariantCulture))) + "\t", t.Last());
			}
			finally { Ui.Close(m); }
		}

		// Every 60 frames GetDataSaveSub asks again for the page after the last one it read; the
		// rows must still come in order, none skipped or doubled.
		[Fact]
		public void LongRecordingSurvivesThePageRequestsRepeated()
		{
			string d = NewDir(), ln8 = Path.Combine(d, "long.ln8");
			var v = Readings(Path.Combine(d, "u1.txt"), 150, 8, 20);
			var m = ReadInto(ln8, Path.Combine(d, "u1.txt"));
			try
			{
				Assert.Null(said);
				// AssertRows checks every row's time, so a skipped or doubled page shows as a
				// wrong time or row count.
				AssertRows(v, ReadBack(m), 1);
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void BusyUnitIsRefused()
		{
			string d = NewDir();
			Readings(Path.Combine(d, "u1.txt"), 5, 8, 20);
			Environment.SetEnvironmentVariable("LT_UNIT", Path.Combine(d, "u1.txt"));
			var m = Ui.Start();
			Ui.Answer(f => { said = Ui.Text(f); f.Close(); });
			try
			{
				Ui.Run(() =>
				{
					// The unit is streaming (0x55 0x34), as after a real-time start.
					var ft = Ui.Field<FTDI>(m, "myFtdiDevice");
					uint w = 0;
					byte[] f = { 0x99, 0x99, 10, 0, 0x55, 0, 3, 0x34, 0, 0 };
					// Bytes 8 and 9 hold the sum of the first eight bytes, low byte first: 456, so
					// 0xC8 then 0x01.
					int s = f.Take(8).Sum(b => b);
					f[8] = (byte)s; f[9] = (byte)(s >> 8);
					ft.OpenBySerialNumber("LTUNIT1");
					ft.Write(f, 10, ref w);
					ft.Close();
					Ui.Menu(m, "ltcDataSaveMenuI").PerformClick();
				});
				Assert.Equal("計測中で接続できません。", said);
				// Only .ln8 files are looked for, since u1.txt stays in the folder.
				Assert.Empty(Directory.GetFiles(d, "*.ln8*"));
			}
			finally { Ui.Close(m); }
		}
	}
}
