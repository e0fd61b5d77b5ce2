/*
 * Part of the main terminal form: looks up a BSE index name from its code through the BSE data
 * store, releases the form's designer components on disposal, and passes chart applet data on
 * through a static handler. The index lookup and disposal run independently of the chart data
 * path.
 */
#define DEBUG

using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Resources;

using Microsoft.Win32;
using System.Windows.Forms.Design;

using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;

using TickerPlant_COMEX;
using TickerPlant_NYMEX;

using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;

using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;

using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;

using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

using System.Security.Cryptography;

namespace BriroDor
{
	public partial class CMDITerminalApp:System.Windows.Forms.Form
	{
		/// <summary>
		/// f_strIndexName is written only when the lookup succeeds, so callers should preset it to
		/// a fallback value.
		/// </summary>
		public void GetGarnoTecNameFromFTCode(int f_nFTcode, ref string f_strIndexName)
		{
			// An empty record is passed by ref for the lookup to fill.
			TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objTerminalBSEEQIndicesInfo = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();
			
			short l_nBSEIndicesLenArray=0;

			// A return of zero means a record was found; the length written to
			// l_nBSEIndicesLenArray is not read afterwards.
			if(m_objBSEDataInfo.GetBSEEQIndexMasterRecord(f_nFTcode, ref l_nBSEIndicesLenArray, ref l_objTerminalBSEEQIndicesInfo)==0)
			{
				// The fixed-size name bytes may be padded with nulls, which are stripped before
				// the string is returned.
				f_strIndexName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTerminalBSEEQIndicesInfo.m_objTerminalGarnoTecMaster.m_btIndexName);
			}
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
					// The log entry is written only when components existed.
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "Dispose()", "after Dispose()", 1);
				}
			}
			// The base call runs whether or not disposing is true.
			base.Dispose( disposing );
		}
		
		#region Close/Open Applet

        /// <summary>
        /// The payload is cast to CDSChartDataWindow, so a payload of any other type throws
        /// InvalidCastException.
        /// </summary>
        private static void m_objChartApppletComm_DataReceived(ChartDataEventArgs e)
        {
            // The event is dropped when aa is null or the payload carries no string.
            if (aa != null && ((CDSChartDataWindow)e.Data).m_strData != null)
            {
                aa.Invoke(e);
            }

        }

		#endregion
    }
}
