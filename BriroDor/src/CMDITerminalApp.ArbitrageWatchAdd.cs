/*
 * Adds the scrip chosen in the main form's selection combo boxes to the arbitrage watch window. It
 * first checks that a suitable MDI child is active and that a symbol is chosen. It then maps the
 * arbitrage window's selected configuration string to labels for the two legs, each an exchange
 * and an instrument type. Next it resolves the selection to an instrument token (FTCode), and for
 * some markets also an underlying identifier, an expiry value and a '|'-split request key, by
 * querying the exchange-specific data-info objects held on the form and dropping expired
 * contracts. Only when CheckListingOnSelectedConfiguration returns 0 and the token is positive is
 * everything handed to ProcessArbitrageWatchKey; each earlier failure simply returns without
 * adding anything.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Configuration.Install;
using Microsoft.Win32;
using System.Collections.Generic;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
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
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It works only from the combo box text, the
        /// arbitrage window's selected configuration, m_nTimeStamp and the exchange data-info
        /// fields, so a caller sees success only as a change in the watch window.
        /// </summary>
        public void ArbitrageWatchAdd()
        {
            // Holds the resolved FTCode. It stays 0 when no lookup fills it, and the final check
            // needs it above 0, so a 0 here means nothing is added.
            int nInstrumentToken;		//FTCode
            // Filled only in the MCX, MCX-SX, FOREX, NSE-CUR and NCDEX branches. BSE and NSE
            // lookups leave it at 0.
            int nIdentifierOfTheUnderlying;
            // Fixed display index of 1, passed unchanged to ProcessArbitrageWatchKey.
            int nDisplayIndex = 1;
            
            // Segment and instrument type are set only by the MCX-SX, FOREX and NSE-CUR branches.
            // Every other branch passes 0 for both to CheckListingOnSelectedConfiguration.
            int nSegmentID = 0;
            int nInstrumentType = 0;
            int nContractType = 0;
            // Expiry in seconds. MCX-SX counts from 1970-01-01 and NSE-CUR from 1980-01-01 when a
            // date is typed. When NEAR, NEXT or FAR is chosen, it is the selected contract's
            // sorted-list key.
            int nExpiryDate = 0;      
            // In the FOREX and NSE-CUR branches this carries a symbol string, not an option type.
            // Every other branch leaves it empty.
            string strOptionType = "";
            // Starts as a 50-slot array of nulls. Only the MCX-SX, FOREX and NSE-CUR branches
            // replace it with the '|'-split touchline key, so the other branches pass the
            // null-filled array on.
            string[] strRequestStream = new string[50];

            // Continues only if the active MDI child's Name matches one of nine window names, each
            // taken from that form's static getter. With no active child, or with any other window
            // in front, the method returns at once.
            if ((ActiveMdiChild == null) ||
               ((ActiveMdiChild.Name != TickerPlant_UI.CfrmArbitrageWatch.GetArbitrageWatchString()) &&
               (ActiveMdiChild.Name != TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString()) &&
               (ActiveMdiChild.Name != VelviNor.CFrmSelectChart.GetSelectChartString()) &&
               (ActiveMdiChild.Name != TickerPlant_UI.CFrmTimeSales.GetTimeSalesWindowName()) &&
               (ActiveMdiChild.Name != VelviNor.CFrmPerformanceChart.GetPerformanceChartString()) &&
               (ActiveMdiChild.Name != TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString()) &&
               (ActiveMdiChild.Name != TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString()) &&
               (ActiveMdiChild.Name != VelviNor.CFrmCustomIndexChart.GetCustomChartString()) &&
               (ActiveMdiChild.Name != TickerPlant_UI.FrmForexQuote.GetFOREXQuoteString())))
            {
                return;
            }
            // Both the placeholder " -SELECT- " and an empty box mean no symbol has been picked.
            // These comparisons use the untrimmed text.
            if ((m_ComboBoxSymbol.Text == " -SELECT- ") || (m_ComboBoxSymbol.Text == ""))
            {
                return;
            }
            // Symbol, exchange and group/series are trimmed. Instrument type, expiry, instrument,
            // option type and strike price are used exactly as they appear in their boxes, so a
            // stray space would stop them matching the literals below.
            string strSymbol = m_ComboBoxSymbol.Text.Trim();
            string strExchange = m_ComboBoxExchange.Text.Trim();
            string strInstrumentType = m_ComboBoxInstrumentType.Text;
            string strGroupSeries = m_ComboBoxGroupSeries.Text.Trim();
            string strExpiry = m_ComboBoxExpiryDate.Text;
            string strInstrument = m_ComboBoxInstrument.Text;
            string strSelectedOptionType = m_ComboBoxOptionType.Text;
            string strStrikePrice = m_ComboBoxStrikePrice.Text;

         
            //Initialising FTCode by 0
            nInstrumentToken = 0;
            // Both values are reset here, so any branch that fails to fill them leaves 0 for the
            // final token check.
            nIdentifierOfTheUnderlying = 0;

            // Labels for the two sides of the arbitrage pair. They only pass through to
            // ProcessArbitrageWatchKey and play no part in choosing the lookup branch below.
            string strEchange1  = "";
            string strInstType1 = "";
            string strExchange2 = "";
            string strInstType2 = "";

            // Maps the configuration string, exactly as stored on the arbitrage window, to an
            // exchange and instrument type for each leg. The text before the slash is leg 1, so
            // "NSE FAO/BSE" gives leg 1 NSE F&O and leg 2 BSE EQUITY.
            if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE/BSE")
            {
                strEchange1 = "NSE";
                strInstType1 = "EQUITY";
                strExchange2 = "BSE";
                strInstType2 = "EQUITY";
            }
            else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "BSE/NSE")
            {
                strEchange1 = "BSE";
                strInstType1 = "EQUITY";
                strExchange2 = "NSE";
                strInstType2 = "EQUITY";
            }
            else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE/NSE FAO")
            {
                strEchange1 = "NSE";
                strInstType1 = "EQUITY";
                strExchange2 = "NSE";
                strInstType2 = "F&O";
            }
            else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "BSE/NSE FAO")
            {
                strEchange1 = "BSE";
                strInstType1 = "EQUITY";
                strExchange2 = "NSE";
                strInstType2 = "F&O";
            }
            else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE FAO/NSE")
            {
                strEchange1 = "NSE";
                strInstType1 = "F&O";
                strExchange2 = "NSE";
                strInstType2 = "EQUITY";
            }
            else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE FAO/BSE")
            {
                strEchange1 = "NSE";
                strInstType1 = "F&O";
                strExchange2 = "BSE";
                strInstType2 = "EQUITY";
            }
            else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE FAO/NSE FAO")
            {
                strEchange1 = "NSE";
                strInstType1 = "F&O";
                strExchange2 = "NSE";
                strInstType2 = "F&O";
            }

            else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/MCX FAO")
            {
                // Commodity pairs use the MCX and NCDEX exchange labels with F&O on both legs, in
                // either order.
                strEchange1 = "MCX";
                strInstType1 = "F&O";
                strExchange2 = "MCX";
                strInstType2 = "F&O";
            }
             else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
            {
                strEchange1 = "NCDEX";
                strInstType1 = "F&O";
                strExchange2 = "NCDEX";
                strInstType2 = "F&O";
            }
              else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/NCDEX FAO")
            {
                strEchange1 = "MCX";
                strInstType1 = "F&O";
                strExchange2 = "NCDEX";
                strInstType2 = "F&O";
            }
              else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
            {
                strEchange1 = "NCDEX";
                strInstType1 = "F&O";
                strExchange2 = "MCX";
                strInstType2 = "F&O";
            }
              else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "FWD ME/MCX-SX")
              {
                  // "FWD ME" stands for the FOREX exchange with instrument type FWD. It appears on
                  // either side of the currency pairs against MCX-SX CDS and NSE-CUR F&O.
                  strEchange1 = "FOREX";
                  strInstType1 = "FWD";
                  strExchange2 = "MCX-SX";
                  strInstType2 = "CDS";
              }
              else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/FWD ME")
            {
                strEchange1 = "MCX-SX";
                strInstType1 = "CDS";
                strExchange2 = "FOREX";
                strInstType2 = "FWD";
            }
              else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "FWD ME/NSE-CUR")
            {
                strEchange1 = "FOREX";
                strInstType1 = "FWD";
                strExchange2 = "NSE-CUR";
                strInstType2 = "F&O";
            }
              else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/FWD ME")
            {
                strEchange1 = "NSE-CUR";
                strInstType1 = "F&O";
                strExchange2 = "FOREX";
                strInstType2 = "FWD";
            }
              else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/NSE-CUR")
            {
                strEchange1 = "MCX-SX";
                strInstType1 = "CDS";
                strExchange2 = "NSE-CUR";
                strInstType2 = "F&O";
            }
              else if(m_objfrmArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/MCX-SX")
            {
                strEchange1 = "NSE-CUR";
                strInstType1 = "F&O";
                strExchange2 = "MCX-SX";
                strInstType2 = "CDS";
            }
            else
            {
                // A configuration string not listed above gives no leg labels, so nothing is
                // added.
                return;
            }



            //if bse get scrip info from bse databank			
            if (strExchange == "BSE")
            {
                // The lookup branch is chosen by the exchange and instrument-type combo boxes, not
                // by the configuration. Any BSE selection, whatever its instrument type, takes
                // this equity lookup, and a -1 from it ends the method.
                TickerPlant_BSE.CTickerPlantBSEEQScripInfo objBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                if (-1 == m_objBSEDataInfo.GetBSEEQQuickWatchData(strSymbol, ref objBSEEQScripInfo))
                {
                    return;
                }
                // The FTCode in the scrip detail becomes the instrument token. For BSE, the
                // underlying identifier stays 0.
                nInstrumentToken = objBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode;
            }

            //if NSE equity get scrip info from nse databank
            else if ((strExchange == "NSE") && (strInstrumentType == "EQUITY"))
            {
                TickerPlant_NSE.CTickerPlantNSEEQScripInfo objNSEEQScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
                // The NSE equity lookup is keyed by group/series plus symbol, so the same symbol
                // in another series resolves to a different scrip. A -1 ends the method.
                if (-1 == m_objNSEDataInfo.GetNSEEQScripForQuickWatch(strGroupSeries, strSymbol, objNSEEQScripInfo))
                {
                    return;
                }
                nInstrumentToken = objNSEEQScripInfo.m_objScripDetail.m_nFTCode;
            }
            //if NSE F&O get scrip info from nse databank
            else if ((strExchange == "NSE") && (strInstrumentType == "F&O"))
            {
                // Resolves the current-month stock future for the symbol. The portfolio info is
                // filled with the FAO segment, FUTSTK instrument type, ASCII symbol bytes and the
                // current-month contract type. GetNSEFAOScrip then fills a linked list whose nodes
                // are sorted lists of scrips.
                TickerPlant_NSE.CTickerPlantNSEFAOScripInfo objNSEFAOScripInfo = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();
                CLINKLIST objNSEFAOLinkList = new CLINKLIST();
                CTickerPlantPortFolioInfo objNSEPortFolioInfo = new CTickerPlantPortFolioInfo();

                int nContTyp = (int)CCommonConstants.NSE_CONTRACT_TYPE.CURRENT_MONTH;
                objNSEPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (short)CCommonConstants.NSE_SEGMENT.FAO;
                objNSEPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)CCommonConstants.INSTRUMENT_TYPE.FUTSTK;
                objNSEPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(strSymbol);
                objNSEPortFolioInfo.m_nContractType = nContTyp;
                objNSEPortFolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes("FUTSTK");

                // A failed lookup is only logged. Processing continues with whatever the list
                // holds; if the list has no nodes, the token is read from the freshly constructed
                // scrip object.
                if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(objNSEPortFolioInfo, ref objNSEFAOLinkList))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "NSE DERIVATIVE GetNSEFAOScrip() Failed .", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                }

                // nContTyp was just set to the NSE current-month value, so whether this block runs
                // depends on that value equalling the common current-month constant.
                if (nContTyp == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_CURENT_MON))
                {
                    // Walks the linked list with GetFirstNode for the first node and GetNextNode
                    // for each later one. The list keeps its own cursor, so the order of these
                    // calls matters.
                    for (int i = 0, nNoOfNodes = objNSEFAOLinkList.GetNoOfNodes(); i < nNoOfNodes; i++)
                    {
                        SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> objNSEFAOScripList = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
                        if (i == 0)
                        {
                            // Each node is cast to a SortedList keyed by int. Its keys are what
                            // CheckForExpiry tests, and the sort puts the smallest key at index 0.
                            objNSEFAOScripList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)objNSEFAOLinkList.GetFirstNode();
                        }
                        else
                        {
                            objNSEFAOScripList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)objNSEFAOLinkList.GetNextNode();
                        }
                        // Keys of expired entries are gathered first and removed after the scan.
                        // Removing entries inside the indexed loop would shift later entries down
                        // and skip one.
                        ArrayList objList = new ArrayList();
                        for (int j = 0; j < objNSEFAOScripList.Count; j++)
                        {
                            // nExp starts at 1, and an entry is kept only if nExp is still 1 after
                            // CheckForExpiry. A failed check is logged, and the entry is still
                            // judged by whatever value nExp then holds.
                            short nExp = 1;
                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.MARKET_TYPE.NSEFAO_MARKET_TYPE, m_nTimeStamp, objNSEFAOScripList.Keys[j], ref nExp))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ArbitrageWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                            }
                            if (nExp != 1)
                            {
                                objList.Add(objNSEFAOScripList.Keys[j]);
                            }
                        }
                        foreach (int nKey in objList)
                        {
                            objNSEFAOScripList.Remove(nKey);
                        }
                        // The first remaining entry, the one with the lowest key, is taken as the
                        // current-month contract. A node left empty ends the whole method, and
                        // with several nodes the last node's pick wins. For example, keys 100, 200
                        // and 300 with 100 expired leave 200 and 300, so the scrip at 200 is
                        // chosen.
                        if (objNSEFAOScripList.Count > 0)
                        {
                            objNSEFAOScripInfo = objNSEFAOScripList.Values[0];
                        }
                        else
                        {
                            return;
                        }

                    }
                }
                // Reads the token from whichever scrip the loop picked last.
                nInstrumentToken = objNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;

            }

            //if MCX get scrip info from mcx databank
            else if ((strExchange == "MCX") && (strInstrumentType == "F&O"))
            {
                // MCX futures follow the same current-month pattern. Here the records come from
                // GetContractTypeRecordsWithSymbol, queried by symbol and instrument text with
                // expired contracts included (bExpiredContract is true), and expired ones are then
                // filtered out below.
                TickerPlant_MCX.CTickerPlantMCXScripInfo objMCXScripInfo = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
                //get scrips with symbol n name 
                bool bExpiredContract = true;
                CLINKLIST objMCXLinkList = new CLINKLIST();
                CTickerPlantPortFolioInfo objMCXPortFolioInfo = new CTickerPlantPortFolioInfo();

                //filling port folio info 
                int nContTyp = (int)CCommonConstants.MCX_CONTRACT_TYPE.CURRENT_MONTH;
                objMCXPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.MCX_SEGMENT.MCX;
                objMCXPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)CCommonConstants.INSTRUMENT_TYPE.MCXFUTINDEX;
                objMCXPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(strSymbol);
                objMCXPortFolioInfo.m_nContractType = nContTyp;

                // A failed record fetch is only logged. The method carries on with whatever list
                // came back.
                if (-1 == m_objMCXDataInfo.GetContractTypeRecordsWithSymbol(strSymbol, bExpiredContract, strInstrument, ref objMCXLinkList))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetContractTypeRecordsWithSymbol()", "ArbitrageWatchAdd() Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                }

                if (nContTyp == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_CURENT_MON))
                {
                    for (int i = 0, nNoOfNodes = objMCXLinkList.GetNoOfNodes(); i < nNoOfNodes; i++)
                    {
                        SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> objMCXScripInfoList = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                        if (i == 0)
                        {
                            objMCXScripInfoList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)objMCXLinkList.GetFirstNode();
                        }
                        else
                        {
                            objMCXScripInfoList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)objMCXLinkList.GetNextNode();
                        }
                        ArrayList objList = new ArrayList();
                        for (int j = 0; j < objMCXScripInfoList.Count; j++)
                        {

                            short nExp = 1;
                            // Same expiry test as the NSE branch, using the MCX market type. Keys
                            // judged expired are removed after the scan.
                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.MARKET_TYPE.MCX_MARKET_TYPE, m_nTimeStamp, objMCXScripInfoList.Keys[j], ref nExp))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ArbitrageWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX  Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                            }

                            if (nExp != 1)
                            {
                                objList.Add(objMCXScripInfoList.Keys[j]);
                            }

                        }
                        foreach (int nKey in objList)
                        {
                            objMCXScripInfoList.Remove(nKey);
                        }
                        // The lowest surviving key is the current-month pick. A node left empty
                        // returns with nothing added.
                        if (objMCXScripInfoList.Count > 0)
                        {
                            objMCXScripInfo = objMCXScripInfoList.Values[0];
                        }
                        else
                        {
                            return;
                        }

                    }
                }
                // Besides the token, this branch takes the underlying identifier from the chosen
                // scrip's detail.
                nInstrumentToken = objMCXScripInfo.m_objScripDetail.m_nFTCode;
                nIdentifierOfTheUnderlying = objMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying;
            }

            else if ((strExchange == "MCX-SX") && (strInstrumentType == "CDS"))
            {
                // MCX-SX currency futures. Segment and instrument type are stored in the
                // method-level locals, so they reach both the key builder and the listing check.
                TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo objMCXSEScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();

                nSegmentID = (int)CCommonConstants.MCXSE_SEGMENT.FAO;
                nInstrumentType = (short)CCommonConstants.INSTRUMENT_TYPE.MCXFUTINDEX;
                bool bExpiredContract = true;
                CLINKLIST objMCXSELinkList = new CLINKLIST();
                CTickerPlantPortFolioInfo objMCXSEPortFolioInfo = new CTickerPlantPortFolioInfo();

                //filling port folio info 



                objMCXSEPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.MCXSE_SEGMENT.FAO;

                objMCXSEPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (short)CCommonConstants.INSTRUMENT_TYPE.MCXFUTINDEX;

                objMCXSEPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(strSymbol);

                // Any expiry text other than NEAR, NEXT or FAR is treated as a date. That date is
                // looked up directly together with instrument, option type and strike price, and a
                // -1 from the lookup ends the method.
                if (strExpiry != "NEAR" && strExpiry != "NEXT" && strExpiry != "FAR")
                {
                    if (strExpiry != null && strExpiry != "")
                    {
                        // Counts seconds since 1970-01-01 with no time-zone step, so "1970-01-02"
                        // gives 86400. Convert.ToDateTime throws on text it cannot read as a date.
                        // An empty expiry leaves nExpiryDate at 0 for the lookup.
                        DateTime dt1970 = new DateTime(1970, 1, 1);
                        DateTime current = Convert.ToDateTime(strExpiry);
                        TimeSpan t = current.Subtract(dt1970);
                        nExpiryDate = (int)(t.TotalSeconds);
                    }
                    if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(nInstrumentType, strSymbol, nExpiryDate, strInstrument, strSelectedOptionType, strStrikePrice, ref objMCXSEScripInfo))
                    {
                        return;
                    }
                }
                else
                {

                    // NEAR, NEXT and FAR map to the MCX-SX current, next and far month constants.
                    // nContractType keeps that value, and it is later passed to
                    // ProcessArbitrageWatchKey.
                    if (strExpiry == "NEAR")
                    {
                        nContractType = (int)CCommonConstants.MCXSE_CONTRACT_TYPE.CURRENT_MONTH;
                    }
                    else if (strExpiry == "NEXT")
                    {
                        nContractType = (int)CCommonConstants.MCXSE_CONTRACT_TYPE.NEXT_MONTH;
                    }
                    else if (strExpiry == "FAR")
                    {
                        nContractType = (int)CCommonConstants.MCXSE_CONTRACT_TYPE.FAR_MONTH;
                    }
                    // Unlike the MCX branch, a failed record fetch here is logged and then ends
                    // the method.
                    if (-1 == m_objMCXSEDataInfo.GetContractTypeRecordsWithSymbol(nInstrumentType, strSymbol, bExpiredContract, ref objMCXSELinkList))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetContractTypeRecordsWithSymbol()", "ProcessMarketWatchKey() Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                        return;
                    }
                    // Which block runs depends on how the chosen MCX-SX constant compares with the
                    // common ContractType values. If none match, no contract is picked and the
                    // token is read from the fresh scrip object.
                    if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_CURENT_MON))
                    {
                        for (int i = 0, nNoOfNodes = objMCXSELinkList.GetNoOfNodes(); i < nNoOfNodes; i++)
                        {
                            SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo> objMCXSEScripInfoList = new SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>();
                            if (i == 0)
                            {
                                objMCXSEScripInfoList = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objMCXSELinkList.GetFirstNode();
                            }
                            else
                            {
                                objMCXSEScripInfoList = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objMCXSELinkList.GetNextNode();
                            }
                            ArrayList objList = new ArrayList();
                            for (int j = 0; j < objMCXSEScripInfoList.Count; j++)
                            {

                                short nExp = 1;
                                // The MCX-SX overload of CheckForExpiry also takes each scrip's
                                // delivery start date along with its key.
                                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.MARKET_TYPE.MCXSX_MARKET_TYPE, m_nTimeStamp, objMCXSEScripInfoList.Keys[j], objMCXSEScripInfoList.Values[j].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref nExp))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                                }
                                if (nExp != 1)
                                {
                                    objList.Add(objMCXSEScripInfoList.Keys[j]);
                                }
                            }
                            foreach (int nKey in objList)
                            {
                                objMCXSEScripInfoList.Remove(nKey);
                            }
                            // Current month is index 0 of the surviving list. Its key is kept as
                            // nExpiryDate, which goes into the request key and on to
                            // ProcessArbitrageWatchKey.
                            if (objMCXSEScripInfoList.Count > 0)
                            {
                                objMCXSEScripInfo = objMCXSEScripInfoList.Values[0];
                                nExpiryDate = objMCXSEScripInfoList.Keys[0];
                            }
                            else
                            {
                                return;
                            }

                        }
                    }
                    else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_NEXT_MON))
                    {
                        for (int i = 0, nNoOfNodes = objMCXSELinkList.GetNoOfNodes(); i < nNoOfNodes; i++)
                        {
                            SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo> objMCXSEScripInfoList = new SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>();
                            if (i == 0)
                            {
                                objMCXSEScripInfoList = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objMCXSELinkList.GetFirstNode();
                            }
                            else
                            {
                                objMCXSEScripInfoList = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objMCXSELinkList.GetNextNode();
                            }
                            ArrayList objList = new ArrayList();
                            for (int j = 0; j < objMCXSEScripInfoList.Count; j++)
                            {

                                short nExp = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.MARKET_TYPE.MCXSX_MARKET_TYPE, m_nTimeStamp, objMCXSEScripInfoList.Keys[j], objMCXSEScripInfoList.Values[j].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref nExp))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                                }
                                if (nExp != 1)
                                {
                                    objList.Add(objMCXSEScripInfoList.Keys[j]);
                                }
                            }
                            foreach (int nKey in objList)
                            {
                                objMCXSEScripInfoList.Remove(nKey);
                            }
                            // Next month needs at least two live contracts and takes index 1. For
                            // example, surviving keys 200, 300 and 400 give 300, while a list
                            // holding only 200 makes the method return.
                            if (objMCXSEScripInfoList.Count > 1)
                            {
                                objMCXSEScripInfo = objMCXSEScripInfoList.Values[1];
                                nExpiryDate = objMCXSEScripInfoList.Keys[1];
                            }
                            else
                            {
                                return;
                            }

                        }
                    }
                    else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_FAR_MON))
                    {
                        for (int i = 0, nNoOfNodes = objMCXSELinkList.GetNoOfNodes(); i < nNoOfNodes; i++)
                        {
                            SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo> objMCXSEScripInfoList = new SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>();
                            if (i == 0)
                            {
                                objMCXSEScripInfoList = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objMCXSELinkList.GetFirstNode();
                            }
                            else
                            {
                                objMCXSEScripInfoList = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objMCXSELinkList.GetNextNode();
                            }
                            ArrayList objList = new ArrayList();
                            for (int j = 0; j < objMCXSEScripInfoList.Count; j++)
                            {

                                short nExp = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.MARKET_TYPE.MCXSX_MARKET_TYPE, m_nTimeStamp, objMCXSEScripInfoList.Keys[j], objMCXSEScripInfoList.Values[j].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref nExp))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                                }
                                if (nExp != 1)
                                {
                                    objList.Add(objMCXSEScripInfoList.Keys[j]);
                                }
                            }
                            foreach (int nKey in objList)
                            {
                                objMCXSEScripInfoList.Remove(nKey);
                            }
                            // Far month needs at least three live contracts and takes index 2.
                            // With surviving keys 200, 300 and 400 it picks 400; with two keys
                            // left it returns.
                            if (objMCXSEScripInfoList.Count > 2)
                            {
                                objMCXSEScripInfo = objMCXSEScripInfoList.Values[2];
                                nExpiryDate = objMCXSEScripInfoList.Keys[2];
                            }
                            else
                            {
                                return;
                            }

                        }
                    }
                }
                // Token and underlying identifier both come from the chosen scrip, whether it was
                // found by date or by NEAR/NEXT/FAR.
                nInstrumentToken = objMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
                nIdentifierOfTheUnderlying = objMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;

                string strKey = "";
                // Builds the touchline key from segment, instrument type, token, underlying, the
                // fixed bytes "XX", expiry and 0. A failure is logged and ends the method; on
                // success the key is split on '|' into the request stream.
                if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nInstrumentToken, nIdentifierOfTheUnderlying, System.Text.Encoding.ASCII.GetBytes("XX"), nExpiryDate, 0, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                    return;
                }
                strRequestStream = strKey.Split('|');
            }
            else if ((strExchange == "FOREX") && (strInstrumentType == "FWD"))
            {
                // Forward rates. The symbol text itself is the lookup key, and it is also stored
                // in strOptionType for the listing check. The instrument type is the literal 2.
                TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo objTPContributorsFOREXScripInfo = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();
                string strTokenNumber = "";
                nSegmentID = (int)CCommonConstants.TPCONTRIBUTORS_SEGMENT.NSECD;
                nInstrumentType = 2;

                // Reads the symbol from the combo box again, which gives the same trimmed text as
                // before.
                strSymbol = m_ComboBoxSymbol.Text.Trim();
                strOptionType = strSymbol;

                // The first six characters of the symbol are used as the underlying-identifier
                // text. A symbol shorter than six characters makes Substring throw.
                string strIdentifierOfTheUnderlying = strSymbol.Substring(0, 6);
                nInstrumentToken = 0;
                byte[] btSymbol = new byte[41];
                btSymbol = System.Text.Encoding.ASCII.GetBytes(strSymbol);

                // The return value is not checked. Success is judged by a nonzero FTCode on the
                // filled object; a zero leaves the token at 0, so the final check adds nothing.
                m_objTPContributorsDataInfo.GetTPContributorFWDScripInfo(btSymbol, objTPContributorsFOREXScripInfo);

                if (objTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode != 0)
                {
                    nInstrumentToken = objTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;

                    // The key is built from the segment, type 2, the token and the symbol bytes. A
                    // -1 ends the method; otherwise the key is split on '|' into the request
                    // stream.
                    if (-1 == TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nInstrumentToken, btSymbol, ref strTokenNumber))
                    {
                        return;
                    }
                    strRequestStream = strTokenNumber.Split('|');
                    // The underlying identifier is resolved through the MCX-SX data object, using
                    // the token and the six-character prefix.
                    m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(nInstrumentToken, ref nIdentifierOfTheUnderlying, strIdentifierOfTheUnderlying);


                }
            }
            else if ((strExchange == "NSE-CUR") && (strInstrumentType == "F&O"))
            {
                // NSE currency futures. They are looked up through the NCX data object, with the
                // NSECUR segment and FUTCUR instrument type stored for the key and the listing
                // check.
                nSegmentID = (int)CCommonConstants.NSECUR_SEGMENT.NSECUR;
                nInstrumentType = (short)CCommonConstants.INSTRUMENT_TYPE.FUTCUR;
                TickerPlant_NCX.CTickerPlantNCXFAOScripInfo objNCXFAOScripInfo = new TickerPlant_NCX.CTickerPlantNCXFAOScripInfo();
                int nSelectedContractType = 0;
                bool bExpiredContract = true;
                string strTokenNumber1 = "";

                CLINKLIST objNCXFAOLinkList = new CLINKLIST();

                if (strExpiry != "NEAR" && strExpiry != "NEXT" && strExpiry != "FAR")
                {
                    if (strExpiry != null && strExpiry != "")
                    {
                        // Unlike MCX-SX, the date here is counted from 1980-01-01, so "1980-01-02"
                        // becomes 86400 and the same date gives different numbers in the two
                        // branches. An empty expiry leaves 0.
                        DateTime dt1980 = new DateTime(1980, 1, 1);
                        DateTime current = Convert.ToDateTime(strExpiry);
                        TimeSpan t = current.Subtract(dt1980);
                        nExpiryDate = (int)(t.TotalSeconds); 
                    }
                    if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(strSymbol, nExpiryDate, strInstrument, strSelectedOptionType, strStrikePrice, ref objNCXFAOScripInfo))
                    {
                        return;
                    }
                }
                else
                {
                    // Maps NEAR, NEXT and FAR to the NCX contract constants. With no match,
                    // nSelectedContractType stays 0.
                    if (strExpiry == "NEAR")
                    {
                        nSelectedContractType = (int)CCommonConstants.NCX_CONTRACT_TYPE.CURRENT_MONTH;
                    }
                    else if (strExpiry == "NEXT")
                    {
                        nSelectedContractType = (int)CCommonConstants.NCX_CONTRACT_TYPE.NEXT_MONTH;
                    }
                    else if (strExpiry == "FAR")
                    {
                        nSelectedContractType = (int)CCommonConstants.NCX_CONTRACT_TYPE.FAR_MONTH;
                    }

                    // Fetches every contract for the symbol, expired ones included. A failure is
                    // logged and ends the method.
                    if (-1 == m_objNCXDataInfo.GetContractTypeRecordsWithSymbol(strSymbol, bExpiredContract, ref objNCXFAOLinkList))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "NCX FAO GetContractTypeRecordsWithSymbol() Failed .", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                        return;
                    }



                    if (nSelectedContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_CURENT_MON))
                    {
                        for (int i = 0, nNoOfNodes = objNCXFAOLinkList.GetNoOfNodes(); i < nNoOfNodes; i++)
                        {
                            SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> objNCXFAOScripList = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
                            if (i == 0)
                            {
                                objNCXFAOScripList = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objNCXFAOLinkList.GetFirstNode();
                            }
                            else
                            {
                                objNCXFAOScripList = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objNCXFAOLinkList.GetNextNode();
                            }
                            ArrayList objList = new ArrayList();
                            for (int j = 0; j < objNCXFAOScripList.Count; j++)
                            {

                                short nExp = 1;
                                // Expiry is tested with the NSE-CUR market type, and expired keys
                                // are removed after the scan, as in the other branches.
                                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.MARKET_TYPE.NSECUR_MARKET_TYPE, m_nTimeStamp, objNCXFAOScripList.Keys[j], ref nExp))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                                }

                                if (nExp != 1)
                                {
                                    objList.Add(objNCXFAOScripList.Keys[j]);
                                }

                            }
                            foreach (int nKey in objList)
                            {
                                objNCXFAOScripList.Remove(nKey);
                            }
                            // Index 0 is the near month, and its key becomes nExpiryDate. A node
                            // with no live contract ends the method.
                            if (objNCXFAOScripList.Count > 0)
                            {
                                objNCXFAOScripInfo = objNCXFAOScripList.Values[0];
                                nExpiryDate = objNCXFAOScripList.Keys[0];
                            }
                            else
                            {
                                return;
                            }

                        }
                    }
                    else if (nSelectedContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_NEXT_MON))
                    {
                        for (int i = 0, nNoOfNodes = objNCXFAOLinkList.GetNoOfNodes(); i < nNoOfNodes; i++)
                        {
                            SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> objNCXFAOScripList = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
                            if (i == 0)
                            {
                                objNCXFAOScripList = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objNCXFAOLinkList.GetFirstNode();
                            }
                            else
                            {
                                objNCXFAOScripList = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objNCXFAOLinkList.GetNextNode();
                            }
                            ArrayList objList = new ArrayList();
                            for (int j = 0; j < objNCXFAOScripList.Count; j++)
                            {

                                short nExp = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.MARKET_TYPE.NSECUR_MARKET_TYPE, m_nTimeStamp, objNCXFAOScripList.Keys[j], ref nExp))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                                }

                                if (nExp != 1)
                                {
                                    objList.Add(objNCXFAOScripList.Keys[j]);
                                }

                            }
                            foreach (int nKey in objList)
                            {
                                objNCXFAOScripList.Remove(nKey);
                            }
                            // Next month needs two live contracts and takes index 1, along with
                            // its key as the expiry.
                            if (objNCXFAOScripList.Count > 1)
                            {
                                objNCXFAOScripInfo = objNCXFAOScripList.Values[1];
                                nExpiryDate = objNCXFAOScripList.Keys[1];
                            }
                            else
                            {
                                return;
                            }

                        }
                    }
                    else if (nSelectedContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_FAR_MON))
                    {
                        for (int i = 0, nNoOfNodes = objNCXFAOLinkList.GetNoOfNodes(); i < nNoOfNodes; i++)
                        {
                            SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> objNCXFAOScripList = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
                            if (i == 0)
                            {
                                objNCXFAOScripList = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objNCXFAOLinkList.GetFirstNode();
                            }
                            else
                            {
                                objNCXFAOScripList = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objNCXFAOLinkList.GetNextNode();
                            }
                            ArrayList objList = new ArrayList();
                            for (int j = 0; j < objNCXFAOScripList.Count; j++)
                            {

                                short nExp = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.MARKET_TYPE.NSECUR_MARKET_TYPE, m_nTimeStamp, objNCXFAOScripList.Keys[j], ref nExp))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                                }

                                if (nExp != 1)
                                {
                                    objList.Add(objNCXFAOScripList.Keys[j]);
                                }

                            }
                            foreach (int nKey in objList)
                            {
                                objNCXFAOScripList.Remove(nKey);
                            }
                            // Far month needs three live contracts and takes index 2. Fewer than
                            // three return with nothing added.
                            if (objNCXFAOScripList.Count > 2)
                            {
                                objNCXFAOScripInfo = objNCXFAOScripList.Values[2];
                                nExpiryDate = objNCXFAOScripList.Keys[2];
                            }
                            else
                            {
                                return;
                            }

                        }
                    }
                }
                // The chosen contract type is copied out so ProcessArbitrageWatchKey receives it.
                // When a date was typed instead, it is 0.
                nContractType = nSelectedContractType;
                nInstrumentToken = objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;

                // The scrip's own symbol bytes, with trailing NUL characters removed, become
                // strOptionType. The same text keys the underlying-identifier lookup through the
                // MCX-SX data object.
                strOptionType = CCommonFunctions.RemoveTrailingNullChar(objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(nInstrumentToken, ref nIdentifierOfTheUnderlying, strOptionType);

                // Key fields are segment, FUTCUR instrument type, token, the bytes "FUTCUR",
                // expiry, 0 and "XX". A failure is logged and returns; on success the key is split
                // on '|'.
                if (-1 == CNCXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nInstrumentToken, System.Text.Encoding.ASCII.GetBytes("FUTCUR"), nExpiryDate, 0, System.Text.Encoding.ASCII.GetBytes("XX"), ref strTokenNumber1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                    return;
                }

                strRequestStream = strTokenNumber1.Split('|');
            }
             
                    
            else if ((strExchange == "NCDEX") && (strInstrumentType == "F&O"))
            {
                // NCDEX futures use the current-month pattern: fetch the records by symbol with
                // expired contracts included, then filter them by expiry.
                int nContTyp = (int)CCommonConstants.NCDEX_CONTRACT_TYPE.CURRENT_MONTH;
                bool bExpiredContract = true;
                CLINKLIST objNCDEXLinkList = new CLINKLIST();
                CTickerPlantPortFolioInfo objNCDEXPortFolioInfo = new CTickerPlantPortFolioInfo();
                TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo objNCDEXScripInfo = new TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo();

                //filling port folio info 
                objNCDEXPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.NCDEX_SEGMENT.NCDEX;
                objNCDEXPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.INSTRUMENT_TYPE.FUTIDX;
                objNCDEXPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(strOptionType);
                objNCDEXPortFolioInfo.m_nContractType = nContTyp;

                // As in the MCX branch, a failed fetch is only logged and processing continues.
                if (-1 == m_objNCDEXDataInfo.GetContractTypeRecordsWithSymbol(strSymbol, bExpiredContract, ref objNCDEXLinkList))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetContractTypeRecordsWithSymbol()", "ArbitrageWatchAdd() Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                }

                if (nContTyp == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_TYPE_CURENT_MON))
                {
                    for (int i = 0, nNoOfNodes = objNCDEXLinkList.GetNoOfNodes(); i < nNoOfNodes; i++)
                    {
                        SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> objNCDEXScripInfoList = new SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
                        if (i == 0)
                        {
                            objNCDEXScripInfoList = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)objNCDEXLinkList.GetFirstNode();
                        }
                        else
                        {
                            objNCDEXScripInfoList = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)objNCDEXLinkList.GetNextNode();
                        }
                        ArrayList objList = new ArrayList();
                        for (int j = 0; j < objNCDEXScripInfoList.Count; j++)
                        {
                            short nExp = 1;
                            // Expiry is tested with the NCDEX market type, and keys judged expired
                            // are removed after the scan.
                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.MARKET_TYPE.NCDEX_MARKET_TYPE, m_nTimeStamp, objNCDEXScripInfoList.Keys[j], ref nExp))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CCommonFunctions.CheckForExpiry() for NCDEX  Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                            }
                            if (nExp != 1)
                            {
                                objList.Add(objNCDEXScripInfoList.Keys[j]);
                            }
                        }
                        foreach (int nKey in objList)
                        {
                            objNCDEXScripInfoList.Remove(nKey);
                        }
                        // The lowest surviving key is taken as the current month. A node left
                        // empty returns.
                        if (objNCDEXScripInfoList.Count > 0)
                        {
                            objNCDEXScripInfo = objNCDEXScripInfoList.Values[0];
                        }
                        else
                        {
                            return;
                        }

                    }
                }
                // The token comes from the chosen NCDEX scrip's detail object.
                nInstrumentToken = objNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode;

                // strSymbol is replaced by the scrip's own symbol with trailing NULs removed.
                // ProcessArbitrageWatchKey therefore receives that text rather than the combo box
                // value.
                strSymbol = CCommonFunctions.RemoveTrailingNullChar(objNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol);
                // The underlying identifier is fetched through the MCX data object using the token
                // and the scrip's symbol. A failure is only logged.
                if (-1 == m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(nInstrumentToken, ref nIdentifierOfTheUnderlying, strSymbol))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetMCXFAOIdentifierOfTheUnderlying()", "ArbitrageWatchAdd() Failed.", (short)BL_ERROR_CODES.BL_API_FUNCTION_FAILURE);
                }
            }
            else
            {
                // Any other pairing of exchange and instrument type, such as NSE with a type other
                // than EQUITY or F&O, adds nothing.
                return;
            }

            //Check for the validity of instrument selected
            if (((CheckListingOnSelectedConfiguration(nSegmentID, nInstrumentType, nInstrumentToken, nIdentifierOfTheUnderlying, strOptionType, m_objfrmArbitrageWatch.m_strSelectedConfiguration) == 0)) && (nInstrumentToken > 0))
            {
                // Reached only when CheckListingOnSelectedConfiguration returns 0 for this
                // instrument under the selected configuration and a positive token was found. It
                // passes on the two leg labels, an empty string, display index 1, the
                // group/series, token, underlying, expiry, contract type and request stream. A -1
                // result leads to no further action here.
                if (-1 == ProcessArbitrageWatchKey(strSymbol, strEchange1, strInstType1, strExchange2, strInstType2, "", nDisplayIndex, strGroupSeries, nInstrumentToken, nIdentifierOfTheUnderlying, nExpiryDate, nContractType, strRequestStream))
                {
                }
            }

        }

    }
}
