/*
 * Rewrites spread-symbol definitions so that their leg titles and keys follow a per-leg contract
 * type, and feeds those definitions into custom index charts. Each leg is a scrip-details record
 * with a title, a key, a key with message type, a contract type and a data type. The two rewriting
 * methods work the same way: for every leg with a positive contract type they derive a new key and
 * an upper-case title from the symbol text plus a data-type name such as LTP or BID. They group
 * old-title to new-title pairs by contract type and hand that table to ChangeFormulaAsPerNear to
 * rewrite the formula text. The two open methods read the stored definition from
 * m_objSpreadSymbolHashtable and build a title-to-CScripDetails table with chart keys from
 * ProcessChartKey. They pick the formula for a Market Watch column (Col1 to Col5) and either open
 * a new chart or push the formula to linked chart windows.
 */
using System;

// This File contains functions those are related to Custom Chart(Spread Symbol) UI.

namespace BriroDor
{
    using System.Windows.Forms;

    using System.Collections;


    using System.Configuration.Install;
    using System.Drawing.Imaging;

    using System.IO;

    public partial class CMDITerminalApp : Form
    {
        #region Custom Chart 

        /// <summary>
        /// Rewrites the given spread symbol in place: every leg with a positive contract type gets
        /// a new key and title, all five formulas are rewritten to match, and only then is the key
        /// table replaced with the rebuilt one.
        /// </summary>
        void l_objFrmSpreadConfig_m_eventChangeKeys(ref Tickerplant_SpreadSymbol.SpreadSymbolDetails f_objSpreadSymbolDetails)
        {
            try
            {
                // Outer key is the contract type; each value is an inner Hashtable mapping old
                // title to new title, which is the table ChangeFormulaAsPerNear works from.
                System.Collections.Hashtable l_objCustomchartKeyWithTitle = new System.Collections.Hashtable();
                // Replacement for KeyDetailshashtable, keyed by the (possibly new) title; legs
                // with contract type 0 or below are copied into it unchanged.
                System.Collections.Hashtable l_objNewSpreadSymbolKeyHashtabel = new System.Collections.Hashtable();

                Hashtable hstKeys = f_objSpreadSymbolDetails.KeyDetailshashtable;

                // Hashtable enumeration order is not the insertion order, so when two legs collide
                // on a title below, which one survives depends on that order.
                IDictionaryEnumerator first = hstKeys.GetEnumerator();
                while (first.MoveNext())
                {
                    int l_nDataTypeRetValue = ((Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails)first.Value).m_nContractType;
                    int l_nTypeOfData = ((Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails)first.Value).m_nTypeOfData;
                    string l_strDataTypeName = "";
                    string l_strCompleteKey = "";
                    string l_strOldTitle = "";
                    string l_strKey;
                    string l_strKeyWithMsgType = ((Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails)first.Value).m_strKeyWithMsgType;
                    // Collapsing double spaces here makes the old title match the form used as the
                    // inner-table key and as the fallback title.
                    l_strOldTitle = ((Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails)first.Value).m_strChartTitle.Replace("  ", " ");
                    l_strKey = GetKeyFromKeyWithMsgType(((Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails)first.Value).m_strKeyWithMsgType);

                    // Legs with no positive contract type skip the whole rewrite and keep their
                    // original title and keys.
                    if (l_nDataTypeRetValue > 0)
                    {
                        // Any other type-of-data value leaves the name empty, so the appended
                        // suffix is just a single space.
                        switch (l_nTypeOfData)
                        {
                            case 1:
                                l_strDataTypeName = "LTP";
                                break;
                            case 4:
                                l_strDataTypeName = "ASK";
                                break;
                            case 3:
                                l_strDataTypeName = "BID";
                                break;
                            case 2:
                                l_strDataTypeName = "LTY";
                                break;
                            case 5:
                                l_strDataTypeName = "BID YIELD";
                                break;
                            case 6:
                                l_strDataTypeName = "ASK YIELD";
                                break;
                        }

                        // The key is passed by ref and may come back rewritten or empty; an empty
                        // key sends the leg to the else branch, which keeps the old key and title.
                        ProcessContractTypeAndGenerateKey(l_nDataTypeRetValue, ref l_strKey);

                        if (l_strKey != "")
                        {
                            // The message-type form of the key is rebuilt from the new key so both
                            // stored keys stay consistent.
                            l_strKeyWithMsgType = GetKeyWithMsgCode(l_strKey);
                            GetSymbolInfoforChart(l_strKey, ref l_strCompleteKey);
                            // Strips arithmetic, bracket and dot characters from the symbol text;
                            // for example, if the symbol text were "ab.c (x)" it becomes "abc x"
                            // and then "ABC X" after ToUpper.
                            l_strCompleteKey = l_strCompleteKey.Replace("-", "");
                            l_strCompleteKey = l_strCompleteKey.Replace("+", "");
                            l_strCompleteKey = l_strCompleteKey.Replace("*", "");
                            l_strCompleteKey = l_strCompleteKey.Replace("/", "");
                            l_strCompleteKey = l_strCompleteKey.Replace(".", "");
                            l_strCompleteKey = l_strCompleteKey.Replace("%", "");
                            l_strCompleteKey = l_strCompleteKey.Replace("^", "");
                            l_strCompleteKey = l_strCompleteKey.Replace("&", "");
                            l_strCompleteKey = l_strCompleteKey.Replace("|", "");
                            l_strCompleteKey = l_strCompleteKey.Replace("~", "");
                            l_strCompleteKey = l_strCompleteKey.Replace("(", "");
                            l_strCompleteKey = l_strCompleteKey.Replace(")", "");
                            // Replace makes a single pass, so a run of three spaces becomes two,
                            // not one.
                            l_strCompleteKey = l_strCompleteKey.Replace("  ", " ");

                            l_strCompleteKey = l_strCompleteKey.ToUpper();
                            if (l_strCompleteKey != "")
                            {
                                if (l_strCompleteKey.Contains("-"))
                                {
                                    l_strCompleteKey = l_strCompleteKey.Replace("-", "");
                                }

                                // The data-type name is appended after stripping, so "ABC X" with
                                // type 1 gives "ABC X LTP"; the second Replace then deletes any
                                // remaining double spaces outright rather than collapsing them.
                                l_strCompleteKey = l_strCompleteKey + " " + l_strDataTypeName;
                                l_strCompleteKey = l_strCompleteKey.Replace("  ", "");
                            }
                            else
                            {
                                // If no symbol text was found, the old title is reused with its
                                // double spaces deleted.
                                l_strCompleteKey = l_strOldTitle;
                                l_strCompleteKey = l_strCompleteKey.Replace("  ", "");
                            }
                        }
                        else
                        {
                            // Restores the original key, because the ref call above may have
                            // overwritten it with an empty string.
                            l_strKey = GetKeyFromKeyWithMsgType(l_strKeyWithMsgType);
                            l_strCompleteKey = l_strOldTitle;
                        }

                        // The first leg for a contract type creates its inner table; later legs
                        // add to it.
                        if (l_objCustomchartKeyWithTitle.Contains(l_nDataTypeRetValue) == false)
                        {
                            //no contract month present in the keys
                            Hashtable l_objInnerHash = new Hashtable();
                            l_objInnerHash.Add(l_strOldTitle, l_strCompleteKey);
                            l_objCustomchartKeyWithTitle.Add(l_nDataTypeRetValue, l_objInnerHash);
                            // From here l_strOldTitle holds the new upper-case title, which
                            // becomes the title of the rebuilt leg below.
                            l_strOldTitle = l_strCompleteKey.ToUpper();
                        }
                        else
                        {
                            Hashtable l_objExistingHash = (Hashtable)l_objCustomchartKeyWithTitle[l_nDataTypeRetValue];
                            // If two legs share an old title within one contract type, only the
                            // first mapping is kept.
                            if (l_objExistingHash.ContainsKey(l_strOldTitle) == false)
                            {
                                l_objExistingHash.Add(l_strOldTitle, l_strCompleteKey);
                            }
                            l_objCustomchartKeyWithTitle[l_nDataTypeRetValue] = l_objExistingHash;
                            l_strOldTitle = l_strCompleteKey.ToUpper();
                        }
                    }

                    Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails l_objCSpreadSymbolScripDetails
                                    = new Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails();

                    l_objCSpreadSymbolScripDetails.m_strChartTitle = l_strOldTitle.Replace("  ", " ");
                    l_objCSpreadSymbolScripDetails.m_strKeyWithMsgType = l_strKeyWithMsgType;
                    l_objCSpreadSymbolScripDetails.m_strKey = l_strKey;
                    l_objCSpreadSymbolScripDetails.m_nContractType = l_nDataTypeRetValue;
                    l_objCSpreadSymbolScripDetails.m_nTypeOfData = l_nTypeOfData;
                    // If two legs end up with the same title, the first one added wins and the
                    // other is dropped from the new key table.
                    if (l_objNewSpreadSymbolKeyHashtabel.Contains(l_strOldTitle) == false)
                    {
                        l_objNewSpreadSymbolKeyHashtabel.Add(l_strOldTitle, l_objCSpreadSymbolScripDetails);
                    }
                }

                // Formulas are rewritten in order 1 to 5 by ref; a -1 result stops here, leaving
                // formulas already rewritten changed while the key table keeps its old contents.
                if (-1 == ChangeFormulaAsPerNear(l_objCustomchartKeyWithTitle, ref f_objSpreadSymbolDetails.Formula1))
                {
                    return;
                }
                if (-1 == ChangeFormulaAsPerNear(l_objCustomchartKeyWithTitle, ref f_objSpreadSymbolDetails.Formula2))
                {
                    return;
                }
                if (-1 == ChangeFormulaAsPerNear(l_objCustomchartKeyWithTitle, ref f_objSpreadSymbolDetails.Formula3))
                {
                    return;
                }
                if (-1 == ChangeFormulaAsPerNear(l_objCustomchartKeyWithTitle, ref f_objSpreadSymbolDetails.Formula4))
                {
                    return;
                }
                if (-1 == ChangeFormulaAsPerNear(l_objCustomchartKeyWithTitle, ref f_objSpreadSymbolDetails.Formula5))
                {
                    return;
                }
                // Reached only when all five formula rewrites succeed, so titles and formulas are
                // swapped together.
                f_objSpreadSymbolDetails.KeyDetailshashtable = l_objNewSpreadSymbolKeyHashtabel;
            }
            catch (Exception ex)
            {
                // An exception anywhere above is only logged; any formulas already rewritten by
                // ref stay changed.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " l_objFrmSpreadConfig_m_eventChangeKeys()", ex.Message, 45);
            }
        }

