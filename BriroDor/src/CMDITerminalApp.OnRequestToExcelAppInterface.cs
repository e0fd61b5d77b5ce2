/*
 * Handles Excel-side subscribe and unsubscribe requests that arrive as one key string, choosing a
 * branch by the string's leading prefix and then parsing what is left. Each request is
 * reference-counted in m_objExcelRequestCollection as a list of window handles under a composite
 * key; adding appends this form's handle once, and deleting removes it and drops the key when the
 * list empties. Plain Add and Delete keys are reduced to a system key and tracked with an online
 * flag, while the FWRC1, FWRC2 and FWRC3 kinds parse '|'-separated fields, load per-pair rate
 * tables into shared hashtables on first use and compute or resend values. On the last delete of a
 * kind, per-pair caches are cleared only when no sibling request still uses them, and the
 * broadcast keys recorded as sent for that cache key are then passed back to
 * SendBcastDeleteRequestToServer in one batch.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Net.Sockets;
using System.Collections.Concurrent;


using TickerPlant_UI;
using TickerPlant_Common;

using System.Collections.Generic;



// NSE Full
//News
using Excel = Microsoft.Office.Interop.Excel;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {

        /// <summary>
        /// Takes the whole request text in f_strKey and returns nothing; every effect is on the
        /// form's shared hashtables or on the calls made from each branch. Prefixes are tested in a
        /// fixed order: "Add", "Delete", the formula attribute key, then the FWRC1, FWRC2 and FWRC3
        /// add and delete forms. Text matching none of them does nothing beyond creating
        /// m_objExcelRequestCollection when it is null.
        /// </summary>
        private void OnRequestToExcelAppInterface(String f_strKey)
        {

            // Holds the currency pair in the FWRC branches and the part before '#' in the formula
            // branch; it stays empty in the plain Add and Delete branches.
            string l_strKeyString = "";

            string l_strExcelKeyStr = f_strKey;
            string l_strFWRCTemp = "";

            // Every handle comparison and insertion below uses this value or this.Handle, which
            // are the same window, so all add and remove operations in this method act on this
            // form's own handle.
            int l_intExcelWindowHandle = (int)this.Handle;
            // Starts as a copy of the full request text; the Add and Delete branches turn it into
            // the system key, and the FWRC branches reuse it to hold the pair plus "ME" cache key.
            string l_strtempstring = l_strExcelKeyStr;

            // Only this collection is created on demand; every other table used below must already
            // exist before this method runs.
            if (m_objExcelRequestCollection == null)
            {
                m_objExcelRequestCollection = new Hashtable();
            }
            // A plain Add: the system key derived from the text is the key in
            // m_objExcelRequestCollection and in the online-flag table, while the full stripped
            // text is what ProcessPortfolioInfo receives.
            if (l_strExcelKeyStr.StartsWith("Add"))
            {
                // Replace removes each occurrence of "Add" in the string, not only the leading
                // one, before the system key is extracted.
                l_strtempstring = l_strtempstring.Replace("Add", "");
                int CheckForPropertyInSystemKey = 0;
                // The extraction also writes a flag through its ref argument; this branch does not
                // read it, unlike the Delete branch, which uses it to pick the delete call.
                l_strtempstring = ExctractSystemkeyFromExcelKeywhiledeletion(l_strtempstring, ref CheckForPropertyInSystemKey);
                // The stripped full text is kept apart from the system key because the two are
                // used for different purposes: the table key versus the portfolio request.
                l_strExcelKeyStr = l_strExcelKeyStr.Replace("Add", "");
                // First request for this system key: a new handle list is stored, then the
                // portfolio request is issued exactly once for it.
                if (m_objExcelRequestCollection.Contains(l_strtempstring) == false)
                {
                    List<IntPtr> l_strhandlelist = new List<IntPtr>();
                    l_strhandlelist.Add(this.Handle);
                    m_objExcelRequestCollection.Add(l_strtempstring, l_strhandlelist);
                    // The online flag is 0 while ProcessPortfolioInfo runs and set to 1 only after
                    // it returns, so if that call throws, the handle stays registered and the flag
                    // stays 0.
                    if (!m_objIsReqOnlineHashTable.ContainsKey(l_strtempstring))
                        m_objIsReqOnlineHashTable.Add(l_strtempstring, (short)0);
                    else
                        m_objIsReqOnlineHashTable[l_strtempstring] = (short)0;
                    // ProcessPortfolioInfo takes a list of request texts; here it holds just the
                    // one stripped text, with the system key as the second argument.
                    ArrayList l_objUsercode = new ArrayList();
                    l_objUsercode.Add(l_strExcelKeyStr);
                    ProcessPortfolioInfo(l_objUsercode, l_strtempstring);
                    m_objIsReqOnlineHashTable[l_strtempstring] = (short)1;
                }
                else
                {
                    // The stored list is changed in place; the reassignment that follows stores
                    // the same list reference back under the same key.
                    List<IntPtr> l_strIntptr = (List<IntPtr>)m_objExcelRequestCollection[l_strtempstring];
                    // If this handle is already in the list, the request repeats an existing one
                    // and nothing is called, so the portfolio request is never issued twice for
                    // the same window.
                    if (l_strIntptr.Contains((IntPtr)l_intExcelWindowHandle) == false)
                    {
                        l_strIntptr.Add((IntPtr)l_intExcelWindowHandle);
                        m_objExcelRequestCollection[l_strtempstring] = l_strIntptr;
                        // Same flag sequence as the first-request path: the flag is reset to 0,
                        // the request is sent, and the flag is set to 1 once ProcessPortfolioInfo
                        // returns.
                        if (!m_objIsReqOnlineHashTable.ContainsKey(l_strtempstring))
                            m_objIsReqOnlineHashTable.Add(l_strtempstring, (short)0);
                        else
                            m_objIsReqOnlineHashTable[l_strtempstring] = (short)0;
                        ArrayList l_objUsercode = new ArrayList();
                        l_objUsercode.Add(l_strExcelKeyStr);
                        ProcessPortfolioInfo(l_objUsercode, l_strtempstring);
                        m_objIsReqOnlineHashTable[l_strtempstring] = (short)1;
                    }
                }
            }
            else if (l_strExcelKeyStr.StartsWith("Delete"))
            {
                // A plain Delete: the same prefix stripping as Add, after which the system key
                // finds the handle list to shrink.
                l_strtempstring = l_strtempstring.Replace("Delete", "");
                int CheckForPropertyInSystemKey = 0;
                // The flag written here is overwritten by the second extraction further down, and
                // only that later value picks which delete call runs.
                l_strtempstring = ExctractSystemkeyFromExcelKeywhiledeletion(l_strtempstring, ref CheckForPropertyInSystemKey);
                l_strExcelKeyStr = l_strExcelKeyStr.Replace("Delete", "");
                // An unknown system key, or a list that does not hold this handle, makes the whole
                // Delete a no-op.
                if (m_objExcelRequestCollection.Contains(l_strtempstring))
                {
                    List<IntPtr> l_objRequestCollecion = null;
                    l_objRequestCollecion = (List<IntPtr>)m_objExcelRequestCollection[l_strtempstring];
                    if (l_objRequestCollecion.Contains((IntPtr)l_intExcelWindowHandle))
                    {
                        l_objRequestCollecion.Remove((IntPtr)l_intExcelWindowHandle);
                        m_objExcelRequestCollection[l_strtempstring] = l_objRequestCollecion;
                        // Last handle gone: the request entry and its online flag are dropped
                        // before the ICE and open-interest cleanup below.
                        if (l_objRequestCollecion.Count == 0)
                        {
                            m_objExcelRequestCollection.Remove(l_strtempstring);
                            m_objIsReqOnlineHashTable.Remove(l_strtempstring);
                            // Compares the decimal text of (int)ExcelReqType.ICEOI as a text
                            // prefix of the system key to decide whether an ICE key entry must
                            // also be removed.
                            if (l_strtempstring.StartsWith(((int)(ExcelReqType.ICEOI)).ToString()))
                            {
                                string l_strncdexSymbol = "";
                                int l_intncdexToken = 0;
                                // Only the token written back by this call is used; the symbol it
                                // returns is replaced on the next line by the system key.
                                // l_strExcelKeyStr is passed by ref, so any change the call makes
                                // carries into the lookups below.
                                GetExpiryWithSymbol(ref l_strExcelKeyStr, ref l_intncdexToken, ref l_strncdexSymbol);
                                l_strncdexSymbol = l_strtempstring;
                                // Drops a trailing three-character "\N1", "\N2" or "\N3" and
                                // prefixes the token with "@@". For example, system key "S\N2"
                                // with token 42 gives "42@@S", the form under which the ICE
                                // collection is checked and cleared.
                                if (l_strtempstring.EndsWith("\\N1") || l_strtempstring.EndsWith("\\N2") || l_strtempstring.EndsWith("\\N3"))
                                    l_strncdexSymbol = l_strncdexSymbol.Remove(l_strncdexSymbol.Length - 3);
                                l_strncdexSymbol = l_intncdexToken + "@@" + l_strncdexSymbol;
                                if (m_objExcelICEKeyRequestCollection.ContainsKey(l_strncdexSymbol))
                                    m_objExcelICEKeyRequestCollection.Remove(l_strncdexSymbol);
                            }
                        }
                        // Called again on the possibly rewritten excel key; the key as left by
                        // this ref call is the one used for the open-interest removals.
                        int l_intCheckfortouchline = 0;
                        string l_strExpirySetKey = "";
                        GetExpiryWithSymbol(ref l_strExcelKeyStr, ref l_intCheckfortouchline, ref l_strExpirySetKey);
                        // Open-interest entries are keyed by the excel key, not the system key,
                        // and are removed only when no handle remains for the request.
                        if (l_objRequestCollecion.Count == 0)
                        {
                            if (m_objOpenInterestkey.ContainsKey(l_strExcelKeyStr))
                                m_objOpenInterestkey.Remove(l_strExcelKeyStr);
                            if (m_objOpenInterestTouchlinekey.ContainsKey(l_strExcelKeyStr))
                                m_objOpenInterestTouchlinekey.Remove(l_strExcelKeyStr);
                        }
                        // Turns the excel key into a system key again, and this call's flag output
                        // now decides which delete routine runs.
                        l_strExcelKeyStr = ExctractSystemkeyFromExcelKeywhiledeletion(l_strExcelKeyStr, ref CheckForPropertyInSystemKey);
                        // Expiry-date entries are removed only on the last handle, under the key
                        // produced by the second extraction.
                        if ((l_objRequestCollecion.Count == 0) && (m_objHashForExpiryDatesExcel.Contains(l_strExcelKeyStr)))
                            m_objHashForExpiryDatesExcel.Remove(l_strExcelKeyStr);
                        string l_strKeyStr = "";
                        l_strKeyStr = l_strExcelKeyStr;
                        // Both delete routines take an array of keys; here it holds only the one
                        // key derived above.
                        string[] l_objsendKey = { l_strKeyStr };
                        // Flag 1 sends the key through SendBcastDeleteRequestToServer and any
                        // other value through ProcessBCastIndicesDeleteReq, both with 1. This runs
                        // whenever this handle was removed, whether or not other handles remain in
                        // the list.
                        if (CheckForPropertyInSystemKey == 1)
                            SendBcastDeleteRequestToServer(l_objsendKey, 1);
                        else
                            ProcessBCastIndicesDeleteReq(l_objsendKey, 1);
                    }
                }
            }
            else if (l_strExcelKeyStr.StartsWith(WORKSPACE_XML_ATTRIBUTE_FORMULA_KEY))
            {
                // Formula requests: after the attribute key is removed, the rest must have the
                // form key#part.
                l_strExcelKeyStr = l_strExcelKeyStr.Replace(WORKSPACE_XML_ATTRIBUTE_FORMULA_KEY, "");
                // Splits on '#'. For "K#P" the key is K and the part is P; extra '#' fields are
                // ignored, and text without '#' yields one element, so index [1] throws
                // IndexOutOfRangeException.
                l_strKeyString = l_strExcelKeyStr.Split('#')[0];
                l_strFWRCTemp = l_strExcelKeyStr.Split('#')[1];
                // ProcessFormulaRequests gets a list holding only this form's handle on both
                // paths; it is never stored in a collection.
                List<IntPtr> l_strIntptr = new List<IntPtr>();
                l_strIntptr.Add(this.Handle);

                // m_objExcelFormulaCollection maps each key to the list of its parts.
                // ProcessFormulaRequests runs on every formula request, including repeats of a
                // part already recorded.
                if (m_objExcelFormulaCollection.Contains(l_strKeyString) == false)
                {
                    ArrayList l_strPortList = new ArrayList();
                    l_strPortList.Add(l_strFWRCTemp);

                    m_objExcelFormulaCollection.Add(l_strKeyString, l_strPortList);
                    ProcessFormulaRequests(l_strFWRCTemp, l_strKeyString, l_strIntptr);
                }
                else
                {
                    // For an existing key, the part is appended only if it is new, but the formula
                    // request is processed again either way.
                    ArrayList l_strConvertionPairs = (ArrayList)m_objExcelFormulaCollection[l_strKeyString];
                    if (l_strConvertionPairs.Contains(l_strFWRCTemp) == false)
                    {
                        l_strConvertionPairs.Add(l_strFWRCTemp);
                        m_objExcelFormulaCollection[l_strKeyString] = l_strConvertionPairs;
                    }
                    ProcessFormulaRequests(l_strFWRCTemp, l_strKeyString, l_strIntptr);
                }
            }
            else if (l_strExcelKeyStr.StartsWith("FWRC1Add"))
            {
                // FWRC1 add: the text after the prefix holds at least four '|'-separated fields.
                // Field 0 is not read; field 1 is the currency pair, field 2 the rate type and
                // field 3 an integer flag.
                l_strExcelKeyStr = l_strExcelKeyStr.Replace("FWRC1Add", "");
                // With fewer than four fields the request is ignored without any error.
                if (l_strExcelKeyStr.Split('|').Length >= 4)
                {
                    l_strKeyString = l_strExcelKeyStr.Split('|')[1];
                    l_strFWRCTemp = l_strExcelKeyStr.Split('|')[2];
                    // Convert.ToInt32 throws FormatException if field 3 is not an integer. The
                    // parsed value becomes the last part of the composite request key.
                    int l_intCheckForNoOfDaysField = Convert.ToInt32(l_strExcelKeyStr.Split('|')[3]);
                    DataSet l_objForwardDataSet = new DataSet();
                    // For example, fields "F|USDINR|Month End Rates|1" give the request key
                    // "FWRC1#USDINR#Month End Rates#1"; each distinct combination is counted
                    // separately.
                    if (m_objExcelRequestCollection.Contains("FWRC1#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField) == false)
                    {
                        List<IntPtr> l_strIntptr = new List<IntPtr>();
                        l_strIntptr.Add(this.Handle);
                        m_objExcelRequestCollection.Add("FWRC1#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField, l_strIntptr);
                        // EURINR, GBPINR and JPYINR month-end tables are cached under the pair
                        // plus "ME" (for example "GBPINRME"); every other pair and type uses the
                        // bare pair as cache key.
                        if (((l_strKeyString == "EURINR") || (l_strKeyString == "GBPINR") || (l_strKeyString == "JPYINR")) && (l_strFWRCTemp == "Month End Rates"))
                        {
                            l_strtempstring = l_strKeyString + "ME";
                            // The empty block means the "ME" table is already cached, so nothing
                            // is loaded and no broadcast key is sent again.
                            if (m_objFWRCDataTableHashTable.ContainsKey(l_strtempstring) == true)
                            {
                            }
                            else
                            {
                                // The database fetch and fill receive the bare pair and the rate
                                // type even though the cache and broadcast lookups that follow use
                                // the "ME" key.
                                GetExcelDataFWRCFromDataBase(l_strKeyString, ref l_objForwardDataSet, l_strFWRCTemp);
                                // The DataSet was created before the call, so this is null only if
                                // the ref call assigns null to it.
                                if (l_objForwardDataSet != null)
                                {
                                    FillFWRCDataTableFromDataBase(l_strKeyString, l_strFWRCTemp, l_objForwardDataSet, l_strIntptr);
                                    // Only the first recorded broadcast key, at index 0, is sent,
                                    // and only once per cache key, because the sent list is stored
                                    // before sending. ArrayList indexing throws
                                    // ArgumentOutOfRangeException if the recorded list is empty.
                                    if (m_objFWRCBCastKeysHashTable.ContainsKey(l_strtempstring) == true)
                                    {
                                        ArrayList l_objBCastKeyList = new ArrayList();
                                        l_objBCastKeyList = (ArrayList)m_objFWRCBCastKeysHashTable[l_strtempstring];
                                        if (m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(l_strtempstring) == false)
                                        {
                                            ArrayList l_objTempArray = new ArrayList();
                                            l_objTempArray.Add(l_objBCastKeyList[0]);
                                            m_objFWRCSpotBCastKeysHasSentHashTable.Add(l_strtempstring, l_objTempArray);
                                            // The sent list recorded here is what the FWRC delete
                                            // branches later read back and send for deletion.
                                            ProcessPortfolioInfo(l_objTempArray, l_strExcelKeyStr);
                                        }
                                    }
                                }
                            }
                        }
                        else if (m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString) == false)
                        {
                            // Non-"ME" path: the bare-pair table is loaded only when it is not yet
                            // cached, followed by the same first-broadcast-key logic.
                            GetExcelDataFWRCFromDataBase(l_strKeyString, ref l_objForwardDataSet, l_strFWRCTemp);
                            if (l_objForwardDataSet != null)
                            {
                                FillFWRCDataTableFromDataBase(l_strKeyString, l_strFWRCTemp, l_objForwardDataSet, l_strIntptr);
                                if (m_objFWRCBCastKeysHashTable.ContainsKey(l_strKeyString) == true)
                                {
                                    ArrayList l_objBCastKeyList = new ArrayList();
                                    l_objBCastKeyList = (ArrayList)m_objFWRCBCastKeysHashTable[l_strKeyString];
                                    if (m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(l_strKeyString) == false)
                                    {
                                        ArrayList l_objTempArray = new ArrayList();
                                        l_objTempArray.Add(l_objBCastKeyList[0]);
                                        m_objFWRCSpotBCastKeysHasSentHashTable.Add(l_strKeyString, l_objTempArray);
                                        ProcessPortfolioInfo(l_objTempArray, l_strExcelKeyStr);
                                    }
                                }
                            }
                        }
                        // Picks the table whose static contents go to Excel; if none is cached
                        // under the chosen key, the empty DataTable created here is sent.
                        DataTable l_objExcelFWRCDataTable = new DataTable();
                        // USDINR keeps month-end rates in the main table and every other type in
                        // the separate month-wise table; no other pair uses the month-wise table
                        // in this branch.
                        if (l_strKeyString == "USDINR")
                        {
                            if (l_strFWRCTemp == "Month End Rates")
                            {
                                if (m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString) == true)
                                {
                                    l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                                }
                            }
                            else
                            {
                                if (m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey(l_strKeyString) == true)
                                {
                                    l_objExcelFWRCDataTable = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[l_strKeyString];
                                }
                            }
                        }
                        else
                        {
                            // For the three "ME" pairs, month-end reads the "ME" key and any other
                            // type reads the bare pair.
                            if ((l_strKeyString == "EURINR") || (l_strKeyString == "GBPINR") || (l_strKeyString == "JPYINR"))
                            {
                                if (l_strFWRCTemp == "Month End Rates")
                                {
                                    l_strtempstring = l_strKeyString + "ME";
                                    if (m_objFWRCDataTableHashTable.ContainsKey(l_strtempstring) == true)
                                    {
                                        l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strtempstring];
                                    }
                                }
                                else
                                {
                                    if (m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString) == true)
                                    {
                                        l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                                    }
                                }
                            }
                            else
                            {
                                if (m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString) == true)
                                {
                                    l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                                }
                            }
                        }
                        // Passes the bare pair even when the table came from the "ME" key,
                        // together with 0 and the parsed flag, and the list holding just this
                        // handle.
                        SetDataTableStaticContentsToExcel(l_strKeyString, l_strFWRCTemp, l_objExcelFWRCDataTable, l_strIntptr, 0, l_intCheckForNoOfDaysField);
                        // The online flag is set under the bare pair, including the "ME" case.
                        m_objIsReqOnlineHashTable[l_strKeyString] = (short)1;
                    }
                    else
                    {
                        // The request already exists: nothing is loaded again, and only this
                        // window is added and served.
                        List<IntPtr> l_strintptr = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField];
                        if (l_strintptr.Contains((IntPtr)l_intExcelWindowHandle) == false)
                        {
                            // The stored list gains this handle, while a separate list holding
                            // only this handle is passed to the send call, so only this window
                            // receives the static contents.
                            List<IntPtr> l_strIntptr = new List<IntPtr>();
                            l_strIntptr.Add((IntPtr)l_intExcelWindowHandle);
                            l_strintptr.Add((IntPtr)l_intExcelWindowHandle);
                            m_objExcelRequestCollection["FWRC1#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField] = l_strintptr;
                            // Same table choice as the first-request path, reading only what is
                            // already cached.
                            DataTable l_objExcelFWRCDataTable = new DataTable();
                            if (l_strKeyString == "USDINR")
                            {
                                if (l_strFWRCTemp == "Month End Rates")
                                {
                                    if (m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString) == true)
                                    {
                                        l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                                    }
                                }
                                else
                                {
                                    if (m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey(l_strKeyString) == true)
                                    {
                                        l_objExcelFWRCDataTable = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[l_strKeyString];
                                    }
                                }
                            }
                            else
                            {
                                if ((l_strKeyString == "EURINR") || (l_strKeyString == "GBPINR") || (l_strKeyString == "JPYINR"))
                                {
                                    if (l_strFWRCTemp == "Month End Rates")
                                    {
                                        l_strtempstring = l_strKeyString + "ME";
                                        if (m_objFWRCDataTableHashTable.ContainsKey(l_strtempstring) == true)
                                        {
                                            l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strtempstring];
                                        }
                                    }
                                    else
                                    {
                                        if (m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString) == true)
                                        {
                                            l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                                        }
                                    }
                                }
                                else
                                {
                                    if (m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString) == true)
                                    {
                                        l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                                    }
                                }
                            }
                            // Unlike the first-request path, this path leaves the online flag
                            // unchanged.
                            SetDataTableStaticContentsToExcel(l_strKeyString, l_strFWRCTemp, l_objExcelFWRCDataTable, l_strIntptr, 0, l_intCheckForNoOfDaysField);
                        }
                    }
                }
            }
            else if (l_strExcelKeyStr.StartsWith("FWRC2Add"))
            {
                // FWRC2 add: fields 1 to 3 are the pair, a date that is matched against the "Date"
                // column of the calculated table, and the rate type; at least four fields are
                // required.
                l_strExcelKeyStr = l_strExcelKeyStr.Replace("FWRC2Add", "");
                string l_strtempcolumvalue1 = "";
                if (l_strExcelKeyStr.Split('|').Length >= 4)
                {
                    // For example, fields "F|USDINR|D|Month Wise Rates" give pair USDINR, date D
                    // and type Month Wise Rates, and the request key "FWRC2#USDINR#D#Month Wise
                    // Rates".
                    l_strKeyString = l_strExcelKeyStr.Split('|')[1];
                    l_strFWRCTemp = l_strExcelKeyStr.Split('|')[2];
                    l_strtempcolumvalue1 = l_strExcelKeyStr.Split('|')[3];
                    ArrayList l_objBrokenDateList = new ArrayList();
                    DataTable l_objFWDDataTable = new DataTable();
                    DataSet l_objForwardDataSet = new DataSet();
                    // The request key includes the date, so each date is counted separately under
                    // the same pair and type.
                    if (m_objExcelRequestCollection.Contains("FWRC2#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_strtempcolumvalue1) == false)
                    {
                        List<IntPtr> l_strIntptr = new List<IntPtr>();
                        l_strIntptr.Add(this.Handle);
                        m_objExcelRequestCollection.Add("FWRC2#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_strtempcolumvalue1, l_strIntptr);
                        // The current offline window of the "MyDataStream" channel is set to this
                        // handle before the loading and calculation calls below.
                        m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = (IntPtr)l_intExcelWindowHandle;
                        // Dates are grouped per pair#type. A date not yet listed is appended, and
                        // a row for it is added to the existing calculated table.
                        if (m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#" + l_strtempcolumvalue1))
                        {
                            l_objBrokenDateList = (ArrayList)m_objFWRCBrokenDatesHashTable[l_strKeyString + "#" + l_strtempcolumvalue1];
                            if (l_objBrokenDateList.Contains(l_strFWRCTemp) == false)
                            {
                                l_objBrokenDateList.Add(l_strFWRCTemp);
                                m_objFWRCBrokenDatesHashTable[l_strKeyString + "#" + l_strtempcolumvalue1] = l_objBrokenDateList;
                                if (m_objFWRCCalculatedDataTableHashTable.ContainsKey(l_strKeyString + "#" + l_strtempcolumvalue1))
                                {
                                    l_objFWDDataTable = (DataTable)m_objFWRCCalculatedDataTableHashTable[l_strKeyString + "#" + l_strtempcolumvalue1];
                                    // The row holds the date followed by seven empty strings, so
                                    // the calculated table needs at least eight columns; the row
                                    // index passed to the calculation below is that of this last
                                    // row.
                                    l_objFWDDataTable.Rows.Add(l_strFWRCTemp, "", "", "", "", "", "", "");
                                    m_objFWRCCalculatedDataTableHashTable[l_strKeyString + "#" + l_strtempcolumvalue1] = l_objFWDDataTable;
                                }
                            }
                        }
                        else
                        {
                            // First date for this pair#type: the list and a fresh table are
                            // created. A row is added and the table stored only when no calculated
                            // table already exists under the key.
                            l_objBrokenDateList.Add(l_strFWRCTemp);
                            l_objFWDDataTable = GetBrokenDateDataTable();
                            m_objFWRCBrokenDatesHashTable.Add(l_strKeyString + "#" + l_strtempcolumvalue1, l_objBrokenDateList);
                            if (!m_objFWRCCalculatedDataTableHashTable.ContainsKey(l_strKeyString + "#" + l_strtempcolumvalue1))
                            {
                                l_objFWDDataTable.Rows.Add(l_strFWRCTemp, "", "", "", "", "", "", "");
                                m_objFWRCCalculatedDataTableHashTable.Add(l_strKeyString + "#" + l_strtempcolumvalue1, l_objFWDDataTable);
                            }
                        }
                        // The same load-on-first-use and first-broadcast-key steps as FWRC1 add,
                        // keyed by the rate type from field 3.
                        if (((l_strKeyString == "EURINR") || (l_strKeyString == "GBPINR") || (l_strKeyString == "JPYINR")) && (l_strtempcolumvalue1 == "Month End Rates"))
                        {
                            l_strtempstring = l_strKeyString + "ME";
                            if (m_objFWRCDataTableHashTable.ContainsKey(l_strtempstring) == true)
                            {
                            }
                            else
                            {
                                GetExcelDataFWRCFromDataBase(l_strKeyString, ref l_objForwardDataSet, l_strtempcolumvalue1);
                                if (l_objForwardDataSet != null)
                                {
                                    FillFWRCDataTableFromDataBase(l_strKeyString, l_strtempcolumvalue1, l_objForwardDataSet, l_strIntptr);
                                    if (m_objFWRCBCastKeysHashTable.ContainsKey(l_strtempstring) == true)
                                    {
                                        ArrayList l_objBCastKeyList = new ArrayList();
                                        l_objBCastKeyList = (ArrayList)m_objFWRCBCastKeysHashTable[l_strtempstring];
                                        if (m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(l_strtempstring) == false)
                                        {
                                            ArrayList l_objTempArray = new ArrayList();
                                            l_objTempArray.Add(l_objBCastKeyList[0]);
                                            m_objFWRCSpotBCastKeysHasSentHashTable.Add(l_strtempstring, l_objTempArray);
                                            ProcessPortfolioInfo(l_objTempArray, l_strExcelKeyStr);
                                        }
                                    }
                                }
                            }
                        }
                        else if (m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString) == false)
                        {
                            GetExcelDataFWRCFromDataBase(l_strKeyString, ref l_objForwardDataSet, l_strtempcolumvalue1);
                            if (l_objForwardDataSet != null)
                            {
                                FillFWRCDataTableFromDataBase(l_strKeyString, l_strtempcolumvalue1, l_objForwardDataSet, l_strIntptr);
                                if (m_objFWRCBCastKeysHashTable.ContainsKey(l_strKeyString) == true)
                                {
                                    ArrayList l_objBCastKeyList = new ArrayList();
                                    l_objBCastKeyList = (ArrayList)m_objFWRCBCastKeysHashTable[l_strKeyString];
                                    if (m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(l_strKeyString) == false)
                                    {
                                        ArrayList l_objTempArray = new ArrayList();
                                        l_objTempArray.Add(l_objBCastKeyList[0]);
                                        m_objFWRCSpotBCastKeysHasSentHashTable.Add(l_strKeyString, l_objTempArray);
                                        ProcessPortfolioInfo(l_objTempArray, l_strExcelKeyStr);
                                    }
                                }
                            }
                        }
                        // Chooses both the source table and the calculation routine by pair and
                        // type, then asks that routine to fill the date's row.
                        DataTable l_objExcelFWRCDataTable = new DataTable();
                        if (l_strKeyString == "USDINR")
                        {
                            if (l_strtempcolumvalue1 == "Month Wise Rates")
                            {
                                l_objExcelFWRCDataTable = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[l_strKeyString];
                                // The row index is Rows.Count - 1 of the calculated table. When no
                                // row was added above and l_objFWDDataTable is still the empty
                                // table made at the start, the index passed is -1.
                                CalculateFwdRateInForex(l_objExcelFWRCDataTable, l_strFWRCTemp, l_strKeyString, l_objFWDDataTable.Rows.Count - 1, l_strIntptr);
                            }
                            else
                            {
                                l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                                CalculateFwdRateInTPContributor(l_objExcelFWRCDataTable, l_strFWRCTemp, l_strKeyString, l_objFWDDataTable.Rows.Count - 1, l_strIntptr);
                            }
                        }
                        else if (l_strKeyString == "NDFINR")
                        {
                            // NDFINR has its own calculation routine and always reads the
                            // bare-pair main table, whatever the type.
                            l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                            CalculateFwdRateTullet(l_objExcelFWRCDataTable, l_strFWRCTemp, l_strKeyString, l_objFWDDataTable.Rows.Count - 1, l_strIntptr);
                        }
                        else
                        {
                            // For all other pairs, Month Wise Rates reads the bare-pair main table
                            // and uses the same routine as USDINR month-wise.
                            if (l_strtempcolumvalue1 == "Month Wise Rates")
                            {
                                l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                                CalculateFwdRateInForex(l_objExcelFWRCDataTable, l_strFWRCTemp, l_strKeyString, l_objFWDDataTable.Rows.Count - 1, l_strIntptr);
                            }
                            else
                            {
                                // Any non-month-wise type for other pairs reads the table under
                                // the same key that the loading branch above stored it under.
                                l_strtempstring = (((l_strKeyString == "EURINR") || (l_strKeyString == "GBPINR") || (l_strKeyString == "JPYINR")) && (l_strtempcolumvalue1 == "Month End Rates")) ? l_strKeyString + "ME" : l_strKeyString;
                                l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strtempstring];
                                CalculateFwdRateInTPContributor(l_objExcelFWRCDataTable, l_strFWRCTemp, l_strKeyString, l_objFWDDataTable.Rows.Count - 1, l_strIntptr);
                            }
                        }
                        // As in FWRC1 add, the online flag is recorded under the bare pair.
                        m_objIsReqOnlineHashTable[l_strKeyString] = (short)1;
                    }
                    else
                    {
                        // Repeat request from another window: the handle is added and the already
                        // calculated row is sent without recalculating anything.
                        List<IntPtr> l_strlisttemp = (List<IntPtr>)m_objExcelRequestCollection["FWRC2#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_strtempcolumvalue1];
                        if (l_strlisttemp.Contains((IntPtr)l_intExcelWindowHandle) == false)
                        {
                            List<IntPtr> l_strIntptr = new List<IntPtr>();
                            l_strIntptr.Add((IntPtr)l_intExcelWindowHandle);
                            l_strlisttemp.Add((IntPtr)l_intExcelWindowHandle);
                            m_objExcelRequestCollection["FWRC2#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_strtempcolumvalue1] = l_strlisttemp;
                            if (m_objFWRCCalculatedDataTableHashTable.ContainsKey(l_strKeyString + "#" + l_strtempcolumvalue1))
                            {
                                l_objFWDDataTable = (DataTable)m_objFWRCCalculatedDataTableHashTable[l_strKeyString + "#" + l_strtempcolumvalue1];
                                int l_intForwardTableRowIndex = 0;
                                // Stops at the first row whose "Date" equals the requested date.
                                // With dates A, B and C, date B gives index 1, and a missing date
                                // D leaves the index at Rows.Count, 3.
                                for (l_intForwardTableRowIndex = 0; l_intForwardTableRowIndex < l_objFWDDataTable.Rows.Count; l_intForwardTableRowIndex++)
                                {
                                    if (l_strFWRCTemp == Convert.ToString(l_objFWDDataTable.Rows[l_intForwardTableRowIndex]["Date"]))
                                    {
                                        break;
                                    }
                                }
                                // Sends only to this window, using the found index with offset 0,
                                // the date, the pair and the type.
                                SendToExcelBrokenDateData(l_objFWDDataTable, l_intForwardTableRowIndex, 0, l_strFWRCTemp, l_strKeyString, l_strtempcolumvalue1, l_strIntptr);
                            }
                        }
                    }
                }
            }
            else if (l_strExcelKeyStr.StartsWith("FWRC1Delete"))
            {
                // FWRC1 delete: parses the same four fields as FWRC1 add and rebuilds the same
                // composite key to find the handle list.
                l_strExcelKeyStr = l_strExcelKeyStr.Replace("FWRC1Delete", "");
                if (l_strExcelKeyStr.Split('|').Length >= 4)
                {
                    l_strKeyString = l_strExcelKeyStr.Split('|')[1];
                    l_strFWRCTemp = l_strExcelKeyStr.Split('|')[2];
                    int l_intCheckForNoOfDaysField = Convert.ToInt32(l_strExcelKeyStr.Split('|')[3]);
                    // An unknown key, or a list without this handle, makes the delete a no-op.
                    if (m_objExcelRequestCollection.Contains("FWRC1#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField))
                    {
                        List<IntPtr> l_strIntptr = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField];
                        if ((l_strIntptr.Contains((IntPtr)l_intExcelWindowHandle)))
                        {
                            l_strIntptr.Remove((IntPtr)l_intExcelWindowHandle);
                            m_objExcelRequestCollection["FWRC1#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField] = l_strIntptr;
                            // Cached data is considered for release only when the last handle for
                            // this exact pair, type and flag goes.
                            if (l_strIntptr.Count == 0)
                            {
                                m_objExcelRequestCollection.Remove("FWRC1#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField);
                                int l_Checkforall = 0;
                                // l_Checkforall is the complement of the flag just released: 0
                                // gives 1, and 1 or any other value gives 0. The EURINR, GBPINR and JPYINR checks
                                // below look only at the sibling request for that flag, not at the
                                // remaining one with the released flag.
                                if (l_intCheckForNoOfDaysField == 0)
                                {
                                    l_Checkforall = 1;
                                }
                                // USDINR caches are cleared only when nothing for the pair
                                // remains: no broken-date or forwards broken-date list under
                                // either type, and no FWRC1 request for either type with flag 0 or
                                // 1.
                                if (l_strKeyString == "USDINR")
                                {
                                    if ((!m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates")) && (!m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")) && (!m_objExcelRequestCollection.Contains("FWRC1#" + l_strKeyString + "#Month Wise Rates#0")) && (!m_objExcelRequestCollection.Contains("FWRC1#" + l_strKeyString + "#Month End Rates#1")) && (!m_objExcelRequestCollection.Contains("FWRC1#" + l_strKeyString + "#Month Wise Rates#1")) && (!m_objExcelRequestCollection.Contains("FWRC1#" + l_strKeyString + "#Month End Rates#0")) && (!m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates")) && (!m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")))
                                    {
                                        if (m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey(l_strKeyString))
                                        {
                                            m_objFWRCUSDINRMonthWiseDataTableHashTable.Remove(l_strKeyString);
                                        }
                                        if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(l_strKeyString))
                                        {
                                            m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.Remove(l_strKeyString);
                                        }

                                        // Clears every per-pair cache for USDINR, including the
                                        // month-wise tables and the online flag; the month-wise
                                        // table is removed once more after its guarded removal
                                        // above.
                                        m_objFWRCSymbolandDateHashTable.Remove(l_strKeyString);
                                        m_objFWRCUSDINRMonthWiseDataTableHashTable.Remove(l_strKeyString);
                                        m_objFWRCDataTableHashTable.Remove(l_strKeyString);
                                        m_objFWRCHolidayListHashTable.Remove(l_strKeyString);
                                        m_objFWRCDateTimeListHashTable.Remove(l_strKeyString);
                                        m_objIsReqOnlineHashTable.Remove(l_strKeyString);
                                    }
                                }
                                else
                                {
                                    // The three "ME" pairs are released by type: month-end clears
                                    // the "ME" caches and any other type clears the bare-pair
                                    // caches.
                                    if ((l_strKeyString == "EURINR") || (l_strKeyString == "GBPINR") || (l_strKeyString == "JPYINR"))
                                    {
                                        if (l_strFWRCTemp == "Month End Rates")
                                        {
                                            if ((m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates") == false) && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month End Rates#" + l_Checkforall) == false) && (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates") == false))
                                            {
                                                // l_strKeyString becomes the "ME" key here, so the
                                                // broadcast release below looks up and removes
                                                // entries under the "ME" key and not the bare pair.
                                                l_strKeyString = l_strKeyString + "ME";
                                                m_objFWRCDataTableHashTable.Remove(l_strKeyString);
                                                m_objFWRCHolidayListHashTable.Remove(l_strKeyString);
                                                m_objFWRCDateTimeListHashTable.Remove(l_strKeyString);
                                                m_objIsReqOnlineHashTable.Remove(l_strKeyString);
                                                m_objFWRCSymbolandDateHashTable.Remove(l_strKeyString);
                                            }
                                        }
                                        else
                                        {
                                            // Month Wise Rates for these pairs checks only
                                            // month-wise usage before clearing the bare-pair
                                            // caches, so a month-end request does not keep them
                                            // alive.
                                            if ((m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates") == false) && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month Wise Rates#" + l_Checkforall) == false) && (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates") == false))
                                            {
                                                m_objFWRCSymbolandDateHashTable.Remove(l_strKeyString);
                                                m_objFWRCDataTableHashTable.Remove(l_strKeyString);
                                                m_objFWRCHolidayListHashTable.Remove(l_strKeyString);
                                                m_objFWRCDateTimeListHashTable.Remove(l_strKeyString);
                                                m_objIsReqOnlineHashTable.Remove(l_strKeyString);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any other pair uses the full check across both types and
                                        // both flags, as USDINR does, but without the USDINR
                                        // month-wise tables.
                                        if ((!m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates")) && (!m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")) && (!m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month Wise Rates#0")) && (!m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month End Rates#0")) && (!m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month Wise Rates#1")) && (!m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month End Rates#1")) && (!m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates")) && (!m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")))
                                        {
                                            m_objFWRCSymbolandDateHashTable.Remove(l_strKeyString);
                                            m_objFWRCDataTableHashTable.Remove(l_strKeyString);
                                            m_objFWRCHolidayListHashTable.Remove(l_strKeyString);
                                            m_objFWRCDateTimeListHashTable.Remove(l_strKeyString);
                                            m_objIsReqOnlineHashTable.Remove(l_strKeyString);
                                        }
                                    }
                                }
                                // Broadcast keys are released only when the cache table under the
                                // current key is gone and spot keys were recorded as sent; if any
                                // request still keeps the table, nothing is sent.
                                if ((!m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString)) && (m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(l_strKeyString)))
                                {
                                    ArrayList l_objSpotBCastKeyList = new ArrayList();
                                    ArrayList l_objFWDBCastKeyList = new ArrayList();
                                    l_objSpotBCastKeyList = (ArrayList)m_objFWRCSpotBCastKeysHasSentHashTable[l_strKeyString];
                                    // The array holds the spot keys first, then any forward keys
                                    // recorded under the same cache key.
                                    int l_intBCastKeyListLength = l_objSpotBCastKeyList.Count;
                                    if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(l_strKeyString))
                                    {
                                        l_objFWDBCastKeyList = (ArrayList)m_objFWRCFWDBCastKeysHasSentHashTable[l_strKeyString];
                                        l_intBCastKeyListLength += l_objFWDBCastKeyList.Count;
                                    }
                                    string[] l_objsendKeylist = new string[l_intBCastKeyListLength];

                                    string l_strExcelRequestFlag = "";
                                    string l_strExcelInterBankDealer = "";
                                    string l_strExcelKeyForDeletion = "";
                                    int l_intKeyListIndex = 0;
                                    // Each recorded key keeps fields 0 and 1 and drops field 2.
                                    // For example, "A|B|C|D|E" becomes "A|B|D|E", "A|B" stays
                                    // "A|B", and a one-field "A" becomes "A|".
                                    for (l_intKeyListIndex = 0; l_intKeyListIndex < l_objSpotBCastKeyList.Count; l_intKeyListIndex++)
                                    {
                                        string l_strKeys = Convert.ToString(l_objSpotBCastKeyList[l_intKeyListIndex]);
                                        string[] l_objKeyListToDelete = l_strKeys.Split('|');
                                        l_strExcelRequestFlag = "";
                                        l_strExcelInterBankDealer = "";
                                        l_strExcelKeyForDeletion = "";
                                        for (int l_intSplitIndex = 0; l_intSplitIndex < l_objKeyListToDelete.Length; l_intSplitIndex++)
                                        {
                                            if (l_intSplitIndex == 0)
                                                l_strExcelRequestFlag = l_objKeyListToDelete[l_intSplitIndex];
                                            else if (l_intSplitIndex == 1)
                                                l_strExcelInterBankDealer = l_objKeyListToDelete[l_intSplitIndex];
                                            else if (l_intSplitIndex > 2)
                                                l_strExcelKeyForDeletion = l_strExcelKeyForDeletion + "|" + l_objKeyListToDelete[l_intSplitIndex];
                                        }// Inner For structure do not delete
                                        l_objsendKeylist[l_intKeyListIndex] = l_strExcelRequestFlag + "|" + l_strExcelInterBankDealer + l_strExcelKeyForDeletion;
                                    }
                                    if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(l_strKeyString))
                                    {
                                        // Forward keys fill the slots after the spot keys;
                                        // subtracting the spot count gives the index into the
                                        // forward list.
                                        for (l_intKeyListIndex = l_objSpotBCastKeyList.Count; l_intKeyListIndex < l_intBCastKeyListLength; l_intKeyListIndex++)
                                        {
                                            string l_strKeys = Convert.ToString(l_objFWDBCastKeyList[l_intKeyListIndex - l_objSpotBCastKeyList.Count]);
                                            string[] l_objKeyListToDelete = l_strKeys.Split('|');
                                            l_strExcelRequestFlag = "";
                                            l_strExcelInterBankDealer = "";
                                            l_strExcelKeyForDeletion = "";
                                            for (int l_intSplitIndex = 0; l_intSplitIndex < l_objKeyListToDelete.Length; l_intSplitIndex++)
                                            {
                                                if (l_intSplitIndex == 0)
                                                    l_strExcelRequestFlag = l_objKeyListToDelete[l_intSplitIndex];
                                                else if (l_intSplitIndex == 1)
                                                    l_strExcelInterBankDealer = l_objKeyListToDelete[l_intSplitIndex];
                                                else if (l_intSplitIndex > 2)
                                                    l_strExcelKeyForDeletion = l_strExcelKeyForDeletion + "|" + l_objKeyListToDelete[l_intSplitIndex];
                                            }// Inner For structure do not delete
                                            l_objsendKeylist[l_intKeyListIndex] = l_strExcelRequestFlag + "|" + l_strExcelInterBankDealer + l_strExcelKeyForDeletion;
                                        }
                                    }
                                    // After one batch send, all broadcast records for the cache
                                    // key are removed, so a later add that finds broadcast keys
                                    // under it again records and sends a first key anew.
                                    SendBcastDeleteRequestToServer(l_objsendKeylist, 1);
                                    m_objFWRCBCastKeysHashTable.Remove(l_strKeyString);
                                    m_objFWRCSpotBCastKeysHasSentHashTable.Remove(l_strKeyString);
                                    if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(l_strKeyString))
                                    {
                                        m_objFWRCFWDBCastKeysHasSentHashTable.Remove(l_strKeyString);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (l_strExcelKeyStr.StartsWith("FWRC2Delete"))
            {
                // FWRC2 delete: parses the pair, date and type exactly as FWRC2 add and rebuilds
                // its request key.
                l_strExcelKeyStr = l_strExcelKeyStr.Replace("FWRC2Delete", "");
                if (l_strExcelKeyStr.Split('|').Length >= 4)
                {
                    l_strKeyString = l_strExcelKeyStr.Split('|')[1];
                    l_strFWRCTemp = l_strExcelKeyStr.Split('|')[2];
                    string l_strtempcolumn1 = l_strExcelKeyStr.Split('|')[3];
                    // An unknown key, or a list without this handle, makes the delete a no-op.
                    if (m_objExcelRequestCollection.Contains("FWRC2#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_strtempcolumn1))
                    {
                        List<IntPtr> l_objIntPtrHandles = (List<IntPtr>)m_objExcelRequestCollection["FWRC2#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_strtempcolumn1];
                        if (l_objIntPtrHandles.Contains((IntPtr)l_intExcelWindowHandle))
                        {
                            l_objIntPtrHandles.Remove((IntPtr)l_intExcelWindowHandle);
                            m_objExcelRequestCollection["FWRC2#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_strtempcolumn1] = l_objIntPtrHandles;
                            if (l_objIntPtrHandles.Count == 0)
                            {
                                m_objExcelRequestCollection.Remove("FWRC2#" + l_strKeyString + "#" + l_strFWRCTemp + "#" + l_strtempcolumn1);

                                // On the last handle, the date is removed from the pair#type date
                                // list. When the list empties, the list and its calculated table
                                // are dropped; otherwise only that date's row is removed.
                                if (m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#" + l_strtempcolumn1))
                                {
                                    ArrayList l_objBrokenDates = new ArrayList();
                                    l_objBrokenDates = (ArrayList)m_objFWRCBrokenDatesHashTable[l_strKeyString + "#" + l_strtempcolumn1];
                                    if (l_objBrokenDates.Contains(l_strFWRCTemp))
                                        l_objBrokenDates.Remove(l_strFWRCTemp);
                                    m_objFWRCBrokenDatesHashTable[l_strKeyString + "#" + l_strtempcolumn1] = l_objBrokenDates;
                                    if (l_objBrokenDates.Count == 0)
                                    {
                                        m_objFWRCBrokenDatesHashTable.Remove(l_strKeyString + "#" + l_strtempcolumn1);
                                        m_objFWRCCalculatedDataTableHashTable.Remove(l_strKeyString + "#" + l_strtempcolumn1);
                                    }
                                    else
                                    {
                                        DataTable l_objFwdCalculatedBrokenDateTable = new DataTable();
                                        if (m_objFWRCCalculatedDataTableHashTable.ContainsKey(l_strKeyString + "#" + l_strtempcolumn1))
                                        {
                                            l_objFwdCalculatedBrokenDateTable = (DataTable)m_objFWRCCalculatedDataTableHashTable[l_strKeyString + "#" + l_strtempcolumn1];
                                            // Removes only the first row whose "Date" matches;
                                            // with dates A, B, C and date B, row 1 is removed and
                                            // rows A and C stay.
                                            for (int l_intFwdCalculatedDataTableRowCount = 0; l_intFwdCalculatedDataTableRowCount < l_objFwdCalculatedBrokenDateTable.Rows.Count; l_intFwdCalculatedDataTableRowCount++)
                                            {
                                                if (l_strFWRCTemp == Convert.ToString(l_objFwdCalculatedBrokenDateTable.Rows[l_intFwdCalculatedDataTableRowCount]["Date"]))
                                                {
                                                    l_objFwdCalculatedBrokenDateTable.Rows.RemoveAt(l_intFwdCalculatedDataTableRowCount);
                                                    break;
                                                }
                                            }
                                            m_objFWRCCalculatedDataTableHashTable[l_strKeyString + "#" + l_strtempcolumn1] = l_objFwdCalculatedBrokenDateTable;
                                        }
                                    }
                                }
                                // Uses one rule for every pair: the bare-pair caches are cleared
                                // only when no request of any type or flag remains. The "ME"
                                // caches of EURINR, GBPINR and JPYINR are cleared just below,
                                // under the "ME" key.
                                if ((!m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates")) && (!m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")) && (!m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month Wise Rates#0")) && (!m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month End Rates#0")) && (!m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month Wise Rates#1")) && (!m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month End Rates#1")) && (!m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates")) && (!m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")))
                                {
                                    // Because the rule here covers every pair, USDINR month-wise
                                    // tables are also cleared on this path once nothing for the
                                    // pair remains.
                                    if (m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey(l_strKeyString))
                                    {
                                        m_objFWRCUSDINRMonthWiseDataTableHashTable.Remove(l_strKeyString);
                                    }
                                    if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(l_strKeyString))
                                    {
                                        m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.Remove(l_strKeyString);
                                    }

                                    m_objFWRCSymbolandDateHashTable.Remove(l_strKeyString);
                                    m_objFWRCDataTableHashTable.Remove(l_strKeyString);
                                    m_objFWRCHolidayListHashTable.Remove(l_strKeyString);
                                    m_objFWRCDateTimeListHashTable.Remove(l_strKeyString);
                                    m_objIsReqOnlineHashTable.Remove(l_strKeyString);
                                }
                                // Releases the "ME" caches only for month-end on the three pairs
                                // and only when no month-end request of any kind is left,
                                // switching l_strKeyString to the "ME" key.
                                if (((l_strKeyString == "EURINR") || (l_strKeyString == "GBPINR") || (l_strKeyString == "JPYINR")) && (l_strtempcolumn1 == "Month End Rates") && (!m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")) && (!m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month End Rates#0")) && (!m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month End Rates#1")) && (!m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")))
                                {
                                    l_strKeyString = l_strKeyString + "ME";
                                    m_objFWRCDataTableHashTable.Remove(l_strKeyString);
                                    m_objFWRCHolidayListHashTable.Remove(l_strKeyString);
                                    m_objFWRCDateTimeListHashTable.Remove(l_strKeyString);
                                    m_objIsReqOnlineHashTable.Remove(l_strKeyString);
                                    m_objFWRCSymbolandDateHashTable.Remove(l_strKeyString);
                                }

                                // Releases the server streams held under the cache key once its
                                // table is gone, exactly as in FWRC1Delete.
                                if ((!m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString)) && (m_objFWRCSpotBCastKeysHasSentHashTable.Contains(l_strKeyString)))
                                {
                                    ArrayList l_objSpotBCastKeyList = new ArrayList();
                                    ArrayList l_objFWDBCastKeyList = new ArrayList();
                                    l_objSpotBCastKeyList = (ArrayList)m_objFWRCSpotBCastKeysHasSentHashTable[l_strKeyString];
                                    int l_intBCastKeyListLength = l_objSpotBCastKeyList.Count;
                                    if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(l_strKeyString))
                                    {
                                        l_objFWDBCastKeyList = (ArrayList)m_objFWRCFWDBCastKeysHasSentHashTable[l_strKeyString];
                                        l_intBCastKeyListLength += l_objFWDBCastKeyList.Count;
                                    }
                                    string[] l_objsendKeylist = new string[l_intBCastKeyListLength];

                                    string l_strExcelRequestFlag = "";
                                    string l_strExcelInterBankDealer = "";
                                    string l_strExcelKeyForDeletion = "";
                                    int l_intKeyListIndex = 0;
                                    // Rebuilds each recorded key by the same field rule as in
                                    // FWRC1 delete: keep fields 0 and 1 and drop field 2.
                                    for (l_intKeyListIndex = 0; l_intKeyListIndex < l_objSpotBCastKeyList.Count; l_intKeyListIndex++)
                                    {
                                        string l_strKeys = Convert.ToString(l_objSpotBCastKeyList[l_intKeyListIndex]);
                                        string[] l_objKeyListToDelete = l_strKeys.Split('|');
                                        l_strExcelRequestFlag = "";
                                        l_strExcelInterBankDealer = "";
                                        l_strExcelKeyForDeletion = "";
                                        for (int l_intSplitIndex = 0; l_intSplitIndex < l_objKeyListToDelete.Length; l_intSplitIndex++)
                                        {
                                            if (l_intSplitIndex == 0)
                                                l_strExcelRequestFlag = l_objKeyListToDelete[l_intSplitIndex];
                                            else if (l_intSplitIndex == 1)
                                                l_strExcelInterBankDealer = l_objKeyListToDelete[l_intSplitIndex];
                                            else if (l_intSplitIndex > 2)
                                                l_strExcelKeyForDeletion = l_strExcelKeyForDeletion + "|" + l_objKeyListToDelete[l_intSplitIndex];
                                        }// Inner For structure do not delete
                                        l_objsendKeylist[l_intKeyListIndex] = l_strExcelRequestFlag + "|" + l_strExcelInterBankDealer + l_strExcelKeyForDeletion;
                                    }
                                    if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(l_strKeyString))
                                    {
                                        for (l_intKeyListIndex = l_objSpotBCastKeyList.Count; l_intKeyListIndex < l_intBCastKeyListLength; l_intKeyListIndex++)
                                        {
                                            string l_strKeys = Convert.ToString(l_objFWDBCastKeyList[l_intKeyListIndex - l_objSpotBCastKeyList.Count]);
                                            string[] l_objKeyListToDelete = l_strKeys.Split('|');
                                            l_strExcelRequestFlag = "";
                                            l_strExcelInterBankDealer = "";
                                            l_strExcelKeyForDeletion = "";
                                            for (int l_intSplitIndex = 0; l_intSplitIndex < l_objKeyListToDelete.Length; l_intSplitIndex++)
                                            {
                                                if (l_intSplitIndex == 0)
                                                    l_strExcelRequestFlag = l_objKeyListToDelete[l_intSplitIndex];
                                                else if (l_intSplitIndex == 1)
                                                    l_strExcelInterBankDealer = l_objKeyListToDelete[l_intSplitIndex];
                                                else if (l_intSplitIndex > 2)
                                                    l_strExcelKeyForDeletion = l_strExcelKeyForDeletion + "|" + l_objKeyListToDelete[l_intSplitIndex];
                                            }// Inner For structure do not delete
                                            l_objsendKeylist[l_intKeyListIndex] = l_strExcelRequestFlag + "|" + l_strExcelInterBankDealer + l_strExcelKeyForDeletion;
                                        }
                                    }
                                    SendBcastDeleteRequestToServer(l_objsendKeylist, 1);
                                    m_objFWRCBCastKeysHashTable.Remove(l_strKeyString);
                                    m_objFWRCSpotBCastKeysHasSentHashTable.Remove(l_strKeyString);
                                    if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(l_strKeyString))
                                    {
                                        m_objFWRCFWDBCastKeysHasSentHashTable.Remove(l_strKeyString);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (l_strExcelKeyStr.StartsWith("FWRC3Add"))
            {
                // FWRC3 add: at least six fields are required. Fields 1 to 5 are the pair, two
                // values matched against Symbol1 and Symbol2, the rate type and an integer flag.
                l_strExcelKeyStr = l_strExcelKeyStr.Replace("FWRC3Add", "");
                string l_strFWRCTemp1 = "", l_strFWRCTemp2 = "";
                l_strFWRCTemp = "";
                // For example, "F|USDINR|S1|S2|Month Wise Rates|0" gives the request key
                // "FWRC3#USDINR#S1#S2#Month Wise Rates#0"; Convert.ToInt32 throws FormatException
                // on a non-integer field 5.
                if (l_strExcelKeyStr.Split('|').Length >= 6)
                {
                    l_strKeyString = l_strExcelKeyStr.Split('|')[1];
                    l_strFWRCTemp1 = l_strExcelKeyStr.Split('|')[2];
                    l_strFWRCTemp2 = l_strExcelKeyStr.Split('|')[3];
                    l_strFWRCTemp = l_strExcelKeyStr.Split('|')[4];
                    int l_intCheckForNoOfDaysField = Convert.ToInt32(l_strExcelKeyStr.Split('|')[5]);
                    DataTable l_objFWDDataTable = new DataTable();
                    DataSet l_objForwardDataSet = new DataSet();
                    if (m_objExcelRequestCollection.Contains("FWRC3#" + l_strKeyString + "#" + l_strFWRCTemp1 + "#" + l_strFWRCTemp2 + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField) == false)
                    {
                        List<IntPtr> l_strIntptr = new List<IntPtr>();
                        // Seeds the stored list with the window handle; it is the same value as
                        // this.Handle used elsewhere in this method.
                        l_strIntptr.Add((IntPtr)l_intExcelWindowHandle);
                        m_objExcelRequestCollection.Add("FWRC3#" + l_strKeyString + "#" + l_strFWRCTemp1 + "#" + l_strFWRCTemp2 + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField, l_strIntptr);
                        // The current offline window of the channel is set before loading and
                        // calculation, as in FWRC2 add.
                        m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = (IntPtr)l_intExcelWindowHandle;
                        // Loading follows FWRC1 add: the "ME" key for month-end on the three
                        // pairs, the bare pair otherwise, and a single first broadcast key sent
                        // per cache key.
                        if (((l_strKeyString == "EURINR") || (l_strKeyString == "GBPINR") || (l_strKeyString == "JPYINR")) && (l_strFWRCTemp == "Month End Rates"))
                        {
                            l_strtempstring = l_strKeyString + "ME";
                            if (m_objFWRCDataTableHashTable.ContainsKey(l_strtempstring) == true)
                            {
                            }
                            else
                            {
                                GetExcelDataFWRCFromDataBase(l_strKeyString, ref l_objForwardDataSet, l_strFWRCTemp);
                                if (l_objForwardDataSet != null)
                                {
                                    FillFWRCDataTableFromDataBase(l_strKeyString, l_strFWRCTemp, l_objForwardDataSet, l_strIntptr);
                                    if (m_objFWRCBCastKeysHashTable.ContainsKey(l_strtempstring) == true)
                                    {
                                        ArrayList l_objBCastKeyList = new ArrayList();
                                        l_objBCastKeyList = (ArrayList)m_objFWRCBCastKeysHashTable[l_strtempstring];
                                        if (m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(l_strtempstring) == false)
                                        {
                                            ArrayList l_objTempArray = new ArrayList();
                                            l_objTempArray.Add(l_objBCastKeyList[0]);
                                            m_objFWRCSpotBCastKeysHasSentHashTable.Add(l_strtempstring, l_objTempArray);
                                            ProcessPortfolioInfo(l_objTempArray, l_strExcelKeyStr);
                                        }
                                    }
                                }
                            }
                        }
                        else if (m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString) == false)
                        {
                            GetExcelDataFWRCFromDataBase(l_strKeyString, ref l_objForwardDataSet, l_strFWRCTemp);
                            if (l_objForwardDataSet != null)
                            {
                                FillFWRCDataTableFromDataBase(l_strKeyString, l_strFWRCTemp, l_objForwardDataSet, l_strIntptr);
                                if (m_objFWRCBCastKeysHashTable.ContainsKey(l_strKeyString) == true)
                                {
                                    ArrayList l_objBCastKeyList = new ArrayList();
                                    l_objBCastKeyList = (ArrayList)m_objFWRCBCastKeysHashTable[l_strKeyString];
                                    if (m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(l_strKeyString) == false)
                                    {
                                        ArrayList l_objTempArray = new ArrayList();
                                        l_objTempArray.Add(l_objBCastKeyList[0]);
                                        m_objFWRCSpotBCastKeysHasSentHashTable.Add(l_strKeyString, l_objTempArray);
                                        ProcessPortfolioInfo(l_objTempArray, l_strExcelKeyStr);
                                    }
                                }
                            }
                        }
                        // Chooses the source table and the forward-forward routine; the two symbol
                        // fields, the type and the flag go to each routine.
                        DataTable l_objExcelFWRCDataTable = new DataTable();
                        if (l_strKeyString == "USDINR")
                        {
                            if (l_strFWRCTemp == "Month Wise Rates")
                            {
                                l_objExcelFWRCDataTable = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[l_strKeyString];
                                CalculateFwdFwdRateInForex(l_objExcelFWRCDataTable, l_strFWRCTemp1, l_strFWRCTemp2, l_strKeyString, l_strFWRCTemp, l_intCheckForNoOfDaysField, l_strIntptr);
                            }
                            else
                            {
                                l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                                CalculateFwdFwdRateInTPContributor(l_objExcelFWRCDataTable, l_strFWRCTemp1, l_strFWRCTemp2, l_strKeyString, l_strFWRCTemp, l_intCheckForNoOfDaysField, l_strIntptr);
                            }
                        }
                        else if (l_strKeyString == "NDFINR")
                        {
                            l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                            CalculateFwdFwdRateInTullet(l_objExcelFWRCDataTable, l_strFWRCTemp1, l_strFWRCTemp2, l_strKeyString, l_strFWRCTemp, l_intCheckForNoOfDaysField, l_strIntptr);
                        }
                        else
                        {
                            // l_strKeyString becomes the "ME" key before the call, so the
                            // calculation and the online flag just below receive "EURINRME",
                            // "GBPINRME" or "JPYINRME" rather than the bare pair.
                            if (((l_strKeyString == "EURINR") || (l_strKeyString == "GBPINR") || (l_strKeyString == "JPYINR")) && (l_strFWRCTemp == "Month End Rates"))
                            {
                                l_strKeyString = l_strKeyString + "ME";
                                l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                                CalculateFwdFwdRateInTPContributor(l_objExcelFWRCDataTable, l_strFWRCTemp1, l_strFWRCTemp2, l_strKeyString, l_strFWRCTemp, l_intCheckForNoOfDaysField, l_strIntptr);
                            }
                            else
                            {
                                // Other pairs, and the three pairs with any non-month-end type,
                                // use the bare-pair table with the forex routine, whatever the
                                // type.
                                l_objExcelFWRCDataTable = (DataTable)m_objFWRCDataTableHashTable[l_strKeyString];
                                CalculateFwdFwdRateInForex(l_objExcelFWRCDataTable, l_strFWRCTemp1, l_strFWRCTemp2, l_strKeyString, l_strFWRCTemp, l_intCheckForNoOfDaysField, l_strIntptr);
                            }
                        }
                        // The online flag is set under whatever key l_strKeyString holds at this
                        // point, which is the "ME" key in the month-end case.
                        m_objIsReqOnlineHashTable[l_strKeyString] = (short)1;
                    }
                    else
                    {
                        // Repeat request: this handle is added, the channel's current window is
                        // set, and an existing calculated row is resent without recalculating.
                        List<IntPtr> l_strlisttemp = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + l_strKeyString + "#" + l_strFWRCTemp1 + "#" + l_strFWRCTemp2 + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField];
                        if (l_strlisttemp.Contains((IntPtr)l_intExcelWindowHandle) == false)
                        {
                            List<IntPtr> l_strIntptr = new List<IntPtr>();
                            l_strIntptr.Add((IntPtr)l_intExcelWindowHandle);
                            l_strlisttemp.Add((IntPtr)l_intExcelWindowHandle);
                            m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = (IntPtr)l_intExcelWindowHandle;
                            m_objExcelRequestCollection["FWRC3#" + l_strKeyString + "#" + l_strFWRCTemp1 + "#" + l_strFWRCTemp2 + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField] = l_strlisttemp;
                            // The resend needs the pair#type forward table; if it is not present,
                            // only the handle is recorded.
                            if (m_objFWRCForwardDataTableHashTable.ContainsKey(l_strKeyString + "#" + l_strFWRCTemp))
                            {
                                l_objFWDDataTable = (DataTable)m_objFWRCForwardDataTableHashTable[l_strKeyString + "#" + l_strFWRCTemp];
                                // A scale factor passed to the send call: 100 for USDINR, USDJPY,
                                // EURINR and JPYINR; INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS for the
                                // listed pairs; 0 for any other pair.
                                int l_intSetMultyFactor = 0;
                                if ((l_strKeyString == "USDINR") || (l_strKeyString == "USDJPY") || (l_strKeyString == "EURINR") || (l_strKeyString == "JPYINR"))
                                    l_intSetMultyFactor = 100;
                                else if ((l_strKeyString == "EURUSD") || (l_strKeyString == "AUDUSD") || (l_strKeyString == "USDCHF") || (l_strKeyString == "CHFINR") || (l_strKeyString == "AUDINR") || (l_strKeyString == "GBPINR") || (l_strKeyString == "NZDINR") || (l_strKeyString == "NZDUSD") || (l_strKeyString == "GBPUSD") ||
                                         l_strKeyString == "ZARINR" || l_strKeyString == "THBINR" || l_strKeyString == "AEDINR" || l_strKeyString == "CNYINR")
                                    l_intSetMultyFactor = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
                                int l_intForwardRateIndex = 0;
                                // A row matches when its Symbol1 and Symbol2 equal the two request
                                // fields, where "Custom" is first joined with its date: Symbol1
                                // "Custom" with Date1 "D" compares as "CustomD". If no row
                                // matches, the index ends at Rows.Count.
                                for (l_intForwardRateIndex = 0; l_intForwardRateIndex < l_objFWDDataTable.Rows.Count; l_intForwardRateIndex++)
                                {
                                    string l_strRate1 = Convert.ToString(l_objFWDDataTable.Rows[l_intForwardRateIndex]["Date1"]);
                                    string l_strRate2 = Convert.ToString(l_objFWDDataTable.Rows[l_intForwardRateIndex]["Date2"]);
                                    string l_strSymbol1 = Convert.ToString(l_objFWDDataTable.Rows[l_intForwardRateIndex]["Symbol1"]);
                                    string l_strSymbol2 = Convert.ToString(l_objFWDDataTable.Rows[l_intForwardRateIndex]["Symbol2"]);
                                    if (l_strSymbol1 == "Custom")
                                    {
                                        l_strSymbol1 = l_strSymbol1 + l_strRate1;
                                    }
                                    if (l_strSymbol2 == "Custom")
                                    {
                                        l_strSymbol2 = l_strSymbol2 + l_strRate2;
                                    }
                                    if ((l_strFWRCTemp1 == l_strSymbol1) && (l_strFWRCTemp2 == l_strSymbol2))
                                    {
                                        break;
                                    }
                                }
                                // Sends only to this window, passing the found index, offset 0,
                                // the pair, type and flag, and the scale factor chosen above.
                                SendToExcelFwdFwdDateData(l_objFWDDataTable, l_intForwardRateIndex, 0, l_strKeyString, l_strFWRCTemp, l_intCheckForNoOfDaysField, l_strIntptr, l_intSetMultyFactor);
                            }
                        }
                    }
                }
            }
            else if (l_strExcelKeyStr.StartsWith("FWRC3Delete"))
            {
                // FWRC3 delete: parses the same six fields as FWRC3 add and rebuilds its composite
                // request key.
                l_strExcelKeyStr = l_strExcelKeyStr.Replace("FWRC3Delete", "");
                string l_strFWRCTemp1 = "", l_strFWRCTemp2 = "";
                l_strFWRCTemp = "";
                if (l_strExcelKeyStr.Split('|').Length >= 6)
                {
                    l_strKeyString = l_strExcelKeyStr.Split('|')[1];
                    l_strFWRCTemp1 = l_strExcelKeyStr.Split('|')[2];
                    l_strFWRCTemp2 = l_strExcelKeyStr.Split('|')[3];
                    l_strFWRCTemp = l_strExcelKeyStr.Split('|')[4];
                    int l_intCheckForNoOfDaysField = Convert.ToInt32(l_strExcelKeyStr.Split('|')[5]);
                    // An unknown key, or a list without this handle, makes the delete a no-op.
                    if (m_objExcelRequestCollection.Contains("FWRC3#" + l_strKeyString + "#" + l_strFWRCTemp1 + "#" + l_strFWRCTemp2 + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField))
                    {
                        List<IntPtr> l_strIntptr = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + l_strKeyString + "#" + l_strFWRCTemp1 + "#" + l_strFWRCTemp2 + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField];
                        if ((l_strIntptr.Contains((IntPtr)l_intExcelWindowHandle)))
                        {
                            l_strIntptr.Remove((IntPtr)l_intExcelWindowHandle);
                            m_objExcelRequestCollection["FWRC3#" + l_strKeyString + "#" + l_strFWRCTemp1 + "#" + l_strFWRCTemp2 + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField] = l_strIntptr;
                            if (l_strIntptr.Count == 0)
                            {
                                m_objExcelRequestCollection.Remove("FWRC3#" + l_strKeyString + "#" + l_strFWRCTemp1 + "#" + l_strFWRCTemp2 + "#" + l_strFWRCTemp + "#" + l_intCheckForNoOfDaysField);

                                // The pair#type forwards list holds "field2#field3" entries. Once
                                // its last entry goes, the list and the forward table are dropped;
                                // otherwise only the matching forward row is removed.
                                if (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#" + l_strFWRCTemp))
                                {
                                    ArrayList l_objForwardsBrokenDates = new ArrayList();
                                    l_objForwardsBrokenDates = (ArrayList)m_objFWRCForwardsBrokenDatesHashTable[l_strKeyString + "#" + l_strFWRCTemp];
                                    if (l_objForwardsBrokenDates.Contains(l_strFWRCTemp1 + "#" + l_strFWRCTemp2))
                                        l_objForwardsBrokenDates.Remove(l_strFWRCTemp1 + "#" + l_strFWRCTemp2);
                                    m_objFWRCForwardsBrokenDatesHashTable[l_strKeyString + "#" + l_strFWRCTemp] = l_objForwardsBrokenDates;
                                    if (l_objForwardsBrokenDates.Count == 0)
                                    {
                                        m_objFWRCForwardsBrokenDatesHashTable.Remove(l_strKeyString + "#" + l_strFWRCTemp);
                                        m_objFWRCForwardDataTableHashTable.Remove(l_strKeyString + "#" + l_strFWRCTemp);
                                    }
                                    else
                                    {
                                        DataTable l_objFwdCalculatedBrokenDateTable = new DataTable();
                                        if (m_objFWRCForwardDataTableHashTable.ContainsKey(l_strKeyString + "#" + l_strFWRCTemp))
                                        {
                                            l_objFwdCalculatedBrokenDateTable = (DataTable)m_objFWRCForwardDataTableHashTable[l_strKeyString + "#" + l_strFWRCTemp];
                                            // Uses the same match as the FWRC3 add resend, joining
                                            // "Custom" with its date, and removes only the first
                                            // matching row.
                                            for (int l_intFwdCalculatedDataTableRowCount = 0; l_intFwdCalculatedDataTableRowCount < l_objFwdCalculatedBrokenDateTable.Rows.Count; l_intFwdCalculatedDataTableRowCount++)
                                            {
                                                string l_strRate1 = Convert.ToString(l_objFwdCalculatedBrokenDateTable.Rows[l_intFwdCalculatedDataTableRowCount]["Date1"]);
                                                string l_strRate2 = Convert.ToString(l_objFwdCalculatedBrokenDateTable.Rows[l_intFwdCalculatedDataTableRowCount]["Date2"]);
                                                string l_strSymbol1 = Convert.ToString(l_objFwdCalculatedBrokenDateTable.Rows[l_intFwdCalculatedDataTableRowCount]["Symbol1"]);
                                                string l_strSymbol2 = Convert.ToString(l_objFwdCalculatedBrokenDateTable.Rows[l_intFwdCalculatedDataTableRowCount]["Symbol2"]);
                                                if (l_strSymbol1 == "Custom")
                                                {
                                                    l_strSymbol1 = l_strSymbol1 + l_strRate1;
                                                }
                                                if (l_strSymbol2 == "Custom")
                                                {
                                                    l_strSymbol2 = l_strSymbol2 + l_strRate2;
                                                }
                                                if ((l_strFWRCTemp1 == l_strSymbol1) && (l_strFWRCTemp2 == l_strSymbol2))
                                                {
                                                    l_objFwdCalculatedBrokenDateTable.Rows.RemoveAt(l_intFwdCalculatedDataTableRowCount);
                                                    break;
                                                }
                                            }
                                            m_objFWRCForwardDataTableHashTable[l_strKeyString + "#" + l_strFWRCTemp] = l_objFwdCalculatedBrokenDateTable;
                                        }
                                    }
                                }
                                // USDINR uses the full check over both types and both flags before
                                // clearing all its caches, including both month-wise tables.
                                if (l_strKeyString == "USDINR")
                                {
                                    if ((!m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates")) && (!m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")) && (!m_objExcelRequestCollection.Contains("FWRC1#" + l_strKeyString + "#Month Wise Rates#0")) && (!m_objExcelRequestCollection.Contains("FWRC1#" + l_strKeyString + "#Month End Rates#1")) && (!m_objExcelRequestCollection.Contains("FWRC1#" + l_strKeyString + "#Month Wise Rates#1")) && (!m_objExcelRequestCollection.Contains("FWRC1#" + l_strKeyString + "#Month End Rates#0")) && (!m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates")) && (!m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")))
                                    {
                                        m_objFWRCUSDINRMonthWiseDataTableHashTable.Remove(l_strKeyString);
                                        m_objFWRCDataTableHashTable.Remove(l_strKeyString);
                                        m_objFWRCHolidayListHashTable.Remove(l_strKeyString);
                                        m_objFWRCDateTimeListHashTable.Remove(l_strKeyString);
                                        m_objIsReqOnlineHashTable.Remove(l_strKeyString);
                                        m_objFWRCSymbolandDateHashTable.Remove(l_strKeyString);
                                        m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.Remove(l_strKeyString);
                                    }
                                }
                                else
                                {
                                    if ((l_strKeyString == "EURINR") || (l_strKeyString == "GBPINR") || (l_strKeyString == "JPYINR"))
                                    {
                                        if (l_strFWRCTemp == "Month End Rates")
                                        {
                                            // The empty block keeps the "ME" caches while any
                                            // month-end request remains; otherwise l_strKeyString
                                            // switches to the "ME" key and those caches are
                                            // cleared.
                                            if ((m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")) || (m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month End Rates#0")) || (m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month End Rates#1")) || (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month End Rates")))
                                            {
                                            }
                                            else
                                            {
                                                l_strKeyString = l_strKeyString + "ME";
                                                m_objFWRCDataTableHashTable.Remove(l_strKeyString);
                                                m_objFWRCHolidayListHashTable.Remove(l_strKeyString);
                                                m_objFWRCDateTimeListHashTable.Remove(l_strKeyString);
                                                m_objIsReqOnlineHashTable.Remove(l_strKeyString);
                                                m_objFWRCSymbolandDateHashTable.Remove(l_strKeyString);
                                            }
                                        }
                                        else
                                        {
                                            // A non-month-end delete on these pairs checks only
                                            // Month Wise Rates usage, both flags, before clearing
                                            // the bare-pair caches.
                                            if ((m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates") == false) && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month Wise Rates#0") == false) && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month Wise Rates#1") == false) && (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates") == false))
                                            {
                                                m_objFWRCDataTableHashTable.Remove(l_strKeyString);
                                                m_objFWRCHolidayListHashTable.Remove(l_strKeyString);
                                                m_objFWRCDateTimeListHashTable.Remove(l_strKeyString);
                                                m_objIsReqOnlineHashTable.Remove(l_strKeyString);
                                                m_objFWRCSymbolandDateHashTable.Remove(l_strKeyString);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For every other pair this path checks only Month Wise
                                        // Rates entries, so remaining month-end requests do not
                                        // keep the bare-pair caches alive here.
                                        if ((m_objFWRCBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates") == false) && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month Wise Rates#0") == false) && (m_objExcelRequestCollection.ContainsKey("FWRC1#" + l_strKeyString + "#Month Wise Rates#1") == false) && (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(l_strKeyString + "#Month Wise Rates") == false))
                                        {
                                            m_objFWRCDataTableHashTable.Remove(l_strKeyString);
                                            m_objFWRCHolidayListHashTable.Remove(l_strKeyString);
                                            m_objFWRCDateTimeListHashTable.Remove(l_strKeyString);
                                            m_objIsReqOnlineHashTable.Remove(l_strKeyString);
                                            m_objFWRCSymbolandDateHashTable.Remove(l_strKeyString);
                                        }
                                    }
                                }
                                // Broadcast release under the current key follows the same rule
                                // and field rewriting as in FWRC1 delete, then drops all broadcast
                                // records for that key.
                                if ((!m_objFWRCDataTableHashTable.ContainsKey(l_strKeyString)) && (m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(l_strKeyString)))
                                {
                                    ArrayList l_objSpotBCastKeyList = new ArrayList();
                                    ArrayList l_objFWDBCastKeyList = new ArrayList();
                                    l_objSpotBCastKeyList = (ArrayList)m_objFWRCSpotBCastKeysHasSentHashTable[l_strKeyString];
                                    int l_intBCastKeyListLength = l_objSpotBCastKeyList.Count;
                                    if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(l_strKeyString))
                                    {
                                        l_objFWDBCastKeyList = (ArrayList)m_objFWRCFWDBCastKeysHasSentHashTable[l_strKeyString];
                                        l_intBCastKeyListLength += l_objFWDBCastKeyList.Count;
                                    }
                                    string[] l_objsendKeylist = new string[l_intBCastKeyListLength];

                                    string l_strExcelRequestFlag = "";
                                    string l_strExcelInterBankDealer = "";
                                    string l_strExcelKeyForDeletion = "";
                                    int l_intKeyListIndex = 0;
                                    for (l_intKeyListIndex = 0; l_intKeyListIndex < l_objSpotBCastKeyList.Count; l_intKeyListIndex++)
                                    {
                                        string l_strKeys = Convert.ToString(l_objSpotBCastKeyList[l_intKeyListIndex]);
                                        string[] l_objKeyListToDelete = l_strKeys.Split('|');
                                        l_strExcelRequestFlag = "";
                                        l_strExcelInterBankDealer = "";
                                        l_strExcelKeyForDeletion = "";
                                        for (int l_intSplitIndex = 0; l_intSplitIndex < l_objKeyListToDelete.Length; l_intSplitIndex++)
                                        {
                                            if (l_intSplitIndex == 0)
                                                l_strExcelRequestFlag = l_objKeyListToDelete[l_intSplitIndex];
                                            else if (l_intSplitIndex == 1)
                                                l_strExcelInterBankDealer = l_objKeyListToDelete[l_intSplitIndex];
                                            else if (l_intSplitIndex > 2)
                                                l_strExcelKeyForDeletion = l_strExcelKeyForDeletion + "|" + l_objKeyListToDelete[l_intSplitIndex];
                                        }// Inner For structure do not delete
                                        l_objsendKeylist[l_intKeyListIndex] = l_strExcelRequestFlag + "|" + l_strExcelInterBankDealer + l_strExcelKeyForDeletion;
                                    }
                                    if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(l_strKeyString))
                                    {
                                        for (l_intKeyListIndex = l_objSpotBCastKeyList.Count; l_intKeyListIndex < l_intBCastKeyListLength; l_intKeyListIndex++)
                                        {
                                            string l_strKeys = Convert.ToString(l_objFWDBCastKeyList[l_intKeyListIndex - l_objSpotBCastKeyList.Count]);
                                            string[] l_objKeyListToDelete = l_strKeys.Split('|');
                                            l_strExcelRequestFlag = "";
                                            l_strExcelInterBankDealer = "";
                                            l_strExcelKeyForDeletion = "";
                                            for (int l_intSplitIndex = 0; l_intSplitIndex < l_objKeyListToDelete.Length; l_intSplitIndex++)
                                            {
                                                if (l_intSplitIndex == 0)
                                                    l_strExcelRequestFlag = l_objKeyListToDelete[l_intSplitIndex];
                                                else if (l_intSplitIndex == 1)
                                                    l_strExcelInterBankDealer = l_objKeyListToDelete[l_intSplitIndex];
                                                else if (l_intSplitIndex > 2)
                                                    l_strExcelKeyForDeletion = l_strExcelKeyForDeletion + "|" + l_objKeyListToDelete[l_intSplitIndex];
                                            }// Inner For structure do not delete
                                            l_objsendKeylist[l_intKeyListIndex] = l_strExcelRequestFlag + "|" + l_strExcelInterBankDealer + l_strExcelKeyForDeletion;
                                        }
                                    }
                                    SendBcastDeleteRequestToServer(l_objsendKeylist, 1);
                                    m_objFWRCBCastKeysHashTable.Remove(l_strKeyString);
                                    m_objFWRCSpotBCastKeysHasSentHashTable.Remove(l_strKeyString);
                                    if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(l_strKeyString))
                                    {
                                        m_objFWRCFWDBCastKeysHasSentHashTable.Remove(l_strKeyString);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
