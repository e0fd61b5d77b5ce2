/*
 * Maps between forward-month labels such as "USDINRCOMP Fwd ME 3M" and contract expiry values, for
 * two data sources held in m_objMCXSEDataInfo and m_objNCXDataInfo. Each of the four methods
 * builds the same kind of list: it fetches every expiry for a product code, sorts it ascending,
 * and drops any expiry that CCommonFunctions.CheckForExpiry reports with a product type other than
 * 1. The label's month number is then used as a position in that filtered list. The
 * Find...ExpiryFromSymbol methods turn a position into an expiry, and the Find...SymbolFromExpiry
 * methods turn an expiry back into a position. Each result goes out through a ref parameter, which
 * is left unchanged when no case matches.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Windows.Forms;

using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using VelviNor;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_DowJonesNews;
using NorviNor;
using TickerPlant_CMOTSNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_TPContributors;
using TickerPlant_BFX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_Tullett;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;

using TickerPlant_LME;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_GlobalIndices;
using TickerPlant_AgriWatch;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_USE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Public Functions
        #region MCXSE Calculation Logic

        /// <summary>
        /// Gets the expiry for an MCXSE forward label. If the label matches no case, l_nMCXSEExpiry
        /// keeps the value the caller passed in. Substring throws ArgumentOutOfRangeException when
        /// the symbol is shorter than six characters. Indexing throws ArgumentOutOfRangeException
        /// when the filtered list is too short for the requested month.
        /// </summary>
        public void FindMCXSEExpiryFromSymbol(string f_strSymbol, 
                                              ref int l_nMCXSEExpiry)
        {
            // Passed to GetExpiryDates so that it lists all expiries and not just a subset.
            bool					    l_bShowAllExpiry    = true;
            ArrayList					l_arrFutExpiryOrg   = new ArrayList();
            // Expiries to drop are collected here and removed after the loop, because removing
            // items from an ArrayList while a foreach runs over it throws
            // InvalidOperationException.
            ArrayList					l_arrRemoveExpiry   = new ArrayList();
            // Output slot for CheckForExpiry. A value of 1 means the expiry is kept.
            short                       l_uiProductType = 1;
            

            // The first six characters form the product code; "USDINRCOMP Fwd ME 3M" gives
            // "USDINR".
            string                   l_strProdCode      = f_strSymbol.Substring(0, 6);
                m_objMCXSEDataInfo.GetExpiryDates("FUTCUR", 
                                                                  l_strProdCode, 
                                                                      "XX", 
                                                                      l_bShowAllExpiry, 
                                                                      ref l_arrFutExpiryOrg);
            
            // Sorting ascending is what makes a month number a stable position. The default
            // comparer orders the boxed ints numerically.
            l_arrFutExpiryOrg.Sort();
            // The foreach unboxes each element as int, so the list must hold ints or the cast
            // fails.
            foreach (int l_lFutExpiry in l_arrFutExpiryOrg)
            {
                // Reset before each call so that a type written for an earlier expiry does not
                // carry over. If the call leaves the value untouched, the expiry is kept.
                l_uiProductType = 1;
                // A return of -1 is only logged. Whether the expiry is kept still depends on
                // l_uiProductType.
                if (-1 == CCommonFunctions.CheckForExpiry(
                              34, 
                              0,
                              l_lFutExpiry,
                              ref l_uiProductType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, 
                                                   "m_objfrmPortfolio_m_eventGetExpiry()",
                                                       "CCommonFunctions.CheckForExpiry() for "+
                                                       "MCXSE FAO Failed.",
                                                           (short)CTPEnum.EnumLogs.ENUM_NORMAL);
                }

                if (l_uiProductType != 1)
                {
                    l_arrRemoveExpiry.Add(l_lFutExpiry);
                }
            }
            
            // Remove deletes only the first match, but a duplicated expiry is also added twice to
            // the removal list, so every copy goes.
            foreach (int l_lExpiry in l_arrRemoveExpiry)
            {
                l_arrFutExpiryOrg.Remove(l_lExpiry);
            }
            
            // The label's month number is a zero-based index into the filtered list. For example,
            // with kept expiries [e0, e1, e2, e3, ...], "3M" picks e3 and "0M" picks the first
            // remaining expiry.
            switch(f_strSymbol)
            {
                case "USDINRCOMP Fwd ME 0M":      l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[0]); break;
                case "USDINRCOMP Fwd ME 1M":      l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[1]); break;
                case "USDINRCOMP Fwd ME 2M":      l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[2]); break;
                case "USDINRCOMP Fwd ME 3M":      l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[3]); break;
                case "USDINRCOMP Fwd ME 4M":      l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[4]); break;
                case "USDINRCOMP Fwd ME 5M":      l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[5]); break;
                case "USDINRCOMP Fwd ME 6M":      l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[6]); break;
                case "USDINRCOMP Fwd ME 7M":      l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[7]); break;
                case "USDINRCOMP Fwd ME 8M":      l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[8]); break;
                case "USDINRCOMP Fwd ME 9M":      l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[9]); break;
                case "USDINRCOMP Fwd ME 10M":     l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[10]);break;
                case "USDINRCOMP Fwd ME 11M":     l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[11]);break;
                // "12M" and "1Y" both read index 12, so the list must hold at least 13 expiries.
                case "USDINRCOMP Fwd ME 12M":
                case "USDINRCOMP Fwd ME 1Y":      l_nMCXSEExpiry = Convert.ToInt32(l_arrFutExpiryOrg[12]);break;
            }
        }
        #endregion

        #region NCX Calculation Logic

        /// <summary>
        /// Same procedure as the MCXSE version, but it uses m_objNCXDataInfo and passes 35 as the
        /// first argument to CheckForExpiry. The result goes to l_nNCXExpiry, which is left
        /// unchanged for an unknown label.
        /// </summary>
        public void FindNCXExpiryFromSymbol(string f_strSymbol, 
                                              ref int l_nNCXExpiry)
        {
            bool					    l_bShowAllExpiry    = true;
            ArrayList					l_arrFutExpiryOrg   = new ArrayList();
            ArrayList					l_arrRemoveExpiry   = new ArrayList();
            short                       l_uiProductType = 1;
            

            // Taken from the label as in the MCXSE method; every label in the switch below yields
            // "USDINR".
            string                   l_strProdCode      = f_strSymbol.Substring(0, 6);
                m_objNCXDataInfo.GetExpiryDates("FUTCUR", 
                                                                  l_strProdCode, 
                                                                      "XX", 
                                                                      l_bShowAllExpiry, 
                                                                      ref l_arrFutExpiryOrg);
            
            // Sorting puts the months in order before filtering, so an index keeps its meaning
            // once expiries are removed.
            l_arrFutExpiryOrg.Sort();
            foreach (int l_lFutExpiry in l_arrFutExpiryOrg)
            {
                l_uiProductType = 1;
                // Each expiry is checked separately. The product type is reset to 1 just above, so
                // a stale value cannot decide removal.
                if (-1 == CCommonFunctions.CheckForExpiry(
                              35, 
                                        0,
                                            l_lFutExpiry,
                                                ref l_uiProductType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, 
                                                   "FindNCXExpiryFromSymbol()",
                                                       "CCommonFunctions.CheckForExpiry() for "+
                                                           "MCXSE FAO Failed.",
                                                               (short)CTPEnum.EnumLogs.
                                                                   ENUM_NORMAL);
                }

                if (l_uiProductType != 1)
                {
                    l_arrRemoveExpiry.Add(l_lFutExpiry);
                }
            }
            
            // Removal runs after the loop for the same reason as in the MCXSE method, since
            // changing the ArrayList during foreach would throw.
            foreach (int l_lExpiry in l_arrRemoveExpiry)
            {
                l_arrFutExpiryOrg.Remove(l_lExpiry);
            }
            
            // The label's month number selects the position. For example, "5M" reads the sixth
            // kept expiry, and fewer kept expiries than needed makes the indexer throw.
            switch(f_strSymbol)
            {
                case "USDINRCOMP Fwd ME 0M":      l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[0]); break;
                case "USDINRCOMP Fwd ME 1M":      l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[1]); break;
                case "USDINRCOMP Fwd ME 2M":      l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[2]); break;
                case "USDINRCOMP Fwd ME 3M":      l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[3]); break;
                case "USDINRCOMP Fwd ME 4M":      l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[4]); break;
                case "USDINRCOMP Fwd ME 5M":      l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[5]); break;
                case "USDINRCOMP Fwd ME 6M":      l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[6]); break;
                case "USDINRCOMP Fwd ME 7M":      l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[7]); break;
                case "USDINRCOMP Fwd ME 8M":      l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[8]); break;
                case "USDINRCOMP Fwd ME 9M":      l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[9]); break;
                case "USDINRCOMP Fwd ME 10M":     l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[10]);break;
                case "USDINRCOMP Fwd ME 11M":     l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[11]);break;
                // Both labels share index 12, the thirteenth kept expiry.
                case "USDINRCOMP Fwd ME 12M":
                case "USDINRCOMP Fwd ME 1Y":      l_nNCXExpiry = Convert.ToInt32(l_arrFutExpiryOrg[12]);break;
            }
        }
        #endregion

        #region MCXSE Calculation Logic

        
        /// <summary>
        /// Reverse of FindMCXSEExpiryFromSymbol. It finds where l_nMCXSEExpiry sits in the filtered
        /// list and writes the matching label. A round trip gives the same label only while both
        /// methods see the same expiry data.
        /// </summary>
        public void FindMCXSESymbolFromExpiry(int l_nMCXSEExpiry, ref string l_strSymbol)
        {
            bool				    l_bShowAllExpiry    = true;
            ArrayList				l_arrFutExpiryOrg   = new ArrayList();
            ArrayList				l_arrRemoveExpiry   = new ArrayList();
            short                   l_uiProductType     = 1;

            // The product code is fixed at "USDINR" here, because there is no label to take it
            // from. It matches the prefix the forward method takes from these labels.
            m_objMCXSEDataInfo.GetExpiryDates("FUTCUR", 
                                                                  "USDINR", 
                                                                      "XX", 
                                                                      l_bShowAllExpiry, 
                                                                      ref l_arrFutExpiryOrg);
            
            // The list must be built, sorted and filtered exactly as in the forward method, or
            // positions would map to different labels.
            l_arrFutExpiryOrg.Sort();
            foreach (int l_lFutExpiry in l_arrFutExpiryOrg)
            {
                l_uiProductType = 1;
                // Uses the same first argument, 34, as FindMCXSEExpiryFromSymbol, so both
                // directions filter identically.
                if (-1 == CCommonFunctions.CheckForExpiry(
                              34,
                              0, 
                              l_lFutExpiry,
                              ref l_uiProductType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, 
                                                   "m_objfrmPortfolio_m_eventGetExpiry()",
                                                       "CCommonFunctions.CheckForExpiry() for "+
                                                       "MCXSE FAO Failed.",
                                                           (short)CTPEnum.EnumLogs.ENUM_NORMAL);
                }
                
                if (l_uiProductType != 1)
                {
                    l_arrRemoveExpiry.Add(l_lFutExpiry);
                }
            }
            
            // Dropping the rejected expiries first means the positions below count only kept
            // expiries.
            foreach (int l_lExpiry in l_arrRemoveExpiry)
            {
                l_arrFutExpiryOrg.Remove(l_lExpiry);
            }
            
            // IndexOf compares with Equals on the boxed int. An expiry that is absent or was
            // filtered out gives -1, and an expiry past position 12 gives a value no case handles;
            // in both cases l_strSymbol stays unchanged.
            switch(l_arrFutExpiryOrg.IndexOf(l_nMCXSEExpiry))
            {
                // Example: if the expiry is the smallest kept value, IndexOf returns 0 and the
                // label ends in "0M".
                case 0:   l_strSymbol = "USDINRCOMP Fwd ME 0M"; break;
                case 1:   l_strSymbol = "USDINRCOMP Fwd ME 1M"; break;
                case 2:   l_strSymbol = "USDINRCOMP Fwd ME 2M"; break;
                case 3:   l_strSymbol = "USDINRCOMP Fwd ME 3M"; break;
                case 4:   l_strSymbol = "USDINRCOMP Fwd ME 4M"; break;
                case 5:   l_strSymbol = "USDINRCOMP Fwd ME 5M"; break;
                case 6:   l_strSymbol = "USDINRCOMP Fwd ME 6M"; break;
                case 7:   l_strSymbol = "USDINRCOMP Fwd ME 7M"; break;
                case 8:   l_strSymbol = "USDINRCOMP Fwd ME 8M"; break;
                case 9:   l_strSymbol = "USDINRCOMP Fwd ME 9M"; break;
                case 10:  l_strSymbol = "USDINRCOMP Fwd ME 10M";break;
                case 11:  l_strSymbol = "USDINRCOMP Fwd ME 11M";break;
                // Position 12 produces the label ending in "1Y", and the forward lookup accepts
                // both that label and "12M" for the same position.
                case 12:  l_strSymbol = "USDINRCOMP Fwd ME 1Y"; break;
            }
        }
        #endregion 

        #region NCX Calculation Logic

        
        /// <summary>
        /// Reverse of FindNCXExpiryFromSymbol, with the same steps as the MCXSE reverse method but
        /// using m_objNCXDataInfo and the first argument 35.
        /// </summary>
        public void FindNCXSymbolFromExpiry(int l_nNCXExpiry, ref string l_strSymbol)
        {
            bool				    l_bShowAllExpiry    = true;
            ArrayList				l_arrFutExpiryOrg   = new ArrayList();
            ArrayList				l_arrRemoveExpiry   = new ArrayList();
            short                   l_uiProductType     = 1;

            // The fixed "USDINR" matches the prefix the forward NCX method takes from its labels.
            m_objNCXDataInfo.GetExpiryDates("FUTCUR", 
                                                                  "USDINR", 
                                                                      "XX", 
                                                                      l_bShowAllExpiry, 
                                                                      ref l_arrFutExpiryOrg);
            
            l_arrFutExpiryOrg.Sort();
            foreach (int l_lFutExpiry in l_arrFutExpiryOrg)
            {
                l_uiProductType = 1;
                // Must use the same arguments as the forward NCX method so both directions build
                // the same filtered list.
                if (-1 == CCommonFunctions.CheckForExpiry(
                              35, 
                              0,
                              l_lFutExpiry,
                              ref l_uiProductType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, 
                                                   "m_objfrmPortfolio_m_eventGetExpiry()",
                                                       "CCommonFunctions.CheckForExpiry() for "+
                                                           "NCX FAO Failed.",
                                                               (short)CTPEnum.EnumLogs.ENUM_NORMAL);
                }
                
                if (l_uiProductType != 1)
                {
                    l_arrRemoveExpiry.Add(l_lFutExpiry);
                }
            }
            
            // Removal happens after iteration so the ArrayList is not changed while it is being
            // enumerated.
            foreach (int l_lExpiry in l_arrRemoveExpiry)
            {
                l_arrFutExpiryOrg.Remove(l_lExpiry);
            }
            
            // Gives -1 for an expiry that is unknown or was filtered out, and no case handles that
            // value, so l_strSymbol keeps its incoming value.
            switch(l_arrFutExpiryOrg.IndexOf(l_nNCXExpiry))
            {
                case 0:   l_strSymbol = "USDINRCOMP Fwd ME 0M"; break;
                case 1:   l_strSymbol = "USDINRCOMP Fwd ME 1M"; break;
                case 2:   l_strSymbol = "USDINRCOMP Fwd ME 2M"; break;
                case 3:   l_strSymbol = "USDINRCOMP Fwd ME 3M"; break;
                case 4:   l_strSymbol = "USDINRCOMP Fwd ME 4M"; break;
                case 5:   l_strSymbol = "USDINRCOMP Fwd ME 5M"; break;
                case 6:   l_strSymbol = "USDINRCOMP Fwd ME 6M"; break;
                case 7:   l_strSymbol = "USDINRCOMP Fwd ME 7M"; break;
                case 8:   l_strSymbol = "USDINRCOMP Fwd ME 8M"; break;
                case 9:   l_strSymbol = "USDINRCOMP Fwd ME 9M"; break;
                case 10:  l_strSymbol = "USDINRCOMP Fwd ME 10M";break;
                case 11:  l_strSymbol = "USDINRCOMP Fwd ME 11M";break;
                // Position 12 yields only the "1Y" form, even though the forward method also
                // accepts "12M".
                case 12:  l_strSymbol = "USDINRCOMP Fwd ME 1Y"; break;
            }
        }
        #endregion 
        #endregion
    }
}
