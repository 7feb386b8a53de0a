/*
 * Shows the stored table picked by setprtcomB1 in the textb boxes, or clears them when rtsuchitdat
 * returns a negative index.
 */
using System;

namespace LT_8N1
{
	public partial class SetTempRT : System.Windows.Forms.Form
	{
		/// <summary>
		/// 選んだ登録済みセンサーのＲ－Ｔテーブルを表に表示する (テーブルが無ければ表を消す)
		/// </summary>
		private void rtsuchitSet()
		{
			int imak = setprtcomB1.SelectedIndex;
			int itab = mainWind.rtsuchitdat(imak, isprt_ida2, 0);
			if(itab < 0)
			{
				rttexclea();
				return;
			}
			int ilow = mainWind.rtsuchitdat(imak, itab, 1);
			int inum = mainWind.rtsuchitdat(imak, itab, 2) - 1;
			SPCombSet34(0, ilow + 8);
			SPCombSet34(1, Math.Min(inum - 4, 15));
			TemDispLabel();
			int ista = setprtcomB3.SelectedIndex - 8 - ilow;
			for(int i = 0; i < setprtcomB4.SelectedIndex + 4; i++)
			{
				int ires = mainWind.rtsuchitdat(imak, itab, ista + i + 3);
				// Values of 0 or less leave their box as it was; a stored 25340 shows as 25.34.
				if(ires > 0) textb[i].Text = String.Format("{0:F2}", ires / 1000.0);
			}
		}
	}
}
