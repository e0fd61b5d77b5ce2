/*
 * Handles the event tracker form's broadcast subscriptions and its grid and menu actions. The
 * configuration dialog's apply event runs FillFilterArray and then RequestData, which turns the
 * chosen exchanges and enabled event flags into "segment|instrument|record" keys held in
 * m_objHashTable. A broadcast request goes out only for a key not already present, and a delete
 * request for each code the dialog lists for removal; DeleteRequest later cancels every key still
 * held, as on Escape. The field selection dialog and UpdateColumnProfileInGridView rebuild the
 * grid columns from a column profile before rebinding the first table of m_objDataSet. Most
 * handlers log exceptions instead of rethrowing them, so a failure midway leaves earlier effects
 * in place.
 */
using System; 
using System.Data;
using System.Windows.Forms;
using System.Text;
using TickerPlant_Common;
using FennoRel;
using System.Collections;

namespace TickerPlant_UI
{
    public partial class CFrmEventTrackerFAO : frmUIBase
    {
        /// <summary>
        /// Turns a count of seconds since a base date into the current culture's date-time text,
        /// picking the base by m_nSegmentID: segments 2 and 34 (MCX, MCX-SX CDS and MCX-SX F&amp;O
        /// in GetSegmentIDAndInstrumentType) count from 1 January 1970, every other segment from 1
        /// January 1980. For example 86400 seconds gives midnight on 2 January 1970 for segment 2
        /// and midnight on 2 January 1980 for segment 4. Any exception, such as a result outside
        /// the DateTime range, is logged and an empty string is returned.
        /// </summary>
        private String ConvertToDate(Double f_dblSeconds)
        {
            String l_strDateTime = "";
            try
            {
                String l_strStartDate = "";
                // The segment comes from the form's field, not from a parameter, so the same
                // number of seconds converts differently depending on which segment the form holds
                // at the time of the call.
                if (m_nSegmentID == 2 || m_nSegmentID == 34)
                {
                    l_strStartDate = "01/01/1970 00:00:00";
                }
                else
                {
                    l_strStartDate = "01/01/1980 00:00:00";
                }
                // Day and month are both 01, so parsing yields the same date whatever the
                // culture's day and month order.
                DateTime l_objDateTime = DateTime.Parse(l_strStartDate);
                Double l_dblSeconds = System.Convert.ToDouble(f_dblSeconds);
                // ToString with no format uses the current culture, so the text layout depends on
                // the machine's regional settings.
                l_strDateTime = l_objDateTime.AddSeconds(l_dblSeconds).ToString();
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "ConvertToDate()", l_objException.Message, 1);
            }
            // On failure the string still holds its empty starting value, so callers get an empty
            // string rather than an exception.
            return l_strDateTime.Trim();
        }

