/*
 * Builds the bulk-deal query for the form, sends it, and post-processes the rows that come back.
 * FillExchangeComboBox adds one checkable entry for each exchange segment the user is privileged
 * for and that has no delay. It re-checks entries either from the saved '^'-joined ID list in
 * m_strSegmentID or from a preferred or saved exchange name, and then runs the Apply handler when
 * anything is checked. FormAndProcessRequest turns the checked IDs into a '|tag=value' filter
 * string and hands it to ProcessWebRequest, which clears m_objDataSet and starts the async fetch;
 * it then subscribes to a broadcast for each exchange. CreateChartKey fills the Key,
 * SymbolForChart and SeriesForChart columns of table 0 while holding a lock on m_objDataSet. The
 * Load handler restores workspace settings and hides those helper columns, and it clears the
 * shared CheckWorkSpaceLoad flag that switches the other methods between their restore and
 * interactive paths.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services;
using System.Text;


using TickerPlant_Common;
using FennoRel;
using TorveZo;


namespace TickerPlant_UI
{
    public partial class CFrmFAOBulkDeal : frmUIBaseAsync
    {
        #region Fields
        /// <summary>
        /// Created together with the form, so it is never null on a fresh instance. The Load
        /// handler reads its string members as saved workspace filter values, where null, "", "~",
        /// "0" and the precision defaults all count as unset.
        /// </summary>
        private CEventTrackerConfiguration m_objEventTrackerConfiguration = new CEventTrackerConfiguration();
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Compared with the names from GetStringForSegment. FillExchangeComboBox rewrites the
        /// value "MCX-SX" to "MCX-SX CDS" before the restore loop, so of the two segment-34 entries
        /// it is the CDS entry that gets checked.
        /// </summary>
        private string m_strPreferredExchange = "";
        #endregion

        #region "Private Function Declarations"

        /// <summary>
        /// Returns 0 on success. When any step throws, including the Apply handler it calls at the
        /// end, it logs the error and returns -1.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
                // Only used as a flag: any value other than -1 means the preferred name matched a
                // privileged segment. The segment number stored in it is never read.
                short nPreferredExcg = -1;
                string strExchange = "";
                CTPCheckComboBoxItemMVT item;
                // Every block follows one pattern: check the privilege for a (segment, instrument
                // type) pair, build the entry, compare it with the preferred name, and add it only
                // when IsDelayExists returns 0. These are the same pairs FormAndProcessRequest
                // passes to SendEventBCastRequestEvnt.
                if (CUIFunctions.IsUserPrivilegesAllowed(4, 2) == 1)
                {
                    strExchange = TickerPlant_Common.CCommonFunctions.GetStringForSegment(4);
                    // The item's value is read from Items.Count before the item is added, so an
                    // added item's value equals its index in the list. SetItemChecked(item.Value,
                    // true) below relies on this. A skipped item is never added, so the count does
                    // not move on for the next entry.
                    item = new CTPCheckComboBoxItemMVT(strExchange, m_TPComboBoxExchange.Items.Count);
                    item.Tag = strExchange;

                    // The preferred-name test runs even when the item is later skipped because of
                    // a delay. In that case nPreferredExcg is set, but the restore loop finds no
                    // entry with that name and nothing is checked.
                    if (strExchange.CompareTo(m_strPreferredExchange) == 0)
                        nPreferredExcg = 4;

                    if (TickerPlant_Common.CCommonFunctions.IsDelayExists(4, 2) == 0)
                        m_TPComboBoxExchange.Items.Add(item);
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(2, 1) == 1)
                {
                    strExchange = TickerPlant_Common.CCommonFunctions.GetStringForSegment(2);
                    item = new CTPCheckComboBoxItemMVT(strExchange, m_TPComboBoxExchange.Items.Count);
                    item.Tag = strExchange;

                    if (strExchange.CompareTo(m_strPreferredExchange) == 0)
                        nPreferredExcg = 2;

                    if (TickerPlant_Common.CCommonFunctions.IsDelayExists(2, 1) == 0)
                        m_TPComboBoxExchange.Items.Add(item);
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(9, 1) == 1)
                {
                    strExchange = TickerPlant_Common.CCommonFunctions.GetStringForSegment(9);
                    item = new CTPCheckComboBoxItemMVT(strExchange, m_TPComboBoxExchange.Items.Count);
                    item.Tag = strExchange;

                    if (strExchange.CompareTo(m_strPreferredExchange) == 0)
                        nPreferredExcg = 9;

                    if (TickerPlant_Common.CCommonFunctions.IsDelayExists(9, 1) == 0)
                        m_TPComboBoxExchange.Items.Add(item);
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(34, 1) == 1)
                {
                    strExchange = TickerPlant_Common.CCommonFunctions.GetStringForSegment(34);
                    // Segment 34 produces two entries from one name, told apart by the " CDS" and
                    // " F&O" suffixes. The preferred test compares the bare name, so either
                    // privilege sets nPreferredExcg to 34.
                    item = new CTPCheckComboBoxItemMVT(strExchange + " CDS", m_TPComboBoxExchange.Items.Count);
                    item.Tag = strExchange + " CDS";

                    if (strExchange.CompareTo(m_strPreferredExchange) == 0)
                        nPreferredExcg = 34;

                    if (TickerPlant_Common.CCommonFunctions.IsDelayExists(34, 1) == 0)
                        m_TPComboBoxExchange.Items.Add(item);
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(34, 4) == 1)
                {
                    strExchange = TickerPlant_Common.CCommonFunctions.GetStringForSegment(34);
                    item = new CTPCheckComboBoxItemMVT(strExchange + " F&O", m_TPComboBoxExchange.Items.Count);
                    item.Tag = strExchange + " F&O";

                    if (strExchange.CompareTo(m_strPreferredExchange) == 0)
                        nPreferredExcg = 34;

                    if (TickerPlant_Common.CCommonFunctions.IsDelayExists(34, 4) == 0)
                        m_TPComboBoxExchange.Items.Add(item);
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(35, 1) == 1)
                {
                    strExchange = TickerPlant_Common.CCommonFunctions.GetStringForSegment(35);
                    item = new CTPCheckComboBoxItemMVT(strExchange, m_TPComboBoxExchange.Items.Count);
                    item.Tag = strExchange;

                    if (strExchange.CompareTo(m_strPreferredExchange) == 0)
                        nPreferredExcg = 35;

                    if (TickerPlant_Common.CCommonFunctions.IsDelayExists(35, 1) == 0)
                        m_TPComboBoxExchange.Items.Add(item);
                }

                // On workspace restore, checks come from the saved ID list, or from ExchangeName
                // when no IDs were saved. Otherwise they come from the preferred exchange.
                if (CheckWorkSpaceLoad)
                {
                    if (m_strSegmentID != "")
                    {
                        // The list has the format that FormAndProcessRequest writes; for example
                        // "1^5" checks "NSE" and "MCX-SX F&O". A part that is not numeric makes
                        // Convert.ToInt32 throw, which ends in the catch, returns -1 and skips the
                        // Apply call.
                        string[] str = m_strSegmentID.Split('^');
                        foreach (string item1 in str)
                        {
                            int value = Convert.ToInt32(item1);
                            // These IDs mirror GetExchangeIDForString. An ID outside 1–6 matches
                            // no case, so strExchange keeps whatever value it held before this
                            // iteration.
                            switch (value)
                            {
                                case 2: strExchange = "MCX";
                                    break;

                                case 1: strExchange = "NSE";
                                    break;

                                case 3: strExchange = "NCDEX";
                                    break;

                                case 4: strExchange = "MCX-SX CDS";
                                    break;

                                // The combo item is built as strExchange + " F&O", with a single
                                // ampersand, as GetExchangeIDForString names it.
                                case 5: strExchange = "MCX-SX F&O";
                                    break;
                                case 6: strExchange = "NSE-CUR";
                                    break;
                            }
                            // Matches on the entry's display name and stops at the first hit. IDs
                            // whose entry was never added check nothing.
                            for (int j = 0; j < m_TPComboBoxExchange.Items.Count; j++)
                            {
                                CTPCheckComboBoxItemMVT item2 = (CTPCheckComboBoxItemMVT)m_TPComboBoxExchange.Items[j];
                                if (strExchange == item2.Name)
                                {
                                    m_TPComboBoxExchange.SetItemChecked(item2.Value, true);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The name "MCX-SX" is widened to the CDS entry's name, because no entry
                        // carries the bare name.
                        if(ExchangeName == "MCX-SX")
                            ExchangeName = "MCX-SX CDS";
                        for (int i = 0; i < m_TPComboBoxExchange.Items.Count; i++)
                        {
                            CTPCheckComboBoxItemMVT item1 = (CTPCheckComboBoxItemMVT)m_TPComboBoxExchange.Items[i];
                            if (ExchangeName == item1.Name)
                            {
                                m_TPComboBoxExchange.SetItemChecked(item1.Value, true);
                                break;
                            }
                        }

                    }
                }
                else
                {
                    if (nPreferredExcg != -1)
                    {
                        if (m_strPreferredExchange == "MCX-SX")
                            m_strPreferredExchange = "MCX-SX CDS";
                        for (int i = 0; i < m_TPComboBoxExchange.Items.Count; i++)
                        {
                            CTPCheckComboBoxItemMVT item1 = (CTPCheckComboBoxItemMVT)m_TPComboBoxExchange.Items[i];

                            if (m_strPreferredExchange == item1.Name)
                            {
                                m_TPComboBoxExchange.SetItemChecked(item1.Value, true);
                                break;
                            }
                        }
                    }
                }
                // When the checked list is not empty, the Apply handler is called directly with a
                // null sender and null args, so the same path as a button click runs without user
                // input.
                if (m_ArrayListCheck.Count > 0)
                        m_BtnApply_Click(null, null);
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", ex.Message, EDebugLevel.HIGH);
                return -1;
            }
            return 0;
        } //end of FillExchangeComboBox()



        /// <summary>
        /// Clears the list first, so calling this again does not duplicate entries. Index 0 is the
        /// " -SELECT- " placeholder, followed by High, Low and the high/low option.
        /// </summary>
        private void FillLTPComboBox()
        {
            try
            {
                m_TPComboBoxLTP.Items.Clear();
                m_TPComboBoxLTP.Items.Add(" -SELECT- ");
                m_TPComboBoxLTP.Items.Add("High");
                m_TPComboBoxLTP.Items.Add("Low");
                m_TPComboBoxLTP.Items.Add(TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW);
                // Tab index 1, 2 and 3 select High, Low and the high/low option; 0 and any other
                // value fall back to the placeholder. FormAndProcessRequest maps the chosen text
                // back to these numbers, with -1 for the placeholder.
                switch (m_stFilterCriteria.m_nTabIndex)
                {
                    case 1:
                        m_TPComboBoxLTP.Text = "High";
                        break;
                    case 2:
                        m_TPComboBoxLTP.Text = "Low";
                        break;
                    case 3:
                        m_TPComboBoxLTP.Text = TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW;
                        break;
                    default:
                        m_TPComboBoxLTP.Text = " -SELECT- ";
                        break;
                }
                // m_strLTP records the text that was just set, so it matches the switch result
                // above.
                m_strLTP = m_TPComboBoxLTP.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillLTPComboBox()", ex.Message, EDebugLevel.HIGH);
            }
        } // end of FillLTPComboBox()


        /// <summary>
        /// Exact, case-sensitive lookup, and any other string returns -1; the bare "MCX-SX" also
        /// gives -1. For example, "MCX-SX F&amp;O" gives 5, and the switch in FillExchangeComboBox
        /// maps 5 back to that same name.
        /// </summary>
        public int GetExchangeIDForString(string f_strExchange)
        {
            int nExchangeID = -1;
            string strExchange = f_strExchange;
            switch (strExchange)
            {
                case "NSE": return nExchangeID = 1;

                case "MCX": return nExchangeID = 2;

                case "MCX-SX CDS": return nExchangeID = 4;

                case "MCX-SX F&O": return nExchangeID = 5;

                case "NCDEX": return nExchangeID = 3;
                case "NSE-CUR": return nExchangeID = 6;
            }
            return nExchangeID;
        }

        /// <summary>
        /// Unlike FillLTPComboBox, this does not clear the list before adding. Index 0 is AND and
        /// index 1 is OR.
        /// </summary>
        private void FillAndOrCombo()
        {
            try
            {
                m_TPComboBoxAndOr.Items.Add("AND");
                m_TPComboBoxAndOr.Items.Add("OR");

                // Report type code 1 selects OR; 0 and every other value select AND.
                // FormAndProcessRequest later overwrites this code with m_nFlag.
                switch (m_stFilterCriteria.m_nReportTypeCode)
                {
                    case 0:
                        m_TPComboBoxAndOr.SelectedIndex = 0;
                        break;
                    case 1:
                        m_TPComboBoxAndOr.SelectedIndex = 1;
                        break;
                    default:
                        m_TPComboBoxAndOr.SelectedIndex = 0;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillAndOrCombo()", ex.Message, EDebugLevel.HIGH);
            }

        } //end of FillAndOrCombo

        #region "Form And Request Process"
        // delegate SendEventBCastRequest: declared once, in TickerPlant_UI/CFrmFAOBulkDeal.FilterAndDelegates.cs (the form 046 fits; this piece repeated it in another form)
        /// <summary>
        /// Builds the intraday bulk-deal request from the checked exchanges and sends it through
        /// ProcessWebRequest. It then subscribes to broadcasts for each checked exchange and
        /// records the exchange names in m_objHashRequest. Nothing is sent when no exchange is
        /// checked.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // The report type code is taken from m_nFlag, the same value sent in the 1124
                // field of the filter string.
                m_stFilterCriteria.m_nReportTypeCode = m_nFlag;

                string strSegmentID = "";
                string strFilterParams = "";

                m_stRequestStructure = new tagInfoFeedRequestStructure();

                // The user id and key stay null. The message code sets the request type to
                // intraday FAO bulk deals.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FAO_INTRADAY_BULK_DEALS);

                // Takes a copy of the checked IDs, so changes to m_ArrayListCheck after this point
                // do not change the IDs used for this request or its subscriptions.
                m_ArrayListRequest = new ArrayList();
                m_ArrayListRequest.AddRange(m_ArrayListCheck);

                int nLTPHighLow;
                // On workspace restore, the fixed value 4000000 goes into the 1033 field instead
                // of the text box value. Otherwise, non-numeric text makes Convert.ToInt32 throw
                // before the count check, and the catch logs it, so no request is sent and no
                // subscription is changed.
                if (CheckWorkSpaceLoad)
                    nLTPHighLow = 4000000;
                else
                    nLTPHighLow = Convert.ToInt32(m_TPTextBoxValue.Text);

                if (m_ArrayListRequest.Count > 0)
                {
                    // Removes the earlier broadcast registration before the new subscriptions
                    // below are made. m_strSegmentID is rebuilt from scratch right after.
                    SendDelBCastRequest();
                    m_strSegmentID = "";
                    StringBuilder sbSegmentID = new StringBuilder();
                    // The separator goes before every element except the first, so IDs [1, 4, 5]
                    // give "1^4^5". FillExchangeComboBox splits this string on '^' when a
                    // workspace is restored.
                    for (int value = 0; value < m_ArrayListRequest.Count; value++)
                    {
                        if (value != 0)
                        {
                            sbSegmentID.Append("^");
                        }
                        strSegmentID = m_ArrayListRequest[value].ToString();
                        sbSegmentID.Append(strSegmentID.ToString());
                    }
                    m_strSegmentID = sbSegmentID.ToString();

                    // Fixed segment and instrument values go in the request structure. The real
                    // exchange choice travels in the 1182 field of the filter string.
                    m_stRequestStructure.l_nSegmentId = 1;
                    m_stRequestStructure.l_nInstrumentType = 1;
                    // FillFilterCriteria returns an empty string. The assignment below then
                    // replaces strFilterParams completely.
                    FillFilterCriteria(ref strFilterParams);

                    // The reverse of the switch in FillLTPComboBox: the selected text gives the
                    // tab index, and the placeholder or any unknown text gives -1.
                    switch (m_TPComboBoxLTP.Text)
                    {

                        case "High":
                            m_nTabIndex = 1;
                            break;

                        case "Low":
                            m_nTabIndex = 2;
                            break;

                        case TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW:
                            m_nTabIndex = 3;
                            break;
                        default:
                            m_nTabIndex = -1;
                            break;
                    }

                    // The string is a series of "|tag=value" pairs ending with a trailing "|".
                    // Only the segment list, volume, LTP value, tab index, time-zone offset and
                    // flag vary; the other values are constants. The volume text is parsed here,
                    // and text that is not numeric throws before anything is sent.
                    strFilterParams = "|1182=" + m_strSegmentID +
                                     "|1021=" + 20000 +
                                     "|1023=" + Convert.ToInt32(m_TPTextBoxVolume.Text) +
                                     "|1032=" + 10000000 +
                                     "|1033=" + nLTPHighLow +
                                     "|1038=" + 15 +
                                     "|1003=" + 25 +
                                     "|1040=" + 2 +
                                     "|1194=" + Convert.ToString(m_nTabIndex) +
                                     "|1221=" + TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET +
                                     "|1124=" + m_nFlag +
                                     "|";

                    // Encoded as ASCII bytes; Encoding.ASCII replaces any character outside ASCII
                    // with '?'.
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterParams);
                    // ProcessWebRequest clears m_objDataSet and starts the async fetch. This
                    // happens before the broadcast subscriptions below are made.
                    ProcessWebRequest(this, m_stRequestStructure);
                    // A new table is made on each call, keyed by exchange ID. Hashtable.Add throws
                    // on a repeated key, which sends control to the catch and leaves any later IDs
                    // in the list without a subscription.
                    m_objHashRequest = new Hashtable();
                    for (int num = 0; num < m_ArrayListRequest.Count; num++)
                    {
                        // Maps ID to (segment, instrument type): 1→(4,2), 2→(2,1), 3→(9,1),
                        // 4→(34,1), 5→(34,4), 6→(35,1). IDs 4 and 5 are both stored as "MCX-SX",
                        // and any other ID is ignored. m_nSegmentID and m_nInstrumentType keep the
                        // last pair handled. Invoke on an event with no handler throws
                        // NullReferenceException, which the catch logs.
                        switch (Convert.ToInt32(m_ArrayListRequest[num]))
                        {
                            case 1:
                                m_nSegmentID = 4;
                                m_nInstrumentType = 2;
                                SendEventBCastRequestEvnt.Invoke(m_nSegmentID, m_nInstrumentType, 1);
                                m_objHashRequest.Add(1, "NSE");
                                break;
                            case 2:
                                m_nSegmentID = 2;
                                m_nInstrumentType = 1;
                                SendEventBCastRequestEvnt.Invoke(m_nSegmentID, m_nInstrumentType, 1);
                                m_objHashRequest.Add(2, "MCX");
                                break;
                            case 4:
                                m_nSegmentID = 34;
                                m_nInstrumentType = 1;
                                SendEventBCastRequestEvnt.Invoke(m_nSegmentID, m_nInstrumentType, 1);
                                m_objHashRequest.Add(4, "MCX-SX");
                                break;
                            case 5:
                                m_nSegmentID = 34;
                                m_nInstrumentType = 4;
                                SendEventBCastRequestEvnt.Invoke(m_nSegmentID, m_nInstrumentType, 1);
                                m_objHashRequest.Add(5, "MCX-SX");
                                break;
                            case 6:
                                m_nSegmentID = 35;
                                m_nInstrumentType = 1;
                                SendEventBCastRequestEvnt.Invoke(m_nSegmentID, m_nInstrumentType, 1);
                                m_objHashRequest.Add(6, "NSE-CUR");
                                break;

                            case 3:
                                m_nSegmentID = 9;
                                m_nInstrumentType = 1;
                                SendEventBCastRequestEvnt.Invoke(m_nSegmentID, m_nInstrumentType, 1);
                                m_objHashRequest.Add(3, "NCDEX");
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, EDebugLevel.HIGH);
            }
        }//end of FormAndProcessRequest funciton.


        /// <summary>
        /// Holds the lock on m_objDataSet for the whole pass, so it runs in turn with any other
        /// code that locks the same object. A key is built per row by the exchange-specific
        /// CreateKey. If CreateKey returns -1, the method returns at once, and the rest of the rows
        /// get no key and no zero cleanup.
        /// </summary>
        private void CreateChartKey()
        {
            lock (this.m_objDataSet)
            {
                try
                {
                    // These locals are declared outside the row loop. When a column is missing, a
                    // row keeps the value read for the row before it.
                    string strExchange = "";
                    int nSegmentType = 0;
                    string strTPILName = "";
                    int nStrikePrice = 0;
                    int nExpiryDate = 0;
                    int nUnderlyingCode = 0;
                    int nNFTCode = 0;
                    string strOptionType = "";
                    string strKey = "";
                    string strSeriesForChart = "";
                    string strSymbolForChart = "";
                    string strExpiryDate = "";

                    // The key collection is emptied even when the table has no rows.
                    m_objArrayKeyCollection.Clear();
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Helper columns are added only when missing. DataSet.Clear in
                        // ProcessWebRequest removes rows but keeps columns, so on later calls the
                        // columns are already there.
                        if (!(m_objDataSet.Tables[0].Columns.Contains("Key")))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }

                        if (!(m_objDataSet.Tables[0].Columns.Contains("SymbolForChart")))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }

                        if (!(m_objDataSet.Tables[0].Columns.Contains("SeriesForChart")))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }
                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbol")) //Symbol
                            {
                                strSymbolForChart = m_objDataSet.Tables[0].Rows[i]["sSymbol"].ToString(); //Symbol
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbolForChart; //Symbol for Chart
                            }
                            string sSymbol = strSymbolForChart;
                            if (strSymbolForChart.Equals(sSymbol))
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID)) //Exch
                                {
                                    // The segment column is read both as text and as a number, and
                                    // either form can pick the segment; for example, 34 stays 34.
                                    // A number outside the five listed codes is kept as it is and
                                    // gets no key in the branches below.
                                    strExchange = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSEGMENTID].ToString(); //Exch
                                    nSegmentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSEGMENTID]); //Exch
                                    if (strExchange == "MCX" || nSegmentType == 2)
                                        nSegmentType = 2;
                                    else if (strExchange == "NSE" || nSegmentType == 4)
                                        nSegmentType = 4;
                                    else if (strExchange == "NCDEX" || nSegmentType == 9)
                                        nSegmentType = 9;
                                    else if (strExchange == "MCX-SX" || nSegmentType == 34)
                                        nSegmentType = 34;
                                    else if (strExchange == "NSE-CUR" || nSegmentType == 35)
                                        nSegmentType = 35;
                                }
                                // TERMINAL_COLUMN_NFTCODE takes priority, and "TPILCode" is the
                                // fallback. With neither column, the previous row's code is
                                // reused.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE)) //TPIL Code
                                {
                                    nNFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]); //TPIL Code
                                }
                                else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                                {   
                                    nNFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["TPILCode"]); 
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("Instrument")) //Instrument
                                {
                                    strTPILName = m_objDataSet.Tables[0].Rows[i]["Instrument"].ToString(); //Instrument
                                }
                                // Stays 'N'. Only the NCDEX CreateKey call takes it.
                                char cOptionType = 'N';
                                if (m_objDataSet.Tables[0].Columns.Contains("sOptionType")) //Option Type
                                {
                                    // A missing or empty option type becomes "XX". That text goes
                                    // into the keys and into the MCX, MCX-SX and NSE-CUR series
                                    // strings when the strike is nonzero.
                                    strOptionType = m_objDataSet.Tables[0].Rows[i]["sOptionType"].ToString();
                                    if (strOptionType == "")
                                        strOptionType = "XX";
                                }
                                else
                                {
                                    strOptionType = "XX";
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NEXPIRYDATE)) //Expiry Date
                                {
                                    nExpiryDate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NEXPIRYDATE]); //Expiry Date
                                }

                                // The expiry is counted in seconds from 1980-01-01, or from
                                // 1970-01-01 for segment 34. For example, 86400 gives "02JAN1980",
                                // or "02JAN1970" for MCX-SX. The MMM month name follows the
                                // current culture before it is upper-cased.
                                DateTime objDateTime = new DateTime(1980, 1, 1, 0, 0, 0, 0);
                                if (nSegmentType == 34) //Exchange is MCX-SX
                                    objDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);

                                objDateTime = objDateTime.AddSeconds(nExpiryDate);
                                strExpiryDate = objDateTime.Date.ToString("ddMMMyyyy").ToUpper();

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE)) //Strike Price
                                { 
                                    // A DBNull strike, or a missing strike column, gives 0.
                                    // Otherwise the strike is multiplied by 100, so 25 becomes
                                    // 2500. A zero strike leaves the option type and strike out of
                                    // the series text.
                                    if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE])) //Strike Price
                                    {
                                        nStrikePrice = 0;
                                    }
                                    else
                                    {
                                        nStrikePrice = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]); //Strike Price
                                        nStrikePrice = nStrikePrice * 100;
                                    }
                                }
                                else
                                {
                                    nStrikePrice = 0;
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING))
                                {
                                    nUnderlyingCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                                }
                                // When this column is present, it overrides the name read from the
                                // "Instrument" column.
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT)) //Instrument
                                {
                                    strTPILName = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT]); //Instrument
                                }
                                // The instrument type comes from the row; when the column is
                                // missing it defaults to 2 for NSE and to 1 for every other
                                // segment.
                                if (nSegmentType == 4)
                                {
                                    int nInstrumentType;
                                    if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                    {
                                        nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                                    }
                                    else
                                    {
                                        nInstrumentType = 2;
                                    }

                                    if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(nSegmentType, nInstrumentType, nNFTCode, Encoding.ASCII.GetBytes(strTPILName), nExpiryDate, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = strKey; //Key
                                    // The NSE series holds only the expiry text, such as
                                    // "02JAN1980".
                                    strSeriesForChart = (strExpiryDate).Trim();
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeriesForChart; //Series for Chart
                                }
                                else if (nSegmentType == 9)
                                {
                                    int nInstrumentType;
                                    if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                    {
                                        nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                                    }
                                    else
                                    {
                                        nInstrumentType = 1;
                                    }

                                    // NCDEX is the only call that also receives cOptionType and
                                    // the symbol bytes.
                                    if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(nSegmentType, nInstrumentType, nNFTCode, Encoding.ASCII.GetBytes(strTPILName), nExpiryDate, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), Convert.ToByte(cOptionType), Encoding.ASCII.GetBytes(strSymbolForChart), ref strKey))
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = strKey; //Key
                                    // The NCDEX series has two spaces after the prefix and never
                                    // includes option or strike, for example "NCDEX  ABC
                                    // 02JAN1980".
                                    strSeriesForChart = "NCDEX  " + strSymbolForChart.Trim() + " " + strExpiryDate.Trim();
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeriesForChart; //Series for Chart
                                }
                                else if (nSegmentType == 34)
                                {
                                    int nInstrumentType;
                                    if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                    {
                                        nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                                    }
                                    else
                                    {
                                        nInstrumentType = 1;
                                    }

                                    if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(nSegmentType, nInstrumentType, nNFTCode, nUnderlyingCode, Encoding.ASCII.GetBytes(strOptionType), nExpiryDate, nStrikePrice, ref strKey))
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = strKey; //Key
                                    // Example: symbol "ABC", expiry 02JAN1970, option "CE" and
                                    // strike 2500 give "MCX-SX ABC 02JAN1970 CE 2500". With strike
                                    // 0, the result is "MCX-SX ABC 02JAN1970".
                                    if (nStrikePrice != 0)
                                        strSeriesForChart = "MCX-SX " + strSymbolForChart.Trim() + " " + strExpiryDate.Trim() + " " + strOptionType + " " + nStrikePrice;
                                    else
                                        strSeriesForChart = "MCX-SX " + strSymbolForChart.Trim() + " " + strExpiryDate.Trim();
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeriesForChart; //Series for Chart
                                }
                                else if (nSegmentType == 35)
                                {
                                    int nInstrumentType;
                                    if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                    {
                                        nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                                    }
                                    else
                                    {
                                        nInstrumentType = 1;
                                    }

                                    // NSE-CUR uses the same argument order as the NSE call but a
                                    // different key builder, and its series text follows the
                                    // MCX-SX pattern.
                                    if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(nSegmentType, nInstrumentType, nNFTCode, Encoding.ASCII.GetBytes(strTPILName), nExpiryDate, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                    {
                                        return;
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = strKey; //Key
                                    if (nStrikePrice != 0)
                                        strSeriesForChart = "NSE-CUR " + strSymbolForChart.Trim() + " " + strExpiryDate.Trim() + " " + strOptionType + " " + nStrikePrice;
                                    else
                                        strSeriesForChart = "NSE-CUR " + strSymbolForChart.Trim() + " " + strExpiryDate.Trim();
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeriesForChart; //Series for Chart
                                }
                                else if (nSegmentType == 2)
                                {
                                    int nInstrumentType;
                                    if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                    {
                                        nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                                    }
                                    else
                                    {
                                        nInstrumentType = 1;
                                    }

                                    // The MCX key is built from the raw seconds value. Only the
                                    // display date is then recomputed from the 1970 epoch,
                                    // replacing the 1980-based text made above.
                                    if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nSegmentType, nInstrumentType, nNFTCode, nUnderlyingCode, nExpiryDate, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                    {
                                        return;
                                    }
                                    objDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                                    objDateTime = objDateTime.AddSeconds(nExpiryDate);
                                    strExpiryDate = objDateTime.Date.ToString("ddMMMyyyy").ToUpper();
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = strKey; //Key
                                    if (nStrikePrice != 0)
                                        strSeriesForChart = "MCX " + strSymbolForChart.Trim() + " " + strExpiryDate.Trim() + " " + strOptionType + " " + nStrikePrice;
                                    else
                                        strSeriesForChart = "MCX " + strSymbolForChart.Trim() + " " + strExpiryDate.Trim();
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeriesForChart; //Series for Chart
                                }
                            }

                            // Runs for every row that reaches this point, whatever its segment.
                            // Each cell that converts to a decimal zero becomes DBNull, so zeros
                            // show as blanks. Cells that do not convert throw into the empty catch
                            // and keep their value.
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0.0M)
                                        m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", ex.Message, EDebugLevel.HIGH);
                }

            }
        }//end of CreateChartKey()

        /// <summary>
        /// Resets the last-update text and the window title, then clears the rows of every table in
        /// m_objDataSet while keeping the columns. Finally it calls StartAsyncProcess. Errors are
        /// logged, not rethrown.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";

                this.Text = "Bulk Deals";

                m_objDataSet.Clear();

                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, EDebugLevel.HIGH);
            }
        }

        /// <summary>
        /// Always sets f_strFilter to an empty string and returns 0.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            string strFilterParams = "";
            f_strFilter = strFilterParams;
            return 0;
        }//end of FillFilterCriteria()
            
        #endregion "Form And Request Process"

        #endregion "Private Function Declarations"

        #region "Form Events"

        private void CFrmFAOBulkDeal_Load(object sender, EventArgs e)
        {
            try
            {
                // The current size is recorded before any restore logic changes the sizes.
                m_objSavedWindowSize = Size;

                // A fresh open applies SetAttributes. A workspace restore instead reapplies the
                // saved fore-color check and, when maximized, uses the default size and location
                // as the restore bounds.
                if (!CheckWorkSpaceLoad)
                    SetAttributes();
                else
                {
                    if (CheckedColor)
                    {
                        m_chkSetForeColor.Checked = CheckedColor;
                    }
                    else
                    {
                        m_chkSetForeColor.Checked = false;
                    }
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                // In the linked state, the button shows the Unlink image and tooltip, and the link
                // event is attached. In the unlinked state, it only shows the Link image and
                // tooltip.
                if (IsLinkFAOBulkDeal)
                {
                    m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                    AttachLinkEvent(this);
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                if (CheckWorkSpaceLoad)
                {
                    if (m_objEventTrackerConfiguration != null)
                    {
                        // Each saved filter value counts as unset when it is null, empty, "~" or
                        // its default, and then falls back to that default.
                        if (m_objEventTrackerConfiguration.m_strVolume != null && m_objEventTrackerConfiguration.m_strVolume != "0" && m_objEventTrackerConfiguration.m_strVolume != "" && m_objEventTrackerConfiguration.m_strVolume != "~")
                            m_strFilterVolume = m_objEventTrackerConfiguration.m_strVolume;
                        else
                            m_strFilterVolume = "0";

                        if (m_objEventTrackerConfiguration.m_strLTPMoreThan != null && m_objEventTrackerConfiguration.m_strLTPMoreThan != TERMINAL_QUERY_MODULE_PRECISION_TWO && m_objEventTrackerConfiguration.m_strLTPMoreThan != "" && m_objEventTrackerConfiguration.m_strLTPMoreThan != "~")
                            m_strFilterLTPMoreThan = m_objEventTrackerConfiguration.m_strLTPMoreThan;
                        else
                            m_strFilterLTPMoreThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;

                        if (m_objEventTrackerConfiguration.m_strLTPLessThan != null && m_objEventTrackerConfiguration.m_strLTPLessThan != TERMINAL_QUERY_MODULE_PRECISION_TWO && m_objEventTrackerConfiguration.m_strLTPLessThan != "" && m_objEventTrackerConfiguration.m_strLTPLessThan != "~")
                            m_strFilterLTPLessThan = m_objEventTrackerConfiguration.m_strLTPLessThan;
                        else
                            m_strFilterLTPLessThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;

                        // Both branches assign m_strFilterVolume, so the volume filter always ends
                        // up taken from m_strPercentChangeLessThan, or "0", overriding the
                        // assignment above. The same value is written back to m_strVolume.
                        if (m_objEventTrackerConfiguration.m_strPercentChangeLessThan != null && m_objEventTrackerConfiguration.m_strPercentChangeLessThan != TERMINAL_QUERY_MODULE_DEFAULT && m_objEventTrackerConfiguration.m_strPercentChangeLessThan != "" && m_objEventTrackerConfiguration.m_strPercentChangeLessThan != "~" && m_objEventTrackerConfiguration.m_strPercentChangeLessThan != "0" && m_objEventTrackerConfiguration.m_strPercentChangeLessThan != TERMINAL_QUERY_MODULE_PRECISION_TWO)
                        {
                            m_strFilterVolume = m_objEventTrackerConfiguration.m_strPercentChangeLessThan;
                            m_objEventTrackerConfiguration.m_strVolume = m_objEventTrackerConfiguration.m_strPercentChangeLessThan;
                        }
                        else
                        {
                            m_strFilterVolume = "0";
                            m_objEventTrackerConfiguration.m_strVolume = "0";
                        }
                    }
                }
                // Hides the three helper columns that CreateChartKey adds, when the grid has them.
                if (m_dgvGridView.Columns.Contains("Key"))
                    m_dgvGridView.Columns["Key"].Visible = false;

                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;

                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                // FilterData runs only on restore. Clearing CheckWorkSpaceLoad afterwards sends
                // later calls of FillExchangeComboBox and FormAndProcessRequest down their
                // interactive paths. An exception before this line leaves the flag set.
                if (CheckWorkSpaceLoad)
                    FilterData(); 
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmFAOBulkDeal_Load()", ex.Message, EDebugLevel.HIGH);
            }
        }

        /// <summary>
        /// The body is empty, so closing the form undoes none of the subscriptions made through
        /// SendEventBCastRequestEvnt in this handler.
        /// </summary>
        private void CFrmFAOBulkDeal_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #endregion "Form Events"
    }
}
