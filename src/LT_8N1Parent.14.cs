using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		// リアルタイムモニター (issue 7)
		private void graRealTCMenuI_Click(object sender, System.EventArgs e) { throw new NotImplementedException("リアルタイムの条件表示"); }
		public void realcond_d() { throw new NotImplementedException("リアルタイムモニター: 表示条件"); }
		public void realtextc_d() { throw new NotImplementedException("リアルタイムモニター: テキストボックス"); }
		public void main_setRealSet(int isel) { throw new NotImplementedException("リアルタイムモニター: main_setRealSet"); }
	}
}
