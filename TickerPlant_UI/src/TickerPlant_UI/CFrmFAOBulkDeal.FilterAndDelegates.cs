/*
 * Declares a private filter enumeration and three public delegate types, each taking a segment id,
 * inside this form's partial class.
 */
using System.Windows.Forms;
using FennoRel;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_BSE;

namespace TickerPlant_UI
{
public partial class CFrmFAOBulkDeal : frmUIBaseAsync
{
	private enum Filter
	{
		/// <summary>
		/// Values after NEAR = 0 count up by one, so NEXT is 1, FAR 2, FUTURE 3 and OPTION 4.
		/// </summary>
		NEAR = 0, NEXT, FAR, FUTURE, OPTION
	}
	public delegate int GetDelEventExpiryListForNearNextFar(string f_strSymbol, int f_nSegmentId, int f_nExpiryDate);
	public delegate void SendEventBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nEventID);
	public delegate void SendEventDelBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nEventID);
}
}
