/*
 * Handles the bond calculator form's button, key-press and profile actions, and declares the
 * delegates through which the form asks its host for schedule data, key checks and search results.
 * Modify, refresh and search parse pipe-separated instrument keys into the form's current segment,
 * instrument type, symbol, ISIN and key fields, then pass control to request methods such as
 * FormAndProcessRequest or RaiseBaseEvent. Profiles are XML .pf files kept in two folders: a bond
 * folder, whose files list whole keys under XMLNODE_BOND_DATA nodes, and a general portfolio
 * folder, whose DATA nodes are filtered, rebuilt and checked one by one. Applying a profile runs
 * on a worker thread that does its UI work through Invoke and waits on m_objAREvent after each
 * added key, so keys are requested one at a time. Listing or saving profiles deletes any file in
 * those folders that fails to load as XML.
 */
#region USING PRIVATE
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Global;
using System.Threading;
using TickerPlant_Common;
using System.Xml;
using System.IO;
using TickerPlant_MutualFund;
using TickerPlant_Insurance;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Web;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContributors;
using System.Globalization;

#endregion USING

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Bond HelpClass
        /// <summary>
        /// Mutable value type of running sink figures; being a struct, each assignment or pass by
        /// value gives an independent copy, so changes to a copy do not reach the original.
        /// </summary>
        private struct SinkCurrent
        {
            public double TotalSink;
            public double SinkTillSett;
            public double SinkTill;
            public double Balance;
            public double BalanceTillSett;
            public int CurrentSinkIndex;
            public DateTime SinkDate;
            public DateTime NextSinkDate;
            public double SinkVal;
            public double PrincipleSink;
            public double RedemPct;
            public double Multiplier;
        }

        #endregion


        #region Profile var
        /// <summary>
        /// Signature for a completion callback that carries the grid row, a broadcast key, the bond
        /// key and whether the row came from a workspace load.
        /// </summary>
        private delegate void DelegateProcessCompleted(int f_nRowNumber, string f_strbcastkey, string f_strBondKey, bool f_bISComingFromWorkSpace);
        #endregion  Profile var
        #region Events

        /// <summary>
        /// Host-supplied callback that returns the current list of broadcast request keys.
        /// </summary>
        public delegate System.Collections.ArrayList GetEventBCastRequest();
        public delegate void SendEventBCastRequest(CFrmBondCalculator f_objfrmBondCalculator, string f_arrKeys);
        public delegate void SendEventDelBCastRequest(System.Collections.ArrayList f_arrKeys, short f_nControlBCastType);
        /// <summary>
        /// The handler writes a time stamp into the ref argument instead of returning it.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref Int32 f_nTimeStamp);
        /// <summary>
        /// Host fills the ref DataSet with schedule data for the given code;
        /// m_btnScheduleDateInfo_Click starts it as an empty DataSet and passes the result to the
        /// schedule form delegate.
        /// </summary>
        public delegate void GetEventBondScheduleInfo(int f_nTPNTCode, ref DataSet f_objScheduleInfoDataSet);
        public delegate void EventScheduleDateInfoformShow(CFrmBondCalculator f_objfrmBondCalculator, DataSet f_objScheduleInfoFormDataSet);
        /// <summary>
        /// The handler sets the ref flag when the key is known; SendWebServiceRequestOnProfileApply
        /// starts the flag at false, so with no handler attached no portfolio key is added.
        /// </summary>
        public delegate void GetEventIsBondScheduleKeyExist(string f_strBondKey, ref bool f_bIsKeyExist);
        /// <summary>
        /// Receives the current grid row count and the key list by ref; the handler may replace or
        /// extend the list, and m_btnSearch_Click then requests every key left in it.
        /// </summary>
        public delegate void GetBondSearchWindow(int f_nCount, ref System.Collections.ArrayList f_objKeyArray);
        #endregion
        /// <summary>
        /// Replaces the selected grid row with freshly entered input: builds a new row, deletes the
        /// old one, inserts the new row at the same index, rebinds the grid and recalculates that
        /// row.
        /// </summary>
        private void m_btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                // Copy taken before the row is deleted, because the insert, reselect and output
                // steps below must all use the original position.
                int nRowNumber = m_nRowNumber;

                if (nRowNumber != -1)
                {
                    // A BM/NLA row cannot be modified while auto update is checked; without auto
                    // update it may still be edited.
                    if ((m_objDataTable.Rows.Count>0)&&(Convert.ToString(m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_CUSTOM]) == "BM/NLA" && m_CheckBoxAutoUpdate.Checked))
                    {
                        CTopMostMessageBox.Show(SBM_NLA_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    DataRow l_objDataRow = m_objDataTable.NewRow();

                    // Mode 3 is passed to the input routine; a result of -1 aborts before anything
                    // in the table changes, so a cancelled edit leaves the row as it was.
                    if (CallFunctionForInput(ref l_objDataRow, 3) == (-1))
                    {
                        return;
                    }
                    DeleteRowInGridView();

                    // Inserting at the saved index keeps the row's position; for example, editing
                    // row 2 of 5 leaves the new row at index 2 and the others in their old order.
                    m_objDataTable.Rows.InsertAt(l_objDataRow, nRowNumber);

                    DataTable l_objTempDataTable = new DataTable();

                    // The grid is bound to a copy, so later changes to m_objDataTable do not show
                    // in the grid until it is bound again.
                    l_objTempDataTable = m_objDataTable.Copy();

                    m_dgvGridView.DataSource = l_objTempDataTable;

                    if (m_dgvGridView.Rows.Count > 0)
                    {
                        m_dgvGridView.Rows[nRowNumber].Selected = true;
                    }

                    m_dgvGridView.Focus();

                    // Rebinding regenerates the columns, so the key columns must be hidden again
                    // after every bind.
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("KeyForIndex"))
                    {
                        m_dgvGridView.Columns["KeyForIndex"].Visible = false;
                    }
                    m_btnClear.Enabled = true;
                    m_btnModify.Enabled = true;
                    m_btnRefresh.Enabled = true;

                    m_BtnSaveAsProfile.Enabled = true;

                    CallFunctionForOutput(nRowNumber);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnModify_Click()", exp.Message, (short)CRunTypes.LOG_FILE);
            }
        }
        /// <summary>
        /// Filters typing in the YTM box to digits, backspace, a single point and a numeric-pad
        /// minus.
        /// </summary>
        private void m_TPtextBoxYTMValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            string l_strText = m_TPtextBoxYTMValue.Text;
            Int32 key = e.KeyChar ;
            //Allow only digits, back space, minus or only one decimal 
            if ((key < CUIConstants.VAL_ASCII_0 || key > CUIConstants.VAL_ASCII_9) && (key != CUIConstants.VAL_ASCII_Point && key != CUIConstants.VAL_ASCII_BACKSPACE && key != CUIConstants.VAL_ASCII_MINUS_NUM_PAD))
            {
                e.Handled = true;
                return;
            }
            // A second decimal point is rejected; for example, with "7.5" in the box another '.'
            // is swallowed.
            if (key == CUIConstants.VAL_ASCII_Point && l_strText.Contains(@"."))
            {
                e.Handled = true;
                return;
            }
            // The minus key is accepted only while the box is empty, so a sign can only be typed
            // first, as in "-2.5".
            if (key == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                if (l_strText != "")
                {
                    e.Handled = true;
                    return;
                }
                else if (l_strText.Contains("-"))
                {
                    e.Handled = true;
                }

            }
        }
        /// <summary>
        /// Runs only when a schedule form handler is attached; it fetches schedule data for
        /// m_nTPNTCode through the info delegate, then passes that data set and this form to the
        /// show handler.
        /// </summary>
        private void m_btnScheduleDateInfo_Click(object sender, EventArgs e)
        {
            if (m_delEventScheduleDateInfoformShow != null)

            {
                DataSet l_objScheduleDataSet = new DataSet();
                if (m_delGetEventBondScheduleInfo != null)
                {
                    m_delGetEventBondScheduleInfo(m_nTPNTCode, ref l_objScheduleDataSet);
                }
                if (l_objScheduleDataSet != null)
                {
                    m_delEventScheduleDateInfoformShow(this, l_objScheduleDataSet);
                }
            }
        }
        /// <summary>
        /// Called with a chosen schedule date to set the redeem date picker.
        /// </summary>
        public void SetScheduleDate(string f_strScheduleDate)
        {
            try
            {
                //Assigning the scheduled date to the Redeem Date
                DateTime l_dtSchDate = DateTime.Parse(f_strScheduleDate, CultureInfo.InvariantCulture);
                // Parsing with the invariant culture reads the string the same way whatever the
                // user's regional settings; an unparseable string or a value outside the picker's
                // range is logged and leaves the picker unchanged.
                m_TPDateTimePickerRedeemDate.Value = l_dtSchDate;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScheduleDate()", exp.Message, (short)CRunTypes.LOG_FILE);
                return;
            }
        }
        #region Refresh function
        /// <summary>
        /// Re-requests data for the selected row's instrument using the stored key
        /// m_strActualKeyInfo.
        /// </summary>
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                int nRowNumber = m_nRowNumber;

                if (nRowNumber != -1)
                {
                    // Unlike Modify, refresh of a BM/NLA row is blocked whether or not auto update
                    // is checked.
                    if ((m_objDataTable.Rows.Count > 0) && (Convert.ToString(m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_CUSTOM]) == "BM/NLA"))
                    {
                        CTopMostMessageBox.Show(SBM_NLA_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Key layout is segment|instrument type|field 2|field 3|...; for BSE EQ or ETF
                    // and NSE EQ the symbol is field 3, for DEBT_DOM debt the ISIN is field 3 and
                    // the symbol field 6.
                    string[] l_arrActualKey = m_strActualKeyInfo.Split('|');
                    int nSegmentId = Convert.ToInt32(l_arrActualKey[0]);
                    int nInstType = Convert.ToInt32(l_arrActualKey[1]);

                    switch (nSegmentId)
                    {
                        // For BSE or NSE instrument types not listed here, m_strSymbol keeps its
                        // previous value and the refresh still goes ahead.
                        case (int)TickerPlant_Global.SegmentTypes.BSE:
                            switch (nInstType)
                            {
                                case (int)EBseInstrumentType.EQ:
                                    {
                                        m_strSymbol = Convert.ToString(l_arrActualKey[3]);
                                    }
                                    break;
                                case (int)EBseInstrumentType.ETF:
                                    {
                                        m_strSymbol = Convert.ToString(l_arrActualKey[3]);
                                    }
                                    break;
                            }
                            break;
                        case (int)TickerPlant_Global.SegmentTypes.NSE:
                            if (nInstType == (int)ENSEInstrumentTypes.EQ)
                            {
                                m_strSymbol = Convert.ToString(l_arrActualKey[3]);
                            }
                            break;
                        case (int)TickerPlant_Global.SegmentTypes.DEBT_DOM:
                            if (nInstType == (int)ENSEInstrumentTypes.DEBT)
                            {
                                m_strSymbol = Convert.ToString(l_arrActualKey[6]);
                                m_strISIN = Convert.ToString(l_arrActualKey[3]);
                            }
                            break;
                        // Keys from any other segment end the refresh without touching the current
                        // segment, type or key fields.
                        default:
                            return;
                    }
                    // These fields are set only after the key has parsed, so a bad key (conversion
                    // or index error, logged below) leaves the form's state unchanged.
                    m_nSegmentId = nSegmentId;
                    m_nInstrumentType = nInstType;
                    m_strKeyInfo = m_strActualKeyInfo;
                    // An empty key sends no refresh request.
                    if(m_strKeyInfo!="")
                    FormAndProcessRequest((int)WebServiceConstant.ACTION_TYPES.REFRESH);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnRefresh_Click()", exp.Message, (short)CRunTypes.LOG_FILE);
            }
        }
        #endregion Refresh function

        #region PROFILE FUNCTIONALITY

        /// <summary>
        /// Empties the grid, stores the chosen profile name and loads that profile on a background
        /// thread.
        /// </summary>
        private void m_btnProfileApply_Click(object sender, EventArgs e)
        {

            // An empty selection or the placeholder entry does nothing.
            if (m_TPComboBoxSelectProfile.Text == "" || m_TPComboBoxSelectProfile.Text == "-SELECT-")
                return;

            // Rows are removed from the top one at a time by pointing m_nRowNumber at row 0; the
            // loop ends only when DeleteRowInGridView brings the row count to zero.
            while (m_dgvGridView.RowCount != 0)
            {
                m_nRowNumber = 0;
                DeleteRowInGridView();
            }

            // The profile name travels to the worker thread through
            // m_stFilterCriteria.m_strSymbol, which SendWebServiceRequestOnProfileApply reads
            // first.
            m_stFilterCriteria.m_strSymbol = m_TPComboBoxSelectProfile.Text;

            // Loading runs off the UI thread because it blocks on m_objAREvent between keys; it
            // must marshal all control access back through Invoke.
            Thread l_thrSndReqOnProfAppl = new Thread(new ThreadStart(SendWebServiceRequestOnProfileApply));

            l_thrSndReqOnProfAppl.Start();
        }

        /// <summary>
        /// Reads the named profile file and adds its keys to the grid, preferring the bond
        /// portfolio file over the general portfolio file when both exist.
        /// </summary>
        private void SendWebServiceRequestOnProfileApply()
        {
            try
            {
                // Both buttons stay disabled while the profile loads. The finally block re-enables
                // them even when loading fails or stops at 20 rows. The controls are worked on the
                // form's thread.
                Invoke((MethodInvoker)delegate
                {
                    m_btnProfileApply.Enabled = false;
                    m_BtnDeleteProfile.Enabled = false;
                });

                string l_strPortFolioFileName = "";
                string l_strBondPortFolioFileName = "";

                XmlDocument doc = new XmlDocument();

                string l_strProfileName = m_stFilterCriteria.m_strSymbol;

                Hashtable keytable = new Hashtable();

                l_strPortFolioFileName = m_strPortFolioFolderPath + @"\" + l_strProfileName + ".pf";
                l_strBondPortFolioFileName = m_strBondPortFolioFolderPath + @"\" + l_strProfileName + ".pf";

                // If neither file exists, the stale name is taken out of the combo box and the
                // text cleared.
                if (!(File.Exists(l_strPortFolioFileName) || File.Exists(l_strBondPortFolioFileName)))
                {

                    //File does not exists, clear the selected profile
                    if (l_strProfileName != "")
                    {
                        Invoke((MethodInvoker)delegate
                        {
                            m_TPComboBoxSelectProfile.Items.Remove(l_strProfileName);
                            m_TPComboBoxSelectProfile.Text = "";
                        });
                    }
                }
                else
                {
                    // Bond profile: every XMLNODE_BOND_DATA node under the top-level nodes is a
                    // complete key, gathered in file order and handed to
                    // FillDataTableFromWorkSpace on the UI thread in one batch.
                    if (File.Exists(l_strBondPortFolioFileName))
                    {
                        ArrayList l_arlPortFolioFormDataSet = new ArrayList();

                        doc.LoadXml(File.ReadAllText(l_strBondPortFolioFileName));

                        foreach (XmlNode l_xmlNode in doc.ChildNodes)
                        {
                            foreach (XmlNode l_xmlmemberNode in l_xmlNode.ChildNodes)
                            {
                                if (l_xmlmemberNode.Name == XMLNODE_BOND_DATA)
                                {
                                    string l_strKey = l_xmlmemberNode.InnerText;
                                    l_arlPortFolioFormDataSet.Add(l_strKey);
                                }
                            }
                        }

                        // An empty bond profile leaves BondCalcArrayList and the grid untouched.
                        if (l_arlPortFolioFormDataSet.Count > 0)
                        {
                            BondCalcArrayList = l_arlPortFolioFormDataSet;
                            Invoke(new MethodInvoker(FillDataTableFromWorkSpace));
                        }
                    }
                    else
                    {
                        if (File.Exists(l_strPortFolioFileName))
                        {
                            int nDataPos = 0;
                            int nSegmentId = 0;
                            int nInstType = 0;

                            doc.LoadXml(File.ReadAllText(l_strPortFolioFileName));

                            ArrayList l_arlPortFolioFormDataSet = new ArrayList();

                            if (l_strProfileName != "")
                            {
                                if (doc.HasChildNodes)
                                {

                                    // The general portfolio is read only when exactly one element
                                    // carries the profile's name; zero or several matches load
                                    // nothing.
                                    XmlNodeList rootNodes = doc.GetElementsByTagName(l_strProfileName);
                                    if (rootNodes.Count == 1)
                                    {
                                        XmlNode rootNode = rootNodes[0];

                                        for (nDataPos = 0; nDataPos < rootNode.ChildNodes.Count; nDataPos++)
                                        {

                                            //The selecetd profile data is greater than 20 but the grid is consists of 20 records!.
                                            if (m_dgvGridView.RowCount == 20)
                                            {
                                                return;
                                            }

                                            // Only DATA nodes count, and those beginning with
                                            // LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK are skipped.
                                            if (rootNode.ChildNodes[nDataPos].Name == "DATA" && !(rootNode.ChildNodes[nDataPos].InnerText.StartsWith(LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK)))
                                            {
                                                string l_strDataNode = rootNode.ChildNodes[nDataPos].InnerText;

                                                if (l_strDataNode.Trim() == "")
                                                    continue;
                                                // This check was done due to " Open Interest" Column value "@@" append in File.
                                                if (l_strDataNode.Contains("@@"))
                                                {
                                                    // Only the part after the first "@@" is kept; for
                                                    // example "x@@S|I|T|A" becomes "S|I|T|A".
                                                    l_strDataNode = l_strDataNode.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                                }

                                                // Fields 0, 1 and 2 must parse as integers; a bad
                                                // value throws, ends the whole load in the outer
                                                // catch and still re-enables the buttons in finally.
                                                string[] l_arrData = l_strDataNode.Split('|');
                                                nSegmentId = Convert.ToInt32(l_arrData[0]);
                                                nInstType = Convert.ToInt32(l_arrData[1]);
                                                int nToken = Convert.ToInt32(l_arrData[2]);
                                                // Only BSE EQ or ETF, NSE EQ and DEBT_DOM debt
                                                // entries pass, and each only when the user holds
                                                // the matching privilege; UD entries and every other
                                                // segment or type are skipped.
                                                switch (nSegmentId)
                                                {
                                                    case (int)SegmentTypes.UD:
                                                        continue;
                                                    case (int)SegmentTypes.BSE:
                                                        switch (nInstType)
                                                        {
                                                            case (int)EBseInstrumentType.EQ:
                                                                if (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.SegmentTypes.BSE, (int)TickerPlant_Global.EBseInstrumentType.EQ) == 0)
                                                                {
                                                                    continue;
                                                                }
                                                                break;

                                                            case (int)EBseInstrumentType.ETF:
                                                                if (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.SegmentTypes.BSE, (int)TickerPlant_Global.EBseInstrumentType.ETF) == 0)
                                                                {
                                                                    continue;
                                                                }
                                                                break;
                                                            default:
                                                                continue;
                                                        }
                                                        break;

                                                    case (int)SegmentTypes.DEBT_DOM:
                                                        switch (nInstType)
                                                        {
                                                            case (int)ENSEInstrumentTypes.DEBT:
                                                                if (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.SegmentTypes.DEBT_DOM, (int)TickerPlant_Global.ENSEInstrumentTypes.DEBT) == 0)
                                                                {
                                                                    continue;
                                                                }
                                                                break;
                                                            default:
                                                                continue;
                                                        }
                                                        break;
                                                    case (int)SegmentTypes.NSE:
                                                        switch (nInstType)
                                                        {
                                                            case (int)ENSEInstrumentTypes.EQ:
                                                                if (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.SegmentTypes.NSE, (int)TickerPlant_Global.ENSEInstrumentTypes.EQ) == 0)
                                                                {
                                                                    continue;
                                                                }
                                                                break;
                                                            default:
                                                                continue;
                                                        }
                                                        break;
                                                    default:
                                                        continue;
                                                }

                                                string strPortFolioKeys = "";

                                                // Rebuilds the key without field 2: "S|I|T|A|B"
                                                // becomes "S|I" + "|A|B" = "S|I|A|B", so indices in
                                                // the rebuilt key are one lower than in the file
                                                // entry from field 3 on.
                                                for (int nKeyIndex = 3; nKeyIndex < l_arrData.Length; nKeyIndex++)
                                                {
                                                    strPortFolioKeys += '|' + l_arrData[nKeyIndex];

                                                }
                                                strPortFolioKeys = nSegmentId + "|" + nInstType + strPortFolioKeys;

                                                bool l_bIsKeyExist = false;

                                                // The host decides whether the rebuilt key is a
                                                // known bond schedule key; unknown keys are skipped.
                                                if (m_delGetEventIsBondScheduleKeyExist != null)
                                                {
                                                    m_delGetEventIsBondScheduleKeyExist(strPortFolioKeys, ref l_bIsKeyExist);
                                                }

                                                if (l_bIsKeyExist)
                                                {
                                                    // A key already taken from this profile is not
                                                    // requested twice.
                                                    if (!l_arlPortFolioFormDataSet.Contains(strPortFolioKeys))
                                                    {
                                                        l_arlPortFolioFormDataSet.Add(strPortFolioKeys);

                                                        m_nSegmentId = nSegmentId;
                                                        m_nInstrumentType = nInstType;

                                                        // Symbol and ISIN are read from the rebuilt key, so
                                                        // index 3 here is the file entry's field 4 and index
                                                        // 6 is its field 7.
                                                        string[] l_arrSymbol = strPortFolioKeys.Split('|');

                                                        m_strKeyInfo = strPortFolioKeys;

                                                        switch (m_nSegmentId)
                                                        {

                                                            case (int)TickerPlant_Global.SegmentTypes.BSE:
                                                                switch (m_nInstrumentType)
                                                                {
                                                                    case (int)EBseInstrumentType.EQ:
                                                                        {
                                                                            m_strSymbol = Convert.ToString(l_arrSymbol[3]);
                                                                        }
                                                                        break;
                                                                    case (int)EBseInstrumentType.ETF:
                                                                        {
                                                                            m_strSymbol = Convert.ToString(l_arrSymbol[3]);
                                                                        }
                                                                        break;
                                                                }
                                                                break;

                                                            case (int)TickerPlant_Global.SegmentTypes.DEBT_DOM:
                                                                if (m_nInstrumentType == (int)ENSEInstrumentTypes.DEBT)
                                                                {
                                                                    m_strSymbol = Convert.ToString(l_arrSymbol[6]);
                                                                    m_strISIN = Convert.ToString(l_arrSymbol[3]);
                                                                }
                                                                break;
                                                            case (int)TickerPlant_Global.SegmentTypes.NSE:
                                                                if (m_nInstrumentType == (int)ENSEInstrumentTypes.EQ)
                                                                {
                                                                    m_strSymbol = Convert.ToString(l_arrSymbol[3]);
                                                                }
                                                                break;
                                                            default:
                                                                continue;

                                                        }

                                                        if (m_strKeyInfo != "")
                                                        {
                                                            // Marks the request as part of a profile load before
                                                            // FormAndProcessRequest runs with the ADD action on
                                                            // the UI thread.
                                                            m_bIsProfileAddition = true;
                                                            try
                                                            {
                                                                // A failure in one addition is ignored so the
                                                                // remaining keys still load.
                                                                Invoke(new Action<int>(FormAndProcessRequest), (int)CUIConstants.Action_Type.ADD);
                                                            }
                                                            catch (Exception)
                                                            {
                                                            }
                                                            // Blocks this worker until m_objAREvent is
                                                            // signalled, so each ADD request finishes before the
                                                            // next key is tried; if it is never signalled, the
                                                            // loop and the buttons stay held.
                                                            m_objAREvent.WaitOne();
                                                        }
                                                    }
                                                }//end key found list
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            finally
            {
                Invoke((MethodInvoker)delegate
                {
                    m_btnProfileApply.Enabled = true;
                    m_BtnDeleteProfile.Enabled = true;
                });
            }
        }


        /// <summary>
        /// Refreshes the profile list every time the combo box is clicked, so files added or
        /// removed on disk show up.
        /// </summary>
        private void m_TPComboBoxSelectProfile_Click(object sender, EventArgs e)
        {
            AddInProfileComboBox();
            return;
        }

        /// <summary>
        /// Rebuilds the profile combo box from both portfolio folders, with "-SELECT-" always at
        /// index 0.
        /// </summary>
        public void AddInProfileComboBox()
        {
            string[] l_arrSplitFile = null;
            string l_strFileName = "";

            m_TPComboBoxSelectProfile.Items.Clear();

            m_TPComboBoxSelectProfile.Items.Add("-SELECT-");

            XmlDocument doc = new XmlDocument();
            bool l_bIsFileCurrupted = false;

            // With neither folder present, the list holds only the placeholder and the selection
            // is not reset.
            if (!(Directory.Exists(m_strPortFolioFolderPath) || Directory.Exists(m_strBondPortFolioFolderPath)))
            {
                return;
            }

            if (Directory.Exists(m_strBondPortFolioFolderPath))
            {
                foreach (string l_strFiles in Directory.GetFiles(m_strBondPortFolioFolderPath))
                {

                    string[] l_arrSplit = null;
                    string l_strTempFileName = "";
                    // The profile name is the file name after the last backslash, cut at its first
                    // dot: "...\\Gilt.2.pf" gives "Gilt".
                    l_arrSplitFile = l_strFiles.Split('\\');
                    l_strFileName = l_arrSplitFile[l_arrSplitFile.Length - 1];
                    l_arrSplit = l_strFileName.Split('.');
                    l_strTempFileName = l_arrSplit[0];
                    try
                    {
                        // The flag is true only when the file loads as XML; a file that fails to
                        // load is deleted from disk and not listed.
                        doc.LoadXml(File.ReadAllText(l_strFiles));
                        l_bIsFileCurrupted = true;
                    }
                    catch (Exception)
                    {
                        File.Delete(l_strFiles);
                        l_bIsFileCurrupted = false;
                    }
                    if (l_bIsFileCurrupted)
                    {
                        // A name present in both folders is listed once, bond folder first.
                        if (!m_TPComboBoxSelectProfile.Items.Contains(l_strTempFileName))
                        {
                            m_TPComboBoxSelectProfile.Items.Add(l_strTempFileName);
                        }
                    }
                }
            }

            if (Directory.Exists(m_strPortFolioFolderPath))
            {
                foreach (string l_strFiles in Directory.GetFiles(m_strPortFolioFolderPath))
                {

                    string[] l_arrSplit = null;
                    string l_strTempFileName = "";
                    l_arrSplitFile = l_strFiles.Split('\\');
                    l_strFileName = l_arrSplitFile[l_arrSplitFile.Length - 1];
                    l_arrSplit = l_strFileName.Split('.');
                    l_strTempFileName = l_arrSplit[0];
                    try
                    {
                        doc.LoadXml(File.ReadAllText(l_strFiles));
                        l_bIsFileCurrupted = true;
                    }
                    catch (Exception)
                    {
                        File.Delete(l_strFiles);
                        l_bIsFileCurrupted = false;
                    }
                    if (l_bIsFileCurrupted)
                    {
                        if (!m_TPComboBoxSelectProfile.Items.Contains(l_strTempFileName))
                        {
                            m_TPComboBoxSelectProfile.Items.Add(l_strTempFileName);
                        }
                    }
                }
            }

            // Keeps the current Symbol selected when it names a listed profile; otherwise the
            // placeholder is selected.
            if (Symbol != "" && Symbol != null && Symbol != "~")
            {
                if (m_TPComboBoxSelectProfile.Items.Contains(Symbol))
                {
                    m_TPComboBoxSelectProfile.Text = Symbol;
                }
                else
                {
                    m_TPComboBoxSelectProfile.SelectedIndex = 0;
                }
            }
            else
            {
                m_TPComboBoxSelectProfile.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Deletes the selected profile's file after confirmation, trying the bond folder first and
        /// then the general portfolio folder.
        /// </summary>
        private void m_BtnDeleteProfile_Click(object sender, EventArgs e)
        {
            if (m_TPComboBoxSelectProfile.Text == "" || m_TPComboBoxSelectProfile.Text == "-SELECT-")
            {
                CTopMostMessageBox.Show("Please Select Profile To Delete", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string l_strProfileName = m_TPComboBoxSelectProfile.Text;
            string l_strPortFolioFileName = m_strPortFolioFolderPath + @"\" + l_strProfileName + ".pf";
            string l_strBondPortFolioFileName = m_strBondPortFolioFolderPath + @"\" + l_strProfileName + ".pf";
            DialogResult result = CTopMostMessageBox.Show("Are You Sure,You Want To Remove Portfolio  " + '-' + " " + l_strProfileName + " ?", "PortFolio", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Deleting a bond profile removes only its file and list entry.
                if (File.Exists(l_strBondPortFolioFileName))
                {
                    File.Delete(l_strBondPortFolioFileName);
                    m_TPComboBoxSelectProfile.Items.Remove(m_TPComboBoxSelectProfile.SelectedItem);
                }
                else if (File.Exists(l_strPortFolioFileName))
                {
                    // Deleting a general portfolio also clears references to it in Preferences.dat
                    // under the profile portfolio folder.
                    File.Delete(l_strPortFolioFileName);

                    XmlDocument doc = new XmlDocument();

                    string l_strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strProfilePortfolioFolder + @"\Preferences.dat";

                    doc.LoadXml(File.ReadAllText(l_strFileName));

                    if (doc.HasChildNodes)
                    {
                        XmlNodeList welcomeNode = doc.ChildNodes;

                        if (welcomeNode.Count > 0)
                        {
                            // Walks the children of the document's first node looking for the
                            // Portfolio element; only the first Portfolio element is examined.
                            foreach (XmlNode tempNode in welcomeNode.Item(0))
                            {
                                if (tempNode.Name == "Portfolio")
                                {

                                    if (!tempNode.HasChildNodes)
                                    {
                                        break;
                                    }
                                    for (int i = 0; i < tempNode.ChildNodes.Count; i++)
                                    {
                                        // Each child must carry Marketwatch and Ticker attributes;
                                        // the first match found is set to "NONE", the file is
                                        // saved and the search stops, so at most one reference is
                                        // cleared.
                                        if (tempNode.ChildNodes.Item(i).Attributes["Marketwatch"].Value == l_strProfileName)
                                        {
                                            tempNode.ChildNodes.Item(i).Attributes["Marketwatch"].Value = "NONE";
                                            doc.Save(l_strFileName);

                                            break;
                                        }

                                        if (tempNode.ChildNodes.Item(i).Attributes["Ticker"].Value == l_strProfileName)
                                        {
                                            tempNode.ChildNodes.Item(i).Attributes["Ticker"].Value = "NONE";
                                            doc.Save(l_strFileName);

                                            break;
                                        }
                                    }

                                    break;
                                }

                            }
                        }
                    }
                    // If neither file exists, the entry stays in the list and only the selection
                    // is reset below.
                    m_TPComboBoxSelectProfile.Items.Remove(m_TPComboBoxSelectProfile.SelectedItem);
                }
            }

            m_TPComboBoxSelectProfile.SelectedIndex = 0;
        }

        /// <summary>
        /// Saves the bond keys currently in BondCalcArrayList as a new bond profile whose name is
        /// taken from a modal dialog.
        /// </summary>
        private void m_BtnSaveAsProfile_Click(object sender, EventArgs e)
        {
            string[] l_arrSplitFile = null;
            string l_strFileName = "";

            // Names from both folders are gathered the same way as in AddInProfileComboBox,
            // deleting any file that fails to load, so the dialog and the duplicate check see the
            // same set.
            ArrayList l_arrProfileNameList = new ArrayList();
            
            XmlDocument doc = new XmlDocument();
            bool l_bIsFileCurrupted = false;
            string l_strFolderPath = m_strBondPortFolioFolderPath;
            if (Directory.Exists(m_strBondPortFolioFolderPath))
            {
                foreach (string l_strFiles in Directory.GetFiles(m_strBondPortFolioFolderPath))
                {

                    string[] l_arrSplit = null;
                    string l_strTempFileName = "";
                    l_arrSplitFile = l_strFiles.Split('\\');
                    l_strFileName = l_arrSplitFile[l_arrSplitFile.Length - 1];
                    l_arrSplit = l_strFileName.Split('.');
                    l_strTempFileName = l_arrSplit[0];
                    try
                    {
                        doc.LoadXml(File.ReadAllText(l_strFiles));
                        l_bIsFileCurrupted = true;
                    }
                    catch (Exception)
                    {
                        File.Delete(l_strFiles);
                        l_bIsFileCurrupted = false;
                    }
                    if (l_bIsFileCurrupted)
                    {
                        if (!l_arrProfileNameList.Contains(l_strTempFileName))
                        {
                            l_arrProfileNameList.Add(l_strTempFileName);
                        }
                    }
                }
            }

            if (Directory.Exists(m_strPortFolioFolderPath))
            {
                foreach (string l_strFiles in Directory.GetFiles(m_strPortFolioFolderPath))
                {

                    string[] l_arrSplit = null;
                    string l_strTempFileName = "";
                    l_arrSplitFile = l_strFiles.Split('\\');
                    l_strFileName = l_arrSplitFile[l_arrSplitFile.Length - 1];
                    l_arrSplit = l_strFileName.Split('.');
                    l_strTempFileName = l_arrSplit[0];
                    try
                    {
                        doc.LoadXml(File.ReadAllText(l_strFiles));
                        l_bIsFileCurrupted = true;
                    }
                    catch (Exception)
                    {
                        File.Delete(l_strFiles);
                        l_bIsFileCurrupted = false;
                    }
                    if (l_bIsFileCurrupted)
                    {
                        if (!l_arrProfileNameList.Contains(l_strTempFileName))
                        {
                            l_arrProfileNameList.Add(l_strTempFileName);
                        }
                    }
                }
            }


            // The dialog reports the entered name through m_eventSaveProfileName, which stores it
            // in m_strProfileName before the dialog returns.
            m_objFrmProfileDetails = new CFrmProfileDetails(l_arrProfileNameList, "");
            m_objFrmProfileDetails.m_eventSaveProfileName += new CFrmProfileDetails.m_objSaveProfileName(m_objFrmProfileDetails_m_eventSaveProfileName);
            m_objFrmProfileDetails.FormClosed += new FormClosedEventHandler(m_objFrmProfileDetails_FormClosed);
            m_objFrmProfileDetails.TopMost = true;
            m_objFrmProfileDetails.ShowDialog();
            m_objFrmProfileDetails.Dispose();

            // Saving stops unless the dialog flags that a name was confirmed.
            if (!(m_objFrmProfileDetails.m_bProfileSaved))
            {
                return;
            }
            
            // Names shorter than 2 characters or already present in either folder are refused with
            // a warning.
            if (m_strProfileName.Length < 2)
            {
                CTopMostMessageBox.Show("Profile Name Can Not be Less Than 2 Characters", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (l_arrProfileNameList.Contains(m_strProfileName))
            {
                CTopMostMessageBox.Show("Profile Already exists", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!Directory.Exists(m_strBondPortFolioFolderPath))
                Directory.CreateDirectory(m_strBondPortFolioFolderPath);

            // Adds a trailing backslash only when missing, so "C:\\Bonds" and "C:\\Bonds\\" give
            // the same file path.
            if (!m_strBondPortFolioFolderPath.EndsWith(@"\"))
            {
                l_strFolderPath = m_strBondPortFolioFolderPath + @"\";
            }

            l_strFolderPath = l_strFolderPath + m_strProfileName.Trim() + ".pf";

            // An existing file of the same name is replaced.
            if (File.Exists(l_strFolderPath))
            {
                File.Delete(l_strFolderPath);
            }

            FileStream l_objFileCreate = new FileStream(l_strFolderPath, FileMode.Create);
            l_objFileCreate.Close();

            doc = new XmlDocument();
            // Writes a single empty root element named after the profile; the keys are then
            // appended to that element after reloading it.
            XmlWriter this_objLogXmlTextWriter = new XmlTextWriter(l_strFolderPath, null);
            this_objLogXmlTextWriter.WriteStartElement(m_strProfileName);
            this_objLogXmlTextWriter.WriteEndElement();
            this_objLogXmlTextWriter.Close();
            doc.LoadXml(File.ReadAllText(l_strFolderPath));

            
            XmlNodeList rootNode = doc.GetElementsByTagName(m_strProfileName);

            XmlNode l_xmlPortFolio = null;

            l_xmlPortFolio = rootNode.Item(0);


            ArrayList l_arrDataSet = new ArrayList();

            l_arrDataSet = BondCalcArrayList;


            // Each key becomes one XMLNODE_BOND_DATA child under the root, in list order, which is
            // the layout the bond branch of SendWebServiceRequestOnProfileApply reads back.
            for (int i = 0; i < l_arrDataSet.Count; i++)
            {
                string l_strkeyDataSet = Convert.ToString(l_arrDataSet[i]);

                XmlNode l_xmlPortDataSetNode = doc.CreateNode(XmlNodeType.Element, XMLNODE_BOND_DATA, "");

                l_xmlPortDataSetNode.InnerText = Convert.ToString(l_strkeyDataSet);

                l_xmlPortFolio.AppendChild(l_xmlPortDataSetNode);
            }

            doc.Save(l_strFolderPath);

        }

        private void m_objFrmProfileDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objFrmProfileDetails.Close();
        }

        /// <summary>
        /// Handler for the profile dialog's save event; m_BtnSaveAsProfile_Click reads the stored
        /// name after the dialog closes.
        /// </summary>
        private void m_objFrmProfileDetails_m_eventSaveProfileName(string f_strProfileName)
        {
            m_strProfileName = f_strProfileName;
        }

        /// <summary>
        /// Toggles the profile panel: the header is 180 pixels high when shown and 144 when hidden,
        /// at a width of 692 in both states.
        /// </summary>
        private void m_ButtonDisplaySymbolBox_Click(object sender, EventArgs e)
        {
            if (!m_bIsProfilePanelVisible)
            {
                m_PanelHeader.Size = new Size(692, 180);
                m_ButtonDisplaySymbolBox.BackgroundImage = TickerPlant_UI.Properties.Resources.toggle;
                m_bIsProfilePanelVisible = true;
            }
            else
            {
                m_PanelHeader.Size = new Size(692, 144);
                m_ButtonDisplaySymbolBox.BackgroundImage = TickerPlant_UI.Properties.Resources.toggle_expand;
                m_bIsProfilePanelVisible = false;
            }
            // The visibility flag is copied into the filter criteria so it goes along with later
            // requests.
            m_stFilterCriteria.m_bDownSideGap = m_bIsProfilePanelVisible;
        }

        #endregion  PROFILE FUNCTIONALITY
        /// <summary>
        /// Opens the bond search through the host delegate and sends a sensitivity-analysis request
        /// for every key it returns, one after another on the UI thread.
        /// </summary>
        private void m_btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // m_objKeyArray is reseeded from m_ArrKeys so the search handler sees the keys
                // already held.
                m_dtTable.Clear();
                m_objKeyArray.Clear();
                foreach (string l_StrKeyInfo in m_ArrKeys)
                {
                    m_objKeyArray.Add(l_StrKeyInfo);
                }
                
                // Passing the current row count lets the handler know how many rows the grid
                // already has; the returned list replaces m_objKeyArray.
                m_delGetBondSearchWindow(m_dgvGridView.Rows.Count, ref m_objKeyArray);
                
                // The flag marks results as coming from a search while the loop runs, and is
                // cleared after all keys are sent.
                m_bIsBondSearch = true;

                // Zeroed before the loop and shown afterwards; it is not increased in this method,
                // so any count comes from work done by the calls in the loop.
                m_nTempCount = 0;
               
                foreach (string l_strKey in m_objKeyArray)
                {
                    string[] l_arrKey = l_strKey.Split('|');
                    m_nSegmentId = Convert.ToInt32(l_arrKey[0]);
                    m_nInstrumentType = Convert.ToInt32(l_arrKey[1]);
                    // DEBT_DOM keys give ISIN at field 3 and symbol at field 6; NSE and BSE keys
                    // give token at field 2 and symbol at field 3. Keys of other segments keep the
                    // previous symbol and key info.
                    if (m_nSegmentId == (int)SegmentTypes.DEBT_DOM)
                    {
                        m_strISIN = l_arrKey[3];
                        m_strSymbol = l_arrKey[6];
                        m_strKeyInfo = l_strKey;
                    }
                    if (m_nSegmentId == (int)SegmentTypes.NSE)
                    {
                        m_nToken = Convert.ToInt32(l_arrKey[2]);
                        m_strSymbol = l_arrKey[3];
                        m_strKeyInfo = l_strKey;
                    }
                    if (m_nSegmentId == (int)SegmentTypes.BSE)
                    {
                        m_nToken = Convert.ToInt32(l_arrKey[2]);
                        m_strSymbol = l_arrKey[3];
                        m_strKeyInfo = l_strKey;
                    }
                    string strFilterCriteria = "";
                    // A new request structure for each key, with no user id or key, asking for
                    // bond sensitivity analysis in the key's segment and instrument type.
                    m_stRequestStructure = new tagInfoFeedRequestStructure();
                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_BOND_SENSITIVE_ANALYSIS_INFO);
                    m_stRequestStructure.l_nSegmentId = m_nSegmentId;
                    m_stRequestStructure.l_nInstrumentType = m_nInstrumentType;

                    // A -1 from building the filter ends the whole search, so keys after it are
                    // not requested.
                    if (FillFilterCriteria(ref strFilterCriteria, (int)CUIConstants.Search_Request_Type.BUTTON) == (-1))
                    {
                        return;
                    }
                    // The filter criteria are sent as ASCII bytes.
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);
                    // Criteria containing "@NSE" are sent as NSE equity regardless of the key's
                    // own segment.
                    if (strFilterCriteria.Contains("@NSE"))
                    {
                        m_stRequestStructure.l_nSegmentId = (int)SegmentTypes.NSE;
                        m_stRequestStructure.l_nInstrumentType = (int)ENSEInstrumentTypes.EQ;
                    }
                    // RaiseBaseEvent fills m_objDataSet by ref, and CallBackOnMainThread processes
                    // that result before the next key is sent.
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    
                    CallBackOnMainThread();
                }
              
                m_bIsBondSearch = false;
                if (m_nTempCount>0)
                {
                    CTopMostMessageBox.Show(m_nTempCount.ToString() + " Bond(s) are not supported.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnSearch_Click()", exp.Message, (short)CRunTypes.LOG_FILE);
            }
        }
    }
}
