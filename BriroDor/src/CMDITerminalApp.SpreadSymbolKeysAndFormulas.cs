using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using TickerPlant_NSE;
using TickerPlant_Global;
using TickerPlant_MCX;
using TickerPlant_NCDEX;

using TickerPlant_UI;
using TickerPlant_Common;
using TordaVia;
using TorveZo;
using TickerPlant_CCIL;

using TickerPlant_BSE;
using TickerPlant_NCX;

using TickerPlant_ICEX;

using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_Tullett;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;
using NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_AgriWatch;
using SelveLor;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using DalvaRix;

using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_MutualFund;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_ACE;
using System.Data;
using System.Data.OleDb;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {

        #region Spread Symbol Methods
        /// <summary>
        /// Rebuilds one spread symbol that has an entry in m_objSpreadSymbolCount: it asks the
        /// server to drop the symbol's subscription, shows the symbol with all five columns at
        /// zero, then runs CheckSpreadSymbolIntegrity and CheckAndAddSpreadSymbol to set it up
        /// again. Symbols without a count entry are ignored. The steps run in order, and the first
        /// one that returns -1 is logged and ends the method.
        /// </summary>
        public void DeleteAndReapplySpreadSymbol(string f_strSpreadSymbol)
        {
            // An exception from any step is logged by the catch below without calling
            // RestoreSpreadSymbolCount.
            try
            {


                if (m_objSpreadSymbolCount.Count > 0 && m_objSpreadSymbolCount.Contains(f_strSpreadSymbol))
                {
                    // The count is saved before it is overwritten, so that each exit below can put
                    // it back; Convert.ToInt32 turns the boxed Hashtable value into an int.
                    int nHarmonyCount = Convert.ToInt32(m_objSpreadSymbolCount[f_strSpreadSymbol]);

                    // The count is set to 1 before the delete and re-add steps. On each early
                    // return and at the normal end, the saved value is written back through
                    // RestoreSpreadSymbolCount. Example: a count of 3 reads 1 during the steps and
                    // is written back as 3 afterwards, as long as the entry still exists.
                    m_objSpreadSymbolCount[f_strSpreadSymbol] = 1;

                    // The deletion request takes a list of keys; here it carries exactly one, the
                    // key built from this symbol.
                    ArrayList lSpreadInDeleteSubscriptionList = new ArrayList();

                    // The ASCII bytes of the name are used twice: as input for the server key and
                    // as the symbol field of the blank display record below.
                    byte[] bufSpreadSymbol = System.Text.Encoding.ASCII.GetBytes(f_strSpreadSymbol);





                    // Filled through ref by SpreadSymbolCreateKey.
                    string strSpreadSymbolKey = "";

                    // The server request is keyed by the key built from the symbol bytes, not by
                    // the symbol name itself. If the key cannot be built, nothing is deleted and
                    // the saved count is put back.
                    if (-1 == CSpreadSymbolTouchlineInfo.SpreadSymbolCreateKey(bufSpreadSymbol, ref strSpreadSymbolKey))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, "DeleteAndReapplySpreadSymbol()", "CSpreadSymbolTouchlineInfo.SpreadSymbolCreateKey() Failed", 45);
                        RestoreSpreadSymbolCount(f_strSpreadSymbol, nHarmonyCount);
                        return;
                    }

                    lSpreadInDeleteSubscriptionList.Add(strSpreadSymbolKey);


                    //send deletion request to the TP_Server
                    if (-1 == ProcessSpreadSymbolDelBCastRequest(lSpreadInDeleteSubscriptionList, 1))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "DeleteAndReapplySpreadSymbol()", " ProcessBCXFAODelBCastRequest() Failed.", 45);
                        RestoreSpreadSymbolCount(f_strSpreadSymbol, nHarmonyCount);
                        return;

                    }

                    //on deletion of the spread symbol add the symbol name in the market watch with zero details

                    Tickerplant_SpreadSymbol.CTickerPlantTickerSpreadInfo objSpreadSymbolDataInfo = new CTickerPlantTickerSpreadInfo();

                    // The header fields match those set in PushDataToSpreadSymbolCalculation, so
                    // this record goes through the same store and send calls as a computed spread
                    // update. Only the five zero columns and the zero timestamp differ.
                    objSpreadSymbolDataInfo.m_objTickerPlantMsgHeader.m_nSegmentId = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
                    objSpreadSymbolDataInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    objSpreadSymbolDataInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                    objSpreadSymbolDataInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 0;

                    // BlockCopy copies just the name bytes into m_btSpreadSymbol. The array has to
                    // be at least as long as the name; otherwise an ArgumentException is thrown
                    // and caught by the outer catch.
                    Buffer.BlockCopy(bufSpreadSymbol, 0, objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol, 0, bufSpreadSymbol.Length);
                    objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn1 = 0;
                    objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn2 = 0;
                    objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn3 = 0;
                    objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn4 = 0;
                    objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn5 = 0;

                    // The zero record is first stored in m_objSpreadSymbolDataInfo and then sent
                    // to every active window, the same store-then-send order used for live
                    // results.
                    if (-1 == m_objSpreadSymbolDataInfo.AddorUpdateSpreadSymbolDetail(objSpreadSymbolDataInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " DeleteAndReapplySpreadSymbol()", " AddorUpdateSpreadSymbolDetail() Failed .", 45);
                        RestoreSpreadSymbolCount(f_strSpreadSymbol, nHarmonyCount);
                        return;
                    }



                    // The spread record is passed on as its CGeneralMessage base type, which is
                    // what SendMarketWatchDataToAllActiveWindows takes.
                    CGeneralMessage objGeneralMessage = objSpreadSymbolDataInfo;
                    if (-1 == SendMarketWatchDataToAllActiveWindows(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " DeleteAndReapplySpreadSymbol()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BSE_EQ_MARKET_PICTURE_MSG_CODE>.", 45);
                        RestoreSpreadSymbolCount(f_strSpreadSymbol, nHarmonyCount);
                        return;
                    }

                    // Re-adding only starts once the blank row has been sent.
                    // CheckSpreadSymbolIntegrity and CheckAndAddSpreadSymbol run after the count
                    // was set to 1.
                    if (-1 == CheckSpreadSymbolIntegrity(f_strSpreadSymbol))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "DeleteAndReapplySpreadSymbol()", "CheckSpreadSymbolIntegrity() Failed", 45);
                        RestoreSpreadSymbolCount(f_strSpreadSymbol, nHarmonyCount);
                        return;
                    }

                    if (-1 == CheckAndAddSpreadSymbol(f_strSpreadSymbol))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "DeleteAndReapplySpreadSymbol()", "CheckAndAddSpreadSymbol() Failed", 45);
                        RestoreSpreadSymbolCount(f_strSpreadSymbol, nHarmonyCount);
                        return;
                    }
                    // The normal end also restores the saved count, so the symbol keeps the value
                    // it had before the rebuild.
                    RestoreSpreadSymbolCount(f_strSpreadSymbol, nHarmonyCount);

                }

            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "DeleteAndReapplySpreadSymbol()", e.Message, 45);
            }
        }

        /// <summary>
        /// Writes a saved count back only if the symbol still has an entry. An entry removed while
        /// the rebuild ran, for example by DeleteSpreadSymbol or
        /// GetSpreadSymbolKeycollectionForIntegrity, is therefore not created again.
        /// </summary>
        private void RestoreSpreadSymbolCount(string f_strSpreadSymbol, int f_nCount)
        {
            if (m_objSpreadSymbolCount.Contains(f_strSpreadSymbol))
            {
                m_objSpreadSymbolCount[f_strSpreadSymbol] = f_nCount;
            }
        }

        /// <summary>
        /// Removes a spread symbol from the shared tables. For each of its scrip details whose
        /// key-with-message-type is in the symbol's key list, the symbol is taken out of that key's
        /// list of users in m_objKeySpreadsymbolsHash. The symbol's own entries in the details,
        /// keys and count tables are then dropped. Hashtable.Remove on a missing key does nothing.
        /// </summary>
        public void DeleteSpreadSymbol(string f_strSpreadSymbol)
        {
            try
            {
                // The unlinking pass needs the symbol's key list, so it runs only when
                // m_objSpreadsymbolKeysHash has an entry; the removals after this block run either
                // way.
                if (m_objSpreadsymbolKeysHash.Contains(f_strSpreadSymbol))
                {
                    SpreadSymbolDetails objSpreadSymbolDetails = (SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol];
                    // Key details are keyed by upper-case chart title, with
                    // CSpreadSymbolScripDetails values as built in LoadKeys.
                    Hashtable objSpreadSymbolKeyDetails = objSpreadSymbolDetails.KeyDetailshashtable;

                    ArrayList lstScrips = (ArrayList)m_objSpreadsymbolKeysHash[f_strSpreadSymbol];


                    IDictionaryEnumerator objIdic = objSpreadSymbolKeyDetails.GetEnumerator();

                    while (objIdic.MoveNext())
                    {
                        CSpreadSymbolScripDetails objCSpreadSymbolScripDetails = (CSpreadSymbolScripDetails)objIdic.Value;

                        // Only details whose key-with-message-type is in the symbol's key list,
                        // which FillReqdHashTables fills, are unlinked; a title that never
                        // appeared in a formula has no link to undo.
                        if (lstScrips.Contains(objCSpreadSymbolScripDetails.m_strKeyWithMsgType))
                        {
                            if (m_objKeySpreadsymbolsHash.Contains(objCSpreadSymbolScripDetails.m_strKey))
                            {
                                // This is the list stored in the table, so Remove changes it in
                                // place, and the write-back in the next branch stores the same
                                // object again.
                                ArrayList lstSpreadSymbols = (ArrayList)(m_objKeySpreadsymbolsHash[objCSpreadSymbolScripDetails.m_strKey]);
                                lstSpreadSymbols.Remove(f_strSpreadSymbol);
                                // A key with no remaining users is removed entirely, so
                                // PushDataToSpreadSymbolCalculation no longer finds it. Example: a
                                // key used by two symbols keeps one user after the first delete
                                // and disappears after the second.
                                if (lstSpreadSymbols.Count > 0)
                                {
                                    m_objKeySpreadsymbolsHash[objCSpreadSymbolScripDetails.m_strKey] = lstSpreadSymbols;
                                }
                                else
                                {
                                    m_objKeySpreadsymbolsHash.Remove(objCSpreadSymbolScripDetails.m_strKey);
                                }
                            }
                        }
                    }

                }

                // Removing the key-list entry does not change the ArrayList object itself. That is
                // why GetSpreadSymbolKeycollectionForIntegrity can hand the list out and still
                // call this method.
                m_objSpreadSymbolHashtable.Remove(f_strSpreadSymbol);
                m_objSpreadsymbolKeysHash.Remove(f_strSpreadSymbol);

                // The count entry is removed and the removal is written to the log.
                if (m_objSpreadSymbolCount.Contains(f_strSpreadSymbol))
                {
                    m_objSpreadSymbolCount.Remove(f_strSpreadSymbol);
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " DeleteSpreadSymbol()", "Not removed from Count Hashtable ", 45);
                }





            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " DeleteSpreadSymbol()", e.Message.ToString(), 45);
            }
        }

        /// <summary>
        /// Returns through f_objArraylist the key-with-message-type strings a spread symbol depends
        /// on, and returns 0 on success or -1 on failure. If the symbol has both a count entry and
        /// loaded details, the stored list is returned as it is. Otherwise the symbol's file is
        /// read, its formulas are rewritten for near, next and far contracts, and links are built
        /// to collect the key list. DeleteSpreadSymbol then removes the symbol again, leaving only
        /// the returned list.
        /// </summary>
        public short GetSpreadSymbolKeycollectionForIntegrity(string f_strSpreadSymbol, ref ArrayList f_objArraylist)
        {
            try
            {
                // Either table lacking the symbol counts as not loaded. A count entry without
                // details is then removed first, so the reload starts with no count.
                if (!(m_objSpreadSymbolCount.Contains(f_strSpreadSymbol)) || !(m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol)))
                {
                    if (m_objSpreadSymbolCount.Contains(f_strSpreadSymbol))
                    {
                        m_objSpreadSymbolCount.Remove(f_strSpreadSymbol);
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " GetSpreadSymbolKeycollectionForIntegrity()", "Not removed from Count Hashtable ", 45);

                    }

                    // ReadSpreadFile is expected to fill m_objSpreadSymbolHashtable for the
                    // symbol; a -1 from it ends the method before any formula is touched.
                    if (-1 == ReadSpreadFile(f_strSpreadSymbol))
                    {
                        return -1;
                    }

                    // m_objNearhashtable holds the contract renames collected by LoadKeys. It is
                    // cleared after the rewrites and before each -1 return here, so renames from
                    // one symbol are not applied to the next.
                    if (m_objNearhashtable.Count > 0)
                    {
                        // The ref points at the Formula field of the SpreadSymbolDetails object
                        // stored in the table, so the rewritten text is saved in place. The five
                        // formulas are handled in order, and the first failure stops the rest.
                        if (-1 == ChangeFormulaAsPerNear(m_objNearhashtable, ref ((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula1))
                        {
                            m_objNearhashtable.Clear();
                            return -1;
                        }

                        if (-1 == ChangeFormulaAsPerNear(m_objNearhashtable, ref ((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula2))
                        {
                            m_objNearhashtable.Clear();
                            return -1;
                        }

                        if (-1 == ChangeFormulaAsPerNear(m_objNearhashtable, ref ((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula3))
                        {
                            m_objNearhashtable.Clear();
                            return -1;
                        }
                        if (-1 == ChangeFormulaAsPerNear(m_objNearhashtable, ref ((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula4))
                        {
                            m_objNearhashtable.Clear();
                            return -1;
                        }

                        if (-1 == ChangeFormulaAsPerNear(m_objNearhashtable, ref ((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula5))
                        {
                            m_objNearhashtable.Clear();
                            return -1;
                        }
                        m_objNearhashtable.Clear();
                    }

                    // Linking runs only if the symbol is now in the details table; otherwise
                    // f_objArraylist is left as passed in.
                    if (m_objSpreadSymbolHashtable.Count > 0 && m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                    {
                        // Each of the five formulas adds links for the titles it contains, and the
                        // symbol's key list collects them without duplicates.
                        FillReqdHashTables(((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula1, f_strSpreadSymbol);

                        FillReqdHashTables(((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula2, f_strSpreadSymbol);

                        FillReqdHashTables(((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula3, f_strSpreadSymbol);

                        FillReqdHashTables(((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula4, f_strSpreadSymbol);

                        FillReqdHashTables(((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula5, f_strSpreadSymbol);

                        if (m_objSpreadsymbolKeysHash.Contains(f_strSpreadSymbol))
                        {
                            // The list reference is taken before DeleteSpreadSymbol removes the
                            // table entry. The caller therefore keeps the collected keys while the
                            // shared tables are left without this symbol.
                            f_objArraylist = (ArrayList)m_objSpreadsymbolKeysHash[f_strSpreadSymbol];
                            DeleteSpreadSymbol(f_strSpreadSymbol);
                        }

                    }
                }
                else
                {
                    // A loaded symbol gets its stored list back directly; if the keys table has no
                    // entry for it, the Hashtable indexer gives null.
                    f_objArraylist = (ArrayList)m_objSpreadsymbolKeysHash[f_strSpreadSymbol];
                }
                return 0;
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " GetSpreadSymbolKeycollectionForIntegrity()", e.Message.ToString(), 45);
                return -1;
            }

        }

        /// <summary>
        /// Parses one key entry of a spread symbol and stores the resulting scrip details in the
        /// symbol's SpreadSymbolDetails, creating the details with empty formulas when the symbol
        /// is new. The entry is split on ';' into key-with-message-type, chart title, an optional
        /// contract type and an optional data type. An empty string or fewer than two parts leaves
        /// the tables unchanged and still returns 0. For a positive contract type, the key and
        /// title are regenerated and the rename is recorded in m_objNearhashtable.
        /// </summary>
        public short LoadKeys(string f_strKey, string f_strSpreadSymbol)
        {
            try
            {
                Hashtable objKeyDetailsHashtable = new Hashtable();
                SpreadSymbolDetails objSpreadSymbolInfo = new SpreadSymbolDetails();
                objSpreadSymbolInfo.KeyDetailshashtable = new Hashtable();
                objSpreadSymbolInfo.Formula1 = "";
                objSpreadSymbolInfo.Formula2 = "";
                objSpreadSymbolInfo.Formula3 = "";
                objSpreadSymbolInfo.Formula4 = "";
                objSpreadSymbolInfo.Formula5 = "";

                // An existing symbol keeps its formulas and key details; this call only adds to
                // them.
                if (m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                {
                    objSpreadSymbolInfo = (SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol];

                    objKeyDetailsHashtable = ((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).KeyDetailshashtable;
                }

                if (f_strKey != "")
                {
                    string[] strKeyinfo = f_strKey.Split(';');

                    if (strKeyinfo.Length > 1)
                    {
                        int nContractType = 0;
                        // Example: "5|1234|1|X;GOLD;2;3" splits into four parts, giving contract
                        // type 2 and data type 3, which maps to "BID". Missing parts keep contract
                        // type 0 and data type 1. A non-numeric part makes Convert.ToInt32 throw,
                        // which the catch handles.
                        if (strKeyinfo.Length > 2)
                        {
                            nContractType = Convert.ToInt32(strKeyinfo[2]);
                        }

                        int nDatatypeValue = 1;
                        string strDataType = "";
                        if (strKeyinfo.Length > 3)
                        {
                            nDatatypeValue = Convert.ToInt32(strKeyinfo[3]);
                        }

                        // Data type codes: 1 LTP, 2 LTY, 3 BID, 4 ASK, 5 BID YIELD, 6 ASK YIELD;
                        // any other code leaves the suffix empty.
                        switch (nDatatypeValue)
                        {
                            case 1:
                                strDataType = "LTP";
                                break;
                            case 4:
                                strDataType = "ASK";
                                break;
                            case 3:
                                strDataType = "BID";
                                break;
                            case 2:
                                strDataType = "LTY";
                                break;
                            case 5:
                                strDataType = "BID YIELD";
                                break;
                            case 6:
                                strDataType = "ASK YIELD";
                                break;
                        }

                        string strKeyWithMsg = strKeyinfo[0];
                        // Collapsing double spaces here matches what ChangeFormulaAsPerNear does
                        // to formulas, so titles and formula text compare with the same spacing.
                        string strChartTitlename = strKeyinfo[1].Replace("  ", " ");
                        // The plain key drops the message-type field; for example, "5|1234|1|X"
                        // gives "5|1234|X".
                        string strKey = GetKeyFromKeyWithMsgType(strKeyWithMsg);
                        string strChartTitle = "";

                        if (nContractType > 0)
                        {
                            
                            // ProcessContractTypeAndGenerateKey may replace strKey through ref. An
                            // empty result sends control to the else branch, which falls back to
                            // the key and title from the entry.
                            ProcessContractTypeAndGenerateKey(nContractType, ref strKey);
                            if (strKey != "")
                            {
                                // A new key-with-message-type is built from the regenerated key,
                                // so both key fields of the scrip details come from it.
                                strKeyWithMsg = GetKeyWithMsgCode(strKey);
                                GetSymbolInfoforChart(strKey, ref strChartTitle);

                                // Operator characters and brackets are stripped from the fetched
                                // title, so the title can stand as one name inside a formula.
                                // Example: "GOLD-M (JAN)" becomes "GOLDM JAN".
                                strChartTitle = strChartTitle.Replace("-", "");
                                strChartTitle = strChartTitle.Replace("+", "");
                                strChartTitle = strChartTitle.Replace("*", "");
                                strChartTitle = strChartTitle.Replace("/", "");
                                strChartTitle = strChartTitle.Replace(".", "");
                                strChartTitle = strChartTitle.Replace("%", "");
                                strChartTitle = strChartTitle.Replace("^", "");
                                strChartTitle = strChartTitle.Replace("&", "");
                                strChartTitle = strChartTitle.Replace("|", "");
                                strChartTitle = strChartTitle.Replace("~", "");
                                strChartTitle = strChartTitle.Replace("(", "");
                                strChartTitle = strChartTitle.Replace(")", "");
                                strChartTitle = strChartTitle.Replace("  ", " ");
                                strChartTitle = strChartTitle.ToUpper();


                                if (strChartTitle != "")
                                {
                                    if (strChartTitle.Contains("-"))
                                    {
                                        strChartTitle = strChartTitle.Replace("-", "");
                                    }

                                    // The data type is appended after a space, so "GOLDM JAN" with
                                    // type 3 becomes "GOLDM JAN BID". Any double space is then
                                    // deleted outright, not collapsed.
                                    strChartTitle = strChartTitle + " " + strDataType;
                                    strChartTitle = strChartTitle.Replace("  ", "");
                                }
                                else
                                {
                                    // When GetSymbolInfoforChart gives no title, the title from
                                    // the entry is used.
                                    strChartTitle = strChartTitlename;
                                    strChartTitle = strChartTitle.Replace("  ", "");
                                }
                            }
                            else
                            {
                                strKey = GetKeyFromKeyWithMsgType(strKeyWithMsg);
                                strChartTitle = strChartTitlename;
                            }


                            // m_objNearhashtable maps each contract type to a table of given title
                            // to generated title. For an existing contract type, a title already
                            // present keeps its first mapping.
                            if (!m_objNearhashtable.Contains(nContractType))
                            {
                                Hashtable Contractname = new Hashtable();
                                Contractname.Add(strChartTitlename, strChartTitle);

                                m_objNearhashtable.Add(nContractType, Contractname);

                                // From here on, the generated title in upper case is what the key
                                // details are keyed by, so formulas must be rewritten to it before
                                // FillReqdHashTables can match them.
                                strChartTitlename = strChartTitle.ToUpper();
                            }
                            else
                            {
                                Hashtable hsnearname = (Hashtable)m_objNearhashtable[nContractType];

                                if (!(hsnearname.ContainsKey(strChartTitlename)))
                                {
                                    hsnearname.Add(strChartTitlename, strChartTitle);
                                }
                                m_objNearhashtable[nContractType] = hsnearname;

                                strChartTitlename = strChartTitle.ToUpper();
                            }





                        }



                        CSpreadSymbolScripDetails objCSpreadSymbolScripDetails = new CSpreadSymbolScripDetails();

                        objCSpreadSymbolScripDetails.m_strChartTitle = strChartTitlename.Replace("  ", " ").ToUpper();
                        objCSpreadSymbolScripDetails.m_strKeyWithMsgType = strKeyWithMsg;
                        objCSpreadSymbolScripDetails.m_strKey = strKey;
                        objCSpreadSymbolScripDetails.m_nContractType = nContractType;
                        objCSpreadSymbolScripDetails.m_nTypeOfData = nDatatypeValue;

                        // Titles are unique per symbol: a second entry with the same upper-case
                        // title is ignored, and the first one stays.
                        if (!objKeyDetailsHashtable.Contains(strChartTitlename.ToUpper()))
                        {
                            objKeyDetailsHashtable.Add(strChartTitlename.ToUpper(), objCSpreadSymbolScripDetails);
                        }


                        // For an existing symbol, objKeyDetailsHashtable is the stored table, so
                        // this assignment and the indexer write store the same objects again. For
                        // a new symbol, they add its first entry.
                        objSpreadSymbolInfo.KeyDetailshashtable = objKeyDetailsHashtable;

                        if (!m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                        {
                            m_objSpreadSymbolHashtable.Add(f_strSpreadSymbol, objSpreadSymbolInfo);
                        }
                        else
                        {
                            m_objSpreadSymbolHashtable[f_strSpreadSymbol] = objSpreadSymbolInfo;
                        }
                    }
                }

                return 0;

            }
            catch (System.Exception e)
            {
                // On any exception, the whole symbol is dropped from the details table, including
                // entries added by earlier calls.
                if (m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                {
                    m_objSpreadSymbolHashtable.Remove(f_strSpreadSymbol);
                }
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " FillReqdHashTables()", e.Message.ToString(), 45);
                return -1;
            }

        }

        /// <summary>
        /// Removes the third '|' field, the message type, from a key. Example: "5|1234|1|A|B"
        /// becomes "5|1234|A|B", and "5|1234|1" becomes "5|1234". A string without '|' comes back
        /// followed by "|".
        /// </summary>
        public string GetKeyFromKeyWithMsgType(string f_strKeyWithMsgType)
        {
            string strKey = "";

            string strKeyWithMsg = f_strKeyWithMsgType;
            string[] strKeyInfo = (strKeyWithMsg.Split('|'));
            string strExchgSeg = "", strTokenId = "";
            string strRestOfKey = "";

            for (int nIndex = 0; nIndex < strKeyInfo.Length; nIndex++)
            {
                if (nIndex == 0)
                {
                    strExchgSeg = strKeyInfo[nIndex];
                }
                else if (nIndex == 1)
                {
                    strTokenId = strKeyInfo[nIndex];
                }
                else if (nIndex == 2)
                {

                }
                else
                {
                    strRestOfKey = strRestOfKey + "|" + strKeyInfo[nIndex];
                }
            }


            // Each rest part already carries its leading '|', so only one separator is added
            // between segment and token.
            strKey = strExchgSeg + "|" + strTokenId + strRestOfKey;

            return strKey;
        }

        /// <summary>
        /// Inserts an instrument type as the third field of a key, the reverse of
        /// GetKeyFromKeyWithMsgType. Example: "5|1234|A" becomes "5|1234|n|A", where n is what
        /// GetMsgCode returns for segment 5 and token 1234. Any message type other than 2 uses code
        /// 1.
        /// </summary>
        private string GetKeyWithMsgCode(string f_strKey, int f_nMsgType = 1)
        {
            string strKey = f_strKey;
            string[] strKeyInfo = (strKey.Split('|'));
            string strExchgSeg = "", strTokenId = "";
            string strRestOfKey = "";
            int nMsgCode = 1;

            switch (f_nMsgType)
            {
                case 1:
                    nMsgCode = 1;
                    break;
                case 2:
                    nMsgCode = 2;
                    break;
            }

            // Unlike GetKeyFromKeyWithMsgType, every field from index 2 on is kept in the rest of
            // the key.
            for (int nIndex = 0; nIndex < strKeyInfo.Length; nIndex++)
            {
                if (nIndex == 0)
                {
                    strExchgSeg = strKeyInfo[nIndex];
                }
                else if (nIndex == 1)
                {
                    strTokenId = strKeyInfo[nIndex];
                }
                else
                {
                    strRestOfKey = strRestOfKey + "|" + strKeyInfo[nIndex];
                }
            }


            int nInstType = 0;
            // Segment and token must be numeric. Otherwise Convert.ToInt32 throws FormatException,
            // and since this method has no catch, the exception reaches the caller.
            GetMsgCode(Convert.ToInt32(strExchgSeg), Convert.ToInt32(strTokenId), nMsgCode, ref nInstType);

            string strKeyWithMsgCode = strExchgSeg + "|" + strTokenId + "|" + Convert.ToString(nInstType) + strRestOfKey;

            return strKeyWithMsgCode;
        }


        /// <summary>
        /// Rewrites a formula in place, replacing each given title found in it with its generated
        /// title for the near, next and far contract types, in that order. An empty or null formula
        /// returns 0 untouched. Returns -1 if an exception occurs, and the formula may then be
        /// partly rewritten.
        /// </summary>
        public short ChangeFormulaAsPerNear(Hashtable f_objNearHashtable, ref string f_strFormula)
        {
            try
            {
                if (f_strFormula == null || f_strFormula == "")
                {
                    return 0;
                }
                int nIsDoubleSpace = 0;
                // Double spaces are collapsed so the formula matches the titles stored by
                // LoadKeys. The flag remembers this so the spacing can be put back in the
                // replacements.
                if (f_strFormula.Contains("  "))
                {
                    nIsDoubleSpace = 1;
                    f_strFormula = f_strFormula.Replace("  ", " ");
                }
                // The contract-type constants are converted to int because LoadKeys stores
                // contract types as boxed ints, and a Hashtable key lookup needs the same boxed
                // type.
                if (f_objNearHashtable.ContainsKey(Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEAR_MONTH)) == true)
                {
                    Hashtable f_objkeyinfo = (Hashtable)f_objNearHashtable[(int)CCommonConstants.ContractType.CONTRACT_NEAR_MONTH];

                    IDictionaryEnumerator IDic1 = f_objkeyinfo.GetEnumerator();

                    // Matching is by plain substring in the Hashtable's enumeration order, and
                    // each match is replaced everywhere in the formula.
                    while (IDic1.MoveNext())
                    {
                        if (f_strFormula.Contains(Convert.ToString(IDic1.Key)) == true)
                        {
                            if (nIsDoubleSpace == 1)
                            {
                                string strIDic1Value = Convert.ToString(IDic1.Value);
                                int nValue = strIDic1Value.LastIndexOf(" ");
                                // Restores the double space before the last word of the
                                // replacement. Example: "GOLDM JAN BID" has its last space at
                                // index 9 and becomes "GOLDM JAN  BID". A replacement with no
                                // space gives -1, Insert throws, and the method returns -1.
                                strIDic1Value = strIDic1Value.Insert(nValue, " ");
                                f_strFormula = f_strFormula.Replace(Convert.ToString(IDic1.Key), Convert.ToString(strIDic1Value));
                            }
                            else
                            {
                                f_strFormula = f_strFormula.Replace(Convert.ToString(IDic1.Key), Convert.ToString(IDic1.Value));
                            }

                        }
                    }
                }

                if (f_objNearHashtable.ContainsKey(Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEXT_MONTH)) == true)
                {
                    Hashtable f_objkeyinfo = (Hashtable)f_objNearHashtable[(int)CCommonConstants.ContractType.CONTRACT_NEXT_MONTH];

                    IDictionaryEnumerator IDic2 = f_objkeyinfo.GetEnumerator();

                    while (IDic2.MoveNext())
                    {
                        if (f_strFormula.Contains(Convert.ToString(IDic2.Key)) == true)
                        {
                            if (nIsDoubleSpace == 1)
                            {
                                string strIDic2Value = Convert.ToString(IDic2.Value);
                                int nValue = strIDic2Value.LastIndexOf(" ");
                                strIDic2Value = strIDic2Value.Insert(nValue, " ");

                                f_strFormula = f_strFormula.Replace(Convert.ToString(IDic2.Key), Convert.ToString(strIDic2Value));
                            }
                            else
                            {
                                f_strFormula = f_strFormula.Replace(Convert.ToString(IDic2.Key), Convert.ToString(IDic2.Value));
                            }
                        }
                    }
                }

                if (f_objNearHashtable.ContainsKey(Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_FAR_MONTH)) == true)
                {
                    Hashtable f_objkeyinfo = (Hashtable)f_objNearHashtable[(int)CCommonConstants.ContractType.CONTRACT_FAR_MONTH];

                    IDictionaryEnumerator IDic = f_objkeyinfo.GetEnumerator();

                    while (IDic.MoveNext())
                    {
                        if (f_strFormula.Contains(Convert.ToString(IDic.Key)) == true)
                        {
                            if (nIsDoubleSpace == 1)
                            {
                                string strIDicValue = Convert.ToString(IDic.Value);
                                int nValue = strIDicValue.LastIndexOf(" ");
                                strIDicValue = strIDicValue.Insert(nValue, " ");

                                f_strFormula = f_strFormula.Replace(Convert.ToString(IDic.Key), Convert.ToString(strIDicValue));
                            }
                            else
                            {
                                // In this far-month branch the replacement is upper-cased, unlike
                                // in the near and next branches.
                                f_strFormula = f_strFormula.Replace(Convert.ToString(IDic.Key), Convert.ToString(IDic.Value).ToUpper());
                            }
                        }
                    }
                }

                return 0;
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " ChangeFormulaAsPerNear()", e.Message.ToString(), 45);
                return -1;
            }
        }

        /// <summary>
        /// Links one formula of a symbol to the keys it uses. For each key-details title found as a
        /// substring of the formula, the symbol is added to that key's user list in
        /// m_objKeySpreadsymbolsHash. The key-with-message-type is added to the symbol's list in
        /// m_objSpreadsymbolKeysHash, both without duplicates. An empty formula or an unknown
        /// symbol returns 0 with no change.
        /// </summary>
        public short FillReqdHashTables(string f_strFormula, string f_strSpreadSymbol)
        {
            try
            {
                if (f_strFormula == "" || f_strFormula == null)
                {
                    return 0;
                }

                if (m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                {

                    Hashtable objKeyDetails = ((SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).KeyDetailshashtable;

                    IDictionaryEnumerator ienum = objKeyDetails.GetEnumerator();

                    while (ienum.MoveNext())
                    {
                        // Titles are matched as substrings, so a title contained in a longer title
                        // also links its key when the formula names only the longer one.
                        if (f_strFormula.Contains(Convert.ToString(ienum.Key)) == true)
                        {
                            CSpreadSymbolScripDetails m_CSpreadSymbolScripDetails = (CSpreadSymbolScripDetails)ienum.Value;
                            // m_strKey, which has no message type, is the key that incoming
                            // updates are looked up by in PushDataToSpreadSymbolCalculation.
                            if (!m_objKeySpreadsymbolsHash.ContainsKey(m_CSpreadSymbolScripDetails.m_strKey))
                            {
                                ArrayList objSpreadSymbolList = new ArrayList();
                                objSpreadSymbolList.Add(f_strSpreadSymbol);
                                m_objKeySpreadsymbolsHash.Add(m_CSpreadSymbolScripDetails.m_strKey, objSpreadSymbolList);
                            }
                            else
                            {
                                ArrayList lstSpreadSymbols = (ArrayList)m_objKeySpreadsymbolsHash[m_CSpreadSymbolScripDetails.m_strKey];
                                if (!lstSpreadSymbols.Contains(f_strSpreadSymbol))
                                {
                                    lstSpreadSymbols.Add(f_strSpreadSymbol);
                                }
                                m_objKeySpreadsymbolsHash[m_CSpreadSymbolScripDetails.m_strKey] = lstSpreadSymbols;
                            }

                            // m_strKeyWithMsgType is what DeleteSpreadSymbol checks to decide
                            // which key links to undo.
                            if (!m_objSpreadsymbolKeysHash.ContainsKey(f_strSpreadSymbol))
                            {
                                ArrayList objKeysList = new ArrayList();
                                objKeysList.Add(m_CSpreadSymbolScripDetails.m_strKeyWithMsgType);
                                m_objSpreadsymbolKeysHash.Add(f_strSpreadSymbol, objKeysList);
                            }
                            else
                            {
                                ArrayList lstKeysInfo = (ArrayList)m_objSpreadsymbolKeysHash[f_strSpreadSymbol];
                                if (!lstKeysInfo.Contains(m_CSpreadSymbolScripDetails.m_strKeyWithMsgType))
                                {
                                    lstKeysInfo.Add(m_CSpreadSymbolScripDetails.m_strKeyWithMsgType);
                                }
                                m_objSpreadsymbolKeysHash[f_strSpreadSymbol] = lstKeysInfo;
                            }
                        }
                    }
                }
                return 0;

            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " FillReqdHashTables()", e.Message.ToString(), 45);
                return -1;
            }
        }

        /// <summary>
        /// Called with the key of an incoming update. Every spread symbol that uses that key has
        /// its five formulas re-evaluated, and the results are stored and sent to the market watch
        /// windows. Keys that no symbol uses are ignored.
        /// </summary>
        public void PushDataToSpreadSymbolCalculation(CGeneralMessage f_objGeneralMessage, string f_strKeyInfo)
        {
            try
            {
                if (m_objKeySpreadsymbolsHash.Contains(f_strKeyInfo))
                {
                    ArrayList lstSymbols = (ArrayList)m_objKeySpreadsymbolsHash[f_strKeyInfo];

                    // Symbols are taken by index from the live list in m_objKeySpreadsymbolsHash,
                    // in the order they were linked.
                    for (int nIndex = 0; nIndex < lstSymbols.Count; nIndex++)
                    {
                        // Starts at 0 for each symbol and is passed by ref through all five
                        // evaluations, so the record carries the value nTimeStamp has after the
                        // fifth call.
                        int nTimeStamp = 0;
                        string strSpreadSymbol = lstSymbols[nIndex].ToString();

                        SpreadSymbolDetails objSpreadSymbolDetails = (SpreadSymbolDetails)m_objSpreadSymbolHashtable[strSpreadSymbol];

                        string res1 = EvaluateFormula(objSpreadSymbolDetails.Formula1.ToString(), f_strKeyInfo, objSpreadSymbolDetails.KeyDetailshashtable, ref nTimeStamp);

                        string res2 = EvaluateFormula(objSpreadSymbolDetails.Formula2.ToString(), f_strKeyInfo, objSpreadSymbolDetails.KeyDetailshashtable, ref nTimeStamp);

                        string res3 = EvaluateFormula(objSpreadSymbolDetails.Formula3.ToString(), f_strKeyInfo, objSpreadSymbolDetails.KeyDetailshashtable, ref nTimeStamp);

                        string res4 = EvaluateFormula(objSpreadSymbolDetails.Formula4.ToString(), f_strKeyInfo, objSpreadSymbolDetails.KeyDetailshashtable, ref nTimeStamp);

                        string res5 = EvaluateFormula(objSpreadSymbolDetails.Formula5.ToString(), f_strKeyInfo, objSpreadSymbolDetails.KeyDetailshashtable, ref nTimeStamp);


                        double dCol1 = 0, dCol2 = 0, dCol3 = 0, dCol4 = 0, dCol5 = 0;

                        if (res1 != "")
                        {
                            dCol1 = Convert.ToDouble(res1);
                        }

                        if (res2 != "")
                        {
                            dCol2 = Convert.ToDouble(res2);
                        }

                        if (res3 != "")
                        {
                            dCol3 = Convert.ToDouble(res3);
                        }

                        if (res4 != "")
                        {
                            dCol4 = Convert.ToDouble(res4);
                        }

                        if (res5 != "")
                        {
                            dCol5 = Convert.ToDouble(res5);
                        }

                        Tickerplant_SpreadSymbol.CTickerPlantTickerSpreadInfo objSpreadSymbolDataInfo = new CTickerPlantTickerSpreadInfo();
                        if (m_objSpreadSymbolHashtable.Contains(strSpreadSymbol))
                        {
                            // The record uses the same header values and layout as the zero record
                            // in DeleteAndReapplySpreadSymbol, with the computed columns and
                            // timestamp filled in.
                            byte[] bufSpreadSymbol = System.Text.Encoding.ASCII.GetBytes(strSpreadSymbol);

                            objSpreadSymbolDataInfo.m_objTickerPlantMsgHeader.m_nSegmentId = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
                            objSpreadSymbolDataInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                            objSpreadSymbolDataInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;

                            Buffer.BlockCopy(bufSpreadSymbol, 0, objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol, 0, bufSpreadSymbol.Length);
                            objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn1 = dCol1;
                            objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn2 = dCol2;
                            objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn3 = dCol3;
                            objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn4 = dCol4;
                            objSpreadSymbolDataInfo.m_objTickerPlantTickerSpreadDetail.m_nColumn5 = dCol5;

                            objSpreadSymbolDataInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = nTimeStamp;

                            // A store or send failure returns at once, so the symbols after this
                            // one in the list are not updated for this message.
                            if (-1 == m_objSpreadSymbolDataInfo.AddorUpdateSpreadSymbolDetail(objSpreadSymbolDataInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessMessage()", " AddorUpdateSpreadSymbolDetail() Failed .", 45);
                                return;
                            }


                            CGeneralMessage objGeneralMessage = objSpreadSymbolDataInfo;
                            if (-1 == SendMarketWatchDataToAllActiveWindows(objGeneralMessage))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessMessage()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BSE_EQ_MARKET_PICTURE_MSG_CODE>.", 45);
                                return;
                            }

                        }
                    }

                }

            }
            catch (System.Exception e)
            {

                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " PushDataToSpreadSymbolCalculation()", e.Message.ToString(), 45);
            }
        }

        #endregion Spread Symbol Methods





    }
}
