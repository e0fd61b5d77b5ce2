/*
 * Rewrites a pipe-delimited market-data key so that it names the first, second or third listed
 * contract of the same instrument. The method splits the key and switches on its exchange token,
 * then usually on its packet type, and reads that layout's fields by position. When a contract
 * type above zero is asked for, it fetches candidate contracts through an
 * m_objfrmPortfolio_m_eventGetExpiry overload or through m_objNSEDataInfo. It takes entry 0, 1 or
 * 2 and overrides the matching key fields. The exchange's detail class then writes the new key
 * back through the same ref string, and failures either empty the key or return -1.
 */
namespace BriroDor
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.Resources;
    using System.Xml.Serialization;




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
    

    /// Main application ///    
    /// 
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 once the switch finishes, even when a CreateKey call failed and the key was
        /// set to an empty string. It returns -1 only when an exception reaches the catch; if that
        /// happens before any CreateKey call, the key is left as it was passed in. A token or
        /// packet type with no matching case leaves the key untouched and still returns 0. A
        /// contract type of zero or less, or one that is none of FIRST, SECOND or THIRD, keeps the
        /// fields read from the key, so CreateKey rebuilds a key from those same values.
        /// </summary>
        private int ProcessContractTypeAndGenerateKey(int f_nContractType, ref string f_strKey)
        {
            try
            {
                // Field 0 is read as the exchange token and field 1 as the packet type in every
                // case; later indexes depend on the case below. A key with too few fields makes
                // the array access throw IndexOutOfRangeException, which the catch turns into -1.
                // For example, "A|B|C" splits into three entries, so any case that reads
                // strValues[3] fails.
                string[] strValues = f_strKey.Split('|');

                // Convert.ToByte throws FormatException for text that is not a number and
                // OverflowException for values outside 0 to 255. Both end in the catch and return
                // -1 before any key is rebuilt, and the same holds for the packet type on the next
                // line.
                byte btTokenNumber = System.Convert.ToByte(strValues[0]);
                byte btPacketType = System.Convert.ToByte(strValues[1]);

                // Only the exchange tokens listed as cases are handled; any other token falls
                // through the switch without touching the key. Inside most exchanges a second
                // switch on the packet type picks the field layout, but NSECOM, BSECOM, NCX and
                // USE read one layout whatever the packet type is.
                switch (btTokenNumber)
                {
                    #region MCX
                    case (byte)CCommonConstants.TOKEN_MCX:
                        {
                            // Only the touchline packet has a layout here; any other MCX packet
                            // type breaks out with the key unchanged and the method returns 0.
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.MCXPacketType.MCX_TOUCHLINE:
                                    {
                                        // nExpiryDate is initialised to the same value as
                                        // nExchangeInstrumentID, which is field [3]. So when no
                                        // contract is selected, or the list is too short, the key
                                        // is rebuilt with field [3] in the expiry slot.
                                        int nInstrumentType = 0, nExchangeInstrumentID = 0, nTokenNumber = 0, nExpiryDate = 0;
                                        byte[] btSymbol;


                                        // MCX touchline layout: [2] instrument type, [3] exchange
                                        // instrument id, [4] token number, [5] strike price, [6]
                                        // symbol. A key "T|P|I|X|K|S|Y" therefore gives instrument
                                        // type I, id X, token K, strike S and symbol Y.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        nExpiryDate = nExchangeInstrumentID = System.Convert.ToInt32(strValues[3]);
                                        nTokenNumber = System.Convert.ToInt32(strValues[4]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[6]);
                                        int nStrikePrice = System.Convert.ToInt32(strValues[5]);
                                        if (f_nContractType > 0)
                                        {
                                            // The lookup is keyed by the exchange instrument id as
                                            // text. It fills a SortedList whose keys are token
                                            // numbers and whose values are object arrays holding
                                            // the expiry at index 0. SortedList keeps its keys in
                                            // ascending order, so FIRST, SECOND and THIRD pick the
                                            // three lowest token numbers.
                                            SortedList objSortedList = new SortedList();
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, nExchangeInstrumentID.ToString(), ref objSortedList);
                                            // Worked example: with token keys 4100, 4250 and 4380,
                                            // FIRST yields token 4100, SECOND 4250 and THIRD 4380.
                                            // Each choice is paired with the expiry stored in that
                                            // token's own value array, so token and expiry always
                                            // change together.
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                // The Count guard keeps GetKey within range. When
                                                // fewer contracts exist than the requested position,
                                                // the token and expiry read from the key stay in
                                                // force and no error is raised.
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    // Looking the value up by the converted int only
                                                    // matches when the list's keys are stored as Int32.
                                                    // With another key type, the default comparer throws
                                                    // and the catch returns -1. The value must also be
                                                    // an object array, otherwise the cast throws.
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // CreateKey signals failure with -1, and the key is then
                                        // cleared to an empty string. The method still returns 0
                                        // in that case, so a caller has to check the key text as
                                        // well as the return value.
                                        if (-1 == CMCXFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, nExpiryDate, nTokenNumber, nStrikePrice, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }

                            }

                            break;
                        }

                    #endregion

                    #region ICEX
                    case (byte)CCommonConstants.TOKEN_ICEX:
                        {
                            // Only the ICEX touchline packet is handled; other ICEX packet types
                            // leave the key as passed in.
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.ICEXPacketType.ICEX_TOUCHLINE:
                                    {
                                        // The scrip info object is filled only when a contract is
                                        // actually selected. Its unique identifier then replaces
                                        // the ISIN read from field [3]; otherwise the ISIN from
                                        // the key is used unchanged.
                                        CTickerPlantICEXScripInfo objICEXScripInfo = new CTickerPlantICEXScripInfo();
                                        int nInstrumentType = 0, nExpiryDate = 0;
                                        byte[] btSymbol, btUnderlyingName, btISIN;
                                        btSymbol = null;


                                        // ICEX touchline layout: [2] instrument type, [3] ISIN,
                                        // [4] underlying name, [5] expiry, [6] a second expiry
                                        // value read just before CreateKey, [7] symbol.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        btISIN = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                                        btUnderlyingName = System.Text.Encoding.ASCII.GetBytes(strValues[4]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[7]);
                                        nExpiryDate = System.Convert.ToInt32(strValues[5]);

                                        if (f_nContractType > 0)
                                        {
                                            SortedList objSortedList = new SortedList();

                                            ArrayList objArrLstExpiry = new ArrayList();

                                            // The symbol and underlying passed to the lookup go
                                            // through RemoveTrailingNullChar. GetICEXScripInfo
                                            // below receives field [4] as the raw text instead.
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            string strUnderlyingName = CCommonFunctions.RemoveTrailingNullChar(btUnderlyingName);

                                            // This overload fills an ArrayList of expiry values
                                            // rather than a SortedList. The values are copied into
                                            // a SortedList below so that they come out in
                                            // ascending order.
                                            m_objfrmPortfolio_m_eventGetExpiry(strSymbol, strUnderlyingName, true, ref objArrLstExpiry);

                                            // Each expiry is added as both key and value, which
                                            // sorts the list and rejects duplicates. A repeated
                                            // expiry makes Add throw ArgumentException, ending in
                                            // the catch with -1. For example, expiries 300, 100,
                                            // 200 become keys 100, 200, 300.
                                            for (int i = 0; i < objArrLstExpiry.Count; i++)
                                            {
                                                objSortedList.Add(objArrLstExpiry[i], objArrLstExpiry[i]);
                                            }

                                            // Unlike the other exchanges, ICEX discards the
                                            // expiries that CheckForExpiry flags before choosing.
                                            // FIRST, SECOND and THIRD therefore count only
                                            // contracts whose status at m_nTimeStamp stays 1.
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                // The Count test runs before expired entries are
                                                // removed, so it does not ensure that index 0 still
                                                // exists afterwards. If every entry is removed,
                                                // GetKey throws ArgumentOutOfRangeException and the
                                                // catch returns -1.
                                                if (objSortedList.Count > 0)
                                                {
                                                    // Flagged keys are collected first and removed after
                                                    // the loop. Removing inside this index-based loop
                                                    // would shift later entries down, so the entry right
                                                    // after each removal would never be checked.
                                                    ArrayList _arrExpiry = new ArrayList();
                                                    for (int i = 0; i < objSortedList.Count; i++)
                                                    {
                                                        // nStatus starts at 1, and an entry is dropped only
                                                        // when CheckForExpiry leaves it at some other value.
                                                        // A -1 return from CheckForExpiry is logged, but the
                                                        // status it left still decides whether the entry
                                                        // stays.
                                                        short nStatus = 1;
                                                        //do not process the 0 terminated data for near month and next months
                                                        if (-1 == CCommonFunctions.CheckForExpiry(btTokenNumber, m_nTimeStamp, System.Convert.ToInt32(objSortedList.GetKey(i)), ref nStatus))
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessCustomIndexChartFormforQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.",
                                                                    (short)TickerPlant_Common.CCommonConstants.TRACE_LEVEL);
                                                        }
                                                        if (nStatus != 1)
                                                        {
                                                            _arrExpiry.Add(objSortedList.GetKey(i));
                                                        }
                                                    }
                                                    // The foreach unboxes each key as int, so the
                                                    // expiries returned by the lookup must be boxed
                                                    // Int32 values. Any other type throws
                                                    // InvalidCastException here and ends in the catch.
                                                    foreach (int nExp in _arrExpiry)
                                                    {
                                                        objSortedList.Remove(nExp);
                                                    }


                                                    // The lowest expiry that survives filtering is used
                                                    // to fetch scrip details for the underlying given in
                                                    // raw field [4]. The fetched unique identifier
                                                    // becomes the ISIN in the rebuilt key.
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    m_objICEXDataInfo.GetICEXScripInfo(strValues[4], nExpiryDate, ref objICEXScripInfo);
                                                    btISIN = objICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier;
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                // SECOND needs at least two expiries before
                                                // filtering and then takes index 1 of what remains.
                                                // For example, keys 100, 200 and 300 with 100
                                                // flagged leave 200 and 300, and the choice is 300.
                                                if (objSortedList.Count > 1)
                                                {
                                                    ArrayList _arrExpiry = new ArrayList();
                                                    // As in the FIRST branch, all entries are checked,
                                                    // not just the first two, because any of them may be
                                                    // flagged and change which entry ends up at index 1.
                                                    for (int i = 0; i < objSortedList.Count; i++)
                                                    {
                                                        short nStatus = 1;
                                                        //do not process the 0 terminated data for near month and next months
                                                        if (-1 == CCommonFunctions.CheckForExpiry((byte)CCommonConstants.TOKEN_NSE, m_nTimeStamp, System.Convert.ToInt32(objSortedList.GetKey(i)), ref nStatus))
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessCustomIndexChartFormforQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE Failed.",
                                                                    (short)TickerPlant_Common.CCommonConstants.TRACE_LEVEL);
                                                        }
                                                        if (nStatus != 1)
                                                        {
                                                            _arrExpiry.Add(objSortedList.GetKey(i));
                                                        }
                                                    }
                                                    foreach (int nExp in _arrExpiry)
                                                    {
                                                        objSortedList.Remove(nExp);
                                                    }


                                                    // The expiry found at index 1 after filtering drives
                                                    // both the expiry written to the key and the scrip
                                                    // lookup that supplies the ISIN.
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    m_objICEXDataInfo.GetICEXScripInfo(strValues[4], nExpiryDate, ref objICEXScripInfo);
                                                    btISIN = objICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier;
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                // THIRD needs at least three expiries before
                                                // filtering. For example, with 100, 200, 300 and 400
                                                // and none flagged it picks 300; if 100 were flagged
                                                // it would pick 400.
                                                if (objSortedList.Count > 2)
                                                {
                                                    ArrayList _arrExpiry = new ArrayList();
                                                    for (int i = 0; i < objSortedList.Count; i++)
                                                    {
                                                        short nStatus = 1;
                                                        //do not process the 0 terminated data for near month and next months
                                                        if (-1 == CCommonFunctions.CheckForExpiry((byte)CCommonConstants.TOKEN_NSE, m_nTimeStamp, System.Convert.ToInt32(objSortedList.GetKey(i)), ref nStatus))
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessCustomIndexChartFormforQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE Failed.",
                                                                    (short)TickerPlant_Common.CCommonConstants.TRACE_LEVEL);
                                                        }
                                                        if (nStatus != 1)
                                                        {
                                                            _arrExpiry.Add(objSortedList.GetKey(i));
                                                        }
                                                    }
                                                    foreach (int nExp in _arrExpiry)
                                                    {
                                                        objSortedList.Remove(nExp);
                                                    }


                                                    // The third live expiry replaces nExpiryDate, and
                                                    // the scrip lookup for field [4] at that expiry
                                                    // supplies the unique identifier used as the ISIN.
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    m_objICEXDataInfo.GetICEXScripInfo(strValues[4], nExpiryDate, ref objICEXScripInfo);
                                                    btISIN = objICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier;
                                                }
                                            }
                                        }

                                        // Field [6] is read only here and goes to CreateKey next
                                        // to nExpiryDate. A contract selection changes nExpiryDate
                                        // but leaves this second value as the key had it.
                                        int nExpiryDateICEX = System.Convert.ToInt32(strValues[6]);
                                        // The ICEX key is built from the ISIN, underlying, both
                                        // expiry values and the symbol. On a -1 return the key is
                                        // emptied below.
                                        if (-1 == CICEXFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btISIN, btUnderlyingName, nExpiryDate, nExpiryDateICEX, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }


                            }
                            break;
                        }
                    #endregion

                    #region NCDEX
                    case (byte)CCommonConstants.TOKEN_NCDEX:
                        {
                            // Only the NCDEX touchline packet is handled; other packet types keep
                            // the incoming key.
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.NCDEXPacketType.NCDEX_TOUCHLINE:
                                    {
                                        int nInstrumentType = 0, nTokenNumber = 0, nExpiryDate = 0;
                                        byte[] btUnderlyingName, btAuthorisedMember, btSymbol;
                                        btAuthorisedMember = null;


                                        // NCDEX touchline layout: [2] instrument type, [3]
                                        // underlying name, [4] expiry, [5] token number, [6]
                                        // authorised member, [8] symbol. Field [7] is not read by
                                        // this case.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        btUnderlyingName = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[8]);
                                        nExpiryDate = System.Convert.ToInt32(strValues[4]);
                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The lookup is keyed by the trimmed symbol. The
                                            // SortedList keys are expiry dates, and each value
                                            // array holds at index 0 the symbol text that replaces
                                            // btSymbol, so expiry and symbol switch together to
                                            // the chosen contract.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    // Worked example: with expiry keys 500 and 600,
                                                    // FIRST picks 500 and re-encodes the symbol stored
                                                    // with it as ASCII bytes. SECOND would pick 600, and
                                                    // THIRD would keep the key's own values because only
                                                    // two entries exist.
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }

                                        // The token number and authorised member are read from the
                                        // incoming key after the selection. A contract switch
                                        // therefore never changes them; only the expiry and symbol
                                        // differ.
                                        nTokenNumber = System.Convert.ToInt32(strValues[5]);
                                        btAuthorisedMember = System.Text.Encoding.ASCII.GetBytes(strValues[6]);

                                        // The literal byte 'N' is passed in the same position for
                                        // every NCDEX key built here, whatever the incoming key
                                        // held.
                                        if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btUnderlyingName, nExpiryDate, nTokenNumber, btAuthorisedMember, (byte)'N', btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                            }

                            break;
                        }
                    #endregion

                    #region NSE
                    case (byte)CCommonConstants.TOKEN_NSE:
                        {
                            // Two NSE packet types are handled: the plain futures touchline and
                            // the futures spread touchline. Any other NSE packet type keeps the
                            // key unchanged.
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.NSEPacketType.NSE_TOUCHLINE_FUTURE:
                                    {
                                        byte[] btSymbol = new byte[CCommonConstants.NSE_SYMBOLIC_LENGTH_7];
                                        byte[] btInstrType = new byte[CCommonConstants.NSE_INSTR_TYPE_3];
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                                        btInstrType = System.Text.Encoding.ASCII.GetBytes(strValues[6]);
                                        // NSE futures layout: [2] instrument type, [3] symbol, [4]
                                        // expiry, [5] token number, [6] instrument type text.
                                        int nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        int nTokenNumber = System.Convert.ToInt32(strValues[5]);
                                        int nExpiryDate = System.Convert.ToInt32(strValues[4]);
                                        string strSymbolName = strValues[3].ToString();
                                        if (f_nContractType > 0)
                                        {
                                            ArrayList objArrList = new ArrayList();
                                            // This overload returns an ArrayList of expiries for
                                            // the symbol and instrument type. The code takes index
                                            // 0, 1 or 2 as given, with no sort of its own, so the
                                            // order comes from the lookup.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbolName, nInstrumentType, ref objArrList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objArrList.Count > 0)
                                                {
                                                    // Only the expiry changes. The token number still
                                                    // comes from the key, so the rebuilt key pairs the
                                                    // new expiry with the original token and instrument
                                                    // text.
                                                    nExpiryDate = System.Convert.ToInt32(objArrList[0]);
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objArrList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objArrList[1]);
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objArrList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objArrList[2]);
                                                }
                                            }
                                        }

                                        if (-1 == CNSEFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btSymbol, nExpiryDate, nTokenNumber, btInstrType, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }

                                        break;
                                    }
                                case (byte)CCommonConstants.NSEPacketType.NSE_TOUCHLINE_FUTURE_SPREAD:
                                    {
                                        byte[] btBuySymbol = new byte[CCommonConstants.NSE_SYMBOLIC_LENGTH_7];
                                        byte[] btBuyInstrType = new byte[CCommonConstants.NSE_INSTR_TYPE_3];
                                        btBuySymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                                        btBuyInstrType = System.Text.Encoding.ASCII.GetBytes(strValues[6]);
                                        // NSE spread layout: the buy leg occupies [2] to [6] as
                                        // instrument type, symbol, expiry, token and instrument
                                        // text. The sell leg occupies [7] to [11] in the same
                                        // order, so field 7 is the sell instrument type and field
                                        // 9 the sell expiry.
                                        int nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        int nBuyTokenNumber = System.Convert.ToInt32(strValues[5]);
                                        int nBuyExpiryDate = System.Convert.ToInt32(strValues[4]);
                                        byte[] btSellSymbol = new byte[CCommonConstants.NSE_SYMBOLIC_LENGTH_7];
                                        byte[] btSellInstrType = new byte[CCommonConstants.NSE_INSTR_TYPE_3];
                                        btSellSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[8]);
                                        btSellInstrType = System.Text.Encoding.ASCII.GetBytes(strValues[11]);
                                        int nSellInstrumentType = System.Convert.ToInt32(strValues[7]);
                                        int nSellTokenNumber = System.Convert.ToInt32(strValues[10]);
                                        int nSellExpiryDate = System.Convert.ToInt32(strValues[9]);
                                        string strBuySymbolName = strValues[3].ToString();
                                        string strSellSymbolName = strValues[8].ToString();
                                        if (f_nContractType > 0)
                                        {
                                            ArrayList objArrList = new ArrayList();
                                            // GetExpiryDates fills the list with strings made of a
                                            // buy expiry, a pipe and a sell expiry, such as
                                            // "700|800", for pairs matching both legs' instrument
                                            // types and symbols.
                                            m_objNSEDataInfo.GetExpiryDates(
                                                    nInstrumentType, strBuySymbolName,
                                                    nSellInstrumentType, strSellSymbolName, ref objArrList);

                                            ArrayList arrExpiry = new ArrayList();
                                            // Only the buy expiry, the part before the pipe, is
                                            // checked. A pair is dropped when its buy leg is
                                            // flagged, whatever its sell expiry is.
                                            foreach (string strExpiry in objArrList)
                                            {
                                                short nStatus = 1;
                                                //do not process the 0 terminated data for near month and next months
                                                int nDate = System.Convert.ToInt32(strExpiry.Split('|')[0]);
                                                if (-1 == CCommonFunctions.CheckForExpiry(btTokenNumber, m_nTimeStamp, nDate, ref nStatus))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                                                                       (short)TickerPlant_Common.CCommonConstants.TRACE_LEVEL);
                                                }
                                                if (nStatus != 1)
                                                {
                                                    arrExpiry.Add(strExpiry);
                                                }
                                            }
                                            // Removal happens after the first loop because
                                            // changing objArrList while foreach walks it throws
                                            // InvalidOperationException. ArrayList.Remove deletes
                                            // the first string equal to each flagged pair.
                                            foreach (string strExpiry in arrExpiry)
                                            {
                                                objArrList.Remove(strExpiry);
                                            }
                                            // Sort compares the pair strings, not numbers. Order
                                            // matches date order only when the buy expiries have
                                            // the same number of digits; for example, "10|20"
                                            // sorts before "9|20".
                                            objArrList.Sort();

                                            // Each choice splits the chosen pair and sets the
                                            // expiries of both legs. Tokens, symbols and
                                            // instrument types of both legs stay as read from the
                                            // key.
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objArrList.Count > 0)
                                                {
                                                    nBuyExpiryDate = System.Convert.ToInt32(objArrList[0].ToString().Split('|')[0]);
                                                    nSellExpiryDate = System.Convert.ToInt32(objArrList[0].ToString().Split('|')[1]);
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objArrList.Count > 1)
                                                {
                                                    nBuyExpiryDate = System.Convert.ToInt32(objArrList[1].ToString().Split('|')[0]);
                                                    nSellExpiryDate = System.Convert.ToInt32(objArrList[1].ToString().Split('|')[1]);
                                                }
                                                else if (objArrList.Count == 1)
                                                {
                                                    // With only one live pair, SECOND falls back to that
                                                    // pair instead of keeping the key's own expiries.
                                                    nBuyExpiryDate = System.Convert.ToInt32(objArrList[0].ToString().Split('|')[0]);
                                                    nSellExpiryDate = System.Convert.ToInt32(objArrList[0].ToString().Split('|')[1]);
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objArrList.Count > 2)
                                                {
                                                    nBuyExpiryDate = System.Convert.ToInt32(objArrList[2].ToString().Split('|')[0]);
                                                    nSellExpiryDate = System.Convert.ToInt32(objArrList[2].ToString().Split('|')[1]);
                                                }
                                                else if (objArrList.Count == 1)
                                                {
                                                    // THIRD falls back to the single pair in the same
                                                    // way. With exactly two live pairs, neither branch
                                                    // runs, and the key's own buy and sell expiries
                                                    // remain.
                                                    nBuyExpiryDate = System.Convert.ToInt32(objArrList[0].ToString().Split('|')[0]);
                                                    nSellExpiryDate = System.Convert.ToInt32(objArrList[0].ToString().Split('|')[1]);
                                                }
                                            }
                                        }
                                        // The spread key is built from both legs' fields, so
                                        // selection affects it only through nBuyExpiryDate and
                                        // nSellExpiryDate.
                                        if (-1 == CNSEFAOSpreadTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btBuySymbol, nBuyExpiryDate,
                                                nBuyTokenNumber, btBuyInstrType,
                                                nSellInstrumentType, btSellSymbol, nSellExpiryDate, nSellTokenNumber, btSellInstrType,
                                                ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }

                            }
                            break;
                        }
                    #endregion

                    #region COMEX
                    case (byte)CCommonConstants.TOKEN_COMEX:
                        {
                            // Only the COMEX touchline packet is handled; other packet types keep
                            // the key.
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.COMEXPacketType.COMEX_TOUCHLINE:
                                    {
                                        int nInstrumentType = 0, nTokenNumber = 0;
                                        byte[] btSymbol = null;


                                        // COMEX touchline layout: [2] instrument type, [3] symbol.
                                        // These are the only fields the key is rebuilt from.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The SortedList is keyed by token number, and index 0
                                            // of each value array holds a symbol. The symbol of
                                            // the contract at the requested position replaces
                                            // btSymbol, so the rebuilt key names that contract
                                            // through its symbol alone.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrumentType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    // Worked example: with token keys 12 and 30, FIRST
                                                    // takes token 12's symbol and SECOND token 30's.
                                                    // THIRD finds Count 2, so the symbol from field [3]
                                                    // is kept.
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The COMEX key is built from the instrument type and the
                                        // possibly replaced symbol.
                                        if (-1 == CCOMEXFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }

                                        break;
                                    }

                            }
                            break;
                        }
                    #endregion

                    #region NYMEX
                    case (byte)CCommonConstants.TOKEN_NYMEX:
                        {
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.NYMEXPacketType.NYMEX_TOUCHLINE:
                                    {
                                        int nInstrumentType = 0, nExpiryDate = 0;
                                        byte[] btExpName;
                                        btExpName = null;
                                        // NYMEX touchline layout: [2] instrument type, [3] a name
                                        // that the selection may replace.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        btExpName = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strName = CCommonFunctions.RemoveTrailingNullChar(btExpName);
                                            SortedList objSortedList = new SortedList();
                                            // The list's keys are expiry dates, and index 0 of
                                            // each value holds the name text for that expiry. The
                                            // chosen entry's name is re-encoded as ASCII into
                                            // btExpName.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strName, nInstrumentType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btExpName = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btExpName = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btExpName = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }

                                        // The NYMEX key is built from the instrument type and the
                                        // name alone.
                                        if (-1 == CNYMEXFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btExpName, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }

                                        break;
                                    }

                            }
                            break;
                        }
                    #endregion

                    #region NSECOM
                    case (byte)CCommonConstants.TOKEN_NSECOM:
                        {

                            // NSECOM reads one layout for any packet type: [2] instrument type,
                            // [3] symbol, [4] instrument name, [5] expiry, [6] strike price, [7]
                            // option type.
                            int nInstrumentType = 0, nExpiryDate = 0, nStrikePrice = 0;
                            byte[] btSymbol, btInstrumentName, btOptionType;
                            nInstrumentType = System.Convert.ToInt32(strValues[2]);
                            btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                            btInstrumentName = System.Text.Encoding.ASCII.GetBytes(strValues[4]);
                            nExpiryDate = System.Convert.ToInt32(strValues[5]);
                            nStrikePrice = System.Convert.ToInt32(strValues[6]);
                            btOptionType = System.Text.Encoding.ASCII.GetBytes(strValues[7]);
                            if (f_nContractType > 0)
                            {
                                ArrayList objArrList = new ArrayList();
                                // The lookup takes the trimmed symbol, the instrument type and the
                                // raw instrument name bytes, and returns an ArrayList of expiries.
                                // Only nExpiryDate changes; the strike and option type stay as
                                // read, so the new key keeps the original strike at the new
                                // expiry.
                                m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, CCommonFunctions.RemoveTrailingNullChar(btSymbol), nInstrumentType, btInstrumentName, ref objArrList);
                                if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                {
                                    if (objArrList.Count > 0)
                                    {
                                        // Convert.ToInt32 on the list item accepts boxed numbers
                                        // or numeric text; anything else throws and returns -1
                                        // through the catch.
                                        nExpiryDate = System.Convert.ToInt32(objArrList[0]);
                                    }
                                }
                                else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                {
                                    if (objArrList.Count > 1)
                                    {
                                        nExpiryDate = System.Convert.ToInt32(objArrList[1]);
                                    }
                                }
                                else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                {
                                    if (objArrList.Count > 2)
                                    {
                                        nExpiryDate = System.Convert.ToInt32(objArrList[2]);
                                    }
                                }
                            }

                            if (-1 == CNSECOMFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btSymbol, btInstrumentName, nExpiryDate, nStrikePrice, btOptionType, ref f_strKey))
                            {
                                f_strKey = "";
                            }
                            break;
                        }


                    #endregion

                    #region BSECOM
                    case (byte)CCommonConstants.TOKEN_BSECOM:
                        {
                            // BSECOM reads one layout for any packet type: [2] instrument type,
                            // [3] feed time, [4] local code, [5] series code, [6] expiry, [7]
                            // strike price, [8] option type.
                            int nInstrumentType = 0, nFeedTime = 0, nStrikePrice = 0;
                            int nExpiryDate = 0;
                            byte[] btOptionType;
                            byte[] btLocalCode;
                            byte[] btSeriesCode;


                            nInstrumentType = System.Convert.ToInt32(strValues[2]);
                            nFeedTime = System.Convert.ToInt32(strValues[3]);
                            btLocalCode = System.Text.Encoding.ASCII.GetBytes(strValues[4]);
                            btSeriesCode = System.Text.Encoding.ASCII.GetBytes(strValues[5]);
                            nExpiryDate = System.Convert.ToInt32(strValues[6]);
                            nStrikePrice = System.Convert.ToInt32(strValues[7]);
                            btOptionType = System.Text.Encoding.ASCII.GetBytes(strValues[8]);
                            if (f_nContractType > 0)
                            {
                                string strName = CCommonFunctions.RemoveTrailingNullChar(btLocalCode);
                                SortedList objSortedList = new SortedList();
                                // The lookup passes the trimmed local code, instrument type, feed
                                // time and series code. Its keys are expiry dates, and each value
                                // is a single feed time rather than an object array, so the value
                                // is converted through ToString.
                                m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strName, nInstrumentType, nFeedTime, btSeriesCode, ref objSortedList);
                                if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                {
                                    if (objSortedList.Count > 0)
                                    {
                                        // Worked example: with key 900 holding feed time 11 and
                                        // key 950 holding feed time 12, FIRST sets expiry 900 with
                                        // feed time 11, and SECOND sets expiry 950 with feed time
                                        // 12.
                                        nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                        nFeedTime = System.Convert.ToInt32(objSortedList[nExpiryDate].ToString());
                                    }
                                }
                                else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                {
                                    if (objSortedList.Count > 1)
                                    {
                                        nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                        nFeedTime = System.Convert.ToInt32(objSortedList[nExpiryDate].ToString());
                                    }
                                }
                                else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                {
                                    if (objSortedList.Count > 2)
                                    {
                                        nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                        nFeedTime = System.Convert.ToInt32(objSortedList[nExpiryDate].ToString());
                                    }
                                }
                            }

                            // The BSECOM key combines the possibly replaced expiry and feed time
                            // with the local code, series code, strike and option type read from
                            // the key.
                            if (-1 == CBSECOMMarketPictureDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, nFeedTime,
                                btLocalCode, btSeriesCode, nExpiryDate, nStrikePrice, btOptionType, ref f_strKey))
                            {
                                f_strKey = "";
                            }
                            break;
                        }
                    #endregion

                    #region NCX
                    case (byte)CCommonConstants.TOKEN_NCX:
                        {
                            // NCX reads one layout for any packet type: [2] instrument type, [3]
                            // underlying name, [4] token number, [5] strike price, [6] symbol.
                            int nInstrumentType = 0, nTokenNumber = 0, nStrikePrice = 0;
                            byte[] btUnderlyingName, btSymbol;


                            nInstrumentType = System.Convert.ToInt32(strValues[2]);
                            btUnderlyingName = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                            nTokenNumber = System.Convert.ToInt32(strValues[4]);
                            nStrikePrice = System.Convert.ToInt32(strValues[5]);
                            btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[6]);
                            if (f_nContractType > 0)
                            {
                                ArrayList arrList = new ArrayList();
                                // The lookup by trimmed underlying and instrument type returns an
                                // ArrayList of token numbers. Only the token number is replaced;
                                // the strike and symbol stay those of the incoming key.
                                m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, CCommonFunctions.RemoveTrailingNullChar(btUnderlyingName), nInstrumentType, ref arrList);
                                if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                {
                                    if (arrList.Count > 0)
                                    {
                                        // The list is used in the order the lookup returned it.
                                        // For example, tokens 7, 3 and 9 in that order give FIRST
                                        // token 7, not the smallest.
                                        nTokenNumber = System.Convert.ToInt32(arrList[0]);
                                    }
                                }
                                else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                {
                                    if (arrList.Count > 1)
                                    {
                                        nTokenNumber = System.Convert.ToInt32(arrList[1]);
                                    }

                                }
                                else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                {
                                    if (arrList.Count > 2)
                                    {
                                        nTokenNumber = System.Convert.ToInt32(arrList[2]);
                                    }
                                }
                            }

                            if (-1 == CNCXFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btUnderlyingName, nTokenNumber, nStrikePrice, btSymbol, ref f_strKey))
                            {
                                f_strKey = "";
                            }
                            break;
                        }
                    #endregion

                    #region MCX_SX
                    case (byte)CCommonConstants.TOKEN_MCX_SX:
                        {
                            switch (btPacketType)
                            {
                                // Touchline and market picture packets share this layout and the
                                // same CreateKey. The layout is [2] instrument type, [3] exchange
                                // instrument id, [4] symbol, [5] token number, [6] strike price.
                                case (byte)CCommonConstants.MCXSXPacketType.MCXSX_TOUCHLINE:
                                case (byte)CCommonConstants.MCXSXPacketType.MCXSX_MARKET_PICTURE:
                                    {
                                        int nInstrumentType = 0, nExchangeInstrumentID = 0, nTokenNumber = 0, nExpiryDate = 0;
                                        byte[] btSymbol;


                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        // As with MCX, the expiry defaults to the value of field
                                        // [3], which is also the lookup key, so an unselected key
                                        // carries field [3] in both places.
                                        nExpiryDate = nExchangeInstrumentID = System.Convert.ToInt32(strValues[3]);
                                        nTokenNumber = System.Convert.ToInt32(strValues[5]);
                                        if (f_nContractType > 0)
                                        {
                                            SortedList objSortedList = new SortedList();
                                            // The SortedList keys are token numbers, and index 0
                                            // of each value holds the expiry. Selection replaces
                                            // token and expiry together while the symbol and
                                            // strike come from the key.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, nExchangeInstrumentID.ToString(), ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The strike and symbol are read after the selection,
                                        // straight from the key, so they stay unchanged.
                                        int nStrikePrice = System.Convert.ToInt32(strValues[6]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[4]);
                                        if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, nExpiryDate, btSymbol, nTokenNumber, nStrikePrice, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                                case (byte)CCommonConstants.MCXSXPacketType.MCXSX_DERV_TOUCHLINE:
                                    {
                                        // MCX_SX derivatives layout: [2] instrument type, [3]
                                        // expiry, [4] symbol, [5] token number, [6] strike price.
                                        int nInstrumentType = 0, nTokenNumber = 0, nExpiryDate = 0;
                                        byte[] btSymbol;


                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        nExpiryDate = System.Convert.ToInt32(strValues[3]);
                                        nTokenNumber = System.Convert.ToInt32(strValues[5]);
                                        if (f_nContractType > 0)
                                        {
                                            SortedList objSortedList = new SortedList();
                                            // Here the expiry text itself is the lookup argument.
                                            // The list's keys are token numbers whose values are
                                            // not read, so only nTokenNumber changes and the
                                            // expiry stays as the key had it.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, nExpiryDate.ToString(), ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    // Worked example: with token keys 55, 61 and 70,
                                                    // FIRST gives 55, SECOND 61 and THIRD 70, all under
                                                    // the same expiry.
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                }
                                            }
                                        }

                                        int nStrikePrice = System.Convert.ToInt32(strValues[6]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[4]);
                                        // The derivatives key uses a different detail class from
                                        // the touchline case above, though it is built from the
                                        // same kinds of arguments.
                                        if (-1 == CMCXSEDERVTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, nExpiryDate, btSymbol, nTokenNumber, nStrikePrice, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    #endregion

                    #region SGX
                    case (byte)CCommonConstants.TOKEN_SGX:
                        {
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.SGXPacketType.SGX_TOUCHLINE:
                                    {
                                        int nInstrumentType = 0, nExpiryDate = 0;
                                        byte[] btSymbol;
                                        btSymbol = null;


                                        // SGX touchline layout: [2] instrument type, [3] symbol.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                                        if (f_nContractType > 0)
                                        {
                                            string strName = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The SortedList keys are expiry dates, and index 0 of
                                            // each value holds a symbol. The symbol at the
                                            // requested position replaces btSymbol, which together
                                            // with the instrument type makes the new key.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strName, nInstrumentType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }

                                        // The SGX key is built from the instrument type and the
                                        // possibly replaced symbol.
                                        if (-1 == CSGXFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                            }

                            break;
                        }
                    #endregion

                    #region DGCX
                    case (byte)CCommonConstants.TOKEN_DGCX:
                        {
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.DGCXPacketType.DGCX_TOUCHLINE:
                                    {
                                        int nInstrumentType = 0, nAssetCode = 0, nTokenNumber = 0, nExpiryDate = 0;
                                        byte[] btSymbol;
                                        // DGCX touchline layout: [2] instrument type, [3] asset
                                        // code (also the default expiry), [4] token number, [5]
                                        // strike price, [6] symbol.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        nExpiryDate = nAssetCode = System.Convert.ToInt32(strValues[3]);
                                        nTokenNumber = System.Convert.ToInt32(strValues[4]);
                                        if (f_nContractType > 0)
                                        {
                                            SortedList objSortedList = new SortedList();
                                            // The list is looked up by asset code text. Its keys
                                            // are token numbers with the expiry at index 0 of each
                                            // value, so token and expiry change as a pair.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, nAssetCode.ToString(), ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The strike and symbol are taken from the key after the
                                        // selection and are never replaced here.
                                        int nStrikePrice = System.Convert.ToInt32(strValues[5]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[6]);
                                        if (-1 == CDGCXFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, nExpiryDate, nTokenNumber, nStrikePrice, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                                case (byte)CCommonConstants.DGCXPacketType.DGCX_FNO_TOUCHLINE:
                                    {
                                        int nInstrumentType = 0, nExpiryDate = 0;
                                        byte[] btSymbol, btUnderlying;
                                        // DGCX F&O layout: [2] instrument type, [3] symbol, [4]
                                        // underlying. Keys with six or more fields are also
                                        // accepted, but only these three fields are read.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                                        btUnderlying = System.Text.Encoding.ASCII.GetBytes(strValues[4]);
                                        // Keys with fewer than six fields whose underlying
                                        // contains "DINR" take this branch. Only the expiry is
                                        // selected here, and the symbol is rebuilt from it further
                                        // below. Every other key uses the else branch, which takes
                                        // the symbol straight from the list.
                                        if (strValues.Length < 6 && strValues[4].Contains("DINR"))
                                        {
                                            if (f_nContractType > 0)
                                            {
                                                SortedList objSortedList = new SortedList();
                                                // The underlying goes through
                                                // RemoveTrailingNullCharAndHandleSingleQoute rather
                                                // than RemoveTrailingNullChar before the lookup. The
                                                // list's keys are expiry values.
                                                m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(btUnderlying), ref objSortedList);
                                                if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                                {
                                                    if (objSortedList.Count > 0)
                                                    {
                                                        // If no contract type is selected, or the list is
                                                        // too short, nExpiryDate stays 0 in this branch. The
                                                        // symbol built below then carries the base date
                                                        // itself.
                                                        nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    }
                                                }
                                                else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                                {
                                                    if (objSortedList.Count > 1)
                                                    {
                                                        nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    }
                                                }
                                                else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                                {
                                                    if (objSortedList.Count > 2)
                                                    {
                                                        nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    }
                                                }
                                            }
                                        }
                                        else if (f_nContractType > 0)
                                        {
                                            SortedList objSortedList = new SortedList();
                                            // In this branch the list's keys are expiries, and
                                            // index 0 of each value already holds a byte array
                                            // that becomes the symbol as it is.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(btUnderlying), ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    // The cast requires index 0 of the value to be a
                                                    // byte[]. A string there would throw
                                                    // InvalidCastException and return -1 through the
                                                    // catch.
                                                    btSymbol = (byte[])((object[])objSortedList[nExpiryDate])[0];
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = (byte[])((object[])objSortedList[nExpiryDate])[0];
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = (byte[])((object[])objSortedList[nExpiryDate])[0];
                                                }
                                            }
                                        }

                                        // The same test is repeated, so only keys that took the
                                        // first branch get a generated symbol. That symbol is the
                                        // underlying text, a hyphen, and the date reached by
                                        // adding nExpiryDate seconds to the base date, formatted
                                        // as yyyyMMdd. For example, 86400 seconds gives the day
                                        // after the base date.
                                        if (strValues.Length < 6 && strValues[4].Contains("DINR"))
                                        {
                                            DateTime dtBaseDate = new DateTime(1980, 1, 1);
                                            string strSymbol = strValues[4] + "-" + dtBaseDate.AddSeconds(nExpiryDate).ToString("yyyyMMdd").ToUpper();
                                            btSymbol = System.Text.Encoding.ASCII.GetBytes(strSymbol);
                                        }

                                        // CreateKey receives the instrument type, symbol and
                                        // underlying. The selected expiry reaches the key only
                                        // through the generated symbol in the first branch.
                                        if (-1 == CDGCXFNOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btSymbol, btUnderlying, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                            }
                            break;
                        }

                    #endregion

                    #region ICE

                    case (byte)CCommonConstants.TOKEN_ICE:
                        {
                            // All four ICE packet types read the same two fields and select
                            // contracts in the same way. They differ only in the detail class that
                            // builds the key, so a change to one selection block should be
                            // mirrored in the others.
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.ICEPacketType.ICE_TOUCHLINE:
                                    {
                                        int nInstrType = 0, nExpiryDate = 0;
                                        byte[] btSymbol = null;
                                        // ICE touchline layout: [2] instrument type, [3] symbol.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The SortedList keys are expiry dates, and index 0 of
                                            // each value holds a symbol. For example, keys 40 and
                                            // 45 give FIRST the symbol stored under 40 and SECOND
                                            // the one under 45.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }

                                        // The ICE touchline key is built from the instrument type
                                        // and the possibly replaced symbol.
                                        if (-1 == CICEFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                                case (byte)CCommonConstants.ICEPacketType.ICE_COMMODITY:
                                    {
                                        int nInstrType = 0, nExpiryDate = 0;
                                        byte[] btSymbol = null;
                                        // ICE commodity packets use the same two fields, [2]
                                        // instrument type and [3] symbol, as the touchline case.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // Expiry-keyed lookup as in the touchline case. Only
                                            // the symbol at the requested position reaches the
                                            // key.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }

                                        // The commodity key uses its own detail class but the same
                                        // two values.
                                        if (-1 == CICECommodityTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                                case (byte)CCommonConstants.ICEPacketType.ICE_EUROPE:
                                    {
                                        int nInstrType = 0, nExpiryDate = 0;
                                        byte[] btSymbol = null;
                                        // ICE Europe packets read [2] instrument type and [3]
                                        // symbol.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // When THIRD is requested but the list holds fewer
                                            // than three expiries, the symbol from field [3] is
                                            // kept.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }
                                        // The ICE Europe key is built from the instrument type and
                                        // symbol through its own detail class.
                                        if (-1 == CICEEUROPEFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))

                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                                case (byte)CCommonConstants.ICEPacketType.ICE_EUROPE_COMMODITY:
                                    {
                                        int nInstrType = 0, nExpiryDate = 0;
                                        byte[] btSymbol = null;
                                        // ICE Europe commodity packets read the same two fields as
                                        // the other ICE cases.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The selection replaces btSymbol only; the instrument
                                            // type passed on is always field [2].
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }
                                        // The ICE Europe commodity key uses its own detail class;
                                        // an empty key means CreateKey returned -1.
                                        if (-1 == CICEEUROPECommodityTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))

                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    #endregion

                    #region CBOT
                    case (byte)CCommonConstants.TOKEN_CBOT:
                        {
                            // Two CBOT packet types are handled, FX/index and commodity, with
                            // identical field reading and selection.
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.CBOTPacketType.CBOT_TOUCHLINE_FX_INDEX:
                                    {
                                        int nInstrType = 0, nTokenNumber = 0;
                                        byte[] btSymbol = null;
                                        // CBOT FX/index layout: [2] instrument type, [3] symbol.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The SortedList keys are token numbers, and index 0
                                            // of each value holds a symbol. The symbol of the
                                            // token at the requested position replaces btSymbol,
                                            // and the key is rebuilt from it and the instrument
                                            // type.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The FX/index key is built by its own detail class from
                                        // the instrument type and symbol.
                                        if (-1 == CCBOTFXIDXTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                                case (byte)CCommonConstants.CBOTPacketType.CBOT_TOUCHLINE_COMMODITY:
                                    {
                                        int nInstrType = 0, nTokenNumber = 0;
                                        byte[] btSymbol = null;
                                        // CBOT commodity packets read the same [2] instrument type
                                        // and [3] symbol.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // This uses the same token-keyed lookup as the
                                            // FX/index case. For example, token keys 2, 5 and 8
                                            // give THIRD the symbol stored under 8.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The commodity key differs from the FX/index key only in
                                        // the detail class that builds it.
                                        if (-1 == CCBOTCommodityTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }

                            }
                            break;
                        }

                    #endregion

                    #region CME
                    case (byte)CCommonConstants.TOKEN_CME:
                        {
                            // Two CME packet types, currency and interest rate deposit, are
                            // handled with the same token-keyed selection.
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.CMEPacketType.CME_TOUCHLINE_CURRENCY:
                                    {
                                        int nInstrType = 0, nTokenNumber = 0;
                                        byte[] btSymbol = null;
                                        // CME currency layout: [2] instrument type, [3] symbol.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // Index 0 of the value stored under the chosen token
                                            // key supplies the replacement symbol.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The currency key is built from the instrument type and
                                        // the possibly replaced symbol.
                                        if (-1 == CCMECURFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                                case (byte)CCommonConstants.CMEPacketType.CME_TOUCHLINE_IR_DEPOSIT:
                                    {
                                        int nInstrType = 0, nTokenNumber = 0;
                                        byte[] btSymbol = null;
                                        // CME interest rate deposit packets read the same [2]
                                        // instrument type and [3] symbol.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // Same token-keyed lookup as the currency case; with
                                            // an empty list, the symbol from field [3] is used.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The deposit key uses its own detail class with the same
                                        // two values.
                                        if (-1 == CCMECURIRDTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }

                            }
                            break;
                        }



                    #endregion

                    #region BURSAMALAYSIA
                    case (byte)CCommonConstants.TOKEN_BURSAMALAYSIA:
                        {
                            // Four Bursa Malaysia packet types, commodity and financial each with
                            // a spread variant, share one field layout and one selection pattern.
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.BURSAMALAYSIAPacketType.BURSAMALAYSIA_TOUCHLINE_COMMODITY:
                                    {
                                        int nInstrType = 0, nTokenNumber = 0;
                                        byte[] btSymbol = null;
                                        // Bursa Malaysia commodity layout: [2] instrument type,
                                        // [3] symbol.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The SortedList keys are token numbers, and index 0
                                            // of each value holds the replacement symbol.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The commodity key is built from the instrument type and
                                        // symbol.
                                        if (-1 == CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                                case (byte)CCommonConstants.BURSAMALAYSIAPacketType.BURSAMALAYSIASPREAD_TOUCHLINE_COMMODITY:
                                    {
                                        int nInstrType = 0, nTokenNumber = 0;
                                        byte[] btSymbol = null;
                                        // The commodity spread packet reads the same [2] and [3]
                                        // fields.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The spread lookup is passed this packet's own type,
                                            // so it may return a different list from the outright
                                            // commodity case for the same symbol.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The spread key uses its own detail class.
                                        if (-1 == CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                                case (byte)CCommonConstants.BURSAMALAYSIAPacketType.BURSAMALAYSIAFINANCIAL_TOUCHLINE_COMMODITY:
                                    {
                                        int nInstrType = 0, nTokenNumber = 0;
                                        byte[] btSymbol = null;
                                        // The financial packet reads [2] instrument type and [3]
                                        // symbol.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The token-keyed lookup for financial contracts; with
                                            // two entries, THIRD keeps the key's symbol.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The financial key is built by its own detail class from
                                        // the instrument type and symbol.
                                        if (-1 == CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                                case (byte)CCommonConstants.BURSAMALAYSIAPacketType.BURSAMALAYSIAFINANCIALSPREAD_TOUCHLINE_COMMODITY:
                                    {
                                        int nInstrType = 0, nTokenNumber = 0;
                                        byte[] btSymbol = null;
                                        // The financial spread packet reads the same two fields.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);

                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // Same selection again; the packet type passed in
                                            // keeps this lookup apart from the other three Bursa
                                            // cases.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The financial spread key uses its own detail class; a -1
                                        // return empties the key.
                                        if (-1 == CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }

                            }
                            break;
                        }
                    #endregion

                    #region LIFFE
                    case (byte)CCommonConstants.TOKEN_LIFFE:
                        {
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.LIFFEPacketType.LIFFE_TOUCHLINE:
                                    {
                                        int nInstrType = 0, nExpiryDate = 0;
                                        byte[] btSymbol = null;
                                        // LIFFE touchline layout: [2] instrument type, [3] symbol.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);


                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The SortedList keys are expiry dates, and index 0 of
                                            // each value holds the symbol that replaces btSymbol.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }

                                        // The LIFFE key is built from the instrument type and
                                        // possibly replaced symbol.
                                        if (-1 == CLIFFEFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }

                            }
                            break;
                        }
                    #endregion

                    #region SMX
                    case (byte)CCommonConstants.TOKEN_SMX:
                        {
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.SMXPacketType.SMX_TOUCHLINE:
                                    {
                                        int nInstrType = 0, nExpiryDate = 0, nAssetCode = 0;
                                        byte[] btSymbol = null;
                                        // SMX touchline layout: [2] instrument type, [3] asset
                                        // code (also the default expiry), [4] sequence code, [5]
                                        // product code, [6] symbol.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        nExpiryDate = nAssetCode = System.Convert.ToInt32(strValues[3]);
                                        int nSequenceCode = System.Convert.ToInt32(strValues[4]);
                                        int nProductCode = System.Convert.ToInt32(strValues[5]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[6]);

                                        if (f_nContractType > 0)
                                        {
                                            SortedList objSortedList = new SortedList();
                                            // The lookup by asset code text returns a list keyed
                                            // by sequence code, with the expiry at index 0 of each
                                            // value. Selection therefore changes the sequence code
                                            // and expiry together.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, nAssetCode.ToString(), ref objSortedList);

                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    // Worked example: with sequence keys 3 and 8, FIRST
                                                    // sets sequence 3 and its stored expiry, and SECOND
                                                    // sets sequence 8. The product code and symbol stay
                                                    // as read from the key.
                                                    nSequenceCode = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nSequenceCode])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nSequenceCode = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nSequenceCode])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nSequenceCode = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nSequenceCode])[0].ToString());
                                                }
                                            }
                                        }

                                        // The SMX key combines the possibly replaced expiry and
                                        // sequence code with the product code and symbol from the
                                        // key.
                                        if (-1 == CSMXFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, nExpiryDate, nSequenceCode, nProductCode, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    #endregion

                    #region NMCE

                    case (byte)CCommonConstants.TOKEN_NMCE:
                        {
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.NMCEPacketType.NMCE_TOUCHLINE:
                                    {
                                        int nInstrType = 0, nExpiryDate = 0, nTokenNumber = 0, nAssetCode = 0, nStrikePrice = 0;
                                        byte[] btSymbol = null, bcUniqueIdentifierFuture = null;
                                        // NMCE touchline layout: [2] instrument type, [3] token
                                        // number, [4] asset code, [5] symbol, [6] expiry, [7]
                                        // strike price, [8] future unique identifier, [9] option
                                        // type.
                                        nInstrType = System.Convert.ToInt32(strValues[2]);
                                        nTokenNumber = System.Convert.ToInt32(strValues[3]);
                                        nAssetCode = System.Convert.ToInt32(strValues[4]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[5]);
                                        nStrikePrice = System.Convert.ToInt32(strValues[7]);
                                        bcUniqueIdentifierFuture = System.Text.Encoding.ASCII.GetBytes(strValues[8]);
                                        // Convert.ToChar on a string needs exactly one character.
                                        // An empty or longer field [9] throws FormatException and
                                        // returns -1.
                                        char cOptionType = System.Convert.ToChar(strValues[9]);
                                        nExpiryDate = System.Convert.ToInt32(strValues[6]);
                                        if (f_nContractType > 0)
                                        {
                                            string strName = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The SortedList keys are expiry dates, and each value
                                            // array holds the token number at index 0 and the
                                            // asset code at index 1. Selection replaces expiry,
                                            // token and asset code together.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strName, nInstrType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    // Worked example: under expiry key 300 with value
                                                    // {41, 7}, FIRST sets expiry 300, token 41 and asset
                                                    // code 7. The strike, identifier and option type
                                                    // stay as read.
                                                    nTokenNumber = System.Convert.ToInt32(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                    nAssetCode = System.Convert.ToInt32(((object[])objSortedList[nExpiryDate])[1].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    nTokenNumber = System.Convert.ToInt32(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                    nAssetCode = System.Convert.ToInt32(((object[])objSortedList[nExpiryDate])[1].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    nTokenNumber = System.Convert.ToInt32(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                    nAssetCode = System.Convert.ToInt32(((object[])objSortedList[nExpiryDate])[1].ToString());
                                                }
                                            }
                                        }

                                        // Casting the option type char to byte keeps its low eight
                                        // bits, which leaves an ASCII character unchanged.
                                        if (-1 == CNMCEFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrType, nTokenNumber, nAssetCode, btSymbol, nExpiryDate, nStrikePrice, bcUniqueIdentifierFuture, (byte)cOptionType, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                            }

                            break;
                        }
                    #endregion

                    #region GBOT
                    case (byte)CCommonConstants.TOKEN_GBOT:
                        {
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.GBOTPacketType.GBOT_TOUCHLINE:
                                    {
                                        int nInstrumentType = 0, nAssetCode = 0, nTokenNumber = 0, nExpiryDate = 0;
                                        byte[] btSymbol;
                                        btSymbol = null;


                                        // GBOT touchline layout: [2] instrument type, [3] asset
                                        // code (also the default expiry), [4] token number, [5]
                                        // strike price, [6] symbol.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        nExpiryDate = nAssetCode = System.Convert.ToInt32(strValues[3]);
                                        nTokenNumber = System.Convert.ToInt32(strValues[4]);
                                        if (f_nContractType > 0)
                                        {
                                            SortedList objSortedList = new SortedList();
                                            // The lookup by asset code text returns token-number
                                            // keys with the expiry at index 0 of each value, so
                                            // token and expiry are replaced as a pair.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, nAssetCode.ToString(), ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        // The strike and symbol are read from the key after the
                                        // selection and are not affected by it.
                                        int nStrikePrice = System.Convert.ToInt32(strValues[5]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[6]);
                                        if (-1 == CGBOTFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, nExpiryDate, nTokenNumber, nStrikePrice, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }

                            }

                            break;
                        }
                    #endregion

                    #region BFX
                    case (byte)CCommonConstants.TOKEN_BFX:
                        {
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.BFXPacketType.BFX_TOUCHLINE:
                                    {
                                        int nInstrumentType = 0, nAssetCode = 0, nTokenNumber = 0, nExpiryDate = 0;
                                        byte[] btSymbol;
                                        btSymbol = null;


                                        // BFX touchline layout matches GBOT: [2] instrument type,
                                        // [3] asset code and default expiry, [4] token, [5]
                                        // strike, [6] symbol.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        nExpiryDate = nAssetCode = System.Convert.ToInt32(strValues[3]);
                                        nTokenNumber = System.Convert.ToInt32(strValues[4]);
                                        if (f_nContractType > 0)
                                        {
                                            SortedList objSortedList = new SortedList();
                                            // Token-keyed lookup by asset code text. For example,
                                            // token keys 100 and 120 give SECOND token 120 and the
                                            // expiry stored with it.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, nAssetCode.ToString(), ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    nExpiryDate = System.Convert.ToInt32(((object[])objSortedList[nTokenNumber])[0].ToString());
                                                }
                                            }
                                        }

                                        int nStrikePrice = System.Convert.ToInt32(strValues[5]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[6]);
                                        // The BFX key is built from the selected or original token
                                        // and expiry plus the strike and symbol from the key.
                                        if (-1 == CBFXFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, nExpiryDate, nTokenNumber, nStrikePrice, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }
                            }

                            break;
                        }
                    #endregion

                    #region USE
                    case (byte)CCommonConstants.TOKEN_USE:
                        {
                            // USE reads one layout for any packet type: [2] instrument type, [3]
                            // token number, [4] instrument name, [5] underlying, [6] expiry, [7]
                            // strike price, [8] symbol.
                            int nInstrumentType = 0, nExpiryDate = 0, nTokenNumber = 0, nStrikePrice = 0;
                            byte[] btSymbol, btInstrumentName, btUnderlying;


                            nInstrumentType = System.Convert.ToInt32(strValues[2]);
                            nTokenNumber = System.Convert.ToInt32(strValues[3]);
                            nExpiryDate = System.Convert.ToInt32(strValues[6]);
                            if (f_nContractType > 0)
                            {
                                SortedList objSortedList = new SortedList();
                                // The raw text of field [5], with no trimming, is the lookup
                                // argument. The list's keys are expiry dates, and only nExpiryDate
                                // is replaced.
                                m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strValues[5], ref objSortedList);
                                if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                {
                                    if (objSortedList.Count > 0)
                                    {
                                        nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                    }
                                }
                                else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                {
                                    if (objSortedList.Count > 1)
                                    {
                                        nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                    }

                                }
                                else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                {
                                    if (objSortedList.Count > 2)
                                    {
                                        nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                    }
                                }
                            }

                            // The strike, symbol, instrument name and underlying are read after
                            // the selection, straight from the key.
                            nStrikePrice = System.Convert.ToInt32(strValues[7]);
                            btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[8]);
                            btInstrumentName = System.Text.Encoding.ASCII.GetBytes(strValues[4]);
                            btUnderlying = System.Text.Encoding.ASCII.GetBytes(strValues[5]);
                            // The USE key is built through CBCXFAOMarketPictureDetail, combining
                            // the token from field [3] with the possibly replaced expiry.
                            if (-1 == CBCXFAOMarketPictureDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, nTokenNumber, btSymbol, btInstrumentName, btUnderlying, nExpiryDate, nStrikePrice, ref f_strKey))
                            {
                                f_strKey = "";
                            }
                            break;
                        }
                    #endregion

                    #region DCE
                    case (byte)CCommonConstants.TOKEN_DCE:
                        {
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.DCEPacketType.DCE_TOUCHLINE:
                                    {
                                        int nInstrumentType = 0, nExpiryDate = 0;
                                        byte[] btSymbol;
                                        btSymbol = null;


                                        // DCE touchline layout: [2] instrument type, [3] symbol.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        btSymbol = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                                        if (f_nContractType > 0)
                                        {
                                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                            SortedList objSortedList = new SortedList();
                                            // The SortedList keys are expiry dates, and index 0 of
                                            // each value holds the symbol that replaces btSymbol.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strSymbol, nInstrumentType, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nExpiryDate = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    btSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }

                                        // The DCE key is built from the instrument type and the
                                        // possibly replaced symbol.
                                        if (-1 == CDCEFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btSymbol, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }
                                        break;
                                    }

                            }

                            break;
                        }
                    #endregion

                    #region ACE
                    case (byte)CCommonConstants.TOKEN_ACE:
                        {
                            switch (btPacketType)
                            {
                                case (byte)CCommonConstants.ACEPacketType.ACE_TOUCHLINE:
                                    {
                                        int nInstrumentType = 0, nTokenNumber = 0;
                                        byte[] btExpName, btUnderlying;
                                        btExpName = null;
                                        // ACE touchline layout: [2] instrument type, [3] name, [4]
                                        // underlying.
                                        nInstrumentType = System.Convert.ToInt32(strValues[2]);
                                        btExpName = System.Text.Encoding.ASCII.GetBytes(strValues[3]);
                                        btUnderlying = System.Text.Encoding.ASCII.GetBytes(strValues[4]);
                                        // Both strings are computed before the contract type
                                        // check. strName therefore starts as the
                                        // RemoveTrailingNullChar form of field [3] whether or not
                                        // a contract is selected.
                                        string strUnderlying = CCommonFunctions.RemoveTrailingNullChar(btUnderlying);
                                        string strName = CCommonFunctions.RemoveTrailingNullChar(btExpName);
                                        // The list is created outside the guard but filled only
                                        // when a contract type above zero is given.
                                        SortedList objSortedList = new SortedList();

                                        if (f_nContractType > 0)
                                        {
                                            // The lookup is by trimmed underlying. Its keys are
                                            // token numbers, and index 0 of each value holds the
                                            // name text for that contract.
                                            m_objfrmPortfolio_m_eventGetExpiry(btTokenNumber, btPacketType, strUnderlying, ref objSortedList);
                                            if (f_nContractType == (int)CCommonConstants.ContractType.FIRST)
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    // Worked example: with token keys 6 and 9, SECOND
                                                    // sets strName to the name stored under 9, and THIRD
                                                    // keeps the trimmed original name.
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(0));
                                                    strName = ((object[])objSortedList[nTokenNumber])[0].ToString();
                                                }
                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.SECOND)
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(1));
                                                    strName = ((object[])objSortedList[nTokenNumber])[0].ToString();
                                                }

                                            }
                                            else if (f_nContractType == (int)CCommonConstants.ContractType.THIRD)
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nTokenNumber = System.Convert.ToInt32(objSortedList.GetKey(2));
                                                    strName = ((object[])objSortedList[nTokenNumber])[0].ToString();
                                                }
                                            }
                                            // The name is re-encoded whenever a contract type is
                                            // given, even when the list was too short. In that
                                            // case btExpName becomes the RemoveTrailingNullChar
                                            // form of field [3] rather than its raw bytes.
                                            btExpName = System.Text.Encoding.ASCII.GetBytes(strName);
                                        }

                                        // The ACE key is built from the instrument type, the name
                                        // bytes and the underlying exactly as read from field [4].
                                        if (-1 == CACEFAOTouchlineDetail.CreateKey(btTokenNumber, btPacketType, nInstrumentType, btExpName, btUnderlying, ref f_strKey))
                                        {
                                            f_strKey = "";
                                        }

                                        break;
                                    }
                            }
                            break;
                        }
                        #endregion
                }

            }
            catch (Exception objException)
            {
                // Every exception raised while parsing, looking up or building a key ends here.
                // Only its message is logged under this method's name, and f_strKey is not reset
                // by this handler.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "ProcessContractTypeAndGenerateKey()", objException.Message,
                                (short)CCommonConstants.TRACE_LEVEL);

                return -1;
            }
            // Reached after every handled or unmatched token, including cases where CreateKey
            // failed and the key was emptied, so 0 does not by itself mean a key was built.
            return 0;
        }
    }
}
