// Placeholder until the real dialog lands in src/TimeDSet.cs: delete this file then.
using System;

namespace LT_8N1
{
	public class TimeDSet : System.Windows.Forms.Form
	{
		public TimeDSet(DateTime dtim) { throw new NotImplementedException("TimeDSet"); }
		public DateTime GetTimedsDat() { throw new NotImplementedException("TimeDSet"); }
	}
}
