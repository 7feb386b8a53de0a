// Placeholder until the real dialog lands in src/DispStrInD.cs: delete this file then.
using System;

namespace LT_8N1
{
	public class DispStrInD : System.Windows.Forms.Form
	{
		public DispStrInD(LT_8N1Parent mainWin, int ireal, int isel) { throw new NotImplementedException("DispStrInD"); }
		public void SetdisimsInt(int indx, int idat) { throw new NotImplementedException("DispStrInD"); }
		public void SetdisimsStr(int indx, string stda) { throw new NotImplementedException("DispStrInD"); }
		public void IMSDispSet() { throw new NotImplementedException("DispStrInD"); }
		public int GetdisimsDat(int indx) { throw new NotImplementedException("DispStrInD"); }
		public string GetdisimsStr(int indx) { throw new NotImplementedException("DispStrInD"); }
	}
}
