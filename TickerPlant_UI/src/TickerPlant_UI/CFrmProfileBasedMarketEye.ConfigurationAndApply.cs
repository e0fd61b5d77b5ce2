/*
 * Handles the form's menu and button actions. It restores the form's size and position and raises
 * copy and cut events that carry the form itself. It opens the configuration dialog and applies
 * what that dialog sends back, lists saved profile files in the profile combo box, and re-requests
 * data on Apply. Configuration runs from m_BtnConfiguration_Click, which hooks the dialog's apply
 * event to the handler before showing it. The handler stores the three config objects and their
 * delete lists, copies the gap values into m_stFilterCriteria, rebuilds the filter array, cancels
 * broadcast requests for each entry in m_objEventBCastHash and then calls RequestData. The Apply
 * button also rebuilds the filter array, but it stops when that array is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_USE;
using System.IO;
using System.Xml;
using ZALVORIX;
using TickerPlant_BFX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DowJonesNews;
using TickerPlant_DCE;
using TickerPlant_CMOTSNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;

namespace TickerPlant_UI
{
    public partial class CFrmProfileBasedMarketEye:frmUIBase
    {
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // Puts the form back to the size and location held in these two fields, so the
            // restored bounds are whatever those fields last held.
            this.Size = l_ObjRestoreSize;
            this.Location = l_objLocation;

        }

        ///-<summary>
        ///To do copy form
        ///</summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the form itself as the object being copied; any exception is logged at
                // MEDIUM level and not rethrown, so a failed copy leaves the form open and
                // unchanged.
                fireEventCopyObject(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCopyObject_Click()", l_objException.Message, ECRITICALNESS.MEDIUM);

            }
        }
        ///-<summary>
        ///To do cut form
        ///</summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the form itself as the object being cut; a failure is only logged at
                // MEDIUM level, so the menu action never throws out to the caller.
                fireEventCutObject(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCutObject_Click()", l_objException.Message, ECRITICALNESS.MEDIUM);

            }

        }

        #region m_BtnConfiguration_Click
        /// <summary>
        /// Opens the configuration dialog modally, seeded with the current EQ, FAO and EQIDX config
        /// objects, and routes its apply event back into this form.
        /// </summary>
        private void m_BtnConfiguration_Click(object sender, System.EventArgs e)
        {
            try
            {
                CFrmProfileBasedMarketEyeConfig l_objFrmProfileBasedMarketEyeConfig = new CFrmProfileBasedMarketEyeConfig(m_objEventTrackerConfigEQ, m_objEventTrackerConfigFAO, m_objEventTrackerConfigEQIDX);
                // The handler must be attached before ShowDialog, because the dialog raises its
                // apply event while it is still open and modal; attaching it afterwards would miss
                // every apply.
                l_objFrmProfileBasedMarketEyeConfig.m_eventApplyEventTrackerConfig += new CFrmProfileBasedMarketEyeConfig.m_objApplyEventTrackerConfig(l_objFrmProfileBasedMarketEyeConfig_m_eventApplyEventTrackerConfig);
                l_objFrmProfileBasedMarketEyeConfig.TopMost = true;
                // ShowDialog blocks until the dialog closes. A form shown modally is not disposed
                // on close, so Dispose is called explicitly right after it returns.
                l_objFrmProfileBasedMarketEyeConfig.ShowDialog();
                l_objFrmProfileBasedMarketEyeConfig.Dispose();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnConfiguration_Click()", l_objException.Message, ECRITICALNESS.MEDIUM);
            }

        }
        #endregion

        #region l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig
        /// <summary>
        /// Receives the new configuration from the dialog and makes it current. It copies the gap
        /// limits into the filter criteria and rebuilds the filter array. For every tracked
        /// broadcast entry it cancels the requests for the message codes in the matching delete
        /// list, then re-requests data. Any exception stops the remaining steps, including
        /// RequestData, and is only logged.
        /// </summary>
        void l_objFrmProfileBasedMarketEyeConfig_m_eventApplyEventTrackerConfig(CEventTrackerConfig f_objEventTrackerConfigEQ ,CEventTrackerConfig f_objEventTrackerConfigFAO,CEventTrackerConfig f_objEventTrackerConfigEQIDX, ArrayList f_objVASDeleteMessageEQ, ArrayList f_objVASDeleteMessageFAO, ArrayList f_objVASDeleteMessageEQIDX)
        {
            try
            {
                // Replaces the stored references with the dialog's objects; later reads of these
                // fields see whatever the dialog handed over.
                m_objEventTrackerConfigEQ = f_objEventTrackerConfigEQ;
                m_objEventTrackerConfigFAO = f_objEventTrackerConfigFAO;
                m_objEventTrackerConfigEQIDX = f_objEventTrackerConfigEQIDX;
                m_objVASDeleteMessageEQ = f_objVASDeleteMessageEQ;
                m_objVASDeleteMessageFAO = f_objVASDeleteMessageFAO;
                m_objVASDeleteMessageEQIDX = f_objVASDeleteMessageEQIDX;

                // Each segment's up and down gap values go into their own pair of fields in
                // m_stFilterCriteria: EQ into the plain pair, FAO into the FAO pair and EQIDX into
                // the EQIDX pair.
                m_stFilterCriteria.m_nUpSideGapValue = m_objEventTrackerConfigEQ.m_nUpSideGapValue;
                m_stFilterCriteria.m_nDownSideGapValue = m_objEventTrackerConfigEQ.m_nDownSideGapValue;

                m_stFilterCriteria.m_nUpSideGapValueFAO = m_objEventTrackerConfigFAO.m_nUpSideGapValue;
                m_stFilterCriteria.m_nDownSideGapValueFAO = m_objEventTrackerConfigFAO.m_nDownSideGapValue;

                m_stFilterCriteria.m_nUpSideGapValueEQIDX = m_objEventTrackerConfigEQIDX.m_nUpSideGapValue;
                m_stFilterCriteria.m_nDownSideGapValueEQIDX = m_objEventTrackerConfigEQIDX.m_nDownSideGapValue;

                // The filter array is rebuilt from the updated criteria before the cancellation
                // loop and before RequestData, so both run against the new settings.
                FillFilterArray();
                // A null or empty broadcast table skips all cancellation, but RequestData still
                // runs.
                if (m_objEventBCastHash != null)
                {
                    if (m_objEventBCastHash.Count != 0)
                    {
                        foreach (DictionaryEntry l_objEntryX in m_objEventBCastHash)
                        {
                            // Each value is expected to be a string. Any other type throws here,
                            // and the outer catch then skips every remaining entry and
                            // RequestData.
                            string strData = (string)l_objEntryX.Value;
                            // When the value contains "@@", only the text after the first "@@" and
                            // before any second one is kept. For example, "X@@3|7|1@@Y" splits
                            // into "X", "3|7|1" and "Y", and index 1 gives "3|7|1".
                            if(strData.Contains("@@".ToString()))
                                strData = strData.Split(new string[]{"@@"},StringSplitOptions.None)[1];
                            // Fields 0, 1 and 2 of the pipe-separated text choose which delete
                            // list applies, and fields 0 and 1 also form the start of each key. A
                            // value with fewer fields than a case needs throws and is handled by
                            // the outer catch.
                            string[] l_strArray = strData.Split(new char[] { '|' });
                            // Routing by fields: 3 with field2 1 uses EQ and with field2 3 uses
                            // EQIDX. 4 with field1 1 uses EQ or EQIDX for field2 1 or 2, and with
                            // field1 2 uses FAO. 2, 9 and 35 always use FAO. 34 with field1 3 uses
                            // EQ or EQIDX for field2 1 or 2, and with field1 4 or 1 uses FAO. Any
                            // other combination is passed over.
                            switch (Convert.ToInt32(l_strArray[0]))
                            {
                                case 3:
                                    switch (Convert.ToInt32(l_strArray[2]))
                                    {
                                        case 1:
                                            // For each code in the list, the key
                                            // "field0|field1|code" is removed from m_objHashTable
                                            // if present. The delete request is sent whether or
                                            // not the key existed. For example, entry "3|7|1" with
                                            // EQ list [11, 12] removes "3|7|11" and "3|7|12" and
                                            // sends (3,7,11,1) and (3,7,12,1).
                                            for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageEQ.Count; l_nCnt++)
                                            {
                                                // Convert.ToInt32 normalises each part before the
                                                // key is built, so a field written as "03" produces
                                                // "3" in the key. Keys match only if they were
                                                // stored in the same normalised form.
                                                if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQ[l_nCnt])))
                                                {
                                                    m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQ[l_nCnt]));
                                                }
                                                SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]), Convert.ToInt32(m_objVASDeleteMessageEQ[l_nCnt]), 1);
                                            }
                                            break;
                                        case 3:
                                            // For this first field, a third field of 3 selects the
                                            // EQIDX list; under first fields 4 and 34 the EQIDX
                                            // case is keyed on 2 instead.
                                            for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageEQIDX.Count; l_nCnt++)
                                            {
                                                if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQIDX[l_nCnt])))
                                                {
                                                    m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQIDX[l_nCnt]));
                                                }
                                                SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]), Convert.ToInt32(m_objVASDeleteMessageEQIDX[l_nCnt]), 1);
                                            }
                                            break;
                                    }
                                    break;
                                case 4:
                                    switch (Convert.ToInt32(l_strArray[1]))
                                    {
                                        case 1:
                                            switch (Convert.ToInt32(l_strArray[2]))
                                            {
                                                case 1:
                                                    // Same removal-and-request pattern as above, here
                                                    // for first field 4, second field 1 and third field
                                                    // 1, using the EQ delete list.
                                                    for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageEQ.Count; l_nCnt++)
                                                    {
                                                        if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQ[l_nCnt])))
                                                        {
                                                            m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQ[l_nCnt]));
                                                        }
                                                        SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]), Convert.ToInt32(m_objVASDeleteMessageEQ[l_nCnt]), 1);
                                                    }
                                                    break;
                                                case 2:
                                                    for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageEQIDX.Count; l_nCnt++)
                                                    {
                                                        if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQIDX[l_nCnt])))
                                                        {
                                                            m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQIDX[l_nCnt]));
                                                        }
                                                        SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]), Convert.ToInt32(m_objVASDeleteMessageEQIDX[l_nCnt]), 1);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case 2:
                                            // With first field 4 and second field 2, the third
                                            // field is not consulted; every FAO code is cancelled.
                                            for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageFAO.Count; l_nCnt++)
                                            {
                                                if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt])))
                                                {
                                                    m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt]));
                                                }
                                                SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]), Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt]), 1);
                                            }
                                            break;

                                    }
                                    break;
                                case 2:
                                    // First field 2 needs no further fields to route, and every
                                    // FAO code is cancelled for this entry.
                                    for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageFAO.Count; l_nCnt++)
                                    {
                                        if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt])))
                                        {
                                            m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt]));
                                        }
                                        SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]),Convert.ToInt32( m_objVASDeleteMessageFAO[l_nCnt]), 1);
                                    }
                                    break;
                                case 9:
                                    // First field 9 behaves the same as first field 2 and always
                                    // uses the FAO delete list.
                                    for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageFAO.Count; l_nCnt++)
                                    {
                                        if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt])))
                                        {
                                            m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt]));
                                        }
                                        SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]), Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt]), 1);
                                    }
                                    break;

                                case 34:
                                    // First field 34 routes on the second field first, and only
                                    // when it is 3 does the third field choose between EQ and
                                    // EQIDX.
                                    switch (Convert.ToInt32(l_strArray[1]))
                                    {
                                        case 3:
                                            switch (Convert.ToInt32(l_strArray[2]))
                                            {
                                                case 1:
                                                    for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageEQ.Count; l_nCnt++)
                                                    {
                                                        if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQ[l_nCnt])))
                                                        {
                                                            m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQ[l_nCnt]));
                                                        }
                                                        SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]), Convert.ToInt32(m_objVASDeleteMessageEQ[l_nCnt]), 1);
                                                    }
                                                    break;
                                                case 2:
                                                    for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageEQIDX.Count; l_nCnt++)
                                                    {
                                                        if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQIDX[l_nCnt])))
                                                        {
                                                            m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageEQIDX[l_nCnt]));
                                                        }
                                                        SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]), Convert.ToInt32(m_objVASDeleteMessageEQIDX[l_nCnt]), 1);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case 4:
                                            // Second fields 4 and 1 under first field 34 both lead
                                            // to the same FAO cancellation.
                                            for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageFAO.Count; l_nCnt++)
                                            {
                                                if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt])))
                                                {
                                                    m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt]));
                                                }
                                                SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]), Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt]), 1);
                                            }
                                            break;
                                        case 1:
                                            for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageFAO.Count; l_nCnt++)
                                            {
                                                if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt])))
                                                {
                                                    m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt]));
                                                }
                                                SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]), Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt]), 1);
                                            }
                                            break;
                                    }
                                    break;
                                case 35:
                                    // First field 35, like 2 and 9, cancels every FAO code.
                                    // Entries in m_objEventBCastHash itself are left in place
                                    // throughout this loop.
                                    for (int l_nCnt = 0; l_nCnt < m_objVASDeleteMessageFAO.Count; l_nCnt++)
                                    {
                                        if (m_objHashTable.ContainsKey(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt])))
                                        {
                                            m_objHashTable.Remove(Convert.ToInt32(l_strArray[0]) + "|" + Convert.ToInt32(l_strArray[1]) + "|" + Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt]));
                                        }
                                        SendEventDelBCastRequestEvnt(Convert.ToInt32(l_strArray[0]), Convert.ToInt32(l_strArray[1]), Convert.ToInt32(m_objVASDeleteMessageFAO[l_nCnt]), 1);
                                    }
                                    break;
                            }
                        }
                    }
                }
                // Re-requests data only after all cancellations have been sent; it is skipped if
                // anything above threw.
                RequestData();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig()", l_objException.Message, ECRITICALNESS.MEDIUM);
            }

        }
        #endregion

        #region AddInMarketEyeComboBox
        /// <summary>
        /// Refills the profile combo box from two folders. It always puts a blank item first, at
        /// index 0. A file's name is listed only if its contents parse as XML. The method then
        /// chooses the shown text or selection from Descr or PortfolioName. No exception from this
        /// method is caught here.
        /// </summary>
        public void AddInMarketEyeComboBox()
        {
            int l_nCnt = 0;
            string[] l_strArrayProfileFilePath = null;
            string l_strFileName = "";
            m_ComboBoxProfiles.Items.Clear();
            // The blank first item is what SelectedIndex = 0 selects later, so "no profile" is the
            // default choice.
            m_ComboBoxProfiles.Items.Add("");

            // One XmlDocument is reused for every file. Only whether parsing succeeds matters; the
            // parsed content is never read.
            XmlDocument l_objXmlDocument = new XmlDocument();
            bool l_bXmlLoadStatus = false;


            // When opened from a workspace, Descr is shown before scanning, so it stays visible
            // even if no profile files are found and the method returns early.
            if (m_bIsComingFromWorkSpace == true)
            {
                if (Descr != null && Descr != "")
                {
                    m_ComboBoxProfiles.Text = Descr;
                }
            }
            if (Directory.Exists(m_strPortFolioFolderPath) == true)
            {
                // Lists the files directly inside m_strPortFolioFolderPath by searching its parent
                // directory with the pattern "<folder name>\*".
                foreach (string l_strProFileFile in Directory.GetFiles(Path.GetDirectoryName(m_strPortFolioFolderPath), Path.GetFileName(m_strPortFolioFolderPath) + "\\*"))
                {
                    string[] l_strArray = null;
                    string l_strPortfolioName = "";
                    // The profile name is the file name up to its first dot: "Banks.v2.xml" gives
                    // "Banks", and a name with no dot is used whole.
                    l_strArrayProfileFilePath = l_strProFileFile.Split(new char[] { '\\' });
                    l_strFileName = l_strArrayProfileFilePath[l_strArrayProfileFilePath.Length - 1];
                    l_strArray = l_strFileName.Split(new char[] { '.' });
                    l_strPortfolioName = l_strArray[0];

                    try
                    {

                        // A file that cannot be read or parsed is logged at HIGH level and deleted
                        // from disk. If File.Delete itself throws, that exception leaves this
                        // method uncaught.
                        l_objXmlDocument.LoadXml(File.ReadAllText(l_strProFileFile));
                        l_bXmlLoadStatus = true;
                    }
                    catch (Exception l_objException)
                    {
                        CErrorLog.WriteLog(m_strFormName, "AddInMarketEyeComboBox()", l_objException.Message, ECRITICALNESS.HIGH);
                        File.Delete(l_strProFileFile);
                        l_bXmlLoadStatus = false;
                    }

                    // Both branches set the flag on every file, so one file's result never carries
                    // over to the next.
                    if (l_bXmlLoadStatus == true)
                    {
                        // This folder has no duplicate check, so two files whose names share the
                        // part before the first dot both appear.
                        m_ComboBoxProfiles.Items.Add(l_strPortfolioName);
                        l_nCnt = l_nCnt + 1;
                    }
                }
            }

            // This second source sits under the startup path in the subfolder given by m_strUserFolderName. Its
            // entries are added only when no item with the same name is already listed.
            string l_stProfileDirPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + "\\Portfolio\\Market Watch";
            if (Directory.Exists(l_stProfileDirPath) == true)
            {

                // Lists the second folder's files the same way, with its last path segment as part
                // of the search pattern.
                foreach (string l_strProFileFile in Directory.GetFiles(Path.GetDirectoryName(l_stProfileDirPath), Path.GetFileName(l_stProfileDirPath) + "\\*"))
                {

                    string[] l_strArray = null;
                    string l_strPortfolioName = "";
                    l_strArrayProfileFilePath = l_strProFileFile.Split(new char[] { '\\' });
                    l_strFileName = l_strArrayProfileFilePath[l_strArrayProfileFilePath.Length - 1];
                    l_strArray = l_strFileName.Split(new char[] { '.' });
                    l_strPortfolioName = l_strArray[0];

                    try
                    {

                        // Unlike the first folder, an unreadable file here is only logged and
                        // stays on disk.
                        l_objXmlDocument.LoadXml(File.ReadAllText(l_strProFileFile));
                        l_bXmlLoadStatus = true;
                    }
                    catch (Exception l_objException)
                    {
                        CErrorLog.WriteLog("CFrmOnlineBulkDeal", "AddInBulkDealComboBox()", l_objException.Message, ECRITICALNESS.HIGH);
                        l_bXmlLoadStatus = false;
                    }

                    if (l_bXmlLoadStatus == true)
                    {
                        // Items.Contains compares by string equality, which is case-sensitive, so
                        // a name that differs only in case from one already listed is still added.
                        if (!m_ComboBoxProfiles.Items.Contains(l_strPortfolioName))
                        {
                            m_ComboBoxProfiles.Items.Add(l_strPortfolioName);
                            l_nCnt = l_nCnt + 1;
                        }
                    }
                }
            }


            // l_nCnt counts only names actually added from both folders. When it is zero, the box
            // holds just the blank item and no selection is made.
            if (l_nCnt == 0)
            {
                return;
            }
            // With profiles present, the workspace path reapplies Descr so it can now match a
            // listed item; without Descr it selects the blank item.
            if (m_bIsComingFromWorkSpace == true)
            {
                if (Descr != null && Descr != "")
                {
                    m_ComboBoxProfiles.Text = Descr;
                }
                else
                {
                    m_ComboBoxProfiles.SelectedIndex = 0;
                }

            }
            else
            {

                // Outside a workspace, PortfolioName picks the shown profile, and an empty name
                // falls back to the blank item at index 0.
                if (PortfolioName != "")
                {
                    m_ComboBoxProfiles.Text = PortfolioName;
                }
                else
                {
                    m_ComboBoxProfiles.SelectedIndex = 0;
                }
            }



        }
        #endregion


        #region m_BtnApply_Click
        /// <summary>
        /// Rebuilds the filter list and, if it holds at least one filter, requests data and
        /// recolours the grid. Exceptions are logged at HIGH level and not rethrown.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                FillFilterArray();
                // An empty filter list shows a warning and returns before RequestData, so nothing
                // is requested without at least one filter.
                if (m_ArrReqFilterList.Count < 1)
                {
                    CTopMostMessageBox.Show("Please select Filter(s).", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                RequestData();
                // SetGridColor runs only while the form is visible, so applying while hidden
                // requests data but leaves the grid colours untouched.
                if (this.Visible == true)
                {
                    SetGridColor();
                }

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", l_objException.Message, ECRITICALNESS.HIGH);
            }
        }
        #endregion
    }
}
