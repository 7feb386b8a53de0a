// Placeholder until the real dialog lands in src/manufsave.cs: delete this file then.
using System;

namespace LT_8N1
{
	public class manufsave : System.Windows.Forms.Form
	{
		public manufsave(LT_8N1Parent mainWin) { throw new NotImplementedException("manufsave"); }
		public int GetmanufDat(int indx) { throw new NotImplementedException("manufsave"); }
	}
}
