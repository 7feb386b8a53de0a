// Placeholder until the real dialog lands in src/DispNGRCon.cs: delete this file then.
using System;

namespace LT_8N1
{
	public class DispNGRCon : System.Windows.Forms.Form
	{
		public DispNGRCon(LT_8N1Parent mainWin, int iifg, int item, long lpoi) { throw new NotImplementedException("DispNGRCon"); }
		public void SetdisngrInt(int indx, int idat) { throw new NotImplementedException("DispNGRCon"); }
		public void SetdisngrStr(int indx, string stda) { throw new NotImplementedException("DispNGRCon"); }
		public void DNGDispSet() { throw new NotImplementedException("DispNGRCon"); }
		public int GetdisngrDat(int indx) { throw new NotImplementedException("DispNGRCon"); }
		public string GetdisngrStr(int indx) { throw new NotImplementedException("DispNGRCon"); }
	}
}
