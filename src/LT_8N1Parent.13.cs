using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		// グラフ, 等高線, マーク, 平均温度, グループ, 計測した条件 (issue 6)
		private void graGraphMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("グラフ表示"); }
		private void toolB1GraphBut_Click(object sender, System.EventArgs e) { throw new NotImplementedException("グラフ表示"); }
		private void gramjpItem_Click(object sender, System.EventArgs e) { throw new NotImplementedException("マークジャンプ"); }
		private void toolB1MarkJBut_Click(object sender, System.EventArgs e) { throw new NotImplementedException("マークジャンプ"); }
		private void toolB1StartJBut_Click(object sender, System.EventArgs e) { throw new NotImplementedException("複数記録へジャンプ"); }
		private void toolB1DisConBut_Click(object sender, System.EventArgs e) { throw new NotImplementedException("表示条件"); }
		private void toolB1PrintBut_Click(object sender, System.EventArgs e) { throw new NotImplementedException("印刷"); }
		private void graAvergMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("平均温度の係数"); }
		private void GroupSetMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("グループ登録"); }
		private void graMeasuCMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("計測した条件の表示"); }
		private void graTopogrMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("等高線グラフ"); }
		private void toolB1TopoBut_Click(object sender, System.EventArgs e) { throw new NotImplementedException("等高線グラフ"); }
		public string DocGetTemNu() { throw new NotImplementedException("平均温度の係数: DocGetTemNu"); }
		public string DocGetTemNuCon() { throw new NotImplementedException("グラフ表示: DocGetTemNuCon"); }
		public string DocGetRacNu(int iuni) { throw new NotImplementedException("計測条件設定: DocGetRacNu"); }
		public int DocSetTopIn(string stda, int inum) { throw new NotImplementedException("等高線グラフ: DocSetTopIn"); }
		public int RcChanIncr(int idis) { throw new NotImplementedException("等高線グラフ: RcChanIncr"); }
		public int freemontread2(string filn, ArrayList anum, ArrayList axy) { throw new NotImplementedException("等高線グラフ: freemontread2"); }
	}
}
