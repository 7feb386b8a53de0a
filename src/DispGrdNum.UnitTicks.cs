using System;

namespace LT_8N1
{
	public partial class DispGrdNum : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stores the 13 unit ticks of rack irac as a '1'/'0' string, the form DGrdNumSet reads back.
		/// </summary>
		private void DisGNuChSa(int irac)
		{
		    string buf = "";
		    for(int k = 0; k < 13; k++)
		    {
			buf += grchekbox[k].Checked ? "1" : "0";
		    }
		    idgrn_yuch[irac] = buf;
		}
	}
}
