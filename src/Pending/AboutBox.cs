// Placeholder until the real dialog lands in src/AboutBox.cs: delete this file then.
using System;

namespace LT_8N1
{
	public class AboutBox : System.Windows.Forms.Form
	{
		public AboutBox() { throw new NotImplementedException("AboutBox"); }
	}
}
