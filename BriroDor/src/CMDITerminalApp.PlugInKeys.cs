using System ;
using System.Windows.Forms ;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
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
using System.Collections;
using System.Collections.Generic;
using TickerPlant_UI;

namespace BriroDor
{
    // The plug-in's key lists (GetPipeData, CMDITerminalApp.LorvaDexDataAndPipeData.cs) that no piece wrote, beside Get_FOREX_Keys, Get_BURSA_Keys and
    // Get_CBOT_Keys (CMDITerminalApp.cs): every scrip of one exchange in the masters, each as
    // "broadcast key~scrip key": the scrip key as the exchange's touchline store builds it (the same CreateKey the
    // quick watch uses for that exchange, DashBoardAdd CMDITerminalApp.DashBoardAddFromQuickWatch.cs), the broadcast key the same with a literal 1 after the
    // instrument type, as CreateBroadcastKey (001, 030) and the BURSA/CBOT lists build it. A pair is added once; a
    // scrip whose FT code is 0 gives no key. An exchange whose masters cannot be read gives an empty list.
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        // Adds "broadcast key~scrip key" for a scrip key "segment|instrument type|rest".
        private static void AddPlugInKey(List<string> f_objKeyList, string f_strScripKey)
        {
            if (string.IsNullOrEmpty(f_strScripKey))
                return;
            string[] l_strFields = f_strScripKey.Split('|');
            if (l_strFields.Length < 3)
                return;
            string l_strBroadCastKey = l_strFields[0] + "|" + l_strFields[1] + "|" + 1 + "|" + string.Join("|", l_strFields, 2, l_strFields.Length - 2);
            string l_strPair = l_strBroadCastKey + "~" + f_strScripKey;
            if (!f_objKeyList.Contains(l_strPair))
                f_objKeyList.Add(l_strPair);
        }

