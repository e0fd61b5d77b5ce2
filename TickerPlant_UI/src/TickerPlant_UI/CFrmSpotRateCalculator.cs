/*
 * Shows a live grid of currencies against the Indian rupee, each rate worked out by crossing a
 * subscribed international spot pair with a composite USD/INR quote from the contributors feed.
 * Apply subscribes the composite key and the chosen pair's spot key through the host's broadcast
 * events, adding one empty row per newly subscribed pair. ProcessMessage then sends each incoming
 * touchline one of two ways: a pair tick goes to CalculateSpotRate, which refreshes that one row,
 * and a composite tick goes to CalculateSpotRateOnUSDINRChange, which refreshes every row from
 * cached pair values. m_arrKeys, m_objStoredValuesHashTable and the m_dbUSDINR fields are the
 * state these paths share, and a row shows numbers only once both sides hold non-zero values. The
 * other handlers cover zoom, column profiles, visual settings, title, header, label, scroll bars,
 * printing and export, and closing sends every held key back for removal.
 */
#region Using
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.CompilerServices;
using TickerPlant_Common;
using TorveZo;
using FennoRel;
using TickerPlant_TPContributors;
using TickerPlant_INTL_FOREX;
using Common = TickerPlant_Common;
#endregion

namespace TickerPlant_UI
{
    public partial class CFrmSpotRateCalculator : frmUIBase, IGeneralUIWindow
    {
        #region Global Variables

        /// <summary>
        /// Passed as the source name in every error-log entry written by this form, and as the name
        /// argument of the Excel export.
        /// </summary>
        public string m_strFormName = "CFrmSpotRateCalculator";
        /// <summary>
        /// The visual-settings dialog is kept in a field so that
        /// m_objVisualSettings_SetNewVisualSettings can close it when the user applies settings
        /// from inside it.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;

        /// <summary>
        /// Backing delegates for the three custom events. Apply invokes the subscribe delegate,
        /// FormClosing invokes the remove delegate, and the query delegate is called before each
        /// limit check to fetch the host's current key list.
        /// </summary>
        private CFrmSpotRateCalculator.SendEventBCastRequest m_eventSendEventBCastRequestForms;
        private CFrmSpotRateCalculator.SendEventDelBCastRequest m_eventSendEventDelBCastForms;
        private CFrmSpotRateCalculator.GetEventBCastRequest m_eventGetEventBCastRequestForms;

        /// <summary>
        /// Refilled from the query handler before each IsHashKeyExist call. That method reads slot
        /// 0 as the allowed request count (converted through its string form), slot 1 as a boxed
        /// int count of keys already broadcast, and slot 2 as a Hashtable of those keys, so any
        /// handler must return that layout.
        /// </summary>
        ArrayList m_objArrayListKeyCheck = new ArrayList();

        DataTable m_objDataTable;

        /// <summary>
        /// Rebuilt from each handled message's timestamp as "LUT: " plus the formatted date. It is
        /// appended to the window title and Tag and to the Excel export heading, and stays empty
        /// until the first handled message.
        /// </summary>
        private string m_strLastUpdateTime = "";

        /// <summary>
        /// Grid cell font size as a whole number of points, as read and changed by the zoom
        /// buttons.
        /// </summary>
        private int m_nCurrentFont;

        /// <summary>
        /// Result of the latest room check made by IsHashKeyExist during Apply.
        /// </summary>
        bool m_bCheckMaxLimit;


        CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Fore colours for a cell whose new value rose or fell. Both visual-settings paths set
        /// them and both calculators read them.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;

        /// <summary>
        /// Maps an exchange symbol to its FTCode and is filled once in FillCurrencyNameComboBox.
        /// Its keys ending in INR fill the combo, and Apply reads the FTCode of the derived USD
        /// pair from it to build the spot key.
        /// </summary>
        Hashtable m_objFOREXSpotSymbolAndFTCodeHashtable = new Hashtable();
        /// <summary>
        /// Apply searches its first table, matching the pair's three-letter prefix against column
        /// SYMBOL and taking column DESCRIPTION for the row text.
        /// </summary>
        DataSet m_objFOREXFWDFirstSymbolDataSet = new DataSet();

        /// <summary>
        /// Latest composite USD/INR values from the contributors feed, already scaled by the
        /// message multiplier. They stay 0 until the first such tick, and both calculators compute
        /// nothing while any of the six used values is 0.
        /// </summary>
        double m_dbUSDINRBidPrice;
        double m_dbUSDINRAskPrice;
        double m_dbUSDINRCurrentPrice;
        double m_dbUSDINRNetChange;
        double m_dbUSDINRPercentChange;
        double m_dbUSDINRHigh;
        double m_dbUSDINRLow;
        double m_dbUSDINRPreviousClose;

        /// <summary>
        /// Contributors-feed key of the composite USD/INR quote, rebuilt on each Apply from fixed
        /// arguments.
        /// </summary>
        string m_strUSDINRCOMPKey = "";

        /// <summary>
        /// Every key this window has subscribed. It stops Apply from subscribing a key or adding a
        /// row twice, filters incoming messages in ProcessMessage, and is sent for removal when the
        /// form closes.
        /// </summary>
        ArrayList m_arrKeys = new ArrayList();

        /// <summary>
        /// Maps a spot pair's key to an ArrayList of six doubles in the order bid, ask, close,
        /// previous close, high, low. CalculateSpotRateOnUSDINRChange reads them back by index 0 to
        /// 5, so the order added in ProcessMessage must stay the same.
        /// </summary>
        Hashtable m_objStoredValuesHashTable = new Hashtable();

        #endregion

        #region Events & Delegates

        /// <summary>
        /// A handler returns the three-slot list that IsHashKeyExist reads.
        /// </summary>
        public delegate ArrayList GetEventBCastRequest();
        /// <summary>
        /// Asks the host to start delivering messages for one key to this form.
        /// </summary>
        public delegate void SendEventBCastRequest(CFrmSpotRateCalculator f_objfrmSpotRateCalculator, string f_strKey);
        /// <summary>
        /// Asks the host to stop delivering messages for a list of keys; FormClosing passes 1 as
        /// the type.
        /// </summary>
        public delegate void SendEventDelBCastRequest(ArrayList f_arrKeys, short f_nControlBCastType);