        /// <summary>
        /// Does the same conversion as ConvertToDate but always counts from 1 January 1980,
        /// whatever the segment; for example 3600 seconds gives 1 January 1980 01:00:00 in the
        /// current culture's format. Errors are logged and give an empty string.
        /// </summary>
        private String ConvertToDateTime(Double f_dblSeconds)
        {
            String l_strDateTime = "";
            try
            {
                String l_strStartDate = "01/01/1980 00:00:00";

                DateTime l_objDateTime = DateTime.Parse(l_strStartDate);
                Double l_dblSeconds = System.Convert.ToDouble(f_dblSeconds);
                l_strDateTime = l_objDateTime.AddSeconds(l_dblSeconds).ToString();
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "ConvertToDateTime()", l_objException.Message, 1);
            }
            return l_strDateTime.Trim();
        }

        /// <summary>
        /// Maps an exchange name to a segment ID and instrument type through the ref parameters:
        /// NSE gives 4 and 2, MCX 2 and 1, NCDEX 9 and 1, MCX-SX CDS 34 and 1, MCX-SX F&amp;O 34
        /// and 4, NSE-CUR 35 and 1. Matching is exact and case-sensitive. Any other name, null
        /// included, falls to the default case and leaves both values as they were, so a caller
        /// that reuses its variables keeps the previous exchange's pair.
        /// </summary>
        private void GetSegmentIDAndInstrumentType(ref int f_nSegmentID, ref int f_nInstrumentType, string l_strExchangeName)
        {
            try
            {
                switch (l_strExchangeName)
                {
                    case "NSE":
                        f_nSegmentID = 4;
                        f_nInstrumentType = 2;

                        break;

                    case "MCX":
                        f_nSegmentID = 2;
                        f_nInstrumentType = 1;

                        break;
                    case "NCDEX":
                        f_nSegmentID = 9;
                        f_nInstrumentType = 1;
                        break;
                    case "MCX-SX CDS":
                        f_nSegmentID = 34;
                        f_nInstrumentType = 1;
                        break;
                    case "MCX-SX F&O":
                        f_nSegmentID = 34;
                        f_nInstrumentType = 4;
                        break;
                    case "NSE-CUR":
                        f_nSegmentID = 35;
                        f_nInstrumentType = 1;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "GetSegmentIDAndInstrumentType()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Restores the caption to m_strTitle and empties the first table's rows and the key list
        /// kept beside them. No delete requests are sent and m_objHashTable is left as it is. If
        /// m_objDataSet has no tables, the indexer throws and the error is logged, but the caption
        /// has already been reset.
        /// </summary>
        private void m_BtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.Text = m_strTitle;
                m_objDataSet.Tables[0].Rows.Clear();
                m_objKeyArrayList.Clear();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_BtnClear_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from a column profile, adding one column for each of the first
        /// m_nNoOfSelectedColumns entries of m_objColumnAttr, in order. Names and display names are
        /// held as ASCII byte arrays and are decoded each time they are used.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {

                // Clearing first makes the loop index equal the new column's index, which the
                // SortMode line depends on.
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, a DataTable bound later shows only these profile
                // columns, not one column for every table column.
                this.m_dgvGridView.AutoGenerateColumns = false;
                // If the count is larger than the attribute array, the first missing entry throws;
                // the columns added before it stay, and the rest are skipped after logging.
                for (int l_nLoop = 0; l_nLoop < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nLoop++)
                {
                    this.m_dgvGridView.Columns.Add(
                  System.Text.Encoding.ASCII.GetString(
                f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName),
                System.Text.Encoding.ASCII.GetString(
                f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btDisplayName));
                    // Setting DataPropertyName to the column name binds each column to the table
                    // column with the same name, so a profile name must match a table column name
                    // for its cells to fill.
                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(
                f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].DataPropertyName =
                System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName);
                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nLoop].m_nWidth;
                    // The same alignment is given to the cells and to the header, so each title
                    // lines up with its values.
                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nLoop].m_Alignment;

                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nLoop].m_Alignment;
                    // Sorting is turned off per column only when m_bIsSortingAllowed is false;
                    // otherwise the grid's default sort mode stays.
                    if (m_bIsSortingAllowed == false)
                    {
                        this.m_dgvGridView.Columns[l_nLoop].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "UpdateColumnProfileInGridView()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Reads the grid's current layout into a new profile, stores it as m_objColumnInfo, loads
        /// this form's default profile by its Name, and opens the field selection dialog with both
        /// profiles. ShowDialog blocks until the dialog closes, so any apply event it raises runs
        /// m_objFrmUISelectFields_m_eventApplySelectFields before Dispose. Each click makes a new
        /// dialog and a new subscription.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_ObjCurrentCUIColumnInfo = new CUIColumnInfo();
                // The dialog starts from the grid as it stands now, not from the last profile that
                // was applied.
                FillColumnProfile(m_dgvGridView, ref l_ObjCurrentCUIColumnInfo);
                m_objColumnInfo = l_ObjCurrentCUIColumnInfo;
                CUIColumnInfo l_ObjDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_ObjDefaultColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_ObjDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_MenuItemSelectFields_Click()", l_objException.Message, 1);
            }

        }

        /// <summary>
        /// Takes the grid's present layout as the active profile, writes it to the XML UI settings
        /// under this form's Name, and then shows a confirmation box. If a step throws, the box is
        /// skipped and the error is logged, though m_objColumnInfo may already have been replaced.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_ObjCurrentCUIColumnInfo = new CUIColumnInfo();
                //Save column Profile
                FillColumnProfile(m_dgvGridView, ref l_ObjCurrentCUIColumnInfo);
                m_objColumnInfo = l_ObjCurrentCUIColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_MenuItemSaveColumnProfile_Click()", l_objException.Message, 1);
            }

        }

        /// <summary>
        /// Applies a profile chosen in the field selection dialog. The grid is unbound before its
        /// columns are rebuilt and then bound to the first table again, so the new columns fill
        /// through their DataPropertyName values.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Unbinding first keeps the grid from reading data against columns while they are
                // being cleared and added again.
                m_dgvGridView.DataSource = null;
                this.m_objColumnInfo = f_objColumnInfo;
                //Update Column Profile
                UpdateColumnProfileInGridView(this.m_objColumnInfo);


                // With no tables there is nothing to bind, but the else branch still hides the
                // helper columns, because the profile may list them.
                if (m_objDataSet.Tables.Count != 0)
                {

                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    // Key, SymbolForChart, SeriesForChart and VASMessageCode are hidden whenever
                    // the profile includes them; they remain grid columns, so their values stay
                    // available on each row.
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("VASMessageCode"))
                    {
                        m_dgvGridView.Columns["VASMessageCode"].Visible = false;
                    }
                    // SetZeroToBlank is called only when a table has just been bound.
                    SetZeroToBlank(); 
                }
                else
                {
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("VASMessageCode"))
                    {
                        m_dgvGridView.Columns["VASMessageCode"].Visible = false;
                    }
                }


                // Grid colours are applied again only while the form is shown; a hidden form skips
                // this step.
                if (this.Visible == true)
                {
                    SetGridColor();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", " m_objFrmUISelectFields_m_eventApplySelectFields()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Exports the grid through SetExcelDataForProcess with a fixed sheet title and a heading
        /// built from the exchange combo text and m_strLastUpdateTime. The " IST" suffix is added
        /// only when the time zone offset constant is zero; for example, with exchange text NSE and
        /// time 10:15:00 the heading ends "&gt;&gt;NSE &gt;&gt;10:15:00 IST", and with any other
        /// offset it ends at the time.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                {
                    SetExcelDataForProcess(m_dgvGridView, "Market EYE - FAO", ("Market EYE >>" + m_TPComboBoxExchange.Text + " >>" + m_strLastUpdateTime + " IST"));
                   
                }
                else
                {
                    SetExcelDataForProcess(m_dgvGridView, "Market EYE - FAO", ("Market EYE >>" + m_TPComboBoxExchange.Text + " >>" + m_strLastUpdateTime  ));
                }          
                    

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "exportToExcelToolStripMenuItem_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Repaints the form, builds a caption from the form's Tag and the selected exchange,
        /// passes both to SetPrinterParameters, and then opens the preview. A null Tag or no
        /// selected exchange throws before the printer setup, so no preview appears and the error
        /// is logged.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
  
                // Refresh forces any pending painting to finish before the preview opens.
                this.Refresh();
                string l_strFormCaption = (this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString());

                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strFormCaption);
         
                PrintPreview();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemPrintPreview_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Uses the same caption and printer setup as the preview handler, then prints straight
        /// away without the Refresh step.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                
                string l_strFormCaption = (this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString());

                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strFormCaption);

                Print();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemPrint_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Raises this form above its siblings when a mouse button is released over the grid.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_dgvGridView_MouseUp()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Does the same when the mouse is released over the header panel, so clicking either area
        /// brings the form forward.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();

            }

            catch (Exception l_objException)
            {

                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_PanelHeader_MouseUp()", l_objException.Message, 1);

            }
        }

        /// <summary>
        /// Opens the configuration dialog on the current m_objEventTrackerConfig and m_strFormName.
        /// Its apply event runs l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig while
        /// ShowDialog is blocking, and the dialog is disposed once it closes.
        /// </summary>
        private void m_BtnConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                CFrmEventTrackerConfig l_objFrmEventTrackerConfig = new CFrmEventTrackerConfig(this.m_objEventTrackerConfig, m_strFormName);
                l_objFrmEventTrackerConfig.m_eventApplyEventTrackerConfig += new CFrmEventTrackerConfig.m_objApplyEventTrackerConfig(l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig);
                l_objFrmEventTrackerConfig.TopMost = true;
                l_objFrmEventTrackerConfig.ShowDialog();
                l_objFrmEventTrackerConfig.Dispose();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_BtnConfiguration_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Takes the new configuration and the list of record codes to cancel from the dialog,
        /// copies the upside and downside gap values into m_stFilterCriteria, and rebuilds the
        /// filter list from the filter combo. With no filter checked it only shows a warning: the
        /// new settings are kept, but RequestData is not called, so the subscriptions stay
        /// unchanged until a later apply.
        /// </summary>
        void l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig(CEventTrackerConfig f_objEventTrackerConfig, ArrayList f_objVASDeleteMessageCode)
        {
            try
            {
                m_objEventTrackerConfig = f_objEventTrackerConfig;
                m_objVASDeleteMessage = f_objVASDeleteMessageCode;
                // Only the gap thresholds are copied into the filter criteria; RequestData reads
                // the event flags straight from m_objEventTrackerConfig.
                m_stFilterCriteria.m_nUpSideGapValue = m_objEventTrackerConfig.m_nUpSideGapValue;
                m_stFilterCriteria.m_nDownSideGapValue = m_objEventTrackerConfig.m_nDownSideGapValue;
                // FillFilterArray has no catch of its own, so an error there lands in this
                // handler's catch and RequestData is skipped.
                FillFilterArray();
                if (m_ArrReqFilterList.Count < 1)
                {
                    CTopMostMessageBox.Show("Please select Filter(s).", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    RequestData();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Rebuilds m_ArrReqFilterList from the checked items of the filter combo in item order,
        /// mapping the tags NEAR, NEXT, FAR, FUTURE and OPTION to 0 through 4. An item counts as
        /// checked when CheckedIndices contains its Value. Tags outside these five are skipped, so
        /// checking NEAR and OPTION gives [0, 4].
        /// </summary>
        void FillFilterArray()
        {
            // Clearing first means the list reflects only the current checks; codes from an
            // earlier call do not carry over.
            m_ArrReqFilterList.Clear();
            foreach (CTPCheckComboBoxItemMVT l_objItem in this.m_TPComboBoxFilter.Items)
            {
                if (m_TPComboBoxFilter.CheckedIndices.Contains(l_objItem.Value))
                {
                    // Tag is read through ToString, so a checked item with no Tag throws, and
                    // because this method has no catch the exception aborts the calling handler.
                    if (l_objItem.Tag.ToString() == "NEAR")
                    {
                        m_ArrReqFilterList.Add(0);
                    }
                    else if (l_objItem.Tag.ToString() == "NEXT")
                    {
                        m_ArrReqFilterList.Add(1);
                    }
                    else if (l_objItem.Tag.ToString() == "FAR")
                    {
                        m_ArrReqFilterList.Add(2);
                    }
                    else if (l_objItem.Tag.ToString() == "FUTURE")
                    {
                        m_ArrReqFilterList.Add(3);
                    }
                    else if (l_objItem.Tag.ToString() == "OPTION")
                    {
                        m_ArrReqFilterList.Add(4);
                    }
                }
            }
        }

        /// <summary>
        /// Brings the broadcast subscriptions in line with the configuration in three passes that
        /// share m_objHashTable, whose keys and values are both "segment|instrument|record"
        /// strings. The first pass cancels the codes listed in m_objVASDeleteMessage. The second
        /// stores the filter list joined by '^' in m_strFilters. The third records each exchange
        /// from m_ArrayListCheck in m_strSegmentID and subscribes every record code its enabled
        /// flags need.
        /// </summary>
        private void RequestData()
        {
            try
            {
                int l_nSegmentID = 0;
                int l_nInstrumentType = 0;
                string l_strKey = "";
                StringBuilder l_strSegmentID = new StringBuilder();
                int l_nExchangeID = 0;
                StringBuilder l_strFilters = new StringBuilder();
                // The delete pass walks every exchange in the combo, checked or not, so a listed
                // code is cancelled on every exchange where it is held. For NSE and code 15 the
                // key is "4|2|15".
                foreach (CTPCheckComboBoxItemMVT l_objItem in this.m_TPComboBoxExchange.Items)
                {
                    string l_strExchangeName = l_objItem.Tag.ToString();
                    // An unrecognised name keeps the segment and instrument of the item before it,
                    // or 0 and 0 for the first item, so its keys repeat an earlier pair.
                    GetSegmentIDAndInstrumentType(ref l_nSegmentID, ref l_nInstrumentType, l_strExchangeName);
                
                    for (int l_nLoop = 0; l_nLoop < m_objVASDeleteMessage.Count; l_nLoop++)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + m_objVASDeleteMessage[l_nLoop].ToString();
                        // A delete request is sent only for a key that is present, and removing
                        // the key keeps the table in step with the requests sent.
                        if (m_objHashTable.ContainsKey(l_strKey))
                        {
                            m_objHashTable.Remove(l_strKey);
                            // The cast requires each element to be a boxed int; any other type
                            // throws and ends the rest of RequestData after logging.
                            SendEventDelBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, (int)m_objVASDeleteMessage[l_nLoop], 1);
                        }
                    }
                }
                // Joins the filter codes with '^' and adds no trailing separator: [0, 4] gives
                // "0^4", and an empty list gives an empty string.
                for (int l_nFilterIndex = 0; l_nFilterIndex < m_ArrReqFilterList.Count; l_nFilterIndex++)
                {
                    if (l_nFilterIndex != 0)
                    {
                        l_strFilters.Append('^');
                    }
                    l_strFilters.Append(m_ArrReqFilterList[l_nFilterIndex].ToString());
                }
                m_strFilters = l_strFilters.ToString();
                // Each entry's text is treated as an exchange name; the separator is added before
                // every entry except the first, so two exchanges with IDs a and b give "a^b".
                for (int l_nLoop = 0; l_nLoop < m_ArrayListCheck.Count; l_nLoop++)
                {
                    string l_strValue = m_ArrayListCheck[l_nLoop].ToString();
                    if (l_nLoop != 0)
                    {
                        l_strSegmentID.Append('^');
                    }
                    GetSegmentIDAndInstrumentType(ref l_nSegmentID, ref l_nInstrumentType, l_strValue);
                    // The exchange ID goes into m_strSegmentID, while the segment and instrument
                    // from the line above form the subscription keys.
                    l_nExchangeID = GetExchangeIDForString(l_strValue);
                    l_strSegmentID.Append(l_nExchangeID.ToString());

                    // Each enabled flag subscribes one or more record codes. Checking
                    // m_objHashTable before Add prevents a duplicate-key exception and also sends
                    // at most one request per segment, instrument and code. So a code shared by
                    // several flags, such as 50 under day high, 52-week high, week high and month
                    // high, is requested only once.
                    if (m_objEventTrackerConfig.m_bUpSideGap == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 15;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {

                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 15, 1);
                        }
                    }
                    if (m_objEventTrackerConfig.m_bDownSideGap == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 16;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {

                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 16, 1);
                        }
                    }

                    // Day high uses codes 17, 54, 56 and 50; week high (54, 56, 50) and month high
                    // (56, 50) use subsets of this set.
                    if (m_objEventTrackerConfig.m_bDayHigh == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 17;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {

                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 17, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 54;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {

                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 54, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 56;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {

                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 56, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 50;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {

                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 50, 1);
                        }
                    }

                    // Day low follows day high with codes 18, 55, 57 and 51; week low uses 55, 57
                    // and 51, and month low uses 57 and 51.
                    if (m_objEventTrackerConfig.m_bDayLow == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 18;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {

                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 18, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 55;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {

                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 55, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 57;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {

                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 57, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 51;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {

                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 51, 1);
                        }
                    }

                    // The flags from here to the end of the loop each add their own codes under
                    // the same presence check, so turning a flag off later does not cancel codes
                    // it already subscribed; only the delete list does that.
                    if (m_objEventTrackerConfig.m_bOICrossOver == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 10;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 10, 1);
                        }

                    }
                    if (m_objEventTrackerConfig.m_bVolumeCrossOver == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 9;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 9, 1);
                        }

                    }
                    if (m_objEventTrackerConfig.m_bWeek52High == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 50;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 50, 1);
                        }
                    }
                    if (m_objEventTrackerConfig.m_bWeek52Low == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 51;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 51, 1);
                        }
                    }
                    if (m_objEventTrackerConfig.m_bLifetimeHigh == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 52;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 52, 1);
                        }
                    }
                    if (m_objEventTrackerConfig.m_bLifetimeLow == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 53;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 53, 1);
                        }
                    }
                    if (m_objEventTrackerConfig.m_bWeekHigh == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 54;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {

                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 54, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 56;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 56, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 50;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 50, 1);
                        }
                    }

                    if (m_objEventTrackerConfig.m_bWeekLow == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 55;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 55, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 57;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 57, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 51;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 51, 1);
                        }
                    }

                    if (m_objEventTrackerConfig.m_bMonthHigh == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 56;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 56, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 50;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 50, 1);
                        }
                    }

                    if (m_objEventTrackerConfig.m_bMonthLow == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 57;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 57, 1);
                        }
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 51;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 51, 1);
                        }
                    }
                    if (m_objEventTrackerConfig.m_bWeekVolumeCrossOver == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 58;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 58, 1);
                        }

                    }
                    if (m_objEventTrackerConfig.m_bNear52WeekHigh == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 59;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 59, 1);
                        }
                    }
                    if (m_objEventTrackerConfig.m_bNear52WeekLow == true)
                    {
                        l_strKey = l_nSegmentID + "|" + l_nInstrumentType + "|" + 60;
                        if (m_objHashTable.ContainsKey(l_strKey) == false)
                        {
                            m_objHashTable.Add(l_strKey, l_strKey);
                            SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 60, 1);
                        }
                    }

                }

                // m_strSegmentID is replaced only after all passes finish; if an exception occurs
                // it keeps its earlier value, while m_strFilters and any subscriptions already
                // sent stay recorded.
                m_strSegmentID = l_strSegmentID.ToString();
            }

            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "RequestData()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Stores the index of the last clicked column as a short; a click on the row header, which
        /// has index -1, leaves the stored value unchanged.
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (-1 != e.ColumnIndex)
                {
                    m_nColumnCount = (short)e.ColumnIndex;
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_dgvGridView_CellClick()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Copies the check box state into m_bAlwaysOnTopFlag; the form's TopMost property is not
        /// changed here.
        /// </summary>
        private void m_checkBoxAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxAlwaysOnTop.Checked == false)
                {
                    m_bAlwaysOnTopFlag = false;
                }
                else
                {
                    m_bAlwaysOnTopFlag = true;
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_checkBoxAlwaysOnTop_CheckedChanged()", l_objException.Message, 1);
            }
        }

        private void CFrmEventTrackerFAO_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Cancels every subscription in m_objHashTable by removing each key and sending a delete
        /// request for it. It iterates over a clone because removing entries from a Hashtable while
        /// enumerating it throws; afterwards the table is empty unless a step failed.
        /// </summary>
        private void DeleteRequest()
        {
            try
            {
                int l_nSegmentID = 0;
                int l_nInstrumentType = 0;
                string l_strKey = "";
                int l_nRecordType = 0;
                Hashtable l_objDclHashTable = (Hashtable)m_objHashTable.Clone();
                foreach (string l_strKeyForHash in l_objDclHashTable.Keys)
                {
                    // Each value equals its key, because RequestData adds every key as its own
                    // value, so splitting "4|2|15" gives segment 4, instrument 2 and record 15.
                    l_strKey = l_objDclHashTable[l_strKeyForHash].ToString();
                    string[] l_strData = l_strKey.Split('|');
                    l_nSegmentID = Convert.ToInt32(l_strData[0]);
                    l_nInstrumentType = Convert.ToInt32(l_strData[1]);
                    l_nRecordType = Convert.ToInt32(l_strData[2]);
                    // The entry is removed before its delete request is sent; if parsing a key
                    // throws, the loop stops there, and that entry and every later one stay in the
                    // table.
                    m_objHashTable.Remove(l_strKey);
                    SendEventDelBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, l_nRecordType, 1);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "DeleteRequest()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Applies one ScrollBars value to the grid and to the form's ScrollBars property, then
        /// updates the scroll bar submenu: every drop-down item is unchecked first and the matching
        /// item is checked, so the menu shows a single tick for None, Horizontal, Vertical or Both.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // foreach casts each drop-down item to ToolStripMenuItem, so any other item type
                // in this submenu would throw after the grid has already been updated, leaving the
                // ticks unchanged.
                foreach (ToolStripMenuItem l_objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objMenuItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "SetScrollBars()", l_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each of the four scroll bar menu handlers passes its own value to SetScrollBars, which
        /// also moves the tick.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemScrollBarNone_Click()", l_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemScrollBarHorizontal_Click()", l_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemScrollBarVertical_Click()", l_objException.Message, 1);
            }
        }
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "m_ToolStripMenuItemScrollBarBoth_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Menu counterpart of m_BtnConfiguration_Click, with the same dialog, subscription and
        /// apply handler, so both entry points lead to the same RequestData path.
        /// </summary>
        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CFrmEventTrackerConfig l_objFrmEventTrackerConfig = new CFrmEventTrackerConfig(this.m_objEventTrackerConfig, m_strFormName);
                l_objFrmEventTrackerConfig.m_eventApplyEventTrackerConfig += new CFrmEventTrackerConfig.m_objApplyEventTrackerConfig(l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig);
                l_objFrmEventTrackerConfig.TopMost = true;
                l_objFrmEventTrackerConfig.ShowDialog();
                l_objFrmEventTrackerConfig.Dispose();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "configurationToolStripMenuItem_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// Escape cancels all subscriptions through DeleteRequest before closing, so the delete
        /// requests go out while the form still exists. Control with the keypad plus or the
        /// main-keyboard plus zooms in, and Control with either minus key zooms out.
        /// </summary>
        private void CFrmEventTrackerFAO_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    DeleteRequest();
                    this.Close();
                }
                // Because && binds tighter than ||, the test reads as (Control and Add) or
                // (Control and Oemplus); for example, Ctrl with the main-keyboard plus key passes
                // the second half.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    // The KeyEventArgs is passed on as the EventArgs that the zoom button handlers
                    // expect.
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEventTrackerFAO", "CFrmEventTrackerFAO_KeyDown()", l_objException.Message, 1);
            }
        }
    }
}
