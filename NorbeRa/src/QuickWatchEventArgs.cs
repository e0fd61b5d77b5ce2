/*
 * Event data holding a key and a symbol, both starting empty.
 */
using System;

namespace NorbeRa
{
	public class QuickWatchEventArgs:EventArgs
	{
		public  string m_strKey                   = "";
		public  string m_sSymbol                  = "";
		public QuickWatchEventArgs(){	}
	}
}