        /// <summary>
        /// Rewrites one formula for a custom chart described by a compare-keys string instead of a
        /// stored spread symbol, using the same contract-type title mapping as the method above.
        /// </summary>
        void l_objFrmChangeCustomConfig(string f_strCompareKeys, ref string f_strFormula)
        {
            // Title to CScripDetails, filled by the parsing step and read by the rewrite step.
            System.Collections.Hashtable l_objCustomchartKeyWithTitle = new System.Collections.Hashtable();


            try
            {
                // With an empty string nothing is parsed, and the formula is still passed to
                // ChangeFormulaAsPerNear with an empty mapping.
                if (f_strCompareKeys != "")
                {
                    // Entries are separated by '#' and fields by ';': key, title, optional
                    // contract type, optional type of data; "K1;abc;2;3#K2;def" yields ABC
                    // (contract 2, type 3) and DEF (contract 0, type 1).
                    string[] l_strCompareKey = f_strCompareKeys.Split('#');
                    foreach (string item in l_strCompareKey)
                    {

                        string[] l_strCompareKey1 = item.Split(';');
                        // Entries with fewer than two fields are skipped, and a title already seen
                        // (compared in upper case) keeps its first entry.
                        if ((l_strCompareKey1.Length > 1) && (!l_objCustomchartKeyWithTitle.Contains(l_strCompareKey1[1].ToUpper())))
                        {
                            int l_nContractType = 0;
                            if (l_strCompareKey1.Length > 2)
                            {
                                // A non-numeric field makes Convert.ToInt32 throw; the empty catch
                                // below ends parsing there but keeps the entries already added.
                                l_nContractType = System.Convert.ToInt32(l_strCompareKey1[2]);
                            }
                            // Type of data defaults to 1, which maps to the LTP name below.
                            int l_nTypeOfData = 1;
                            if (l_strCompareKey1.Length > 3)
                            {
                                l_nTypeOfData = System.Convert.ToInt32(l_strCompareKey1[3]);
                            }
                            string l_strKey = l_strCompareKey1[0];
                            string l_strChartTitle = l_strCompareKey1[1].ToUpper();

                            // m_strKey holds the value from GetKeyFromChartKey, while
                            // m_strChartKey keeps the key as given in the string.
                            string l_strKeyWithMessageCode = GetKeyFromChartKey(l_strKey);

                            VelviNor.CScripDetails l_objScripDetails
                                        = new VelviNor.CScripDetails();

                            l_objScripDetails.m_strChartTitle = l_strChartTitle;
                            l_objScripDetails.m_strChartKey = l_strKey;
                            l_objScripDetails.m_strKey = l_strKeyWithMessageCode;
                            l_objScripDetails.m_nContractType = l_nContractType;
                            l_objScripDetails.m_nTypeOfData = l_nTypeOfData;

                            l_objCustomchartKeyWithTitle.Add(l_strChartTitle, l_objScripDetails);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }


            // Second step: derives new titles from the parsed entries and builds the contract-type
            // mapping for the formula.
            try
            {
                // Same shape as in the spread method: contract type to an inner table of old title
                // to new title.
                System.Collections.Hashtable l_objNewChartKeyWithTitle = new System.Collections.Hashtable();

                IDictionaryEnumerator first = l_objCustomchartKeyWithTitle.GetEnumerator();
                while (first.MoveNext())
                {
                    int l_nDataTypeRetValue;
                    int l_nTypeOfData;
                    string l_strDataTypeName;
                    string l_strCompleteKey;
                    string l_strOldTitle;
                    string l_strOldKey;
                    string l_strKeyWithMsgType;

                    l_nDataTypeRetValue = ((VelviNor.CScripDetails)first.Value).m_nContractType;
                    l_nTypeOfData = ((VelviNor.CScripDetails)first.Value).m_nTypeOfData;

                    l_strDataTypeName = "";
                    l_strCompleteKey = "";
                    l_strOldTitle = ((VelviNor.CScripDetails)first.Value).m_strChartTitle;
                    l_strOldTitle = l_strOldTitle.Replace("  ", " ");
                    l_strOldKey = ((VelviNor.CScripDetails)first.Value).m_strChartKey;
                    l_strKeyWithMsgType = ((VelviNor.CScripDetails)first.Value).m_strKey;
                    // Only entries with a positive contract type contribute to the mapping; the
                    // others leave the formula untouched.
                    if (l_nDataTypeRetValue > 0)
                    {

                        // Unlike the spread method, type 7 is also named here, using the ATP
                        // column constant.
                        switch (l_nTypeOfData)
                        {
                            case 1:
                                l_strDataTypeName = "LTP";
                                break;
                            case 4:
                                l_strDataTypeName = "ASK";
                                break;
                            case 3:
                                l_strDataTypeName = "BID";
                                break;
                            case 2:
                                l_strDataTypeName = "LTY";
                                break;
                            case 5:
                                l_strDataTypeName = "BID YIELD";
                                break;
                            case 6:
                                l_strDataTypeName = "ASK YIELD";
                                break;
                            case 7:
                                l_strDataTypeName = TERMINAL_DATASET_COLUMN_ATP_FEEDPLUGININTERFACE;
                                break;
                        }

                        // The stored key is passed by ref; an empty result sends the entry to the
                        // else branch and keeps the old title.
                        ProcessContractTypeAndGenerateKey(l_nDataTypeRetValue, ref l_strKeyWithMsgType);

                        if (l_strKeyWithMsgType != "")
                        {
                            // The chart key is rebuilt from the new key, and the symbol text for
                            // it is fetched into l_strCompleteKey.
                            l_strOldKey = GetKeyWithMsgCode(l_strKeyWithMsgType);
                            GetSymbolInfoforChart(l_strKeyWithMsgType, ref l_strCompleteKey);
                            if (l_strCompleteKey != "")
                            {
                                // The name is appended before the character stripping below, so
                                // here the stripping also applies to the suffix and to the
                                // fallback title.
                                l_strCompleteKey = l_strCompleteKey + " " + l_strDataTypeName;
                                l_strCompleteKey = l_strCompleteKey.Replace("  ", "");
                            }
                            else
                            {
                                l_strCompleteKey = l_strOldTitle;
                                l_strCompleteKey = l_strCompleteKey.Replace("  ", "");
                            }
                        }
                        else
                        {
                            // Restores the key from the original chart key because the ref call
                            // may have emptied it.
                            l_strKeyWithMsgType = GetKeyFromKeyWithMsgType(l_strOldKey);
                            l_strCompleteKey = l_strOldTitle;
                        }

                        // For example, if the symbol text were "X.Y" with type 3, the title goes
                        // "X.Y BID" to "XY BID" before ToUpper.
                        l_strCompleteKey = l_strCompleteKey.Replace("-", "");
                        l_strCompleteKey = l_strCompleteKey.Replace("+", "");
                        l_strCompleteKey = l_strCompleteKey.Replace("*", "");
                        l_strCompleteKey = l_strCompleteKey.Replace("/", "");
                        l_strCompleteKey = l_strCompleteKey.Replace(".", "");
                        l_strCompleteKey = l_strCompleteKey.Replace("%", "");
                        l_strCompleteKey = l_strCompleteKey.Replace("^", "");
                        l_strCompleteKey = l_strCompleteKey.Replace("&", "");
                        l_strCompleteKey = l_strCompleteKey.Replace("|", "");
                        l_strCompleteKey = l_strCompleteKey.Replace("~", "");
                        l_strCompleteKey = l_strCompleteKey.Replace("(", "");
                        l_strCompleteKey = l_strCompleteKey.Replace(")", "");
                        l_strCompleteKey = l_strCompleteKey.Replace("  ", " ");

                        l_strCompleteKey = l_strCompleteKey.ToUpper();


                        // The first entry for a contract type creates its inner table; a repeated
                        // old title within it keeps its first mapping.
                        if (l_objNewChartKeyWithTitle.Contains(l_nDataTypeRetValue) == false)
                        {
                            //no contract month present in the keys
                            Hashtable l_objInnerHash = new Hashtable();
                            l_objInnerHash.Add(l_strOldTitle, l_strCompleteKey);
                            l_objNewChartKeyWithTitle.Add(l_nDataTypeRetValue, l_objInnerHash);
                            l_strOldTitle = l_strCompleteKey;
                        }
                        else
                        {
                            Hashtable l_objExistingHash = (Hashtable)l_objNewChartKeyWithTitle[l_nDataTypeRetValue];
                            if (l_objExistingHash.ContainsKey(l_strOldTitle) == false)
                            {
                                l_objExistingHash.Add(l_strOldTitle, l_strCompleteKey);
                            }
                            l_objNewChartKeyWithTitle[l_nDataTypeRetValue] = l_objExistingHash;
                            l_strOldTitle = l_strCompleteKey;
                        }
                    }

                    VelviNor.CScripDetails l_objCScripDetails
                                    = new VelviNor.CScripDetails();

                    l_objCScripDetails.m_strChartTitle = l_strOldTitle.Replace("  ", " ");
                    l_objCScripDetails.m_strChartKey = l_strOldKey;
                    l_objCScripDetails.m_strKey = l_strKeyWithMsgType;
                    l_objCScripDetails.m_nContractType = l_nDataTypeRetValue;
                    l_objCScripDetails.m_nTypeOfData = l_nTypeOfData;
                }
                // The rewritten formula reaches the caller through the ref parameter.
                if (-1 == ChangeFormulaAsPerNear(l_objNewChartKeyWithTitle, ref f_strFormula))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " l_objFrmSpreadConfig_m_eventChangeKeys()", ex.Message, 45);
            }
        }

        /// <summary>
        /// Builds the formula of the Spread Symbol for the given Market Watch column. Without a Market Watch a new Custom Chart is opened with it, otherwise it is applied to the visible linked Custom Charts.
        /// </summary>
        /// <param name="f_strSpreadSymbol"> Spread Symbol. </param>
        /// <param name="f_strColumnName"> Column name from Market Watch.  </param>  
        /// <param name="f_objCfrmMarketWatch"> Market watch object.</param> 
        private void OpenCustomChart(string f_strSpreadSymbol, string f_strColumnName, TickerPlant_UI.CfrmMarketWatch f_objCfrmMarketWatch)
        {
            try
            {
                // Does nothing until the application has finished initialising.
                if (m_nAppInitialised == 0)
                {
                    return;
                }

                // Without a logged-in session the request is logged and dropped.
                if (m_nLoginStatus == 0)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCustomChart_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }

                // The worksheet window limit matters only when a new chart window is opened, which
                // happens when no Market Watch is passed.
                if (f_objCfrmMarketWatch == null)
                {
                    if (-1 == CheckMaxWindowsLimitInWorkSheet())
                    {
                        return;
                    }
                }

                string l_strFormula = "";
                // Title to CScripDetails, built from the stored spread symbol; it stays empty if
                // the symbol is unknown, and the formula then stays "".
                System.Collections.Hashtable l_objCustomchartKeyWithTitle = new System.Collections.Hashtable();

                if (m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol) == true)
                {
                    Hashtable l_hstKeys =
                            ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)
                             m_objSpreadSymbolHashtable[f_strSpreadSymbol]).KeyDetailshashtable;

                    IDictionaryEnumerator first = l_hstKeys.GetEnumerator();
                    while (first.MoveNext())
                    {
                        Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails l_objSpreadSymbolScripDetails = (Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails)first.Value;
                        VelviNor.CScripDetails l_objScripDetails = new VelviNor.CScripDetails();
                        l_objScripDetails.m_nContractType = l_objSpreadSymbolScripDetails.m_nContractType;
                        l_objScripDetails.m_nTypeOfData = l_objSpreadSymbolScripDetails.m_nTypeOfData;
                        string l_strGenratedKey = "";

                        // The message code is the first '|' field of m_strKey and the message type
                        // is the third '|' field of m_strKeyWithMsgType; a malformed key throws
                        // and is logged below.
                        string[] oneDimArr = (l_objSpreadSymbolScripDetails.m_strKey.Split('|'));

                        int l_nMessageCode = System.Convert.ToInt32(oneDimArr[0]);
                        int l_nMessageType = System.Convert.ToInt32((l_objSpreadSymbolScripDetails.m_strKeyWithMsgType.Split('|'))[2]);

                        // quote and trade combined
                        if ((l_nMessageCode == 3) && (l_nMessageType == 3))
                            l_nMessageType = 2;

                        // Message types other than 1, 2 and 7 leave the chart key empty.
                        switch (l_nMessageType)
                        {
                            case 1: //Trade 
                                ProcessChartKey(l_objSpreadSymbolScripDetails.m_strKey, 1, ref l_strGenratedKey, ref l_nMessageCode);
                                break;
                            case 2: //quote
                                ProcessChartKey(l_objSpreadSymbolScripDetails.m_strKey, 2, ref l_strGenratedKey, ref l_nMessageCode);
                                break;
                            case 7: //ATP
                                ProcessChartKey(l_objSpreadSymbolScripDetails.m_strKey, 7, ref l_strGenratedKey, ref l_nMessageCode);
                                break;
                        }
                        l_objScripDetails.m_strChartKey = l_strGenratedKey;
                        l_objScripDetails.m_strChartTitle = l_objSpreadSymbolScripDetails.m_strChartTitle;
                        l_objScripDetails.m_strKey = l_objSpreadSymbolScripDetails.m_strKey;

                        // Legs that share a title keep only the first one enumerated.
                        if (l_objCustomchartKeyWithTitle.Contains(l_objScripDetails.m_strChartTitle) == false)
                        {
                            l_objCustomchartKeyWithTitle.Add(l_objScripDetails.m_strChartTitle, l_objScripDetails);
                        }
                    }


                    // Formula1 is the default, so a column name other than Col1 to Col5 still gets
                    // the first formula.
                    l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula1;
                    switch (f_strColumnName)
                    {
                        case "Col1":
                            l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula1;
                            break;
                        case "Col2":
                            l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula2;
                            break;
                        case "Col3":
                            l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula3;
                            break;
                        case "Col4":
                            l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula4;
                            break;
                        case "Col5":
                            l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula5;
                            break;
                    }
                }

                
                // APPLY FORMULA IN LINK WINDOWS
                if (f_objCfrmMarketWatch != null)
                {
                    // A Market Watch that is not linked leads to no action at all.
                    if (f_objCfrmMarketWatch.IsLinkMktWatch == true)
                    {
                        IDictionaryEnumerator first = m_objhashtableLinkedFormsObj.GetEnumerator();
                        while (first.MoveNext())
                        {
                            string l_strType = ((Form)first.Value).Name;
                            // Linked forms are matched to custom charts by their Name.
                            if (l_strType == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                            {
                                VelviNor.CFrmCustomIndexChart l_objCustomIndexChart
                                           = (VelviNor.CFrmCustomIndexChart)first.Value;
                                // Hidden linked charts are skipped.
                                if (true == l_objCustomIndexChart.Visible)
                                {
                                    // Only the formula is upper-cased; the titles in the table are
                                    // passed as stored.
                                    l_objCustomIndexChart.ApplyFormulaLink(l_objCustomchartKeyWithTitle, l_strFormula.ToUpper());
                                }
                            }
                        }
                    }
                }
                else
                {
                    int l_nChartType = TickerPlant_UI.CUIFunctions.ChartType;
                    VelviNor.CFrmCustomIndexChart l_objfrmCustomIndexChart
                            = new VelviNor.CFrmCustomIndexChart(m_stInfoFeedUserLogOnResponse,
                                                                            null,
                                                                            "10000|1",
                                                                            0,
                                                                            "",
                                                                            0,
                                                                            "",
                                                                            "CompactChart",
                                                                            0,
                                                                            0,
                                                                            "",
                                                                            m_stProxyRegistryValuesStructure,
                                                                            false, true, "",l_nChartType);

                    // The new chart joins the multicast delegate that pumps incoming data, so
                    // every open chart's ProcessMessage receives each message.
                    if (m_objMasterDelegateToPumpData == null)
                    {
                        m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objfrmCustomIndexChart.ProcessMessage);
                    }
                    else
                    {
                        m_objDelegateToPumpData l_objTempDelegateToPumpData
                                        = new m_objDelegateToPumpData(l_objfrmCustomIndexChart.ProcessMessage);
                        m_objMasterDelegateToPumpData += l_objTempDelegateToPumpData;
                    }

                    // The chart becomes an MDI child of this terminal window; the handlers below
                    // tie its window, z-order, float, link, delete-request and contract-type
                    // callbacks back into this class.
                    l_objfrmCustomIndexChart.MdiParent = this;
                    // when window is close / minimize/maximize then event executes
                    l_objfrmCustomIndexChart.m_eventProcessMenuItemSaveWorkSpace
                            += new VelviNor.CFrmCustomIndexChart.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);

