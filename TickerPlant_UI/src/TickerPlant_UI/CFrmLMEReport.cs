/*
 * Shows a live grid of LME metal quotes in a child window and keeps it current from touchline
 * broadcasts. On load, FormAndProcessRequest builds the report request and ProcessWebRequest calls
 * StartAsyncProcess. The ProcessFunctionAsync override then fills m_objDataSet through
 * RaiseBaseEvent, and CreateKey stamps each row with a key and snapshots its prices into
 * m_objHashTable. CallBackOnMainThread binds the table, unsubscribes the previous keys, checks the
 * subscription limit and subscribes the new keys. ProcessMessage takes each broadcast, finds its
 * row through m_objHashTable, rewrites the scaled prices and colours each cell up or down against
 * the stored snapshot, which it then replaces. The rest handles the context menu, column profiles,
 * visual settings, zoom, label, scroll bars and window state, and the closing handler unsubscribes
 * the keys still recorded in m_objDeleteKey.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web.Services;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Contexts;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_COMEX;

namespace TickerPlant_UI
{
    public partial class CFrmLMEReport : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Variable Declaration
      
        /// <summary>
        /// Source name passed to CErrorLog with most errors this window logs; the key-down, copy
        /// and cut handlers pass the literal class name instead.
        /// </summary>
        public string m_strFormName = "CFrmLMEReport";
        /// <summary>
        /// Report data shared by the async overrides. Table 0 holds one row per instrument and is
        /// bound to the grid; table 1, when present, may carry a MaxDateTime value used for the
        /// last-update text. CreateKey adds the Key, SymbolForChart and SeriesForChart helper
        /// columns to table 0.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Headroom that CheckIntegrity adds to the broadcasts already sent before comparing with
        /// the maximum; with 95 sent and a limit of 100, 95 + 8 = 103 exceeds it and the new
        /// subscription is refused.
        /// </summary>
        const int TERMINAL_LME_REPORT_METAL_BCAST_COUNT = 8;
        /// <summary>
        /// Control broadcast type passed with every subscribe and unsubscribe event, so both
        /// requests name the same kind of subscription.
        /// </summary>
        const int TERMINAL_CONTROL_BCAST_TYPE = 1; 
        private String m_strInstrumentType = "";
        private String m_strLastUpdateTime = "";
        /// <summary>
        /// Set true by SetAttributes and cleared by the load handler once the first data request
        /// has been issued.
        /// </summary>
        private Boolean m_bIsFirstTime;
        /// <summary>
        /// Request that ProcessFunctionAsync sends through RaiseBaseEvent; FormAndProcessRequest
        /// fills it before the async process is started.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure = new tagInfoFeedRequestStructure();
        /// <summary>
        /// Font name and size last applied to the grid, refreshed whenever zoom or new visual
        /// settings change the grid font.
        /// </summary>
        private String m_strFontNamePainting = "Tahoma";
        private Single m_nFontSizePainting = 8.25F;
        /// <summary>
        /// Colours for a value that rose or fell since the previous broadcast; set from visual
        /// settings and read by ProcessMessage, the repaint pass and GridColorChange.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        private Color m_AlternatingForeColor;
        /// <summary>
        /// Tick colours as they stood when FillSettingStructure last ran, so GridColorChange can
        /// find cells still painted in the old colours and give them the new ones.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        private string m_strGradeDescription = "";
        private string m_strGradeCode = "";
        private string m_strTradingType = "";
        private String m_strInstrument = "";
        private String m_strSymbol = "";
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Distinct row keys of the current report, rebuilt by CreateKey. This list is checked
        /// against the broadcast limit, subscribed in CallBackOnMainThread and copied for the
        /// MarketWatch export.
        /// </summary>
        private ArrayList m_objKey = new ArrayList();
        /// <summary>
        /// Keys currently subscribed. CallBackOnMainThread unsubscribes them before subscribing a
        /// new set and then records the new set here; the closing handler unsubscribes whatever is
        /// left.
        /// </summary>
        private ArrayList m_objDeleteKey = new ArrayList();
        private System.Collections.ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        private int m_nCurrentFont;
        /// <summary>
        /// Maps each row key to a CTickerPlantLMEReport holding its grid row index and the last
        /// LTP, bid, ask and quantities, which act as the previous values for tick colouring. A
        /// broadcast whose key is missing here is ignored by ProcessMessage.
        /// </summary>
        private Hashtable m_objHashTable = new Hashtable();
        /// <summary>
        /// Message type and view name handed to the chart event by the Chart menu item.
        /// </summary>
        private int m_nMsgType = 1;
        private String m_strViewType = "CompactChart";
        /// <summary>
        /// Raised with this window and m_objKey to subscribe the report's keys;
        /// CallBackOnMainThread raises it only after the limit check passes.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        /// <summary>
        /// Raised with a key list to unsubscribe it, both on each refresh and when the form closes.
        /// </summary>
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
        /// <summary>
        /// Asked by CheckIntegrity for the count of broadcasts already sent and the maximum
        /// allowed; with no handler attached no limit is enforced.
        /// </summary>
        public event GetWareHouseBCastRequest GetWareHouseBCastRequestEvnt;
        /// <summary>
        /// Not set by new visual settings, which GridColorChange recolours. When set, the next
        /// first-column paint recolours all rows once.
        /// </summary>
        private bool m_bIsCellPaintingAllowed = false;
        /// <summary>
        /// Lock taken by ProcessFunctionAsync and CallBackOnMainThread, so filling m_objDataSet and
        /// binding it to the grid cannot overlap.
        /// </summary>
        private Object m_nLockVar = new Object();
        /// <summary>
        /// Largest broadcast timestamp seen, in seconds from 1 January 1980; it only moves forward,
        /// so a broadcast carrying an older time cannot set the last-update text back.
        /// </summary>
        private int m_nMsgTimeStamp = 0;
        private Size l_ObjRestoreSize;
        private Point l_objLocation;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Panel m_PanelHeader;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        #endregion


        /// <summary>
        /// Constructor of the <code> CFrmLMEReport </code> class.
        /// </summary>
        public CFrmLMEReport()
        {
            // The designer controls must exist before the try block sizes the form and configures
            // the grid.
            InitializeComponent();
            try
            {
                #region Set inital values for Child Window
                // Starting size comes from the base class width and height; the grid settings,
                // chart and MarketWatch options are applied through base class helpers.
                Size = new Size(this.m_nWidth, this.m_nHeight);
                SetGridProperties(this.m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true,true);
                // The grid's starting Y position and the form size are recorded here; the saved
                // size is what the title toggle puts back.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objSavedWindowSize = this.Size;
                #endregion
            }
            catch (Exception obeException)
            {
                // A failure during set-up is only logged, so the form still opens with whatever
                // part completed.
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReport()", obeException.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }
        #region IGeneralUIWindow Members
       
        /// <summary>
        /// Method to get the name of the window.
        /// </summary>
        /// <returns>Name of the Window</returns>
        public String GetWindowName()
        {
            // Fixed name identifying this window type to IGeneralUIWindow callers; it matches the
            // Name set in InitializeComponent.
            return "CFrmLMEReport";

        }
        /// <summary>
        /// Current bounds and window state, reported to IGeneralUIWindow callers such as workspace
        /// saving code.
        /// </summary>
        public System.Drawing.Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }
        public FormWindowState GetWindowState()
        {
            
            return this.WindowState;

        } 
        #endregion

        #region LME Report Common

        /// <summary>
        /// Method to set the Visual Setting to the window
        /// </summary>
        /// <param name="f_objVisualSettings">Visualsetting structure</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Loads a stored settings structure onto the grid and label. Unlike
            // m_objVisualSettings_SetNewVisualSettings, it falls back to defaults when the
            // structure has empty label colours or no label font, so such a structure still yields
            // a usable label.
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The background takes the even-row colour so the area below the last row matches
                // the rows.
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = objFont;
                // Tick and row colours are also kept in fields, because ProcessMessage and
                // GridColorChange colour individual cells from them rather than from the grid
                // styles.
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                //set label settings
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    // An empty label colour means none was stored, and the MarketWatch default
                    // colour is used in its place.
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

                // A null name or a zero size means no label font was stored; the default is Tahoma
                // 12 with style value 1, which is FontStyle.Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objLabelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)(Convert.ToInt32("1")));
                    m_TxtBoxLabel.Font = objLabelFont;
                }
                else
                {
                    Font objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objLabelFont;
                }
                //set column header settings
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    // Header colours change only when a colour was stored; otherwise the grid
                    // keeps its current header style.
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel is resized to the text box, whose height follows the newly
                // applied font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", f_objException.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }

        }
        /// <summary>
        /// Method to fill the visual setting structure
        /// </summary>
        /// <returns>visualsetting structure</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Captures the grid's and label's current look so the settings dialog opens showing
            // it. It also copies the current tick colours into m_UpTickOldColor and
            // m_DownTickOldColor, which GridColorChange uses to recognise cells still in the old
            // colours, so it must run before new settings are applied. On an exception the partly
            // filled structure is still returned.
            CVisualSettingStructure l_VisualSetting = new CVisualSettingStructure();
            try
            {
                l_VisualSetting.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_VisualSetting.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_VisualSetting.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_VisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                // The size is read from DefaultCellStyle while the name and style come from the
                // grid font.
                l_VisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_VisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                l_VisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_VisualSetting.m_stGridColor = this.m_dgvGridView.GridColor;
                l_VisualSetting.m_stColorDownTick = this.m_DownTickColor;
                l_VisualSetting.m_stColorUpTick = this.m_UpTickColor;
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                l_VisualSetting.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_VisualSetting.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                l_VisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_VisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_VisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_VisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_VisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;


            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName,"FillSettingStructure()", f_objException.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
            return l_VisualSetting;
        }


        #endregion

        #region Events
        #region ContextMenu
        
        /// <summary>
        /// Mehtod to access the Vistual Settings
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                #region DataGridViewControl Check
                if (this.m_dgvGridView != null)
                {
                    // The dialog opens modally with the current settings; its apply event calls
                    // m_objVisualSettings_SetNewVisualSettings, and the dialog is disposed once
                    // ShowDialog returns.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings+=new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
                #endregion
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }

        /// <summary>
        /// Method to set new Visual Setting ,call from the visual setting window 
        /// </summary>
        /// <param name="f_objVisualSettings">visual setting structure</param>
        /// <param name="f_bSave">bool to indicate to save in workspace or not</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Applies the structure exactly as given, with no fallbacks, recolours existing tick
            // cells through GridColorChange and keeps the structure as the workspace copy, so
            // later label edits and zoom changes start from it.
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = objFont;
                // The painting font fields follow the new grid font name and size.
                this.m_strFontNamePainting = "";
                this.m_nFontSizePainting = 0;
                this.m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                this.m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                //set label settings
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // GridColorChange compares cells against the old tick colours saved by
                // FillSettingStructure, so it has to run after the new m_UpTickColor and
                // m_DownTickColor are set above.
                GridColorChange();
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // The handler closes the dialog itself; ShowDialog then returns in the click
                // handler, which disposes it.
                this.m_objVisualSettings.Close();
                // GridColorChange has already recoloured every row, so no cell paint pass is requested.
                m_bIsCellPaintingAllowed = false;
                // Settings are written to the stored XML under this form's name only when the
                // dialog asks for saving.
                if (f_bSave == true)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }

        /// <summary>
        /// Method to update the column profile of the grid
        /// </summary>
        /// <param name="f_objColumnInfo">Column Profile Structure</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns from a column profile. For each of the first
            // m_nNoOfSelectedColumns attributes it adds a column whose name, decoded from ASCII
            // bytes, is also its DataPropertyName, so a bound table column of the same name fills
            // it; width and the cell and header alignment come from the same attribute.
            try
            {
                this.m_dgvGridView.Columns.Clear();
                // Without this, binding a table would add a column for every table field instead
                // of only the profile's columns.
                this.m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    this.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Columns are added in profile order, so index i is the column just added;
                    // when sorting is not allowed each column is made not sortable.
                    if (!m_bIsSortingAllowed)
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }

        /// <summary>
        /// Method to invoke Select Fields window
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // The live layout is captured as m_objColumnInfo, and the default profile for this
            // form supplies every field the user can choose from.
            try
            {
                #region Get the Column Profile
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(this.m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                #endregion
                #region Get Allfields on the grid 
                CUIColumnInfo l_objColumnInformation = new CUIColumnInfo();
                this.ReturnDefaultProfile(ref l_objColumnInformation, this.Name);
                #endregion
                #region Invokes the Select Field Window
                // The modal dialog raises m_eventApplySelectFields when a selection is applied,
                // which rebuilds the grid before ShowDialog returns and the dialog is disposed.
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnInformation, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields +=new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
                #endregion
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }

        /// <summary>
        /// Method to save the Column Profile
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
           // Captures the live layout, including widths and column order, writes it to the stored
           // XML under this form's name and then confirms to the user.
           try
            {
               CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
               FillColumnProfile(this.m_dgvGridView, ref l_objColumnInfo);
               m_objColumnInfo = l_objColumnInfo;
               this.WriteXmlUISettings(this.Name, m_objColumnInfo);
               CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
             }
        }
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Unbinding first lets the columns be rebuilt from the profile; the table already
                // held is then rebound so the data reappears without a new request.
                this.m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    this.m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
                //stop the column from being enable as the key columns are required for all the CRUD operation
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                // The chart symbol and series columns are helpers read by the Chart menu item, so
                // they stay hidden as well.
                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }

        }
        #endregion

        #region ToolBars
        
        /// <summary>
        /// Method to invoke the excel and export the data to excel
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The export title carries the last-update text, which stays empty until a refresh
                // or a broadcast sets it.
                OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - LME Report", "Commodity >>LME Report >>Select >>" + m_strLastUpdateTime, "");
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }

        /// <summary>
        /// Method to invoke PrintPreview
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is refreshed first so the preview reflects the current cells. Tag holds
                // the window title including the last-update text and is passed as both printer
                // title arguments; a null Tag throws and is logged.
                Refresh();
                string l_strTitle = this.Tag.ToString();
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), l_strTitle);
                PrintPreview();
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }

        /// <summary>
        /// Method to invoke Printing
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing uses the same title from Tag as the preview.
                string l_strTitle = this.Tag.ToString();
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), l_strTitle);
                Print();
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName,"m_ToolStripMenuItemPint_Click()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }

        /// <summary>
        /// Method to invoke when float checkbox is checked
        /// For Float and Re-install to MDI form
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The docked location is saved before leaving the MDI parent and put back when
                // floating is turned off; m_bIsFloatWindow keeps the state so SetAttributes can
                // restore the menu check.
                if (this.m_ToolStripMenuItemFloat.Checked)
                {
                    m_objLocationBeforeFloat = this.Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }
        /// <summary>
        /// Method to invoke when Title checkbox is checked
        /// To show title bar
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title restores the caption from Tag, which includes the last-update
            // text; hiding it clears the caption and removes the control box.
            if (this.m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Toggling ControlBox can resize the form, so the size saved in m_objSavedWindowSize is put back.
            Size = m_objSavedWindowSize;
        }

        /// <summary>
        /// Method to invoke when Header checkbox is checked
        /// To show Header 
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            
            // m_bIsHeaderVisible keeps the state so SetAttributes can re-check the menu item
            // later.
            if (this.m_ToolStripMenuItemHeader.Checked)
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
        #endregion

        #region Child Window Event

        /// <summary>
        /// Method to popoulate the Information in Grid
        /// Invokes from Load Event of the form
        /// </summary>
        private void CFrmLMEReport_Load(object sender, EventArgs e)
        {
            // A fresh window applies its stored attributes through SetAttributes; a window
            // restored from a workspace keeps its attributes, and if it was maximised its restore
            // size and location are reset to the defaults. The workspace flag is then cleared and
            // the first data request is issued.
            try
            {
                m_objSavedWindowSize = this.Size;
                if (CheckWorkSpaceLoad == false)
                    SetAttributes();
                else
                {
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                CheckWorkSpaceLoad = false;
                this.FormAndProcessRequest();
                m_bIsFirstTime = false;
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReport_Load()", f_objexception.Message,(short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
         }

       /// <summary>
        /// Method to creat the delegate information to be passed to Get Informaiton Feed
        /// </summary>
        private void FormAndProcessRequest()
        {


            // Builds the LME metal report request with no user id, user key or filter, and stores
            // it in m_stRequestStructure, where ProcessFunctionAsync reads it.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = (Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_LME_REPORT));
            m_stRequestStructure.l_nSegmentId =(int) WebServiceConstant.SegmentID.LME;
            m_stRequestStructure.l_nInstrumentType =(int) enumIL_INSTRUMENTTYPE.ILI_METAL;
            m_stRequestStructure.l_btFilterCriteria = null;
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /// <summary>
        /// Takes care of all the Delegate Request for LME Report Window
        /// Right from Populating, Re-Populating Grid
        /// </summary>
        /// <param name="f_objWindow">Sender</param>
        /// <param name="f_stInfoFeedRequestStructure">Grit Modifiying parameters</param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The last-update text is cleared so the title shows no stale time until new data
                // supplies one; the helper columns are hidden again before the async refresh
                // starts.
                m_strLastUpdateTime = "";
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
               StartAsyncProcess();
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName,"ProcessWebRequest()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }


        /// <summary>
        /// Method for keydown
        /// </summary>
        private void CFrmLMEReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these keys reach the form even when the grid has focus.
                // Escape closes the window, and Ctrl with either the keypad or the main-keyboard
                // plus or minus key zooms.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    this.m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    this.m_btnZoomOut_Click(sender, e);
                }

            }
            catch(Exception f_objexception)
            {
                CErrorLog.WriteLog("CFrmLMEReport", "CFrmLMEReport_KeyDown()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYLOW));
            }
        }

        /// <summary>
        /// Method to perform Zoom In for the window
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // The grid font size is rounded to a whole number and raised by 2 while it is at most
            // 20, so 22 is the largest size reachable; for example 8.25 rounds to 8 and becomes
            // 10. The workspace settings copy gets the new size so a later save keeps it.
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);

            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                this.m_strFontNamePainting = "";
                this.m_nFontSizePainting = 0;
                this.m_strFontNamePainting = m_dgvGridView.Font.Name;
                this.m_nFontSizePainting = m_nCurrentFont;
                if (m_objVisualSettingWorkSpace != null)
                {
                    this.m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Method to perform Zoom out
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            // The size drops by 2 only while it is at least 10, so 10 becomes 8 and 9 stays 9; for
            // example 12 becomes 10. The workspace copy is updated the same way as in zoom in.
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                this.m_strFontNamePainting = "";
                this.m_nFontSizePainting = 0;
                this.m_strFontNamePainting = m_dgvGridView.Font.Name;
                this.m_nFontSizePainting = m_nCurrentFont;
                if (m_objVisualSettingWorkSpace != null)
                {
                    this.m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        /// <summary>
        /// Method to set the previleges for the context menu
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {   
	    // Excel export is enabled only when the user holds the report export privilege and the
	    // grid has at least one row and more than two columns; a privilege check returning 0
	    // disables it. The window size is recorded each time the menu opens, for the title toggle
	    // to restore.
	    if (CUIFunctions.IsUserPrivilegesAllowed((int)eUserCategoryFeatures.TERMINAL_COMMODITY_REPORT, (int)(eUserCategoryReportFeatureActions.TERMINAL_ALLOW_TO_EXPORT_TO_EXCEL)) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if ((this.m_dgvGridView.RowCount == 0) || (this.m_dgvGridView.ColumnCount <= 2))
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            m_objSavedWindowSize = this.Size;
        }
        /// <summary>
        /// Method to save the column attribute from the grid
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The width is stored at the column's display position, so the profile array must be
            // in display order; that is why ColumnDisplayIndexChanged rebuilds the profile
            // whenever a column moves.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// To invoke fromr any mouse up in the Header Panel, to bring the form to front
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse-up on the header panel brings this child window in front of its siblings.
            this.BringToFront();

        }

        /// <summary>
        /// To invoke from any mouse up in the Data GridView Panel, to bring the form to front
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse-up on the grid brings this child window in front as well.
            this.BringToFront();

        }

        /// <summary>
        /// Method to do the necessary changed for the Scroll Bar
        /// </summary>
        /// <param name="f_objScrollBar">Scroll Bar Enum Structure to indicate the changes</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies the choice to the grid, stores it in the form's ScrollBars property so
            // SetAttributes can reapply it, clears every scroll bar menu check and then checks
            // only the item matching the choice.
            this.m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem tsmi in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                tsmi.Checked = false;
            }
            this.ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case ScrollBars.Both:
                    m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;
                case ScrollBars.None :
                    m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;
                case ScrollBars.Horizontal :
                    m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;
                case ScrollBars.Vertical :
                    m_ToolStripMenuItemScrollBarVertical.Checked =true ;
                    break;
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Method to invoke when Scrollbar "None" is selected
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            // Each scroll bar menu item passes its own ScrollBars value to SetScrollBars.
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// Method to invoke when Scrollbar "Horizontal" is selected
        /// </summary>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// Method to invoke when Scrollbar "Vertical" is selected
        /// </summary>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// Method to invoke when Scrollbar "Both" is selected
        /// </summary>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// Method to reset the Column Display Index after the reordering the columns
        /// It invokes when change the colum position
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds m_objColumnInfo from the grid after a column moves, so the width
                // handler and a later save see the new order.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(this.m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", f_objexception.Message,(short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }


        }

        /// <summary>
        /// Applies this window's stored attributes: the title tag, the column profile read only
        /// when none is already held, the context menu, the show/hide check marks, visual settings,
        /// scroll bars and label. Setting a check mark to a new value raises its CheckedChanged
        /// handler, which shows or hides the matching panel.
        /// </summary>
        public void SetAttributes()
        {
            m_bIsFirstTime = true;
            this.Tag = "LME Report - Select";
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                this.ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            this.UpdateColumnProfileInGridView(m_objColumnInfo);
            ContextMenuStrip = m_ContextMenuStrip;
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            // When the base class already holds visual settings, the workspace copy is applied;
            // otherwise the stored settings for this form are read, become the workspace copy and
            // are applied.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_CVisualSettingStructure = m_objVisualSettingWorkSpace;
                this.SetVisualSetting(l_CVisualSettingStructure);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                this.ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                this.SetVisualSetting(m_objVisualSetting);
            }
            // Reapplies the stored ScrollBars value so the grid and the menu check agree with it.
            SetScrollBars(ScrollBars);
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // CharacterCasing is Upper, so the placeholder is compared in upper case and a click
            // on it selects it all for typing over. The label switches to menu colours while being
            // edited, and LostFocus puts the settings colours back.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {

            // Return ends editing by moving focus to the body panel, which raises LostFocus; any
            // other key first clears the placeholder text.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
                return;
            }
            if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.Text = "";
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {

            // Keeps the label text in m_strLabel, which SetAttributes writes back into the box.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the label colours from the workspace settings after editing; if that
                // copy is null the exception is logged and the edit colours remain.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // m_bIsLabelVisible keeps the state for SetAttributes to restore the check mark.
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                this.m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }

        public void CFrmLMEReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //while closing form, entries should be deleted from the broadcast list for the data sent to this form
                if (m_objDeleteKey.Count != 0 && SendEventDelBCastRequestEvnt != null)
                {
                    // The hashtable is cleared before unsubscribing, so a broadcast that still
                    // arrives finds no key in ProcessMessage and is ignored.
                    m_objHashTable.Clear();
                    SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                }
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReport_FormClosing()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }
        #endregion
        #endregion
        
       #region Create Key to Insert into BroadCastList Array
        
        /// <summary>
        /// Prepares the fetched table for the grid and for broadcasts. It adds the helper columns,
        /// then for each row reads the segment, instrument type, FT code, exchange symbol and
        /// description, builds the row key through the detail class chosen by instrument type,
        /// writes Key, SymbolForChart and SeriesForChart, collects distinct keys into m_objKey and
        /// records the row index and starting prices in m_objHashTable. Cells whose value converts
        /// to zero are then blanked.
        /// </summary>
        private void CreateKey()
        {
            string m_strKey = "";
            string m_sExchangeSymbol = "";
            int m_nSegmentId = 0;
            int m_nInstrumentType = 0;
            int m_nFTCode = 0;

            // Both collections are rebuilt from scratch, so keys from an earlier report do not
            // survive a refresh.
            m_objKey.Clear();
            m_objHashTable.Clear();

            // An empty or missing table leaves m_objKey and m_objHashTable empty, so nothing is
            // subscribed for this report.
            if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count != 0)
            {
                if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                {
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

                // The row index is a short and is stored as m_nRowID, which ProcessMessage uses to
                // address the grid row after checking that row's Key.
                for (short i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                {
                    // These locals are declared outside the loop, so a row lacking one of these
                    // columns keeps the previous row's value.
                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                    {
                        string l_strSegmentID = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSEGMENTID]);
                        m_nSegmentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSEGMENTID]);
                    }
                    if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                    {
                        string l_InstrType = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                        m_nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                    }
                    if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                    {
                        m_strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]);
                        m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = m_strSymbol;
                    }
                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_DESCRIPTION))
                    {
                        m_strGradeDescription = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SGRADE_DESCRIPTION]);
                    }
                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_CODE))
                    {
                        m_strGradeCode = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SGRADE_CODE]);
                    }
                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
                    {
                        m_strTradingType = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_STRADINGTYPE]);
                    }
                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                    {
                        m_strInstrument = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT]);
                    }
                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                    {
                        string l_strFTCode = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                        m_nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                    }
                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                    {
                        m_sExchangeSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL]);
                    }
                    String m_sDescription = "";
                    if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                    {
                        m_sDescription = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sDescription"]);

                    }
                    // Type 1 builds the key through the Metal detail class, types 2 and 3 through
                    // the Plastic one. A return of -1 stops CreateKey at once, leaving the
                    // remaining rows without keys and the collections only partly filled.
                    switch (m_nInstrumentType)
                    {
                        
                        case 1:
                            if (-1 == CLMEMetalTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentType, m_nFTCode, System.Text.Encoding.ASCII.GetBytes(m_sExchangeSymbol), ref m_strKey))
                            {
                                return;
                            }
                            break;
                        case 2:
                            if (-1 == CLMEPlasticTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentType, m_nFTCode, System.Text.Encoding.ASCII.GetBytes(m_sExchangeSymbol), ref m_strKey))
                            {
                                return;
                            }
                            break;
                        case 3:
                            if (-1 == CLMEPlasticTouchlineDetail.CreateKey(m_nSegmentId, m_nInstrumentType, m_nFTCode, System.Text.Encoding.ASCII.GetBytes(m_sExchangeSymbol), ref m_strKey))
                            {
                                return;
                            }
                            break;


                    }
                    // ProcessMessage rebuilds keys as segment|instrument type|FT code|exchange
                    // symbol, for example 5|1|12|CU, and finds a row only if the key stored here
                    // has the same form.
                    m_objDataSet.Tables[0].Rows[i]["Key"] = m_strKey;
                    // The chart series label is "LME " followed by the row description.
                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = "LME "+m_sDescription;
                    // A key shared by several rows is subscribed once, and only the first such row
                    // gets a hashtable snapshot.
                    if (!m_objKey.Contains(m_strKey))
                    {
                        m_objKey.Add(m_strKey);
                    }
                    if (!m_objHashTable.ContainsKey(m_strKey))
                    {
                        // The snapshot is taken before the zero-blanking loop below, because
                        // converting a blanked DBNull cell to a number would throw.
                        TickerPlant_Common.CTickerPlantLMEReport l_objLorvaDexLMEReport = new TickerPlant_Common.CTickerPlantLMEReport();
                        l_objLorvaDexLMEReport.m_nRowID = i;
                        l_objLorvaDexLMEReport.m_dLTP = Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nLastTradedPrice"]);
                        l_objLorvaDexLMEReport.m_nBidQty = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nBestBuyQty"]);
                        l_objLorvaDexLMEReport.m_dBid = Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nBestBuyPrice"]);
                        l_objLorvaDexLMEReport.m_nAskQty = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nBestSellQty"]);
                        l_objLorvaDexLMEReport.m_dAsk = Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nBestSellPrice"]);
                        m_objHashTable.Add(m_strKey, l_objLorvaDexLMEReport);
                    }
                    // Zero values show as empty cells: each cell that converts to decimal zero
                    // becomes DBNull, while cells that cannot convert, such as text, throw and are
                    // left unchanged by the empty catch.
                    for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                    {
                        try
                        {
                            if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                            {
                                m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                            }
                        }
                        catch (Exception) { }
                    }

                }

            }
        }
        #endregion

        #region ProcessMessage

        /// <summary>
        /// Returns -1 when subscribing would go past the broadcast limit and 0 otherwise. The
        /// handler fills the sent count and maximum by reference for the current keys; with 50 sent
        /// and a limit of 60, 50 + 8 = 58 is within it and 0 is returned.
        /// </summary>
        private short CheckIntegrity()
        {
            int nBCastSent = 0;
            int nMaxBCastLimit = 0;
            if (null != GetWareHouseBCastRequestEvnt)
            {
                GetWareHouseBCastRequestEvnt(ref nBCastSent, ref nMaxBCastLimit,m_objKey);
                const int CommodityReportMetalLimitCount = TERMINAL_LME_REPORT_METAL_BCAST_COUNT;
                if ((nBCastSent + CommodityReportMetalLimitCount) > nMaxBCastLimit)
                {
                    return -1;
                }
            }
            return 0;
            
        }

        #region PROCESSMESSAGE
        /// <summary>
        /// Applies one touchline broadcast to its row. The message must be a
        /// CTickerPlantLMETouchline; its key is matched against m_objHashTable and only a METAL
        /// instrument goes on. The snapshot supplies the row index and previous values, each shown
        /// price is scaled, changed cells are coloured up, down or plain, and the snapshot is
        /// replaced. Returns 0 when handled or ignored and -1 when an exception was logged.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                TickerPlant_Common.CTickerPlantLMEReport l_objLorvaDexLMEReport = new TickerPlant_Common.CTickerPlantLMEReport();
                 string l_strKey = "";
                CTickerPlantLMETouchline l_objLorvaDexLMETouchline = new CTickerPlantLMETouchline();
                // A message of another type makes this cast throw, which is logged and returns -1.
                l_objLorvaDexLMETouchline = (CTickerPlantLMETouchline)f_objGeneralMessage;

                // The key is segment|instrument type|FT code|exchange symbol with trailing nulls
                // removed, e.g. 5|1|12|CU; a key not in the hashtable means the instrument is not
                // listed here, and the message is ignored with a return of 0.
                l_strKey = Convert.ToString(l_objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId) + '|' + Convert.ToString(l_objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType) + '|' + Convert.ToString(l_objLorvaDexLMETouchline.m_nFTCode) + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexLMETouchline.m_btExchangeSymbol);

                if (m_objHashTable.ContainsKey(l_strKey))
                {
                    string l_sInstrumentType="";
                    CCommonFunctions.GetStringForInstrument(l_objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId,l_objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,ref l_sInstrumentType);
                    // Only instruments that CCommonFunctions names METAL are applied to the grid.
                    if("METAL" == l_sInstrumentType.ToUpper())
                    {
                        String l_strKeyOuter = "";//LME METAL - Outer KEY
                        String l_strKeyInner = "";//LME METAL - Inner KEY
                        String l_strSegmentID = "";
                        String l_strInstrumentType = "";
                        String l_strFTCode = "";
                        String l_strExchangeSymbol = "";
                        double l_dLTP=0;
                        double pastLTP = 0;
                        double l_dPercent=0;
                        double pastPercent = 0;
                        double l_dpresentBid = 0;
                        double pastBid = 0;
                        int l_nPresentBidQty = 0;
                        int pastPresentBidQty = 0;
                        double l_dpresentAsk = 0;
                        double pastAsk = 0;
                        int l_nPresentAskQty = 0;
                        int pastPresentAskQty = 0;
                        double l_dNetChange = 0;
                        double l_dTradedQty = 0;
                        double l_dOpen = 0;
                        double l_dHigh = 0;
                        double l_dLow = 0;
                        double l_dClose = 0;
                        double l_dPriceDipslayFactor = 0;
                        // Raw prices are integers scaled by 10 to the power m_nPriceMultiplier;
                        // with a multiplier of 4 a raw bid of 72505000 gives 72505000 × 0.0001 =
                        // 7250.5, shown as 7250.5000.
                        l_dPriceDipslayFactor = 1/ (System.Math.Pow(10, l_objLorvaDexLMETouchline.m_nPriceMultiplier));
                        DataSet l_objDataSet = new DataSet();
                        // Rows are only touched when the grid holds data; the timestamp and title
                        // below are still updated either way.
                        if (this.m_dgvGridView.Rows.Count != 0)
                        {
                            if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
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
                            l_strSegmentID = Convert.ToString(l_objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId);
                            l_strInstrumentType = Convert.ToString((l_objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType));
                            l_strFTCode = Convert.ToString(l_objLorvaDexLMETouchline.m_nFTCode);
                            l_strExchangeSymbol = System.Text.Encoding.ASCII.GetString(CCommonFunctions.TrimByteArray(l_objLorvaDexLMETouchline.m_btExchangeSymbol));
                            // The key is rebuilt from the trimmed symbol bytes to fetch this row's
                            // snapshot.
                            l_strKeyOuter = l_strSegmentID + Convert.ToString('|') + l_strInstrumentType + Convert.ToString('|') + l_strFTCode + Convert.ToString('|') + l_strExchangeSymbol;
                            l_objLorvaDexLMEReport = (TickerPlant_Common.CTickerPlantLMEReport)m_objHashTable[l_strKeyOuter];
                            Int16 l_nRowNumber = l_objLorvaDexLMEReport.m_nRowID;
                            pastLTP = l_objLorvaDexLMEReport.m_dLTP;
                            pastPresentBidQty = l_objLorvaDexLMEReport.m_nBidQty;
                            pastBid = l_objLorvaDexLMEReport.m_dBid;
                            pastPresentAskQty = l_objLorvaDexLMEReport.m_nAskQty;
                            pastAsk = l_objLorvaDexLMEReport.m_dAsk;
                            // The cell at the stored row must still hold this key, so a row that
                            // has moved, for example after sorting, is not overwritten with
                            // another instrument's prices. The grid needs a Key column here, or
                            // the indexer throws and -1 is returned.
                            if (Convert.ToString(this.m_dgvGridView["Key", l_nRowNumber].Value) == l_strKeyOuter)
                            {
                                if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                {
                                    this.m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, l_nRowNumber].Value = "LME";
                                }
                                if (this.m_dgvGridView.Columns.Contains("sDescription"))
                                {
                                    // The description is rebuilt from the broadcast symbol
                                    // followed by a fixed suffix.
                                    this.m_dgvGridView["sDescription", l_nRowNumber].Value = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexLMETouchline.m_btSymbol) + " USD 3 M OUTRIGHT SELECT";
                                }
                                if (this.m_dgvGridView.Columns.Contains("nBestBuyQty"))
                                {
                                    // A zero quantity or price is shown as an empty cell rather
                                    // than 0, in line with the blanking done by CreateKey.
                                    if (Convert.ToDouble(l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume) != 0)
                                    {
                                        this.m_dgvGridView["nBestBuyQty", l_nRowNumber].Value = Convert.ToDouble(l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume);
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestBuyQty", l_nRowNumber].Value = DBNull.Value;
                                    }
                                }

                                if (this.m_dgvGridView.Columns.Contains("nBestBuyQty"))
                                {
                                    // Quantities are compared unscaled with the snapshot: higher
                                    // gets the up colour, lower the down colour and equal the row
                                    // fore colour.
                                    if (pastPresentBidQty < l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume)
                                    {
                                        this.m_dgvGridView["nBestBuyQty", l_nRowNumber].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (pastPresentBidQty > l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume)
                                    {
                                        this.m_dgvGridView["nBestBuyQty", l_nRowNumber].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestBuyQty", l_nRowNumber].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                l_dpresentBid = Convert.ToDouble(l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate);
                                if (this.m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    if (Convert.ToDouble(l_dpresentBid * l_dPriceDipslayFactor) != 0)
                                    {
                                        this.m_dgvGridView["nBestBuyPrice", l_nRowNumber].Value = Convert.ToDouble(l_dpresentBid * l_dPriceDipslayFactor).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestBuyPrice", l_nRowNumber].Value = DBNull.Value;
                                    }
                                }
                                if (this.m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    // Prices are compared after scaling, because the snapshot
                                    // stores scaled values; a stored bid of 7250.5 and a new one
                                    // of 7251.0 give the up colour.
                                    if (pastBid < l_dpresentBid * l_dPriceDipslayFactor)
                                    {
                                        this.m_dgvGridView["nBestBuyPrice", l_nRowNumber].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (pastBid > l_dpresentBid * l_dPriceDipslayFactor)
                                    {
                                        this.m_dgvGridView["nBestBuyPrice", l_nRowNumber].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestBuyPrice", l_nRowNumber].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                l_dpresentAsk = Convert.ToDouble(l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate);
                                if (this.m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (Convert.ToDouble(l_dpresentAsk * l_dPriceDipslayFactor) != 0)
                                    {
                                        this.m_dgvGridView["nBestSellPrice", l_nRowNumber].Value = Convert.ToDouble(l_dpresentAsk * l_dPriceDipslayFactor).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestSellPrice", l_nRowNumber].Value = DBNull.Value;
                                    }
                                }
                                if (this.m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (pastAsk < l_dpresentAsk * l_dPriceDipslayFactor)
                                    {
                                        this.m_dgvGridView["nBestSellPrice", l_nRowNumber].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (pastAsk > l_dpresentAsk * l_dPriceDipslayFactor)
                                    {
                                        this.m_dgvGridView["nBestSellPrice", l_nRowNumber].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestSellPrice", l_nRowNumber].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                if (this.m_dgvGridView.Columns.Contains("nBestSellQty"))
                                {
                                    if (Convert.ToDouble(l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume) != 0)
                                    {
                                        this.m_dgvGridView["nBestSellQty", l_nRowNumber].Value = Convert.ToDouble(l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume);
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestSellQty", l_nRowNumber].Value = DBNull.Value;
                                    }
                                }
                                if (this.m_dgvGridView.Columns.Contains("nBestSellQty"))
                                {
                                    if (pastPresentAskQty < l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume)
                                    {
                                        this.m_dgvGridView["nBestSellQty", l_nRowNumber].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (pastPresentAskQty > l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume)
                                    {
                                        this.m_dgvGridView["nBestSellQty", l_nRowNumber].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nBestSellQty", l_nRowNumber].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                // The last traded price is taken from the close rate of the
                                // broadcast's OHLC block.
                                l_dLTP = Convert.ToDouble(l_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nCloseRate);
                                if (this.m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (Convert.ToDouble(l_dLTP * l_dPriceDipslayFactor) != 0)
                                    {
                                        this.m_dgvGridView["nLastTradedPrice", l_nRowNumber].Value = Convert.ToDouble(l_dLTP * l_dPriceDipslayFactor).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nLastTradedPrice", l_nRowNumber].Value = DBNull.Value;
                                    }
                                }
                                if (this.m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (pastLTP < l_dLTP * l_dPriceDipslayFactor)
                                    {
                                        this.m_dgvGridView["nLastTradedPrice", l_nRowNumber].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (pastLTP > l_dLTP * l_dPriceDipslayFactor)
                                    {
                                        this.m_dgvGridView["nLastTradedPrice", l_nRowNumber].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nLastTradedPrice", l_nRowNumber].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }

                                }
                                // The snapshot now holds this broadcast's scaled prices and raw
                                // quantities, so the next broadcast is coloured against them.
                                l_objLorvaDexLMEReport.m_nRowID = l_nRowNumber;
                                l_objLorvaDexLMEReport.m_dLTP = l_dLTP * l_dPriceDipslayFactor;
                                l_objLorvaDexLMEReport.m_nBidQty = l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume;
                                l_objLorvaDexLMEReport.m_dBid = l_dpresentBid * l_dPriceDipslayFactor;
                                l_objLorvaDexLMEReport.m_nAskQty = l_objLorvaDexLMETouchline.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume;
                                l_objLorvaDexLMEReport.m_dAsk = l_dpresentAsk * l_dPriceDipslayFactor; ;
                                m_objHashTable[l_strKeyOuter] = l_objLorvaDexLMEReport;

                                // Net change, percent change, volume, open, high, low and previous
                                // close are written without tick colouring.
                                l_dNetChange = Convert.ToDouble(l_objLorvaDexLMETouchline.m_nNetChange);
                                if (this.m_dgvGridView.Columns.Contains("nNetChange"))
                                {
                                    if (Convert.ToDouble(l_dNetChange * l_dPriceDipslayFactor) != 0)
                                    {
                                        this.m_dgvGridView["nNetChange", l_nRowNumber].Value = Convert.ToDouble(l_dNetChange * l_dPriceDipslayFactor).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nNetChange", l_nRowNumber].Value = DBNull.Value; 
                                    }
                                }
                                // Percent change uses the same scaling and is then multiplied by
                                // 100; with a multiplier of 4 a raw 125 gives 0.0125 × 100, shown
                                // as 1.25.
                                l_dPercent =  Convert.ToDouble(l_objLorvaDexLMETouchline.m_nPercentNetChange);
                                if (this.m_dgvGridView.Columns.Contains("%Change"))
                                {
                                    if (Convert.ToDouble((l_dPercent * l_dPriceDipslayFactor) * 100) != 0)
                                    {
                                        this.m_dgvGridView["%Change", l_nRowNumber].Value = Convert.ToDouble((l_dPercent * l_dPriceDipslayFactor) * 100).ToString("0.00");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["%Change", l_nRowNumber].Value = DBNull.Value; 
                                    }
                                }
                                // Traded volume is shown unscaled, and zero again becomes an empty
                                // cell.
                                l_dTradedQty = Convert.ToDouble(l_objLorvaDexLMETouchline.m_nTotalVolumeTraded);
                                if (this.m_dgvGridView.Columns.Contains("nTradedVolume"))
                                {
                                    if (l_dTradedQty != 0)
                                    { 
                                        this.m_dgvGridView["nTradedVolume", l_nRowNumber].Value =  l_dTradedQty ;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nTradedVolume", l_nRowNumber].Value = DBNull.Value; 
                                    }
                                }
                                l_dOpen = Convert.ToDouble(l_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nOpenRate);
                                if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPENING_PRICE))
                                {
                                    if (Convert.ToDouble(l_dOpen * l_dPriceDipslayFactor) != 0)
                                    {
                                        this.m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, l_nRowNumber].Value = Convert.ToDouble(l_dOpen * l_dPriceDipslayFactor).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, l_nRowNumber].Value = DBNull.Value; 
                                    }
                                }
                                l_dHigh = Convert.ToDouble(l_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nHighRate);
                                if (this.m_dgvGridView.Columns.Contains("nHighPrice"))
                                {
                                    if (Convert.ToDouble(l_dHigh * l_dPriceDipslayFactor) != 0)
                                    {
                                        this.m_dgvGridView["nHighPrice", l_nRowNumber].Value = Convert.ToDouble(l_dHigh * l_dPriceDipslayFactor).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nHighPrice", l_nRowNumber].Value = DBNull.Value; 
                                    }
                                }
                                l_dLow = Convert.ToDouble(l_objLorvaDexLMETouchline.m_objTickerPlantLMEOHLC.m_nLowRate);
                                if (this.m_dgvGridView.Columns.Contains("nLowPrice"))
                                {
                                    if (Convert.ToDouble(l_dLow * l_dPriceDipslayFactor) != 0)
                                    {
                                        this.m_dgvGridView["nLowPrice", l_nRowNumber].Value = Convert.ToDouble(l_dLow * l_dPriceDipslayFactor).ToString("0.0000"); 
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nLowPrice", l_nRowNumber].Value = DBNull.Value; 
                                    }
                                }
                                // The closing-price column shows the broadcast's previous close
                                // rate, scaled like the other prices.
                                l_dClose = Convert.ToDouble(l_objLorvaDexLMETouchline.m_nPreviousCloseRate);
                                if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NCLOSING_PRICE))
                                {
                                    if (Convert.ToDouble(l_dClose * l_dPriceDipslayFactor) != 0)
                                    {
                                        this.m_dgvGridView[TERMINAL_COLUMN_NCLOSING_PRICE, l_nRowNumber].Value = Convert.ToDouble(l_dClose * l_dPriceDipslayFactor).ToString("0.0000");
                                    }
                                    else
                                    {
                                        this.m_dgvGridView[TERMINAL_COLUMN_NCLOSING_PRICE, l_nRowNumber].Value = DBNull.Value; 
                                    }

                                }
                                if (this.m_dgvGridView.Columns.Contains("Key"))
                                {
                                    this.m_dgvGridView["Key", l_nRowNumber].Value = l_strKeyOuter;
                                }
                                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    this.m_dgvGridView["SymbolForChart", l_nRowNumber].Value = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexLMETouchline.m_btSymbol);
                                }
                            }
                        }
                        // The helper columns are hidden again after every broadcast.
                        if (this.m_dgvGridView.Columns.Contains("Key"))
                        {
                            this.m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        // The timestamp is seconds from 1 January 1980; ConvertToDateTime turns it
                        // into text, which is reformatted as day, full month name, year and
                        // 24-hour time, prefixed with LUT and followed by IST when the time zone
                        // offset is zero.
                        if (m_nMsgTimeStamp < l_objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)
                            m_nMsgTimeStamp = l_objLorvaDexLMETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                        m_strLastUpdateTime = Convert.ToDateTime(ConvertToDateTime(m_nMsgTimeStamp)).ToString("dd-MMMM-yyyy HH:mm");
                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                        {
                            m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                        }
                        // Tag always gets the title with the time, since printing and the title
                        // toggle read it, while the caption changes only when the title is shown.
                        if (IsTitleVisible)
                        {
                            this.Text = "LME Report - Select"  + m_strLastUpdateTime;
                        }
                        this.Tag = "LME Report - Select"  + m_strLastUpdateTime;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", f_objException.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
                return -1;
            }
            return 0;

        }
        #endregion
        #endregion
        #region Covert Time from 1-Jan-1980 00:00:00
        /// <summary>
        /// Adds the given seconds to midnight on 1 January 1980 and returns day, short month, year
        /// and 12-hour time; in an English culture 3600 gives 01Jan1980 01:00:00 AM. The base date
        /// reads the same whether the culture puts day or month first. On failure the error is
        /// logged and an empty string is returned.
        /// </summary>
        private string ConvertToDateTime(Double f_dblSeconds)
        {
            string l_strDateTime="";
            try
            {

                string date ="01/01/1980 00:00:00";
                l_strDateTime = System.DateTime.Parse(date).AddSeconds(f_dblSeconds).ToString("ddMMMyyyy hh:mm:ss tt");

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertToDateTime()", f_objException.Message,(short) enumErrorSeverity.ERRORSEVERITYHIGH);
            }
            return l_strDateTime.Trim();
        }
        #endregion
        #region export to MarketWatch
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {

            try
            {
                // Nothing is exported when the grid is empty or the key list is empty.
                if (this.m_dgvGridView.RowCount > 0)
                {
                    ArrayList l_objKeyToExport = new ArrayList();
                    // The keys are exported as a copy, so InsertMsgCode, which takes the list by
                    // reference, works on the copy and m_objKey stays as subscribed.
                    l_objKeyToExport = (ArrayList)m_objKey.Clone();
                    if (l_objKeyToExport.Count != 0)
                    {
                        CUIFunctions.InsertMsgCode(ref l_objKeyToExport);
                        fireEventExportToMarketWatch(l_objKeyToExport);
                        l_objKeyToExport.Clear();
                    }
                }
                   

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", f_objException.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));

            }
            

        }
        #endregion

        #region  Chart View
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Charting needs at least one row, more than two columns and a selected cell; the
                // first selected cell's row supplies the key and the chart series label.
                if (this.m_dgvGridView.RowCount > 0 && this.m_dgvGridView.ColumnCount >2)
                {
                    int nRowNumber = 0;
                    String strKey = "";
                    String strSymbol;
                    String Series = "";
                    String strTitle = "";

                    if (this.m_dgvGridView.SelectedCells.Count > 0)
                    {
                        nRowNumber = this.m_dgvGridView.SelectedCells[0].RowIndex;
                        try
                        {
                            if (this.m_dgvGridView.Rows[nRowNumber].Cells["Key"] != null)
                            {
                                strKey = this.m_dgvGridView.Rows[nRowNumber].Cells["Key"].Value.ToString();
                            }
                            if (this.m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value != null
                                && this.m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value != (object)"")
                            {
                                strSymbol = this.m_dgvGridView.Rows[nRowNumber].Cells["SymbolForChart"].Value.ToString();
                            }
                            if (this.m_dgvGridView.Rows[nRowNumber].Cells["SeriesForChart"].Value != null
                                && this.m_dgvGridView.Rows[nRowNumber].Cells["SeriesForChart"].Value != (object)"")
                            {
                                Series = this.m_dgvGridView.Rows[nRowNumber].Cells["SeriesForChart"].Value.ToString();
                               
                            }
                            // The key's first field must parse as the segment id, so 5|1|12|CU
                            // gives 5; a key that fails here, or a missing helper column, is
                            // logged and the chart is not opened.
                            String[] l_strArray = strKey.Split('|');
                            int l_nSegmentId = 0;
                                l_nSegmentId = Convert.ToInt32(l_strArray[0]);
                                switch (l_nSegmentId)
                        {
                            case (int)eSEGMENTID.LME:
                                        String l_strExchangeSymbol = l_strArray[3].ToString();
                                break;
                        }

                        }
                        catch (Exception f_AntiException)
                        {
                            CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", f_AntiException.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
                            return;
                        }
                        Series = Series + strTitle;

                        // The chart event gets message type 1 and the CompactChart view together
                        // with the row key and series label.
                        fireApplychartevent(m_nMsgType, m_strViewType, strKey, Series);


                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", f_objException.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));

            }

        }


        #endregion
        #region ClienSide
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A right click runs the menu's privilege check directly and selects the cell
                // under the pointer, so Chart and Get Quote act on the clicked row.
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_Hits = this.m_dgvGridView.HitTest(e.X, e.Y);
                    if (l_Hits.RowIndex >= 0 && l_Hits.ColumnIndex >= 0)
                    {
                        this.m_dgvGridView[l_Hits.ColumnIndex, l_Hits.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Only drags with the left button held are passed on to m_DgvControl_MouseMove.
            if (((MouseButtons)(e.Button & MouseButtons.Left)) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }

        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Needs at least one row, more than three columns and a selected cell; the quote is
            // requested with message type 0 only when a key was read from the Key column.
            if (this.m_dgvGridView.RowCount > 0 && this.m_dgvGridView.ColumnCount > 3)
            {
                int nMessageType = 0;
                String strKey = "";
                if (this.m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowNumber = this.m_dgvGridView.SelectedCells[0].RowIndex;
                    if (this.m_dgvGridView.Columns.Contains("Key"))
                    {
                         strKey = this.m_dgvGridView.Rows[nRowNumber].Cells["Key"].Value.ToString();
                    }
                }
                if (strKey != "" && strKey != null)
                {
                    AttachGetQuoteEvent(this, strKey, nMessageType);

                }
            }
        }

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0 && e.RowIndex >-1)
                {
                    // Runs once per setting of the flag: on the first data cell of column 0
                    // painted, it recolours the tick columns of every row by comparing each row's
                    // snapshot in m_objHashTable with the value shown at the snapshot's row, then
                    // clears the flag so later paints skip this. Empty cells are skipped, and
                    // every row's Key must be present in the hashtable.
                    if (m_bIsCellPaintingAllowed)
                    {
                        TickerPlant_Common.CTickerPlantLMEReport l_objLorvaDexLMEReport = new TickerPlant_Common.CTickerPlantLMEReport();
                        Int16 l_nRowNumber = 0;
                        double l_dLTP = 0;
                        int l_nBidQty = 0;
                        double l_dpresentBid = 0;
                        int l_nAskQty = 0;
                        double l_dpresentAsk = 0;
                        for (int TotalNumberOfRows = 0; TotalNumberOfRows < this.m_dgvGridView.Rows.Count; TotalNumberOfRows++)
                        {
                            l_objLorvaDexLMEReport = new TickerPlant_Common.CTickerPlantLMEReport();
                            l_objLorvaDexLMEReport = (TickerPlant_Common.CTickerPlantLMEReport)m_objHashTable[Convert.ToString(this.m_dgvGridView["Key", TotalNumberOfRows].Value)];
                            l_nRowNumber = l_objLorvaDexLMEReport.m_nRowID;
                            l_dLTP = l_objLorvaDexLMEReport.m_dLTP;
                            l_nBidQty = l_objLorvaDexLMEReport.m_nBidQty;
                            l_dpresentBid = l_objLorvaDexLMEReport.m_dBid;
                            l_nAskQty = l_objLorvaDexLMEReport.m_nAskQty;
                            l_dpresentAsk = l_objLorvaDexLMEReport.m_dAsk;

                            if ((this.m_dgvGridView.Columns.Contains("nLastTradedPrice")) && (this.m_dgvGridView["nLastTradedPrice", l_nRowNumber].Value != DBNull.Value))
                            {
                                if (l_dLTP < Convert.ToDouble(this.m_dgvGridView["nLastTradedPrice", l_nRowNumber].Value))
                                {
                                    this.m_dgvGridView["nLastTradedPrice", TotalNumberOfRows].Style.ForeColor = this.m_UpTickColor;
                                }
                                else if (l_dLTP > Convert.ToDouble(this.m_dgvGridView["nLastTradedPrice", l_nRowNumber].Value))
                                {
                                    this.m_dgvGridView["nLastTradedPrice", TotalNumberOfRows].Style.ForeColor = this.m_DownTickColor;
                                }
                                else
                                {
                                    this.m_dgvGridView["nLastTradedPrice", TotalNumberOfRows].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                }
                            }

                            if ((this.m_dgvGridView.Columns.Contains("nBestBuyQty")) && (this.m_dgvGridView["nBestBuyQty", (int)l_nRowNumber].Value != DBNull.Value))
                            {
                                if (l_nBidQty < Convert.ToDouble(this.m_dgvGridView["nBestBuyQty", l_nRowNumber].Value))
                                {
                                    this.m_dgvGridView["nBestBuyQty", l_nRowNumber].Style.ForeColor = this.m_UpTickColor;
                                }
                                else if (l_nBidQty > Convert.ToDouble(this.m_dgvGridView["nBestBuyQty", l_nRowNumber].Value))
                                {
                                    this.m_dgvGridView["nBestBuyQty", l_nRowNumber].Style.ForeColor = this.m_DownTickColor;
                                }
                                else
                                {
                                    this.m_dgvGridView["nBestBuyQty", l_nRowNumber].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                }
                            }

                            if ((this.m_dgvGridView.Columns.Contains("nBestBuyPrice")) && (this.m_dgvGridView["nBestBuyPrice", (int)l_nRowNumber].Value != DBNull.Value))
                            {
                                if (l_dpresentBid < Convert.ToDouble(this.m_dgvGridView["nBestBuyPrice", (int)l_nRowNumber].Value))
                                {
                                    this.m_dgvGridView["nBestBuyPrice", l_nRowNumber].Style.ForeColor = this.m_UpTickColor;
                                }
                                else if (l_dpresentBid > Convert.ToDouble(this.m_dgvGridView["nBestBuyPrice", (int)l_nRowNumber].Value))
                                {
                                    this.m_dgvGridView["nBestBuyPrice", l_nRowNumber].Style.ForeColor = this.m_DownTickColor;
                                }
                                else
                                {
                                    this.m_dgvGridView["nBestBuyPrice", l_nRowNumber].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                }
                            }

                            if ((this.m_dgvGridView.Columns.Contains("nBestSellPrice")) && (this.m_dgvGridView["nBestSellPrice", (int)l_nRowNumber].Value != DBNull.Value))
                            {
                                if (l_dpresentAsk < Convert.ToDouble(this.m_dgvGridView["nBestSellPrice", (int)l_nRowNumber].Value))
                                {
                                    this.m_dgvGridView["nBestSellPrice", l_nRowNumber].Style.ForeColor = this.m_UpTickColor;
                                }
                                else if (l_dpresentAsk > Convert.ToDouble(this.m_dgvGridView["nBestSellPrice", (int)l_nRowNumber].Value))
                                {
                                    this.m_dgvGridView["nBestSellPrice", l_nRowNumber].Style.ForeColor = this.m_DownTickColor;
                                }
                                else
                                {
                                    this.m_dgvGridView["nBestSellPrice", l_nRowNumber].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                }
                            }

                            if ((this.m_dgvGridView.Columns.Contains("nBestSellQty")) && (this.m_dgvGridView["nBestSellQty", (int)l_nRowNumber].Value != DBNull.Value))
                            {
                                if (l_nAskQty < Convert.ToDouble(this.m_dgvGridView["nBestSellQty", (int)l_nRowNumber].Value))
                                {
                                    this.m_dgvGridView["nBestSellQty", l_nRowNumber].Style.ForeColor = this.m_UpTickColor;
                                }
                                else if (l_nAskQty > Convert.ToDouble(this.m_dgvGridView["nBestSellQty", (int)l_nRowNumber].Value))
                                {
                                    this.m_dgvGridView["nBestSellQty", l_nRowNumber].Style.ForeColor = this.m_DownTickColor;
                                }
                                else
                                {
                                    this.m_dgvGridView["nBestSellQty", l_nRowNumber].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                }
                            }
                        
                        }
                        m_bIsCellPaintingAllowed = false;
                    }
                 }
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", f_objexception.Message,(short)(TickerPlant_Common.enumErrorSeverity.ERRORSEVERITYHIGH));
            }
        }
        /// <summary>
        /// Carries cell tick colours over to new visual settings: for each row and each tick column
        /// present, a cell in the old up colour gets the new up colour, one in the old down colour
        /// gets the new down colour, and any other gets the row fore colour. If the old up colour
        /// was green and the new one blue, green LTP cells turn blue.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                for (int TotalNumberOfRows = 0; TotalNumberOfRows < this.m_dgvGridView.Rows.Count; TotalNumberOfRows++)
                {


                    if (this.m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        if (m_UpTickOldColor == this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nLastTradedPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nLastTradedPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nLastTradedPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (this.m_dgvGridView.Columns.Contains("nBestBuyQty"))
                    {
                        if (m_UpTickOldColor == this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestBuyQty"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestBuyQty"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestBuyQty"].Style.ForeColor = m_RowForeColor;
                        }
                    }

                    if (this.m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                    {
                        if (m_UpTickOldColor == this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestBuyPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestBuyPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestBuyPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }


                    if (this.m_dgvGridView.Columns.Contains("nBestSellPrice"))
                    {
                        if (m_UpTickOldColor == this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestSellPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestSellPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestSellPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }


                    if (this.m_dgvGridView.Columns.Contains("nBestSellQty"))
                    {
                        if (m_UpTickOldColor == this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestSellQty"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestSellQty"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView.Rows[TotalNumberOfRows].Cells["nBestSellQty"].Style.ForeColor = m_RowForeColor;
                        }
                    }


                }
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", f_objexception.Message,(short)(TickerPlant_Common.enumErrorSeverity.ERRORSEVERITYHIGH));
            }

        }

        /// <summary>
        /// The menu Close item closes the form, which runs the closing handler and its unsubscribe.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimising sets m_bMinimize and clears m_bMaximize, which the Restore item reads to
        /// decide what to do.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
                m_bMinimize = true;
            m_bMaximize = false;
        }

        /// <summary>
        /// m_bMaximize is cleared first, so the maximise branch is taken: the minimise flag is
        /// cleared, m_bMaximize is set and Maximise sizes the window.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                    m_bMinimize = false;
                m_bMaximize = true;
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
        /// The first restore after a workspace load puts the window at its default size and
        /// location and clears the workspace flag. Otherwise a minimised window that was not
        /// maximised is maximised, and a maximised window returns to the size and location in
        /// m_objRestoreSize and m_objLocation.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {

            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }

            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                if (m_bMinimize == true)
                    m_bMinimize = false;
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        
        }

        /// <summary>
        /// Raises the copy event with this window; a failure is only logged at low severity.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog("CFrmLMEReport", "m_ToolStripMenuItemCopyObject_Click()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYLOW));
            }
        }

        /// <summary>
        /// Raises the cut event with this window; a failure is only logged at low severity.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog("CFrmLMEReport", "m_ToolStripMenuItemCutObject_Click()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYLOW));
            }
        }

        #endregion

        #region OverrideMethodAsync
        /// <summary>
        /// Fetches the report into m_objDataSet through RaiseBaseEvent using m_stRequestStructure,
        /// then has CreateKey add keys and snapshots; the whole step holds m_nLockVar so
        /// CallBackOnMainThread cannot bind a half-prepared table.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_nLockVar)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
               
                if (m_objDataSet.Tables.Count > 0)
                {
                    CreateKey();
                }
            }

        }

        /// <summary>
        /// Binds the prepared table, sets the last-update text and title, and swaps the broadcast
        /// subscription from the old keys to the new ones, all under m_nLockVar.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_nLockVar)
                {
                    // Unbinding first drops the old binding so the grid rebinds cleanly to the new
                    // table.
                    m_dgvGridView.DataSource = null;

                    if (m_objDataSet.Tables.Count > 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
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
                        // The last-update text comes from MaxDateTime in table 1's first row,
                        // shifted by TICKERPLANT_TIME_ZONE_OFFSET seconds; an empty value clears
                        // it.
                        if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                    {
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                        {
                                            m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                        }
                                    }
                                    else
                                    {
                                        m_strLastUpdateTime = "";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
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
                    }
                    if (IsTitleVisible)
                    {
                        this.Text = "LME Report - Select" + m_strLastUpdateTime;
                    }
                    this.Tag = "LME Report - Select" + m_strLastUpdateTime;
                    // The previously subscribed keys are unsubscribed before anything new is
                    // subscribed, and the list is emptied.
                    if (m_objDeleteKey.Count != 0)
                    {
                        SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                    }
                    m_objDeleteKey.Clear();
                    // If the limit would be exceeded, the keys are dropped, the grid is emptied
                    // and the user warned; m_objDeleteKey stays empty because nothing was
                    // subscribed.
                    if (CheckIntegrity() == -1)
                    {
                        m_objKey.Clear();
                        this.m_dgvGridView.DataSource = null;
                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The keys about to be subscribed are recorded so the next refresh or the
                    // closing handler can unsubscribe them.
                    for (int i = 0; i < m_objKey.Count; i++)
                    {
                        m_objDeleteKey.Add(Convert.ToString(m_objKey[i]));
                    }

                    // Subscribes the current report keys for this window with the control
                    // broadcast type.
                    SendEventBCastRequestEvnt(this, m_objKey, TERMINAL_CONTROL_BCAST_TYPE);
                    
                }
            }
            catch (Exception f_objexception)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", f_objexception.Message, (short)(enumErrorSeverity.ERRORSEVERITYHIGH));
            }

        }

        #endregion

        /// <summary>
        /// Typing in the grid searches the sDescription column for a matching row; any error is
        /// ignored.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sDescription");
            }
            catch (Exception)
            { }
        }
        #region InitializeComponent
        /// <summary>
        /// Disposes the designer components when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the label panel docks at the top and the body panel fills the rest,
        /// with the zoom header above the grid; the grid, label, menu and form events are wired to
        /// the handlers above. F6 opens the chart and Alt+Shift+H the quote, and KeyPreview lets
        /// the form see keys first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerPlant_UI.CFrmLMEReport));
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(428, 184);
            this.m_PanelGridView.TabIndex = 18;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(428, 184);
            this.m_dgvGridView.TabIndex = 19;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(201, 312);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(428, 32);
            this.m_PanelHeader.TabIndex = 17;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 21;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 20;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(428, 23);
            this.m_PanelLabel.TabIndex = 19;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(428, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(428, 216);
            this.m_PanelBody.TabIndex = 20;
            // 
            // CFrmLMEReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 239);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmLMEReport";
            this.Text = "LME Report";
            this.Load += new System.EventHandler(this.CFrmLMEReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmLMEReport_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmLMEReport_FormClosing);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Handler fills, by reference, the number of broadcasts already sent and the maximum
        /// allowed, for the given keys.
        /// </summary>
        public delegate void GetWareHouseBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit, ArrayList f_ArrayListKeys);
        /// <summary>
        /// Handler subscribes the given keys for the given window with the control broadcast type.
        /// </summary>
        public delegate void SendEventBCastRequest(IGeneralUIWindow f_objFrmLMEReport, ArrayList f_objKey, short f_nControlBCastType);
        /// <summary>
        /// Handler unsubscribes the given keys with the control broadcast type.
        /// </summary>
        public delegate void SendEventDelBCastRequest(ArrayList f_objKey, short f_nControlBCastType);

    }
}
