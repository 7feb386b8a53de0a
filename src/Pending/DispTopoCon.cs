// Placeholder until the real dialog lands in src/DispTopoCon.cs: delete this file then.
using System;

namespace LT_8N1
{
	public class DispTopoCon : System.Windows.Forms.Form
	{
		public DispTopoCon(LT_8N1Parent mainWin, int iifg, int ireal, long lpoi) { throw new NotImplementedException("DispTopoCon"); }
		public void SetdistopInt(int indx, int idat) { throw new NotImplementedException("DispTopoCon"); }
		public void SetdistopStr(int indx, string stda) { throw new NotImplementedException("DispTopoCon"); }
		public void TOPDispSet() { throw new NotImplementedException("DispTopoCon"); }
		public int GetDisTopDint(int indx) { throw new NotImplementedException("DispTopoCon"); }
		public string GetDisTopStr(int indx) { throw new NotImplementedException("DispTopoCon"); }
	}
}