                    // when new window is created then event executes
                    l_objfrmCustomIndexChart.m_eventProcessMenutItemWindow
                                += new VelviNor.CFrmCustomIndexChart.m_objProcessMenuItemWindow(m_objfrmSelectChart_m_eventProcessMenutItemWindow);


                    l_objfrmCustomIndexChart.
                    MDIChildrenZOrderChangeEvent += new VelviNor.CFrmCustomIndexChart.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);

                    //sorting by zorder when picturebox changes
                    l_objfrmCustomIndexChart.
                  OnUIPictureChangeEvent += new VelviNor.CFrmCustomIndexChart.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);

                    //Full screen or maximized
                    l_objfrmCustomIndexChart.
                    MaximizeWindowEvent += new VelviNor.CFrmCustomIndexChart.MaximizeWindow(ControlWindowSize);


                    l_objfrmCustomIndexChart.BcastDeleteRequestevent += new VelviNor.CFrmCustomIndexChart.BcastDeleteRequest(m_objfrmPerformanceChart_BcastDeleteRequestevent);
                    l_objfrmCustomIndexChart.IndicesBcastDeleteRequestevent += new VelviNor.CFrmCustomIndexChart.IndicesBcastDeleteRequest(m_objfrmPerformanceChart_IndicesBcastDeleteRequestevent);


                    l_objfrmCustomIndexChart.m_eventFloatWindow
                                    += new VelviNor.CFrmCustomIndexChart.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
                    l_objfrmCustomIndexChart.m_eventUnFloatWindow
                                    += new VelviNor.CFrmCustomIndexChart.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
                    l_objfrmCustomIndexChart.m_eventLinked += new VelviNor.CFrmCustomIndexChart.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                    l_objfrmCustomIndexChart.m_eventUnlinked += new VelviNor.CFrmCustomIndexChart.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);

                    l_objfrmCustomIndexChart.m_objSentAddReqForChartEvent
                                    += new VelviNor.CFrmCustomIndexChart.m_objSentAddReqForChart
                                                        (l_objFrmCustomIndexChart_m_objSentAddReqForChartEvent);

                    // The chart asks this class through IsNearMonthContract for contract type
                    // decisions.
                    l_objfrmCustomIndexChart.m_objEventGetContractType
                                                        += new VelviNor.CFrmCustomIndexChart.m_objGetContractType(IsNearMonthContract);


                    
                    // The formula is applied once the chart is shown and all handlers are
                    // attached.
                    l_objfrmCustomIndexChart.Show();
                    l_objfrmCustomIndexChart.ApplyFormula(l_objCustomchartKeyWithTitle, l_strFormula.ToUpper());
                }

            }
            catch (Exception ex)
            {
                // Any exception, including a bad key format in the leg loop, is only logged, and
                // no chart is opened or updated.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " OpenCustomChart()", ex.Message, 45);
            }
        }

        /// <summary>
        /// Open Custom Chart from hashtable using Spread Symbol and Column Name, Link with Market Watch.
        /// </summary>
        /// <param name="f_strSpreadSymbol"> Spread Symbol. </param>
        /// <param name="f_strColumnName"> Column Name from Market Watch. </param>
        /// <param name="f_objCfrmMarketWatch"> Market watch object.</param>
        private void OpenCustomChart_Link(string f_strSpreadSymbol, string f_strColumnName, TickerPlant_UI.CfrmMarketWatch f_objCfrmMarketWatch)
        {
            try
            {
                if (m_nAppInitialised == 0)
                {
                    return;
                }

                if (m_nLoginStatus == 0)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCustomChart_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }

                // The worksheet window limit is checked here too, and reaching it stops the apply
                // even though no window is opened.
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return;
                }

                // Only a linked Market Watch pushes formulas; otherwise the call ends here.
                if (f_objCfrmMarketWatch.IsLinkMktWatch == false)
                {
                    return;
                }

                //APPLY FORMULA IN LINK WINDOWS
                IDictionaryEnumerator first = m_objhashtableLinkedFormsObj.GetEnumerator();
                // Each linked form whose Name matches the custom chart string gets the formula,
                // whether it is visible or not.
                while (first.MoveNext())
                {
                    string l_strType = ((Form)first.Value).Name;
                    if (l_strType == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                    {
                        VelviNor.CFrmCustomIndexChart l_objCustomIndexChart
                                   = (VelviNor.CFrmCustomIndexChart)first.Value;

                        // A fresh table is built for each chart, so no two charts share the same
                        // Hashtable instance.
                        System.Collections.Hashtable l_objCustomchartKeyWithTitle = new System.Collections.Hashtable();

                        // An unknown spread symbol leaves the chart untouched.
                        if (m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol) == true)
                        {
                            Hashtable l_hstKeys =
                                    ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)
                                     m_objSpreadSymbolHashtable[f_strSpreadSymbol]).KeyDetailshashtable;

                            IDictionaryEnumerator second = l_hstKeys.GetEnumerator();
                            while (second.MoveNext())
                            {
                                Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails l_objSpreadSymbolScripDetails
                                            = (Tickerplant_SpreadSymbol.CSpreadSymbolScripDetails)second.Value;

                                VelviNor.CScripDetails l_objScripDetails
                                            = new VelviNor.CScripDetails();
                                l_objScripDetails.m_nContractType = l_objSpreadSymbolScripDetails.m_nContractType;
                                l_objScripDetails.m_nTypeOfData = l_objSpreadSymbolScripDetails.m_nTypeOfData;
                                string l_strGenratedKey = "";

                                string[] oneDimArr = (l_objSpreadSymbolScripDetails.m_strKey.Split('|'));

                                int l_nMessageCode = System.Convert.ToInt32(oneDimArr[0]);
                                // Same key parsing as in OpenCustomChart: code 3 with type 3 is
                                // treated as a quote.
                                int l_nMessageType = System.Convert.ToInt32((l_objSpreadSymbolScripDetails.m_strKeyWithMsgType.Split('|'))[2]);
                                // quote and trade combined
                                if ((l_nMessageCode == 3) && (l_nMessageType == 3))
                                    l_nMessageType = 2;

                                switch (l_nMessageType)
                                {
                                    case 1: //Trade 
                                        ProcessChartKey(l_objSpreadSymbolScripDetails.m_strKey, 1, ref l_strGenratedKey, ref l_nMessageCode);
                                        break;
                                    case 2: //quote
                                        ProcessChartKey(l_objSpreadSymbolScripDetails.m_strKey, 2, ref l_strGenratedKey, ref l_nMessageCode);
                                        break;
                                    case 7: //ATP
                                        ProcessChartKey(l_objSpreadSymbolScripDetails.m_strKey, 7, ref l_strGenratedKey, ref l_nMessageCode);
                                        break;
                                }
                                l_objScripDetails.m_strChartKey = l_strGenratedKey;
                                l_objScripDetails.m_strChartTitle = l_objSpreadSymbolScripDetails.m_strChartTitle;
                                l_objScripDetails.m_strKey = l_objSpreadSymbolScripDetails.m_strKey;

                                // As in OpenCustomChart, the first leg for a title wins.
                                if (l_objCustomchartKeyWithTitle.Contains(l_objScripDetails.m_strChartTitle) == false)
                                {
                                    l_objCustomchartKeyWithTitle.Add(l_objScripDetails.m_strChartTitle, l_objScripDetails);
                                }
                            }

                            string l_strFormula = "";
                            // Formula1 is the fallback when the column name is not Col1 to Col5.
                            l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula1;
                            switch (f_strColumnName)
                            {
                                case "Col1":
                                    l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula1;
                                    break;
                                case "Col2":
                                    l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula2;
                                    break;
                                case "Col3":
                                    l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula3;
                                    break;
                                case "Col4":
                                    l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula4;
                                    break;
                                case "Col5":
                                    l_strFormula = ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula5;
                                    break;
                            }
                            // The formula is upper-cased; the table is passed with titles as
                            // stored.
                            l_objCustomIndexChart.ApplyFormulaLink(l_objCustomchartKeyWithTitle, l_strFormula.ToUpper());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so charts after the failing one get nothing, and
                // the error is only logged.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " OpenCustomChart()", ex.Message, 45);
            }
        }
        #endregion
    }
}