        /// <summary>BSE equity (segment 3, instrument 1): every scrip of the BSE scrip master by FT code (CBSEEQScripInfo.CreateKey).</summary>
        public List<string> Get_BSE_Equity_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            Hashtable l_objScrips = new Hashtable();
            if (-1 == m_objBSEDataInfo.GetBSEEQScripCode(l_objScrips))
                return l_strKeyList;
            foreach (object l_objFTCode in l_objScrips.Keys)
            {
                int l_nFTCode = Convert.ToInt32(l_objFTCode);
                string l_strKey = "";
                if (l_nFTCode != 0 && 0 == CBSEEQScripInfo.CreateKey(3, 1, l_nFTCode, ref l_strKey))
                    AddPlugInKey(l_strKeyList, l_strKey);
            }
            return l_strKeyList;
        }

        /// <summary>BSE indices (segment 3, instrument 1): every index of the BSE index master (CBSEEQIndicesInfo.CreateKey).</summary>
        public List<string> Get_BSE_Indices_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            CLINKLIST l_objIndices = new CLINKLIST();
            if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterInfo(l_objIndices))
                return l_strKeyList;
            for (int l_nIndex = 0; l_nIndex < l_objIndices.GetNoOfNodes(); l_nIndex++)
            {
                TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objIndex = l_objIndices.GetNode(l_nIndex) as TickerPlant_BSE.CTerminalGarnoTecMasterInfo;
                string l_strKey = "";
                if (null != l_objIndex && l_objIndex.m_objTerminalGarnoTecMaster.m_nFTCode != 0
                    && 0 == CBSEEQIndicesInfo.CreateKey(3, 1, l_objIndex.m_objTerminalGarnoTecMaster.m_nFTCode, ref l_strKey))
                    AddPlugInKey(l_strKeyList, l_strKey);
            }
            return l_strKeyList;
        }

        /// <summary>NSE indices (segment 4, instrument 1): every index of the NSE index master by name (CNSEEQMultipleIndicesBcast.CreateKey).</summary>
        public List<string> Get_NSE_Index_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            Hashtable l_objIndexNames = new Hashtable();
            if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(ref l_objIndexNames))
                return l_strKeyList;
            foreach (object l_objName in l_objIndexNames.Values)
            {
                TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo l_objIndex = new TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo();
                if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(Convert.ToString(l_objName), ref l_objIndex))
                    continue;
                string l_strKey = "";
                if (l_objIndex.m_objIndexMasterRecord.m_nFTCode != 0
                    && 0 == CNSEEQMultipleIndicesBcast.CreateKey(4, 1, l_objIndex.m_objIndexMasterRecord.m_nFTCode, ref l_strKey))
                    AddPlugInKey(l_strKeyList, l_strKey);
            }
            return l_strKeyList;
        }

        /// <summary>MCX futures and options (segment 2): every contract of the MCX FAO master (CMCXFAOTouchlineDetail.CreateKey).</summary>
        public List<string> Get_MCX_FAO_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            CLINKLIST l_objContracts = new CLINKLIST();
            if (-1 == m_objMCXDataInfo.GetContractTypeRecords(ref l_objContracts))
                return l_strKeyList;
            for (int l_nIndex = 0; l_nIndex < l_objContracts.GetNoOfNodes(); l_nIndex++)
            {
                TickerPlant_MCX.CTickerPlantMCXScripInfo l_objScrip = l_objContracts.GetNode(l_nIndex) as TickerPlant_MCX.CTickerPlantMCXScripInfo;
                if (null == l_objScrip || 0 == l_objScrip.m_objScripDetail.m_nFTCode)
                    continue;
                string l_strKey = "";
                if (0 == CMCXFAOTouchlineDetail.CreateKey(2, l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objScrip.m_objScripDetail.m_nFTCode,
                        l_objScrip.m_objScripDetail.m_nIdentifieroftheUnderlying, l_objScrip.m_objScripDetail.m_nOriginalExpiryDate,
                        l_objScrip.m_objScripDetail.m_nStrikePrice, l_objScrip.m_objScripDetail.m_btOptionType, ref l_strKey))
                    AddPlugInKey(l_strKeyList, l_strKey);
            }
            return l_strKeyList;
        }

        /// <summary>NCDEX futures and options (segment 9): every contract of the NCDEX FAO master (CNCDEXFAOTouchlineDetail.CreateKey, market 'N').</summary>
        public List<string> Get_NCDEX_FAO_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            CLINKLIST l_objContracts = new CLINKLIST();
            if (-1 == m_objNCDEXDataInfo.GetContractTypeRecords(ref l_objContracts))
                return l_strKeyList;
            for (int l_nIndex = 0; l_nIndex < l_objContracts.GetNoOfNodes(); l_nIndex++)
            {
                TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo l_objScrip = l_objContracts.GetNode(l_nIndex) as TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo;
                if (null == l_objScrip || 0 == l_objScrip.m_objTickerPlantSCripDetail.m_nFTCode)
                    continue;
                string l_strKey = "";
                if (0 == CNCDEXFAOTouchlineDetail.CreateKey(9, l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objScrip.m_objTickerPlantSCripDetail.m_nFTCode,
                        l_objScrip.m_objTickerPlantSCripDetail.m_btInstrumentName, l_objScrip.m_objTickerPlantSCripDetail.m_nExpiryDate,
                        l_objScrip.m_objTickerPlantSCripDetail.m_nStrikePrice, l_objScrip.m_objTickerPlantSCripDetail.m_btOptionType, Convert.ToByte('N'),
                        l_objScrip.m_objTickerPlantSCripDetail.m_btSymbol, ref l_strKey))
                    AddPlugInKey(l_strKeyList, l_strKey);
            }
            return l_strKeyList;
        }

        /// <summary>
        /// NSE equity (segment 4, instrument 1): every ISIN of the NSE equity master, its series and symbol
        /// (GetNSEEQSymbolForISIN), the scrip (GetNSEEQScripForQuickWatch) and its key with the series and market 'N'
        /// (CNSEEQTouchlineDetail.CreateKey), as the quick watch keys an NSE equity.
        /// </summary>
        public List<string> Get_NSE_Equity_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            ArrayList l_objISINs = new ArrayList();
            if (-1 == m_objNSEDataInfo.GetNSEEquityISIN(ref l_objISINs))
                return l_strKeyList;
            foreach (object l_objISIN in l_objISINs)
            {
                string l_strSeries = "";
                string l_strSymbol = "";
                if (-1 == m_objNSEDataInfo.GetNSEEQSymbolForISIN(Convert.ToString(l_objISIN), ref l_strSeries, ref l_strSymbol) || l_strSymbol == "")
                    continue;
                TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objScrip = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
                if (-1 == m_objNSEDataInfo.GetNSEEQScripForQuickWatch(l_strSeries, l_strSymbol, l_objScrip) || 0 == l_objScrip.m_objScripDetail.m_nFTCode)
                    continue;
                string l_strKey = "";
                if (0 == CNSEEQTouchlineDetail.CreateKey(4, 1, l_objScrip.m_objScripDetail.m_nFTCode, l_objScrip.m_objScripDetail.m_btSeries, Convert.ToByte('N'), ref l_strKey))
                    AddPlugInKey(l_strKeyList, l_strKey);
            }
            return l_strKeyList;
        }

        /// <summary>NCX futures (segment 35, instrument 1): every contract of the NCX FAO master (CNCXFAOTouchlineDetail.CreateKey).</summary>
        public List<string> Get_NCX_FAO_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            CLINKLIST l_objContracts = new CLINKLIST();
            if (-1 == m_objNCXDataInfo.GetContractTypeRecords(1, "%", ref l_objContracts))
                return l_strKeyList;
            for (int l_nIndex = 0; l_nIndex < l_objContracts.GetNoOfNodes(); l_nIndex++)
            {
                TickerPlant_NCX.CTickerPlantNCXFAOScripInfo l_objScrip = l_objContracts.GetNode(l_nIndex) as TickerPlant_NCX.CTickerPlantNCXFAOScripInfo;
                if (null == l_objScrip || 0 == l_objScrip.m_objTickerPlantScripDetail.m_nFTCode)
                    continue;
                string l_strKey = "";
                if (0 == CNCXFAOTouchlineDetail.CreateKey(35, 1, l_objScrip.m_objTickerPlantScripDetail.m_nFTCode, l_objScrip.m_objTickerPlantScripDetail.m_btInstrumentName,
                        l_objScrip.m_objTickerPlantScripDetail.m_nExpiryDate, l_objScrip.m_objTickerPlantScripDetail.m_nStrikePrice,
                        l_objScrip.m_objTickerPlantScripDetail.m_btOptionType, ref l_strKey))
                    AddPlugInKey(l_strKeyList, l_strKey);
            }
            return l_strKeyList;
        }

        /// <summary>DGCX futures and options (segment 10, instrument 2, the privilege GetPipeData checks): every contract of the DGCX FNO master (CDGCXFNOTouchlineDetail.CreateKey).</summary>
        public List<string> Get_DGCX_FAO_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            CLINKLIST l_objContracts = new CLINKLIST();
            if (-1 == m_objDGCXDataInfo.GetFNOContractTypeRecords(ref l_objContracts))
                return l_strKeyList;
            for (int l_nIndex = 0; l_nIndex < l_objContracts.GetNoOfNodes(); l_nIndex++)
            {
                TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo l_objScrip = l_objContracts.GetNode(l_nIndex) as TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo;
                if (null == l_objScrip || 0 == l_objScrip.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode)
                    continue;
                string l_strKey = "";
                if (0 == CDGCXFNOTouchlineDetail.CreateKey(10, 2, l_objScrip.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode,
                        l_objScrip.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, l_objScrip.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, ref l_strKey))
                    AddPlugInKey(l_strKeyList, l_strKey);
            }
            return l_strKeyList;
        }

        /// <summary>
        /// NSE futures (segment 4): the index and stock futures of the NSE FAO master (every symbol, FUTIDX and FUTSTK,
        /// GetContractTypeRecordsWithSymbol), keyed as the quick watch keys them (CNSEFAOTouchlineDetail.CreateKey).
        /// </summary>
        public List<string> Get_NSE_Future_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            foreach (string l_strInstrument in new string[] { "FUTIDX", "FUTSTK" })
            {
                CLINKLIST l_objContracts = new CLINKLIST();
                if (-1 == m_objNSEDataInfo.GetContractTypeRecordsWithSymbol((int)TickerPlant_Common.CTickerPlantEnums.EnFAOInstrumentType.FUTIDX, l_strInstrument, "%", false, ref l_objContracts))
                    continue;
                // Each node is one symbol's contracts by expiry (SortedList<expiry, scrip>).
                for (int l_nIndex = 0; l_nIndex < l_objContracts.GetNoOfNodes(); l_nIndex++)
                {
                    SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> l_objByExpiry = l_objContracts.GetNode(l_nIndex) as SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>;
                    if (null == l_objByExpiry)
                        continue;
                    foreach (TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objScrip in l_objByExpiry.Values)
                    {
                        if (null == l_objScrip || 0 == l_objScrip.m_objTickerPlantScripDetail.m_nFTCode)
                            continue;
                        string l_strKey = "";
                        if (0 == CNSEFAOTouchlineDetail.CreateKey(4, l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objScrip.m_objTickerPlantScripDetail.m_nFTCode,
                                l_objScrip.m_objTickerPlantScripDetail.m_btInstrumentName, l_objScrip.m_objTickerPlantScripDetail.m_nExpiryDate,
                                l_objScrip.m_objTickerPlantScripDetail.m_nStrikePrice, l_objScrip.m_objTickerPlantScripDetail.m_btOptionType, ref l_strKey))
                            AddPlugInKey(l_strKeyList, l_strKey);
                    }
                }
            }
            return l_strKeyList;
        }

        /// <summary>
        /// NSE options (segment 4): every index and stock option of the NSE options master (GetNSEFAOScrip with OPTIDX
        /// and OPTSTK, any symbol, option type and expiry: the general lookup, contract type -1; the lister the futures
        /// use, GetContractTypeRecordsWithSymbol, returns nothing for options), keyed as the quick watch keys them
        /// (CNSEFAOTouchlineDetail.CreateKey).
        /// </summary>
        public List<string> Get_NSE_Options_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            foreach (string l_strInstrument in new string[] { "OPTIDX", "OPTSTK" })
            {
                TickerPlant_Common.CTickerPlantPortFolioInfo l_objFilter = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                l_objFilter.m_nContractType = -1;
                l_objFilter.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(l_strInstrument);
                l_objFilter.m_btOptionType = new byte[0];
                l_objFilter.m_btCodeSymbol = new byte[0];
                CLINKLIST l_objContracts = new CLINKLIST();
                if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(l_objFilter, ref l_objContracts))
                    continue;
                for (int l_nIndex = 0; l_nIndex < l_objContracts.GetNoOfNodes(); l_nIndex++)
                {
                    TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objScrip = l_objContracts.GetNode(l_nIndex) as TickerPlant_NSE.CTickerPlantNSEFAOScripInfo;
                    if (null == l_objScrip || 0 == l_objScrip.m_objTickerPlantScripDetail.m_nFTCode)
                        continue;
                    string l_strKey = "";
                    if (0 == CNSEFAOTouchlineDetail.CreateKey(4, l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objScrip.m_objTickerPlantScripDetail.m_nFTCode,
                            l_objScrip.m_objTickerPlantScripDetail.m_btInstrumentName, l_objScrip.m_objTickerPlantScripDetail.m_nExpiryDate,
                            l_objScrip.m_objTickerPlantScripDetail.m_nStrikePrice, l_objScrip.m_objTickerPlantScripDetail.m_btOptionType, ref l_strKey))
                        AddPlugInKey(l_strKeyList, l_strKey);
                }
            }
            return l_strKeyList;
        }

        // The COMEX/NYMEX master lookups by portfolio (GetCOMEXFAOScripInfo, GetNYMEXFAOScripInfo with a negative
        // contract type: any symbol, expiry and strike) match one instrument, option type and session at a time:
        // these are the ones the two masters hold (FUTURE with no option type, OPTION with CA and PA, the
        // CCOMEXConstants option types; sessions ETH and RTH).
        private static readonly string[,] PLUGIN_FAO_INSTRUMENTS = { { "FUTURE", "" }, { "OPTION", "CA" }, { "OPTION", "PA" } };
        private static readonly int[] PLUGIN_FAO_SESSIONS = { 1, 2 };   // ETH_SESSION, RTH_SESSION

        private static TickerPlant_Common.CTickerPlantPortFolioInfo GetPlugInFAOFilter(int f_nInstrument, int f_nSession)
        {
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objFilter = new TickerPlant_Common.CTickerPlantPortFolioInfo();
            l_objFilter.m_nContractType = -1;
            l_objFilter.m_nSessionIndicator = f_nSession;
            l_objFilter.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(PLUGIN_FAO_INSTRUMENTS[f_nInstrument, 0]);
            l_objFilter.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(PLUGIN_FAO_INSTRUMENTS[f_nInstrument, 1]);
            l_objFilter.m_btCodeSymbol = new byte[0];
            return l_objFilter;
        }

        /// <summary>COMEX futures and options (segment 5): every contract of the COMEX master, both sessions (CCOMEXFAOTouchlineDetail.CreateKey).</summary>
        public List<string> Get_COMEX_FAO_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            for (int l_nInstrument = 0; l_nInstrument < PLUGIN_FAO_INSTRUMENTS.GetLength(0); l_nInstrument++)
            {
                foreach (int l_nSession in PLUGIN_FAO_SESSIONS)
                {
                    CLINKLIST l_objContracts = new CLINKLIST();
                    if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(GetPlugInFAOFilter(l_nInstrument, l_nSession), ref l_objContracts))
                        continue;
                    for (int l_nIndex = 0; l_nIndex < l_objContracts.GetNoOfNodes(); l_nIndex++)
                    {
                        TickerPlant_COMEX.CTickerPlantCOMEXScripInfo l_objScrip = l_objContracts.GetNode(l_nIndex) as TickerPlant_COMEX.CTickerPlantCOMEXScripInfo;
                        if (null == l_objScrip || 0 == l_objScrip.m_objTickerPlantCOMEXScripDetail.m_nFTCode)
                            continue;
                        string l_strKey = "";
                        if (0 == CCOMEXFAOTouchlineDetail.CreateKey(l_objScrip.m_objTickerPlantMsgHeader.m_nSegmentId, l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                l_objScrip.m_objTickerPlantCOMEXScripDetail.m_nFTCode, l_objScrip.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, ref l_strKey))
                            AddPlugInKey(l_strKeyList, l_strKey);
                    }
                }
            }
            return l_strKeyList;
        }

        /// <summary>NYMEX futures and options (segment 8): every contract of the NYMEX master, both sessions (CNYMEXFAOTouchlineDetail.CreateKey).</summary>
        public List<string> Get_NYMEX_FAO_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            for (int l_nInstrument = 0; l_nInstrument < PLUGIN_FAO_INSTRUMENTS.GetLength(0); l_nInstrument++)
            {
                foreach (int l_nSession in PLUGIN_FAO_SESSIONS)
                {
                    CLINKLIST l_objContracts = new CLINKLIST();
                    if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(GetPlugInFAOFilter(l_nInstrument, l_nSession), ref l_objContracts))
                        continue;
                    for (int l_nIndex = 0; l_nIndex < l_objContracts.GetNoOfNodes(); l_nIndex++)
                    {
                        TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo l_objScrip = l_objContracts.GetNode(l_nIndex) as TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo;
                        if (null == l_objScrip || 0 == l_objScrip.m_objTickerPlantNYMEXScripDetail.m_nFTCode)
                            continue;
                        string l_strKey = "";
                        if (0 == CNYMEXFAOTouchlineDetail.CreateKey(l_objScrip.m_objTickerPlantMsgHeader.m_nSegmentId, l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                l_objScrip.m_objTickerPlantNYMEXScripDetail.m_nFTCode, l_objScrip.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, ref l_strKey))
                            AddPlugInKey(l_strKeyList, l_strKey);
                    }
                }
            }
            return l_strKeyList;
        }

        /// <summary>
        /// LME (segment 7): metal (1), plastic (2) and steel (3) contracts, keyed with the touchline class of their
        /// instrument type as the market depth keys them (CMDITerminalApp.MarketDepthSymbolSearch.cs). GetLMEScripInfo matches one session and one currency
        /// at a time, so every LME session (1-7, CLMEConstants.InfoFeedLMESessionIndicatorTypes) and currency name is
        /// asked with any instrument code and option type. Only part of the master comes back: the metal list is the
        /// plain metal table (the spread tables need an instrument code SPREADS per session and are not listed), and
        /// the store returns at most 2000 rows a query.
        /// </summary>
        public List<string> Get_LME_FAO_Keys()
        {
            List<string> l_strKeyList = new List<string>();
            string[] l_strCurrencies = { CLMEConstants.INFOFEED_CURRENCY_NAME_STERLING, CLMEConstants.INFOFEED_CURRENCY_NAME_US_DOLLAR,
                CLMEConstants.INFOFEED_CURRENCY_NAME_JAPANESE_YEN, CLMEConstants.INFOFEED_CURRENCY_NAME_EURO, CLMEConstants.INFOFEED_CURRENCY_NAME_AGGREGATED_TOTAL };
            for (int l_nInstrumentType = 1; l_nInstrumentType <= 3; l_nInstrumentType++)
            {
                for (int l_nSession = 1; l_nSession <= 7; l_nSession++)
                {
                    foreach (string l_strCurrency in l_strCurrencies)
                    {
                        TickerPlant_Common.CTickerPlantPortFolioInfo l_objFilter = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                        l_objFilter.m_objTickerPlantMsgHeader.m_nInstrumentType = l_nInstrumentType;
                        l_objFilter.m_nSessionIndicator = l_nSession;
                        l_objFilter.m_btInstrument = System.Text.Encoding.ASCII.GetBytes("%");
                        l_objFilter.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_OPTION_TYPE_ALL);
                        l_objFilter.m_btCurrencyName = System.Text.Encoding.ASCII.GetBytes(l_strCurrency);
                        l_objFilter.m_btCodeSymbol = new byte[0];
                        CLINKLIST l_objContracts = new CLINKLIST();
                        if (-1 == m_objLMEDataInfo.GetLMEScripInfo(l_objFilter, ref l_objContracts))
                            continue;
                        for (int l_nIndex = 0; l_nIndex < l_objContracts.GetNoOfNodes(); l_nIndex++)
                        {
                            TickerPlant_LME.CTickerPlantLMEScripInfo l_objScrip = l_objContracts.GetNode(l_nIndex) as TickerPlant_LME.CTickerPlantLMEScripInfo;
                            if (null == l_objScrip || 0 == l_objScrip.m_objScripDetail.m_nFTCode)
                                continue;
                            string l_strKey = "";
                            short l_nResult = -1;
                            if (1 == l_nInstrumentType)
                                l_nResult = CLMEMetalTouchlineDetail.CreateKey(7, 1, l_objScrip.m_objScripDetail.m_nFTCode, l_objScrip.m_objScripDetail.m_btExchangeSymbol, ref l_strKey);
                            else if (2 == l_nInstrumentType)
                                l_nResult = CLMEPlasticTouchlineDetail.CreateKey(7, 2, l_objScrip.m_objScripDetail.m_nFTCode, l_objScrip.m_objScripDetail.m_btExchangeSymbol, ref l_strKey);
                            else
                                l_nResult = CLMESteelTouchlineDetail.CreateKey(7, 3, l_objScrip.m_objScripDetail.m_nFTCode, l_objScrip.m_objScripDetail.m_btExchangeSymbol, ref l_strKey);
                            if (0 == l_nResult)
                                AddPlugInKey(l_strKeyList, l_strKey);
                        }
                    }
                }
            }
            return l_strKeyList;
        }
    }
}
