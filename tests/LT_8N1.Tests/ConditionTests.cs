using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LT_8N1.Tests
{
	// ＬＴの制御→計測条件設定, 温度センサーの自己校正 and the 製造ジグ menu against the emulated unit.
	// What the unit received is read back through the program: the dialogs show what the unit answers.
	public class ConditionTests
	{
		// One board of 8 channels: 11 at 25.000 ℃, 12 at 24.900 ℃, the others at 20 ℃ (or the lines given).
		static LT_8N1Parent Start(bool unit, IEnumerable<string> lines = null)
		{
			string f = null;
			if (unit)
			{
				f = Path.Combine(Path.GetTempPath(), "cond" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
				File.WriteAllLines(f, lines ?? Enumerable.Repeat("25.000 24.900 20 20 20 20 20 20", 20));
			}
			Environment.SetEnvironmentVariable("LT_UNIT", f);
			// The program writes times with DateTime.ToString() and reads them back as "yyyy/MM/dd H:mm:ss".
			CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
			return Ui.Start();
		}

		static void Stop(LT_8N1Parent m)
		{
			Ui.Close(m);
			string f = Environment.GetEnvironmentVariable("LT_UNIT");
			if (f != null) File.Delete(f);
			Environment.SetEnvironmentVariable("LT_UNIT", null);
			CultureInfo.DefaultThreadCurrentCulture = null;
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		}

		// The next message box (no other form) is answered with r; its text goes to said.
		static void Box(List<string> said, DialogResult r = DialogResult.OK)
		{
			Ui.Answer(f =>
			{
				if (f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) == null) return false;
				said.Add(Ui.Text(f));
				f.DialogResult = r;
				return true;
			});
		}

		static void Dialog<T>(Action<T> a) where T : Form
		{
			Ui.Answer(f => { if (!(f is T)) return false; a((T)f); return true; });
		}

		// Clicks a menu item after the current call, so that the test can work in the dialog it opens.
		static T OpenLater<T>(LT_8N1Parent m, string item) where T : Form
		{
			Ui.Run(() => m.BeginInvoke((Action)(() => Ui.Menu(m, item).PerformClick())));
			T d = null;
			Ui.Until(() => (d = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible)) != null);
			return d;
		}

		static T F<T>(object o, string name) { return Ui.Field<T>(o, name); }

		static void Click(Control c) { typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty }); }

		[Fact]
		public void ConditionsGoToTheUnitAndComeBack()
		{
			var m = Start(true);
			try
			{
				var said = new List<string>();
				var d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				Ui.Run(() =>
				{
					Assert.EndsWith("00001", d.Text);
					Assert.Equal(2, F<ComboBox>(d, "setofccomB1").SelectedIndex);		// 1秒
					Assert.StartsWith("ＪＩＳ:", F<TextBox>(d, "setofctexB11").Text);
					Assert.True(F<Button>(d, "setofcbut10").Enabled);					// the unit holds a recording
				});

				// 時計の設定 (0x33) and メモリー初期化 (0xCC)
				Ui.Run(() =>
				{
					F<TextBox>(d, "setofctexB2").Text = "2031/05/06 7:08:09";
					Ui.Click(d, "時計の設定");
				});
				Box(said, DialogResult.Yes);
				Ui.Run(() => Ui.Click(d, "メモリー初期化"));
				Assert.Equal("記録データを消去しますか？", said.Single());
				Ui.Run(() => Assert.False(F<Button>(d, "setofcbut10").Enabled));

				// Channel 1: a registered thermistor; SetTempRT shows its R-T table (rtsuchitSet).
				string[] rt = null;
				Dialog<SetTempRT>(t =>
				{
					F<ComboBox>(t, "setprtcomB1").SelectedIndex = 6;					// SEMITEC
					F<ComboBox>(t, "setprtcomB2").SelectedIndex = 4;					// 103AP-2-A
					rt = new[] { F<Label>(t, "label11").Text, F<TextBox>(t, "setprttexB11").Text, F<TextBox>(t, "setprttexB19").Text };
					Ui.Click(t, "ＯＫ");
				});
				Ui.Run(() => F<Button>(d, "setofcbut1").PerformClick());
				Assert.Equal(new[] { "-60℃", "1202000.00", "12430.00" }, rt);

				// Channel 2: an own R-T table, sent as a 0x44 frame.
				Dialog<SetTempRT>(t =>
				{
					Click(Ui.All(t).OfType<CheckBox>().First(x => x.Text.StartsWith("独自")));
					F<ComboBox>(t, "setprtcomB3").SelectedIndex = 10;					// 20℃
					F<ComboBox>(t, "setprtcomB4").SelectedIndex = 0;					// 4 points
					string[] v = { "12000", "8000", "5300", "3600" };
					for (int i = 0; i < 4; i++) F<TextBox>(t, "setprttexB1" + (i + 1)).Text = v[i];
					Ui.Click(t, "ＯＫ");
				});
				Ui.Run(() => F<Button>(d, "setofcbut2").PerformClick());

				// 記憶 / 呼出 of the conditions (呼出 shows the unit's stored cable values again)
				Ui.Run(() => F<ComboBox>(d, "setofccomB1").SelectedIndex = 5);		// 5秒
				Box(said, DialogResult.Yes);
				Ui.Run(() => Ui.Click(d, "記憶"));
				Ui.Run(() =>
				{
					F<ComboBox>(d, "setofccomB1").SelectedIndex = 3;
					Ui.Click(d, "呼出");
					Assert.Equal(5, F<ComboBox>(d, "setofccomB1").SelectedIndex);
					F<TextBox>(d, "setofctexB23").Text = "2.5";						// cable of channel 3
				});
				// 開始時間指定 through TimeDSet
				Dialog<TimeDSet>(t =>
				{
					F<DateTimePicker>(t, "timdsdtpi1").Value = new DateTime(2031, 1, 2);
					F<DateTimePicker>(t, "timdsdtpi2").Value = new DateTime(2031, 1, 2, 10, 20, 30);
					Ui.Click(t, "ＯＫ");
				});
				Ui.Run(() =>
				{
					Click(F<CheckBox>(d, "setofcchek1"));
					Click(F<TextBox>(d, "setofctexB1"));
					Assert.Equal("2031/01/02 10:20:30", F<TextBox>(d, "setofctexB1").Text);
					Ui.Click(d, "ＯＫ");
				});
				Ui.Until(() => d.IsDisposed);

				d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				string[] back = null;
				Dialog<SetTempRT>(t =>
				{
					back = Enumerable.Range(1, 4).Select(i => F<TextBox>(t, "setprttexB1" + i).Text).ToArray();
					Ui.Click(t, "キャンセル");
				});
				Ui.Run(() =>
				{
					Assert.Equal(5, F<ComboBox>(d, "setofccomB1").SelectedIndex);
					Assert.True(F<CheckBox>(d, "setofcchek1").Checked);
					Assert.Equal("2031/01/02 10:20:30", F<TextBox>(d, "setofctexB1").Text);
					Assert.StartsWith("2031/05/06", F<TextBox>(d, "setofctexB2").Text);
					Assert.StartsWith("未使用", F<Label>(d, "label2").Text);
					Assert.False(F<Button>(d, "setofcbut10").Enabled);
					Assert.Equal("SEMI:103AP-2-A: -60～150℃", F<TextBox>(d, "setofctexB11").Text);
					Assert.Equal("独自ﾃｰﾌﾞﾙ:20～50℃", F<TextBox>(d, "setofctexB12").Text);
					Assert.Equal("2.5", F<TextBox>(d, "setofctexB23").Text);
					F<Button>(d, "setofcbut2").PerformClick();						// reads the table back (0x11)
					Ui.Click(d, "キャンセル");
				});
				Assert.Equal(new[] { "12000.000", "8000.000", "5300.000", "3600.000" }, back);
			}
			finally { Stop(m); }
		}

		// The readings file makes board 2 an averaging unit (type 4096). Contact output (DCUContact, 0x44
		// of 18 bytes) and DC output formula (SetDCSpr, 0x44 of 434) are read back through 0xAA.
		[Fact]
		public void ContactOutputOfTheAveragingUnit()
		{
			var m = Start(true, new[] { "# 1 4096" }.Concat(Enumerable.Repeat("25 25 25 25 25 25 25 25 25 25 25 25 25 25 25 25", 20)));
			try
			{
				var said = new List<string>();
				var d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				Ui.Run(() =>
				{
					F<RadioButton>(d, "setofcradB12").PerformClick();
					Assert.True(F<Button>(d, "setofcbut11").Visible);
				});
				Dialog<DCUContact>(t =>
				{
					F<TextBox>(t, "dcucontexB1").Text = "12";
					F<TextBox>(t, "dcucontexB2").Text = "1";
					F<TextBox>(t, "dcucontexB3").Text = "30.5";
					Ui.Click(t, "ＯＫ");
				});
				Ui.Run(() => Ui.Click(d, "接点出力１"));
				string[] back = null;
				Dialog<DCUContact>(t =>
				{
					back = new[] { F<TextBox>(t, "dcucontexB1").Text, F<TextBox>(t, "dcucontexB2").Text, F<TextBox>(t, "dcucontexB3").Text };
					Ui.Click(t, "キャンセル");
				});
				Ui.Run(() => Ui.Click(d, "接点出力１"));
				Assert.Equal(new[] { "12", "1", "30.5" }, back);

				// 平均温度: the DC output formula of channel 1 (SetDCSpr), sent as a 0x44 frame; one the
				// program cannot read is refused and not sent.
				string[] dc = null;
				Dialog<SetDCSpr>(t =>
				{
					dc = new[] { F<TextBox>(t, "setdcstexB1").Text };
					F<TextBox>(t, "setdcstexB1").Text = "0.5D11+0.5D12-1.5";
					Ui.Click(t, "ＯＫ");
				});
				Ui.Run(() => F<Button>(d, "setofcbut1").PerformClick());
				Assert.Equal("", dc[0]);
				Dialog<SetDCSpr>(t => { F<TextBox>(t, "setdcstexB1").Text = "abc"; Ui.Click(t, "ＯＫ"); });
				Box(said);
				Ui.Run(() => F<Button>(d, "setofcbut1").PerformClick());
				Assert.Equal("文字列が解釈できません。", said.Single());
				Dialog<SetDCSpr>(t =>
				{
					dc = new[] { F<TextBox>(t, "setdcstexB1").Text };
					Ui.Click(t, "キャンセル");
				});
				Ui.Run(() => { F<Button>(d, "setofcbut1").PerformClick(); Ui.Click(d, "キャンセル"); });
				Assert.Equal("0.5D11+0.5D12-1.5", dc[0]);
			}
			finally { Stop(m); }
		}

		// 製造ジグ→ｼﾘｱﾙVer,Span sets the unit's serial number and model (status bytes 34..41); a unit of
		// model 256 (0x100) picks its thermistor in OtherTherm.
		[Fact]
		public void OtherThermistorOfTheModel()
		{
			var m = Start(true);
			try
			{
				var said = new List<string>();
				Dialog<manufsave>(f =>
				{
					var tb = F<TextBox[]>(f, "textbm");
					tb[0].Text = "123"; tb[1].Text = "256";
					Ui.Click(f, "ＯＫ");
				});
				Box(said);
				Ui.Run(() => Ui.Menu(m, "manufMenuSer").PerformClick());
				Assert.Equal("機種の設定は正常にできました。", said.Single());
				var d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				Ui.Run(() => Assert.EndsWith("00123", d.Text));
				Dialog<OtherTherm>(t =>
				{
					F<ComboBox>(t, "oththrcomB2").SelectedIndex = 2;					// ＣＮ０３
					Ui.Click(t, "ＯＫ");
				});
				Ui.Run(() =>
				{
					F<Button>(d, "setofcbut1").PerformClick();
					Ui.Click(d, "ＯＫ");
				});
				Ui.Until(() => d.IsDisposed);
				d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				Ui.Run(() =>
				{
					Assert.Equal("立山:ＣＮ０３: -20～130℃", F<TextBox>(d, "setofctexB11").Text);
					Ui.Click(d, "キャンセル");
				});
				// After that status read the jig offers the serial number and model the unit reported.
				string[] offered = null;
				Dialog<manufsave>(f =>
				{
					offered = F<TextBox[]>(f, "textbm").Take(2).Select(x => x.Text).ToArray();
					Ui.Click(f, "キャンセル");
				});
				Ui.Run(() => Ui.Menu(m, "manufMenuSer").PerformClick());
				Assert.Equal(new[] { "123", "256" }, offered);
			}
			finally { Stop(m); }
		}

		// OtherTherm opens on the channel's own thermistor, also the last one (ＴＨＲ－Ｃ), and OK keeps it.
		[Fact]
		public void OtherThermistorDialogOpensOnTheLastThermistor()
		{
			var m = Start(true);
			try
			{
				Dialog<manufsave>(f =>
				{
					var tb = F<TextBox[]>(f, "textbm");
					tb[0].Text = "123"; tb[1].Text = "256";
					Ui.Click(f, "ＯＫ");
				});
				Box(new List<string>());
				Ui.Run(() => Ui.Menu(m, "manufMenuSer").PerformClick());
				var d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				Dialog<OtherTherm>(t =>
				{
					F<ComboBox>(t, "oththrcomB2").SelectedIndex = 5;					// ＴＨＲ－Ｃ
					Ui.Click(t, "ＯＫ");
				});
				Ui.Run(() => F<Button>(d, "setofcbut1").PerformClick());
				string shown = Ui.Run(() => F<TextBox>(d, "setofctexB11").Text);
				int opened = -1;
				Dialog<OtherTherm>(t =>
				{
					opened = F<ComboBox>(t, "oththrcomB2").SelectedIndex;
					Ui.Click(t, "ＯＫ");
				});
				string kept = Ui.Run(() =>
				{
					F<Button>(d, "setofcbut1").PerformClick();
					string t = F<TextBox>(d, "setofctexB11").Text;
					Ui.Click(d, "キャンセル");
					return t;
				});
				Assert.Equal(5, opened);
				Assert.Contains("ＴＨＲ－Ｃ", shown);
				Assert.Equal(shown, kept);
			}
			finally { Stop(m); }
		}

		// With 一括設定 checked, a sensor dialog cancelled on channel 2 leaves channel 1's sensor as it was.
		[Fact]
		public void CancelledSensorDialogChangesNoChannelUnderBulkSetting()
		{
			var m = Start(true);
			try
			{
				var d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				Dialog<SetTempRT>(t =>
				{
					F<ComboBox>(t, "setprtcomB1").SelectedIndex = 6;					// SEMITEC
					F<ComboBox>(t, "setprtcomB2").SelectedIndex = 4;					// 103AP-2-A
					Ui.Click(t, "ＯＫ");
				});
				Ui.Run(() => F<Button>(d, "setofcbut1").PerformClick());
				Dialog<SetTempRT>(t => Ui.Click(t, "キャンセル"));
				string kept = Ui.Run(() =>
				{
					Click(F<CheckBox>(d, "setofcchek7"));
					F<Button>(d, "setofcbut2").PerformClick();
					string t = F<TextBox>(d, "setofctexB11").Text;
					Ui.Click(d, "キャンセル");
					return t;
				});
				Assert.Equal("SEMI:103AP-2-A: -60～150℃", kept);
			}
			finally { Stop(m); }
		}

		// A B-constant sensor (0x6040) goes to the unit as a 0x44 frame and is read back (0x11) when its
		// dialog opens again.
		[Fact]
		public void BConstantSensorComesBack()
		{
			var m = Start(true);
			try
			{
				var d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				Dialog<SetTempRT>(t =>
				{
					F<TextBox>(t, "setprttexB1").Text = "3435";
					F<TextBox>(t, "setprttexB2").Text = "25";
					F<TextBox>(t, "setprttexB3").Text = "10000";
					Ui.Click(t, "Ｂ定数から作成");
					Ui.Click(t, "ＯＫ");
				});
				Ui.Run(() => { F<Button>(d, "setofcbut1").PerformClick(); Ui.Click(d, "ＯＫ"); });
				Ui.Until(() => d.IsDisposed);
				d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				string[] back = null;
				Dialog<SetTempRT>(t =>
				{
					back = new[] { F<TextBox>(t, "setprttexB1").Text, F<TextBox>(t, "setprttexB2").Text, F<TextBox>(t, "setprttexB3").Text };
					Ui.Click(t, "キャンセル");
				});
				Ui.Run(() => { F<Button>(d, "setofcbut1").PerformClick(); Ui.Click(d, "キャンセル"); });
				Assert.Equal(new[] { "3435", "25", "10000" }, back);
			}
			finally { Stop(m); }
		}

		// An own R-T table whose resistance rises with the temperature is refused; the channel keeps its sensor.
		[Fact]
		public void ReversedOwnTableIsRefused()
		{
			var m = Start(true);
			try
			{
				var said = new List<string>();
				var d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				string before = Ui.Run(() => F<TextBox>(d, "setofctexB12").Text);
				Dialog<SetTempRT>(t =>
				{
					Click(Ui.All(t).OfType<CheckBox>().First(x => x.Text.StartsWith("独自")));
					F<ComboBox>(t, "setprtcomB3").SelectedIndex = 10;					// 20℃
					F<ComboBox>(t, "setprtcomB4").SelectedIndex = 0;					// 4 points
					string[] v = { "12000", "8000", "9000", "3600" };
					for (int i = 0; i < 4; i++) F<TextBox>(t, "setprttexB1" + (i + 1)).Text = v[i];
					t.BeginInvoke((Action)(() => Ui.Click(t, "ＯＫ")));
				});
				Box(said);
				string after = Ui.Run(() =>
				{
					F<Button>(d, "setofcbut2").PerformClick();
					string s = F<TextBox>(d, "setofctexB12").Text;
					Ui.Click(d, "キャンセル");
					return s;
				});
				Assert.Equal("温度に対する抵抗値が逆転しています。", said.FirstOrDefault());
				Assert.Equal(before, after);
			}
			finally { Stop(m); }
		}

		[Fact]
		public void WrongStartTimeIsRefusedAndNothingIsSent()
		{
			var m = Start(true);
			try
			{
				var said = new List<string>();
				var d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				Box(said);
				Ui.Run(() =>
				{
					F<ComboBox>(d, "setofccomB1").SelectedIndex = 7;
					Click(F<CheckBox>(d, "setofcchek1"));
					F<TextBox>(d, "setofctexB1").Text = "2031/02/30 10:00:00";
					Ui.Click(d, "ＯＫ");
				});
				Assert.Equal("開始時間の指定が正しくありません。", said.Single());
				Ui.Until(() => d.IsDisposed);
				d = OpenLater<SetofCond>(m, "ltcMeaConSMenuI");
				Ui.Run(() =>
				{
					Assert.Equal(2, F<ComboBox>(d, "setofccomB1").SelectedIndex);
					Assert.False(F<CheckBox>(d, "setofcchek1").Checked);
					Ui.Click(d, "キャンセル");
				});
			}
			finally { Stop(m); }
		}

		[Fact]
		public void SelfCalibrationIsWrittenToTheUnit()
		{
			var said = new List<string>();
			var m = Start(false);
			try
			{
				Box(said);
				Ui.Run(() => Ui.Menu(m, "ltctemproofMenuI").PerformClick());
				Assert.Equal("ＬＴ－２００を接続してください。", said.Single());
			}
			finally { Stop(m); }

			m = Start(true);
			try
			{
				said.Clear();
				bool[] state = null;
				Dialog<DispProgre2>(f =>
				{
					state = new[] { F<Button>(f, "disprofbut1").Enabled, F<Button>(f, "disprofbut2").Enabled };
					F<RadioButton>(f, "disprofradB1").PerformClick();
					F<TextBox>(f, "disproftextB1").Text = "0";
					F<TextBox>(f, "disproftextB3").Text = "11";
					F<TextBox>(f, "disproftextB4").Text = "12";
					Ui.Click(f, "ＯＫ");
				});
				Ui.Run(() => Ui.Menu(m, "ltctemproofMenuI").PerformClick());
				Assert.Equal(new[] { false, false }, state);						// nothing stored yet
				var stop = Ui.Run(() => F<DispStopB>(m, "DiStopB"));
				Box(said);
				Ui.Run(() => Ui.Click(stop, "校 正"));
				Ui.Until(() => said.Count > 0, 60000);
				Assert.Equal("温度センサーの校正が終了しました。", said.Single());
				Ui.Run(() => Assert.Contains(Ui.All(stop), c => c.Text == "基準温度: 25.000℃"));

				// The unit now holds a calibration in use: only 無効にする is offered.
				said.Clear();
				Dialog<DispProgre2>(f =>
				{
					state = new[] { F<Button>(f, "disprofbut1").Enabled, F<Button>(f, "disprofbut2").Enabled };
					F<Button>(f, "disprofbut2").PerformClick();
				});
				Box(said);
				Ui.Run(() => Ui.Menu(m, "ltctemproofMenuI").PerformClick());
				Assert.Equal(new[] { false, true }, state);
				Assert.Equal("既存の校正データを無効にしました。", said.Single());
				Dialog<DispProgre2>(f =>
				{
					state = new[] { F<Button>(f, "disprofbut1").Enabled, F<Button>(f, "disprofbut2").Enabled };
					Ui.Click(f, "キャンセル");
				});
				Ui.Run(() => Ui.Menu(m, "ltctemproofMenuI").PerformClick());
				Assert.Equal(new[] { true, false }, state);

				// While the unit streams for a calibration it answers busy.
				said.Clear();
				Dialog<DispProgre2>(f => Ui.Click(f, "ＯＫ"));
				Ui.Run(() => Ui.Menu(m, "ltctemproofMenuI").PerformClick());
				Box(said);
				Ui.Run(() => Ui.Menu(m, "ltctemproofMenuI").PerformClick());
				Assert.Equal("計測中で接続できません。", said.Single());
				Ui.Run(() => { F<System.Windows.Forms.Timer>(m, "timer1").Enabled = false; m.main_Setsffg(120, 0); });
			}
			finally { Stop(m); }
		}

		// Two-point method: channels 12-14 differ from the reference 11 by known amounts at 20 ℃ (the
		// first 12 lines) and at 25.1 ℃ (the next 14). The 0x77 frame is read as the program sent it.
		[Fact]
		public void TwoPointCalibrationSendsBothPoints()
		{
			var m = Start(true, Enumerable.Repeat("20.000 20.050 19.800 20.300 20 20 20 20", 12)
				.Concat(Enumerable.Repeat("25.100 25.000 25.350 24.200 20 20 20 20", 14)));
			try
			{
				var said = new List<string>();
				byte[] sent = null;
				Dialog<DispProgre2>(f =>
				{
					F<RadioButton>(f, "disprofradB2").PerformClick();
					F<TextBox>(f, "disproftextB1").Text = "0";
					F<TextBox>(f, "disproftextB2").Text = "0";
					F<TextBox>(f, "disproftextB3").Text = "11";
					F<TextBox>(f, "disproftextB4").Text = "12-14";
					Ui.Click(f, "ＯＫ");
				});
				Box(said);															// 低温状態が安定してから…
				Ui.Run(() => Ui.Menu(m, "ltctemproofMenuI").PerformClick());
				var stop = Ui.Run(() => F<DispStopB>(m, "DiStopB"));
				Ui.Run(() => Ui.Click(stop, "低 温"));
				Ui.Until(() => Ui.All(stop).Any(c => c.Text == "基準温度: 25.100℃") && Ui.All(stop).Any(c => c.Text == "高 温" && c.Enabled), 30000);
				Ui.Answer(f => { sent = (byte[])F<byte[]>(m, "ltC3t").Clone(); said.Add(Ui.Text(f)); f.DialogResult = DialogResult.OK; });
				Ui.Run(() => Ui.Click(stop, "高 温"));
				Ui.Until(() => said.Count > 1, 30000);
				Assert.Equal("温度センサーの校正が終了しました。", said[1]);
				Assert.Equal(new[] { 0x77, 20000, 25100 }, new[] { sent[4], BitConverter.ToInt32(sent, 8), BitConverter.ToInt32(sent, 12) });
				Assert.Equal(new[] { 0, -50, 200, -300, 0, 0, 0, 0, 0, 100, -250, 900, 0, 0, 0, 0 },
					Enumerable.Range(0, 16).Select(j => (int)BitConverter.ToInt16(sent, 20 + j * 2)));
			}
			finally { Stop(m); }
		}

		[Fact]
		public void ManufacturingJigSendsItsFrames()
		{
			var m = Start(true);
			try
			{
				var said = new List<string>();
				// The menu bar shows 製造ジグ from the start; its items are clicked as a user finds them.
				ToolStripMenuItem jig = Ui.Run(() => m.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(x => x.Text == "製造ジグ"));
				Ui.Run(() => Assert.True(jig.Visible));
				Action<string> item = t => Ui.Run(() => jig.DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == t).PerformClick());
				Box(said); Box(said);
				item("VoltＡ／Ｄ０点");
				Assert.Equal(new[] { "温度と電圧Ａ／Ｄの０点を計測して記録します。", "０点計測を開始しました。" }, said);

				// A value that isn't a number: the dialog says so and nothing is sent.
				said.Clear();
				Dialog<manufsave>(f =>
				{
					F<TextBox[]>(f, "textbm")[1].Text = "abc";
					f.BeginInvoke((Action)(() => Ui.Click(f, "ＯＫ")));
				});
				Box(said);
				item("ｼﾘｱﾙVer,Span");
				Assert.StartsWith("指定した値が正しくありません。", said.Single());

				said.Clear();
				Box(said); Box(said);
				item("単発データ読込");
				Assert.Equal("単発計測します。", said[0]);
				Assert.StartsWith("単発0:  :25000:24900:20000:", said[1]);
			}
			finally { Stop(m); }
		}
	}
}
