/*
 * Builds and loads a market-eye form whose grid is filtered through an event tracker
 * configuration, and manages how that grid and its label look. The constructor creates the
 * designer controls, sizes the form and records its default size. Load then either applies fresh
 * attributes or restores workspace state, sets the link button, resolves the volume and LTP filter
 * strings, hides helper columns, and runs FilterData only for a workspace load. For visual
 * settings, FillSettingStructure captures the current look and passes it to a modal
 * CFrmUIVisualSettings dialog, and the dialog's IntializeNewVisualSettings event calls
 * m_objVisualSettings_SetNewVisualSettings to apply the result. SetVisualSetting applies a
 * structure saved in the workspace, with defaults for empty label and header values.
 */
namespace TickerPlant_UI
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using TickerPlant_Common;
    using FennoRel;
    using TickerPlant_Global;

    public partial class CFrmProfileBasedMarketEye : frmUIBase
    {
        #region Fields
        /// <summary>
        /// Separate tracker configuration instances, kept apart by the EQ, FAO and EQIDX suffixes;
        /// each starts as a new, unconfigured object.
        /// </summary>
        private CEventTrackerConfig m_objEventTrackerConfigEQ = new CEventTrackerConfig();
        private CEventTrackerConfig m_objEventTrackerConfigFAO = new CEventTrackerConfig();
        private CEventTrackerConfig m_objEventTrackerConfigEQIDX = new CEventTrackerConfig();
        /// <summary>
        /// Load reads the volume and LTP strings on this object when restoring from a workspace,
        /// and may write fallback values back into it.
        /// </summary>
        private CEventTrackerConfiguration m_objEventTrackerConfiguration = new CEventTrackerConfiguration();
        /// <summary>
        /// Holds the dialog that is open at the moment, because
        /// m_objVisualSettings_SetNewVisualSettings closes the dialog through this field rather
        /// than through a parameter.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        #endregion

        public const string TERMINAL_FILE_NAME_EVENT_TRACKER = "CFrmProfileBasedMarketEye.cs";
        public const string TERMINAL_COLUMN_MESSAGE_CODE = "MessageCode";
        public const int TERMINAL_BCAST_EVENT_ID = 1;
        public const string TERMINAL_COLUMN_LTP_NAME = "LTP";
        public const string TERMINAL_COLUMN_PERCENT_CHANGE_NAME = "PERCENT_CHANGE";
        public const string TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME = "Expression";
        public const string TERMINAL_QUERY_MODULE_AND_SPACE = " AND ";
        /// <summary>
        /// The string "0" marks the volume filter as unset: Load skips a configured volume equal to
        /// it and falls back to it as the last default.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_STRING_ZERO = "0";
        public const string TERMINAL_QUERY_MODULE_COLON_SPACE = " : ";
        /// <summary>
        /// The string "0.00" marks the LTP filters as unset in the same way, and it is also their
        /// final default in Load.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_PRECISION_TWO = "0.00";
        public const string TERMINAL_QUERY_MODULE_PRECISION_FOUR = "0.0000";
        /// <summary>
        /// Same value as the -1000.00 initial values of the two percent-change filter doubles
        /// below.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DEFAULT = "-1000.00";
        public const int TERMINAL_QUERY_MODULE_NUMBER_ZERO = 0;

        public event m_objFilteredScripPortfolioProcess m_eventFilteredScripPortfolioProcess;
        public event m_objApplyProfile m_eventApplyProfile;
        private int m_nIndexMsgType = 2;                            //index
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        private string m_strLastUpdateTime = "";

        /// <summary>
        /// Used by Load to set the Link or Unlink tooltip on the link button; this is a different
        /// instance from the designer's m_ToolTip field.
        /// </summary>
        ToolTip m_objToolTip = new ToolTip();
        string m_strTitle = "Market EYE";
        Hashtable m_objHashTable = new Hashtable();

        private ArrayList m_objVASDeleteMessageEQ = new ArrayList();
        private ArrayList m_objVASDeleteMessageFAO = new ArrayList();
        private ArrayList m_objVASDeleteMessageEQIDX = new ArrayList();
        public ArrayList m_ArrReqFilterList = new ArrayList();

        public Hashtable m_objEventBCastHash = new Hashtable();

        //Str initialization
        private string m_strPortFolioFolderPath = "";
        private string m_strPortfolioName = "";                     //For profile manager
        public string m_strFormName = "CFrmProfileBasedMarketEye";
        DataSet m_objDataSet = new DataSet();

        private bool m_bAlwaysOnTopFlag = true;

        /// <summary>
        /// Any exception here is logged at level 1 and swallowed, so the form can still be shown
        /// with only part of this setup done.
        /// </summary>
        public CFrmProfileBasedMarketEye()
        {
            try
            {
                
                // Must run first, because every later step reads or configures m_dgvGridView and
                // other designer-created controls.
                InitializeComponent();
                                
                SetGridProperties(m_dgvGridView, false);

                SetUIChartAndMarketWatchProperties(true, true, true, true);

                // m_nWidth and m_nHeight are used as the starting size, and m_objDefaultSize records
                // that size for later restore handling.
                this.Size = new System.Drawing.Size(this.m_nWidth, this.m_nHeight);
                                
                // Records the grid's top Y position as it was after designer layout, before any
                // later resizing moves it.
                this.m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;

                this.m_objDefaultSize = this.Size;

                // Replaces the instance created by the field initializer, so each new form starts
                // with an empty configuration that Load later inspects.
                this.m_objEventTrackerConfiguration = new CEventTrackerConfiguration();

            }
            catch (Exception l_objException)
            {

                // Level 1 is the same severity used by Load and zoom-in, while the visual-settings
                // handlers log at level 3.
                CErrorLog.WriteLog(this.m_strFormName, "CFrmProfileBasedMarketEye()",
                                      l_objException.Message, 1);
            }
        }
          
        /// <summary>
        /// Plain accessor over m_strPortfolioName, with no validation.
        /// </summary>
        public string PortfolioName
        {
            get
            {
                return m_strPortfolioName;
            }
            set
            {
                m_strPortfolioName = value;
            }
        }
        /// <summary>
        /// Wraps the public field m_bIsLinkProfileBasedMarketEye, so setting either the property or
        /// the field has the same effect on how Load draws the link button.
        /// </summary>
        public bool IsLinkProfileBasedMarketEye
        {
            get
            {
                return m_bIsLinkProfileBasedMarketEye;
            }
            set
            {
                m_bIsLinkProfileBasedMarketEye = value;
            }
        }
        /// <summary>
        /// Returns the same text that m_strFormName holds by default, and needs no instance.
        /// </summary>
        public static string GetProfileBasedMarketEyeString()
        {
            return "CFrmProfileBasedMarketEye";
        }
        public bool m_bIsComingFromWorkSpace;
        /// <summary>
        /// The order matters: filter strings must be resolved before FilterData runs, and
        /// CheckWorkSpaceLoad is cleared last so every earlier step still sees whether this is a
        /// workspace load.
        /// </summary>
        private void CFrmProfileBasedMarketEye_Load(object sender, EventArgs e)
        {
            try
            {
                // Overwrites the default size recorded in the constructor with the size at load
                // time, which may differ if the size was changed between construction and showing.
                m_objDefaultSize = this.Size;

                // A fresh open calls SetAttributes. A maximized workspace load instead resets the
                // restore size and location to the defaults, so restoring returns to the default
                // bounds.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                // A linked form shows the Unlink image and tooltip, which is the action the button
                // will perform, and an unlinked form shows Link.
                if (IsLinkProfileBasedMarketEye)
                {
                    m_ButtonLinkUnlink.BackgroundImage =
                        (System.Drawing.Image)(TickerPlant_UI.Properties.Resources.Unlink);

                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");

                    // The linked event is raised only for a linked form, and only when it has
                    // subscribers; the unlinked branch raises nothing.
                    if (m_eventLinked != null)
                    {
                        m_eventLinked(this);
                    }
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage =
                        (System.Drawing.Image)(TickerPlant_UI.Properties.Resources.Link);

                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                if (CheckWorkSpaceLoad)
                {
                    // Both branches end with the check box equal to CheckedColor, so the result is
                    // simply a copy of that flag.
                    if (CheckedColor)
                    {
                        m_chkSetForeColor.Checked = CheckedColor;
                    }
                    else
                    {
                        m_chkSetForeColor.Checked = false;
                    }
                    if (m_objEventTrackerConfiguration != null)
                    {
                        // The configured volume wins unless it is null, "0", empty or "~".
                        // Otherwise the Volume property is used when it is not null, empty or "~"
                        // (here "0" is accepted) and is also written back to the configuration.
                        // Failing both, the filter becomes "0". Example: a configured "~" with
                        // Volume "500" gives a filter of "500" and updates the configuration to
                        // "500".
                        if (m_objEventTrackerConfiguration.m_strVolume != null &&
                            m_objEventTrackerConfiguration.m_strVolume != TERMINAL_QUERY_MODULE_STRING_ZERO &&
                            m_objEventTrackerConfiguration.m_strVolume != "" && m_objEventTrackerConfiguration.m_strVolume != "~")
                        {
                            m_strFilterVolume = m_objEventTrackerConfiguration.m_strVolume;
                        }
                        else if (Volume != null && Volume != "" && Volume != "~")
                        {
                            m_strFilterVolume = Volume;
                            m_objEventTrackerConfiguration.m_strVolume = Volume;
                        }
                        else
                        {
                            m_strFilterVolume = TERMINAL_QUERY_MODULE_STRING_ZERO;
                        }

                        // Same precedence as the volume: a configured value other than null,
                        // "0.00", empty or "~" is used; next comes the Value property, which is
                        // also written back; the last fallback is "0.00".
                        if (m_objEventTrackerConfiguration.m_strLTPMoreThan != null &&
                            m_objEventTrackerConfiguration.m_strLTPMoreThan != TERMINAL_QUERY_MODULE_PRECISION_TWO &&
                            m_objEventTrackerConfiguration.m_strLTPMoreThan != "" && m_objEventTrackerConfiguration.m_strLTPMoreThan != "~")
                        {
                            m_strFilterLTPMoreThan = m_objEventTrackerConfiguration.m_strLTPMoreThan;
                        }
                        else if (Value != null && Value != "" && Value != "~")
                        {
                            m_strFilterLTPMoreThan = Value;
                            m_objEventTrackerConfiguration.m_strLTPMoreThan = Value;
                        }
                        else
                        {
                            m_strFilterLTPMoreThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                        }
                        // Unlike volume and LTP-more-than, this filter has no property fallback,
                        // so an unset configured value goes straight to "0.00".
                        if (m_objEventTrackerConfiguration.m_strLTPLessThan != null &&
                            m_objEventTrackerConfiguration.m_strLTPLessThan != TERMINAL_QUERY_MODULE_PRECISION_TWO &&
                            m_objEventTrackerConfiguration.m_strLTPLessThan != "" && m_objEventTrackerConfiguration.m_strLTPLessThan != "~")
                        {
                            m_strFilterLTPLessThan = m_objEventTrackerConfiguration.m_strLTPLessThan;
                        }
                        else
                        {
                            m_strFilterLTPLessThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                        }
                    }
                }
                // Each helper column is hidden only if it exists, because indexing a missing
                // column name would throw and skip the rest of Load.
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("VASMessageCode"))
                {
                    this.m_dgvGridView.Columns["VASMessageCode"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_IS_INDEX_COLUMN))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_IS_INDEX_COLUMN].Visible = false;
                }
               
                // Only a workspace load has restored filter strings, so only then is the data
                // filtered during Load.
                if (CheckWorkSpaceLoad)
                {
                   
                    FilterData();
                }
                // Reset on every path that reaches here, so later checks of CheckWorkSpaceLoad
                // treat the form as no longer being restored.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CFrmProfileBasedMarketEye_Load()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// A new dialog is created on each click and disposed after ShowDialog returns, so the
        /// handler is attached to a fresh instance each time and handlers do not pile up.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    // Seeds the dialog with the current appearance. FillSettingStructure also
                    // snapshots the tick colors into the old-color fields at this point.
                    m_objVisualSettings.SetVisualSettings(
                        FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // Modal: the settings handler runs while the dialog is open and closes it
                    // itself, and that is what makes this call return.
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()",
                         l_objException.Message, 3);
            }

        }
        /// <summary>
        /// This method is used for setting visual settting which is saved in the workspace
        /// </summary>
        /// <param name="f_objVisualSettings">visual setting structure</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                Font l_fntFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_fntFont;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                // An empty label color in the saved structure means it was never set, so the
                // CUIConstants market-watch defaults are used instead.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                else
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                else
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

                // A null font name or a zero size is treated as a missing label font, and it is
                // replaced with Tahoma 12 in FontStyle value 1, which is Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_fntLblFont = new Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_fntLblFont;
                }
                else
                {
                    Font l_fntLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_fntLblFont;
                }

                // Header colors change only when the saved values are non-empty; otherwise the
                // grid keeps its current header colors.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                // Runs after the label font is set, so the panel takes the text box's height as it
                // is under the new font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "SetVisualSetting()", l_objException.Message,
                                      3);
            }
        }

        /// <summary>
        /// This method is used Fill Setting structure
        /// </summary>
        /// <returns>CVisualSettingStructure</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objSetting = new CVisualSettingStructure();
            try
            {
                l_objSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objSetting.m_strFontName = m_dgvGridView.Font.Name;
                // The size comes from DefaultCellStyle.Font, while the name and style come from
                // the grid's Font, so the two can describe different fonts.
                l_objSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objSetting.m_stGridColor = m_dgvGridView.GridColor;
                l_objSetting.m_stColorDownTick = m_DownTickColor;
                l_objSetting.m_stColorUpTick = m_UpTickColor;
                // Keeps the tick colors that were current when the dialog opened, before the
                // handler replaces m_UpTickColor and m_DownTickColor.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                l_objSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillSettingStructure()", l_objException.Message,
                                  3);
            }
            return l_objSetting;
        }

        /// <summary>
        /// Unlike SetVisualSetting, this applies the header colors and the label font and colors
        /// with no empty or null checks, because the dialog was seeded with complete values from
        /// FillSettingStructure.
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
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font l_fntFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_fntFont;

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // Called after all new colors are stored, so it works with the updated row and
                // tick colors.
                GridColorChange();
                // Stored for workspace use; zoom-in later updates its font size through this
                // reference.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog held in m_objVisualSettings, which ends the ShowDialog call in
                // the menu handler.
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    // Persists the settings under the form's Name only when the dialog asks for
                    // them to be saved; otherwise the change lasts only for this session.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
                

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", l_objException.Message,
                                 3);
            }
        }

        /// <summary>
        /// The size is rounded to an integer, and 2 points are added only while the result is at
        /// most 20, so the largest reachable size is 22. Example: 8.25 rounds to 8 and becomes 10,
        /// 20 becomes 22, and 21 or 22 stay unchanged.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20) //Zoom In
                {
                    m_nCurrentFont += 2;
                    // The new size is read back from DefaultCellStyle but written to the grid's
                    // Font, keeping the name and style of the grid's Font.
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Keeps the workspace settings structure in step with the zoom, but only after
                    // the visual-settings dialog has produced one.
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_btnZoomIn_Click()", l_objException.Message, 1);
            }
        }

        //Filter Val
        public string m_strFilterSymbol = "";
        /// <summary>
        /// Filled by Load from the configuration or from the Volume property, with "0" as the unset
        /// value.
        /// </summary>
        public string m_strFilterVolume = "";
        /// <summary>
        /// Defaults to "0.00" in Load when neither the configuration nor any other source supplies
        /// a value.
        /// </summary>
        public string m_strFilterLTPLessThan = "";
        /// <summary>
        /// Resolved in Load from the configuration, then from Value, then "0.00".
        /// </summary>
        public string m_strFilterLTPMoreThan = "";
        public string m_strFilterPercentChangeLessThan = "";
        public string m_strFilterPercentChangeMoreThan = "";

        /// <summary>
        /// Both percent-change bounds start at -1000.00, which is the same value as
        /// TERMINAL_QUERY_MODULE_DEFAULT.
        /// </summary>
        private double m_dFilterPercentChangeLessThan = -1000.00;
        private double m_dFilterPercentChangeMoreThan = -1000.00;

        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();

        public string m_strFilterConfiguration = "";
        public string m_strFilters;

        private double m_dOpenGap;
        /// <summary>
        /// The tick and row colors are set by both visual-settings methods and read back by
        /// FillSettingStructure when the dialog opens.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        private Color m_AlternatingForeColor;
        /// <summary>
        /// Written only by FillSettingStructure, so they hold the colors from just before the most
        /// recent dialog was opened.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;

        private CFrmUISelectFields m_objFrmUISelectFields;
        private int m_nColumnCount;
        private CFrmEventTrackerConfiguration m_objFrmEventTrackerConfiguration;
        private int m_nFilterVolume;
        private double m_dFilterLTPLessThan;
        private double m_dFilterLTPMoreThan;
        public event GetGarnoTecNameFromFTCode GetGarnoTecNameFromFTCodeEvnt;
        public event m_DelLinked m_eventLinked;
        public event m_DelUnlinked m_eventUnlinked;
        public event GetDelEventExpiryListForNearNextFar GetEventExpiryListForNearNextFar;
        string l_strFilter = "";
        bool m_bInitializeFlag = false;
        #region Variables
        private IContainer components;
        private int m_nSegmentID = 0;
        /// <summary>
        /// Public, and backs the IsLinkProfileBasedMarketEye property.
        /// </summary>
        public bool m_bIsLinkProfileBasedMarketEye;
        /// <summary>
        /// Reused by zoom-in to hold the grid font size rounded to an integer.
        /// </summary>
        private int m_nCurrentFont;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;
        /// <summary>
        /// Only the last variable has an explicit initializer, but as fields all three start false.
        /// </summary>
        bool m_bDelayForNSEEq, m_bDelayForBSE, m_bDelayForMCXSXEQ = false;
        private Panel m_PanelHeader;
        private Panel m_PanelGridView;
        private ContextMenuStrip m_ContextMenuStrip;
        bool m_bStartStopProfileMarketEye = false;

        #endregion
        #region Events


        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
        #endregion

        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private Button m_BtnClear;
        private 
            Button m_BtnConfiguration;
        /// <summary>
        /// The grid whose colors, fonts and helper-column visibility the methods above manage.
        /// </summary>
        private DataGridViewControl m_dgvGridView;        
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private CheckBox m_checkBoxAlwaysOnTop;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private ToolStripMenuItem configurationToolStripMenuItem;
        private Panel m_PanelLabel;
        private Panel m_PanelBody;
        /// <summary>
        /// The label whose colors and font the visual settings control; m_PanelLabel is resized to
        /// its height after each change.
        /// </summary>
        private TextBox m_TxtBoxLabel;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private ToolStripMenuItem m_contextMenuAlwaysOnTop;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private CTickerPlantComboBox m_ComboBoxProfiles;
        private Button m_BtnApply;
        /// <summary>
        /// Its image and tooltip are switched in Load according to the link state.
        /// </summary>
        private CTickerPlantButton m_ButtonLinkUnlink;
        private ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private ToolStripMenuItem m_ToolStripMenuItemPortfolioSetting;
        private ToolStripMenuItem m_ToolStripMenuItemScripPortfolio;
        private ToolStripMenuItem m_ToolStripMenuItemPredefinedPortfolio;
        private CTickerPlantCheckComboBoxMVT m_TPComboBoxFilter;
        private ToolTip m_ToolTip;
        private CTickerPlantButton m_BtnStart;
        private CTickerPlantButton m_BtnStop;
        private CTickerPlantButton m_BtnConfig;
        /// <summary>
        /// Load copies CheckedColor into this check box on a workspace load.
        /// </summary>
        private CheckBox m_chkSetForeColor;
        #region Function Pointer
        /// <summary>
        /// All eight flags start false.
        /// </summary>
        bool m_bAll = false;
        bool m_bOnlyLTPGreater = false;
        bool m_bOnlyLTPLesser = false;
        bool m_bOnlyVolGreater = false;
        bool m_bVolLTPGreater = false;
        bool m_bVolLTPLesser = false;
        bool m_bBothLTP = false;
        bool m_bNone = false;
        #endregion Function Pointer

    }
}
