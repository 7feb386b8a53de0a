using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		// ファイル, 数値表示, グリッド表示, テキストボックス, テキスト変換 (issue 5)
		private void filOpenMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("ファイル→開く"); }
		private void toolB1OpenBut_Click(object sender, System.EventArgs e) { throw new NotImplementedException("ファイル→開く"); }
		private void filRefile1MenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("ファイル→最近のファイル"); }
		private void filRefile2MenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("ファイル→最近のファイル"); }
		private void filRefile3MenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("ファイル→最近のファイル"); }
		private void filRefile4MenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("ファイル→最近のファイル"); }
		private void filSaveMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("ファイル→名前を付けて保存"); }
		private void graNumerMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("数値表示"); }
		private void toolB1NumeBut_Click(object sender, System.EventArgs e) { throw new NotImplementedException("数値表示"); }
		private void graGridNMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("数値をグリッド表示"); }
		private void toolB1GridNBut_Click(object sender, System.EventArgs e) { throw new NotImplementedException("数値をグリッド表示"); }
		private void graTextBoxMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("テキストボックス"); }
		public int DocSetInMaCh(string stda) { throw new NotImplementedException("ファイルのビュー: DocSetInMaCh"); }
		public int DocSetIndIn(string stda, int inum, int isel) { throw new NotImplementedException("ファイルのビュー: DocSetIndIn"); }
		public int DocGetKobisI(int ichn) { throw new NotImplementedException("ファイルのビュー: DocGetKobisI"); }
		public int DocMakSearM(long lpoi, int ista) { throw new NotImplementedException("ファイルのビュー: DocMakSearM"); }
		public int DocTmiSearM(long lpoi, int ista) { throw new NotImplementedException("ファイルのビュー: DocTmiSearM"); }
		public string DocDaTimeSt(int icsv, int iadd, int iofs, long lpoi, long lcnt) { throw new NotImplementedException("テキスト変換: DocDaTimeSt"); }
		public string GetTxAddTx(int iadd, int icsv) { throw new NotImplementedException("テキスト変換: GetTxAddTx"); }
		public void Doc_SetIndSS(string stda, int iuni) { throw new NotImplementedException("平均温度: Doc_SetIndSS"); }
		public void Doc_SetTraSS(string stda, int itmp, int isel) { throw new NotImplementedException("テキスト変換: Doc_SetTraSS"); }
		public double Doc_AveageC(int iofs) { throw new NotImplementedException("平均温度: Doc_AveageC"); }
		public int DocdispRead(int inum, int isel, int ikin) { throw new NotImplementedException("表示条件の記録: DocdispRead"); }
		public void DocdispWrit(int inum, int isel, int ikin) { throw new NotImplementedException("表示条件の記録: DocdispWrit"); }
		public string Docdiskizon(int ikin) { throw new NotImplementedException("表示条件の記録: Docdiskizon"); }
		public string Docdiskiz99() { throw new NotImplementedException("グループ: Docdiskiz99"); }
		public string DocdnutofalS(int[] ista, int inum, bool bext, string stda, int isel) { throw new NotImplementedException("グループ: DocdnutofalS"); }
		public string DocFilGroup(int inum) { throw new NotImplementedException("グループ: DocFilGroup"); }
		public string ConvStAreng(ArrayList alis) { throw new NotImplementedException("レンジ: ConvStAreng"); }
		public System.Drawing.Printing.Margins DocMargToMiri(System.Drawing.Printing.Margins marg) { throw new NotImplementedException("印刷: DocMargToMiri"); }
		public DateTime main_GetStartDaTi() { throw new NotImplementedException("ファイルのビュー: main_GetStartDaTi"); }
		public DateTime main_GetEndtiDaTi() { throw new NotImplementedException("テキスト変換: main_GetEndtiDaTi"); }
		public string main_GetStartTime() { throw new NotImplementedException("ファイルのビュー: main_GetStartTime"); }
		public int main_GetMindnu() { throw new NotImplementedException("ファイルのビュー: main_GetMindnu"); }
		public int main_GetMinuni() { throw new NotImplementedException("ファイルのビュー: main_GetMinuni"); }
		public void main_setEndSet(int isel, bool bok, int isub) { throw new NotImplementedException("ファイルのビュー: main_setEndSet"); }
		public void main_setSetFlg(int isel) { throw new NotImplementedException("テキスト変換: main_setSetFlg"); }
	}
}
