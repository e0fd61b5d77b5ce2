/*
 * Sets up a form whose grid lists equity bulk deals. The constructor applies base grid properties
 * and default volume and value filter text. SetAttributes then loads the column profile, restores
 * filter text, visual settings and the label, and fills the LTP, AND/OR and exchange combo boxes,
 * in that order. Column layout and appearance live in m_objColumnInfo and the visual-setting
 * structures; the select-fields and visual-settings dialogs edit them through callbacks that
 * rebuild or restyle the grid and can write them to XML. Export, print and preview pass the grid
 * to base-class helpers with a heading built from the title, exchange and last update time, and
 * the setup, dialog and menu methods log their exceptions through CErrorLog instead of rethrowing.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using FennoRel;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_CMOTSNews;


namespace TickerPlant_UI
{
    public partial class CFrmIntradayBlockDeals : frmUIBaseAsync
    {
        /// <summary>
        /// Severity passed to CErrorLog.WriteLog by every catch block in this class, together with
        /// m_strFormName and the name of the failing method.
        /// </summary>
        private const short ERROR_SEVERITY_MEDIUM = 3;

        /// <summary>
        /// Subscriptions go straight to the delegate m_delSendEventBCastRequest. The form keeps no handler list of its own.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt
        {
            add { m_delSendEventBCastRequest += value; }
            remove { m_delSendEventBCastRequest -= value; }
        }

        /// <summary>
        /// Subscriptions go straight to the delegate m_delSendEventDelBCastRequest, the same way as SendEventBCastRequestEvnt.
        /// </summary>
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt
        {
            add { m_delSendEventDelBCastRequest += value; }
            remove { m_delSendEventDelBCastRequest -= value; }
        }

        public string m_strFilterSymbol = "";
        private string m_strComboExchangeName = "";
        public string m_strFilterVolume = "";
        public string m_strFilterLTPLessThan = "";
        public string m_strFilterLTPMoreThan = "";
        public string m_strFilterPercentChangeLessThan = "";
        public string m_strFilterPercentChangeMoreThan = "";
        /// <summary>
        /// Appended to the end of the Excel export heading, after the exchange text.
        /// </summary>
        string m_strLastUpdateTime = "";
        double m_dFilterPercentChangeLessThan = -1000;
        double m_dFilterPercentChangeMoreThan = -1000;
        public string m_strFilterConfiguration = "";
        string m_strFilter = "";
        bool m_bAlwaysOnTopFlag = true;
        /// <summary>
        /// Used as the source name in every error log entry; GetIntraDayBlockDealsString returns
        /// the same text.
        /// </summary>
        public string m_strFormName = "CFrmIntradayBlockDeals";
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// The select-fields callback rebinds the grid to the first table of m_objDataSet, not to
        /// this field directly.
        /// </summary>
        DataTable m_objDataTable = new DataTable("BULKDEAL");
        string m_strFilterString = "";
        ToolTip m_objToolTip = new ToolTip();
        /// <summary>
        /// Shown as the window caption when the title is visible, and stored in Tag, which print
        /// and print preview use as their heading.
        /// </summary>
        string m_strTitle = "Equity - Bulk Deals";
        public string m_strSegmentID = "";
        int m_nMsgType = 1;
        string m_strViewType = "CompactChart";
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// FillExchangeComboBox calls FormAndProcessRequest only when this list holds at least one
        /// entry at that moment.
        /// </summary>
        private ArrayList m_ArrayListCheck = new ArrayList();
        ArrayList m_ArrayListRequest = new ArrayList();
        Hashtable m_objHashRequest = new Hashtable();

        public bool IsLinkIntradayBlockDeals
        {
            set { m_bIsLinkIntradayBlockDeals = value; }
            get { return m_bIsLinkIntradayBlockDeals; }
        }

        /// <summary>
        /// Returns the same text as the default m_strFormName, so callers can get the form's
        /// identifier without an instance.
        /// </summary>
        public static string GetIntraDayBlockDealsString()
        {
            return ("CFrmIntradayBlockDeals");
        }

        /// <summary>
        /// InitializeComponent runs outside the try, so its exceptions reach the caller; anything
        /// that fails after it is only logged, and the form is still built with whatever state was
        /// set before the failure.
        /// </summary>
        public CFrmIntradayBlockDeals()
        {
            InitializeComponent();

            try
            {
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                this.IsLink = true;

                // Width and height come from base-class fields; the resulting size is also kept in
                // m_objSavedWindowSize below.
                this.Size = new Size(this.m_nWidth, this.m_nHeight);

                this.m_objEventTrackerConfiguration = new CEventTrackerConfiguration();
                // Records the grid's starting Y position as laid out by InitializeComponent.
                this.m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
                this.m_objSavedWindowSize = this.Size;
                // Default volume 1 and value 500000 are the same fallbacks SetAttributes uses when
                // the Volume or Value properties are empty.
                this.m_TPTextBoxVolume.Text = Convert.ToString(1);
                this.m_TPTextBoxValue.Text = Convert.ToString(500000);
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmIntradayBlockDeals()", e.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// The order of steps matters: FillLTPComboBox reads m_nTabIndex, and FillAndOrCombo reads
        /// m_stFilterCriteria.m_nReportTypeCode, which is filled in just before those calls.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = m_strTitle;

                // The column profile is read from web settings only when none is held yet; an
                // existing profile is kept as is.
                if (this.m_objColumnInfo == null)
                {
                    this.m_objColumnInfo = new CUIColumnInfo();
                    this.ReadWebUISettings(this.Name, ref this.m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(this.m_objColumnInfo);
                this.ContextMenuStrip = this.m_ContextMenuStrip;

                // A volume of "~" is treated like an empty one and falls back to 1. Value has no
                // such check, so a "~" there is shown unchanged.
                if (this.Volume != "" && this.Volume != "~" && this.Volume != null)
                {
                    this.m_TPTextBoxVolume.Text = this.Volume;
                }
                else
                {
                    this.m_TPTextBoxVolume.Text = Convert.ToString(1);
                }

                if (this.Value != "" && this.Value != null)
                {
                    this.m_TPTextBoxValue.Text = this.Value;
                }
                else
                {
                    this.m_TPTextBoxValue.Text = Convert.ToString(500000);
                }
                // m_nFlag takes the report type code and is copied into the filter criteria below,
                // where FillAndOrCombo maps 0 to AND and 1 to OR.
                m_nFlag = this.ReportTypeCode;



                // The criteria are taken from the text boxes after the fallbacks above, so they
                // hold the values actually displayed.
                this.m_stFilterCriteria.m_strVolume = this.m_TPTextBoxVolume.Text;
                this.m_stFilterCriteria.m_strValue = this.m_TPTextBoxValue.Text;
                this.m_stFilterCriteria.m_nTabIndex = this.m_nTabIndex;
                this.m_stFilterCriteria.m_nReportTypeCode = this.m_nFlag;

                // When VisualSettings is set, the workspace copy m_objVisualSettingWorkSpace is
                // applied rather than VisualSettings itself. Otherwise settings are read from web
                // settings, applied, and also stored as the workspace copy.
                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSettings = this.m_objVisualSettingWorkSpace;
                    this.SetVisualSetting(objVisualSettings);
                }
                else
                {
                    this.m_objVisualSetting = new CVisualSettingStructure();
                    this.ReadWebVisualSettings(this.Name, ref this.m_objVisualSetting);
                    this.m_objVisualSettingWorkSpace = m_objVisualSetting;
                    this.SetVisualSetting(m_objVisualSetting);
                }

                this.SetScrollBars(this.ScrollBars);

                this.m_TxtBoxLabel.Text = this.m_strLabel;
                this.m_ToolStripMenuItemLabel.Checked = this.m_bIsLabelVisible;

                // These calls come after m_stFilterCriteria is filled; FillExchangeComboBox may
                // also form a request through FormAndProcessRequest.
                FillLTPComboBox();
                FillAndOrCombo();
                FillExchangeComboBox();

                this.m_ToolStripMenuItemHeader.Checked = this.m_bIsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = this.m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = this.m_bIsFloatWindow;

                // Sets m_bInitializeFlag to true when any selected column is the buy/sell
                // indicator column and to false otherwise, stopping at the first match. With zero
                // selected columns the loop does not run and the flag keeps its previous value.
                for (int i = 0; i < this.m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    if (Encoding.ASCII.GetString(this.m_objColumnInfo.m_objColumnAttr[i].m_btName) == CUIConstants.TERMINAL_COLUMN_BUY_SELL_INDICATOR)
                    {
                        m_bInitializeFlag = true;
                        break;
                    }
                    else
                    {
                        m_bInitializeFlag = false;
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", e.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// Opens the visual-settings dialog modally, seeded with the grid's current look from
        /// FillSettingStructure. Changes arrive through m_objVisualSettings_SetNewVisualSettings,
        /// which closes the dialog itself. A new dialog and handler are created on each click, and
        /// the dialog is disposed once ShowDialog returns.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// Applies a stored visual-settings structure. Unlike the dialog callback, it tolerates
        /// missing values: empty label colours fall back to the market-watch defaults, a null label
        /// font name or zero size gives 12-point bold Tahoma, and header colours change only when
        /// the stored colour is not empty.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font f = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = f;

                // Tick and row colours are kept in base-class fields as well as on the grid; the
                // dialog callback sets the same fields before calling GridColorChange.
                this.m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                this.m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                this.m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // Example: a structure with label font name "Arial" but m_nLblFontSize 0 still
                // gets Tahoma 12 bold, because either condition alone selects the default.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objFont = new Font("Tahoma", Convert.ToSingle("12"), FontStyle.Bold);
                    this.m_TxtBoxLabel.Font = objFont;
                }
                else
                {
                    Font objFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = objFont;
                }

                if (f_objVisualSettings.m_objColumnBackColor.IsEmpty == false)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (f_objVisualSettings.m_objColumnForeColor.IsEmpty == false)
                {

                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel is resized after the label font is set, so it takes the text
                // box's new height.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", e.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// Builds a structure from what is currently on screen rather than from stored settings, so
        /// the dialog starts from the live grid and label. As a side effect it copies the current
        /// tick colours into m_UpTickOldColor and m_DownTickOldColor. If reading fails partway, the
        /// partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();
            try
            {
                objVisualSettings.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSettings.m_strFontName = this.m_dgvGridView.Font.Name;
                // The font size is read from DefaultCellStyle.Font, while the font name and style
                // come from the grid's Font.
                objVisualSettings.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSettings.m_nFontStyle = this.m_dgvGridView.Font.Style;
                objVisualSettings.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                objVisualSettings.m_stGridColor = this.m_dgvGridView.GridColor;
                objVisualSettings.m_stColorDownTick = this.m_DownTickColor;
                objVisualSettings.m_stColorUpTick = this.m_UpTickColor;
                this.m_UpTickOldColor = m_UpTickColor;
                this.m_DownTickOldColor = m_DownTickColor;

                objVisualSettings.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettings.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                objVisualSettings.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                objVisualSettings.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                objVisualSettings.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                objVisualSettings.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                objVisualSettings.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", e.Message, ERROR_SEVERITY_MEDIUM);
            }

            return objVisualSettings;
        }

        /// <summary>
        /// Dialog callback. It applies every value unconditionally, with no fallback for empty
        /// colours or label font, then calls GridColorChange, keeps the structure as the workspace
        /// copy and closes the dialog. The settings are written to XML under the form's Name only
        /// when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                this.m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                this.m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font f = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = f;

                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;

                GridColorChange();

                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // The dialog is closed before the optional save, so a failed save is logged after
                // the dialog has already closed.
                this.m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// Clears and rebuilds all grid columns from the profile, each keyed by its ASCII-decoded
        /// m_btName. DataPropertyName uses the same name, so a column binds to the data-table
        /// column of that name. With AutoGenerateColumns off, table columns missing from the
        /// profile get no grid column.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_dgvGridView.Columns.Clear();

                this.m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Indexing by i is valid because the columns were cleared above and added in
                    // profile order, so column i is the one just added.
                    if (m_bIsSortingAllowed == false)
                    {
                        this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", e.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// First captures the grid's current layout via FillColumnProfile into m_objColumnInfo. It
        /// then opens the field picker with both the default profile for this form's Name and the
        /// current one. The chosen profile comes back through
        /// m_objFrmUISelectFields_m_eventApplySelectFields.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfoCurrent = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfoCurrent);
                this.m_objColumnInfo = objColumnInfoCurrent;

                CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref objUIColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(objUIColumnInfo, this.m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// Saves the live grid layout rather than the last applied profile: it re-reads the columns
        /// with FillColumnProfile, stores the result and writes it to XML under the form's Name,
        /// then confirms in a top-most message box.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfoCurrent = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfoCurrent);
                this.m_objColumnInfo = objColumnInfoCurrent;
                WriteXmlUISettings(this.Name, this.m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// Applies a profile chosen in the field picker. The grid is unbound first, then its
        /// columns are rebuilt, the buy/sell flag is recomputed from the new columns, and the grid
        /// is rebound to the first table of m_objDataSet when one exists.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.DataSource = null;
                this.m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(this.m_objColumnInfo);
                if (m_dgvGridView.Columns.Contains(CUIConstants.TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                {
                    m_bInitializeFlag = true;
                }
                else
                {
                    m_bInitializeFlag = false;
                }
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
                // These three columns are hidden whenever the new profile includes them.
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
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", e.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// The second heading is built by plain concatenation. For example, exchange text "A" and
        /// update time "T" give "Online Bulk Deals &gt;&gt; Equity &gt;&gt;A &gt;&gt;T".
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetExcelDataForProcess(this.m_dgvGridView, "Equity - Online Bulk Deals", "Online Bulk Deals >> Equity >>" + this.m_TPComboBoxExchange.Text + " >>" + m_strLastUpdateTime);
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// Calls Refresh before setting printer parameters. The Tag title is passed both as the
        /// title and as the extra heading, so unlike Print no exchange name appears.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                string strAdditionalString = this.Tag.ToString();
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), strAdditionalString);
                this.PrintPreview();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// Adds the selected exchange to the heading. With no selected item, SelectedItem is null
        /// and the ToString call throws; the catch logs it and nothing is printed.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string strAdditionalString = this.Tag.ToString() + " >> " + this.m_TPComboBoxExchange.SelectedItem.ToString();
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), strAdditionalString);
                this.Print();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", ex.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// Fills the exchange checklist and checks the starting selection. Returns 0 on success and
        /// -1 after logging an exception; SetAttributes does not use the result.
        /// </summary>
        private Int16 FillExchangeComboBox()
        {
            try
            {
                string m_strExchangeName = "";
                short nPreferredSegment = -1;
                // Each of segments 4, 3 and 34 is offered only when IsUserPrivilegesAllowed
                // returns 1 and IsDelayExists returns 0 for it. Segment 34 is checked with a
                // second argument of 3 instead of 1.
                if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1)
                {
                    m_strExchangeName = CCommonFunctions.GetStringForSegment(4);
                    // The item's value is the index it would take if added now. Items are appended
                    // in this order, so Value equals the item's position, which
                    // SetItemChecked(Value) below relies on. A skipped item does not shift later
                    // ones.
                    CTPCheckComboBoxItemMVT m_objCheckComboBoxItemNSE = new CTPCheckComboBoxItemMVT(m_strExchangeName, m_TPComboBoxExchange.Items.Count);
                    m_objCheckComboBoxItemNSE.Tag = m_strExchangeName;
                    // The preferred segment is recorded even when the delay check then keeps the
                    // item out of the list; the later search by name then finds no match.
                    if (m_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferredSegment = 4;
                    }
                    if (CCommonFunctions.IsDelayExists(4, 1) == 0)
                    {
                        this.m_TPComboBoxExchange.Items.Add(m_objCheckComboBoxItemNSE);
                    }
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(3, 1) == 1)
                {
                    m_strExchangeName = CCommonFunctions.GetStringForSegment(3);
                    CTPCheckComboBoxItemMVT objCheckComboBoxItemNSE = new CTPCheckComboBoxItemMVT(m_strExchangeName, m_TPComboBoxExchange.Items.Count);
                    objCheckComboBoxItemNSE.Tag = m_strExchangeName;
                    if (m_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferredSegment = 3;
                    }
                    if (CCommonFunctions.IsDelayExists(3, 1) == 0)
                    {
                        this.m_TPComboBoxExchange.Items.Add(objCheckComboBoxItemNSE);
                    }
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(34, 3) == 1)
                {
                    m_strExchangeName = CCommonFunctions.GetStringForSegment(34);
                    CTPCheckComboBoxItemMVT objCheckComboBoxItemMCX = new CTPCheckComboBoxItemMVT(m_strExchangeName, m_TPComboBoxExchange.Items.Count);
                    objCheckComboBoxItemMCX.Tag = m_strExchangeName;
                    if (m_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferredSegment = 34;
                    }
                    if (CCommonFunctions.IsDelayExists(34, 3) == 0)
                    {
                        this.m_TPComboBoxExchange.Items.Add(objCheckComboBoxItemMCX);
                    }
                }
                // On workspace load, the saved segment IDs separated by '^' decide which items are
                // checked; otherwise only the preferred exchange is checked. Example:
                // m_strSegmentID "4^34" checks the items whose names match segments 4 and 34,
                // skipping any that were not added.
                if (CheckWorkSpaceLoad)
                {
                    if (this.m_strSegmentID != "")
                    {
                        // A non-numeric part makes Convert.ToInt32 throw. The method then ends
                        // through the catch with -1, leaving later parts unchecked and skipping
                        // the title and request steps.
                        string[] arrStrSegment = m_strSegmentID.Split(new char[] { '^' });
                        foreach (String strSegment in arrStrSegment)
                        {
                            m_strExchangeName = CCommonFunctions.GetStringForSegment((Convert.ToInt32(strSegment)));
                            for (int i = 0; i < m_TPComboBoxExchange.Items.Count; i++)
                            {

                                CTPCheckComboBoxItemMVT objCheckComboBoxItemBSE = (CTPCheckComboBoxItemMVT)this.m_TPComboBoxExchange.Items[i];
                                if (m_strExchangeName == objCheckComboBoxItemBSE.Name)
                                {
                                    this.m_TPComboBoxExchange.SetItemChecked(objCheckComboBoxItemBSE.Value, true);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no saved IDs, only the first item whose name equals ExchangeName is
                        // checked.
                        for (int i = 0; i < this.m_TPComboBoxExchange.Items.Count; i++)
                        {
                            CTPCheckComboBoxItemMVT objCheckComboBoxItemBSE = (CTPCheckComboBoxItemMVT)this.m_TPComboBoxExchange.Items[i];
                            if (this.ExchangeName == objCheckComboBoxItemBSE.Name)
                            {
                                this.m_TPComboBoxExchange.SetItemChecked(objCheckComboBoxItemBSE.Value, true);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (nPreferredSegment != -1)
                    {
                        for (int i = 0; i < this.m_TPComboBoxExchange.Items.Count; i++)
                        {
                            CTPCheckComboBoxItemMVT objCheckComboBoxItemBSE = (CTPCheckComboBoxItemMVT)this.m_TPComboBoxExchange.Items[i];
                            if (m_strPreferredExchange == objCheckComboBoxItemBSE.Name)
                            {
                                this.m_TPComboBoxExchange.SetItemChecked(objCheckComboBoxItemBSE.Value, true);
                                break;
                            }
                        }
                    }
                }
                if (this.IsTitleVisible == true)
                {
                    this.Text = m_strTitle;
                }

                this.Tag = m_strTitle;

                // A request is formed here only if m_ArrayListCheck already holds entries when the
                // list is filled.
                if (m_ArrayListCheck.Count > 0)
                {
                    FormAndProcessRequest();
                }
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", e.Message, ERROR_SEVERITY_MEDIUM);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the LTP choices from scratch and selects one by m_nTabIndex: 1 gives High, 2
        /// gives Low, 3 gives the high-low entry, and any other value gives the SELECT placeholder.
        /// </summary>
        private void FillLTPComboBox()
        {
            try
            {
                this.m_TPComboBoxLTP.Items.Clear();
                this.m_TPComboBoxLTP.Items.Add(" -SELECT- ");
                this.m_TPComboBoxLTP.Items.Add("High");
                this.m_TPComboBoxLTP.Items.Add("Low");
                this.m_TPComboBoxLTP.Items.Add(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW);

                switch (this.m_nTabIndex)
                {
                    case 1:
                        this.m_TPComboBoxLTP.Text = "High";
                        break;
                    case 2:
                        this.m_TPComboBoxLTP.Text = "Low";
                        break;
                    case 3:
                        this.m_TPComboBoxLTP.Text = CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW;
                        break;
                    default:
                        this.m_TPComboBoxLTP.Text = " -SELECT- ";
                        break;
                }
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillLTPComboBox()", e.Message, ERROR_SEVERITY_MEDIUM);
            }
        }

        /// <summary>
        /// Unlike FillLTPComboBox, this appends items without clearing first. The choice comes from
        /// m_stFilterCriteria.m_nReportTypeCode, so SetAttributes must fill the criteria first. A
        /// code of 1 selects OR; 0 or any other code selects AND.
        /// </summary>
        private void FillAndOrCombo()
        {
            try
            {
                this.m_TPComboBoxAndOr.Items.Add("AND");
                this.m_TPComboBoxAndOr.Items.Add("OR");

                switch (m_stFilterCriteria.m_nReportTypeCode)
                {
                    case 0:
                        this.m_TPComboBoxAndOr.SelectedIndex = 0;
                        break;
                    case 1:
                        this.m_TPComboBoxAndOr.SelectedIndex = 1;
                        break;
                    default:
                        this.m_TPComboBoxAndOr.SelectedIndex = 0;
                        break;
                }
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillAndOrCombo()", e.Message, ERROR_SEVERITY_MEDIUM);
            }
        }
    }
}
