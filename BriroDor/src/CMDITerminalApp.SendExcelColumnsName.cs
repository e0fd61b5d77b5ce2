/*
 * Builds one text message that pairs internal field names with column names for a sheet, then
 * sends it over the "MyDataStream" channel of m_objMasterPumpForExcel to a single window. The
 * string is assembled in order: a fixed prefix, the sheet key, then one entry per field.
 */
namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		private void SendColumnsName(string f_strSheetIdentifierKey, int f_nWindowHandle)
		{
			// Any '|' in the key becomes '#', so the key cannot be split by the '|' that separates
			// entries; for example, "A|B" becomes "A#B".
			string f_strSheetIdKey = f_strSheetIdentifierKey.Replace("|", "#");

			System.Text.StringBuilder l_strbldrForAllColumns = new System.Text.StringBuilder();
			// The message starts with "0@", then the key, then "#|".
			l_strbldrForAllColumns.Append("0@");
			l_strbldrForAllColumns.Append(f_strSheetIdKey + "#" + '|');
					
			// Each entry has the form S#field=column and ends with '|'.
			l_strbldrForAllColumns.Append("S" + "#" + "dtDateTime" + "=" + "DateTime" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nBestBuyQty" + "=" + "BidQty" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nBestBuyPrice" + "=" + "BidPrice" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nLTP" + "=" + "LTP" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nBestSellPrice" + "=" + "AskPrice" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nBestSellQty" + "=" + "AskQty" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "Volume" + "=" + "Volume" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nOpenInterest" + "=" + "OI" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nOpeningPrice" + "=" + "Open" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nHighPrice" + "=" + "High" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nLowPrice" + "=" + "Low" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nBidRate" + "=" + "BidPrice" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nAskRate" + "=" + "AskPrice" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nClosingPrice" + "=" + "Close" + '|');				
			l_strbldrForAllColumns.Append("S" + "#" + "TickVolume" + "=" + "TickVolume" + '|');
			l_strbldrForAllColumns.Append("S" + "#" + "nATP" + "=" + "ATP" + '|');

			//	Window handle the column names are sent to.
			System.Collections.Generic.List<System.IntPtr> l_lstPtrsToWindow = new System.Collections.Generic.List<System.IntPtr>();
			l_lstPtrsToWindow.Add((System.IntPtr)f_nWindowHandle);

			//	Remove the additional '|' from the end of the string.
			l_strbldrForAllColumns.Replace("|", "", l_strbldrForAllColumns.Length - 1, 1);
			// The message goes only to the one handle in the list.
			m_objMasterPumpForExcel.Channels["MyDataStream"].Send(System.Convert.ToString(l_strbldrForAllColumns), l_lstPtrsToWindow);		
		}
	}
}
