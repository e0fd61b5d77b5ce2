/*
 * Sets up the query-module output form and its label heading. SetAttributes resets the filter
 * combos and builds the result table's all-string schema, from which the backup and filter data
 * sets are cloned. It binds both grids, applies the saved column profile and visual settings, and
 * calls FillExchange; if FillExchange fails, SetAttributes stops there. FillExchange fills the
 * exchange checklist and combo in step, based on user privileges and feed delays. It then
 * re-checks segments from the '@' and '^' encoded ExchangeName string. After that, SetAttributes
 * restores workspace choices (radio buttons, portfolio groups, applied strategies) and copies the
 * final control states into m_stFilterCriteria. The label handlers keep m_strLabel in sync with
 * the heading text box and switch its colours between editing and display.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        /// <summary>
        /// Both scrollbar menu items pass their mode to SetScrollBars, the same routine
        /// SetAttributes calls with the ScrollBars property at load, so the grid's scrollbar mode
        /// is set in one place.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// When the user drags a column, the grid's current layout is read into a fresh profile,
        /// and that profile replaces m_objColumnInfo only after FillColumnProfile returns; if it
        /// throws, the previous profile is kept and the error is only logged.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // A new object is filled rather than the stored one, so a fill that fails halfway
                // cannot leave m_objColumnInfo partly updated.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                this.FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                this.m_objColumnInfo = objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 47);
            }
        }

        /// <summary>
        /// Runs the form's full start-up: it resets combos and filters, builds the table schema,
        /// binds grids, applies the column profile and visual settings, fills exchanges, then
        /// restores workspace state. Any exception is logged and the method returns, so the steps
        /// after the failing one are skipped.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = TERMINAL_QUERY_MODULE_TITLE_TAG;
                // The exchange combo gets only "ALL" here and no selection; FillExchange clears
                // and refills it and selects index 0 itself. The symbol, strategy and message
                // combos keep just "ALL", selected at index 0.
                m_CmbExchange.Items.Clear();
                m_CmbExchange.Items.Add("ALL");
                m_CmbSymbol.Items.Clear();
                m_CmbSymbol.Items.Add("ALL");
                m_CmbStrategy.Items.Clear();
                m_CmbStrategy.Items.Add("ALL");
                m_CmbMessage.Items.Clear();
                m_CmbMessage.Items.Add("ALL");
                m_CmbSymbol.SelectedIndex = 0;
                m_CmbStrategy.SelectedIndex = 0;
                m_CmbMessage.SelectedIndex = 0;
                // Filter thresholds are stored as strings: volume starts at "0", the LTP bounds at
                // the two-decimal constant and the percent-change bounds at the module default.
                m_strFilterVolume = "0";
                m_strFilterLTPLessThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                m_strFilterLTPMoreThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                m_strFilterPercentChangeLessThan = TERMINAL_QUERY_MODULE_DEFAULT;
                m_strFilterPercentChangeMoreThan = TERMINAL_QUERY_MODULE_DEFAULT;

                // Columns are added by name only, so every column is of type string, including the
                // date, price and change columns. Later code must parse these values rather than
                // cast them.
                m_objDataTable.Columns.Add("nSegmentId");
                m_objDataTable.Columns.Add("nInstrumentType");
                m_objDataTable.Columns.Add("sExchange");
                m_objDataTable.Columns.Add("dtDateTime");
                m_objDataTable.Columns.Add("sScripName");
                m_objDataTable.Columns.Add("sDescription");
                m_objDataTable.Columns.Add("nLTP");
                m_objDataTable.Columns.Add("sMessage");
                m_objDataTable.Columns.Add("Volume");
                m_objDataTable.Columns.Add("nNetChange");
                m_objDataTable.Columns.Add("nPercentChange");
                m_objDataTable.Columns.Add("nOpenInterest");
                // Color, Key, SymbolForChart, SeriesForChart, sInstrumentName and sOptionType stay
                // in the data but are hidden in the grid below.
                m_objDataTable.Columns.Add("Color");
                m_objDataTable.Columns.Add("sStrategy");
                m_objDataTable.Columns.Add("Key");
                m_objDataTable.Columns.Add("SymbolForChart");
                m_objDataTable.Columns.Add("SeriesForChart");
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_CONTRACT_TYPE);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_STRIKE_PRICE);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_LTP_NAME);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_PERCENT_CHANGE_NAME);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME);
                m_objDataTable.Columns.Add("sInstrumentName");
                m_objDataTable.Columns.Add("sOptionType");

                // The table must be in m_objDataSet with all its columns before the Clone calls
                // below. DataSet.Clone copies the schema without rows, so the backup and filter
                // sets get the same columns and start empty.
                m_objDataSet.Tables.Add(m_objDataTable);
                m_objDataTableAppStrategy.Columns.Add(TERMINAL_QUERY_MODULE_APPLIED_STRAT_COLUMN_NAME);
                m_objDataSetAppliedStrategy.Tables.Add(m_objDataTableAppStrategy);
                // Clearing DataSource before rebinding lets the grid regenerate its columns from
                // the one-column applied-strategy table. Columns[0] exists only after this
                // binding, so the width, sort mode, resize lock and bold header font must come
                // after it.
                m_dgvAppliedStrategy.DataSource = null;
                m_dgvAppliedStrategy.DataSource = m_objDataSetAppliedStrategy.Tables[0];
                m_dgvAppliedStrategy.Columns[0].Width = TERMINAL_QUERY_MODULE_APP_STRAT_GRID_COLUM_WIDTH;
                m_dgvAppliedStrategy.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                m_dgvAppliedStrategy.AllowUserToResizeColumns = false;
                m_dgvAppliedStrategy.Columns[0].HeaderCell.Style.Font = new Font(TERMINAL_QUERY_MODULE_APP_STRAT_GRID_DEFAULT_FONT, 8, FontStyle.Bold);
                m_objDataSetBkp = m_objDataSet.Clone();
                m_objFilterDataSet = m_objDataSet.Clone();
                // A null profile means nothing was handed in, so the saved UI settings for this
                // form name are read. A non-null profile marks the load as coming from a
                // workspace. If that workspace profile lists zero selected columns, the saved
                // settings are read into it as a fallback.
                if (null == m_objColumnInfo)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    this.ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    CheckWorkSpaceLoad = true;
                    if (0 == m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns)
                    {
                        this.ReadWebUISettings(this.Name, ref m_objColumnInfo);
                    }
                }

                // The column profile is applied while the grid has no source, and the data table
                // is bound afterwards.
                m_dgvGridView.DataSource = null;
                this.UpdateColumnProfileInGridView(this.m_objColumnInfo);
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                // Each helper column is hidden only if the grid actually has it. The Contains
                // guard avoids touching a column the applied profile left out.
                if (m_dgvGridView.Columns.Contains("Color"))
                {
                    m_dgvGridView.Columns["Color"].Visible = false; 
                }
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
                if (m_dgvGridView.Columns.Contains("sInstrumentName"))
                {
                    m_dgvGridView.Columns["sInstrumentName"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("sOptionType"))
                {
                    m_dgvGridView.Columns["sOptionType"].Visible = false;
                }
                this.ContextMenuStrip = m_ContextMenuStrip;
                
                // The menu check marks mirror the stored visibility flags for header, title and
                // floating window.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // With workspace visual settings present, the workspace copy is applied. Otherwise
                // the saved settings are read and stored as the workspace copy as well, so the
                // label's LostFocus handler later finds colours to restore.
                if (null != VisualSettings)
                {
                    SetVisualSetting(m_objVisualSettingWorkSpace);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // FillExchange returns -1 after logging any exception. SetAttributes then stops
                // here, skipping the workspace restore, the filter-criteria snapshot, the
                // scrollbar mode and the label text.
                if (-1 == FillExchange())
                {
                    return;
                }

                // Workspace values are only ever set to true here. When LeftCollapsed or
                // RightCollapsed is false, the radio button keeps the exchange-based choice that
                // FillExchange made.
                if (m_bCheckWorkSpaceLoad == true)
                {
                    if (LeftCollapsed == true)
                    {
                        m_rbExchangeBased.Checked = LeftCollapsed;
                    }
                    if (RightCollapsed == true)
                    {
                        m_rbPortfolioBased.Checked = RightCollapsed;
                        if (DayHigh == true)
                        {
                            m_ChkBoxPredefined.Checked = DayHigh;
                        }
                        // GroupName is '~' separated, and duplicates are skipped: "A~B~A" adds A
                        // and B once each. AddInProfileCombo then runs with the restored portfolio
                        // list.
                        if (GroupName != null)
                        {
                            foreach (string strList in GroupName.Split('~'))
                            {
                                if (!m_ArrListCheckedPortfolio.Contains(strList)) m_ArrListCheckedPortfolio.Add(strList);
                            }
                        }
                        AddInProfileCombo();
                    }
                    // The workspace strategy table is cloned with Hashtable.Clone, a shallow copy,
                    // so the form's own table can change without changing the workspace's. Its
                    // keys become the applied strategy names. Sorting is needed because Hashtable
                    // enumeration order is not defined.
                    if (m_objStrategyHashForWorkspace != null)
                    {
                        this.m_objStrategyExpHash = (Hashtable)m_objStrategyHashForWorkspace.Clone();
                        foreach (DictionaryEntry dEntry in m_objStrategyExpHash)
                        {
                            m_objAppliedStrats.Add(Convert.ToString(dEntry.Key));
                        }
                        m_objAppliedStrats.Sort();
                    }
                }
                // The filter criteria are taken from the controls only after the workspace
                // restore, so they record the restored radio and predefined-checkbox states rather
                // than the defaults.
                m_stFilterCriteria.m_bIsLeftCollapsed = m_rbExchangeBased.Checked;
                m_stFilterCriteria.m_bIsRightCollapsed = m_rbPortfolioBased.Checked;
                m_stFilterCriteria.m_bDayHigh = m_ChkBoxPredefined.Checked;
                SetScrollBars(ScrollBars);
                // Writing the text box raises TextChanged, which writes the same value back into
                // m_strLabel. Setting the label menu item's Checked raises its CheckedChanged
                // handler when the value changes, and that handler shows or hides the label panel.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, 47);
            }
        }

        /// <summary>
        /// The list always starts with "ALL" and ends with index 0 selected. MCX adds four fixed
        /// instrument codes, the NSE option segment adds the index and stock option constants, and
        /// any other exchange leaves only "ALL".
        /// </summary>
        private void FillInstrumentName(string f_strExchange)
        {
            m_CmbInstrument.Items.Clear();
            m_CmbInstrument.Items.Add("ALL");

            switch (f_strExchange)
            {
                case TICKERPLANT_EXCHANGE_MCX:
                    m_CmbInstrument.Items.Add("FUTCOM");
                    m_CmbInstrument.Items.Add("FUTIDX");
                    m_CmbInstrument.Items.Add("OPTFUT");
                    m_CmbInstrument.Items.Add("OPTCOM");
                    break;
                case TICKERPLANT_EXCHANGE_NSE_OPTION:
                    m_CmbInstrument.Items.Add(CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_OPTIONS_INDEX);
                    m_CmbInstrument.Items.Add(CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_OPTIONS_STOCK);
                    break;
            }
            m_CmbInstrument.SelectedIndex = 0;
        }

        /// <summary>
        /// The option type list is fixed: "ALL", "CE" and "PE", with "ALL" selected.
        /// </summary>
        private void FillOptionType()
        {
            m_CmbOptType.Items.Clear();
            m_CmbOptType.Items.Add("ALL");
            m_CmbOptType.Items.Add("CE");
            m_CmbOptType.Items.Add("PE");
            m_CmbOptType.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns 0 on success, or -1 after logging an exception. Every entry is added to both the
        /// checklist and the combo in the same order. The combo alone starts with "ALL", so a
        /// segment's combo index is one more than its checklist index.
        /// </summary>
        private short FillExchange()
        {
            try
            {
                m_chkExchange.Items.Clear();
                m_CmbExchange.Items.Clear();
                String strSegmentName = "";
                m_CmbExchange.Items.Add("ALL");

                // An entry appears only when IsUserPrivilegesAllowed returns 1. For BSE equity,
                // NSE equity and NSE F&O, IsDelayExists must also return 0. Otherwise the entry is
                // left out and the matching m_bDelayFor… flag is set instead.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(3, 1))
                {
                    if (0 == CCommonFunctions.IsDelayExists(3, 1))
                    {
                        m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_BSE_EQUITY);
                        m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_BSE_EQUITY);
                    }
                    else
                    {
                        m_bDelayForBSE = true;
                    }
                }
                // Exchange 2's label comes from GetStringForSegment rather than a constant. The
                // restore case 2 below checks the TICKERPLANT_EXCHANGE_MCX entry, so it ticks
                // something only when the two strings are equal.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(2, 1))
                {
                    strSegmentName = CCommonFunctions.GetStringForSegment(2);
                    m_chkExchange.Items.Add(strSegmentName);
                    m_CmbExchange.Items.Add(strSegmentName);
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 1))
                {
                    if (0 == CCommonFunctions.IsDelayExists(4, 1))
                    {
                        m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_NSE_EQUITY);
                        m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_NSE_EQUITY);
                    }
                    else
                    {
                        m_bDelayForNSEEq = true;
                    }
                }
                // One privilege and delay check covers all three NSE F&O entries: continuous,
                // contract and option are added together or not at all.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 2))
                {
                    if (0 == CCommonFunctions.IsDelayExists(4, 2))
                    {
                        m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS);
                        m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT);
                        m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_NSE_OPTION);

                        m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS);
                        m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT);
                        m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_NSE_OPTION);
                    }
                    else
                    {
                        m_bDelayForNSEFAO = true;
                    }
                }
                // The remaining segments (34, 35, 9 and 17) need only the privilege check. No
                // delay is consulted for them.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(34, 1))
                {
                    m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS);
                    m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT);

                    m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS);
                    m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT);
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(34, 3))
                {
                    m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSE_EQUITY);
                    m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSE_EQUITY);
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(34, 4))
                {
                    m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS);
                    m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT);

                    m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS);
                    m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT);
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(35, 1))
                {
                    m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS);
                    m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT);

                    m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS);
                    m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT);
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(9, 1))
                {
                    m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS);
                    m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT);
                    m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS);
                    m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT);
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(17, 1))
                {
                    m_chkExchange.Items.Add(TICKERPLANT_EXCHANGE_TPCONTRIBUTORS_SPOT);
                    m_CmbExchange.Items.Add(TICKERPLANT_EXCHANGE_TPCONTRIBUTORS_SPOT);
                }
                
                // Exchange-based is selected by default. SetAttributes may then switch to
                // portfolio-based when a workspace says so.
                m_rbExchangeBased.Checked = true;

                // ExchangeName holds '@' separated segments, each made of '^' separated numbers:
                // exchange id, segment, and for F&O-style segments a kind (1 continuous, 2
                // contract, 3 option). For example, "4^2^3@3^1" ticks NSE option and BSE equity,
                // each only if that entry was added above. Unknown ids are ignored. A non-numeric
                // part or a missing part throws, which ends the method with -1. Entries ticked
                // before the failing part stay ticked, and the combo selection is skipped.
                if (ExchangeName != "" && ExchangeName != null)
                {
                    string[] strExchange = ExchangeName.Split('@');
                    foreach (string strSegments in strExchange)
                    {
                        switch (Convert.ToInt32(strSegments.Split('^')[0]))
                        {
                            case 4:
                                // For exchange 4, a second part of 1 means NSE equity; 2 means
                                // F&O, where the third part picks continuous, contract or option.
                                switch (Convert.ToInt32(strSegments.Split('^')[1]))
                                {
                                    case 1:
                                        if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_NSE_EQUITY))
                                        {
                                            m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_NSE_EQUITY), true);
                                        }
                                        break;
                                    case 2:
                                        switch (Convert.ToInt32(strSegments.Split('^')[2]))
                                        {
                                            case 1:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS), true);
                                                }
                                                break;
                                            case 2:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT), true);
                                                }
                                                break;
                                            case 3:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_NSE_OPTION))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_NSE_OPTION), true);
                                                }
                                                break;
                                        }
                                        break;
                                }
                                break;
                            case 3:
                                switch (Convert.ToInt32(strSegments.Split('^')[1]))
                                {
                                    case 1:
                                        if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_BSE_EQUITY))
                                        {
                                            m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_BSE_EQUITY), true);
                                        }
                                        break;
                                }
                                break;
                            // Exchange 2 and exchange 17 read only the first number, so any
                            // further parts in those segments are ignored.
                            case 2:
                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_MCX))
                                {
                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_MCX), true);
                                }
                                break;
                            // Each Contains guard means a code whose entry was never added,
                            // through lack of privilege, a delay, or no Add call, ticks nothing
                            // and does not throw.
                            case 9:
                                switch (Convert.ToInt32(strSegments.Split('^')[1]))
                                {
                                    case 1:
                                        switch (Convert.ToInt32(strSegments.Split('^')[2]))
                                        {
                                            case 1:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS), true);
                                                }
                                                break;
                                            case 2:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT), true);
                                                }
                                                break;
                                            case 3:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_NCDEX_OPTION))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_NCDEX_OPTION), true);
                                                }
                                                break;
                                        }
                                        break;
                                }
                                break;
                            // For exchange 34, a second part of 1 selects futures by kind, 4
                            // selects derivatives by kind (continuous or contract only), and 3 is
                            // equity with no third part read.
                            case 34:
                                switch (Convert.ToInt32(strSegments.Split('^')[1]))
                                {
                                    case 1:
                                        switch (Convert.ToInt32(strSegments.Split('^')[2]))
                                        {
                                            case 1:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS), true);
                                                }
                                                break;
                                            case 2:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT), true);
                                                }
                                                break;
                                            case 3:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_MCXSE_OPTION))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_MCXSE_OPTION), true);
                                                }
                                                break;
                                        }
                                        break;
                                    case 4:
                                        switch (Convert.ToInt32(strSegments.Split('^')[2]))
                                        {
                                            case 1:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS), true);
                                                }
                                                break;
                                            case 2:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT), true);
                                                }
                                                break;
                                        }
                                        break;
                                    case 3:
                                        if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_MCXSE_EQUITY))
                                        {
                                            m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_MCXSE_EQUITY), true);
                                        }
                                        break;
                                }
                                break;
                            case 35:
                                switch (Convert.ToInt32(strSegments.Split('^')[1]))
                                {
                                    case 1:
                                        switch (Convert.ToInt32(strSegments.Split('^')[2]))
                                        {
                                            case 1:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS), true);
                                                }
                                                break;
                                            case 2:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT), true);
                                                }
                                                break;
                                            case 3:
                                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_NCX_OPTION))
                                                {
                                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_NCX_OPTION), true);
                                                }
                                                break;
                                        }
                                        break;
                                }
                                break;
                            case 17:
                                if (m_chkExchange.Items.Contains(TICKERPLANT_EXCHANGE_TPCONTRIBUTORS_SPOT))
                                {
                                    m_chkExchange.SetItemChecked(m_chkExchange.Items.IndexOf(TICKERPLANT_EXCHANGE_TPCONTRIBUTORS_SPOT), true);
                                }
                                break;
                        }
                    }
                }
                // This line is reached only when nothing threw, and it leaves "ALL" selected in
                // the exchange combo.
                m_CmbExchange.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchange()", ex.Message, 47);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// On leaving the heading box, the display colours come back from the workspace visual
        /// settings. If those are null, the box keeps the menu colours set by MouseDown.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                    m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, 47);
            }

        }

        /// <summary>
        /// The trimmed text is compared with the placeholder heading, and on a match all of it is
        /// selected so the first keystroke replaces it. The box switches to system menu colours
        /// while it is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                this.m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Every edit updates m_strLabel, so the stored heading always matches the box, including
        /// when the text is cleared.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text.ToString();
        }

        /// <summary>
        /// Enter moves focus to the body panel, which fires LostFocus and restores the display
        /// colours. Any other key, even a non-character key, clears the box when it holds exactly
        /// the placeholder. Unlike MouseDown, this comparison does not trim. Because KeyDown comes
        /// before the character is inserted, the first typed character starts a fresh heading.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                this.m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.Text ="";
        }

        /// <summary>
        /// The check state drives both the panel's visibility and m_bIsLabelVisible. SetAttributes
        /// later reads that flag back into Checked, so visibility and flag stay paired.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }
    }
}
