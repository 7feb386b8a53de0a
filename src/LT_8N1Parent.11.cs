using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		// 計測条件設定 (issue 4)
		public int rtsuchitdat(int imak, int ityp, int isel) { throw new NotImplementedException("計測条件設定: rtsuchitdat"); }
	}
}
