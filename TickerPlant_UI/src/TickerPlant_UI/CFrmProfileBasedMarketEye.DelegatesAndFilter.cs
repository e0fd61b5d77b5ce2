/*
 * Declares, inside the partial market-eye form class, nested delegate types for callbacks on
 * profiles, linking, broadcast requests and expiry lookups, plus a private enum of filter kinds.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Drawing.Printing;

namespace TickerPlant_UI
{
    public partial class CFrmProfileBasedMarketEye : frmUIBase
    {
        /// <summary>
        /// The name comes back through the ref string, not a return value, so callers must pass an
        /// initialized variable.
        /// </summary>
        public delegate void GetGarnoTecNameFromFTCode(int FTCode, ref string f_strIndexName);
        public delegate int GetDelEventExpiryListForNearNextFar(string f_strSymbol, int f_nSegmentId, int f_nExpiryDate);
        /// <summary>
        /// This and the next delegate share one signature yet stay distinct types, so neither
        /// converts to the other directly.
        /// </summary>
        public delegate void SendEventBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID);
        public delegate void SendEventDelBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID);
        public delegate void m_DelLinked(System.Windows.Forms.Form m_objForm);
        public delegate void m_DelUnlinked(System.Windows.Forms.Form m_objForm);
        public delegate void m_objApplyProfile(string f_strProfileName, CFrmProfileBasedMarketEye f_objFrmProfileBasedMarketEye);
        public delegate void m_objFilteredScripPortfolioProcess(object f_objProfileBasedMarketEye, string f_strProfileName, string f_strViewType, System.EventArgs e);

        /// <summary>
        /// Nested without a modifier, so it is private; explicit values 0 to 5 make integer casts
        /// map one-to-one.
        /// </summary>
        enum Filter
        {
            NEAR = 0,
            NEXT = 1,
            FAR = 2,
            FUTURE = 3,
            OPTION = 4,
            EQ = 5
        };
    }
}
