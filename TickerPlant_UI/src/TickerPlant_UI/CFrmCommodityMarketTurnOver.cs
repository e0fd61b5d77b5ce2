/*
 * Shows a commodity market turnover table for one exchange at a time and refreshes it on a timer.
 * SetAttributes, run from Load, builds grid columns from a column profile, applies visual settings
 * and fills the exchange combo box. Choosing an exchange, plus a report type for MCX, leads to
 * FormAndProcessRequest, which packs a filter string into m_stRequestStructure and starts async
 * work. ProcessFunctionAsync fills m_objDataSet through RaiseBaseEvent, and CallBackOnMainThread
 * binds it, keeps the reply's timestamp for the next filter, updates the caption and restarts the
 * timer. Each tick stops the timer before requesting, so it fires again only after the next
 * callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// This class displays data of Commodity - Market TurnOver.
    /// This is inherited from frmUIBaseAsync.
    /// </summary>
    public partial class CFrmCommodityMarketTurnOver : frmUIBaseAsync
    {
        // The refresh timer that m_objRefreshTimer_Tick handles (no piece of the window declared it).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        #region Private Variable
        /// <summary>
        /// Source name passed to CErrorLog.WriteLog by the request, filter and combo handlers; most
        /// other handlers pass the class name as a literal instead.
        /// </summary>
        public string m_strFormName = "CFrmCommodityMarketTurnOver";
        private Boolean m_bIsFirstTime;
        /// <summary>
        /// Rebuilt by every FormAndProcessRequest call and read by ProcessFunctionAsync, so it
        /// holds the most recently built request.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private System.Data.DataSet DataSetds = new System.Data.DataSet();
        private object m_nLockVar = new object();
        /// <summary>
        /// Reply data. RaiseBaseEvent fills it in ProcessFunctionAsync, and CallBackOnMainThread
        /// binds Tables[0] to the grid and reads timestamps from row 0 of Tables[1]. Both methods
        /// lock on this object while they use it.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Formatted message time of the last reply, empty until a reply carries one. It goes into
        /// the caption and Tag, into the Excel export subject, and into the choice of print
        /// heading.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Last font size set by zoom or by applied visual settings, in whole points. While it is
        /// still 0 the TOTAL row painter falls back to the grid's own font size.
        /// </summary>
        private int m_nCurrentFont = 0;
        public int m_nOperationCode = 0;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private Size l_ObjRestoreSize = new Size();
        private Point l_objLocation = new Point();
        private ArrayList l_arrListGroup = new ArrayList();
        private ArrayList l_arrListSector = new ArrayList();
        private ArrayList l_arrListIndex = new ArrayList();
        /// <summary>
        /// Distinct row keys gathered by FillKeyInArrayList, which locks this list while it
        /// rebuilds it and then hands it to CUIFunctions.InsertMsgCode.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Timestamp of the newest data already received, sent back as the last pair of the filter
        /// string. -1 means nothing received yet; exchange and report-type changes set it back to
        /// -1, and CallBackOnMainThread sets it from the reply's MaxTimeStamp.
        /// </summary>
        private long m_nLastUpdateTime = -1;
        private bool m_bOnlineDataSetFlag = false;
        /// <summary>
        /// Copy of the last reply taken before SetZeroToBlank blanks zero cells; the cell painter
        /// reads its rows to find TOTAL rows, so it sees the values as received.
        /// </summary>
        private DataSet m_ObjDataSetBKP = new DataSet();
        int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Set true by SetAttributes and cleared at the end of Load, so it is true only between
        /// those two points.
        /// </summary>
        private bool m_bCheckFormLoad = false;
        private string m_strSymbolSelected = "";
        private string m_strSelectedExpiry = "";
        #endregion

        #region Constructor
        /// <summary>
        /// This is constructor
        /// </summary>
        public CFrmCommodityMarketTurnOver()
        {
            // InitializeComponent must come first because every later step touches controls it
            // creates. m_objOriginalSize is taken after the size is applied, since the Title
            // toggle later resizes the window back to it.
            try
            {
                //Function to Initialise controls in this window
                InitializeComponent();

                //Function to assign property to Grid
                SetGridProperties(m_dgvGridView, false);

                //SetUIChartAndMarketWatchProperties
                SetUIChartAndMarketWatchProperties(true, true, true, true);

                //Set Size
                this.Size = new Size(m_nWidth, m_nHeight);

                //Intializing startLocation of GridView
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                //reteriving Original Value 
                this.m_objOriginalSize = this.Size;
            }
            catch (System.Exception ex)
            {
                // Failures are only logged, so the window can still open with whatever part of the
                // setup had finished before the exception.
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "CFrmCommodityMarketTurnOver()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }
        #endregion

        #region Set Visual Setting
        /// <summary>
        /// This function is used to apply visual settings to this window
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Called from SetAttributes. Grid colours and font are copied as given, while the
            // label falls back to the CUIConstants market-watch defaults when a colour is empty or
            // the label font is missing.
            try
            {
                //Assign Dgv backcolor,forecolor
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The empty area below the last row uses the even-row colour so it blends with the
                // rows above it.
                m_dgvGridView.BackgroundColor = (Color)f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                //Assign Dgv font,fontsize,fontstyle
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;


                //Assigning label backcolor,forecolor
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
                // Either a null name or a zero size selects the whole default label font; for
                // example a named font with size 0 still gets the default name, size and style
                // together.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0.0F)
                {
                    Font l_objFont1 = new Font(CUIConstants.Terminal_MarketWatch_Default_FontName, Convert.ToSingle(CUIConstants.Terminal_MarketWatch_Default_LblFontSize), (FontStyle)(Convert.ToInt32(CUIConstants.Terminal_MarketWatch_Default_LblFontStyle)));
                    m_TxtBoxLabel.Font = l_objFont1;

                }
                else
                {
                    Font l_objFont2 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objFont2;
                }

                //Column color
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    // Header colours change only when the setting carries one; an empty colour
                    // keeps whatever the designer or earlier settings put there.
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel follows the text box height so a larger label font is not
                // clipped by the panel.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "SetVisualSetting()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }
        #endregion

        /// <summary>
        /// This is window name for pending process request
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // Returns a fixed literal, the same text as m_strFormName's initial value and
            // this.Name set by the designer.
            return "CFrmCommodityMarketTurnOver";
        }

        #region Load Event
        /// <summary>
        /// This event is calling at the time of loading this window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmCommodityMarketTurnOver_Load(object sender, EventArgs e)
        {
            try
            {
                // m_bIsFormLoading stops the VisibleChanged handler from sending its own request
                // during this first show; that handler clears the flag on its first run.
                m_bIsFormLoading = true;
                m_objOriginalSize = this.Size;
                //Function to set Attributes window
                if (!(CheckWorkSpaceLoad))
                {
                    // Both branches run SetAttributes; a workspace load of a maximized window also
                    // resets the restore size and location to the defaults afterwards.
                    SetAttributes();
                }
                else
                {
                    SetAttributes();
                    if (this.m_bMaximize)
                    {
                        this.m_objRestoreSize = this.m_objDefaultSize;
                        this.m_objLocation = this.m_objDefaultLocation;
                    }
                }

                // The three chart helper columns are hidden again here in case the column profile
                // put them into the grid.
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

                m_dgvGridView.Show();
                // Clearing CheckWorkSpaceLoad lets later exchange changes reset the filter
                // criteria instead of keeping the saved ones.
                CheckWorkSpaceLoad = false;
                m_bCheckFormLoad = false;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "CFrmCommodityMarketTurnOver_Load()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }
        #endregion

        #region Private function

        /// <summary>
        /// This event is calling when print preview button is clicked from context menu 
        /// of this window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the window before the print preview reads the grid.
                this.Refresh();
                string l_strHeading = "";
                // Heading choice: MCX with a known update time names the report type, NMCE or no
                // report type names the exchange only, anything else names both. For example MCX
                // before the first reply has an empty time, falls to the last branch and still
                // gets " >> MCX>>Commodity-Group" when that item is selected.
                if (m_strLastUpdateTime != "" && m_TPComboBoxExchange.SelectedItem.ToString() == "MCX")
                {
                    l_strHeading = this.Tag + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + ">>" + m_TPComboBoxReportBy.SelectedItem.ToString();
                }
                else if (m_TPComboBoxExchange.SelectedItem.ToString() == "NMCE" || m_TPComboBoxReportBy.SelectedItem == null)
                {
                    l_strHeading = this.Tag + " >> " + m_TPComboBoxExchange.SelectedItem.ToString();
                }
                else
                {
                    l_strHeading = this.Tag + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + ">>" + m_TPComboBoxReportBy.SelectedItem.ToString();
                }
                // The grid, the Tag as title and the heading go to the base form's print setup
                // before the preview opens.
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strHeading);
                this.PrintPreview();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is calling when print button is clicked from context menu 
        /// of this window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Same heading rules as the preview handler, without the repaint; the two handlers
                // must be changed together to keep headings alike.
                string l_strHeading = "";
                if (m_strLastUpdateTime != "" && m_TPComboBoxExchange.SelectedItem.ToString() == "MCX")
                {
                    l_strHeading = this.Tag + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + ">>" + m_TPComboBoxReportBy.SelectedItem.ToString();
                }
                else if (m_TPComboBoxExchange.SelectedItem.ToString() == "NMCE" || m_TPComboBoxReportBy.SelectedItem == null)
                {
                    l_strHeading = this.Tag + " >> " + m_TPComboBoxExchange.SelectedItem.ToString();
                }
                else
                {
                    l_strHeading = this.Tag + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + ">>" + m_TPComboBoxReportBy.SelectedItem.ToString();
                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strHeading);
                this.Print();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemPint_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        ///This event is calling on Export Excel button is clicked from context menu
        ///of this window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strSubject = "";
                // The report type joins the subject only when both the update time and the
                // report-by text are non-empty, so exchanges other than MCX, whose report-by list
                // is emptied, get exchange and time only.
                if (m_strLastUpdateTime != "" && m_TPComboBoxReportBy.Text != "")
                {
                    l_strSubject = "Commodity >>Market TurnOver >>" + m_TPComboBoxExchange.Text + " >>" + m_TPComboBoxReportBy.Text + " >> " + m_strLastUpdateTime;

                }
                else
                {
                    l_strSubject = "Commodity >>Market TurnOver >>" + m_TPComboBoxExchange.Text + " >> " + m_strLastUpdateTime;
                }
                // Exports the grid rows through the base form under a fixed document title and the
                // subject built above.
                OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - Market TurnOver", l_strSubject, "");
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemExportExcel_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is calling on Float menu is clicked from context menu of this window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The location is saved before the window leaves its MDI parent so unchecking
                // Float can put it back there; m_bIsFloatWindow is the flag SetAttributes reads to
                // restore this menu check.
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    this.m_objFloatLocation = this.Location;
                    this.MdiParent = null;
                    this.m_bIsFloatWindow = true;
                    this.FloatChildWindow(true);
                }
                else
                {
                    this.Location = this.m_objFloatLocation;
                    this.m_bIsFloatWindow = false;
                    this.FloatChildWindow(false);
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }

        }

        /// <summary>
        /// This event is calling on Title menu is clicked from context menu 
        /// of this window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With the title on, the caption shows the Tag, which CallBackOnMainThread keeps
                // updated with the last update time; with it off, the control box goes too.
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    this.m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    this.m_bIsTitileVisible = false;
                }
                // Restores the size recorded at load or at the last context-menu opening, so
                // toggling the caption does not leave the window resized.
                this.Size = this.m_objOriginalSize;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);

            }
        }

        /// <summary>
        /// This event is calling on Header menu is clicked from context menu 
        /// of this window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // m_bIsHeaderVisible mirrors the panel so SetAttributes can set this menu check
                // from it later.
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    this.m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    this.m_bIsHeaderVisible = false;
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This function is used to fill the exchange combobox
        /// </summary>
        /// <returns></returns>
        public short FillExchangeComboBox()
        {
            // Adds MCX, NMCE, NCDEX and BSECOM in that order, each only if the user's privilege
            // allows it, and notes which one matches m_strPreferredExchange. Selection order: a
            // set ExchangeName wins, then index 0 when nothing matched or no preference exists,
            // else the preferred name. Selecting an item raises SelectedIndexChanged, which sets
            // off the first request.
            try
            {
                short l_PreferredSegment = -1;
                string l_strSegment = "";
                // Clearing first keeps repeated calls from listing an exchange twice.
                m_TPComboBoxExchange.Items.Clear();

                if (CUIFunctions.IsUserPrivilegesAllowed(CConstants.SEGMENT_MCX, 1) == (short)CConstants.ENUM_BOOL.TRUE)
                {
                    l_strSegment = CCommonFunctions.GetStringForSegment(CConstants.SEGMENT_MCX);
                    m_TPComboBoxExchange.Items.Add(l_strSegment);
                    // Example: MCX and NCDEX allowed, preference "NCDEX", no ExchangeName. The
                    // items become MCX and NCDEX, l_PreferredSegment becomes SEGMENT_NCDEX, and
                    // the combo text is set to NCDEX below.
                    if (l_strSegment.CompareTo(m_strPreferredExchange) == 0) { l_PreferredSegment = CConstants.SEGMENT_MCX; }
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(CConstants.SEGMENT_NMCE, 1) == (short)CConstants.ENUM_BOOL.TRUE)
                {
                    l_strSegment = CCommonFunctions.GetStringForSegment(CConstants.SEGMENT_NMCE);
                    m_TPComboBoxExchange.Items.Add(l_strSegment);
                    if (l_strSegment.CompareTo(m_strPreferredExchange) == 0) { l_PreferredSegment = CConstants.SEGMENT_NMCE; }
                }

                if (CUIFunctions.IsUserPrivilegesAllowed(CConstants.SEGMENT_NCDEX, 1) == (short)CConstants.ENUM_BOOL.TRUE)
                {
                    l_strSegment = CCommonFunctions.GetStringForSegment(CConstants.SEGMENT_NCDEX);
                    m_TPComboBoxExchange.Items.Add(l_strSegment);
                    if (l_strSegment.CompareTo(m_strPreferredExchange) == 0) { l_PreferredSegment = CConstants.SEGMENT_NCDEX; }
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(CConstants.SEGMENT_BSECOM, 1) == (short)CConstants.ENUM_BOOL.TRUE)
                {
                    l_strSegment = CCommonFunctions.GetStringForSegment(CConstants.SEGMENT_BSECOM);
                    m_TPComboBoxExchange.Items.Add(l_strSegment);
                    if (l_strSegment.CompareTo(m_strPreferredExchange) == 0) { l_PreferredSegment = CConstants.SEGMENT_BSECOM; }
                }
                // With no allowed exchange nothing is selected, so no request is sent from here,
                // and -1 is returned; 0 means an exchange was chosen, and an exception also
                // returns -1.
                if (m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return -1;
                }
                if (this.ExchangeName != "" && this.ExchangeName != null)
                {
                    m_TPComboBoxExchange.Text = this.ExchangeName;
                }
                else if (l_PreferredSegment == -1)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else if (m_strPreferredExchange.CompareTo("") == 0)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else
                {
                    m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "FillExchangeComboBox()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
                return -1;
            }
            return (0);
        }

        /// <summary>
        /// Function to fill the ReportBy ComboBox
        /// </summary>
        /// <returns></returns>
        private short FillReportByComboBox(string f_strExchangename)
        {
            try
            {
                // Only MCX has report types; the caller empties the list first. Selecting index 0
                // (Commodity-Group) raises the report-by SelectedIndexChanged handler, which sends
                // the request.
                if (f_strExchangename == "MCX")
                {
                    m_TPComboBoxReportBy.Items.Add("Commodity-Group");
                    m_TPComboBoxReportBy.Items.Add("Commodity-Name");
                    m_TPComboBoxReportBy.SelectedIndex = 0;
                }
                else
                {
                    // Other exchanges hide the report-by label and list.
                    m_LabelReportBy.Visible = false;
                    m_TPComboBoxReportBy.Visible = false;
                }

                // ReportTypeCode then overrides the choice: 1 selects Commodity-Name, 2 selects
                // Commodity-Group, and any other value keeps index 0.
                m_stFilterCriteria.m_nReportTypeCode = ReportTypeCode;
                if (ReportTypeCode == 1)
                {
                    m_TPComboBoxReportBy.Text = "Commodity-Name";
                }
                else if (ReportTypeCode == 2)
                {
                    m_TPComboBoxReportBy.Text = "Commodity-Group";
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillViewHistoryComboBox()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
                return -1;
            }
            return (0);
        }

        /// <summary>
        /// This event is calling on visual setting is clicked from context menu 
        /// of this window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens with the current look from FillSettingStructure. The apply
                // handler is attached before the modal ShowDialog, and that handler closes the
                // dialog itself before it is disposed here.
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());

                    //Event for newly created VisualSetting
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }

            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// Snapshot of the current grid and label look. The font size comes from DefaultCellStyle,
        /// which zoom changes, while name and style come from the grid Font. On an exception the
        /// partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();
            try
            {
                //Fill Visual settingStructure
                l_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                l_objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                //Assigning label backcolor,forecolor
                l_objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "FillSettingStructure()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
            return l_objVisualSetting;
        }

        /// <summary>
        /// This event is calling when new visual settings are applied
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
        {
            // Unlike SetVisualSetting, every value is applied as given, with no fallback for empty
            // colours. The font goes to the grid, its cells and its headers, so zoom and TOTAL-row
            // painting start from the new size.
            try
            {
                //set new visual setting
                m_dgvGridView.RowsDefaultCellStyle.BackColor = (Color)f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = (Color)f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = (Color)f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = (Color)f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = (Color)f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = (Color)f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = (Color)f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = (Color)f_objVisualSettings.m_objColumnForeColor;

                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                // Stored as a whole number: 8.25 points becomes 8, and later zoom steps go from
                // there.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //Set labelForeColor,BackColor & Font
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // after applying visualsetting it assign to geting Workspace visualsetting
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                //Colse VisualSettingPopup Window
                m_objVisualSettings.Close();
                
                // The structure was just kept in m_objVisualSettingWorkSpace, where label
                // LostFocus reads its colours and zoom records its font size. Only a saving apply
                // also writes it to XML under this.Name.
                if (f_bSave)
                {
                    //Write Visual Setting in XML
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This function is calling at the time of expansion for Form request
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // Called on exchange and report-type changes, timer ticks and re-showing the
                // window. It maps the combo text to a segment id, builds a new request with null
                // user id and key, and encodes the filter string as ASCII bytes.
                string l_strSegment = "";
                string l_strFilterCriteria = "";
                int l_nSegmentId = 0;

                l_strSegment = m_TPComboBoxExchange.Text;
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strSegment);

                //Code added for FormattingOperations and Request Proccessing Reusability in Expansion.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                m_stRequestStructure.l_nMsgCode = (short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_TURNOVER;
                m_stRequestStructure.l_nSegmentId = (short)l_nSegmentId;


                // Each of the four known segments sets instrument type 1; any other segment id
                // leaves the field at its default.
                if (m_stRequestStructure.l_nSegmentId == CConstants.SEGMENT_MCX)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == CConstants.SEGMENT_NMCE)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == CConstants.SEGMENT_NCDEX)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == CConstants.SEGMENT_BSECOM)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                // FillFilterCriteria reads the combo boxes, not the request, so the exchange and
                // report-by selections must already be in place.
                FillFilterCriteria(ref l_strFilterCriteria);
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE_WINDOWS);
            }
        }

        /// <summary>
        /// This function is calling at the time of expansion for process 
        /// request
        /// </summary>
        /// <param name="f_objWindow"></param>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // Columns are rebuilt from m_objColumnInfo before each async start, so the current
            // exchange and profile apply to the next reply. The request that goes out is the one
            // in m_stRequestStructure, which ProcessFunctionAsync reads.
            try
            {
                this.UpdateColumnProfileInGridView(m_objColumnInfo);
                StartAsyncProcess();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE_WINDOWS);
            }
        }

        /// <summary>
        /// This function is used to fill Key in datagridview for Historical Chart
        /// </summary>
        private void FillKeyInGridView()
        {
            // Builds a chart key for the selected grid row and stores it, with chart symbol and
            // series text, in that row of Tables[0] and in the grid's Key cell. It needs a
            // selected cell and a non-empty Tables[0], and it has no catch of its own.
            string strSeries = "";
            string strExchangeName = "";
            string strUnderlyingSymbol = "";

            int l_nSegmentId = 0;
            int l_nInstrumentType = 0;
            string strExpiryDate = "";
            int l_nStrikePrice = 0;
            int l_nTokenNumber = 0;
            int l_nUnderlyingTokenNumber = 0;
            string l_strOptionType = "";
            string l_strInstrumentName = "";
            string l_strKeyHash = "";
            int l_nExpiryDate = 0;
            string l_strUnderlyingSymbol = "";

            m_objArrayKeyCollection.Clear();
            // The grid row index is used directly as the DataTable row index, so the two refer to
            // the same row only while the grid shows the table in its own order.
            int l_SelectedInstrumentIndex = m_dgvGridView.SelectedCells[0].RowIndex;

            if (m_objDataSet.Tables[0].Rows.Count > 0)
            {
                // The three helper columns are added on first use and hold text values.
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

                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SCONTRACT_CODE))
                {
                    strUnderlyingSymbol = m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex][TERMINAL_COLUMN_SCONTRACT_CODE].ToString();
                    m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex]["SymbolForChart"] = strUnderlyingSymbol;

                }
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SCONTRACT_CODE))
                {
                    l_strUnderlyingSymbol = m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex][TERMINAL_COLUMN_SCONTRACT_CODE].ToString();
                }

                if (strUnderlyingSymbol.Equals(strUnderlyingSymbol) || l_strUnderlyingSymbol.Equals(strUnderlyingSymbol))
                {
                    // Segment comes from the combo text; only MCX and NMCE map to an id, and only
                    // MCX leads to a key below.
                    strExchangeName = m_TPComboBoxExchange.Text;
                    if (strExchangeName == "MCX")
                    {
                        l_nSegmentId = CConstants.SEGMENT_MCX;
                    }
                    else if (strExchangeName == "NMCE")
                    {
                        l_nSegmentId = CConstants.SEGMENT_NMCE;
                    }
                }
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                {
                    // The token comes from the TERMINAL_COLUMN_NFTCODE column, or else from
                    // WELNORIXCode. It stays 0 when neither column exists.
                    l_nTokenNumber = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex][TERMINAL_COLUMN_NFTCODE]);
                }
                else if (m_objDataSet.Tables[0].Columns.Contains("WELNORIXCode"))
                {
                    l_nTokenNumber = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex]["WELNORIXCode"]);
                }


                // A reply without the underlying column gives 0.
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING))
                {
                    l_nUnderlyingTokenNumber = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                }
                else
                {
                    l_nUnderlyingTokenNumber = 0;
                }

                // The strike is scaled by 100 for the key; for example 4500 becomes 450000, and
                // the series text divides it back to show 4500.00. A null strike gives 0.
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                {
                    if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                        l_nStrikePrice = 0;
                    else
                    {
                        l_nStrikePrice = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                        l_nStrikePrice = (l_nStrikePrice * 100);
                    }
                }

                // An empty or missing option type becomes "XX" for the key.
                if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                {
                    l_strOptionType = (m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex]["sOptionType"]).ToString();
                    if (l_strOptionType == "")
                    {
                        l_strOptionType = "XX";
                    }
                }
                else
                {
                    l_strOptionType = "XX";
                }

                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                {
                    strExpiryDate = m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex][TERMINAL_COLUMN_SEXPIRY_DATE_].ToString();
                }

                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                {
                    l_strInstrumentName = m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();
                }

                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSERIES))
                {
                    strSeries = m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex][TERMINAL_COLUMN_SSERIES].ToString();
                    m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex]["SeriesForChart"] = strSeries;

                }

                // Instrument type is 1 for FUTCOM and stays 0 for any other instrument name.
                if (l_nSegmentId == CConstants.SEGMENT_MCX)
                {
                    if (l_strInstrumentName == "FUTCOM")
                    {
                        l_nInstrumentType = 1;
                    }

                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                    {
                        strExpiryDate = m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex][TERMINAL_COLUMN_SEXPIRY_DATE_].ToString();
                        // Expiry is turned into whole seconds since 1970-01-01, so a value one day
                        // after that date gives 86400. An empty expiry leaves 0.
                        if (strExpiryDate != null && strExpiryDate != "")
                        {
                            DateTime dt = new DateTime(1970, 1, 1);
                            l_nExpiryDate = (int)(Convert.ToDateTime(strExpiryDate).Subtract(dt).TotalSeconds);
                        }
                    }
                    else
                    {
                        l_nExpiryDate = 0;
                    }

                    // When CreateKey returns -1 the row is left without a key; otherwise the hash
                    // goes to both the table row and the grid cell.
                    if (TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nTokenNumber, l_nUnderlyingTokenNumber, l_nExpiryDate, l_nStrikePrice, System.Text.Encoding.ASCII.GetBytes(l_strOptionType), ref l_strKeyHash) == -1)
                    {
                        return;
                    }
                    else
                    {
                        m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex]["Key"] = l_strKeyHash;
                        if (l_nStrikePrice != 0)
                        {
                            // A non-zero strike adds the scaled-back price and option type; for
                            // example symbol ABC, strike 450000 and type CE give "MCX  ABC
                            // <expiry> 4500.00 CE".
                            m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex]["SeriesForChart"] = "MCX  " + strUnderlyingSymbol.Trim() + " " + strExpiryDate + " " + Convert.ToString(l_nStrikePrice / 100) + ".00 " + l_strOptionType;
                        }
                        else
                        {
                            m_objDataSet.Tables[0].Rows[l_SelectedInstrumentIndex]["SeriesForChart"] = "MCX  " + strUnderlyingSymbol.Trim() + " " + strExpiryDate;
                        }
                        m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = l_strKeyHash;
                    }
                }
            }
        }

        /// <summary>
        /// This event is calling when Select Contract Field button is clicked 
        /// from context menu of this window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid's current order and widths are captured first so the dialog opens with
                // them, and the default profile for this.Name is passed alongside. The apply
                // handler is attached before the modal show.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                this.m_objColumnInfo = l_objColumnInfo;
                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objDefaultColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemSelectField_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }

        }

        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Rebuilding columns clears them, so the data source is bound again to refill the
                // grid, but only when a reply has already arrived.
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This function binds the grid columns with the selected column profile
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Replaces all grid columns with the profile's first m_nNoOfSelectedColumns entries.
            // Names and captions are ASCII-decoded from byte arrays; each column binds to the data
            // column of the same name, and AutoGenerateColumns is off so reply columns outside the
            // profile stay hidden.
            try
            {
                //Bind Grid with user seleted fields
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int l_nCntForColInfo = 0; l_nCntForColInfo < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCntForColInfo++)
                {
                    // Both exchange groups add columns the same way; with any other combo text,
                    // such as the empty text before the combo is filled, no columns are added. A
                    // profile caption equal to the instrument display name is shown as the
                    // instrument-name caption instead.
                    if (m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "NMCE")
                    {


                        if (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName), TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                        }
                        else
                        {
                            m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName),
                                                         System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btDisplayName));
                        }
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName);
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_nWidth;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_Alignment;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_Alignment;
                        if (!m_bIsSortingAllowed)
                        {
                            // The loop index equals the new column's index because the columns
                            // were just cleared and are added in profile order.
                            m_dgvGridView.Columns[l_nCntForColInfo].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                    }
                    else if (m_TPComboBoxExchange.Text == "NCDEX" || m_TPComboBoxExchange.Text == "BSECOM")
                    {


                        if (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName), TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                        }
                        else
                        {
                            m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName),
                                                         System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btDisplayName));
                        }
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName);
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_nWidth;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_Alignment;
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCntForColInfo].m_Alignment;
                        if (!m_bIsSortingAllowed)
                        {
                            m_dgvGridView.Columns[l_nCntForColInfo].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                    }



                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE_WINDOWS);
            }
        }

        /// <summary>
        /// This function is used for start refresh timer
        /// </summary>
        private void StartRefreshTimer()
        {
            // Only attaches the tick handler and sets the interval; the timer itself is started by
            // CallBackOnMainThread and by VisibleChanged.
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "StartRefreshTimer()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is calling when refresh timer reach its defined time.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(Object sender, EventArgs e)
        {
            try
            {
                // Stopping before requesting means the next tick comes only after
                // CallBackOnMainThread restarts the timer once the reply is handled.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_objRefreshTimer_Tick()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }


        /// <summary>
        /// This event is calling when this window is closed and stop refresh timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmCommodityMarketTurnOver_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Stops refreshing so no tick reaches a closed window.
                m_objRefreshTimer.Stop();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "CFrmEQMarketStatistic_FormClosed()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is calling when a key is pressed on this window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmCommodityMarketTurnOver_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these keys arrive here even while the grid has focus.
                // Escape closes the window.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                // && binds tighter than ||, so Ctrl with either plus key (keypad or main row)
                // zooms in, and Ctrl with either minus key zooms out.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    // CTRL+ ( ZOOM IN )
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    // CTRL- ( ZOOM OUT )
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "CFrmEQMarketStatistic_KeyDown()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is used to increase fontsize 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts from the current cell font size rounded to whole points and grows it by 2
                // while it is at or below CGlobal.MAX_ZOOM, so a size equal to MAX_ZOOM ends at
                // MAX_ZOOM + 2. Cells and headers change; the grid Font keeps its size.
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= CGlobal.MAX_ZOOM)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                }
                // Records the size in the workspace settings, even when no step was taken.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_btnZoomIn_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }
        /// <summary>
        /// This event is used to decrease fontsize down to the minimum
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Mirror of zoom in: steps down by 2 while the size is at or above
                // CGlobal.MIN_ZOOM, so a size equal to MIN_ZOOM ends at MIN_ZOOM - 2.
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= CGlobal.MIN_ZOOM)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                }
                if (this.m_objVisualSettingWorkSpace != null)
                {
                    this.m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }

            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_btnZoomOut_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is calling at the time of opening of context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Export is enabled only when the privilege allows it, the grid has rows and
                // columns, and the global ExportToExcel flag is set. The grid's right-click
                // handler also calls this with null arguments; neither argument is read.
                if (CUIFunctions.IsUserPrivilegesAllowed(CConstants.ENUM_PRIVILEGES_TYPE.CPT_TYPE_ALLOW_CHANGE_WORKSPACE, CConstants.ENUM_ALLOW_CHANGE_WORKSPACE.CAW_EXPORT_IN_EXCEL) == (short)CConstants.ENUM_BOOL.FALSE)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                // Records the current size for the Title toggle to restore.
                m_objOriginalSize = this.Size;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ContextMenuStrip_Opening()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is calling when Width of Gridview has been changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Widths are stored by display index, so the profile order must match the
                // on-screen order; the display-index handler rebuilds the profile to keep that
                // true. A null profile or an index past its end is logged.
                this.m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }



        /// <summary>
        /// This event is calling when mouse is up on the grid.
        /// </summary>
        ///  <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking the grid raises this window above the others.
                this.BringToFront();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_dgvGridView_MouseUp()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {

                this.BringToFront();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_PanelHeader_MouseUp()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }



        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Applies the setting to the grid and to the form's ScrollBars property, which
                // SetAttributes reads back. All four items are unchecked first so exactly one ends
                // checked.
                this.m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStripMenuItem.Checked = false;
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
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "SetScrollBars()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }

        }

        /// <summary>
        /// This event hides the scrollbars of the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }

        }

        /// <summary>
        /// This event shows the horizontal scrollbar of the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event shows the vertical scrollbar of the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event shows both scrollbars of the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is calling at the time of moving columns on Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds the profile from the grid so a dragged column keeps its new place and
                // so widths stay mapped by display index.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                this.m_objColumnInfo = l_objColumnInfo;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);

            }
        }
        #endregion

        #region Protected function
        /// <summary>
        /// This function is used for set attributes at the time of form request
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Run from Load. A given column profile marks a workspace load; otherwise the
                // profile is read from the web settings for this.Name. Visual settings come from
                // the workspace structure when VisualSettings is set, else from the web settings.
                m_bIsFirstTime = true;
                // Temporary title; CallBackOnMainThread replaces the Tag with the title and the
                // last update time.
                this.Tag = "Commodity - TurnOver";
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);

                }
                else
                {
                    m_bCheckWorkSpaceLoad = true;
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
                this.ContextMenuStrip = m_ContextMenuStrip;
                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure l_objVs;
                    l_objVs = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVs);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                this.ContextMenuStrip = m_ContextMenuStrip;
                m_bCheckFormLoad = true;
                // On the first call the exchange combo has no items yet, so no columns are added;
                // ProcessWebRequest rebuilds them once FillExchangeComboBox selects an exchange.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Selecting the exchange here sets off the first request through
                // SelectedIndexChanged.
                FillExchangeComboBox();
                StartRefreshTimer();
                // Setting Checked from the stored flags runs the CheckedChanged handlers when the
                // value differs, which shows or hides the header, title, float state and label.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                //For Setting Scrollbars 
                SetScrollBars(this.ScrollBars);

                //For setting Lable
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                m_bIsFirstTime = false;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "SetAttributes()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is calling when <ENTER> key is presses in Label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the body panel, which fires LostFocus and restores the
                // label colours.
                if (e.KeyData == Keys.Enter)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    // The text box upper-cases input, so the placeholder is compared in upper
                    // case; any other key clears it so typing starts on an empty label.
                    if (m_TxtBoxLabel.Text == (CGlobal.DEFAULT_LABEL).ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_TxtBoxLabel_KeyDown()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is calling when MouseDown on m_textLabel and select all text
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking the placeholder selects it all, and the label switches to menu colours
                // while edited; LostFocus restores the workspace colours.
                if (m_TxtBoxLabel.Text.Trim() == (CGlobal.DEFAULT_LABEL).ToUpper())
                {
                    this.m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_TxtBoxLabel_MouseDown()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is calling when text has changed by user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // m_strLabel holds the text SetAttributes puts back on the label.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_TxtBoxLabel_TextChanged()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        /// <summary>
        /// This event is calling when contol is lost from the label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the colours kept in m_objVisualSettingWorkSpace, which SetAttributes or
                // an applied setting fills.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_TxtBoxLabel_LostFocus()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }


        /// <summary>
        /// This event shows or hides the label of this window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // m_bIsLabelVisible mirrors the panel for the next SetAttributes.
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    this.m_PanelLabel.Visible = true;
                    this.m_bIsLabelVisible = true;
                }
                else
                {
                    this.m_PanelLabel.Visible = false;
                    this.m_bIsLabelVisible = false;
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }

        }
        #endregion

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click?
            try
            {
                // A right click first refreshes the export item state, then selects the cell under
                // the pointer so the context menu acts on that row. Over a row header the column
                // index is -1 and the first visible column is used; clicks outside any row select
                // nothing.
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hit = this.m_dgvGridView.HitTest(e.X, e.Y);
                    if (hit.RowIndex >= 0)
                    {
                        int l_nColumnIndex = hit.ColumnIndex >= 0 ? hit.ColumnIndex : m_dgvGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index;
                        m_dgvGridView[l_nColumnIndex, hit.RowIndex].Selected = true;

                    }

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_dgvGridView_MouseDown()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Left-button drags go to the base form's m_DgvControl_MouseMove.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_dgvGridView_MouseMove()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_dgvGridView_KeyDown()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }



        #region Methods
        /// <summary>
        /// This function is used for fill filter criteria
        /// </summary>
        /// <param name="f_strFilter"></param>
        /// <returns></returns>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            // Builds name=value pairs joined by CConstants.SPILT_STRG_FILTEER: segment instrument
            // type, report type code, then LORVADEX_TIME_STAMP with m_nLastUpdateTime. For example
            // NCDEX with no earlier reply gives segment=NCDEX FO_TYPE, report type=NCDEX
            // COMMODITY_WISE_SUMMARY, LORVADEX_TIME_STAMP=-1. Returns 0 in every case; on an
            // exception f_strFilter keeps the caller's value.
            try
            {
                string l_strFilterCriteria = "";
                string l_strFilter = "";
                int l_nInstrumentType = 0;

                // An exchange outside the four leaves type 0, but then no criteria are built
                // either.
                if (m_TPComboBoxExchange.Text == "MCX")
                {
                    l_nInstrumentType = (int)CConstants.ENUM_INSTRUMENT_TYPE_MCX.FO_TYPE;
                }
                else if (m_TPComboBoxExchange.Text == "NMCE")
                {
                    l_nInstrumentType = (int)CConstants.ENUM_INSTRUMENT_TYPE_NMCE.FO_TYPE;
                }

                else if (m_TPComboBoxExchange.Text == "NCDEX")
                {
                    l_nInstrumentType = (int)CConstants.ENUM_INSTRUMENT_TYPE_NCDEX.FO_TYPE;
                }
                else if (m_TPComboBoxExchange.Text == "BSECOM")
                {
                    l_nInstrumentType = (int)CConstants.ENUM_INSTRUMENT_TYPE_BSECOM.FO_TYPE;
                }
                l_strFilter = m_TPComboBoxReportBy.Text;

                // Only MCX reads the report-by text; text other than the two items leaves the
                // criteria empty.
                if (m_TPComboBoxExchange.Text == "MCX")
                {
                    if (l_strFilter == "Commodity-Group")
                    {
                        l_strFilterCriteria = TERMINAL_COLUMN_NSEGMENT_IN_STRING + "=" + l_nInstrumentType + String.Concat(CConstants.SPILT_STRG_FILTEER) + TERMINAL_COLUMN_NREPORTTYPECODE_IN_STRING + "=" + Convert.ToString((short)CConstants.ENUM_REPORT_TYPE_MCX.COMMODITY_GROUP_WISE_SUMMARY_SUMMARY);

                    }
                    else if (l_strFilter == "Commodity-Name")
                    {

                        l_strFilterCriteria = TERMINAL_COLUMN_NSEGMENT_IN_STRING + "=" + l_nInstrumentType + String.Concat(CConstants.SPILT_STRG_FILTEER) + TERMINAL_COLUMN_NREPORTTYPECODE_IN_STRING + "=" + Convert.ToString((short)CConstants.ENUM_REPORT_TYPE_MCX.COMMODITY_WISE_SUMMARY);
                    }
                }
                else if (m_TPComboBoxExchange.Text == "NMCE")
                {
                    l_strFilterCriteria = TERMINAL_COLUMN_NSEGMENT_IN_STRING + "=" + l_nInstrumentType + String.Concat(CConstants.SPILT_STRG_FILTEER) + TERMINAL_COLUMN_NREPORTTYPECODE_IN_STRING + "=" + Convert.ToString((short)CConstants.ENUM_REPORT_TYPE_NMCE.COMMODITY_WISE_SUMMARY);

                }
                else if (m_TPComboBoxExchange.Text == "NCDEX")
                {
                    l_strFilterCriteria = TERMINAL_COLUMN_NSEGMENT_IN_STRING + "=" + l_nInstrumentType + String.Concat(CConstants.SPILT_STRG_FILTEER) + TERMINAL_COLUMN_NREPORTTYPECODE_IN_STRING + "=" + Convert.ToString((short)CConstants.ENUM_REPORT_TYPE_NCDEX.COMMODITY_WISE_SUMMARY);

                }
                else if (m_TPComboBoxExchange.Text == "BSECOM")
                {
                    l_strFilterCriteria = TERMINAL_COLUMN_NSEGMENT_IN_STRING + "=" + l_nInstrumentType + String.Concat(CConstants.SPILT_STRG_FILTEER) + TERMINAL_COLUMN_NREPORTTYPECODE_IN_STRING + "=" + Convert.ToString((short)CConstants.ENUM_REPORT_TYPE_BSECOM.COMMODITY_WISE_SUMMARY);

                }
                // The timestamp is appended only to non-empty criteria, so an empty filter goes
                // out empty.
                if (l_strFilterCriteria != "")
                {
                    l_strFilterCriteria = l_strFilterCriteria + String.Concat(CConstants.SPILT_STRG_FILTEER) + LORVADEX_TIME_STAMP + "=" + m_nLastUpdateTime;
                }
                f_strFilter = l_strFilterCriteria;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// This function is used for fill combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // During a workspace load the saved filter criteria are kept; otherwise they are
                // reset.
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }
                string l_strExchangeName = "";

                // MCX hides the chart helper and high/low columns, shows the report-by controls
                // and takes the report type from ReportTypeCode.
                if (m_TPComboBoxExchange.Text == "MCX")
                {
                    if (m_dgvGridView.Columns["Key"] != null)
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns["SymbolForChart"] != null)
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView.Columns["SeriesForChart"] != null)
                    {
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                    if (m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_HIGH] != null)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_HIGH].Visible = false;
                    }
                    if (m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_LOW] != null)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_LOW].Visible = false;
                    }
                    m_LabelReportBy.Visible = true;
                    m_TPComboBoxReportBy.Visible = true;
                    m_stFilterCriteria.m_nReportTypeCode = ReportTypeCode;
                }
                else if (m_TPComboBoxExchange.Text == "NMCE")
                {
                    m_LabelReportBy.Visible = false;
                    m_TPComboBoxReportBy.Visible = false;
                }
                else if (m_TPComboBoxExchange.Text == "NCDEX")
                {
                    m_LabelReportBy.Visible = false;
                    m_TPComboBoxReportBy.Visible = false;
                }
                else if (m_TPComboBoxExchange.Text == "BSECOM")
                {
                    m_LabelReportBy.Visible = false;
                    m_TPComboBoxReportBy.Visible = false;
                }

                l_strExchangeName = m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = l_strExchangeName;
                CUIFunctions.GetSegmentIdForString(l_strExchangeName);
                // The report-by list is emptied on every change. MCX refills it and the selection
                // made there sends the request; the other exchanges hide it, clear the report type
                // and timestamp, and request directly.
                m_TPComboBoxReportBy.Visible = true;
                m_TPComboBoxReportBy.Items.Clear();
                if (m_TPComboBoxExchange.Text == "MCX")
                {
                    FillReportByComboBox(l_strExchangeName);
                }
                else if (m_TPComboBoxExchange.Text == "NMCE")
                {
                    m_TPComboBoxReportBy.Visible = false;
                    m_stFilterCriteria.m_nReportTypeCode = 0;
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxExchange.Text == "NCDEX")
                {
                    m_TPComboBoxReportBy.Visible = false;
                    m_stFilterCriteria.m_nReportTypeCode = 0;
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxExchange.Text == "BSECOM")
                {
                    m_TPComboBoxReportBy.Visible = false;
                    m_stFilterCriteria.m_nReportTypeCode = 0;
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }

            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE_WINDOWS);
            }
            return;
        }

        private void m_TPComboBoxReportBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Outside a workspace load the report-by text maps to report type 1
                // (Commodity-Name) or 2 (Commodity-Group). During a load the saved report type is
                // mapped back to the matching text through the MCX report-type enum.
                if (!m_bCheckWorkSpaceLoad)
                {
                    if (m_TPComboBoxExchange.Text == "MCX")
                    {
                        string l_strReportByComparison = m_TPComboBoxReportBy.Text;
                        if (l_strReportByComparison == "Commodity-Name")
                        {
                            m_stFilterCriteria.m_nReportTypeCode = 1;
                            m_TPComboBoxReportBy.Text = "Commodity-Name";
                        }
                        else if (l_strReportByComparison == "Commodity-Group")
                        {
                            m_stFilterCriteria.m_nReportTypeCode = 2;
                            m_TPComboBoxReportBy.Text = "Commodity-Group";
                        }
                    }
                }
                else if (m_TPComboBoxExchange.Text == "MCX")
                {
                    int l_nRowCode = m_stFilterCriteria.m_nReportTypeCode;
                    if (l_nRowCode == (int)CConstants.ENUM_REPORT_TYPE_MCX.COMMODITY_WISE_SUMMARY)
                    {
                        m_TPComboBoxReportBy.Text = "Commodity-Name";
                    }
                    else if (l_nRowCode == (int)CConstants.ENUM_REPORT_TYPE_MCX.COMMODITY_GROUP_WISE_SUMMARY_SUMMARY)
                    {
                        m_TPComboBoxReportBy.Text = "Commodity-Group";
                    }

                }
                // Both combos must have text before a request is sent; exchanges other than MCX
                // have an empty report-by list, so they do not request from here.
                if (m_TPComboBoxExchange.Text != "" && m_TPComboBoxReportBy.Text != "")
                {
                    // A new report type starts again from timestamp -1.
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxReportBy_SelectedIndexChanged()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE_WINDOWS);
            }
        }

        private void m_dgvGridView_Move(object sender, EventArgs e)
        {
        }

        private void FillKeyInArrayList()
        {
            // Collects each distinct Key cell value as text across all grid rows, then hands the
            // list to CUIFunctions.InsertMsgCode when it is not empty. Without a Key column the
            // first access throws and the empty catch leaves the list as cleared.
            lock (m_objKeyArrayList)
            {
                try
                {
                    int i = 0;
                    m_objKeyArrayList.Clear();
                    for (i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        if (!m_objKeyArrayList.Contains(Convert.ToString(m_dgvGridView["Key", i].Value)))
                        {
                            m_objKeyArrayList.Add(Convert.ToString(m_dgvGridView["Key", i].Value));
                        }
                    }
                    if (m_objKeyArrayList.Count > 0)
                    {
                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    }
                }
                catch (System.Exception)
                {

                }
            }
        }

        private void CreateChartKey()
        {
        }

        #region Copy and Cut Object
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Copy and cut hand this window to the base form's events.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketTurnOver", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)CErrorConstant.FILE_ERROR_CODE);
            }
        }
        #endregion
        #region Generic Event
        public override void ProcessFunctionAsync()
        {
            // Runs the request held in m_stRequestStructure. The data set is passed by ref, so the
            // call may replace m_objDataSet with a new instance, which CallBackOnMainThread then
            // reads.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }

        }

        public override void CallBackOnMainThread()
        {
            // Binds the reply and restarts refreshing; exceptions inside are swallowed.
            if (m_objDataSet != null)
            {
                lock (m_objDataSet)
                {
                    try
                    {
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            // The copy is taken before SetZeroToBlank so the cell painter still
                            // sees the original values.
                            m_ObjDataSetBKP = m_objDataSet.Copy();
                            // Binding the DefaultView means blanks written into grid cells go back
                            // to the table rows.
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                            SetZeroToBlank();
                            // Timestamps are read only when Tables[0] has rows and a second table
                            // with at least one row exists.
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables.Count > 1)
                                {
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        // MaxTimeStamp from the second table becomes
                                        // m_nLastUpdateTime, which the next filter string carries.
                                        // Contains is checked first so a missing column does not
                                        // throw, and an empty value keeps the previous timestamp.
                                        if ((m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp")) && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "" && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null)
                                        {
                                            m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                        }
                                        if ((m_objDataSet.Tables[1].Columns.Count > 0) && m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                        {
                                            // An empty message time clears the displayed update
                                            // time.
                                            if (m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                            {
                                                // The message time is shifted by
                                                // TICKERPLANT_TIME_ZONE_OFFSET seconds and printed as
                                                // day-month name-year hours:minutes. For example, an
                                                // offset of 3600 moves 09:15 to 10:15.
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                // A zero offset means the time is shown as received,
                                                // tagged IST.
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
                        }
                        // Caption and Tag are refreshed even when the reply had no tables; the Tag
                        // feeds print titles and the Title toggle.
                        if (this.IsTitleVisible == true)
                        {
                            this.Text = "Commodity - Market TurnOver" + "   LUT : " + m_strLastUpdateTime;
                        }
                        this.Tag = "Commodity - Market TurnOver" + "   LUT : " + m_strLastUpdateTime;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Restarted outside the lock and whatever the reply held, so periodic refresh
            // continues after an empty or failed reply; the next tick stops it again.
            m_objRefreshTimer.Start();
        }

        private void SetZeroToBlank()
        {
            // Every cell whose value converts to a decimal zero is set to DBNull so it shows
            // blank; for example 0.00 becomes blank, while text such as a description fails
            // conversion and is left alone by the empty catch.
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                for (int j = 0; j < m_dgvGridView.Columns.Count; j++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_dgvGridView.Rows[i].Cells[j].Value) == 0)
                            m_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                    }
                    catch (Exception)
                    {
                    }

                }
            }
        }

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Grid and data-set row indexes are taken as equal, so matches are right only while
            // the grid keeps the table's order. A row whose description, traded value or contracts
            // traded reads TOTAL is painted light blue and bold, at m_nCurrentFont or, while that
            // is 0, the grid font size.
            try
            {
                int l_nDataGridIndex = e.RowIndex;
                int l_nDataSetIndex = e.RowIndex;

                if (e.RowIndex > -1 && e.ColumnIndex > -1 && m_ObjDataSetBKP.Tables.Count > 0 && m_ObjDataSetBKP.Tables[0].Rows.Count > 0 && m_ObjDataSetBKP.Tables[0].Columns.Contains("sDescription"))
                {
                    if ((Convert.ToString(m_ObjDataSetBKP.Tables[0].Rows[l_nDataSetIndex]["sDescription"]) == "TOTAL")
                        || (Convert.ToString(m_ObjDataSetBKP.Tables[0].Rows[l_nDataSetIndex][TERMINAL_COLUMN_NTRADED_VALUE]) == "TOTAL")
                        || (Convert.ToString(m_ObjDataSetBKP.Tables[0].Rows[l_nDataSetIndex]["nContractsTraded"]) == "TOTAL"))
                    {

                        m_dgvGridView.Rows[l_nDataGridIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                        m_dgvGridView.Rows[l_nDataGridIndex].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily, m_nCurrentFont == 0 ? m_dgvGridView.Font.Size : m_nCurrentFont, m_dgvGridView.Font.Style | FontStyle.Bold);
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        private void CFrmCommodityMarketTurnOver_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Showing the window again requests fresh data and starts the timer; hiding stops
                // it. The first change, during load, only clears m_bIsFormLoading, because the
                // exchange selection already sends the first request.
                if (this.Visible == true)
                {
                    if (!m_bIsFormLoading)
                    {
                        this.FormAndProcessRequest();
                        this.m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
                m_bIsFormLoading = false;
            }
            catch (Exception)
            {
            }
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typed characters search the grid's sDescription column.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sDescription");
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Disposed
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds the context menu strip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Designer layout. Dock order follows the Controls order: the label panel, added last,
        /// docks at the top first and the body fills the rest; inside the body the header docks
        /// above the grid panel the same way.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCommodityMarketTurnOver));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelReportBy = new System.Windows.Forms.Label();
            this.m_TPComboBoxReportBy = new FennoRel.CTickerPlantComboBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LabelReportBy);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxReportBy);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(997, 33);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LabelReportBy
            // 
            this.m_LabelReportBy.AutoSize = true;
            this.m_LabelReportBy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelReportBy.Location = new System.Drawing.Point(245, 10);
            this.m_LabelReportBy.Name = "m_LabelReportBy";
            this.m_LabelReportBy.Size = new System.Drawing.Size(62, 13);
            this.m_LabelReportBy.TabIndex = 20;
            this.m_LabelReportBy.Text = "Report By :";
            // 
            // m_TPComboBoxReportBy
            // 
            this.m_TPComboBoxReportBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxReportBy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxReportBy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxReportBy.FormattingEnabled = true;
            this.m_TPComboBoxReportBy.Location = new System.Drawing.Point(313, 5);
            this.m_TPComboBoxReportBy.Name = "m_TPComboBoxReportBy";
            this.m_TPComboBoxReportBy.Size = new System.Drawing.Size(110, 21);
            this.m_TPComboBoxReportBy.TabIndex = 21;
            this.m_TPComboBoxReportBy.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxReportBy_SelectedIndexChanged);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 19;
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
            this.m_btnZoomIn.TabIndex = 18;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchange.Location = new System.Drawing.Point(64, 10);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(54, 13);
            this.m_LabelExchange.TabIndex = 3;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(122, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxExchange.TabIndex = 4;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 180);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(158, 22);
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
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(997, 27);
            this.m_PanelLabel.TabIndex = 17;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(997, 21);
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
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(997, 289);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 33);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(997, 256);
            this.m_PanelGridView.TabIndex = 19;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvGridView.Size = new System.Drawing.Size(997, 256);
            this.m_dgvGridView.TabIndex = 17;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.Move += new System.EventHandler(this.m_dgvGridView_Move);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // CFrmCommodityMarketTurnOver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 316);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmCommodityMarketTurnOver";
            this.Text = "Commodity - Market TurnOver";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmCommodityMarketTurnOver_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.CFrmCommodityMarketTurnOver_VisibleChanged);
            this.Load += new System.EventHandler(this.CFrmCommodityMarketTurnOver_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCommodityMarketTurnOver_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        //Added Controls
        private System.ComponentModel.IContainer components;
        private Panel m_PanelHeader;
        private Label m_LabelExchange;
        /// <summary>
        /// Its selection drives every request: FillFilterCriteria, FormAndProcessRequest and the
        /// column builder all read its text.
        /// </summary>
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelLabel;
        private Panel m_PanelBody;
        private Panel m_PanelGridView;
        /// <summary>
        /// Upper-cases its input, which is why the placeholder checks compare against DEFAULT_LABEL
        /// in upper case.
        /// </summary>
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private DataGridView m_dgvGridView;
        private Label m_LabelReportBy;
        /// <summary>
        /// Filled only for MCX; its text picks the report type in the filter string.
        /// </summary>
        private CTickerPlantComboBox m_TPComboBoxReportBy;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
    }
}
