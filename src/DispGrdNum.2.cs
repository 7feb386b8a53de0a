using System;

namespace LT_8N1
{
	public partial class DispGrdNum : System.Windows.Forms.Form
	{
		private void DisGNuChSa(int irac) { throw new NotImplementedException("数値をグリッド表示: DisGNuChSa"); }
	}
}
