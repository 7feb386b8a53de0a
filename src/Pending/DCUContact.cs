// Placeholder until the real dialog lands in src/DCUContact.cs: delete this file then.
using System;

namespace LT_8N1
{
	public class DCUContact : System.Windows.Forms.Form
	{
		public DCUContact(LT_8N1Parent mainWin) { throw new NotImplementedException("DCUContact"); }
		public void SetdcuconStr(string stda) { throw new NotImplementedException("DCUContact"); }
		public void SetdcuconDat(int indx, int idat) { throw new NotImplementedException("DCUContact"); }
		public void DCUDispSub(int isel) { throw new NotImplementedException("DCUContact"); }
		public int GetdcuconDat(int indx) { throw new NotImplementedException("DCUContact"); }
		public string GetdcuconStr() { throw new NotImplementedException("DCUContact"); }
	}
}
