using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		// 計測データの読み込み (issue 3)
		public bool EGCommOpen(int itim, int irac) { throw new NotImplementedException("計測データの読み込み: EGCommOpen"); }
		public void EGCommClose() { }
		private void ltcDataSaveMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("計測データの読み込み"); }
		private void toolB1DataSavBut_Click(object sender, System.EventArgs e) { throw new NotImplementedException("計測データの読み込み"); }
	}
}