        /// <summary>
        /// Add and remove are marked Synchronized, so they take the instance lock and handlers can
        /// be attached or removed from other threads without losing updates to the delegate chain.
        /// </summary>
        public event CFrmSpotRateCalculator.SendEventBCastRequest SendEventBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_eventSendEventBCastRequestForms += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_eventSendEventBCastRequestForms -= value;
            }
        }

        /// <summary>
        /// Same locked add and remove pattern, here for the removal request raised on closing.
        /// </summary>
        public event CFrmSpotRateCalculator.SendEventDelBCastRequest SendEventDelBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_eventSendEventDelBCastForms += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_eventSendEventDelBCastForms -= value;
            }
        }

        /// <summary>
        /// Same locked add and remove pattern, here for the key-list query made before each limit
        /// check.
        /// </summary>
        public event CFrmSpotRateCalculator.GetEventBCastRequest GetEventBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_eventGetEventBCastRequestForms += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_eventGetEventBCastRequestForms -= value;
            }
        }

        #endregion

        #region Constructor & Window Loading
        /// <summary>
        /// Applies the base grid styling and the base width and height, then creates the table
        /// schema. Names here must match the names in the column profile, because grid columns bind
        /// to table columns through DataPropertyName. BaseContractKey holds the subscription key
        /// that both calculators use to find a row. An exception is only logged, so the form keeps
        /// whatever was set before the failure.
        /// </summary>
        public CFrmSpotRateCalculator()
        {
            InitializeComponent();

            try
            {
                SetGridProperties(m_dgvGridView, true);
                // Stores the grid's starting top offset in a base field.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                // The saved size is what the Title toggle puts back after changing the caption.
                m_objSavedWindowSize = this.Size;

                m_objDataTable = new DataTable();
                m_objDataTable.Columns.Add("Description");
                m_objDataTable.Columns.Add("Symbol");
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_NBID_RATE);
                m_objDataTable.Columns.Add(TERMINAL_COLUMN_NASK_RATE);
                m_objDataTable.Columns.Add("LastTradedPrice");
                m_objDataTable.Columns.Add("NetChange");
                m_objDataTable.Columns.Add("%Change");
                m_objDataTable.Columns.Add("HighPrice");
                m_objDataTable.Columns.Add("LowPrice");
                m_objDataTable.Columns.Add("BaseContractKey");

            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "CFrmSpotRateCalculator()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// Returns a fixed name rather than the Name property, so it does not follow a rename of
        /// the form.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmSpotRateCalculator";
        }

        #region IGeneralUIWindow Members

        /// <summary>
        /// The explicit interface members forward to the form's fixed name, its bounds and its
        /// current window state.
        /// </summary>
        string IGeneralUIWindow.GetWindowName()
        {
            return GetWindowName();
        }

        Rectangle IGeneralUIWindow.GetWindowRectangle()
        {
            return Bounds;
        }

        System.Windows.Forms.FormWindowState IGeneralUIWindow.GetWindowState()
        {
            return WindowState;
        }
        #endregion

        /// <summary>
        /// Refreshes the saved size, then runs SetAttributes unless CheckWorkSpaceLoad is set. The
        /// flag is cleared either way, so only the load right after it was set skips SetAttributes.
        /// </summary>
        private void CFrmSpotRateCalculator_Load(object sender, EventArgs e)
        {
            try
            {
                m_objSavedWindowSize = this.Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                CheckWorkSpaceLoad = false;
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "CFrmSpotRateCalculator_Load()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }

        /// <summary>
        /// Applies the column profile, the menu check states, the visual settings, the scroll bars
        /// and the label, then fills the currency combo and binds the table. Binding comes last so
        /// the grid already holds the profile columns, which bind by DataPropertyName because
        /// auto-generation is off.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = "Spot Rate Calculator";

                //Column Setting
                if (m_objColumnInfo == null)
                {
                    // A profile that already exists is kept. Otherwise the stored web settings for
                    // this form name are read into a new one.
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);


                // Attaching the strip makes it the form's right-click menu. Its Opening handler
                // saves the size that the Title toggle later puts back.
                this.ContextMenuStrip = m_ContextMenuStrip;


                //Set Header
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                //Set Title
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                // Set Float
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // With workspace settings present, the workspace structure is applied. Otherwise
                // the stored web settings are read, adopted as the workspace structure, and
                // applied, so later zoom and label code always finds a workspace object.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure stWindowType = m_objVisualSettingWorkSpace;
                    SetVisualSetting(stWindowType);
                }
                else
                {
                    this.m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    this.m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                //Set ScrollBars
                SetScrollBars(ScrollBars);

                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                // Filling the combo selects an item, which raises SelectedIndexChanged and copies
                // the symbol into the filter criteria.
                FillCurrencyNameComboBox();
                m_dgvGridView.DataSource = m_objDataTable;
                // Hiding needs a BaseContractKey grid column, so the profile must contain it. If
                // it is missing, the exception is logged, and the calculators' row lookups by that
                // cell would also fail.
                m_dgvGridView.Columns["BaseContractKey"].Visible = false;  
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }

        /// <summary>
        /// Returns without filling when both the international-spot and the contributors-FOREX
        /// privilege checks return -1, or when either lookup call returns -1. A user with only one
        /// of the two privileges still gets the list.
        /// </summary>
        void FillCurrencyNameComboBox()
        {
            try
            {
                if ((CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Common.eTP_MARKETSEGMENTID.MARKET_SEGMENT_INTERNATIONAL_FOREX, (int)TickerPlant_Common.eTP_TP_INSTRUMENT_TYPE.INSTRUMENT_TYPE_SPOT) == -1) && (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Common.eTP_MARKETSEGMENTID.MARKET_SEGMENT_TP_CONTRIBUTORS, (int)TickerPlant_Common.eTP_TP_INSTRUMENT_TYPE.INSTRUMENT_TYPE_FOREX) == -1))
                {
                    return;
                }

                int nReturn = 0;
                nReturn = CUIFunctions.GetIntlFOREXSpotSymbolAndFTCodeInfo(ref m_objFOREXSpotSymbolAndFTCodeHashtable);
                if (nReturn == -1)
                {
                    return;
                }

                nReturn = CUIFunctions.GetIntlFOREXLeftSpotSymbolInfo(ref m_objFOREXFWDFirstSymbolDataSet);
                if (nReturn == -1)
                {
                    return;
                }

                // If there is no USDINR entry, ToString throws. The catch logs it and the combo
                // stays empty.
                string strUSDINRSpotFTCode = m_objFOREXSpotSymbolAndFTCodeHashtable["USDINR"].ToString();

                // Lists every symbol ending in INR except USDINR itself, so, for example, EURINR
                // and JPYINR would both appear. Items follow Hashtable enumeration order, which is
                // not sorted. A key shorter than three characters makes Substring throw and ends
                // filling there.
                foreach (string strExchangeSymbol in m_objFOREXSpotSymbolAndFTCodeHashtable.Keys)
                {
                    if (strExchangeSymbol.Substring(strExchangeSymbol.Length - 3, 3) == "INR" && strExchangeSymbol != "USDINR")
                    {
                        m_TPComboBoxCurrencyName.Items.Add(strExchangeSymbol);
                    }
                }

                // With no saved currency, the first item is selected; on an empty combo this
                // throws and is logged. Otherwise the saved text is assigned, which in a
                // DropDownList selects the matching item if one exists.
                if (Currency == "" || Currency == null)
                {
                    m_TPComboBoxCurrencyName.SelectedIndex = 0;
                }
                else
                {
                    m_TPComboBoxCurrencyName.Text = Currency;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillCurrencyNameComboBox()", ex.Message, (short)TickerPlant_Common.eLOGPRIORITY.Error);
            }
        }

        /// <summary>
        /// Copies the chosen symbol into the base filter criteria after every selection, including
        /// the one made while filling.
        /// </summary>
        private void m_TPComboBoxCurrencyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_stFilterCriteria.m_strCurrency = m_TPComboBoxCurrencyName.Text;
        }

        public static string GetSpotRateCalculatorString()
        {
            return "CFrmSpotRateCalculator";
        }

        #endregion

        #region General Events

        /// <summary>
        /// Puts back the workspace label colours that the mouse-down handler replaced with editing
        /// colours.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        #endregion

        #region Events
        #region Zoom
        /// <summary>
        /// Rounds the current cell font size to an int and grows it by 2 while it is 20 or less, so
        /// the largest size reached is 22. For example, 9.75 rounds to 10 and becomes 12. Cells
        /// keep their own style while headers take the grid font's style, and the new size is
        /// written into the workspace settings so FillSettingStructure and later loads see it.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception v)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", v.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }

        /// <summary>
        /// Shrinks the size by 2 only from 10 upward, so the smallest size reached is 8. For
        /// example, 10 becomes 8, after which further clicks change nothing. The workspace settings
        /// get the new size as in zoom in.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        #endregion

        #region Column Profile
        /// <summary>
        /// Rebuilds the grid columns from the first m_nNoOfSelectedColumns attribute entries,
        /// decoding each name and display name from ASCII bytes. With AutoGenerateColumns off, only
        /// these columns appear when the table is bound, each bound by DataPropertyName to the
        /// table column of the same name. Every column is made not sortable. A failure part-way is
        /// logged and leaves the columns added so far.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// Snapshots the grid's current columns into m_objColumnInfo, loads the default profile for
        /// this form, and shows the modal chooser with both. The chooser's apply event rebuilds the
        /// grid, and the dialog is disposed once ShowDialog returns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumn = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumn);
                m_objColumnInfo = objColumn;
                CUIColumnInfo objColColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref objColColumnInfo, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(objColColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// Snapshots the grid's current columns, adopts them as m_objColumnInfo, writes them as
        /// this form's stored profile, and confirms with a message box.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumn = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumn);

                m_objColumnInfo = objColumn;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// Detaches the data source while the columns are cleared and added again, then rebinds the
        /// table. The key column is hidden again because the rebuilt columns start out visible.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                m_dgvGridView.DataSource = m_objDataTable;
                m_dgvGridView.Columns["BaseContractKey"].Visible = false;  
            }
            catch (Exception v)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", v.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        #endregion

        #region Visual Setting
        /// <summary>
        /// Seeds the modal dialog with the current appearance from FillSettingStructure. Applying
        /// inside the dialog calls m_objVisualSettings_SetNewVisualSettings, which closes it, and
        /// the dialog is then disposed here.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }

        /// <summary>
        /// Applies a settings structure to the form. Even and odd row back colours are set, one
        /// fore colour is used for both row kinds, grid line colour and style are set, one font
        /// goes to cells and headers, and the tick colours and label appearance are taken. Empty
        /// label colours fall back to the market-watch defaults, and a null label font name or zero
        /// size falls back to 12-point bold Tahoma.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;

                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;

                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

                // The empty area below the last row uses the even-row colour, so a short grid
                // looks uniform.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                Font fBgFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridView.DefaultCellStyle.Font = fBgFont;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = fBgFont;

                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;

                if (!((f_objVisualSettings.m_stLblBackColor).IsEmpty))
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!((f_objVisualSettings.m_stLblForeColor).IsEmpty))
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font fLableFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = fLableFont;
                }
                else
                {
                    Font fLableFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = fLableFont;
                }
            }
            catch (Exception v)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", v.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// Reads the current grid and label appearance back into a new structure for the dialog to
        /// start from. On an exception the partly filled structure is still returned after logging.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSeting = new CVisualSettingStructure();

            try
            {
                objVisualSeting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSeting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSeting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSeting.m_strFontName = m_dgvGridView.DefaultCellStyle.Font.Name;
                objVisualSeting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSeting.m_nFontStyle = m_dgvGridView.DefaultCellStyle.Font.Style;

                objVisualSeting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;

                objVisualSeting.m_stGridColor = m_dgvGridView.GridColor;

                objVisualSeting.m_stColorDownTick = m_DownTickColor;
                objVisualSeting.m_stColorUpTick = m_UpTickColor;

                objVisualSeting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualSeting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualSeting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSeting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSeting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
            return objVisualSeting;
        }
        /// <summary>
        /// Applies settings from the dialog the same way as SetVisualSetting but without the label
        /// fallbacks, and adopts the structure as the workspace settings. It then closes the dialog
        /// through the stored field and writes the settings through WriteXMLVisualSettings only
        /// when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;

                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;

                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;

                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_objVisualSettingWorkSpace = f_objVisualSettings;//update the member variable to temporary object

                // Closing here ends the ShowDialog call in the Visual Settings handler, which then
                // disposes the dialog.
                this.m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception v)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", v.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        #endregion

        #region Title
        /// <summary>
        /// The float state is also kept in m_bIsFloatWindow, which SetAttributes reads to restore
        /// the check mark.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The docked location is saved in m_objLocationBeforeFloat before the form leaves its MDI parent, and it
                // is restored when the form is docked again.
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// When checked, the control box is shown and the caption is taken from Tag, which holds
        /// the heading plus the last update time once ticks arrive. When unchecked, both are
        /// removed. Changing the caption and control box can change the outer window size, so the
        /// size saved when the context menu opened is put back afterwards.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                Size = m_objSavedWindowSize;
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        #endregion

        #region Header
        /// <summary>
        /// Shows or hides the header panel and records the state in m_bIsHeaderVisible, which
        /// SetAttributes uses to restore the check mark.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// Clicking the header or the grid brings this form above sibling windows.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        #endregion

        #region GridView
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        #endregion

        #region ScrollBars
        /// <summary>
        /// Applies the choice to the grid and stores it in the base ScrollBars property. The four
        /// sub-items behave as a radio group: all checks are cleared, then the one matching the
        /// value is checked. A value outside the four cases leaves none checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;

                foreach (ToolStripMenuItem objItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objItem.Checked = false;
                }
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case System.Windows.Forms.ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }

        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each sub-item passes its own ScrollBars value to SetScrollBars, which handles the
        /// checks.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(System.Windows.Forms.ScrollBars.Both);
        }
        #endregion

        #region Visual Setting
        /// <summary>
        /// Refreshes so the grid is painted with current values, then passes the grid to the base
        /// printer setup with Tag as both the title and the user-name argument. Once ticks arrive,
        /// Tag includes the last update time.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                String strUserName = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strUserName);
                PrintPreview();
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// Same setup as print preview but without the refresh, sending straight to Print.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                String strUserName = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strUserName);
                Print();
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// The export heading carries the last update text. Before the first tick that text is
        /// empty, so the heading ends with " &gt;&gt; ".
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetExcelDataForProcess(m_dgvGridView, m_strFormName, "Spot Rate Calculator" + " >> " + m_strLastUpdateTime);
            }
            catch (Exception v)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", v.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        #endregion

        #region Label
        /// <summary>
        /// The placeholder is compared in upper case because the text box forces upper casing.
        /// Clicking selects the whole placeholder so typing replaces it, and the menu colours mark
        /// editing until LostFocus puts back the workspace colours.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Every edit is copied to the base m_strLabel, which SetAttributes writes back into the
        /// box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Enter moves focus to the grid panel, which ends editing and lets LostFocus restore the
        /// colours. Any other key first clears the placeholder, so the typed character starts a
        /// fresh heading.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_PanelGridView.Focus();
            }
            else
            {
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
        }
        /// <summary>
        /// Shows or hides the label panel and records the state in m_bIsLabelVisible, which
        /// SetAttributes reads to restore the check mark.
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


        #endregion


        #endregion

        #region Private Functions

        /// <summary>
        /// Subscribes the composite USD/INR key first, since every row is computed from it, then
        /// the chosen pair. Each key is subscribed only if it is absent from m_arrKeys: the host's
        /// key list is fetched, IsHashKeyExist checks for room, and on success the key is recorded
        /// and the subscribe event raised. On failure a limit message is shown and Apply stops.
        /// Only a newly subscribed pair gets a row, so pressing Apply twice for one currency adds
        /// one row.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            string strMUSContractKey = "";
            string strConvertedContractKey = "";
            string strDescription = "";

            // The composite key uses the contributors segment, the FOREX instrument type, the
            // fixed FTCode 7536 and the symbol USDINRCOMP. ProcessMessage builds contributor keys
            // from the message's own segment, type, FTCode and symbol, and only an identical key
            // passes its m_arrKeys check.
            CTPContributorSpotTouchlineDetail.CreateKey((int)TickerPlant_Common.eTP_MARKETSEGMENTID.MARKET_SEGMENT_TP_CONTRIBUTORS, (int)TickerPlant_Common.eTP_TP_INSTRUMENT_TYPE.INSTRUMENT_TYPE_FOREX, 7536, Encoding.ASCII.GetBytes("USDINRCOMP"), ref m_strUSDINRCOMPKey);
            if (!m_arrKeys.Contains(m_strUSDINRCOMPKey))
            {
                m_objArrayListKeyCheck = new ArrayList();
                // With no query handler attached, the list stays empty. IsHashKeyExist then fails
                // on slot 0 and returns false, which shows the limit message.
                if (m_eventGetEventBCastRequestForms != null)
                {
                    m_objArrayListKeyCheck = m_eventGetEventBCastRequestForms();
                }
                m_bCheckMaxLimit = IsHashKeyExist(m_strUSDINRCOMPKey);
                if (m_bCheckMaxLimit == true)
                {
                    m_arrKeys.Add(m_strUSDINRCOMPKey);
                    m_eventSendEventBCastRequestForms(this, m_strUSDINRCOMPKey);
                }
                else
                {
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // Only a selection other than USDINR adds a row. The combo never lists USDINR, so this
            // branch runs for every listed item.
            if (m_TPComboBoxCurrencyName.Text != "USDINR")
            {
                // NZD, GBP, AUD and EUR map to a pair with USD second, and any other currency maps
                // to a pair with USD first. For example, EURINR gives EURUSD and JPYINR gives
                // USDJPY. CalculateSpotRate uses the same four currencies to choose between
                // multiplying and dividing.
                if (m_TPComboBoxCurrencyName.Text == "NZDINR" || m_TPComboBoxCurrencyName.Text == "GBPINR" || m_TPComboBoxCurrencyName.Text == "AUDINR" || m_TPComboBoxCurrencyName.Text == "EURINR")
                {
                    strMUSContractKey = m_TPComboBoxCurrencyName.Text.Substring(0, 3) + "USD";
                }
                else
                {
                    strMUSContractKey = "USD" + m_TPComboBoxCurrencyName.Text.Substring(0, 3);
                }

                // The key is the spot touchline's key (segment|instrument|FTCode|symbol), as ProcessMessage
                // builds it for each message, the FTCode from the spot symbol table. The 'S' prefix matches
                // the "S..." feed symbols tested in CalculateSpotRate. A symbol missing from the table gives
                // FTCode 0.
                CINTL_FOREXSpotTouchlineDetail.CreateKey((int)TickerPlant_Common.eTP_MARKETSEGMENTID.MARKET_SEGMENT_INTERNATIONAL_FOREX, (int)TickerPlant_Common.eTP_TP_INSTRUMENT_TYPE.INSTRUMENT_TYPE_SPOT,
                    Convert.ToInt32(m_objFOREXSpotSymbolAndFTCodeHashtable[strMUSContractKey]), Encoding.ASCII.GetBytes("S" + strMUSContractKey), ref strConvertedContractKey);
                if (!m_arrKeys.Contains(strConvertedContractKey))
                {
                    m_objArrayListKeyCheck = new ArrayList();
                    if (m_eventGetEventBCastRequestForms != null)
                    {
                        m_objArrayListKeyCheck = m_eventGetEventBCastRequestForms();
                    }
                    m_bCheckMaxLimit = IsHashKeyExist(strConvertedContractKey);
                    if (m_bCheckMaxLimit == true)
                    {
                        m_arrKeys.Add(strConvertedContractKey);
                        m_eventSendEventBCastRequestForms(this, strConvertedContractKey);
                        int nCounter;
                        // If no SYMBOL matches the three-letter prefix, or the table is empty, the
                        // description stays empty and the row reads " Vs India Rupee".
                        if (m_objFOREXFWDFirstSymbolDataSet.Tables.Count > 0 && m_objFOREXFWDFirstSymbolDataSet.Tables[0].Rows.Count > 0)
                        {
                            for (nCounter = 0; nCounter < m_objFOREXFWDFirstSymbolDataSet.Tables[0].Rows.Count; nCounter++)
                            {
                                if (m_TPComboBoxCurrencyName.Text.Substring(0, 3) == Convert.ToString(m_objFOREXFWDFirstSymbolDataSet.Tables[0].Rows[nCounter]["SYMBOL"]))
                                {
                                    strDescription = Convert.ToString(m_objFOREXFWDFirstSymbolDataSet.Tables[0].Rows[nCounter]["DESCRIPTION"]);
                                    break;
                                }
                            }
                        }
                        // Inserting at the row count appends the row. Only Description, Symbol and
                        // BaseContractKey are set; the price cells stay DBNull until the first
                        // computed tick.
                        DataRow dataRow = m_objDataTable.NewRow();
                        dataRow["Description"] = strDescription + " Vs India Rupee";
                        dataRow["Symbol"] = m_TPComboBoxCurrencyName.Text;
                        dataRow["BaseContractKey"] = strConvertedContractKey;
                        m_objDataTable.Rows.InsertAt(dataRow, m_objDataTable.Rows.Count);
                        m_dgvGridView.Refresh();
                    }
                    else
                    {
                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Sends every key this window subscribed, including the composite one, in a single removal
        /// request of type 1. Nothing is sent when no Apply ever succeeded.
        /// </summary>
        public void CFrmSpotRateCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_arrKeys.Count != 0)
                {
                    m_eventSendEventDelBCastForms(m_arrKeys, (short)1);
                }
            }
            catch (Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "CFrmSpotRateCalculator_FormClosing()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// Entry point for broadcast messages. It returns 0 when a message is handled or ignored
        /// and -1 after logging an exception. The segment selects the message type: an
        /// international FOREX spot touchline updates one pair's cache and row, and a contributors
        /// FOREX touchline updates the USD/INR fields and recomputes all rows. For both handled
        /// segments, the last-update text is set before the instrument and key checks, so even
        /// messages that are then ignored change it.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            int nSegmentID = 0;
            int nInstrumentType = 0;

            string strExchangeSymbol = "";
            string strConvertedContractKey = "";

            int nFTCode = 0;

            int nMsgTimeStamp = 0;

            int nRT = 0;

            System.DateTime dtTime;

            double dbBidVol = 0.0;
            double dbAskVol = 0.0;
            double dbCurrentPrice = 0.0;
            double dbNetChange = 0.0;
            double dbPercentNetChg = 0.0;
            double dbHighPrice = 0.0;
            double dbLowPrice = 0.0;
            double dbPreviousClosePrice = 0.0;

            ArrayList objvaluesArrayList = new ArrayList();

            try
            {
                nSegmentID = f_objGeneralMessage.GetSegmentId();
                nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                switch (nSegmentID)
                {
                    case (int)TickerPlant_Common.eTP_MARKETSEGMENTID.MARKET_SEGMENT_INTERNATIONAL_FOREX:
                        CTickerPlantIntlFOREXTouchline objLorvaDexIntlFOREXTouchline = (CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;

                        // Trailing null characters are removed so the symbol matches the one used
                        // when Apply built the key.
                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexIntlFOREXTouchline.m_btExchangeSymbol);

                        nFTCode = objLorvaDexIntlFOREXTouchline.m_nFTCode;
                        nRT = nFTCode;

                        nMsgTimeStamp = objLorvaDexIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                        // The format uses a 12-hour clock without AM or PM. For example, timestamp
                        // 97200 gives 02-January-1980 03:00.
                        dtTime = ConvertTimeStampToDate(nMsgTimeStamp);
                        m_strLastUpdateTime = dtTime.ToString("dd-MMMM-yyyy hh:mm");
                        if (m_strLastUpdateTime != "")
                        {
                            m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
                        }

                        if (nInstrumentType == (int)eTP_TP_INSTRUMENT_TYPE.INSTRUMENT_TYPE_SPOT)
                        {
                            // Only keys in m_arrKeys pass, so pairs never applied here are ignored
                            // even if the host delivers them to this form.
                            CINTL_FOREXSpotTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFTCode, Encoding.ASCII.GetBytes(strExchangeSymbol), ref strConvertedContractKey);
                            if (m_arrKeys.Contains(strConvertedContractKey))
                            {

                                // Raw feed integers are scaled by the message's price multiplier (a power
                                // of ten, as the FWD rate calculator reads it) before use, so later code
                                // sees only scaled doubles.
                                dbBidVol = Convert.ToDouble(objLorvaDexIntlFOREXTouchline.m_nBidRate / Math.Pow(10, objLorvaDexIntlFOREXTouchline.m_nPriceMultiplier));
                                // Worked example of the scaling: a raw bid of 11025 with
                                // multiplier 4 becomes 11025 / 10^4 = 1.1025. Math.Pow returns a
                                // double, so the division is not integer division.
                                objvaluesArrayList.Add(dbBidVol); //Add Bid Price
                                dbAskVol = Convert.ToDouble(objLorvaDexIntlFOREXTouchline.m_nAskRate / Math.Pow(10, objLorvaDexIntlFOREXTouchline.m_nPriceMultiplier));
                                objvaluesArrayList.Add(dbAskVol); //Add Ask Price
                                dbCurrentPrice = Convert.ToDouble(objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate / Math.Pow(10, objLorvaDexIntlFOREXTouchline.m_nPriceMultiplier));
                                objvaluesArrayList.Add(dbCurrentPrice); //Add Current Price
                                dbPreviousClosePrice = Convert.ToDouble(objLorvaDexIntlFOREXTouchline.m_nPreviousCloseRate / Math.Pow(10, objLorvaDexIntlFOREXTouchline.m_nPriceMultiplier));
                                objvaluesArrayList.Add(dbPreviousClosePrice); //Add Previous Close Price
                                dbNetChange = Convert.ToDouble(objLorvaDexIntlFOREXTouchline.m_nNetChange / Math.Pow(10, objLorvaDexIntlFOREXTouchline.m_nPriceMultiplier));
                                dbPercentNetChg = Convert.ToDouble(objLorvaDexIntlFOREXTouchline.m_nPercentNetChange / 100);
                                dbHighPrice = Convert.ToDouble(objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate / Math.Pow(10, objLorvaDexIntlFOREXTouchline.m_nPriceMultiplier));
                                objvaluesArrayList.Add(dbHighPrice); //Add High Price
                                dbLowPrice = Convert.ToDouble(objLorvaDexIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate / Math.Pow(10, objLorvaDexIntlFOREXTouchline.m_nPriceMultiplier));
                                objvaluesArrayList.Add(dbLowPrice); //Add Low Price

                                // The cached list is replaced on every tick, so a later USD/INR
                                // tick crosses the newest pair values.
                                if (m_objStoredValuesHashTable.ContainsKey(strConvertedContractKey))
                                {
                                    m_objStoredValuesHashTable[strConvertedContractKey] = objvaluesArrayList;
                                }
                                else
                                {
                                    m_objStoredValuesHashTable.Add(strConvertedContractKey, objvaluesArrayList);
                                }
                                // Recomputes only this pair's row from the values just scaled,
                                // using the USD/INR fields as they stand.
                                CalculateSpotRate(strExchangeSymbol, strConvertedContractKey, dbBidVol, dbAskVol, dbCurrentPrice, dbPreviousClosePrice, dbHighPrice, dbLowPrice);
                            }
                        }
                        break;
                        ////////////////Get USD/INR FOREX Rates//////////////////

                    case (int)TickerPlant_Common.eTP_MARKETSEGMENTID.MARKET_SEGMENT_TP_CONTRIBUTORS:
                        CLorvaDexTPContributorsFOREXTouchline objLorvaDexTPContributorsFOREXTouchline = (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;

                        // The contributors message carries a composite symbol, which is trimmed
                        // and used to build the key the same way Apply built the USDINRCOMP key.
                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol);

                        nFTCode = objLorvaDexTPContributorsFOREXTouchline.m_nFTCode;

                        nMsgTimeStamp = objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
                        dtTime = ConvertTimeStampToDate(nMsgTimeStamp);
                        m_strLastUpdateTime = dtTime.ToString("dd-MMMM-yyyy hh:mm");
                        if (m_strLastUpdateTime != "")
                        {
                            m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
                        }

                        if (nInstrumentType == (int)eTP_TP_INSTRUMENT_TYPE.INSTRUMENT_TYPE_FOREX)
                        {
                            CTPContributorSpotTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFTCode, Encoding.ASCII.GetBytes(strExchangeSymbol), ref strConvertedContractKey);

                            if (m_arrKeys.Contains(strConvertedContractKey))
                            {
                                // Contributor prices are scaled by multiplying by the message's
                                // m_nPriceMultiplier. The results overwrite the shared USD/INR
                                // fields that both calculators read.
                                m_dbUSDINRBidPrice = Convert.ToDouble(objLorvaDexTPContributorsFOREXTouchline.m_nBestBuyOrderPrice * objLorvaDexTPContributorsFOREXTouchline.m_nPriceMultiplier);
                                m_dbUSDINRAskPrice = Convert.ToDouble(objLorvaDexTPContributorsFOREXTouchline.m_nBestSellOrderPrice * objLorvaDexTPContributorsFOREXTouchline.m_nPriceMultiplier);
                                m_dbUSDINRCurrentPrice = Convert.ToDouble(objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice * objLorvaDexTPContributorsFOREXTouchline.m_nPriceMultiplier);
                                m_dbUSDINRNetChange = Convert.ToDouble(objLorvaDexTPContributorsFOREXTouchline.m_nNetChange * objLorvaDexTPContributorsFOREXTouchline.m_nPriceMultiplier);
                                m_dbUSDINRPercentChange = Convert.ToDouble(objLorvaDexTPContributorsFOREXTouchline.m_nPercentNetChange / 100);
                                m_dbUSDINRHigh = Convert.ToDouble(objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice * objLorvaDexTPContributorsFOREXTouchline.m_nPriceMultiplier);
                                m_dbUSDINRLow = Convert.ToDouble(objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice * objLorvaDexTPContributorsFOREXTouchline.m_nPriceMultiplier);
                                m_dbUSDINRPreviousClose = Convert.ToDouble(objLorvaDexTPContributorsFOREXTouchline.m_nPreviousCloseRate * objLorvaDexTPContributorsFOREXTouchline.m_nPriceMultiplier);

                                // Every row is recomputed because each row depends on the USD/INR
                                // values just received.
                                CalculateSpotRateOnUSDINRChange();
                            }
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", ex.Message, (short)Common.eLOGPRIORITY.Error);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Treats the timestamp as seconds after midnight on 1 January 1980. For example, 86400
        /// gives 2 January 1980 00:00. Parse uses the current culture, but "01/01/1980" reads as 1
        /// January whether day or month comes first, and no time-zone offset is applied.
        /// </summary>
        private DateTime ConvertTimeStampToDate(int f_nExpiryTimeStamp)
        {
            DateTime dtlinuxTime = DateTime.Parse("01/01/1980");
            DateTime dtConvertedTime = dtlinuxTime.AddSeconds(f_nExpiryTimeStamp);
            return dtConvertedTime;
        }
        /// <summary>
        /// Recomputes every row after a USD/INR tick by crossing each row's cached pair values with
        /// the new composite values. It uses the same formulas as CalculateSpotRate but chooses the
        /// branch by the row's INR symbol rather than the feed symbol. A row is recomputed only
        /// when its key has cached values and all twelve inputs are non-zero, which also keeps the
        /// divisions from dividing by zero. After each row, its grid row is found by key and the
        /// cells are coloured.
        /// </summary>
        private void CalculateSpotRateOnUSDINRChange()
        {
            try
            {
                // The caption changes only when the title is shown, but Tag is always refreshed so
                // re-showing the title and printing pick up the latest time.
                if (IsTitleVisible)
                {
                    this.Text = "Spot Rate Calculator " + m_strLastUpdateTime;
                }
                this.Tag = "Spot Rate Calculator " + m_strLastUpdateTime;

                double dbBidPrice = 0;
                double dbAskPrice = 0;
                double dbCurrentPrice = 0;
                double dbNetChange = 0;
                double dbPercentNetChg = 0;
                double dbHighPrice = 0;
                double dbLowPrice = 0;

                double dbEvenColumnPrevBidRate = 0;
                double dbEvenColumnPrevAskRate = 0;
                double dbEvenColumnPrevLTP = 0;
                double dbEvenColumnPrevHighRate = 0;
                double dbEvenColumnPrevLowRate = 0;

                int nRowIndex = -1;
                double dbPreviousClose;

                for (int i = 0; i < m_objDataTable.Rows.Count; i++)
                {
                    nRowIndex = -1;
                    String strConvertedContractKey = Convert.ToString(m_objDataTable.Rows[i]["BaseContractKey"]);
                    String strSymbol = Convert.ToString(m_objDataTable.Rows[i]["Symbol"]);
                    // Rows whose pair has not ticked yet have no cache entry and are skipped.
                    if (m_objStoredValuesHashTable.ContainsKey(strConvertedContractKey))
                    {
                        ArrayList objList = new ArrayList();

                        objList = (ArrayList)m_objStoredValuesHashTable[strConvertedContractKey];
                        double dbStoredBidPrice = Convert.ToDouble(objList[0]);
                        double dbStoredAskPrice = Convert.ToDouble(objList[1]);
                        double dbStoredCurrentPrice = Convert.ToDouble(objList[2]);
                        dbPreviousClose = Convert.ToDouble(objList[3]);
                        double dbStoredHighPrice = Convert.ToDouble(objList[4]);
                        double dbStoredLowPrice = Convert.ToDouble(objList[5]);

                        if (dbStoredBidPrice != 0 && dbStoredAskPrice != 0 && dbStoredCurrentPrice != 0 && dbPreviousClose != 0 && dbStoredHighPrice != 0 && dbStoredLowPrice != 0 && m_dbUSDINRBidPrice != 0 && m_dbUSDINRAskPrice != 0 && m_dbUSDINRCurrentPrice != 0 && m_dbUSDINRPreviousClose != 0 && m_dbUSDINRHigh != 0 && m_dbUSDINRLow != 0)
                        {
                            // Example for the first branch: EURINR with cached bid 1.1 and USD/INR
                            // bid 83 gives 1.1 × 83 = 91.3. Example for the second branch: JPYINR
                            // with cached USDJPY bid 150 gives 83 / 150 = 0.5533 after rounding.
                            if (strSymbol == "NZDINR" || strSymbol == "GBPINR" || strSymbol == "AUDINR" || strSymbol == "EURINR")
                            {
                                dbBidPrice = dbStoredBidPrice * m_dbUSDINRBidPrice;
                                dbAskPrice = dbStoredAskPrice * m_dbUSDINRAskPrice;
                                dbCurrentPrice = dbStoredCurrentPrice * m_dbUSDINRCurrentPrice;
                                dbPreviousClose = dbPreviousClose * m_dbUSDINRPreviousClose;
                                dbHighPrice = dbStoredHighPrice * m_dbUSDINRHigh;
                                dbLowPrice = dbStoredLowPrice * m_dbUSDINRLow;
                                // Net change is the crossed close minus the crossed previous
                                // close. For example, 91.3 and 90 give 1.3, and percent change is
                                // 1.3 × 100 / 90 = 1.4444 after rounding.
                                dbNetChange = dbCurrentPrice - dbPreviousClose;
                                dbPercentNetChg = dbNetChange * 100 / dbPreviousClose;
                            }
                            else
                            {
                                dbBidPrice = m_dbUSDINRBidPrice / dbStoredBidPrice;
                                dbAskPrice = m_dbUSDINRAskPrice / dbStoredAskPrice;
                                dbCurrentPrice = m_dbUSDINRCurrentPrice / dbStoredCurrentPrice;
                                dbPreviousClose = m_dbUSDINRPreviousClose / dbPreviousClose;
                                dbHighPrice = m_dbUSDINRHigh / dbStoredHighPrice;
                                dbLowPrice = m_dbUSDINRLow / dbStoredLowPrice;
                                dbNetChange = dbCurrentPrice - dbPreviousClose;
                                dbPercentNetChg = dbNetChange * 100 / dbPreviousClose;
                            }
                            // Rounding to four places happens before the comparison with the
                            // previous cell values, so differences smaller than that leave a
                            // cell's colour as it was.
                            dbBidPrice = Math.Round(dbBidPrice, 4);
                            dbAskPrice = Math.Round(dbAskPrice, 4);
                            dbCurrentPrice = Math.Round(dbCurrentPrice, 4);
                            dbHighPrice = Math.Round(dbHighPrice, 4);
                            dbLowPrice = Math.Round(dbLowPrice, 4);
                            dbNetChange = Math.Round(dbNetChange, 4);
                            dbPercentNetChg = Math.Round(dbPercentNetChg, 4);

                            dbEvenColumnPrevBidRate = Convert.ToDouble(m_objDataTable.Rows[i][TERMINAL_COLUMN_NBID_RATE]);
                            dbEvenColumnPrevAskRate = Convert.ToDouble(m_objDataTable.Rows[i][TERMINAL_COLUMN_NASK_RATE]);
                            dbEvenColumnPrevLTP = Convert.ToDouble(m_objDataTable.Rows[i]["LastTradedPrice"]);
                            dbEvenColumnPrevHighRate = Convert.ToDouble(m_objDataTable.Rows[i]["HighPrice"]);
                            dbEvenColumnPrevLowRate = Convert.ToDouble(m_objDataTable.Rows[i]["LowPrice"]);

                            m_objDataTable.Rows[i][TERMINAL_COLUMN_NBID_RATE] = dbBidPrice;
                            m_objDataTable.Rows[i][TERMINAL_COLUMN_NASK_RATE] = dbAskPrice;
                            m_objDataTable.Rows[i]["LastTradedPrice"] = dbCurrentPrice;
                            m_objDataTable.Rows[i]["NetChange"] = dbNetChange;
                            m_objDataTable.Rows[i]["%Change"] = dbPercentNetChg;
                            m_objDataTable.Rows[i]["HighPrice"] = dbHighPrice;
                            m_objDataTable.Rows[i]["LowPrice"] = dbLowPrice;
                        }
                    }
                    // Refresh repaints the grid with the new table values before the cell styles
                    // are set.
                    m_dgvGridView.Refresh();
                    for (int j = 0; j < m_dgvGridView.Rows.Count; j++)
                    {
                        if (Convert.ToString(m_dgvGridView.Rows[j].Cells["BaseContractKey"].Value) == strConvertedContractKey)
                        {
                            nRowIndex = j;
                            break;
                        }
                    }
                    // A rising value gets the up-tick colour and a falling one the down-tick
                    // colour; an unchanged value keeps its current colour. Net change and percent
                    // change are coloured by sign instead of against the previous value. Each
                    // column is coloured only if the current profile shows it.
                    if (nRowIndex != -1)
                    {
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                        {
                            if (dbBidPrice > dbEvenColumnPrevBidRate)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                            }
                            else if (dbBidPrice < dbEvenColumnPrevBidRate)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NASK_RATE))
                        {
                            if (dbAskPrice > dbEvenColumnPrevAskRate)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                            }
                            else if (dbAskPrice < dbEvenColumnPrevAskRate)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains("LastTradedPrice"))
                        {
                            if (dbCurrentPrice > dbEvenColumnPrevLTP)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells["LastTradedPrice"].Style.ForeColor = m_UpTickColor;
                            }
                            else if (dbCurrentPrice < dbEvenColumnPrevLTP)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells["LastTradedPrice"].Style.ForeColor = m_DownTickColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains("NetChange"))
                        {
                            if (dbNetChange > 0)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells["NetChange"].Style.ForeColor = m_UpTickColor;
                            }
                            else if (dbNetChange < 0)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells["NetChange"].Style.ForeColor = m_DownTickColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains("%Change"))
                        {
                            if (dbPercentNetChg > 0)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells["%Change"].Style.ForeColor = m_UpTickColor;
                            }
                            else if (dbPercentNetChg < 0)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells["%Change"].Style.ForeColor = m_DownTickColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains("HighPrice"))
                        {
                            if (dbHighPrice > dbEvenColumnPrevHighRate)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells["HighPrice"].Style.ForeColor = m_UpTickColor;
                            }
                            else if (dbHighPrice < dbEvenColumnPrevHighRate)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells["HighPrice"].Style.ForeColor = m_DownTickColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains("LowPrice"))
                        {
                            if (dbLowPrice > dbEvenColumnPrevLowRate)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells["LowPrice"].Style.ForeColor = m_UpTickColor;
                            }
                            else if (dbLowPrice < dbEvenColumnPrevLowRate)
                            {
                                m_dgvGridView.Rows[nRowIndex].Cells["LowPrice"].Style.ForeColor = m_DownTickColor;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "CalculateSpotRateOnUSDINRChange()", ex.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// Computes one row from a fresh spot tick and the latest USD/INR values. The feed symbols
        /// SNZDUSD, SGBPUSD, SAUDUSD and SEURUSD are multiplied by USD/INR, and any other symbol
        /// has USD/INR divided by the pair price. The previous close is converted the same way in
        /// f_dbPreviousClose, and net and percent change are derived from it. Nothing happens until
        /// all twelve inputs are non-zero, for example before the first contributors tick arrives.
        /// </summary>
        private void CalculateSpotRate(String f_strExchangeSymbol, String f_strKey, double f_dbBidPrice, double f_dbAskPrice, double f_dbCurrentPrice, double f_dbPreviousClose, double f_dbHigh, double f_dbLow)
        {
            try
            {
                // Only the caption depends on title visibility; Tag is refreshed every time so
                // printing and the Title toggle show the latest time.
                if (IsTitleVisible)
                {
                    this.Text = "Spot Rate Calculator " + m_strLastUpdateTime;
                }
                this.Tag = "Spot Rate Calculator " + m_strLastUpdateTime;
                double dbBidPrice = 0;
                double dbAskPrice = 0;
                double dbCurrentPrice = 0;
                double dbNetChange = 0;
                double dbPercentNetChg = 0;
                double dbHighPrice = 0;
                double dbLowPrice = 0;

                int nRowIndex = -1;
                int nNewRowIndex = -1;

                double dbEvenColumnPrevBidRate = 0;
                double dbEvenColumnPrevAskRate = 0;
                double dbEvenColumnPrevLTP = 0;
                double dbEvenColumnPrevHighRate = 0;
                double dbEvenColumnPrevLowRate = 0;

                if (f_dbBidPrice != 0 && f_dbAskPrice != 0 && f_dbCurrentPrice != 0 && f_dbPreviousClose != 0 && f_dbHigh != 0 && f_dbLow != 0 && m_dbUSDINRBidPrice != 0 && m_dbUSDINRAskPrice != 0 && m_dbUSDINRCurrentPrice != 0 && m_dbUSDINRPreviousClose != 0 && m_dbUSDINRHigh != 0 && m_dbUSDINRLow != 0)
                {
                    if (f_strExchangeSymbol == "SNZDUSD" || f_strExchangeSymbol == "SGBPUSD" || f_strExchangeSymbol == "SAUDUSD" || f_strExchangeSymbol == "SEURUSD")
                    {
                        dbBidPrice = f_dbBidPrice * m_dbUSDINRBidPrice;
                        dbAskPrice = f_dbAskPrice * m_dbUSDINRAskPrice;
                        dbCurrentPrice = f_dbCurrentPrice * m_dbUSDINRCurrentPrice;
                        f_dbPreviousClose = f_dbPreviousClose * m_dbUSDINRPreviousClose;
                        dbHighPrice = f_dbHigh * m_dbUSDINRHigh;
                        dbLowPrice = f_dbLow * m_dbUSDINRLow;
                        dbNetChange = dbCurrentPrice - f_dbPreviousClose;
                        dbPercentNetChg = dbNetChange * 100 / f_dbPreviousClose;
                    }
                    else
                    {
                        dbBidPrice = m_dbUSDINRBidPrice / f_dbBidPrice;
                        dbAskPrice = m_dbUSDINRAskPrice / f_dbAskPrice;
                        dbCurrentPrice = m_dbUSDINRCurrentPrice / f_dbCurrentPrice;
                        f_dbPreviousClose = m_dbUSDINRPreviousClose / f_dbPreviousClose;
                        dbHighPrice = m_dbUSDINRHigh / f_dbHigh;
                        dbLowPrice = m_dbUSDINRLow / f_dbLow;
                        dbNetChange = dbCurrentPrice - f_dbPreviousClose;
                        dbPercentNetChg = dbNetChange * 100 / f_dbPreviousClose;
                    }
                    dbBidPrice = Math.Round(dbBidPrice, 4);
                    dbAskPrice = Math.Round(dbAskPrice, 4);
                    dbCurrentPrice = Math.Round(dbCurrentPrice, 4);
                    dbHighPrice = Math.Round(dbHighPrice, 4);
                    dbLowPrice = Math.Round(dbLowPrice, 4);
                    dbNetChange = Math.Round(dbNetChange, 4);
                    dbPercentNetChg = Math.Round(dbPercentNetChg, 4);

                    // The table row is found by the hidden key; a key with no row leaves the grid
                    // unchanged.
                    for (int i = 0; i < m_objDataTable.Rows.Count; i++)
                    {
                        if (Convert.ToString(m_objDataTable.Rows[i]["BaseContractKey"]) == f_strKey)
                        {
                            nRowIndex = i;
                            break;
                        }
                    }
                    if (nRowIndex != -1)
                    {
                        // A row's first tick finds its price cells still empty (Apply leaves them so): it
                        // compares with 0.
                        dbEvenColumnPrevBidRate = Convert.ToDouble(m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NBID_RATE] as string ?? "0");
                        dbEvenColumnPrevAskRate = Convert.ToDouble(m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NASK_RATE] as string ?? "0");
                        dbEvenColumnPrevLTP = Convert.ToDouble(m_objDataTable.Rows[nRowIndex]["LastTradedPrice"] as string ?? "0");
                        dbEvenColumnPrevHighRate = Convert.ToDouble(m_objDataTable.Rows[nRowIndex]["HighPrice"] as string ?? "0");
                        dbEvenColumnPrevLowRate = Convert.ToDouble(m_objDataTable.Rows[nRowIndex]["LowPrice"] as string ?? "0");

                        // All seven computed fields are written, and the doubles become text in
                        // these string columns.
                        m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NBID_RATE] = dbBidPrice;
                        m_objDataTable.Rows[nRowIndex][TERMINAL_COLUMN_NASK_RATE] = dbAskPrice;
                        m_objDataTable.Rows[nRowIndex]["LastTradedPrice"] = dbCurrentPrice;
                        m_objDataTable.Rows[nRowIndex]["NetChange"] = dbNetChange;
                        m_objDataTable.Rows[nRowIndex]["%Change"] = dbPercentNetChg;
                        m_objDataTable.Rows[nRowIndex]["HighPrice"] = dbHighPrice;
                        m_objDataTable.Rows[nRowIndex]["LowPrice"] = dbLowPrice;

                        m_dgvGridView.Refresh();
                        // The grid row is looked up separately by its key cell, because grid row
                        // order need not match table row order.
                        for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                        {
                            if (Convert.ToString(m_dgvGridView.Rows[i].Cells["BaseContractKey"].Value) == f_strKey)
                            {
                                nNewRowIndex = i;
                                break;
                            }
                        }

                        // Same colouring rules as the USD/INR path: compare against the previous
                        // value, use the sign for net and percent change, and colour only columns
                        // the profile shows.
                        if (nNewRowIndex != -1)
                        {
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
                            {
                                if (dbBidPrice > dbEvenColumnPrevBidRate)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                else if (dbBidPrice < dbEvenColumnPrevBidRate)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells[TERMINAL_COLUMN_NBID_RATE].Style.ForeColor = m_DownTickColor;
                                }
                            }

                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NASK_RATE))
                            {
                                if (dbAskPrice > dbEvenColumnPrevAskRate)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_UpTickColor;
                                }
                                else if (dbAskPrice < dbEvenColumnPrevAskRate)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells[TERMINAL_COLUMN_NASK_RATE].Style.ForeColor = m_DownTickColor;
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("LastTradedPrice"))
                            {
                                if (dbCurrentPrice > dbEvenColumnPrevLTP)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells["LastTradedPrice"].Style.ForeColor = m_UpTickColor;
                                }
                                else if (dbCurrentPrice < dbEvenColumnPrevLTP)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells["LastTradedPrice"].Style.ForeColor = m_DownTickColor;
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("NetChange"))
                            {
                                if (dbNetChange > 0)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells["NetChange"].Style.ForeColor = m_UpTickColor;
                                }
                                else if (dbNetChange < 0)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells["NetChange"].Style.ForeColor = m_DownTickColor;
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("%Change"))
                            {
                                if (dbPercentNetChg > 0)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells["%Change"].Style.ForeColor = m_UpTickColor;
                                }
                                else if (dbPercentNetChg < 0)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells["%Change"].Style.ForeColor = m_DownTickColor;
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("HighPrice"))
                            {
                                if (dbHighPrice > dbEvenColumnPrevHighRate)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells["HighPrice"].Style.ForeColor = m_UpTickColor;
                                }
                                else if (dbHighPrice < dbEvenColumnPrevHighRate)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells["HighPrice"].Style.ForeColor = m_DownTickColor;
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("LowPrice"))
                            {
                                if (dbLowPrice > dbEvenColumnPrevLowRate)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells["LowPrice"].Style.ForeColor = m_UpTickColor;
                                }
                                else if (dbLowPrice < dbEvenColumnPrevLowRate)
                                {
                                    m_dgvGridView.Rows[nNewRowIndex].Cells["LowPrice"].Style.ForeColor = m_DownTickColor;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception v)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "CalculateSpotRate()", v.Message, (short)Common.eLOGPRIORITY.Error);
            }
        }
        /// <summary>
        /// Reports whether this window already holds the key. It returns false for an empty list
        /// and after logging an exception.
        /// </summary>
        public bool IsKeyExist(String f_strKey)
        {
            try
            {
                if (m_arrKeys.Count > 0)
                {
                    if (m_arrKeys.Contains(f_strKey))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "IsKeyExist()", ex.Message, (short)Common.eLOGPRIORITY.Error);
                return false;
            }
        }
        #region Check Maximum Limit
        /// <summary>
        /// Decides whether the host has room for one more key, using the list fetched just before
        /// the call. The result is true when fewer keys are broadcast than allowed, or when the
        /// limit is reached but the key is already among those broadcast. It is false for a new key
        /// at the limit and after any exception, such as an empty list.
        /// </summary>
        public Boolean IsHashKeyExist(String f_strKey)
        {
            try
            {
                // Slot 0 is converted through its string form, while slot 1 is unboxed directly
                // and must hold an int.
                int nNoOfRequest = Convert.ToInt32(m_objArrayListKeyCheck[0].ToString());
                int nNoKeysBroadcasted = (int)m_objArrayListKeyCheck[1];
                Hashtable hashTableKeysBroadcasted = new Hashtable();
                hashTableKeysBroadcasted = (Hashtable)m_objArrayListKeyCheck[2];
                int nNoOfAdditions = 0;
                // While the broadcast count is at most the limit minus one, any key fits, so true
                // is returned at once.
                if (nNoKeysBroadcasted > (nNoOfRequest - (int)1))
                {
                    if (!hashTableKeysBroadcasted.Contains(f_strKey))
                    {
                        nNoOfAdditions++;
                    }
                }
                else
                {
                    return true;
                }
                // Example at the limit: with a limit of 100 and 100 broadcast, a new key gives 100
                // − 101 = −1, so false, and a key already in the table gives 100 − 100 = 0, so
                // true.
                if (((int)nNoOfRequest - (nNoKeysBroadcasted + nNoOfAdditions)) >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Common.CErrorLog.WriteLog(m_strFormName, "IsHashKeyExist()", ex.Message, (short)Common.eLOGPRIORITY.Error);
                return false;
            }
        }
        #endregion
        #endregion

        #region Form Closing & Dispose
        /// <summary>
        /// Saves the size each time the context menu opens, so the Title item clicked from that
        /// menu can restore it after the caption change.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_objSavedWindowSize = this.Size;
        }
        #endregion
    }
}
