using System;

namespace LT_8N1
{
	public partial class SetTempRT : System.Windows.Forms.Form
	{
		private void rtsuchitSet() { throw new NotImplementedException("計測条件設定: rtsuchitSet"); }
	}
}
