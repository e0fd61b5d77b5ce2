/*
 * Turns option-pricing results into text messages for Excel windows, records which sheets asked
 * for which option, and works out the key of each option's underlying instrument. GetOPRCDataRow
 * supplies an empty row whose column names are the ones SendOPRCDataToExcel reads by name, so the
 * two must stay in step. SendOPRCDataToExcel joins those columns into one '@'-prefixed,
 * '|'-separated string and sends it on the "MyDataStream" channel to the given window handles.
 * OPRCProcessCompleted uses GetOPRCEQKey to find the underlying key and records the link in the
 * shared m_objOPRCHashTable and m_objOPRCEQHashTable. It then passes the keys to
 * ProcessPortfolioInfo and marks the request online. GetMsgCode picks a real-time message code
 * from the segment and the number of fields in a key.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Configuration.Install;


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
using VelviNor;
using TickerPlant_ACE;
using TickerPlant_NSEL;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region OPRC Excel Functions

        /// <summary>
        /// Sends one option-pricing row to Excel. The message starts with the flag, then '@', then
        /// one "OPRC#key#field=value" entry per column, with '|' between entries and none after the
        /// last. A flag of 0 sends all 24 columns, including the static ones such as exchange,
        /// description, dates, rate inputs, strike, option type and method. Any other flag sends
        /// only the 14 price, Greek, day and trade-date fields. Example: flag 1 and key K give
        /// "1@OPRC#K#Und.Price=…|…|OPRC#K#S#Trd.Date=…". Entries written as "#S#" carry that extra
        /// tag through to the receiver unchanged.
        /// </summary>
        void SendOPRCDataToExcel(string f_strKey, DataRow f_objDataRow, List<IntPtr> f_objWindowHandleArrayList, int f_nIsOnlineFlag)
        {
            // The message is built in one StringBuilder and sent in a single Send call, so the
            // receiver gets the whole row at once and not field by field.
            StringBuilder objFinalMsg = new StringBuilder();
            objFinalMsg.Append(f_nIsOnlineFlag.ToString());

            objFinalMsg.Append("@");

            if (f_nIsOnlineFlag == 0)
            {
                // Every column name read here must exist in the row's table, or the DataRow
                // indexer throws. Rows made by GetOPRCDataRow contain all 24 names used in this
                // branch. Convert.ToString turns a null value into an empty string, but a DBNull
                // value still passes through Convert.ToString.
                objFinalMsg.Append("OPRC#" + f_strKey + "#S#Exch.=" + Convert.ToString(f_objDataRow["Exch."]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#S#Description=" + Convert.ToString(f_objDataRow["Description"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Und.Price=" + Convert.ToString(f_objDataRow["Und.Price"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Theo.Price=" + Convert.ToString(f_objDataRow["Theo.Price"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Mkt.Price=" + Convert.ToString(f_objDataRow["Mkt.Price"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#S#AIO=" + Convert.ToString(f_objDataRow["AIO"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#PayOff=" + Convert.ToString(f_objDataRow["PayOff"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#ImpVo=" + Convert.ToString(f_objDataRow["ImpVo"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Delta=" + Convert.ToString(f_objDataRow["Delta"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Gamma=" + Convert.ToString(f_objDataRow["Gamma"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Theta=" + Convert.ToString(f_objDataRow["Theta"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Vega=" + Convert.ToString(f_objDataRow["Vega"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Rho=" + Convert.ToString(f_objDataRow["Rho"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#F.Rho=" + Convert.ToString(f_objDataRow["F.Rho"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Days=" + Convert.ToString(f_objDataRow["Days"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#S#Settlement.Date=" + Convert.ToString(f_objDataRow["Settlement.Date"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#S#Exp.Date=" + Convert.ToString(f_objDataRow["Exp.Date"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#S#Trd.Date=" + Convert.ToString(f_objDataRow["Trd.Date"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Volatility(%)=" + Convert.ToString(f_objDataRow["Volatility(%)"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Rate(%)=" + Convert.ToString(f_objDataRow["Rate(%)"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#F.Rate/Div.Yld(%)=" + Convert.ToString(f_objDataRow["F.Rate/Div.Yld(%)"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Stk.Price=" + Convert.ToString(f_objDataRow["Stk.Price"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#S#Opt.Type=" + Convert.ToString(f_objDataRow["Opt.Type"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#S#Method=" + Convert.ToString(f_objDataRow["Method"]));
            }
            else
            {
                // The non-zero flag path skips the static descriptive fields that the flag-0
                // message already sent, and repeats only the values that change.
                objFinalMsg.Append("OPRC#" + f_strKey + "#Und.Price=" + Convert.ToString(f_objDataRow["Und.Price"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Theo.Price=" + Convert.ToString(f_objDataRow["Theo.Price"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Mkt.Price=" + Convert.ToString(f_objDataRow["Mkt.Price"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#S#AIO=" + Convert.ToString(f_objDataRow["AIO"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#PayOff=" + Convert.ToString(f_objDataRow["PayOff"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#ImpVo=" + Convert.ToString(f_objDataRow["ImpVo"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Delta=" + Convert.ToString(f_objDataRow["Delta"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Gamma=" + Convert.ToString(f_objDataRow["Gamma"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Theta=" + Convert.ToString(f_objDataRow["Theta"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Vega=" + Convert.ToString(f_objDataRow["Vega"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Rho=" + Convert.ToString(f_objDataRow["Rho"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#F.Rho=" + Convert.ToString(f_objDataRow["F.Rho"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#Days=" + Convert.ToString(f_objDataRow["Days"]) + "|");
                objFinalMsg.Append("OPRC#" + f_strKey + "#S#Trd.Date=" + Convert.ToString(f_objDataRow["Trd.Date"]));
            }
            // All window handles in the list get the same string through the pump's named channel,
            // and the call needs m_objMasterPumpForExcel to hold a "MyDataStream" channel.
            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(objFinalMsg), f_objWindowHandleArrayList);
        }


        /// <summary>OPRCProcessCompleted</summary>
        private void OPRCProcessCompleted(string f_strUniqueKey, string f_strSheetIdentifierKey)
        {
            // Registers an Excel option-pricing request. The sheet identifier is stored under the
            // request's system key. On the first registration of that system key, the system key
            // is also linked to its underlying key. The request key, plus the underlying's Excel
            // key unless the identifier contains "TRUE", then goes to ProcessPortfolioInfo.
            ArrayList objString = new ArrayList();
            int nRequestIdentifier = 0;
            string strUniqueSystemKey = ExctractSystemkeyFromExcelKeywhiledeletion(f_strUniqueKey, ref nRequestIdentifier);

            string[] objSystemKeyArray = strUniqueSystemKey.Split('|');
            int nSegmentId = Convert.ToInt32(objSystemKeyArray[0]);

            string strEqKey = GetOPRCEQKey(f_strUniqueKey, f_strSheetIdentifierKey);

            // The sheet identifier is '|'-separated and needs at least eight fields. Field 7 is
            // the expire flag and must parse as an integer, or Convert.ToInt32 throws before any
            // table is touched.
            string[] objArray = f_strSheetIdentifierKey.Split('|');
            string strExpireFlag = objArray[7];
            int nExpireFlag = Convert.ToInt32(strExpireFlag);
            
            #region OPRCHashTable            
            // First request for this system key: a new list holding the sheet identifier is stored
            // under it. The underlying link below is set up only on this path, so later sheets for
            // the same system key never add or change that link.
            if (m_objOPRCHashTable.ContainsKey(strUniqueSystemKey) == false)
            {
                objString.Add(f_strSheetIdentifierKey);
                m_objOPRCHashTable.Add(strUniqueSystemKey, objString);

                #region OPRCEQHashTable

                ArrayList objStrOPRCHashTableKeys = new ArrayList();

                if (m_objOPRCEQHashTable.ContainsKey(strEqKey) == false)
                {
                    objStrOPRCHashTableKeys.Add(strUniqueSystemKey);
                    // Futures underlyings, whose key contains FUTIDX, FUTSTK or FUTCUR, are stored
                    // in m_objOPRCHashTable under the underlying key and not in
                    // m_objOPRCEQHashTable. Lookups for a futures underlying must therefore search
                    // the first table.
                    if (strEqKey.Contains("FUTIDX") == false && strEqKey.Contains("FUTSTK") == false && strEqKey.Contains("FUTCUR") == false)
                        m_objOPRCEQHashTable.Add(strEqKey, objStrOPRCHashTableKeys);
                    else
                    {
                        // If no list exists yet for this futures underlying key, the new list
                        // holding this system key is stored. Otherwise the branch below takes the
                        // existing list and adds to it in place.
                        if (m_objOPRCHashTable.Contains(strEqKey) == false)
                            m_objOPRCHashTable.Add(strEqKey, objStrOPRCHashTableKeys);
                        else
                        {
                            objStrOPRCHashTableKeys = (ArrayList)m_objOPRCHashTable[strEqKey];
                            if (objString.Contains(strUniqueSystemKey) == false)
                            {
                                objStrOPRCHashTableKeys.Add(strUniqueSystemKey);
                                m_objOPRCHashTable[strEqKey] = objStrOPRCHashTableKeys; ;
                            }
                        }
                    }
                }
                else
                {
                    // The underlying already has a list in m_objOPRCEQHashTable, so this option's
                    // system key is added to it. The table entry is the same ArrayList object, so
                    // assigning it back does not change what the table holds.
                    objStrOPRCHashTableKeys = (ArrayList)m_objOPRCEQHashTable[strEqKey];
                    if (objString.Contains(strUniqueSystemKey) == false)
                    {
                        objStrOPRCHashTableKeys.Add(strUniqueSystemKey);
                        m_objOPRCEQHashTable[strEqKey] = objStrOPRCHashTableKeys; ;
                    }
                }
                #endregion
            }
            else
            {
                // Known system key: the sheet identifier is appended only if it is not already in
                // the list. A repeated registration from the same sheet therefore leaves one
                // entry.
                objString = (ArrayList)m_objOPRCHashTable[strUniqueSystemKey];
                if (objString.Contains(f_strSheetIdentifierKey) == false)
                {
                    objString.Add(f_strSheetIdentifierKey);
                    m_objOPRCHashTable[strUniqueSystemKey] = objString;
                }
            }
            #endregion

            ArrayList objList = new ArrayList();
            // From here the variable holds the raw Excel key, so the list given to
            // ProcessPortfolioInfo carries the request key as passed in and not the extracted
            // system key.
            strUniqueSystemKey = f_strUniqueKey;
            objList.Add(strUniqueSystemKey);

            // The underlying's Excel key is built from the underlying key and the expire flag read
            // from field 7 of the sheet identifier.
            string strExcelKey=ExctractExcelKeyFromSystemkey(strEqKey, nExpireFlag);
            // When the sheet identifier contains the text "TRUE", only the request key is
            // processed. Otherwise the underlying's Excel key is added as a second entry.
            if (f_strSheetIdentifierKey.Contains("TRUE") == false)
            {
                objList.Add(strExcelKey);
            }
            ProcessPortfolioInfo(objList, f_strUniqueKey);
            // The composite key "MINUTE_DATA|sheet identifier|request key" is set to 1. The
            // indexer adds the entry or overwrites it, so repeated completions do not fail on a
            // duplicate key.
            m_objIsReqOnlineHashTable["MINUTE_DATA|" + f_strSheetIdentifierKey + "|" + f_strUniqueKey] = (Int16)1;                                                       
        }


        /// <summary>
        /// Returns a new, detached row from a new table with 24 columns built only from a name, so
        /// each column holds strings. The row is not added to the table's Rows; callers fill it by
        /// column name and pass it to SendOPRCDataToExcel.
        /// </summary>
        DataRow GetOPRCDataRow()
        {
            #region Previous Calculator Code
            DataTable objDataTable = new DataTable();
            DataColumn objDataColumn = new DataColumn("Description");
            DataColumn objDataColumn2 = new DataColumn("Und.Price");
            DataColumn objDataColumn3 = new DataColumn("Stk.Price");
            DataColumn objDataColumn4 = new DataColumn("Opt.Type");
            DataColumn objDataColumn5 = new DataColumn("AIO");
            DataColumn objDataColumn6 = new DataColumn("PayOff");
            DataColumn objDataColumn7 = new DataColumn("Theo.Price");
            DataColumn objDataColumn8 = new DataColumn("Mkt.Price");
            DataColumn objDataColumn9 = new DataColumn("ImpVo");
            DataColumn objDataColumn10 = new DataColumn("Delta");
            DataColumn objDataColumn11 = new DataColumn("Gamma");
            DataColumn objDataColumn12 = new DataColumn("Vega");
            DataColumn objDataColumn13 = new DataColumn("Theta");
            DataColumn objDataColumn14 = new DataColumn("Rho");
            DataColumn objDataColumn15 = new DataColumn("F.Rho");
            DataColumn objDataColumn16 = new DataColumn("Trd.Date");
            DataColumn objDataColumn17 = new DataColumn("Exp.Date");
            DataColumn objDataColumn18 = new DataColumn("Settlement.Date");
            DataColumn objDataColumn19 = new DataColumn("Days");
            DataColumn objDataColumn20 = new DataColumn("Volatility(%)");
            DataColumn objDataColumn21 = new DataColumn("Rate(%)");
            DataColumn objDataColumn22 = new DataColumn("F.Rate/Div.Yld(%)");
            DataColumn objDataColumn23 = new DataColumn("Method");
            DataColumn objDataColumn24 = new DataColumn("Exch.");

            // The AddRange order sets the column positions, with "Exch." first.
            // SendOPRCDataToExcel reads by name, so reordering here does not change the message.
            // Renaming a column would make that method throw.
            objDataTable.Columns.AddRange(new DataColumn[] {
			        objDataColumn24,
			        objDataColumn,
			        objDataColumn2,
			        objDataColumn3,
			        objDataColumn4,
			        objDataColumn5,
			        objDataColumn6,
			        objDataColumn7,
			        objDataColumn8,
			        objDataColumn9,
			        objDataColumn10,
			        objDataColumn11,
			        objDataColumn12,
			        objDataColumn13,
			        objDataColumn14,
			        objDataColumn15,
			        objDataColumn16,
			        objDataColumn17,
			        objDataColumn18,
			        objDataColumn19,
			        objDataColumn20,
			        objDataColumn21,
			        objDataColumn22,
			        objDataColumn23});
            return objDataTable.NewRow();
            #endregion
        }

        /// <summary>
        /// Builds the touchline or index key of the underlying for an option request. Segment,
        /// instrument and exchange type come from fields 0 to 2 of the system key. Token, expiry
        /// and expire flag come from fields 5, 6 and 7 of the sheet identifier. If no branch
        /// applies, or a lookup returns early, the key is returned still in its initial state.
        /// </summary>
        string GetOPRCEQKey(string f_strUniqueKey, string f_strSheetIdentifierKey)
        {
            int nRequestIdentifier = 0;
            string strUniqueSystemKey = ExctractSystemkeyFromExcelKeywhiledeletion(f_strUniqueKey, ref nRequestIdentifier);

            string[] sArray = strUniqueSystemKey.Split('|');

            int nSegmentId = Convert.ToInt32(sArray[0]);
            int nInstrumenttype = Convert.ToInt32(sArray[1]);
            int nExchangetype = Convert.ToInt32(sArray[2]);

            string[] sArray1 = f_strSheetIdentifierKey.Split('|');

            string strToken = sArray1[5];
            string strExpiry = sArray1[6];
            string strExpireFlag = sArray1[7];

            int nExpireFlag = Convert.ToInt32(strExpireFlag);

            // Keeps only the text before the first space of the expiry field, e.g. "ABC DEF"
            // becomes "ABC". If the field has no space, IndexOf gives -1 and Remove throws.
            strExpiry = strExpiry.Remove(strExpiry.IndexOf(" "));
            string strEqKey = "";

            if (nSegmentId == CGlobalVariables.NSE_CM)
            {
                // In the NSE cash segment, any request whose identifier does not mention FUTIDX or
                // FUTSTK is keyed as an equity instrument, whatever type the system key gave.
                if (f_strSheetIdentifierKey.Contains("FUTIDX") == false && f_strSheetIdentifierKey.Contains("FUTSTK") == false)
                    nInstrumenttype = (int)InstrumentTypeNSECM.NSEInstrument_EQ;

                // With the TRUE flag the key is a touchline key: an equity key built from the
                // token, or for futures a F&O key that also takes field 5 of the request key as an
                // integer. A MULTIPLE_INDEX flag gives an index broadcast key instead, and any
                // other flag leaves the key unset.
                if (nExpireFlag == (int)CGlobalVariables.TRUE)
                {
                    if (f_strSheetIdentifierKey.Contains("FUTIDX") == false && f_strSheetIdentifierKey.Contains("FUTSTK") == false)
                    {
                        if (-1 == CNSEEQTouchlineDetail.CreateKey(nSegmentId, nInstrumenttype, nExchangetype, ASCIIEncoding.ASCII.GetBytes(strToken), Convert.ToByte('N'), ref strEqKey))
                        {
                        }
                    }
                    else
                    {
                        // The F&O key needs field 5 of the request key to parse as an integer, or
                        // Convert.ToInt32 throws.
                        if (-1 == CNSEFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumenttype, nExchangetype, ASCIIEncoding.ASCII.GetBytes(strToken), Convert.ToInt32(f_strUniqueKey.Split('|')[5]), 0, ASCIIEncoding.ASCII.GetBytes("XX"), ref strEqKey))
                        {
                        }
                    }
                }
                else if (nExpireFlag == (int)CGlobalVariables.MULTIPLE_INDEX)
                {
                    // Exchange type 5706 is swapped for 3556 only in this local copy used to build
                    // the index key. nExchangetype itself keeps its value.
                    int nTempExchangetype = nExchangetype;

                    if (nExchangetype == 5706)
                    {
                        nTempExchangetype = 3556;
                    }

                    if (-1 == CNSEEQMultipleIndicesBcast.CreateKey(nSegmentId, nInstrumenttype, nTempExchangetype, ref strEqKey))
                    {
                    }
                }
            }
            else if (nSegmentId == CGlobalVariables.NCX || nSegmentId == CGlobalVariables.NCX_FO && nInstrumenttype == 1)
            {
                if (f_strSheetIdentifierKey.Contains("FUTCUR") == false)
                    nInstrumenttype = (int)InstrumentTypeNCXCD.NCXInstrument_EQ;
                if (nExpireFlag == (int)CGlobalVariables.TRUE)
                {
                    if (f_strSheetIdentifierKey.Contains("FUTCUR") == false)
                    {
                        // This equity key is built for the NCX_FO segment from the fixed symbol
                        // bytes "USDINRCOMP", not from the request token.
                        if (-1 == CNCXEQTouchlineDetail.CreateKey(CGlobalVariables.NCX_FO, nInstrumenttype, nExchangetype, ASCIIEncoding.ASCII.GetBytes("USDINRCOMP"), ref strEqKey))
                        {
                        }
                    }
                    else if (m_strForm == "CFrmOptionChainReq")
                    {
                        // When the current form is the option-chain request, its own key builder
                        // is used with segment 35 and the request token.
                        if (-1 == CFrmOptionChainReq.CreateKeyForExcel(35, nInstrumenttype, nExchangetype, ASCIIEncoding.ASCII.GetBytes(strToken), ref strEqKey))
                        {
                        }
                    }
                    else
                    {

                        if (-1 == CNCXFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumenttype, nExchangetype, ASCIIEncoding.ASCII.GetBytes(strToken), Convert.ToInt32(f_strUniqueKey.Split('|')[5]), 0, ASCIIEncoding.ASCII.GetBytes("XX"), ref strEqKey))
                        {
                        }
                    }
                }
            }
            // Added for MCX - SX                
            else if (nSegmentId == CGlobalVariables.MCX_SX && (nInstrumenttype != 1))
            {
                // MCX-SX requests other than instrument type 1 are always keyed as equity. The
                // TRUE flag gives a touchline key and MULTIPLE_INDEX an index key, as in the NSE
                // branch.
                nInstrumenttype = (int)InstrumentTypeMCXCD.MCXInstrument_EQ;
                if (nExpireFlag == (int)CGlobalVariables.TRUE)
                {
                    if (-1 == CMCXSEEQTouchlineDetail.CreateKey(nSegmentId, nInstrumenttype, nExchangetype, ASCIIEncoding.ASCII.GetBytes(strToken), Convert.ToByte('N'), ref strEqKey))
                    {
                    }
                }
                else if (nExpireFlag == (int)CGlobalVariables.MULTIPLE_INDEX)
                {
                    int nTempExchangetype = nExchangetype;
                    if (-1 == CMCXSXIndexInfo.CreateKey(nSegmentId, nInstrumenttype, nTempExchangetype, ref strEqKey))
                    {
                    }
                }
            }
            else if (nSegmentId == CGlobalVariables.MCX && nInstrumenttype == (int)InstrumentTypeMCXCD.MCXInstrument_FUTIDX)
            {
                // MCX index futures need an expiry-based time for the key. GetExpiryDates fills
                // two lists for the trimmed expiry, and a failed or empty lookup returns at once.
                ArrayList objLTDArrayList = new ArrayList();
                ArrayList objTommArrayList = new ArrayList();

                if (-1 == m_objMCXDataInfo.GetExpiryDates(strExpiry, true, ref objLTDArrayList, ref objTommArrayList))
                {
                    CErrorLog.WriteLog("CFrmOptionCalculator", "GetExpiryDate()", "MCX GetExpiryDates() failed", (Int16)CGlobalVariables.WARNING);
                    return strEqKey;
                }
                if (objTommArrayList.Count == 0 || objLTDArrayList.Count == 0)
                    return strEqKey;

                DateTime objBaseDate = new DateTime(1980, 01, 01);
                TimeSpan objSpan;
                DateTime objCurrentDate = DateTime.Today;
                // Gives whole seconds from the base date in code to midnight today, the same time
                // scale that the list entries are compared on.
                objSpan = objCurrentDate.Subtract(objBaseDate);

                int nCurrentTime = (int)objSpan.TotalSeconds;

                // On or after the first entry of objTommArrayList the second LTD entry is used,
                // otherwise the first. Reading index 1 relies on objLTDArrayList holding at least
                // two entries.
                if (nCurrentTime >= (int)objTommArrayList[0])
                    nCurrentTime = (int)objLTDArrayList[1];
                else
                    nCurrentTime = (int)objLTDArrayList[0];


                // Here the token is passed as an integer, so it must be numeric. A failed
                // CreateKey is only logged, and the method still returns strEqKey.
                if (-1 == CMCXFAOTouchlineDetail.CreateKey(CGlobalVariables.MCX, nInstrumenttype, nExchangetype, Convert.ToInt32(strToken), nCurrentTime, 0, ASCIIEncoding.ASCII.GetBytes("XX"), ref strEqKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CMCXFAOTouchlineDetail.CreateKey() Failed", (Int16)CGlobalVariables.WARNING);
                }
            }
            else if (nSegmentId == CGlobalVariables.NCDEX && nInstrumenttype == 1)
            {
                ArrayList objArrayList = new ArrayList();

                // NCDEX instrument type 1 looks up expiry dates for the trimmed expiry. The first
                // entry becomes the integer expiry argument, and the trimmed text is passed as
                // bytes as well.
                if (-1 == m_objNCDEXDataInfo.GetExpiryDates(strExpiry, true, ref objArrayList))
                {
                    CErrorLog.WriteLog("CFrmOptionCalculator", "GetExpiryDate()", "NCDEX GetExpiryDates() failed", (Int16)CGlobalVariables.WARNING);
                    return strEqKey;
                }
                if (objArrayList.Count == 0)
                    return strEqKey;

                if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumenttype, Convert.ToInt32(sArray[2]), ASCIIEncoding.ASCII.GetBytes(f_strSheetIdentifierKey.Split('|')[5]), Convert.ToInt32(objArrayList[0]), 0, ASCIIEncoding.ASCII.GetBytes("XX"), Convert.ToByte('N'), ASCIIEncoding.ASCII.GetBytes(strExpiry), ref strEqKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CMCXFAOTouchlineDetail.CreateKey() Failed", (Int16)CGlobalVariables.WARNING);
                }
            }
            else if (nSegmentId == CGlobalVariables.NSE_CD && nInstrumenttype == 1)
            {
                // NSE currency instrument type 1 is keyed as equity using the NCX equity key
                // builder, but with the NSE_CD segment. This happens only when the flag is TRUE.
                nInstrumenttype = (int)InstrumentTypeNSECD.NSEInstrument_EQ;
                if (nExpireFlag == (int)CGlobalVariables.TRUE)
                {
                    if (-1 == CNCXEQTouchlineDetail.CreateKey(nSegmentId, nInstrumenttype, nExchangetype, ASCIIEncoding.ASCII.GetBytes(strToken), ref strEqKey))
                    {
                    }
                }
            }

            return strEqKey;
        }
        
        /// <summary>
        /// Sets the Excel real-time message code for an underlying key. NSE cash and MCX-SX keys
        /// with more than three '|' fields get the touchline code, e.g. "1|2|3|T" has four fields.
        /// Keys with three or fewer fields get the special broadcast code.
        /// </summary>
        void GetMsgCode(int f_nSegmentId, int f_nInstrumenttype, string f_strEqKey, ref int f_nMsgCode)
        {
            switch (f_nSegmentId)
            {
                case CGlobalVariables.NSE_CM:
                    if (f_strEqKey.Split('|').Length > 3)
                        f_nMsgCode = (int)EXCELRealTimeMessageCode.ERTMC_SHRT_TOUCHLINE;
                    else
                        f_nMsgCode = (int)EXCELRealTimeMessageCode.ERTMC_SHRT_SPECIAL_BCAST;
                    break;
                // NCX always uses the touchline code, whatever the key's field count.
                case CGlobalVariables.NCX:
                    f_nMsgCode= (int)EXCELRealTimeMessageCode.ERTMC_SHRT_TOUCHLINE;
                    break;
                case CGlobalVariables.MCX_SX:
                    if (f_strEqKey.Split('|').Length > 3)
                        f_nMsgCode = (int)EXCELRealTimeMessageCode.ERTMC_SHRT_TOUCHLINE;
                    else
                        f_nMsgCode = (int)EXCELRealTimeMessageCode.ERTMC_SHRT_SPECIAL_BCAST;
                    break;                
                // For any other segment the ref argument is left as the caller passed it, so
                // callers should set a default before the call.
                default: break;
            }
        }
        #endregion

    }// CMDITerminalApp - End
}
