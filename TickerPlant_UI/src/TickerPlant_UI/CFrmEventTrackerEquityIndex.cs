/*
 * Shows live event alerts for equity indices on a single market segment, picked in the combo box.
 * Picking a segment clears the rows and removes every active subscription through DeleteRequest.
 * RequestData then subscribes the message codes that the enabled event flags in
 * m_objEventTrackerConfig call for, by raising SendEventBCastRequestEvnt; m_objHashTable records
 * each subscription as "segment|instrument|code". Incoming messages reach ProcessMessage, which
 * passes on only subscribed codes for the current segment that clear the delay, gap and price
 * checks. Each accepted alert becomes a row inserted at the top of the DataTable bound to the
 * grid, kept to about 100 rows and coloured by its message code. SetAttributes has to run before
 * the first combo selection, because that selection subscribes using the configuration that
 * SetAttributes loads.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;
using System.Xml.Serialization;
using TickerPlant_MCX_SE;

#endregion

namespace TickerPlant_UI
{
    /// <summary>
    /// This form is used to display Event Tracker for Market Eye Equity Index.
    /// </summary>
    public partial class CFrmEventTrackerEquityIndex : frmUIBase
    {
        #region Fields
        /// <summary>
        /// Event flags and gap thresholds. RequestData reads the flags to choose which message
        /// codes to subscribe. ProcessMessage reads them to check that at least one event is
        /// enabled, and reads the thresholds to test each gap. The config dialog's apply handler
        /// replaces the whole object. SetAttributes loads it from the workspace copy or from saved
        /// settings.
        /// </summary>
        private CEventTrackerConfig m_objEventTrackerConfig = new CEventTrackerConfig();
        public CEventTrackerConfiguration m_objEventTrackerConfiguration = new CEventTrackerConfiguration(); // public: the main program restores it from a saved worksheet (046, CMDITerminalApp.SetUIFormAttributes.cs)
        /// <summary>
        /// Kept in a field rather than a local, so the apply callback can close this dialog while
        /// its ShowDialog call is still running.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Preferred segment name. FillExchangeComboBox compares it with each allowed segment name
        /// and selects it when it matches and no workspace exchange name is set.
        /// </summary>
        private string m_strPreferredExchange = "";
        private Size m_objResizeSize;        // the size before a maximise/float, put back after it
        private Point m_objFloatLocation;    // the MDI position before the window floats
        #endregion

        #region Constants

        /// <summary>
        /// This is the file name for this module.
        /// </summary>
        public const string TERMINAL_FILE_NAME_EVENT_TRACKER_EQUITY_INDEX = "CFrmEventTrackerEquityIndex.cs";

        /// <summary>
        /// This is the message code column name.
        /// </summary>
        public const string TERMINAL_COLUMN_MESSAGE_CODE = "MessageCode";

        /// <summary>
        /// This is the broadcast event id.
        /// </summary>
        public const int TERMINAL_BCAST_EVENT_ID = 1;

        /// <summary>
        /// This is the last traded price column name.
        /// </summary>
        public const string TERMINAL_COLUMN_LTP_NAME = "LTP";

        /// <summary>
        /// This is the percentage change column name.
        /// </summary>
        public const string TERMINAL_COLUMN_PERCENT_CHANGE_NAME = "PERCENT_CHANGE";

        /// <summary>
        /// This is the expression span column name.
        /// </summary>
        public const string TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME = "Expression";

        /// <summary>
        /// This is used to denote a string - 'and'.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_AND_SPACE = " AND ";

        /// <summary>
        /// This is used to denote a string - '0'.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_STRING_ZERO = "0";

        /// <summary>
        /// This is used to denote a string - ':'.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_COLON_SPACE = " : ";

        /// <summary>
        /// This is the string to display a precision of 2.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_PRECISION_TWO = "0.00";

        /// <summary>
        /// This is the string to display a precision of 4.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_PRECISION_FOUR = "0.0000";

        /// <summary>
        /// This is the default text, if new data arrives.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DEFAULT = "-1000.00";

        /// <summary>
        /// This is the numeric value for 0.
        /// </summary>
        public const int TERMINAL_QUERY_MODULE_NUMBER_ZERO = 0;

        #endregion

        #region Events

        /// <summary>
        /// Event for sending broadcast request.
        /// </summary>
        /// <param name="f_nSegmentId">Segment Id.</param>
        /// <param name="f_nInstrumentType">Instrument type.</param>
        /// <param name="f_nVASMessageType">Message code.</param>
        /// <param name="f_nEventID">Event id.</param>
        public delegate void SendEventBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID);
        /// <summary>
        /// Raised by RequestData once for each "segment|instrument|code" key it adds to
        /// m_objHashTable. RequestData invokes it without a null check, so a handler must be
        /// attached before the first segment is selected.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt;

        /// <summary>
        /// Event for sending delete request.
        /// </summary>
        /// <param name="f_nSegmentId">Segment Id.</param>
        /// <param name="f_nInstrumentType">Instrument type.</param>
        /// <param name="f_nVASMessageType">Message code.</param>
        /// <param name="f_nEventID">Event id.</param>
        public delegate void SendEventDelBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventID);
        /// <summary>
        /// Raised by RequestData for codes on the delete list, and by DeleteRequest for every key
        /// in the subscription table. Each call matches one key that has just been removed from
        /// m_objHashTable.
        /// </summary>
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;

        /// <summary>
        /// Event for getting the BSE index name from the FT code.
        /// </summary>
        /// <param name="FTCode">FT code of the index.</param>
        /// <param name="f_strIndexName">Index name.</param>
        public delegate void GetGarnoTecNameFromFTCode(int FTCode, ref string f_strIndexName);
        /// <summary>
        /// Raised only by ProcessMessage, for segment 3 rows with a non-zero FT code. The handler
        /// can replace the decoded index name through the ref argument before the name is written
        /// into the row.
        /// </summary>
        public event GetGarnoTecNameFromFTCode GetGarnoTecNameFromFTCodeEvnt;

        #endregion

        #region Properties

        /// <summary>
        /// This property is used to set/return the link info for this form.
        /// </summary>
        public bool IsLinkEventTrackerEquityIndex
        {
            // Returns the same field that the link button and the context menu toggle.
            get
            {
                return m_bIsLinkEventTrackerEquityIndex;
            }
            // Only stores the flag. The link button handler attaches or detaches the link events
            // itself, so setting this property alone does not change event wiring.
            set
            {
                m_bIsLinkEventTrackerEquityIndex = value;
            }
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// This will return the name of this form.
        /// </summary>
        /// <returns>Form name.</returns>
        public static string GetEventTrackerEquityIndexString()
        {
            // Returns the same text as m_strFormName, for callers that have no form instance.
            return "CFrmEventTrackerEquityIndex";
        }

        /// <summary>
        /// Price-filter modes. FilterData or the configuration apply handler sets at most one of
        /// the four. ProcessMessage checks the first three in order. When none of those three is
        /// set, as at start-up, every row that passes the gap test is inserted without a price
        /// check.
        /// </summary>
        private System.Boolean m_bAll;
        private System.Boolean m_bOnlyLTPGreater;
        private System.Boolean m_bOnlyLTPLesser;
        private System.Boolean m_bNone;

        /// <summary>
        /// This is the segment id currently subscribed.
        /// </summary>
        private int m_nSegmentID;

        /// <summary>
        /// Integer font size shared by the zoom handlers. It is recomputed from the grid's cell
        /// font on every click, so it never drifts from what is shown.
        /// </summary>
        private Int32 m_nCurrentFont;
        /// <summary>
        /// Open gap of the message being processed, in display units. It is reset to 0 for each
        /// subscribed message, so a message with no gap counts as having none.
        /// </summary>
        private double m_dOpenGap;
        private int m_nRowIndex;
        private int m_nColumnIndex;
        /// <summary>
        /// Combo text captured when the segment was subscribed. Every new row's exchange column and
        /// the title use it, so rows keep one name until the segment changes again.
        /// </summary>
        private string m_strComboExchangeName = "";
        /// <summary>
        /// Formatted timestamp of the latest row built, shown in the title, Tag and Excel header.
        /// It stays empty until the first such row arrives.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Active subscriptions. Key and value are both the same "segment|instrument|code" string.
        /// RequestData adds and removes entries, and DeleteRequest empties the table.
        /// ProcessMessage ignores any message whose key is missing here.
        /// </summary>
        private Hashtable m_objHashTable = new Hashtable();

        /// <summary>
        /// This arraylist for the configuration.
        /// </summary>
        private ArrayList m_objVASDeleteMessage = new ArrayList();

        /// <summary>
        /// This is used to store Form name.
        /// </summary>
        public string m_strFormName = "CFrmEventTrackerEquityIndex";

        /// <summary>
        /// This is used to stare dataset.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();

        /// <summary>
        /// Tick and row colours copied from the visual settings. ColorText, SetGridColor and
        /// GridColorChange paint cell fore colours from these.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        private Color m_AlternatingForeColor;
        /// <summary>
        /// Tick colours as they were when the visual settings dialog opened. GridColorChange finds
        /// cells still painted with these and moves them to the new tick colours.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        private string m_strFilterString = "";

        /// <summary>
        /// When true, ProcessMessage moves the current cell to row 0 after each row it builds, so
        /// the grid stays scrolled to the newest alert. The hidden header checkbox toggles it.
        /// </summary>
        private bool m_bAlwaysOnTopFlag = true;

        /// <summary>
        /// This is form instance of frmUISelectField.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// This is form instance of the filter configuration.
        /// </summary>
        private CFrmEventTrackerConfiguration m_objFrmEventTrackerConfiguration;

        /// <summary>
        /// This is used for intializing the data.
        /// </summary>
        private bool m_bInitializeFlag = false;

        /// <summary>
        /// This member variable used to store column count.
        /// </summary>
        private int m_nColumnCount;

        /// <summary>
        /// This is a string variable which saves the 'All' for 'Symbols'.
        /// </summary>
        public string m_strFilterSymbol = "";

        /// <summary>
        /// This is a string variable which saves Volume Value for 'Symbols'.
        /// </summary>
        public string m_strFilterVolume = "";

        /// <summary>
        /// This is a string variable which saves the LTP Less than value for 'Symbols'.
        /// </summary>
        public string m_strFilterLTPLessThan = "";

        /// <summary>
        /// This is a string variable which saves the LTP More than value for 'Symbols'.
        /// </summary>
        public string m_strFilterLTPMoreThan = "";

        /// <summary>
        /// This is a string variable which saves the Percent Change Less Than value for 'Symbol'.
        /// </summary>
        public string m_strFilterPercentChangeLessThan = "";

        /// <summary>
        /// This is a string variable which saves the Percentage Change more than value for 'Symbol'.
        /// </summary>
        public string m_strFilterPercentChangeMoreThan = "";

        /// <summary>
        /// Filter for the EventTracker Configuration.
        /// </summary>
        public string m_strFilterConfiguration = "";

        private string l_strFilter = "";
        /// <summary>
        /// Chart request type and view name, passed unchanged to the chart event by the Chart menu
        /// handler.
        /// </summary>
        private int m_nMsgType = 2;
        private string m_strViewType = "CompactChart";

        /// <summary>
        /// This is an ArrayList of String.
        /// It stores the values for all puids.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();

        /// <summary>
        /// Last key list rewritten by InsertMsgCode, with a message code in third position.
        /// </summary>
        private ArrayList m_objArrayKeyCollection = new ArrayList();

        /// <summary>
        /// ToolTip instance created.
        /// </summary>
        private ToolTip m_objToolTip = new ToolTip();

        /// <summary>
        /// This variable is used hold the number of filter.
        /// </summary>
        private int m_nFilterVolume;

        /// <summary>
        /// This variable is used hold the number of filter.
        /// </summary>
        private double m_dFilterLTPLessThan;

        /// <summary>
        /// This variable is used hold the number of filter.
        /// </summary>
        private double m_dFilterLTPMoreThan;

        /// <summary>
        /// Prefix for the form Text and Tag. The combo name and, after data arrives, a last-update
        /// suffix are appended to it.
        /// </summary>
        private string m_strTitle = "Market EYE Equity - ";


        private int m_nSelectedRowIndex;
        private Size l_ObjRestoreSize;
        /// <summary>
        /// Location put back, together with the base restore size, when the form leaves the
        /// maximised state.
        /// </summary>
        private Point m_objLocation;

        /// <summary>
        /// Link status of CEventTractEquityIndex.
        /// </summary>
        public bool m_bIsLinkEventTrackerEquityIndex;

        /// <summary>
        /// Stop Equity Price.
        /// </summary>
        private bool m_bStopTrackerEquityIndex;

        #endregion

        /// <summary>
        /// This is the constructor used for intializing the memory and other classes.
        /// </summary>
        public CFrmEventTrackerEquityIndex()
        {
            try
            {
				// Has to run first, because the grid setup below uses the controls created here.
				InitializeComponent();

                //This method is to set the Grid Properties
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, false, false);

                IsLink = true;
                // Starting size comes from the base class dimension fields.
                Size = new Size(m_nWidth, m_nHeight);
                // Records the grid's designer Y position in a base field before any header panel
                // toggling moves it.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // Baseline size that the Title toggle restores until the context menu or Load
                // takes a newer snapshot.
                m_objResizeSize = Size;
                // Replaces the instance from the field initializer. A workspace restore can
                // overwrite this public field again before Load reads it.
                m_objEventTrackerConfiguration = new CEventTrackerConfiguration();
            }
            catch (Exception l_objEx)
            {
                // Construction errors are only logged, so the form may open with part of its setup
                // missing.
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "CFrmEventTrackerEquityIndex()", l_objEx.Message, 1);
            }

        }

        //This method is used when Form load.
        private void CFrmEventTrackerEquityIndex_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Taken again at load, because a workspace restore or MDI layout may have changed
                // the size since construction.
                m_objResizeSize = Size;

                // CHanges done in workspace CR : 29025.
                if (CheckWorkSpaceLoad == false)
                {
                    // A fresh window builds its table, columns, settings and subscription here. A
                    // workspace restore skips this call.
                    SetAttributes();
                }
                else
                {
                    // A window restored maximised has no usable normal size of its own, so restore
                    // size and location are taken from the base defaults.
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                // The button image shows the action available. A linked form shows the Unlink
                // image and attaches the link events now.
                if (IsLinkEventTrackerEquityIndex)
                {
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");

                    //Attaches the link events.
                    AttachLinkEvent(this);
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }

                if (CheckWorkSpaceLoad)
                {
                    if (CheckedColor)
                    {
                        // Setting Checked raises CheckedChanged, which repaints tick colours and
                        // records the colour flag in the filter criteria.
                        m_chkSetForeColor.Checked = CheckedColor;
                    }
                    else
                    {
                        m_chkSetForeColor.Checked = false;
                    }

                    if (m_objEventTrackerConfiguration != null)
                    {
                        // Volume falls back in steps. "0", empty, null and "~" count as unset.
                        // With a saved value of "~" and a Volume property of "500", the filter
                        // becomes "500" and is written back into the configuration.
                        if (m_objEventTrackerConfiguration.m_strVolume != null && m_objEventTrackerConfiguration.m_strVolume != TERMINAL_QUERY_MODULE_STRING_ZERO && m_objEventTrackerConfiguration.m_strVolume != "" && m_objEventTrackerConfiguration.m_strVolume != "~")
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
                            m_objEventTrackerConfiguration.m_strVolume = TERMINAL_QUERY_MODULE_STRING_ZERO;
                        }

                        // LTP lower bound, using the same fallback as volume. Here "0.00" is the
                        // unset value and the Value property is the second source.
                        if (m_objEventTrackerConfiguration.m_strLTPMoreThan != null && m_objEventTrackerConfiguration.m_strLTPMoreThan != TERMINAL_QUERY_MODULE_PRECISION_TWO && m_objEventTrackerConfiguration.m_strLTPMoreThan != "" && m_objEventTrackerConfiguration.m_strLTPMoreThan != "~")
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
                            m_objEventTrackerConfiguration.m_strLTPMoreThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                        }

                        // The LTP upper bound has no property fallback. An unset value goes
                        // straight to "0.00", which FilterData reads as no upper bound.
                        if (m_objEventTrackerConfiguration.m_strLTPLessThan != null && m_objEventTrackerConfiguration.m_strLTPLessThan != TERMINAL_QUERY_MODULE_PRECISION_TWO && m_objEventTrackerConfiguration.m_strLTPLessThan != "" && m_objEventTrackerConfiguration.m_strLTPLessThan != "~")
                        {
                            m_strFilterLTPLessThan = m_objEventTrackerConfiguration.m_strLTPLessThan;
                        }
                        else
                        {
                            m_strFilterLTPLessThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                            m_objEventTrackerConfiguration.m_strLTPLessThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                        }

                    }
                }


                // Helper columns hold chart and export data. They appear in the grid only if the
                // column profile lists them, and are hidden when present.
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

                //CR : 29035 : Client side : VAS Event Tracker : VAS key should not be displayed : Start.
                if (m_dgvGridView.Columns.Contains("VASMessageCode"))
                {
                    m_dgvGridView.Columns["VASMessageCode"].Visible = false;
                }
                //CR : 29035 : Client side : VAS Event Tracker : VAS key should not be displayed : End.


                if (CheckWorkSpaceLoad)
                {
                    // Converts the restored filter strings to numbers and picks the price-filter
                    // mode. A fresh form keeps every mode flag false and inserts rows unfiltered.
                    FilterData();
                }
                // Cleared so the workspace-only branches above run just on this first load.
                CheckWorkSpaceLoad = false;

            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "CFrmEventTrackerEquityIndex_Load()", l_objEx.Message, 1);
            }

        }

        /// <summary>
        /// This method is used Set all the required proerties first time.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Base title text. The Title toggle and print headers read Tag, and later code
                // adds the segment name and last-update time to it.
                this.Tag = "Market EYE - Equity Index";
                // Empties the rows of any table already in the set before the new table is added.
                m_objDataSet.Clear();
                DataTable l_objDataTable = new DataTable();
                // Columns added by name alone are string-typed, so prices and percentages are
                // stored as formatted text. ProcessMessage converts them back for the price
                // filter.
                l_objDataTable.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL);
                l_objDataTable.Columns.Add(TERMINAL_COLUMN_SMESSAGE);
                l_objDataTable.Columns.Add("sIndexName");
                l_objDataTable.Columns.Add("nClosePrice");
                l_objDataTable.Columns.Add("PercentChange");
                // Holds the numeric message code as text. SetGridColor parses it to pick each
                // row's tick colour.
                l_objDataTable.Columns.Add(TERMINAL_COLUMN_MESSAGE_CODE);
                // Composite instrument key used by Export To MarketWatch and Chart. It is never
                // shown, because Load hides the column.
                l_objDataTable.Columns.Add("Key");
                l_objDataTable.Columns.Add("SymbolForChart");
                l_objDataTable.Columns.Add("SeriesForChart");
                l_objDataTable.Columns.Add("dtDateTime");

                m_objDataSet.Tables.Add(l_objDataTable);
                // The saved column profile is read only once. Later calls reuse the profile
                // already held in memory.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                // Unbinding first stops the grid from binding against columns that the profile
                // rebuild is about to remove.
                m_dgvGridView.DataSource = null;
                // Rebuilds the grid columns from the profile while no data source is attached.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                ContextMenuStrip = m_ContextMenuStrip;

                // A restored form applies its workspace visual settings. Otherwise the saved
                // settings are read and stored in the workspace field, so the zoom and label focus
                // handlers have a non-null object to update.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting; //CR#28939 : Client Side : Visual Settings are not saved.
                    SetVisualSetting(m_objVisualSetting);
                }

                if (EventTrackerConfig != null)
                {
                    // Reuses the workspace configuration object itself, so later edits through
                    // this field also change the workspace copy.
                    m_objEventTrackerConfig = m_objEventTrackerConfigWorkSpace; //CR#29025
                }
                else
                {
                    m_objEventTrackerConfig = new CEventTrackerConfig();
                    // Without a workspace copy, reads the saved event configuration and keeps it
                    // as the workspace copy too.
                    ReadEventTrackerConfigSettings(this.Name, ref m_objEventTrackerConfig);
                    m_objEventTrackerConfigWorkSpace = m_objEventTrackerConfig; //CR#29025
                }

                // Has to come after the configuration is loaded. Selecting a combo item raises
                // SelectedIndexChanged, which calls RequestData and reads m_objEventTrackerConfig.
                FillExchangeComboBox();

                // Each Checked assignment raises its CheckedChanged handler, which applies the
                // saved header, title and float state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // Applies and stores the scroll bar mode and ticks the matching menu entry.
                SetScrollBars(ScrollBars);
                // Shows the saved label. The TextChanged handler copies it straight back into the
                // base field.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "SetAttributes()", l_objEx.Message, 1);
            }

        }

        /// <summary>
        /// This method is used to fill comboboxes.
        /// </summary>
        /// <returns></returns>
        private short FillExchangeComboBox()
        {
            try
            {
                // -1 means no allowed segment matched the preferred name.
                short l_nSegmentID = -1;
                string l_strExchangeName;

                //Filling the exchanges in the combo box depending on the privileges allocated to the user
                // NSE equity.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 1))
                {
                    // Segment 4, instrument type 1, added only if the user's privileges allow it.
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment(4);

                    // A segment with a delayed feed is left out of the list, yet it can still set
                    // the preferred id below.
                    if (CCommonFunctions.IsDelayExists(4, 1) == 0)
                        m_TPComboBoxExchange.Items.Add(l_strExchangeName);

                    // A later match overwrites an earlier one. If several names matched, the last
                    // segment checked would win.
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentID = 4;
                    }
                }
                // BSE equity.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(3, 1))
                {
                    // Segment 3, instrument type 1, handled the same way as segment 4.
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment(3);

                    if (CCommonFunctions.IsDelayExists(3, 1) == 0)
                        m_TPComboBoxExchange.Items.Add(l_strExchangeName);

                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentID = 3;
                    }
                }

                // MCX-SX index.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(34, 3))
                {
                    // Segment 34 uses instrument type 3, unlike the other two segments.
                    l_strExchangeName = CCommonFunctions.GetStringForSegment(34);
                    if (CCommonFunctions.IsDelayExists(34, 3) == 0)
                        m_TPComboBoxExchange.Items.Add(l_strExchangeName);

                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentID = 34;
                    }

                }


                // Selection priority: the workspace exchange name first, then the first item when
                // no preferred segment matched, then the first item when the preferred name is
                // empty, and the preferred name last. Setting the selection raises
                // SelectedIndexChanged, and that handler subscribes the segment.
                if (ExchangeName != "" && ExchangeName != null)
                {
                    // On a drop-down list, setting Text selects the item with that text.
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else if (l_nSegmentID == -1)
                {
                    // With no allowed segment the list is empty. Nothing gets selected, so no
                    // subscription is made.
                    if (m_TPComboBoxExchange.Items.Count != 0)
                        m_TPComboBoxExchange.SelectedIndex = 0;
                }

                else if (m_strPreferredExchange.CompareTo("") == 0)
                {
                    if (m_TPComboBoxExchange.Items.Count != 0)
                        m_TPComboBoxExchange.SelectedIndex = 0;
                }

                else
                {
                    m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }

            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "FillExchangeComboBox()", l_objEx.Message, 1);
                // Returns -1 on failure and 0 on success. SetAttributes ignores the result.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method is a handler for Visual setting menu strip. 
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // A new dialog is built on each click and disposed after it closes.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    // Besides filling the dialog, FillSettingStructure caches the current tick
                    // colours that GridColorChange later replaces.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    //Eventhandler for applying the changed visual setting.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // Modal. The apply callback runs inside this call and closes the dialog
                    // itself.
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }

            catch (Exception l_objExecp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", l_objExecp.Message, 3);
            }
        }

        /// <summary>
        /// This method is a private method used to set the property for the grid. 
        /// </summary>
        /// <param name="f_objVisualSettings">CVisaualStructure.</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                // Even and odd rows share one fore colour. Only their back colours differ.
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background uses the even-row colour, so the empty area below the rows
                // matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;

                // Stored for ColorText and SetGridColor, which paint new and existing rows.
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;

                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                // A label colour left empty falls back to the shared default label colour.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A missing label font name or a zero size falls back to Tahoma 12 bold. A
                // FontStyle value of 1 is Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font font = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)(Convert.ToInt32("1")));
                    m_TxtBoxLabel.Font = font;
                }
                else
                {
                    Font font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = font;
                }

                // Header colours change only when set. An empty colour leaves the current header
                // style as it is.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The textbox height follows its font, and the label panel is sized to fit it.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }

            catch (Exception l_objExecp)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", l_objExecp.Message, 3);
            }
        }

        //This method is used to extract all the visual
        //setting information from the grid and put them in
        // an visual setting structure m_objVisualSetting.
        /// <summary>
        /// This method is used to fill Grid view details to Visual Setting Structure. 
        /// </summary>
        /// <returns>Visual Setting Structure.</returns>
        private CVisualSettingStructure FillSettingStructure()
        {

            // Created outside the try, so a partly filled structure is still returned if reading a
            // property fails.
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();
            try
            {
                l_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                // Size comes from the cell style font, while name and style come from the grid
                // font. The zoom handlers change only the grid font.
                l_objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                //Set Colors and Font for the GridView
                l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;

                l_objVisualSetting.m_stColorDownTick = m_DownTickColor;
                l_objVisualSetting.m_stColorUpTick = m_UpTickColor;
                //update the old color also : CR 30013
                m_UpTickOldColor = m_UpTickColor;
                // Caches the current tick colours at the moment the dialog opens. GridColorChange
                // compares cells against these to find the ones it must repaint.
                m_DownTickOldColor = m_DownTickColor;

                l_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                //Set color & Font the label in the event tracker.
                l_objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                // The label font is captured too, so the dialog can edit it and give it back.
                l_objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }

            catch (Exception l_objExecp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", l_objExecp.Message, 3);
            }
            return l_objVisualSetting;
        }

        /// <summary>
        /// This method is used for applying the visual settings.
        /// </summary>
        /// <param name="f_objVisualSettings">Visual Setting Structure.</param>
        /// <param name="f_bSave">Whether the settings are to be saved.</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Applies the edited settings in the same way as SetVisualSetting, but with no
                // empty-value fallbacks.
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

                // Header colours are applied here even when empty, unlike in SetVisualSetting.
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor; //  column headers  color
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                // Uses the label font exactly as returned. Fallbacks apply only when settings are
                // first loaded.
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // Has to run after m_UpTickColor and m_DownTickColor take their new values. Cells
                // painted in the cached old colours are moved to the new ones.
                GridColorChange();
                // Kept as the workspace copy so a workspace save picks up the change. The zoom
                // handlers and label focus handler also read it.
                m_objVisualSettingWorkSpace = f_objVisualSettings; //CR 29025
                // Closes the dialog from inside its own callback, which lets the pending
                // ShowDialog call return.
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    // Persists the settings only when the dialog asked to save, not just to apply.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }

            catch (Exception l_objExecp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", l_objExecp.Message, 3);
            }
        }


        /// <summary>
        /// This method is a UI event for increasing font size.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_btnZoomIn_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Brings the window to the front first, so the grid being zoomed is the visible
                // one.
                BringToFront(); //CR#31557
                // Rounds the float size. For example, 8.25 becomes 8.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Grows in steps of 2 while the size is at most 20, so 22 is the largest reachable
                // size. A size of 20 becomes 22, while 21 stays at 21.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Keeps the workspace settings in step with the zoom, so a saved workspace
                    // reopens at this size.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_btnZoomIn_Click()", l_objEx.Message, 1);
            }
        }


        /// <summary>
        /// This method is a UI event for decreasing the font size.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_btnZoomOut_Click(object sender, System.EventArgs e)
        {
            try
            {
                BringToFront(); //CR#31557
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Shrinks in steps of 2 while the size is at least 10, so 8 is the smallest
                // reachable size. A size of 9, or 8.25 rounded to 8, stays the same.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        // Same workspace sync as zoom in.
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_btnZoomOut_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a UI event, which is called when context menu is opened.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Export and Chart need at least one row and more than four columns. Otherwise
                // both are disabled.
                if ((m_dgvGridView.RowCount == 0) || (m_dgvGridView.ColumnCount <= 4))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                    m_ToolStripMenuItemChart.Enabled = false;
                }
                else
                {
                    // Export also depends on a global permission flag.
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }

                    m_ToolStripMenuItemChart.Enabled = true;
                }
                // The menu text names the action available, the reverse of the current link state.
                if (IsLinkEventTrackerEquityIndex)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
                }
                else if (IsLinkEventTrackerEquityIndex == false)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Link";
                }
                // Snapshot of the size. The Title toggle puts it back after the title bar change
                // resizes the form.
                m_objResizeSize = Size;
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ContextMenuStrip_Opening()", l_objEx.Message, 1);
            }
        }


        /// <summary>
        /// This method is for Setting the size of cell.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            try
            {
                // Records the new width in the profile entry at the column's display position,
                // which assumes the profile is kept in display order. A null profile throws, and
                // the error is only logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_dgvGridView_ColumnWidthChanged()", l_objEx.Message, 1);
            }
        }

        //If Float is checked in menu then the form becomes a child form(Not inside MDI).
        //And the checkbox dissapears.
        /// <summary>
        /// This method is a UI event for changing the checkedstate.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The MDI position is saved before detaching, so unfloating can put the form
                    // back where it was.
                    m_objFloatLocation = Location;
                    // Clearing MdiParent turns the form into a top-level window.
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    // The base class carries out the rest of the float change.
                    FloatChildWindow(true);
                }
                else
                {
                    // The location is restored before the base class re-docks the form.
                    Location = m_objFloatLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemFloat_CheckedChanged()", l_objEx.Message, 1);
            }
        }

        //If Title is checked in menu then the Titlebar is displayed for the form (Not inside MDI).
        //And the checkbox dissapears.
        /// <summary>
        /// This method is a UI event for changing the checkstate.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    // Tag holds the full title, including any last-update suffix, so showing the
                    // title again restores the latest text.
                    ControlBox = true;
                    Text = Tag.ToString(); //this.Tag is correct. do not change it CR#29035
                    m_bIsTitileVisible = true;
                }
                else
                {
                    // Empty text with no control box removes the title bar.
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }

                //The Resizing is happening because of the titlebar.
                //The resizing is only stopped.
                Size = m_objResizeSize;
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemTitle_CheckedChanged()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used for setting the header. 
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Hides or shows the header panel. The docked grid panel takes up the freed space,
                // and the base flag stores the choice.
                if (m_ToolStripMenuItemHeader.Checked == true)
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
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemHeader_CheckedChanged()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used when combmo box selected index is changed.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                bool l_bCheckWorkSpaceLoad = CheckWorkSpaceLoad;
                string l_StrComboboxSelectedItem = m_TPComboBoxExchange.Text;
                // Updated before the same-segment check below, so re-selecting the current segment
                // still refreshes the filter criteria name.
                m_stFilterCriteria.m_strSegmentName = l_StrComboboxSelectedItem;

                string l_strExchangeName = "";
                int l_nSegmentID = -1;

                l_strExchangeName = m_TPComboBoxExchange.Text;
                // The segment id comes from the displayed text, so the names in the list must be
                // ones GetSegmentIdForString knows.
                l_nSegmentID = CUIFunctions.GetSegmentIdForString(l_strExchangeName);

                //Check if already subscribed for the same exchange. If so return.
                if (m_nSegmentID == l_nSegmentID)
                {
                    // Re-selecting the current segment keeps its rows and subscriptions.
                    // m_nSegmentID starts at 0, so the first selection always goes on.
                    return;
                }
                //CR : 29035 : Client Side: Event Tracker: Title is not heading with a comma(,) - Start
                if ((IsTitleVisible))
                    this.Text = m_strTitle + m_TPComboBoxExchange.Text + " Index";
                //CR : 29035 : Client Side: Event Tracker: Title is not heading with a comma(,) - End
                this.Tag = m_strTitle + m_TPComboBoxExchange.Text + " Index";
                // Rows of the old segment are dropped before its subscriptions are removed.
                m_objDataSet.Clear();
                // Sends a delete for every key in the subscription table and leaves the table
                // empty.
                DeleteRequest();

                // ProcessMessage compares each message's segment and builds keys with this field.
                // It has to change before new data can arrive.
                m_nSegmentID = l_nSegmentID;

                // Captured once per subscription for row text and the title.
                m_strComboExchangeName = m_TPComboBoxExchange.Text; //added to change Exchange name cloumn with combo name CR: 29035
                
                // Subscribes the new segment. RequestData takes its segment from the combo text,
                // not from m_nSegmentID.
                RequestData();
                // Instrument keys of the old segment are dropped.
                m_objKeyArrayList.Clear();
  
                // Column profiles can show helper columns, so they are hidden again after each
                // switch.
                if( m_dgvGridView.Columns.Contains( "Key" ) )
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
                //CR : 29035 : Client side : VAS Event Tracker : VAS key should not be displayed : Start.
                if (m_dgvGridView.Columns.Contains("VASMessageCode"))
                {
                    m_dgvGridView.Columns["VASMessageCode"].Visible = false;
                }
                //CR : 29035 : Client side : VAS Event Tracker : VAS key should not be displayed : End.

            }

            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_TPComboBoxExchange_SelectedIndexChanged()", l_objEx.Message, 1);
            }

        }

        /// <summary>
        /// This method is used to set zero to blank.
        /// </summary>
        private void SetZeroToBlank()
        {
            //This method is added, because from the db if the data is 0(datatype [int]), even the preference setting
            //of datagridview is set to dbnull not displays 0.
            for (int l_nGridViewRowIndex = 0; l_nGridViewRowIndex < m_dgvGridView.Rows.Count; l_nGridViewRowIndex++)
            {
                // Visits every cell in every row on each call.
                for (int l_nGridViewCellIndex = 0; l_nGridViewCellIndex < m_dgvGridView.Columns.Count; l_nGridViewCellIndex++)
                {
                    try
                    {
                        // A value such as "0.00" converts to zero and is blanked. A null cell also
                        // converts to zero. Text that is not a number throws, and the empty catch
                        // leaves that cell unchanged.
                        if (Convert.ToDecimal(m_dgvGridView.Rows[l_nGridViewRowIndex].Cells[l_nGridViewCellIndex].Value) == 0)
                            m_dgvGridView.Rows[l_nGridViewRowIndex].Cells[l_nGridViewCellIndex].Value = DBNull.Value;
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

        }

        /// <summary>
        /// This method is used to process snapshot request.
        /// </summary>
        /// <param name="f_objGeneralMessage">CGeneralMessage.</param>
        /// <returns>Integer.</returns>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                // Both gaps stay 0 unless the message text names a direction.
                double l_dIncreaseGap = 0;
                double l_dDecreaseGap = 0;

                string l_strIndexName = "";
                string l_strMessage = "";
                int l_nSegmentID = 0;
                int l_nFTCode = 0;
                int l_nInstrumentType = 0;
                // Stays empty unless a segment case below builds a key, and an empty key is
                // written into the row.
                string l_strKeyCode = "";
                // The hash key is built from segment id, instrument type and message code.
                string l_strHashKeyCode = f_objGeneralMessage.GetSegmentId() + "|"
                                    + f_objGeneralMessage.GetInstrumentType() + "|" + f_objGeneralMessage.GetMsgCode();

                // While stopped, messages are dropped rather than held back. Subscriptions stay
                // active.
                if (m_bStopTrackerEquityIndex)
                {
                    return 0;
                }

                // Only message codes this form subscribed for the message's segment and instrument
                // get past here.
                if (m_objHashTable.ContainsKey(l_strHashKeyCode))
                {
                        CTickerPlantEventTrackerEquityIndex l_objLorvaDexEventTrackerEquityIndex =
                            new CTickerPlantEventTrackerEquityIndex();
                        // A subscribed message has to be of this type. Any other type throws, is
                        // logged, and the method returns -1.
                        l_objLorvaDexEventTrackerEquityIndex = (CTickerPlantEventTrackerEquityIndex)f_objGeneralMessage;
                        // The segment id is read from the message header, not from the form.
                        l_nSegmentID = Convert.ToInt32(l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nSegmentId);

                        // Each segment requires its own instrument type and delay check. Other
                        // segment ids skip the key list update.
                        switch (l_nSegmentID)
                        {
                            case 3: // BSE

                                // Check for instrument type.
                                if (Convert.ToInt32(l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nInstrumentType) == 1)
                                {                                   
                                    //CR : 29030: Client Side : Check for User privileges for second time after login for selected segment.
                                    if (CCommonFunctions.IsDelayExists(3, 1) == 1)
                                    {
                                        // A delayed feed is dropped silently with a 0 result,
                                        // because privileges are checked again on every message.
                                        return 0;
                                    }
                                    l_nInstrumentType = l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                    l_nFTCode = l_objLorvaDexEventTrackerEquityIndex.m_nFTCode;

                                    // The key is built with the form's segment id. A -1 result
                                    // aborts with -1 before any row is built.
                                    if (TickerPlant_BSE.CBSEEQIndicesInfo.CreateKey(m_nSegmentID, l_nInstrumentType, l_nFTCode, ref l_strKeyCode) == -1)
                                    {
                                        return -1;
                                    }
                                   
                                    // The key list is capped near 100 entries. Beyond that, the
                                    // oldest entry is discarded before a new key is appended.
                                    // Keys already present are never added twice.
                                    if (m_objKeyArrayList.Count > 100)
                                    {
                                        m_objKeyArrayList.RemoveAt(0);
                                        if (!m_objKeyArrayList.Contains(l_strKeyCode))
                                        {
                                            m_objKeyArrayList.Add(l_strKeyCode);
                                        }
                                    }
                                    else
                                    {
                                        if (!m_objKeyArrayList.Contains(l_strKeyCode))
                                        {
                                            m_objKeyArrayList.Add(l_strKeyCode);
                                        }
                                    }
                                }

                                break;

                            // Segment 4 follows the same steps as segment 3 with its own key
                            // builder.
                            case 4: // NSE

                                if (Convert.ToInt32(l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nInstrumentType) == 1)
                                {                                    
                                    //CR : 29030: Client Side : Check for User privileges for second time after login for selected segment.
                                    if (CCommonFunctions.IsDelayExists(4, 1) == 1)
                                    {
                                        return 0;
                                    }

                                    l_nInstrumentType = l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                    l_nFTCode = l_objLorvaDexEventTrackerEquityIndex.m_nFTCode;

                                    if (TickerPlant_NSE.CNSEEQIndexInfo.CreateKey(m_nSegmentID, l_nInstrumentType, l_nFTCode, ref l_strKeyCode) == -1)
                                    {
                                        return -1;
                                    }
                                    if (m_objKeyArrayList.Count > 100)
                                    {
                                        m_objKeyArrayList.RemoveAt(0);
                                        if (!m_objKeyArrayList.Contains(l_strKeyCode))
                                        {
                                            m_objKeyArrayList.Add(l_strKeyCode);
                                        }
                                    }
                                    else
                                    {
                                        if (!m_objKeyArrayList.Contains(l_strKeyCode))
                                        {
                                            m_objKeyArrayList.Add(l_strKeyCode);
                                        }
                                    }
                                }
                                break;

                            // Segment 34 requires instrument type 3, matching the type RequestData
                            // subscribes for it.
                            case 34: // MCX-SX

                                if (Convert.ToInt32(l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nInstrumentType) == 3)
                                {
                                    //CR : 29030: Client Side : Check for User privileges for second time after login for selected segment.
                                    if (CCommonFunctions.IsDelayExists(34, 3) == 1)
                                    {
                                        return 0;
                                    }


                                    l_nInstrumentType = l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nInstrumentType;
                                    l_nFTCode = l_objLorvaDexEventTrackerEquityIndex.m_nFTCode;

                                    if (TickerPlant_MCX_SE.CMCXSXIndexInfo.CreateKey(m_nSegmentID, l_nInstrumentType, l_nFTCode, ref l_strKeyCode)== -1)
                                    {
                                        return -1;
                                    }

                                    if (m_objKeyArrayList.Count > 100)
                                    {
                                        m_objKeyArrayList.RemoveAt(0);
                                        if (!m_objKeyArrayList.Contains(l_strKeyCode))
                                        {
                                            m_objKeyArrayList.Add(l_strKeyCode);
                                        }
                                    }
                                    else
                                    {
                                        if (!m_objKeyArrayList.Contains(l_strKeyCode))
                                        {
                                            m_objKeyArrayList.Add(l_strKeyCode);
                                        }
                                    }
                                }
                                break;
                        }

                        // Rows are built only for the segment now shown. The key list above has
                        // already been updated by this point.
                        if (m_nSegmentID == l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nSegmentId)
                        {
                            // With every event flag off, subscribed messages still arrive but no
                            // row is made.
                            if (m_objEventTrackerConfig.m_bUpSideGap || m_objEventTrackerConfig.m_bDownSideGap ||
                                m_objEventTrackerConfig.m_bDayHigh || m_objEventTrackerConfig.m_bDayLow ||
                                m_objEventTrackerConfig.m_bWeek52High || m_objEventTrackerConfig.m_bWeek52Low ||
                                m_objEventTrackerConfig.m_bLifetimeLow || m_objEventTrackerConfig.m_bLifetimeHigh|| 
                                m_objEventTrackerConfig.m_bNear52WeekLow || m_objEventTrackerConfig.m_bNear52WeekHigh)
                            {
                                // Hashtable for EventTracker Configuration. Key is segment id, instrument type and message code.
                                l_strHashKeyCode = l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nSegmentId
                                                       + "|"
                                                       + l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nInstrumentType
                                                       + "|"
                                                       + l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode;
                                
                                // The same segment, instrument and code key as at the top of the
                                // method, rebuilt from the cast message's header.
                                if (m_objHashTable.ContainsKey(l_strHashKeyCode))
                                {
                                    m_dOpenGap = 0;
                                    if (l_objLorvaDexEventTrackerEquityIndex.m_nOpenGap != 0)
                                    {
                                        // The wire value is in hundredths. An open gap of 250
                                        // becomes 2.50.
                                        m_dOpenGap = l_objLorvaDexEventTrackerEquityIndex.m_nOpenGap / 100.00F;
                                    }

                                    // The text is decoded as ASCII, trailing NULs and spaces are
                                    // trimmed, and it is upper-cased before matching. A match
                                    // marks the gap as downward.
                                    if (Encoding.ASCII.GetString(l_objLorvaDexEventTrackerEquityIndex.m_btMessage).Trim('\0').
                                                            Trim().ToUpper().Contains("GAP LOW"))
                                    {
                                        l_dDecreaseGap = m_dOpenGap;
                                    }

                                    // Any text containing "UP" marks the gap as upward. A text
                                    // matching both tests sets both gaps to the same value.
                                    if (Encoding.ASCII.GetString(l_objLorvaDexEventTrackerEquityIndex.m_btMessage).Trim('\0').
                                                            Trim().ToUpper().Contains("UP"))
                                    {
                                        l_dIncreaseGap = m_dOpenGap;
                                    }

                                    // A row is kept when there is no gap at all, or when the gap
                                    // in its direction reaches the configured threshold; the unset
                                    // side is not compared. Take an up-gap threshold of 1.5: an up
                                    // gap of 2.50 passes, and 1.20 is dropped. Day, 52-week and
                                    // lifetime messages carry a zero gap, so they always pass this test.
                                    if (m_dOpenGap == 0 || (l_dIncreaseGap != 0 && l_dIncreaseGap >= m_objEventTrackerConfig.m_nUpSideGapValue) || (l_dDecreaseGap != 0 && l_dDecreaseGap >= m_objEventTrackerConfig.m_nDownSideGapValue))
                                    {
                                        //Check if Column/ if not add columns.
                                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                                        {
                                            // SetAttributes already creates these columns. These
                                            // checks add them if the table lacks them.
                                            m_objDataSet.Tables[0].Columns.Add("Key");
                                        }
                                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                                        {
                                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                                        }
                                        if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                                        {
                                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                                        }

                                        // The new row stays detached until a filter branch below
                                        // inserts it.
                                        DataRow l_objDataRow = m_objDataSet.Tables[0].NewRow();
                                        // The exchange column shows the combo name captured at
                                        // subscription, whatever segment name the message carries.
                                        l_objDataRow[TERMINAL_COLUMN_SEXCHANGE_SYMBOL] = m_strComboExchangeName;
                                        l_strIndexName = (Encoding.ASCII.GetString(l_objLorvaDexEventTrackerEquityIndex.m_btIndexName)).Trim('\0').Trim();
                                        // Only segment 3 with a non-zero FT code asks a handler
                                        // for a replacement index name. If no handler is attached,
                                        // the decoded name is kept.
                                        if (m_nSegmentID == 3 && l_nFTCode != 0 && GetGarnoTecNameFromFTCodeEvnt !=null)
                                        {
                                            GetGarnoTecNameFromFTCodeEvnt( l_nFTCode, ref l_strIndexName);
                                        }
                                        l_objDataRow["sIndexName"] = l_strIndexName;
                                        // Empty when no segment case built a key, and Export To
                                        // MarketWatch skips empty keys.
                                        l_objDataRow["Key"] = l_strKeyCode;
                                        // The raw decoded name, never renamed, so chart lookups
                                        // use the name from the feed.
                                        l_objDataRow["SymbolForChart"] = (Encoding.ASCII.GetString(l_objLorvaDexEventTrackerEquityIndex.m_btIndexName)).Trim('\0').Trim();
                                        // NULs and spaces trimmed. This text is also what the
                                        // price parsing below reads.
                                        l_strMessage = (Encoding.ASCII.GetString(l_objLorvaDexEventTrackerEquityIndex.m_btMessage)).Trim('\0').Trim();
                                        //CR : 29035 : Client Side Event Tracker : if 52 week changes hit together then display only one type and 
                                        //             that will depend on which is greater in the hierarchy of hit 
                                        if (l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode == 23 && m_objEventTrackerConfig.m_bDayHigh && !m_objEventTrackerConfig.m_bWeek52High)
                                        {
                                            // Keeps the text after "/ ". With "A / B", IndexOf
                                            // gives 2, the cut starts at 4, and the result is "At
                                            // B". Without a "/", IndexOf returns -1 and only the
                                            // first character is dropped.
                                            l_strMessage = "At " + l_strMessage.Substring(l_strMessage.IndexOf("/") + 2
                                                                               , l_strMessage.Length - (l_strMessage.IndexOf("/") + 2));
                                        }
                                        // Same rewrite for code 24 when day-low is on and 52-week
                                        // low is off.
                                        if (l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode == 24 && m_objEventTrackerConfig.m_bDayLow && !m_objEventTrackerConfig.m_bWeek52Low)
                                        {
                                            l_strMessage = "At " + l_strMessage.Substring(l_strMessage.IndexOf("/") + 2
                                                                               , l_strMessage.Length - (l_strMessage.IndexOf("/") + 2));
                                        }
                                        // Written after any rewrite, so the grid shows the
                                        // rewritten text.
                                        l_objDataRow[TERMINAL_COLUMN_SMESSAGE] = l_strMessage;
                                                                                

                                        // For these codes the price is read out of the message
                                        // text rather than the close field.
                                        if (l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode == 21 ||
                                            l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode == 22 ||
                                            l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode == 23 ||
                                            l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode == 24 ||
                                            l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode == 48 ||
                                            l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode == 49
                                            )
                                        {
                                            //CR : 29035 : Client side: Event Tracker : Price field should diaplay the price when the VAS message is hit.
                                            //The price's are mentioned in the string itself.So, Regex is used to seggregate them.
                                            // [^0-9\.]+ splits on every run of characters that are neither digits nor the decimal point.
                                            string[] l_objStringPrice = System.Text.RegularExpressions.Regex.Split(l_strMessage, "[^0-9\\.]+");

                                            // "X 10.5 / Y 20.25" splits into "", "10.5", "20.25",
                                            // and the third part, 20.25, is used. "At 20.25"
                                            // splits into "" and "20.25", and the second part is
                                            // used. Trailing non-digits add an empty last part and
                                            // change the count.
                                            if (l_objStringPrice.Length == 3)
                                            {
                                                // Stored as text with two decimals, for example
                                                // "20.25".
                                                l_objDataRow["nClosePrice"] = Convert.ToDouble(l_objStringPrice[2]).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                                // Written back in hundredths, 20.25 becoming 2025,
                                                // so the percentage below uses the parsed price.
                                                double l_objCloseIndexValue = Convert.ToDouble(l_objStringPrice[2]) * 100;
                                                l_objLorvaDexEventTrackerEquityIndex.m_nCloseIndexValue = Convert.ToInt32(l_objCloseIndexValue);
                                            }
                                            else if (l_objStringPrice.Length == 2)
                                            {
                                                l_objDataRow["nClosePrice"] = Convert.ToDouble(l_objStringPrice[1]).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                                double l_objCloseIndexValue = Convert.ToDouble(l_objStringPrice[1]) * 100;
                                                l_objLorvaDexEventTrackerEquityIndex.m_nCloseIndexValue = Convert.ToInt32(l_objCloseIndexValue);
                                            }
                                            else
                                            {
                                                // Any other part count falls back to the message's
                                                // close field. A value of 2025 becomes "20.25".
                                                l_objDataRow["nClosePrice"] = (Convert.ToDouble(l_objLorvaDexEventTrackerEquityIndex.m_nCloseIndexValue) / 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                            }
                                        }
                                        else
                                        {
                                            // Other codes always use the close field in
                                            // hundredths.
                                            l_objDataRow["nClosePrice"] = (Convert.ToDouble(l_objLorvaDexEventTrackerEquityIndex.m_nCloseIndexValue) / 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                        }

                                        // Both values are in hundredths, and the scale cancels in
                                        // the ratio below.
                                        double l_dPercentageChange = (l_objLorvaDexEventTrackerEquityIndex.m_nCloseIndexValue - l_objLorvaDexEventTrackerEquityIndex.m_nPreviousCloseIndexValue);
                                        // A zero previous close would divide by zero, so it is
                                        // shown as "0.00" instead.
                                        if (0 != l_objLorvaDexEventTrackerEquityIndex.m_nPreviousCloseIndexValue)
                                        {
                                            // Close 2025 against previous 2000 gives 25 / 2000 ×
                                            // 100 = 1.25, shown as "1.25".
                                            l_objDataRow["PercentChange"] = Convert.ToDouble((l_dPercentageChange / l_objLorvaDexEventTrackerEquityIndex.m_nPreviousCloseIndexValue) * 100).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                        }
                                        else
                                        {
                                            l_objDataRow["PercentChange"] = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                                        }

                                        // Seconds are converted to a culture-formatted string,
                                        // parsed back and reformatted. An empty string from a
                                        // failed conversion makes Convert.ToDateTime throw, so the
                                        // method returns -1.
                                        m_strLastUpdateTime = ConvertToDate(l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                                        m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy HH:mm:ss");
                                        string l_DateTime = ConvertToDate(l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
                                        // The grid column uses the base class date format
                                        // constant, which differs from the title format.
                                        l_DateTime = Convert.ToDateTime(l_DateTime).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                                        // The visible title changes only while it is shown. Tag
                                        // below is always updated, so turning the title back on
                                        // shows the latest time.
                                        if (IsTitleVisible)
                                        {
                                            // A zero offset constant adds the " IST" suffix. Any
                                            // other value shows the time without it.
                                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                            {
                                                this.Text = m_strTitle + m_strComboExchangeName + " Index     LUT : " + m_strLastUpdateTime + " IST";
                                            }
                                            else
                                            {
                                                this.Text = m_strTitle + m_strComboExchangeName + " Index     LUT : " + m_strLastUpdateTime;
                                            }
                                        }
                                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                        {
                                            this.Tag = m_strTitle + m_strComboExchangeName + " Index     LUT : " + m_strLastUpdateTime + " IST";
                                        }
                                        else
                                        {
                                            this.Tag = m_strTitle + m_strComboExchangeName + " Index     LUT : " + m_strLastUpdateTime;
                                        }
                                        // Stored as text in a string column. SetGridColor parses
                                        // it back to choose the row colour.
                                        l_objDataRow[TERMINAL_COLUMN_MESSAGE_CODE] = Convert.ToInt32(l_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode);
                                        l_objDataRow["dtDateTime"] = l_DateTime;

                                        // The grid holds at most 100 rows. Once it is full, the
                                        // row that was at index 99 is removed after the new row
                                        // is inserted at the top, and only when the price filter
                                        // accepts the new row.
                                        if (m_dgvGridView.Rows.Count >= 100)
                                        {

                                            // Both bounds are inclusive. With more-than 5000 and
                                            // less-than 6000, a close of 5500 is kept and 6100 is
                                            // dropped.
                                            if (m_bAll)
                                            {
                                                if (Convert.ToDouble(l_objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(l_objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                                {
                                                    m_objDataSet.Tables[0].Rows.InsertAt(l_objDataRow, 0);
                                                    ColorText(l_objLorvaDexEventTrackerEquityIndex);
                                                }
                                            }
                                            else if (m_bOnlyLTPGreater)
                                            {
                                                // Lower bound only. A close equal to the bound is
                                                // kept.
                                                if (Convert.ToDouble(l_objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan)
                                                {
                                                    m_objDataSet.Tables[0].Rows.InsertAt(l_objDataRow, 0);
                                                    ColorText(l_objLorvaDexEventTrackerEquityIndex);
                                                }
                                            }
                                            else if (m_bOnlyLTPLesser)
                                            {
                                                // Upper bound only. A close equal to the bound is
                                                // kept.
                                                if (Convert.ToDouble(l_objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                                {
                                                    m_objDataSet.Tables[0].Rows.InsertAt(l_objDataRow, 0);
                                                    ColorText(l_objLorvaDexEventTrackerEquityIndex);
                                                }
                                            }
                                            else if (m_bAll == false && m_bOnlyLTPGreater == false && m_bOnlyLTPLesser == false)
                                            {
                                                // With no price filter active the row is always
                                                // inserted.
                                                m_objDataSet.Tables[0].Rows.InsertAt(l_objDataRow, 0);
                                                ColorText(l_objLorvaDexEventTrackerEquityIndex);
                                            }
                                            // An inserted row is Added, while a filtered-out row
                                            // is still Detached. Trimming only after an insert
                                            // keeps a rejected alert from shrinking the list.
                                            if (l_objDataRow.RowState != DataRowState.Detached)
                                            {
                                                m_objDataSet.Tables[0].Rows.RemoveAt(100);
                                            }
                                        }
                                        else
                                        {
                                            // Under the cap, the same filters apply without any
                                            // trimming.
                                            if (m_bAll)
                                            {
                                                if (Convert.ToDouble(l_objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan && Convert.ToDouble(l_objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                                {
                                                    m_objDataSet.Tables[0].Rows.InsertAt(l_objDataRow, 0);
                                                    ColorText(l_objLorvaDexEventTrackerEquityIndex);
                                                }
                                            }
                                            else if (m_bOnlyLTPGreater)
                                            {
                                                if (Convert.ToDouble(l_objDataRow["nClosePrice"]) >= m_dFilterLTPMoreThan)
                                                {
                                                    m_objDataSet.Tables[0].Rows.InsertAt(l_objDataRow, 0);
                                                    ColorText(l_objLorvaDexEventTrackerEquityIndex);
                                                }
                                            }
                                            else if (m_bOnlyLTPLesser)
                                            {
                                                if (Convert.ToDouble(l_objDataRow["nClosePrice"]) <= m_dFilterLTPLessThan)
                                                {
                                                    m_objDataSet.Tables[0].Rows.InsertAt(l_objDataRow, 0);
                                                    ColorText(l_objLorvaDexEventTrackerEquityIndex);
                                                }
                                            }
                                            else if (m_bAll == false && m_bOnlyLTPGreater == false && m_bOnlyLTPLesser == false)
                                            {
                                                m_objDataSet.Tables[0].Rows.InsertAt(l_objDataRow, 0);
                                                ColorText(l_objLorvaDexEventTrackerEquityIndex);
                                            }
                                          
                                            // The refresh happens only on this path, below the
                                            // cap.
                                            m_dgvGridView.Refresh();
                                        }
                                        // m_nColumnCount holds the last clicked column, 0 by
                                        // default. Making a cell in row 0 current scrolls the grid
                                        // to the newest alert, and deselecting it leaves that row
                                        // unhighlighted.
                                        if ((true == m_bAlwaysOnTopFlag) && -1 != m_nColumnCount && m_dgvGridView.Rows.Count > 0)
                                        {
                                            m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnCount, 0];
                                            m_dgvGridView.Rows[0].Cells[m_nColumnCount].Selected = false;
                                        }
                                    }
                                }
                            }
                        }
                }
            }

            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "ProcessMessage()", l_objEx.Message, 1);
                // -1 means a failure that was logged. Filtered or dropped messages return 0.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method converts seconds to date time.
        /// </summary>
        /// <param name="f_dblSeconds">Seconds to be converted to date.</param>
        /// <returns>string.</returns>
        private string ConvertToDate(Double f_dblSeconds)
        {
            string l_strConvertedDate = "";

            try
            {
                // Timestamps are seconds counted from this base. Day and month are both 01, so
                // parsing gives the same date in any culture.
                string l_strBaseDate = "01/01/1980 00:00:00";
                System.DateTime l_objBase = System.DateTime.Parse(l_strBaseDate);
                double l_dblSeconds = Convert.ToDouble(f_dblSeconds);
                // 86400 seconds adds one day to the base. The result is formatted in the current
                // culture, which ProcessMessage parses back with the same culture.
                l_strConvertedDate = l_objBase.AddSeconds(l_dblSeconds).ToString();
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "ConvertToDate()", l_objEx.Message, 1);
            }
            // Returns an empty string when the conversion fails.
            return l_strConvertedDate.Trim();
        }

        /// <summary>
        /// This method is used to get segment id and instrument type for imported stock list.
        /// </summary>
        /// <param name="f_nSegmentID">Segment id.</param>
        /// <param name="f_nInstrumentType">Instrument type.</param>
        private void GetSegmentIDAndInstrumentType(ref int f_nSegmentID, ref int f_nInstrumentType)
        {
            try
            {
                // Maps the three literal combo texts to segment and instrument. Any other text
                // leaves both refs unchanged, and callers start them at 0, which produces keys
                // like "0|0|19".
                switch (m_TPComboBoxExchange.Text)
                {
                    case "BSE":
                        f_nSegmentID = 3;
                        f_nInstrumentType = 1;
                        break;

                    case "NSE":
                        f_nSegmentID = 4;
                        f_nInstrumentType = 1;
                        break;

                    case "MCX-SX":
                        f_nSegmentID = 34;
                        f_nInstrumentType = 3;
                        break;
                 }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "GetSegmentIDAndInstrumentType()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a UI event and it will clear the data from the grid.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_BtnClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Resetting Text and Tag drops the last-update suffix along with the rows.
                this.Text = m_strTitle + m_TPComboBoxExchange.Text + " Index"; //CR#29035
                this.Tag = m_strTitle + m_TPComboBoxExchange.Text + " Index"; //CR#29035

                // Only rows are cleared. Subscriptions stay active, so new alerts keep arriving.
                m_objDataSet.Tables[0].Rows.Clear();
                // The instrument keys go too. Export To MarketWatch rebuilds them from the grid
                // anyway.
                m_objKeyArrayList.Clear();
            }

            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_BtnClear_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used to update column profile in grid view.
        /// </summary>
        /// <param name="f_objColumnInfo">CUIColumnInfo.</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                //Clear the grid columns and autogenerate column should be false
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, only profile columns are shown. Table columns missing
                // from the profile, such as MessageCode, stay out of the grid.
                m_dgvGridView.AutoGenerateColumns = false;

                //Creating the columns and setting the property
                for (int l_nCounter = 0; l_nCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCounter++)
                {
                    // Column name and header text are decoded as ASCII from the profile's byte
                    // arrays.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName),
                                              Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btDisplayName));

                    // Binds the column to the DataTable column with the same name. A name the
                    // table lacks gives an empty column.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString
                           (f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName)].DataPropertyName =
                                            Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName);

                    // Width and alignment, for both cells and header, come from the same profile
                    // entry.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName)].Width =
                                                            f_objColumnInfo.m_objColumnAttr[l_nCounter].m_nWidth;

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].m_btName)].DefaultCellStyle.
                                                        Alignment = f_objColumnInfo.m_objColumnAttr[l_nCounter].m_Alignment;

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCounter].
                                                                   m_btName)].HeaderCell.Style.
                                                                   Alignment = f_objColumnInfo.m_objColumnAttr[
                                                                       l_nCounter].m_Alignment;

                    if (m_bIsSortingAllowed == false)
                    {
                        // The columns were cleared first, so index l_nCounter is the column just
                        // added. ColorText and SetGridColor address grid rows by table index,
                        // which matches only while rows stay unsorted.
                        m_dgvGridView.Columns[l_nCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }

            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "UpdateColumnProfileInGridView()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// Method show select field dialog box
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Args</param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                //check the dataset is been created and then fill the columninfo so that in next open sequence
                //it doesn't check the datatype condition.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // Takes the profile from the grid as it is now, so the dialog starts from the
                // on-screen order and widths.
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                // Default profile for this form, which the dialog can offer for a reset.
                ReturnDefaultProfile(ref l_objDefaultColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);

                // The callback runs while ShowDialog is open and applies the chosen columns.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();

            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_MenuItemSelectFields_Click()", l_objEx.Message, 1);
            }

        }

        /// <summary>
        /// This method is used when Column profile is saved.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                //check the dataset is been created then fill the columninfo and then write the XML data.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // Takes the profile from the grid as it is now before writing it out.
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                // Writes the profile under this form's name. SetAttributes reads it back for new
                // windows.
                WriteXmlUISettings(this.Name, m_objColumnInfo);

                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_MenuItemSaveColumnProfile_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a event handler for select fields after the ok button is clicked.
        /// </summary>
        /// <param name="f_objColumnInfo">CUIColumnInfo column profile.</param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Unbinds before the column rebuild, as SetAttributes does.
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // With no table yet, the columns change but nothing is bound.
                if (m_objDataSet.Tables.Count != 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];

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
                    //CR : 29035 : Client side : VAS Event Tracker : VAS key should not be displayed : Start.
                    if (m_dgvGridView.Columns.Contains("VASMessageCode"))
                    {
                        m_dgvGridView.Columns["VASMessageCode"].Visible = false;
                    }
                    //CR : 29035 : Client side : VAS Event Tracker : VAS key should not be displayed : End.

                    SetZeroToBlank();
                }
                // A column rebuild discards per-cell fore colours, so they are repainted from each
                // row's MessageCode. This is skipped while hidden, because VisibleChanged repaints
                // on show.
                if (Visible)
                {
                    SetGridColor();
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", " m_objFrmUISelectFields_m_eventApplySelectFields()", l_objEx.Message, 1);
            }

        }

        /// <summary>
        /// This method is a UI event for 'exporting' the data to excel. 
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // CR : 29035: Client side: Event Tracker -> Export excel button should not be first option: Start.
                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                {
                    // The sheet header carries the combo name and the last update time. The time
                    // is empty if no data has arrived.
                    SetExcelDataForProcess(m_dgvGridView, "Market EYE - Equity Index",
                        "Market EYE >>Equity Index>>" +
                        m_TPComboBoxExchange.Text +
                        " >>" + m_strLastUpdateTime + " IST");
                }
                else
                {
                    SetExcelDataForProcess(m_dgvGridView, "Market EYE - Equity Index",
                        "Market EYE >>Equity Index>>" +
                        m_TPComboBoxExchange.Text +
                        " >>" + m_strLastUpdateTime);
                }
                // CR : 29035: Client side: Event Tracker -> Export excel button should not be first option: End.
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "exportToExcelToolStripMenuItem_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used when print preview is clicked.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints first so the preview captures the current grid.
                Refresh();
                // Throws if the combo has no selection, and the preview is then skipped after the
                // error is logged.
                string l_strHeaderString = Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString();
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strHeaderString);
                PrintPreview();
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemPrintPreview_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a UI event for printing the windows. 
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Same header as the preview: the Tag title followed by the selected combo item.
                string l_strHeaderString = Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString();
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strHeaderString);
                Print();
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemPrint_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used to bring the window to front.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Brings this MDI child in front of its siblings when the grid is clicked.
                BringToFront();
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_dgvGridView_MouseUp()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used to bring window to front.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Same front-raising for clicks on the header panel's background.
                this.BringToFront();
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_PanelHeader_MouseUp()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used to open configuration window.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_BtnConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets the current configuration object and the form name. The apply
                // callback receives a configuration object and replaces the field.
                CFrmEventTrackerConfig l_objFrmEventTrackerConfig = new CFrmEventTrackerConfig(m_objEventTrackerConfig, m_strFormName);

                // The callback swaps in the configuration and resubscribes while the dialog is
                // still open.
                l_objFrmEventTrackerConfig.m_eventApplyEventTrackerConfig += new CFrmEventTrackerConfig.m_objApplyEventTrackerConfig(l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig);
                l_objFrmEventTrackerConfig.TopMost = true;
                l_objFrmEventTrackerConfig.ShowDialog();
                l_objFrmEventTrackerConfig.Dispose();
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_BtnConfiguration_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used to apply configuration information.
        /// </summary>
        /// <param name="f_objEventTrackerConfig">CEventTrackerConfig Event tracker configuraiton structure.</param>
        /// <param name="f_objVASDeleteMessageCode">ArrayList.</param>
        private void l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig(CEventTrackerConfig f_objEventTrackerConfig, ArrayList f_objVASDeleteMessageCode)
        {
            try
            {
                // Replaces the whole configuration object.
                m_objEventTrackerConfig = f_objEventTrackerConfig;             
                // Codes to unsubscribe on the next RequestData. The list stays in place for later
                // calls.
                m_objVASDeleteMessage = f_objVASDeleteMessageCode;
                // Copies the gap thresholds into the base filter criteria as well.
                m_stFilterCriteria.m_nUpSideGapValue = m_objEventTrackerConfig.m_nUpSideGapValue;
                m_stFilterCriteria.m_nDownSideGapValue = m_objEventTrackerConfig.m_nDownSideGapValue;
                // Existing rows stay. Only subscriptions change, so rows for codes now
                // unsubscribed remain until cleared.
                RequestData();
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig()", l_objEx.Message, 1);
            }
        }


        /// <summary>
        /// This method is used to request data for event tracker.
        /// </summary>
        private void RequestData()
        {
            try
            {
                int l_nSegmentID = 0;
                int l_nInstrumentType = 0;
                string l_strMessageCode = "";

                // Segment and instrument come from the combo text, not m_nSegmentID.
                GetSegmentIDAndInstrumentType(ref l_nSegmentID, ref l_nInstrumentType);

                // Deletions run before additions. If code 23 is on the delete list while 52-week
                // high stays on, it is unsubscribed and then requested again.
                for (int l_nCount = 0; l_nCount < m_objVASDeleteMessage.Count; l_nCount++)
                {
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + m_objVASDeleteMessage[l_nCount].ToString();
                    if (m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Remove(l_strMessageCode);
                        // Sent only for codes actually subscribed. Unknown codes on the list are
                        // skipped.
                        SendEventDelBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, Convert.ToInt32(m_objVASDeleteMessage[l_nCount]), TERMINAL_BCAST_EVENT_ID);
                    }
                }

                //UpSideGap
                if (m_objEventTrackerConfig.m_bUpSideGap)
                {
                    // Code 19 for the up-side gap flag. The ContainsKey check keeps repeated calls
                    // from requesting it twice.
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 19;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 19, TERMINAL_BCAST_EVENT_ID);
                    }
                }

                //DownSideGap
                if (m_objEventTrackerConfig.m_bDownSideGap)
                {
                    // Code 20 for the down-side gap flag.
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 20;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 20, TERMINAL_BCAST_EVENT_ID);
                    }
                }
                //DayHigh
                if (m_objEventTrackerConfig.m_bDayHigh)
                {
                    // Day-high subscribes codes 21 and 23. Code 23 is shared with 52-week high and
                    // lifetime high, and the ContainsKey checks send it only once.
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 21;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 21, TERMINAL_BCAST_EVENT_ID);
                    }
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 23;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 23, TERMINAL_BCAST_EVENT_ID);
                    }
                }

                //DayLow
                if (m_objEventTrackerConfig.m_bDayLow)
                {
                    // Day-low subscribes codes 22 and 24. Code 24 is shared with 52-week low and
                    // lifetime low.
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 22;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 22, TERMINAL_BCAST_EVENT_ID);
                    }
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 24;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 24, TERMINAL_BCAST_EVENT_ID);
                    }

                }

                //52weekHigh
                if (m_objEventTrackerConfig.m_bWeek52High)
                {
                    // Code 23 again. This is skipped when day-high has already added it.
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 23;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 23, TERMINAL_BCAST_EVENT_ID);
                    }
                }

                //52weekLow
                if (m_objEventTrackerConfig.m_bWeek52Low)
                {
                    // Code 24 again, also skipped if already present.
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 24;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 24, TERMINAL_BCAST_EVENT_ID);
                    }
                }

                // Near52WeekHigh
                if (m_objEventTrackerConfig.m_bNear52WeekHigh)
                {
                    // Code 44 for the near 52-week high flag.
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 44;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 44, TERMINAL_BCAST_EVENT_ID);
                    }
                }

                // Near52WeekLow
                if (m_objEventTrackerConfig.m_bNear52WeekLow)
                {
                    // Code 45 for the near 52-week low flag.
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 45;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 45, TERMINAL_BCAST_EVENT_ID);
                    }
                }

                //Lifetime High
                if (m_objEventTrackerConfig.m_bLifetimeHigh)
                {
                    // Lifetime high shares code 23 with day-high and 52-week high.
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 23;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 23, TERMINAL_BCAST_EVENT_ID);
                    }
                }

                //Lifetime Low
                if (m_objEventTrackerConfig.m_bLifetimeLow)
                {
                    // Lifetime low shares code 24 with day-low and 52-week low.
                    l_strMessageCode = l_nSegmentID + "|" + l_nInstrumentType + "|" + 24;
                    if (!m_objHashTable.ContainsKey(l_strMessageCode))
                    {
                        m_objHashTable.Add(l_strMessageCode, l_strMessageCode);
                        SendEventBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, 24, TERMINAL_BCAST_EVENT_ID);
                    }
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "RequestData()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a UI event for storing the click on the data grid.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row header clicks report column -1 and are ignored, so ProcessMessage always
                // gets a real column index.
                if (-1 != e.ColumnIndex)
                {
                    m_nColumnCount = e.ColumnIndex;
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_dgvGridView_CellClick()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a UI event for toggling the always on top state.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_checkBoxAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Drives the scroll-to-newest behaviour in ProcessMessage.
                if (!m_checkBoxAlwaysOnTop.Checked)
                {
                    m_bAlwaysOnTopFlag = false;
                }
                else
                {
                    m_bAlwaysOnTopFlag = true;
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_checkBoxAlwaysOnTop_CheckedChanged()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used when form is closed.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        public void CFrmEventTrackerEquityIndex_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// This method is used when form is closing.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        public void CFrmEventTrackerEquityIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Removes every subscription before the form goes away.
                DeleteRequest();
                // Detaches the link events whatever the current link state.
                AttachUnLinkEvent(this);
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "CFrmEventTrackerEquityIndex_FormClosing()", l_objEx.Message, 1);
            }
        }
        //This method is used to delete the request of the form when it is closed.
        /// <summary>
        /// This method is used to delete all the request when form is closed.
        /// </summary>
        private void DeleteRequest()
        {
            try
            {
                int l_nSegmentID = 0;
                int l_nInstrumentType = 0;
                string l_strMessageCode = "";
                int l_nMessageCode = 0;
                // Works on a copy, because removing entries from a Hashtable while enumerating it
                // would throw.
                Hashtable l_objHashTable= (Hashtable)m_objHashTable.Clone();

                foreach (string l_strKeyCode in l_objHashTable.Keys)
                {
                    // The value is the same "segment|instrument|code" string as the key.
                    l_strMessageCode = l_objHashTable[l_strKeyCode].ToString();
                    // Each part is parsed back to an int for the delete event.
                    string[] l_strArray = l_strMessageCode.Split('|');
                    l_nSegmentID = Convert.ToInt32(l_strArray[0]);
                    l_nInstrumentType= Convert.ToInt32(l_strArray[1]);
                    l_nMessageCode = Convert.ToInt32(l_strArray[2]);
                    // Removed from the live table before the delete event is raised.
                    m_objHashTable.Remove(l_strMessageCode);
                    SendEventDelBCastRequestEvnt(l_nSegmentID, l_nInstrumentType, l_nMessageCode, TERMINAL_BCAST_EVENT_ID);
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "DeleteRequest()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used to fill scroll bars.
        /// </summary>
        /// <param name="f_objScrollBar">ScrollBars.</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Applies the mode to the grid first.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // Unticks every scroll bar option so only one stays ticked.
                foreach (ToolStripMenuItem l_objStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objStripMenuItem.Checked = false;
                }
                // Stores the mode in the base property, which SetAttributes reads on restore.
                ScrollBars = f_objScrollBar;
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

            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "SetScrollBars()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a UI event, which sets the scroll bars.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This method is a UI event for selecting the none option from scroll bar.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of the four scroll bar items passes its mode to SetScrollBars.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemScrollBarNone_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a UI event for selecting the horizontal option from scroll bar.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemScrollBarHorizontal_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a UI event for selecting the vertical option from scroll bar.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemScrollBarVertical_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a UI event for selecting the both option from scroll bar.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemScrollBarBoth_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used to open configuration window from context menu.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the same dialog as the Configuration button, with the same apply callback.
                CFrmEventTrackerConfig l_objFrmEventTrackerConfig = new CFrmEventTrackerConfig(m_objEventTrackerConfig, m_strFormName);

                l_objFrmEventTrackerConfig.m_eventApplyEventTrackerConfig += new CFrmEventTrackerConfig.m_objApplyEventTrackerConfig(l_objFrmEventTrackerConfig_m_eventApplyEventTrackerConfig);
                l_objFrmEventTrackerConfig.TopMost = true;
                l_objFrmEventTrackerConfig.ShowDialog();
                l_objFrmEventTrackerConfig.Dispose();
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "configurationToolStripMenuItem_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control does.
        /// </summary>
        private void CFrmEventTrackerEquityIndex_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Closing runs FormClosing, which removes all subscriptions.
                    Close();
                }

                // Ctrl with either the keypad plus or the main-keyboard plus zooms in.
                if (((e.Control && e.KeyCode == Keys.Add)) || ((e.Control && e.KeyCode == Keys.Oemplus)))
                {
                    // Reuses the button handlers, so the same size limits and workspace sync
                    // apply.
                    m_btnZoomIn_Click(sender, e);
                }
                else if (((e.Control && e.KeyCode == Keys.Subtract)) || ((e.Control && e.KeyCode == Keys.OemMinus)))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "CFrmEventTrackerEquityIndex_KeyDown()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used to sync the column profile while ColumnDisplayIndexChanged.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // Rebuilds the whole profile after a column is dragged, keeping it in display
                // order for the width handler.
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }

            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_dgvGridView_ColumnDisplayIndexChanged()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is event handler when form is hidden and shown.
        /// </summary>
        /// <param name="sender">CFrmEventTrackerEquityIndex.</param>
        /// <param name="e">Event Args.</param>
        private void CFrmEventTracker_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Tick colours are repainted from MessageCode each time the form is shown.
                if (((CFrmEventTrackerEquityIndex)sender).Visible == true)
                {
                    SetGridColor();
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", " CFrmEventTrackerEquityIndex_VisibleChanged()", l_objEx.Message, 1);
            }
        }
        /// <summary>
        /// This method is used when Label is visible.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the label panel and stores the choice in the base flag.
                if (m_ToolStripMenuItemLabel.Checked == true)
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

            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemLabel_CheckedChanged()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used for Textbox focus.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the label's normal colours after editing. A null workspace setting
                // throws, and the error is only logged.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_TxtBoxLabel_LostFocus()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used for Textbox key dow wn event.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the body panel, which raises LostFocus and restores the
                // label colours.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }

                // The first key pressed clears the placeholder. The textbox upper-cases its input,
                // so the placeholder is compared in upper case.
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_TxtBoxLabel_KeyDown()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used for the tetbox mouse down event.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Selects the placeholder so typing replaces it.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // Menu colours mark the label as being edited until focus leaves.
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_TxtBoxLabel_MouseDown()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used for the label text changed. 
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies every edit into the base label field, which workspace saves read.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_TxtBoxLabel_TextChanged()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used used export puids to market watch.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows, nothing is exported and no event is raised.
                if (m_dgvGridView.RowCount > 0) //CR#30968
                {
                    // Keys are rebuilt from the rows shown, in grid order, without duplicates or
                    // empty values.
                    m_objKeyArrayList.Clear();
                    string l_strComboboxSelectedItem = m_TPComboBoxExchange.Text;
                
                    for (int l_nCounter = 0; l_nCounter < m_dgvGridView.Rows.Count; l_nCounter++)
                    {
                        // CR : 29035: Client side: Event Tracker: Export TO MarketWatch Does not work- Null value and 
                        // no column prsent for key was handled: Start.
                        if (m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value != null &&
                            m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value.ToString() != "" &&
                            !m_objKeyArrayList.Contains(m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value))
                        // CR : 29035: Client side: Event Tracker: Export TO MarketWatch Does not work- Null value and 
                        // no column prsent for key was handled: End.
                        {
                            // The grid must have a "Key" column. Without one, Cells["Key"] throws
                            // and the export is only logged.
                            m_objKeyArrayList.Add(m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value);
                        }
                    }
                    ArrayList l_objArrayListCloneKey = new ArrayList();
                    // Works on a copy, so the code insertion does not alter m_objKeyArrayList.
                    l_objArrayListCloneKey = (ArrayList)m_objKeyArrayList.Clone();
                    // Turns each "segment|instrument|rest" key into
                    // "segment|instrument|code|rest".
                    InsertMsgCode(ref l_objArrayListCloneKey);
                    fireEventExportToMarketWatch(l_objArrayListCloneKey);
                    // Cleared after the event returns, so a handler that keeps this list reference
                    // later finds it empty.
                    l_objArrayListCloneKey.Clear();
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemExportToMarketWatch_Click()", l_objEx.Message, 3);
            }
        }

        /// <summary>
        /// This method is used to open Chart.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows, no chart is requested.
                if (m_dgvGridView.RowCount > 0)
                {
                    string l_strExchange = ""; //CR#30967
                    string l_strKeyCode = "";
                    string l_strSymbolForChart = "";
                    string l_strSymbol = "";
                    // With no selected cell, the chart event still fires with an empty key and
                    // symbol.
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        // Uses the row of the first selected cell. A right-click selects the cell
                        // under the pointer beforehand.
                        int l_nCounter = m_dgvGridView.SelectedCells[0].RowIndex;
                        if (m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value != null)
                        {
                            l_strKeyCode = m_dgvGridView.Rows[l_nCounter].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[l_nCounter].Cells["SymbolForChart"].Value != null)
                        {
                            l_strSymbolForChart =
                                m_dgvGridView.Rows[l_nCounter].Cells["SymbolForChart"].Value.ToString();
                        }
                        // An empty key splits into one empty part, Convert.ToInt32 then throws,
                        // and no chart opens.
                        string[] l_strArrayInfo = l_strKeyCode.Split('|');

                        int l_nSegmentID = Convert.ToInt32(l_strArrayInfo[0]);
                        int l_nInstrumentType = Convert.ToInt32(l_strArrayInfo[1]);
                        // The segment name taken from the row's own key.
                        string l_strExchangeString = CCommonFunctions.GetStringForSegment(l_nSegmentID);
                        if(l_strSymbolForChart.StartsWith(l_strExchangeString))
                        {
                         // Strips that segment name from the front of the symbol, so the prefix
                         // added below is not doubled.
                         l_strSymbolForChart = l_strSymbolForChart.Replace(l_strExchangeString, " ").Trim();
                        }


                        // The prefix follows the form's segment. For segment 34 no case matches
                        // and the symbol stays empty.
                        switch (m_nSegmentID)
                        {
                            case 4: //CR 30967 NSE
                                l_strExchange = "NSE";
                                l_strSymbol = l_strExchange + " " + l_strSymbolForChart.Trim();
                                break;
                            case 3: // BSE
                                l_strExchange = "BSE";
                                l_strSymbol = l_strExchange + " " + l_strSymbolForChart.Trim();
                                break;
                        }
         
                    }
                    // Passes the fixed request type and view name with the key and symbol.
                    fireApplychartevent(m_nMsgType, m_strViewType, l_strKeyCode, l_strSymbol);
                }

            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemChart_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a mouse down event for the grid.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args MouseEventArgs.</param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Refreshes the menu item states. That handler does not use its arguments, so
                    // nulls are fine.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo objHitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    if (objHitTestInfo.RowIndex >= 0 && objHitTestInfo.ColumnIndex >= 0)
                    {
                        // Selects the cell under the pointer, so the Chart item acts on the row
                        // that was right-clicked.
                        m_dgvGridView[objHitTestInfo.ColumnIndex, objHitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_dgvGridView_MouseDown()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a mouse move event for the grid.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args MouseEventArgs.</param>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // A drag with the left button is handed to the base drag handler.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_dgvGridView_MouseMove()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// Message code is set for the instrument key
        /// </summary>
        /// <param name="f_objArrayKeyCollection">The instrument key to which message code should be added</param>
        private void InsertMsgCode(ref ArrayList f_objArrayKeyCollection)
        {
            try
            {
                ArrayList l_objArry = new ArrayList();
                foreach (string l_strKey in f_objArrayKeyCollection)
                {
                    string[] l_strArray = l_strKey.Split('|');
                    int l_nSegmentID = 0, l_nMsgCode = 0, l_nInstrumentType = 0;
                    l_nSegmentID = Convert.ToInt32(l_strArray[0]);
                    l_nInstrumentType = Convert.ToInt32(l_strArray[1]);
                    // Option 2 for segments 3 and 4, and 0 for any other segment.
                    int l_nOption = 0;
                    if (l_nSegmentID == 3) // BSE
                    {
                        l_nOption = 2;
                    }
                    else if (l_nSegmentID == 4) // NSE
                    {
                        l_nOption = 2;
                    }
                    // Looks up the message code for this segment, instrument type and option.
                    CUIFunctions.GetMsgCode(l_nSegmentID, l_nInstrumentType, l_nOption, ref l_nMsgCode);
                    // Removes the first two parts. "4|1|X" becomes "1|X" and then "X", and is
                    // rebuilt as "4|1|M|X", where M is the looked-up code.
                    string l_strModifiedKey = l_strKey.Remove(0, (l_strKey.IndexOf('|') + 1));
                    l_strModifiedKey = l_strModifiedKey.Remove(0, (l_strModifiedKey.IndexOf('|') + 1));
                    l_strModifiedKey = l_nSegmentID.ToString() + "|" + l_nInstrumentType.ToString() + "|" + l_nMsgCode.ToString() + "|" + l_strModifiedKey;
                    l_objArry.Add(l_strModifiedKey);
                    // Reassigned on every pass, so the caller ends up with the new list. An empty
                    // input never enters the loop and comes back unchanged.
                    f_objArrayKeyCollection = l_objArry;
                    // Keeps the last rewritten list in the field as well.
                    m_objArrayKeyCollection = f_objArrayKeyCollection;
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "InsertMsgCode()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used to sync the color.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                // Runs after new visual settings are applied and remaps each existing row.
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    // With font colouring on, every coloured column is remapped. With it off, only
                    // the message column is.
                    if (m_chkSetForeColor.Checked)
                    {
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
                        {
                            // A cell in the old up colour takes the new up colour, and one in the
                            // old down colour takes the new down colour. Any other cell reverts to
                            // the row fore colour.
                            if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor = m_UpTickColor;
                            }
                            else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor = m_RowForeColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains("dtDateTime"))
                        {
                            if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["dtDateTime"].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells["dtDateTime"].Style.ForeColor = m_UpTickColor;
                            }
                            else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["dtDateTime"].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells["dtDateTime"].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView.Rows[i].Cells["dtDateTime"].Style.ForeColor = m_RowForeColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                        {
                            if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor = m_UpTickColor;
                            }
                            else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor = m_RowForeColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains("sSymbol"))
                        {
                            if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["sSymbol"].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells["sSymbol"].Style.ForeColor = m_UpTickColor;
                            }
                            else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["sSymbol"].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells["sSymbol"].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView.Rows[i].Cells["sSymbol"].Style.ForeColor = m_RowForeColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains("nClosePrice"))
                        {
                            if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nClosePrice"].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells["nClosePrice"].Style.ForeColor = m_UpTickColor;
                            }
                            else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nClosePrice"].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells["nClosePrice"].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView.Rows[i].Cells["nClosePrice"].Style.ForeColor = m_RowForeColor;
                            }
                        }
                        if (m_dgvGridView.Columns.Contains("PercentChange"))
                        {
                            if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["PercentChange"].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells["PercentChange"].Style.ForeColor = m_UpTickColor;
                            }
                            else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["PercentChange"].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells["PercentChange"].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView.Rows[i].Cells["PercentChange"].Style.ForeColor = m_RowForeColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains("sIndexName"))
                        {
                            if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["sIndexName"].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells["sIndexName"].Style.ForeColor = m_UpTickColor;
                            }
                            else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["sIndexName"].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells["sIndexName"].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView.Rows[i].Cells["sIndexName"].Style.ForeColor = m_RowForeColor;
                            }
                        }
                    }
                    else
                    {
                        // With font colouring off, only the message column keeps tick colours. The
                        // other columns are forced to the row fore colour.
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
                        {
                            if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor = m_UpTickColor;
                            }
                            else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor)
                            {
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SMESSAGE].Style.ForeColor = m_RowForeColor;
                            }
                        }

                        if (m_dgvGridView.Columns.Contains("dtDateTime"))
                        {
                            m_dgvGridView.Rows[i].Cells["dtDateTime"].Style.ForeColor = m_RowForeColor;
                        }

                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Style.ForeColor = m_RowForeColor;
                        }

                        if (m_dgvGridView.Columns.Contains("sSymbol"))
                        {
                            m_dgvGridView.Rows[i].Cells["sSymbol"].Style.ForeColor = m_RowForeColor;
                        }

                        if (m_dgvGridView.Columns.Contains("nClosePrice"))
                        {
                            m_dgvGridView.Rows[i].Cells["nClosePrice"].Style.ForeColor = m_RowForeColor;
                        }

                        if (m_dgvGridView.Columns.Contains("PercentChange"))
                        {
                            m_dgvGridView.Rows[i].Cells["PercentChange"].Style.ForeColor = m_RowForeColor;
                        }

                        if (m_dgvGridView.Columns.Contains("sIndexName"))
                        {
                            m_dgvGridView.Rows[i].Cells["sIndexName"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", l_objEx.Message, 3);
            }
        }

        /// <summary>
        /// This method is a UI event for toggling the Always on Top menu.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_contextMenuAlwaysOnTop_Click(object sender, EventArgs e)
        {
            try
            {
                // The item has no check-on-click setting, so the check mark is flipped here.
                if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                {
                    ((ToolStripMenuItem)sender).CheckState = CheckState.Unchecked;
                }
                else
                {
                    ((ToolStripMenuItem)sender).CheckState = CheckState.Checked;
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_contextMenuAlwaysOnTop_Click()", l_objEx.Message, 3);
            }
        }

        /// <summary>
        /// This method is a UI event for closing the form. 
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Closing runs FormClosing, which unsubscribes and unlinks.
            this.Close();
        }

        /// <summary>
        /// This method is a UI event for minimizing the form.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimising sets the minimise flag and clears the maximise flag.
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// This method is a UI event for maximize the form.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared just above, so each click takes the maximise path.
            m_bMaximize = false; //Fix for restoring Resize for Windows preset form, when we click on maximize.
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                // The base class does the maximising, using the saved restore size and location.
                Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// This method is a UI event for restoring the events.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // For a workspace-loaded form, the first restore uses the base default size and
            // location, then clears the flag.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // When not maximised, only a minimised form changes, and it is maximised.
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    // A maximised form goes back to the saved size and location.
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// This method is used to copy positional values.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the whole form to the base copy event. The cut handler below does the
                // same.
                fireEventCopyObject(this);
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemCopyObject_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used to cut positional values.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_ToolStripMenuItemCutObject_Click()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is used for link and unlink objects.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            // Toggles the link state. The button then shows the opposite action.
            if (!IsLinkEventTrackerEquityIndex)
            {
                IsLinkEventTrackerEquityIndex = true;
                // Linking attaches the link events. Load uses the same call for restored linked
                // forms.
                AttachLinkEvent(this);
                m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
            }
            else if (IsLinkEventTrackerEquityIndex)
            {
                IsLinkEventTrackerEquityIndex = false;
                // Unlinking detaches the events.
                AttachUnLinkEvent(this);
                m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
            }
        }

        /// <summary>
        /// This method is used for the menu item linkunlink.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Aargs.</param>
        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            // The menu item reuses the button logic. Null arguments are fine because they are not
            // read.
            m_ButtonLinkUnlink_Click(null, null);
        }

        /// <summary>
        /// This method is used for cell content click.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_dgvGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// This method is used for double click of the grid.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-click hands off to the base handler only while the form is linked.
                if (IsLinkEventTrackerEquityIndex)
                {
                    m_DgvControl_DoubleClick(sender, e);
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog("CFrmEventTrackerEquityIndex", "m_dgvGridView_DoubleClick()", l_objEx.Message, 1);
            }
        }

        /// <summary>
        /// This method is a mouse click event for the start button. 
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_BtnStart_Click(object sender, EventArgs e)
        {
            // Start and Stop share one spot, and only one of them is visible at a time.
            m_BtnStop.Visible = true;
            m_BtnStart.Visible = false;
            m_BtnStop.Focus();
            // Clearing the flag lets ProcessMessage build rows again. Messages dropped while
            // stopped are not recovered.
            m_bStopTrackerEquityIndex = false;
        }

        /// <summary>
        /// This method is a mouse click event for the stop button.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_BtnStop_Click(object sender, EventArgs e)
        {
            m_BtnStart.Visible = true;
            m_BtnStop.Visible = false;
            m_BtnStart.Focus();
            // Stopping only pauses row building in ProcessMessage. Subscriptions stay active.
            m_bStopTrackerEquityIndex = true;
        }

        /// <summary>
        /// This method is used to open the configuration screen.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_BtnConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the percent-change threshold to "1" every time, before the dialog opens.
                m_objEventTrackerConfiguration.m_strPercentChangeMoreThan = "1";
                // The dialog gets this form and the shared configuration object.
                m_objFrmEventTrackerConfiguration = new CFrmEventTrackerConfiguration(this, m_objEventTrackerConfiguration);
                // The apply callback converts the entered values and chooses the price-filter
                // mode.
                m_objFrmEventTrackerConfiguration.m_EventConfApply += new CFrmEventTrackerConfiguration.m_objConfigurationApply(m_objEventTrackerConfiguration_m_EventConfApply);
                m_objFrmEventTrackerConfiguration.TopMost = true;
                m_objFrmEventTrackerConfiguration.ShowDialog();
                m_objFrmEventTrackerConfiguration.Dispose();
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnConfig_Click()", l_objEx.Message, 47);
            }
        }

        /// <summary>
        /// This method is used for applying configuration.
        /// </summary>
        /// <param name="f_objEventTrackerConfiguration">CEventTrackerConfiguration.</param>
        public void m_objEventTrackerConfiguration_m_EventConfApply(CEventTrackerConfiguration f_objEventTrackerConfiguration)
        {
            try
            {
                // Existing rows are cleared so every visible row matches the new filter.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    m_objDataSet.Tables[0].Rows.Clear();
                }
                // Strings are stored before parsing. If a parse fails, the catch logs it and the
                // mode flags keep their previous values.
                m_strFilterVolume = f_objEventTrackerConfiguration.m_strVolume;
                m_strFilterLTPMoreThan = f_objEventTrackerConfiguration.m_strLTPMoreThan;
                m_strFilterLTPLessThan = f_objEventTrackerConfiguration.m_strLTPLessThan;

                // Volume is parsed, but the row filter in ProcessMessage does not use it.
                m_nFilterVolume = Convert.ToInt32(f_objEventTrackerConfiguration.m_strVolume);
                m_dFilterLTPMoreThan = Convert.ToDouble(f_objEventTrackerConfiguration.m_strLTPMoreThan);
                m_dFilterLTPLessThan = Convert.ToDouble(f_objEventTrackerConfiguration.m_strLTPLessThan);

                // Flags are reset before exactly one of them is chosen.
                m_bAll = false;
                m_bOnlyLTPGreater = false;
                m_bOnlyLTPLesser = false;
                m_bNone = false;

                // Both bounds non-zero means a range. More-than 5000 with less-than 0 means a
                // lower bound only. Both zero means no filter.
                if (m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bAll = true;
                }
                else if (!m_bAll && m_dFilterLTPMoreThan != 0)
                {
                    m_bOnlyLTPGreater = true;
                }
                else if (!m_bAll && m_dFilterLTPLessThan != 0)
                {
                    m_bOnlyLTPLesser = true;
                }
                else
                {
                    m_bNone = true;
                }
            }
            catch (Exception l_objEx)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objEventTrackerConfiguration_m_EventConfApply()", l_objEx.Message, 47);
            }
        }

        /// <summary>
        /// Filter the data.
        /// </summary>
        public void FilterData()
        {
                    // Reads the public configuration object, which Load has already filled with
                    // defaults. This method has no try block, so a parse error goes up to Load's
                    // catch.
                    m_nFilterVolume = Convert.ToInt32(m_objEventTrackerConfiguration.m_strVolume);
                    m_dFilterLTPMoreThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPMoreThan);
                    m_dFilterLTPLessThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPLessThan);

                    m_bAll = false;
                    m_bOnlyLTPGreater = false;
                    m_bOnlyLTPLesser = false;
                    m_bNone = false;

                    // Same mode rules as the apply handler. More-than "0.00" with less-than "6000"
                    // selects the upper bound only.
                    if (m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                    {
                        m_bAll = true;
                        return;
                    }
                    else if (!m_bAll && m_dFilterLTPMoreThan != 0)
                    {
                        m_bOnlyLTPGreater = true;
                        return;
                    }
                    else if (!m_bAll && m_dFilterLTPLessThan != 0)
                    {
                        m_bOnlyLTPLesser = true;
                        return;
                    }
                    else
                    {
                        m_bNone = true;
                        return;
                    }
        }


        /// <summary>
        /// This method is to do the custom tick coloring.
        /// </summary>
        /// <param name="f_objLorvaDexEventTrackerEquityIndex">CLorvaDexEventTrackerEquityIndex.</param>
        private void ColorText(CTickerPlantEventTrackerEquityIndex f_objLorvaDexEventTrackerEquityIndex)
        {
            // Colours row 0, where ProcessMessage has just inserted the new row.
            if (m_dgvGridView.Rows.Count > 0)
            {
                // With font colouring on, every listed column takes the tick colour. With it off,
                // only the message column does.
                if (m_chkSetForeColor.Checked)
                {
                    switch (f_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode)
                    {
                        // Codes 46 and 47 get no tick colour and keep their previous style.
                        case 46:
                            break;
                        case 47:
                            break;
                        // Up codes: 19, 21, 23, 44 and 48.
                        case 19:
                        case 21:
                        case 23:
                        case 44:
                        case 48:
                            if (m_dgvGridView.Rows.Count > 0)
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
                                {
                                    // Grid row 0 is taken to be the table row just inserted, which
                                    // holds while rows are unsorted.
                                    m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                {
                                    m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_UpTickColor;
                                }                             
                                if (m_dgvGridView.Columns.Contains("sSymbol"))
                                {
                                    m_dgvGridView["sSymbol", 0].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("nClosePrice"))
                                {
                                    m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("PercentChange"))
                                {
                                    m_dgvGridView["PercentChange", 0].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("sIndexName"))
                                {
                                    m_dgvGridView["sIndexName", 0].Style.ForeColor = m_UpTickColor;
                                }
                            }
                            break;
                        // Down codes: 20, 22, 24, 45 and 49.
                        case 20:
                        case 22:
                        case 24:
                        case 45:
                        case 49:
                            if (m_dgvGridView.Rows.Count > 0)
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_DownTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                {
                                    m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_DownTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_DownTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("sSymbol"))
                                {
                                    m_dgvGridView["sSymbol", 0].Style.ForeColor = m_DownTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("nClosePrice"))
                                {
                                    m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_DownTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("PercentChange"))
                                {
                                    m_dgvGridView["PercentChange", 0].Style.ForeColor = m_DownTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("sIndexName"))
                                {
                                    m_dgvGridView["sIndexName", 0].Style.ForeColor = m_DownTickColor;
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // Colouring off: only the message cell takes the tick colour, and the other
                    // cells take the row fore colour.
                    switch (f_objLorvaDexEventTrackerEquityIndex.m_objTickerPlantMsgHeader.m_nMsgCode)
                    {
                        case 46:
                            break;
                        case 47:
                            break;
                        case 19:
                        case 21:
                        case 23:
                        case 44:
                        case 48:
                            if (m_dgvGridView.Rows.Count > 0)
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_UpTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                {
                                    m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_RowForeColor;
                                }
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_RowForeColor;
                                }
                                
                                if (m_dgvGridView.Columns.Contains("sSymbol"))
                                {
                                    m_dgvGridView["sSymbol", 0].Style.ForeColor = m_RowForeColor;
                                }
                                if (m_dgvGridView.Columns.Contains("nClosePrice"))
                                {
                                    m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_RowForeColor;
                                }
                                if (m_dgvGridView.Columns.Contains("PercentChange"))
                                {
                                    m_dgvGridView["PercentChange", 0].Style.ForeColor = m_RowForeColor;
                                }
                                if (m_dgvGridView.Columns.Contains("sIndexName"))
                                {
                                    m_dgvGridView["sIndexName", 0].Style.ForeColor = m_RowForeColor;
                                }
                            }
                            break;
                        case 20:
                        case 22:
                        case 24:
                        case 45:
                        case 49:
                            if (m_dgvGridView.Rows.Count > 0)
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, 0].Style.ForeColor = m_DownTickColor;
                                }
                                if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                {
                                    m_dgvGridView["dtDateTime", 0].Style.ForeColor = m_RowForeColor;
                                }
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, 0].Style.ForeColor = m_RowForeColor;
                                }                               
                                if (m_dgvGridView.Columns.Contains("sSymbol"))
                                {
                                    m_dgvGridView["sSymbol", 0].Style.ForeColor = m_RowForeColor;
                                }
                                if (m_dgvGridView.Columns.Contains("nClosePrice"))
                                {
                                    m_dgvGridView["nClosePrice", 0].Style.ForeColor = m_RowForeColor;
                                }
                                if (m_dgvGridView.Columns.Contains("PercentChange"))
                                {
                                    m_dgvGridView["PercentChange", 0].Style.ForeColor = m_RowForeColor;
                                }
                                if (m_dgvGridView.Columns.Contains("sIndexName"))
                                {
                                    m_dgvGridView["sIndexName", 0].Style.ForeColor = m_RowForeColor;
                                }
                            }
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// This method is a UI event for changing the checkstate.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event Args.</param>
        private void m_chkSetForeColor_CheckedChanged(object sender, EventArgs e)
        {
            // Repaints every row for the new mode before storing the flag.
            SetGridColor();
            // Stores the colour choice in the base filter criteria.
            m_stFilterCriteria.m_bColor = m_chkSetForeColor.Checked; //Fix for color impact
        }

        /// <summary>
        /// This method is used to set grid color.
        /// </summary>
        private void SetGridColor()
        {
            try
            {
              
                // Repaints every row from its stored message code, using the same rules as
                // ColorText.
                if (m_chkSetForeColor.Checked)
                {
                    // An empty table or missing table means nothing to paint.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        //Start - Rule changed from LorvaDex 2.7. change color irrespective of upsidegap/ downsideGap
                        for (int l_nRowCount = m_objDataSet.Tables[0].Rows.Count; l_nRowCount > 0; l_nRowCount--)
                        {
                            // Table row n-1 is painted on grid row n-1, which assumes the grid
                            // shows the table unsorted.
                            int l_nMessageCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRowCount - 1][TERMINAL_COLUMN_MESSAGE_CODE].ToString());
                            switch (l_nMessageCode)
                            {
                                //No Change.
                                case 46:
                                    break;
                                case 47:
                                    break;
                                case 19:
                                case 21:
                                case 23:
                                case 44:
                                case 48:
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE) &&
                                        m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, l_nRowCount - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime")
                                        && m_dgvGridView.Columns.Contains("dtDateTime"))
                                    {
                                        m_dgvGridView["dtDateTime", l_nRowCount - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL)
                                        && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, l_nRowCount - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol")
                                        && m_dgvGridView.Columns.Contains("sSymbol"))
                                    {
                                        m_dgvGridView["sSymbol", l_nRowCount - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice") &&
                                         m_dgvGridView.Columns.Contains("nClosePrice"))
                                    {
                                        m_dgvGridView["nClosePrice", l_nRowCount - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange")
                                        && m_dgvGridView.Columns.Contains("PercentChange"))
                                    {
                                        m_dgvGridView["PercentChange", l_nRowCount - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sIndexName")
                                        && m_dgvGridView.Columns.Contains("sIndexName"))
                                    {
                                        m_dgvGridView["sIndexName", l_nRowCount - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    break;
                                case 20:
                                case 22:
                                case 24:
                                case 45:
                                case 49:
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE)
                                        && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, l_nRowCount - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime")
                                        && m_dgvGridView.Columns.Contains("dtDateTime"))
                                    {
                                        m_dgvGridView["dtDateTime", l_nRowCount - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL)
                                        && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, l_nRowCount - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol")
                                        && m_dgvGridView.Columns.Contains("sSymbol"))
                                    {
                                        m_dgvGridView["sSymbol", l_nRowCount - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice")
                                        && m_dgvGridView.Columns.Contains("nClosePrice"))
                                    {
                                        m_dgvGridView["nClosePrice", l_nRowCount - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange")
                                        && m_dgvGridView.Columns.Contains("PercentChange"))
                                    {
                                        m_dgvGridView["PercentChange", l_nRowCount - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sIndexName")
                                        && m_dgvGridView.Columns.Contains("sIndexName"))
                                    {
                                        m_dgvGridView["sIndexName", l_nRowCount - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    break;
                                //End - Rule changed from LorvaDex 2.7. change color irrespective of upsidegap/ downsideGap
                            }
                        }
                    }
                }
                else
                {
                    // Colouring off: only the message column takes tick colours.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    { 
                        for (int l_nCounter = m_objDataSet.Tables[0].Rows.Count; l_nCounter > 0; l_nCounter--)
                        {
                            // The code is parsed from the text stored in MessageCode.
                            switch (Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nCounter - 1][TERMINAL_COLUMN_MESSAGE_CODE].ToString()))
                            {
                                case 46:
                                    break;
                                case 47:
                                    break;
                                case 19:
                                case 21:
                                case 23:
                                case 44:
                                case 48:
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE)
                                        && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, l_nCounter - 1].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime")
                                        && m_dgvGridView.Columns.Contains("dtDateTime"))
                                    {
                                        m_dgvGridView["dtDateTime", l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL)
                                        && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }                                
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol")
                                        && m_dgvGridView.Columns.Contains("sSymbol"))
                                    {
                                        m_dgvGridView["sSymbol", l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice")
                                        && m_dgvGridView.Columns.Contains("nClosePrice"))
                                    {
                                        m_dgvGridView["nClosePrice", l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange")
                                        && m_dgvGridView.Columns.Contains("PercentChange"))
                                    {
                                        m_dgvGridView["PercentChange", l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sIndexName")
                                        && m_dgvGridView.Columns.Contains("sIndexName"))
                                    {
                                        m_dgvGridView["sIndexName", l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    break;
                                case 20:
                                case 22:
                                case 24:
                                case 45:
                                case 49:
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE)
                                        && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SMESSAGE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SMESSAGE, l_nCounter - 1].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime")
                                        && m_dgvGridView.Columns.Contains("dtDateTime"))
                                    {
                                        m_dgvGridView["dtDateTime", l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL)
                                        && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol")
                                        && m_dgvGridView.Columns.Contains("sSymbol"))
                                    {
                                        m_dgvGridView["sSymbol", l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nClosePrice")
                                        && m_dgvGridView.Columns.Contains("nClosePrice"))
                                    {
                                        m_dgvGridView["nClosePrice", l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("PercentChange")
                                        && m_dgvGridView.Columns.Contains("PercentChange"))
                                    {
                                        m_dgvGridView["PercentChange", l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sIndexName")
                                        && m_dgvGridView.Columns.Contains("sIndexName"))
                                    {
                                        m_dgvGridView["sIndexName", l_nCounter - 1].Style.ForeColor = m_RowForeColor;
                                    }
                                    break;
                                // Codes not listed keep whatever colour they already have.
                                default: break;
                            }
                        }
                    }
                }

                
            }
            catch (Exception){}
        }
    }
}
