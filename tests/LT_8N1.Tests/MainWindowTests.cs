/*
 * Exercises the main MDI window by clicking its menu items on the UI thread through the Ui helper,
 * then checking menu state, the option bits reported by Getmain_chk1, toolbar docking and child
 * window layout. Tests that expect a dialog register a callback with Ui.Answer before clicking;
 * the callback records something from the form and closes it.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace LT_8N1.Tests
{
	public class MainWindowTests
	{
		[Fact]
		public void StartShowsMdiWindowWithFileMenusDisabled()
		{
			var m = Ui.Start();
			try
			{
				Ui.Run(() =>
				{
					Assert.True(m.IsMdiContainer);
					Assert.True(Ui.Menu(m, "filOpenMenuI").Enabled);
					Assert.False(Ui.Menu(m, "graNumerMenuI").Enabled);
					Assert.False(Ui.Field<ToolStripButton>(m, "toolB1GraphBut").Enabled);
					Assert.False(Ui.Field<ToolStripButton>(m, "toolB1PrintBut").Enabled);
				});
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void ExitIsRefusedWhileBusyAndSavesSettingsOtherwise()
		{
			var m = Ui.Start();
			string said = null;
			// The callback keeps the dialog's text, so a non-null value shows a message appeared
			// while exit was refused.
			Ui.Answer(f => { said = Ui.Text(f); f.Close(); });
			Ui.Run(() =>
			{
				// With main_Setsffg(120, 1) the exit click must leave the window open.
				m.main_Setsffg(120, 1);
				Ui.Menu(m, "filExitMenuI").PerformClick();
			});
			Assert.NotNull(said);
			Assert.False(Ui.Run(() => m.IsDisposed));
			Ui.Run(() =>
			{
				m.main_Setsffg(120, 0);
				// These two changes are made before exit so the fresh window below can show they
				// were saved.
				Ui.Menu(m, "ltcTextSaveMenuI").PerformClick();
				Ui.Menu(m, "disToolLeMenuI").PerformClick();
				Ui.Menu(m, "filExitMenuI").PerformClick();
			});
			Assert.True(Ui.Run(() => m.IsDisposed));

			var m2 = Ui.Start();
			try
			{
				Ui.Run(() =>
				{
					// A second window reads back what the first saved: the check, bit 0x02 and the
					// left dock.
					Assert.True(Ui.Menu(m2, "ltcTextSaveMenuI").Checked);
					Assert.Equal(0x02, m2.Getmain_chk1() & 0x02);
					Assert.Equal(DockStyle.Left, Ui.Field<ToolStrip>(m2, "toolStrip1").Dock);
					// Clicking both items again restores the saved settings, so later tests start
					// from the top-docked default.
					Ui.Menu(m2, "ltcTextSaveMenuI").PerformClick();
					Ui.Menu(m2, "disToolUpMenuI").PerformClick();
				});
			}
			finally { Ui.Close(m2); }
		}

		[Fact]
		public void ToolbarMovesAndHidesAndWindowsArrange()
		{
			var m = Ui.Start();
			try
			{
				Ui.Run(() =>
				{
					var ts = Ui.Field<ToolStrip>(m, "toolStrip1");
					Ui.Menu(m, "disToolLeMenuI").PerformClick();
					Assert.Equal(DockStyle.Left, ts.Dock);
					// Docking left sets both 0x10 and 0x20 in the option bits.
					Assert.Equal(0x30, m.Getmain_chk1() & 0x30);
					Ui.Menu(m, "disToolUpMenuI").PerformClick();
					Assert.Equal(DockStyle.Top, ts.Dock);
					Assert.True(Ui.Menu(m, "disToolUpMenuI").Checked);
					// Clicking the already checked top item hides the toolbar, and a further click
					// shows it again.
					Ui.Menu(m, "disToolUpMenuI").PerformClick();
					Assert.False(ts.Visible);
					Ui.Menu(m, "disToolUpMenuI").PerformClick();
					Assert.True(ts.Visible);

					var a = new Form { MdiParent = m, Text = "a" }; a.Show();
					var b = new Form { MdiParent = m, Text = "b" }; b.Show();
					Ui.Menu(m, "winVertiMenuI").PerformClick();
					Assert.Equal(a.Top, b.Top);
					Ui.Menu(m, "winHorizMenuI").PerformClick();
					Assert.Equal(a.Left, b.Left);
					Ui.Menu(m, "winOverMenuI").PerformClick();
					Assert.NotEqual(a.Top, b.Top);
				});
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void OptionsToggleTheirCheckAndBits()
		{
			var m = Ui.Start();
			try
			{
				Ui.Run(() =>
				{
					int c = m.Getmain_chk1();
					Ui.Menu(m, "ltcRealCSkipMenuI").PerformClick();
					// Each click flips bit 0x04: with c = 0x05 the expected bit is (0x05 ^ 0x04) &
					// 0x04 = 0.
					Assert.Equal((c ^ 0x04) & 0x04, m.Getmain_chk1() & 0x04);
					Assert.Equal((m.Getmain_chk1() & 0x04) != 0, Ui.Menu(m, "ltcRealCSkipMenuI").Checked);
					Ui.Menu(m, "ltcRealCSkipMenuI").PerformClick();
					Assert.Equal(c & 0x04, m.Getmain_chk1() & 0x04);
					foreach (string n in new[] { "filGrafrecMenuI", "graTitlePMenuI" })
					{
						bool g = Ui.Menu(m, n).Checked;
						Ui.Menu(m, n).PerformClick();
						Assert.NotEqual(g, Ui.Menu(m, n).Checked);
						// The second click restores each option so the window is left as it was
						// found.
						Ui.Menu(m, n).PerformClick();
					}
				});
			}
			finally { Ui.Close(m); }
		}

		[Fact]
		public void VersionShowsAboutBox()
		{
			var m = Ui.Start();
			string title = null;
			Ui.Answer(f => { title = f.GetType().Name; f.Close(); });
			try
			{
				Ui.Run(() => Ui.Menu(m, "hlpVersionMenuI").PerformClick());
				Assert.Equal("AboutBox", title);
			}
			finally { Ui.Close(m); }
		}
	}
}
