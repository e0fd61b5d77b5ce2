/*
 * Prepares rows for export to Excel through a data channel. GenerateExcelRowId takes a
 * '|'-separated row key and writes a near-contract code into the field that carries the contract
 * for that export type. GetUniqueKey turns a '#'-separated key into '|' form after dropping its
 * last segment and any trailing "#S". UpdateExcelForUserColumn does the reverse: it turns '|' back
 * into '#', builds a single update message for a user column and sends it through
 * m_objMasterPumpForExcel to the given windows. That field is shared state and must be assigned
 * before any update can be sent.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Sends the user-column updates. It stays null until other code assigns it. If it is still
        /// null, the Send call in UpdateExcelForUserColumn throws, the error is logged, and the
        /// method returns -1.
        /// </summary>
        CopyData m_objMasterPumpForExcel = null;
        /// <summary>
        /// Rewrites a '|'-separated row key so its contract field names N1, N2 or N3. Field 0 is
        /// the export type and field 1 the sub-type, and both must parse as integers. Which field
        /// holds the contract depends on that pair, and pairs not listed pass through unchanged. If
        /// any step throws (non-numeric ids, too few fields), the exception is logged and the
        /// ref key keeps its old value, because it is only overwritten after every replacement has
        /// succeeded.
        /// </summary>
        private void GenerateExcelRowId(Int32 f_nContractType,ref String f_strExcelRowId)
        {
            
            try
            {
                // Stays empty when the contract type matches none of the three near-contract
                // constants, so the chosen field is then set to "" or, for the backslash-suffix
                // cases, ends in a bare backslash. The three checks are separate ifs, so a later
                // match would override an earlier one.
                string strContractType = "";
                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NearContract1))
                {
                    strContractType = "N1";
                }
                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NearContract2))
                {
                    strContractType = "N2";
                }
                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NearContract3))
                {
                   strContractType = "N3";
                }
                string[] strArrayNewRowID;
                // The fields are split on '|' with no limit on their count. Indexing past the end
                // in any case below throws IndexOutOfRangeException, which the catch at the end
                // logs.
                strArrayNewRowID = f_strExcelRowId.Split('|');
                // Convert.ToInt32 throws FormatException for non-numeric text. A null field would
                // give 0 instead, which matches no case here and falls to default.
                int nMajorID = Convert.ToInt32(strArrayNewRowID[0]);
                int nSubID = Convert.ToInt32(strArrayNewRowID[1]);

                switch (nMajorID)
                {
                    // For this export type, sub-types 1 and 2 both carry the contract in field 6.
                    // Any other sub-type leaves the key's fields as they were.
                    case (int)CCommonConstants.ExportType.EPAEndOfDay:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[6] = strContractType;
                                break;

                            case 2:
                                strArrayNewRowID[6] = strContractType;
                                break;
                        }
                        break;

                    // For most export types below, the contract code replaces an entire field. The
                    // index of that field (4 to 8) depends on the layout of each export's key.
                    case (int)CCommonConstants.ExportType.ELEAgriWatch:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[5] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IndicesFixedArray:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[5] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IndicesCashArray:

                        switch (nSubID)
                        {
                            case 2:
                                strArrayNewRowID[5] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.INNews:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[7] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IFIDoubleArrayPort:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[6] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSUKHullTrades:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[5] = strContractType;
                                break;
                            case 2:
                                strArrayNewRowID[5] = strContractType;
                                break;
                        }
                        break;

                    // Sub-types 1, 2 and 4 all use field 6. Sub-type 3 is not listed, so it passes
                    // through unchanged.
                    case (int)CCommonConstants.ExportType.IMSUKContracts:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[6] = strContractType;
                                break;

                            case 4:
                                strArrayNewRowID[6] = strContractType;
                                break;

                            case 2:
                                strArrayNewRowID[6] = strContractType;
                                break;

                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSIndicesNew:

                        // Field 4 holds a name ending in "\suffix". Everything up to and including
                        // the last backslash is kept, and the contract code is appended. For
                        // example, "NIFTY\N2" with N1 gives "NIFTY\N1". A name with no backslash
                        // is left unchanged.
                        switch (nSubID)
                        {
                            case 1:
                                string strName = strArrayNewRowID[4].ToString();
                                int nSlashIndex = strName.LastIndexOf("\\");
                                if (nSlashIndex != -1)
                                {
                                    strName = strName.Substring(0, strName.LastIndexOf("\\") + 1);
                                    strArrayNewRowID[4] = strName + strContractType;
                                }
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSIndicesNewFixed:

                        switch (nSubID)
                        {
                            case 1:
                                string strSymbolName = strArrayNewRowID[4].ToString();
                                int nIndexOfSlash = strSymbolName.LastIndexOf("\\");
                                if (nIndexOfSlash != -1)
                                {
                                    strSymbolName = strSymbolName.Substring(0, strSymbolName.LastIndexOf("\\") + 1);
                                    strArrayNewRowID[4] = strSymbolName + strContractType;
                                }
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSQuotesNonZero:

                        switch (nSubID)
                        {
                            case 1:
                                // Same suffix swap as the other backslash cases, but applied to
                                // field 3 instead of field 4 for this export type.
                                string strInstrumentName = strArrayNewRowID[3].ToString();
                                int nIndexOfBSlash = strInstrumentName.LastIndexOf("\\");
                                if (nIndexOfBSlash != -1)
                                {
                                    strInstrumentName = strInstrumentName.Substring(0, strInstrumentName.LastIndexOf("\\") + 1);
                                    strArrayNewRowID[3] = strInstrumentName + strContractType;
                                }
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSTrdQuotesNoLiqCols:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[7] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSMarketDepth:

                        switch (nSubID)
                        {
                            // Sub-types 1 and 2 fall through to one shared body, which swaps the
                            // suffix after the last backslash in field 4.
                            case 1:
                            case 2:
                                string strDepthSymbol = strArrayNewRowID[4].ToString();
                                int nDepthSlashIndex = strDepthSymbol.LastIndexOf("\\");
                                if (nDepthSlashIndex != -1)
                                {
                                    strDepthSymbol = strDepthSymbol.Substring(0, strDepthSymbol.LastIndexOf("\\") + 1);
                                    strArrayNewRowID[4] = strDepthSymbol + strContractType;
                                }
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSCharts:

                        switch (nSubID)
                        {
                            // All four chart sub-types share the last-backslash suffix swap on
                            // field 4.
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                                string strSymbol = strArrayNewRowID[4].ToString();
                                int nLastIndexOfSlash = strSymbol.LastIndexOf("\\");
                                if (nLastIndexOfSlash != -1)
                                {
                                    strSymbol = strSymbol.Substring(0, strSymbol.LastIndexOf("\\") + 1);
                                    strArrayNewRowID[4] = strSymbol + strContractType;
                                }
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSExchCodesDNdr:

                        switch (nSubID)
                        {
                            case 1:
                            case 2:
                                string strExchCode = strArrayNewRowID[4].ToString();
                                int nExchSlashIndex = strExchCode.LastIndexOf("\\");
                                if (nExchSlashIndex != -1)
                                {
                                    strExchCode = strExchCode.Substring(0, strExchCode.LastIndexOf("\\") + 1);
                                    strArrayNewRowID[4] = strExchCode + strContractType;
                                }
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSTotalTurnOvr:

                        switch (nSubID)
                        {
                            case 1:
                                // Unlike the other cases, nothing is stripped first; a backslash
                                // and the code are simply appended. For example, "TURN" with N2
                                // becomes "TURN\N2".
                                string strVariable = strArrayNewRowID[4].ToString();
                                strArrayNewRowID[4] = strVariable + "\\" + strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSAdvncGainersAndLosers:

                        switch (nSubID)
                        {
                            case 1:
                                string strTemporaryVariable = strArrayNewRowID[4].ToString();
                                int nIndexOfBackSlash = strTemporaryVariable.LastIndexOf("\\");
                                if (nIndexOfBackSlash != -1)
                                {
                                    strTemporaryVariable = strTemporaryVariable.Substring(0, strTemporaryVariable.LastIndexOf("\\") + 1);
                                    strArrayNewRowID[4] = strTemporaryVariable + strContractType;
                                }
                                break;

                            case 2:
                                string strbackSlash = strArrayNewRowID[4].ToString();
                                int nBackSlashIndex = strbackSlash.LastIndexOf("\\");
                                if (nBackSlashIndex != -1)
                                {
                                    strbackSlash = strbackSlash.Substring(0, strbackSlash.LastIndexOf("\\") + 1);
                                    strArrayNewRowID[4] = strbackSlash + strContractType;
                                }
                                break;

                            case 3:
                                // Here the text is cut at the first backslash, not the last, so
                                // "ABC\N2\X" becomes "ABC" and then "ABC\N1". If the field is
                                // empty or starts with a backslash, the remainder is "" and field
                                // 4 is left as it was.
                                string strExisting = strArrayNewRowID[4].ToString();
                                if (strExisting.Contains("\\"))
                                {
                                    strExisting.Substring(strExisting.IndexOf("\\"));
                                    strExisting = strExisting.Remove(strExisting.IndexOf("\\"));
                                }
                                if (strExisting != "")
                                {
                                    strArrayNewRowID[4] = strExisting + "\\" + strContractType;
                                }
                                break;

                            case 4:
                                // Same rule as sub-type 3: cut at the first backslash, then append
                                // "\" and the code, but only if something remains.
                                string strNewTemporaryVariable = strArrayNewRowID[4].ToString();
                                if (strNewTemporaryVariable.Contains("\\"))
                                {
                                    strNewTemporaryVariable.Substring(strNewTemporaryVariable.IndexOf("\\"));
                                    strNewTemporaryVariable = strNewTemporaryVariable.Remove(strNewTemporaryVariable.IndexOf("\\"));
                                }
                                if (strNewTemporaryVariable != "")
                                {
                                    strArrayNewRowID[4] = strNewTemporaryVariable + "\\" + strContractType;
                                }
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSTotalContracts:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[5] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSOpenInterest:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[5] = strContractType;
                                break;
                            // Sub-type 2 of this export keeps its contract in field 4 rather than
                            // field 5.
                            case 2:
                                strArrayNewRowID[4] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSTotalTurnoverFinIlliq:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[5] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSRestrctdAccnts:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[5] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSSessionTime:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[7] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSTodaysTodays3MonthsShares:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[8] = strContractType;
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSCircuits:

                        switch (nSubID)
                        {
                            case 1:
                                string strNewName = strArrayNewRowID[4].ToString();
                                int nIndexSlash = strNewName.LastIndexOf("\\");
                                if (nIndexSlash != -1)
                                {
                                    strNewName = strNewName.Substring(0, strNewName.LastIndexOf("\\") + 1);
                                    strArrayNewRowID[4] = strNewName + strContractType;
                                }
                                break;
                        }
                        break;

                    case (int)CCommonConstants.ExportType.IMSDiffWitPrevDay:

                        switch (nSubID)
                        {
                            case 1:
                                strArrayNewRowID[4] = strContractType;
                                break;
                        }
                        break;

                    // Export types that are not listed fall here. The fields are still rejoined
                    // below, so the key comes back with the same content.
                    default:
                        break;
                }
                // The key is rebuilt only after every replacement has succeeded, so an exception
                // above leaves the caller's value untouched.
                f_strExcelRowId = "";

                // Joins every field except the last with a trailing '|', then appends the last
                // field on its own. The field count stays the same as after the split. For
                // example, ["5","1","X"] gives "5|1|X".
                for (int nCount = 0; nCount < strArrayNewRowID.Length - 1; nCount++)
                {
                    f_strExcelRowId = f_strExcelRowId + strArrayNewRowID[nCount].ToString() + '|';
                }

                f_strExcelRowId = f_strExcelRowId + strArrayNewRowID[strArrayNewRowID.Length - 1].ToString();
            }
            catch (Exception exRowId)
            {
                // Logs the exception at level 3 under the broadcast app's log file name. No value
                // is returned, so the caller cannot tell success from failure.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "GenerateExcelRowId()", exRowId.Message, 3);
            }
        }

        /// <summary>
        /// Drops the last '#' segment and a trailing "#S", then switches separators to '|'. For
        /// example, "A#B#C#S#7" becomes "A#B#C#S", then "A#B#C", then "A|B|C". The key must contain
        /// a '#', because LastIndexOf returns -1 otherwise and Remove throws. This method has no
        /// catch, so that exception reaches the caller.
        /// </summary>
        private string GetUniqueKey(string f_strKey) 
        {
            f_strKey = f_strKey.Remove(f_strKey.LastIndexOf("#"));
            // The "#S" marker is checked only after the last segment has been removed, so it is
            // stripped only when it sits directly before that segment.
            if (f_strKey.EndsWith("#S"))
                f_strKey = f_strKey.Remove(f_strKey.LastIndexOf("#S"));

            f_strKey = f_strKey.Replace("#", "|");

            return f_strKey;
        }

        /// <summary>
        /// Returns 0 when exporting is switched off, when nothing is sent, or after a successful
        /// send. It returns -1 only when building or sending the message throws.
        /// </summary>
        private Int16 UpdateExcelForUserColumn(String f_strValue, String f_strFormula, String f_strKeyInfo, List<IntPtr> f_objWindowHandleArrayList)
        {
            // Both the RTD utility flag and the RTD export flag must be true, or no message is
            // built at all.
            if (CUIFunctions.UseTPExcelRTDUtil == false)
                return 0;
            if (CUIFunctions.ExportToExcelRTD == false)
                return 0;

            StringBuilder objSBAllUpdate = new StringBuilder();

            // Turns the '|'-separated key back into the '#' form used in the message, the reverse
            // of GetUniqueKey's separator replacement.
            string strActualKeyInfo = f_strKeyInfo.Replace("|", "#");

            // An empty value sends nothing and returns 0.
            if (f_strValue != "")
            {
                // Message layout is "1@" + key + "#?" + formula + "=" + value. For example, key
                // "5|1|X", formula "F" and value "12" give "1@5#1#X#?F=12".
                objSBAllUpdate.Append("1@" + strActualKeyInfo + "#?" + f_strFormula + "=" + f_strValue);
                // A value of "0" leaves the message built but unsent, and the method returns 0.
                if (f_strValue == "0" || f_strValue == null)
                {
                    f_strValue = "";
                }
                else
                {
                    try
                    {
                        // Replaces only the final character of the message, removing a '|' if the
                        // message ends with one. In the example above the last character is '2',
                        // so nothing changes.
                        objSBAllUpdate.Replace("|", "", objSBAllUpdate.Length - 1, 1);
                        // Sends the text on the channel named "MyDataStream" to the window handles
                        // in the list. A missing channel or a null m_objMasterPumpForExcel throws,
                        // and the catch below handles it.
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(objSBAllUpdate), f_objWindowHandleArrayList);
                    }
                    catch (Exception exBroadCast)
                    {
                        // Send failures are logged at level 3 and reported to the caller as -1.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "UpdateExcelForUserColumn()", exBroadCast.Message, 3);
                        return -1;
                    }
                }
            }
            return 0;
        }
    }
}
