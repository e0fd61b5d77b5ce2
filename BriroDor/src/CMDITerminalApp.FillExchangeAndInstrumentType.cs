/*
 * Fills the quick-watch exchange and instrument-type combo boxes from what
 * m_objTickerPlantSegmentAllowed reports for the current user. FillExchangeComboBox fetches the
 * allowed segment list and adds each segment name it recognizes to m_ComboBoxExchange. It folds
 * the two forex segment names into one "FOREX" entry, while recording which of them was allowed.
 * It then appends "TICKER" when anything was added and preselects the user's preferred exchange.
 * FillInstrumentType takes a segment id, fetches that segment's instrument types from the same
 * object, fills m_ComboBoxInstrumentType without duplicates and selects the first entry. Both
 * methods return 0 on success, and -1 after writing an error log entry when the lookup fails.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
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

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Rebuilds the exchange list from scratch on every call and returns 0, or -1 if the
        /// allowed segments cannot be fetched; the two forex flags it sets are the only record of
        /// which forex segment granted the single "FOREX" entry.
        /// </summary>
        public short FillExchangeComboBox()
        {
            // Keeps "FOREX" from being added twice when both forex segments are allowed; for the
            // list NSE, DOMESTIC FOREX, FOREX the box ends up as NSE, FOREX, TICKER, and both
            // flags are true.
            bool blnAdded = false;
            // Both flags are reset before the loop, so permissions from an earlier fill do not
            // carry over; only the two forex cases below set them back to true.
            m_bFOREXAllowed = false;
            m_bDOMESTICFOREXAllowed = false;
            // Clearing first means repeated calls replace the list instead of appending to it.
            m_ComboBoxExchange.Items.Clear();
            m_ComboBoxISINNo.Visible = false;
            CLINKLIST lnklstSegmentAllowed = new CLINKLIST(); ;
            // On failure the method returns early, after the reset above. The combo is left empty,
            // both forex flags stay false, the ISIN box stays hidden and no preferred exchange is
            // selected.
            if (-1 == m_objTickerPlantSegmentAllowed.GetSegmentAllowed(lnklstSegmentAllowed))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "FillExchangeComboBox()", "GetSegmentAllowed() Failed", 1);
                return -1;
            }
            // Items are added in the order the segment list returns them, so that order is the
            // order shown in the combo.
            for (int iCounter = 0; iCounter < lnklstSegmentAllowed.GetNoOfNodes(); iCounter++)
            {
                // The match is on the exact, case-sensitive text of each node. Note spellings such
                // as "MoneyMkt", "Global IDX" and "Mutual Fund". Except for the forex cases, the
                // node object itself is added rather than the matched string.
                switch (lnklstSegmentAllowed.GetNode(iCounter).ToString())
                {
                    case "BSECOM":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
                    case "NSECOM":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
                    case "ICEX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
                    case "BSE":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
                    case "CCIL":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
                    case "COMEX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }						
                    // Adds the shared "FOREX" entry if no forex entry exists yet, and marks
                    // domestic forex as allowed whether or not this case added the entry.
                    case "DOMESTIC FOREX":
                        {
                            if (!blnAdded)
                            {
                                m_ComboBoxExchange.Items.Add("FOREX");
                                blnAdded = true;
                            }
                            m_bDOMESTICFOREXAllowed = true;
                            break;
                        }
                    // Mirror of the domestic case: it may add the shared "FOREX" entry, and it
                    // always marks the non-domestic forex flag, so callers can tell the two
                    // sources apart.
                    case "FOREX":
                        {
                            if (!blnAdded)
                            {
                                m_ComboBoxExchange.Items.Add("FOREX");
                                blnAdded = true;
                            }							
                            m_bFOREXAllowed = true;
                            break;
                        }
                    case "LME":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
                    case "MCX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
                    case "NCDEX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
                    case "NMCE":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
                    case "NSE":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					case "NYMEX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					case "INTL.SPOT":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }					                      
                    case "MCX-SX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
                    case "NSE-CUR":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
                    case "MoneyMkt":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					case "TULLETT":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }

                    case "FIMMDA":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "FBIL":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }

					case "Global IDX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }

					case "SGX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
                    
					case "ICE":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
                    
					case "CBOT":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "CME":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "BURSAMALAYSIA":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "SMX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "LIFFE":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "DGCX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "INSURANCE":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "Mutual Fund":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }

					case "GBOT":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "BFX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "BSE-CUR":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "ECOIND":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
						
					case "DCE":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
						
					case "CSE":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
					
					case "CMDTY":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
						
					case "ACE":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
						
					case "NSEL":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }
						
                    case "BSE-INX":
                        {
                            m_ComboBoxExchange.Items.Add(lnklstSegmentAllowed.GetNode(iCounter));
                            break;
                        }									
							
                    // Any segment name not listed above is skipped silently and never appears in
                    // the combo; a new segment needs its own case here to become selectable.
                    default:
                        { break; }
                }
            }

            // "TICKER" goes last and only when at least one segment matched. If no segment
            // matched, the combo stays empty and the method still returns 0.
            if (m_ComboBoxExchange.Items.Count > 0)
            {
                m_ComboBoxExchange.Items.Add("TICKER");
            }

            // The preferred exchange is looked up by user id and used only if it matches an
            // existing item, so a stale or unknown preference is ignored.
            String strPreferredExchange = CUIFunctions.GetPreferredExchange(m_strUserId);
            // Blanking the text first ensures that, when the preference is not in the list, the
            // box shows nothing rather than text from an earlier fill.
            m_ComboBoxExchange.Text = "";
            if (m_ComboBoxExchange.Items.Contains(strPreferredExchange))
            {
                m_ComboBoxExchange.Text = strPreferredExchange;
            }
            // Focus moves to the exchange combo on every successful fill, including when it is
            // empty.
            m_ComboBoxExchange.Focus();
            return 0;
        }

        /// <summary>
        /// Replaces the instrument-type list with the types for f_strSegmentId and selects the
        /// first one. It returns 0 on success, including when the segment has no types, and -1 when
        /// the lookup fails.
        /// </summary>
        public short FillInstrumentType(String f_strSegmentId)
        {
            // Cleared before the lookup, so a failed or empty lookup leaves no types from a
            // previously chosen segment.
            m_ComboBoxInstrumentType.Items.Clear();
            CLINKLIST lnklstInstrumentType = new CLINKLIST(); ;
            // On failure the combo is left empty with no selection, and the caller gets -1.
            if (-1 == m_objTickerPlantSegmentAllowed.GetInstrumentTypes(f_strSegmentId, lnklstInstrumentType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "FillInstrumentType()", "GetInstrumentTypes() Failed", 1);
                return -1;
            }
            // This guard matters because setting SelectedIndex to 0 on an empty ComboBox throws an
            // ArgumentOutOfRangeException.
            if (lnklstInstrumentType.GetNoOfNodes() > 0)
            {
                for (int iCtr = 0; iCtr < lnklstInstrumentType.GetNoOfNodes(); iCtr++)
                {
                    // Duplicates returned by the lookup are dropped, and the first occurrence
                    // keeps its position; nodes A, B, A give the two items A, B.
                    if (!(m_ComboBoxInstrumentType.Items.Contains(lnklstInstrumentType.GetNode(iCtr))))
                    {
                        m_ComboBoxInstrumentType.Items.Add(lnklstInstrumentType.GetNode(iCtr));
                    }
                }
                // Index 0 is always the first node the lookup returned, since that node is never a
                // duplicate. Setting it raises the combo's selection-changed events.
                m_ComboBoxInstrumentType.SelectedIndex = 0;
            }
            return 0;
        }
    }
}
