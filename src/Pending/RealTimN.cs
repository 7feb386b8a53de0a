// Placeholder until the real dialog lands in src/RealTimN.cs: delete this file then.
using System;

namespace LT_8N1
{
	public class RealTimN : System.Windows.Forms.Form
	{
		public RealTimN(LT_8N1Parent mainWin, int iifg) { throw new NotImplementedException("RealTimN"); }
		public void SetrealtiInt(int indx, int idat) { throw new NotImplementedException("RealTimN"); }
		public void SetrealtiStr(int indx, string stda) { throw new NotImplementedException("RealTimN"); }
		public void RealTimSet(int kenc) { throw new NotImplementedException("RealTimN"); }
		public int GetrealtiDat(int indx) { throw new NotImplementedException("RealTimN"); }
		public string GetrealtiStr(int indx) { throw new NotImplementedException("RealTimN"); }
	}
}
