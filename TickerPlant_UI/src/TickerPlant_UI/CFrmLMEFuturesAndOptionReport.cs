/*
 * Builds a report window in which a user picks a commodity, symbol, option, option type, month and
 * year, turns those choices into a pipe-delimited filter string, and fetches the report through
 * the asynchronous base class. The menu text passed to the constructor decides three things: the
 * grid columns (ReadUISettings), whether the option selectors are shown, and the report tag at the
 * end of the filter. FormAndProcessRequest fills m_stRequestStructure and starts the async run.
 * ProcessFunctionAsync then fills m_objDataSet under m_nLockVar, and CallBackOnMainThread takes
 * the same lock, appends a blank row and a TOTAL row taken from table 2, and binds table 0 to the
 * grid. The other handlers cover printing, export, visual settings, zoom, scroll bars and
 * show/hide toggles, and they keep the user's choices in fields such as m_bIsHeaderVisible that
 * SetAttributes reads back.
 */
using System;
using System.Data;
using System.ComponentModel; 
using System.Windows.Forms;  
using System.Collections;
using System.Text; 
using System.Drawing;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmLMEFuturesAndOptionReport : frmUIBaseAsync
    {
        #region Data Member
        /// <summary>
        /// These four report names serve as exact switch labels in ReadUISettings, so the
        /// normalized menu text must equal one of them for any columns to be created.
        /// FillFilterCriteria matches them with Contains, so they still match after SetAttributes
        /// puts m_strLMEReport in front of the name.
        /// </summary>
        const string m_strMOIFuture = "Market Open Interest - Futures"; 
        const string m_strMOIOption = "Market Open Interest - Options";
        const string m_strFutureReport = "Futures Volumes & OI Details";
        const string m_strOptionReport = "Options Volumes & OI Details";
        /// <summary>
        /// SetAttributes puts this prefix in front of the window title and writes the result back
        /// into m_strMenuItemName. That happens after the columns are built, so only the substring
        /// checks see the prefixed name.
        /// </summary>
        const string m_strLMEReport = "LME Report - ";
        string m_strMenuItemName = "";
        /// <summary>
        /// This is the display column name shared by the option and option-type tables, and it is
        /// also their DisplayMember.
        /// </summary>
        string m_strOptionName = "OptionName"; 
        /// <summary>
        /// Holds the grid font size rounded to a whole number. Both zoom handlers recompute it from
        /// the live font before stepping it by 2.
        /// </summary>
        int m_nCurrentFont;    //To control font zooming
        bool m_bZoomSelectedRow = false;
        public Font m_objBigFont;
        /// <summary>
        /// The worker thread and the UI thread share this data set, guarded by m_nLockVar.
        /// RaiseBaseEvent receives it by ref, so the instance can be replaced, which is why every
        /// reader re-reads the field.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private object m_nLockVar = new object();
        /// <summary>
        /// FormAndProcessRequest builds this on the UI thread, and ProcessFunctionAsync passes it
        /// to RaiseBaseEvent. It has to be complete before StartAsyncProcess runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        #endregion 

        #region Properties
        public bool ZoomSelectedRow
        {
            get { return m_bZoomSelectedRow; }
            set { m_bZoomSelectedRow = value; }
        }
        #endregion 
         
        #region Constructor
        /// <summary>
        /// Normalizes the menu caption so it can match the report-name constants. For example,
        /// "Futures Volumes &amp;&amp; OI Details" (a menu caption escapes a literal ampersand as
        /// "&amp;&amp;") becomes "Futures Volumes &amp; OI Details", which equals
        /// m_strFutureReport; tabs become spaces and the ends are trimmed.
        /// </summary>
        public CFrmLMEFuturesAndOptionReport(string f_strMenuItemName)
        {
            InitializeComponent();
            m_strMenuItemName = f_strMenuItemName.Replace("&&","&").Replace('\t',' ').Trim(); 
            // Applies the size before m_objRefSizeOfChildWindow captures it at the end, so the
            // title toggle later restores this size.
            Size = new Size(m_nWidth, m_nHeight); 
            SetGridProperties(m_dgvGridView, true); 
           
            // Any caption containing "Futures" (both futures reports) has no option fields. Month
            // and year move into the slots the option controls used, and Apply moves after the
            // year box. With the designer positions the year combo lands at 510-34=476 and its
            // label at 458-10=448, so Apply goes to 476+48+5=529.
            if (m_strMenuItemName.Contains("Futures"))
            {
                m_LabelMonth.Location = new Point(m_LabelOption.Location.X, m_LabelOption.Location.Y);
                m_ComboMonth.Location = new Point(m_ComboOption.Location.X, m_ComboOption.Location.Y); 
                m_LabelYear.Location  = new Point(m_LabelOptionType.Location.X-10, m_LabelOptionType.Location.Y);
                m_ComboYear.Location  = new Point(m_ComboOptionType.Location.X-34, m_ComboOptionType.Location.Y);
                // Hiding these matters elsewhere: Validate only checks the option combos when they
                // are visible, and the print and export headers include option text only under the
                // same condition.
                m_LabelOption.Visible = false;
                m_LabelOptionType.Visible = false;
                m_ComboOption.Visible = false;
                m_ComboOptionType.Visible = false;               
                m_BtnApply.Location=new Point(m_ComboYear.Location.X+ m_ComboYear.Width + 5,m_ComboYear.Location.Y);
            }
            // This is the size the title toggle restores. m_ContextMenuStrip_Opening refreshes it
            // each time the menu opens.
            m_objRefSizeOfChildWindow = Size;
        }
        #endregion 

        #region FrmLMEFuturesAndOptionRport_Load Event
        /// <summary>
        /// On a normal open, SetAttributes builds columns, applies settings and fills the
        /// selectors. On a workspace load that work is not done here. If the saved window was
        /// maximized, the restore size and location are reset to the defaults so a later Restore
        /// has sane targets.
        /// </summary>
        private void FrmLMEFuturesAndOptionRport_Load(object sender, EventArgs e)
        {

            if (!CheckWorkSpaceLoad)
            {
                SetAttributes();
                return;
            }
            if (m_bMaximize)
            {
                m_objRestoreSize = m_objDefaultSize;
                m_objLocation = m_objDefaultLocation;
            }       
        }
        #endregion 

        #region SetAttributes
        /// <summary>
        /// Builds the grid columns, applies visual settings, fills every selector and syncs the
        /// menu check marks with the stored flags. A column profile is read only when none exists
        /// yet, so a profile loaded with a workspace is kept.
        /// </summary>
        public void SetAttributes()
        {
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadUISettings(m_strMenuItemName, ref m_objColumnInfo);
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (VisualSettings != null)
            {
                // A workspace supplied visual settings, so the stored workspace structure is
                // applied unchanged.
                CVisualSettingStructure l_objVisualSettingWorkSpace = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettingWorkSpace);
            }
            else
            {
                // With no workspace settings, they are read by form name and also kept as the
                // workspace copy. m_TxtBoxLabel_LostFocus and the zoom handlers update or read
                // that copy.
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            // The order matters. PopulateCommodity binds the commodity list and re-attaches its
            // change handler, and PopulateOptionandOptionType binds the option tables. Only then
            // does PopulateMonthAndYear set a saved commodity, which fires the handler and loads
            // symbols before the saved symbol text is applied.
            PopulateCommodity();
            PopulateOptionandOptionType(); 
            PopulateMonthAndYear();
            // Setting Checked to a different value raises CheckedChanged, so these lines also show
            // or hide the panels, float the window and set the title to match the saved flags.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            SetScrollBars(ScrollBars); 
            // On a workspace load the saved name already carries its prefix. Otherwise the prefix
            // is added and written back, so Tag, print headers and the LUT title all use the
            // prefixed name. Example: "Futures Volumes & OI Details" becomes "LME Report - Futures
            // Volumes & OI Details".
            if (m_ToolStripMenuItemTitle.Checked)
            {
                if (CheckWorkSpaceLoad)
                {
                    this.Text = m_strMenuItemName;
                }
                else
                {
                    this.Text = m_strLMEReport + m_strMenuItemName;
                    m_strMenuItemName = Text;
                }
            }
            // Tag keeps the full title. m_ToolStripMenuItemTitle_CheckedChanged copies it back
            // into Text when the title is shown again.
            this.Tag = m_strMenuItemName; 
        }
        #endregion 

        #region m_dgvGridView_CellPainting
        /// <summary>
        /// Styles the totals row. The row is found by a cell whose formatted text is "TOTAL", but
        /// the styling goes to the last grid row. That works because CallBackOnMainThread always
        /// appends the totals row last.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1 && m_dgvGridView.Rows.Count > 0)
                {
                    if (e.FormattedValue.ToString() == "TOTAL")
                    {
                        // Every column of that last row gets light blue bold text in the grid's
                        // current font family and size, so after a zoom the next paint picks up
                        // the new size.
                        for (int i = 0; i < m_dgvGridView.Columns.Count; i++)
                        {
                            m_dgvGridView.Rows[m_dgvGridView.Rows.Count-1].Cells[i].Style.ForeColor = Color.LightBlue;
                            m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[i].Style.Font = new Font(m_dgvGridView.Font.FontFamily, m_dgvGridView.Font.Size, m_dgvGridView.Font.Style | FontStyle.Bold);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the cell still paints with its default style.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message,3);
            }
        }
        #endregion

        #region ReadUISettings
        /// <summary>
        /// Fills the column profile for one report name. Each slot gives a data column name
        /// (m_btName), which becomes the grid column's name and DataPropertyName, a header text, an
        /// alignment and a width of 100. m_nNoOfSelectedColumns receives the final slot count. The
        /// parameter hides the field of the same name, and the switch uses the value passed in.
        /// </summary>
        private short ReadUISettings(string m_strMenuItemName, ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                switch (m_strMenuItemName)
                {
                    // Market open interest for futures has two columns, prompt date and MOI, so i
                    // ends at 2.
                    case m_strMOIFuture:
                        {
                            int i = 0;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes("ExpiryDate");
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1025;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_PROMPTDATE);
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ATTACHMENT = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                            i++;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_MOI);
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1693;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_MOI);
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ATTACHMENT = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                            i++;
                            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = i;
                            break;
                        }
                    // Market open interest for options has three columns, prompt date, strike
                    // price and MOI, so i ends at 3.
                    case m_strMOIOption:
                        {
                            int i = 0;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes("ExpiryDate");
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1025;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_PROMPTDATE);
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ATTACHMENT = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                            i++;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_NSTRIKE_PRICE);
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1047;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE); 
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DT_DATE_TIME = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                            i++;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_MOI);
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1693;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_MOI);
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ATTACHMENT = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                            i++;
                            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = i;
                            break;
                        }
                    // The futures volume report has three columns, expiry, volume and OI. The
                    // names "ExpiryDate", "nTradedVolume" and "nOpenInterest" are the same ones
                    // CallBackOnMainThread looks for when it fills the totals row.
                    case m_strFutureReport:
                        {
                            int i = 0;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes("ExpiryDate");
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1025;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_PROMPTDATE);
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ATTACHMENT = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                            i++;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes("nTradedVolume");
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1043;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("Volume");
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DT_DATE_TIME = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                            i++;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes("nOpenInterest");
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1053;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("OI");
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DT_DATE_TIME = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                            i++;
                            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = i;
                            break;
                        }
                    // The options volume report has no expiry column, so strike price comes first.
                    // That is why CallBackOnMainThread writes "TOTAL" into the strike column when
                    // "ExpiryDate" is absent. Four columns in all.
                    case m_strOptionReport:
                        {
                            int i = 0;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_NSTRIKE_PRICE);
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1047;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE);
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight; 
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DT_DATE_TIME = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100; 
                            i++;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes("nTradedVolume");
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1043;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("Volume");
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DT_DATE_TIME = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                            i++;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes("nOpenInterest");
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1053;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("OI");
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DT_DATE_TIME = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                            i++;
                            f_objColumnInfo.m_objColumnAttr[i].m_btName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_CHANGE_IN_OI);
                            f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1349;
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_CHANGE_IN_OI);
                            f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ATTACHMENT = i;
                            f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                            i++;
                            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = i;
                            break;
                        }
                }
                // A name that matches no case leaves the profile unchanged and still returns 0. -1
                // is returned only when an assignment throws, and SetAttributes ignores the return
                // value.
                return 0;
            }
            catch (Exception)
            {
            }
            return -1;
         }
        #endregion 

        #region m_dgvGridView Events
        /// <summary>
        /// Dragging a column to a new position rebuilds the whole profile from the grid into a
        /// fresh object. m_dgvGridView_ColumnWidthChanged relies on the profile's slot order
        /// matching the display order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo(); 
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo; 
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message,3);
            }
        }
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Stores the new width in the slot at the column's display index. The profile must
            // therefore be in display order, which the handler above keeps up to date after each
            // reorder.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width; 
        }
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // A click inside the grid raises the window above its siblings.
            this.BringToFront(); 
        }
        private void m_dgvGridView_Sorted(object sender, EventArgs e)
        { 
        }
        #endregion 

        #region SetVisualSetting
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows use the base row style and odd rows the alternating style. Both share
                // one fore color, and the even color also fills the empty grid background.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, (float)f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                // An empty label color means it was never set, so the CUIConstants default is used
                // instead of an empty color.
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

                // With no label font name or a zero size there is no usable label font, so Tahoma
                // 12 bold is used.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0f)
                {
                    Font l_objDefaultLblFont = new Font("Tahoma", 12F, FontStyle.Bold);
                    m_TxtBoxLabel.Font = l_objDefaultLblFont;
                }
                else
                {
                    Font l_objLblFont = new Font(f_objVisualSettings.m_strLblFontName, (float)f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objLblFont;
                }
                // Header colors are applied only when set; otherwise the designer's header style
                // stays.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label box resizes with its font, so the docked label panel is matched to it.
                // Without this, a larger font would be clipped.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting", e.Message,3);
            }
        }
        #endregion 

        #region PopulateCommodity
        /// <summary>
        /// Builds the commodity list from a table. The "-1" placeholder row always comes first, and
        /// the other rows are added only when the privilege check returns 1. Values are strings
        /// that later code passes through Convert.ToInt32.
        /// </summary>
        private void PopulateCommodity()
        {
            try
            {
                // Detaching the handler keeps the DataSource assignment below from loading symbols
                // while the list is being bound. It is re-attached at the end so user picks and
                // saved-state restores do trigger the symbol load.
                m_ComboCommodity.SelectedIndexChanged -= new EventHandler(m_ComboCommodity_SelectedIndexChanged);

                DataTable l_objDataTable = new DataTable();
                l_objDataTable.Columns.Add("Type", typeof(string));
                l_objDataTable.Columns.Add(TERMINAL_COLUMN_COMMODITY_NAME, typeof(string));
                l_objDataTable.Rows.Add(new object[] { "-1", "--SELECT--" });

                if (1 == CUIFunctions.IsUserPrivilegesAllowed(7, 1))
                {
                    l_objDataTable.Rows.Add(new object[] { "1", "METAL" });
                }
                CUIFunctions.IsUserPrivilegesAllowed(7, 2);
                
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(7, 3))
                {
                    l_objDataTable.Rows.Add(new object[] { "3", "STEEL" }); 
                }
                m_ComboCommodity.DisplayMember = TERMINAL_COLUMN_COMMODITY_NAME;
                m_ComboCommodity.ValueMember = "Type";
                m_ComboCommodity.DataSource = l_objDataTable;
                // Sets the symbol box to the placeholder text that Validate treats as "nothing
                // chosen".
                m_ComboSymbol.Text = "--SELECT--";
                m_ComboCommodity.SelectedIndexChanged += new EventHandler(m_ComboCommodity_SelectedIndexChanged);
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmLMEFuturesAndOptionReport", "PopulateCommodity()", e.Message, 3);
            }
        }
        #endregion 

        #region PopulateSymbol
        /// <summary>
        /// Fills the symbol box for the chosen commodity. The list starts with the "--SELECT--"
        /// placeholder, and each subscriber to m_eventFillLMESymbolName can append symbols for the
        /// commodity value. With no subscriber only the placeholder remains.
        /// </summary>
        private void PopulateSymbol()
        {
            try
            {
                m_ComboSymbol.Items.Clear(); 
                // The commodity value is a string such as "1" or "3", so it is parsed to an int
                // for the event.
                int l_nInstrument = Convert.ToInt32(m_ComboCommodity.SelectedValue.ToString()); 
                ArrayList sym = new ArrayList();
                sym.Add("--SELECT--");
                if (m_eventFillLMESymbolName != null)
                {
                    m_eventFillLMESymbolName(l_nInstrument, ref sym);
                }
                m_ComboSymbol.Items.Clear();
                for (int i = 0; i < sym.Count; i++)
                {
                    // Items are added as strings, so non-string entries from a subscriber show up
                    // as text.
                    m_ComboSymbol.Items.Add(Convert.ToString(sym[i]));
                }
                // Sorting reorders the items, so the text set next is whichever item sorts first,
                // not necessarily the first one added.
                m_ComboSymbol.Sorted = true; 
                m_ComboSymbol.Text = (string)m_ComboSymbol.Items[0];
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmLMEFuturesAndOptionReport", "PopulateSymbol()", e.Message, 3);
            }
        }
        #endregion 

        #region PopulateOptionandOptionType
        /// <summary>
        /// Binds the option and option-type boxes to fixed tables, each starting with a "-1"
        /// placeholder. Validate and the print headers compare the parsed value against -1.
        /// FillFilterCriteria sends the displayed text ("OPTION"/"TAPO", "CA"/"PA"), not the value.
        /// </summary>
        private void PopulateOptionandOptionType()
        {
            try
            {
                DataTable l_objDataTableOption = new DataTable();
                DataTable l_objDataTableOptionType = new DataTable();  
                
                l_objDataTableOption.Columns.Add("Value", typeof(string));
                l_objDataTableOption.Columns.Add(m_strOptionName, typeof(string));
                l_objDataTableOption.Rows.Add(new object[] { "-1", "--SELECT--" });
                l_objDataTableOption.Rows.Add(new object[] { "1", "OPTION" });
                l_objDataTableOption.Rows.Add(new object[] { "2", "TAPO" });
                m_ComboOption.DisplayMember = m_strOptionName;
                m_ComboOption.ValueMember = "Value"; 
                m_ComboOption.DataSource = l_objDataTableOption; 

                l_objDataTableOptionType.Columns.Add("Value", typeof(string));
                l_objDataTableOptionType.Columns.Add(m_strOptionName, typeof(string));
                l_objDataTableOptionType.Rows.Add(new object[] { "-1", "--SELECT--" });
                l_objDataTableOptionType.Rows.Add(new object[] { "1", "CA" });
                l_objDataTableOptionType.Rows.Add(new object[] { "2", "PA" });
                m_ComboOptionType.DisplayMember = m_strOptionName;
                m_ComboOptionType.ValueMember = "Value";
                m_ComboOptionType.DataSource = l_objDataTableOptionType; 
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmLMEFuturesAndOptionReport", "PopulateOptionandOptionType()", e.Message, 3);
            }
        }
        #endregion 

        #region PopulateMonthAndYear
        /// <summary>
        /// Binds the month and year boxes, then restores any saved filter fields. When a saved
        /// month/year exists it sends the request at once, so a reopened report comes back already
        /// filled.
        /// </summary>
        private void PopulateMonthAndYear()
        {
            try
            {
                DataTable l_objDataTable = new DataTable();
                // The value column is typed int, so the string literals in each row are converted
                // when the row is added. SelectedValue is then a boxed int that later code parses
                // through ToString.
                l_objDataTable.Columns.Add("MonthValue", typeof(int));
                l_objDataTable.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_SMONTH, typeof(string));
                l_objDataTable.Rows.Add(new object[] { "-1", "--SELECT--" });
                l_objDataTable.Rows.Add(new object[] { "1", "JAN" });
                l_objDataTable.Rows.Add(new object[] { "2", "FEB" });
                l_objDataTable.Rows.Add(new object[] { "3", "MAR" });
                l_objDataTable.Rows.Add(new object[] { "4", "APR" });
                l_objDataTable.Rows.Add(new object[] { "5", "MAY" });
                l_objDataTable.Rows.Add(new object[] { "6", "JUN" });
                l_objDataTable.Rows.Add(new object[] { "7", "JUL" });
                l_objDataTable.Rows.Add(new object[] { "8", "AUG" });
                l_objDataTable.Rows.Add(new object[] { "9", "SEP" });
                l_objDataTable.Rows.Add(new object[] { "10", "OCT" });
                l_objDataTable.Rows.Add(new object[] { "11", "NOV" });
                l_objDataTable.Rows.Add(new object[] { "12", "DEC" });
                m_ComboMonth.DisplayMember = TERMINAL_COLUMN_DISPLAY_NAME_SMONTH;
                m_ComboMonth.ValueMember = "MonthValue";
                m_ComboMonth.DataSource = l_objDataTable;

                DataTable l_objDataTable2 = new DataTable();
                l_objDataTable2.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_YEAR, typeof(int));
                int l_nYear = DateTime.Now.Year;
                // The year box covers 20 years starting at the current one: if the current year is
                // Y, it lists Y through Y+19. It has no placeholder row.
                for (int l_nLoopCounter = 0; l_nLoopCounter < 20; l_nLoopCounter++)
                {
                    l_objDataTable2.Rows.Add(new object[] { l_nYear});
                    l_nYear = l_nYear + 1;
                }
                m_ComboYear.DisplayMember = TERMINAL_COLUMN_DISPLAY_NAME_YEAR;
                m_ComboYear.DataSource = l_objDataTable2; 
                // An empty, null or "~" value means the field was not saved. Setting the commodity
                // value fires the re-attached change handler, which loads symbols before the saved
                // symbol text below is applied.
                if (InstrumentType != "" && InstrumentType != null && InstrumentType != "~")
                {
                    m_ComboCommodity.SelectedValue = InstrumentType;
                }
                if (Symbol != "" && Symbol != null && Symbol != "~")
                {
                    m_ComboSymbol.Text = Symbol;
                }
                if (TradingType != "" && TradingType != null && TradingType != "~")
                {
                    m_ComboOption.Text = TradingType;
                }
                if (ReportType != "" && ReportType != null && ReportType != "~")
                {
                    m_ComboOptionType.Text = ReportType;
                }
                if (MonthYear != "" && MonthYear != null && MonthYear != "~")
                {
                    // The saved value takes one of the two forms FormAndProcessRequest writes:
                    // "MON*YEAR" when a month was chosen, or the year alone. For example "MAR*"
                    // followed by a year splits into month "MAR" and that year.
                    if (MonthYear.Contains("*"))
                    {
                        string[] l_strMonthYear = MonthYear.Split('*');
                        m_ComboMonth.Text =  l_strMonthYear[0];
                        m_ComboYear.Text = l_strMonthYear[1];
                    }
                    else
                    {
                        m_ComboYear.Text =MonthYear; 
                    }
                    // Only a saved month/year starts an automatic request. The other restored
                    // fields just preset the selectors.
                    FormAndProcessRequest();
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmLMEFuturesAndOptionReport", "PopulateMonthAndYear()", e.Message, 3);
            }
        }
        #endregion 
         
        #region CFrmLMEFuturesAndOptionReport_KeyDown Events
        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even while a combo or the
        /// grid has focus. Escape closes the window. Ctrl with either plus key zooms in, and Ctrl
        /// with either minus key zooms out.
        /// </summary>
        private void CFrmLMEFuturesAndOptionReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                   Close();
                }
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "CFrmLMEFuturesAndOptionReport_KeyDown()", ex.Message, 1);
            }
        }
        #endregion 

        #region m_ComboCommodity_SelectedIndexChanged
        /// <summary>
        /// Changing the commodity unbinds the symbol box. Symbols are reloaded only for a real
        /// commodity; choosing the "-1" placeholder skips the reload.
        /// </summary>
        private void m_ComboCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_ComboSymbol.DataSource = null;
                if (Convert.ToInt32(m_ComboCommodity.SelectedValue.ToString()) != -1)
                {
                    PopulateSymbol();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboCommodity_SelectedIndexChanged", ex.Message,3);
            }
        }
        #endregion 

        #region Validate
        /// <summary>
        /// Checks the selectors in a fixed order: commodity, symbol, option, option type. The first
        /// failure shows a message, focuses the offending box and returns false. Option checks
        /// apply only while those boxes are visible, so futures reports skip them.
        /// </summary>
        private bool Validate()
        {
            try
            {
                if (Convert.ToInt32(m_ComboCommodity.SelectedValue.ToString()) == -1)
                {
                    TickerPlant_Common.CTopMostMessageBox.Show("Please Select Commodity " , m_strMenuItemName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_ComboCommodity.Focus();
                    return false;
                }
                if (m_ComboSymbol.Text == "--SELECT--")
                {
                    TickerPlant_Common.CTopMostMessageBox.Show("Please Select Symbol ", m_strMenuItemName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_ComboSymbol.Focus();
                    return false;
                }
                if (Convert.ToInt32(m_ComboOption.SelectedValue.ToString()) == -1 && m_ComboOption.Visible)
                {
                    TickerPlant_Common.CTopMostMessageBox.Show("Please Select Option ", m_strMenuItemName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_ComboOption.Focus();
                    return false;
                }
                if (Convert.ToInt32(m_ComboOptionType.SelectedValue.ToString()) == -1 && m_ComboOptionType.Visible)
                {
                    TickerPlant_Common.CTopMostMessageBox.Show("Please Select OptionType ", m_strMenuItemName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_ComboOptionType.Focus();
                    return false;
                }
                return true;
            }
            
            catch (Exception)
            {
                // Any parsing or lookup failure also returns false, so Apply then does nothing and
                // shows no message.
                return false;
            }
        }
        #endregion 

        #region Apply_Click
        /// <summary>
        /// A request is sent only after every visible selector has a real choice.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (Validate())
                {
                    FormAndProcessRequest(); 
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmLMEFuturesAndOptionReport", "m_BtnApply_Click()", ex.Message,3);
            }
        }
        #endregion         

        #region m_TxtBoxLabel_TextChanged
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps the heading text in m_strLabel, the value SetAttributes writes back into the
            // box.
            m_strLabel = m_TxtBoxLabel.Text;
        }
        #endregion

        #region m_TxtBoxLabel_MouseDown
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The box upper-cases typed text, so the placeholder is compared in upper case.
            // Clicking it selects the whole placeholder so typing replaces it.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            // While the heading is being edited it switches to menu colors.
            // m_TxtBoxLabel_LostFocus restores the workspace label colors.
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }
        #endregion

        #region m_TxtBoxLabel_KeyDown
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter ends editing by moving focus to the body panel, which raises LostFocus and
            // restores the label colors.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
                return;
            }
            // Any other key first clears the placeholder, so the typed character starts a fresh
            // heading.
            if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.Text = "";
            }
        }
        #endregion

        #region m_TxtBoxLabel_LostFocus
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }
        #endregion

        #region FormAndProcessRequest
        /// <summary>
        /// Fills the request structure and the saved filter fields from the selectors, builds the
        /// filter string and starts the async fetch. m_stRequestStructure must be complete here,
        /// because ProcessFunctionAsync reads it on the worker.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strFilterCriteria = ""; 
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_LME_FUTURE_OPTION_REPORT);
                m_stRequestStructure.l_nSegmentId = 7;
                m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(m_ComboCommodity.SelectedValue);

                // These filter fields hold the selections as text, in the same shapes
                // PopulateMonthAndYear reads back through InstrumentType, Symbol, TradingType,
                // ReportType and MonthYear.
                m_stFilterCriteria.m_strInstrumentType = m_ComboCommodity.SelectedValue.ToString();
                m_stFilterCriteria.m_strSymbol = m_ComboSymbol.Text;
                if (m_strMenuItemName.Contains(TERMINAL_COLUMN_DISPLAY_NAME_OPTION_TYPE))
                {
                    m_stFilterCriteria.m_strTradingType = m_ComboOption.Text;
                }
                if (m_strMenuItemName.Contains(TERMINAL_COLUMN_DISPLAY_NAME_OPTION_TYPE))
                {
                    m_stFilterCriteria.m_strReportType = m_ComboOptionType.Text;
                }
                // With a month chosen the saved value is "MON*YEAR", e.g. "MAR*" plus the year
                // text; otherwise it is the year alone. The "*" separator is what
                // PopulateMonthAndYear splits on.
                if (Convert.ToInt32(m_ComboMonth.SelectedValue.ToString()) != -1)
                {
                    m_stFilterCriteria.m_strMonthYear = m_ComboMonth.Text.ToString() + "*" + m_ComboYear.Text.ToString();
                }
                else
                {
                    m_stFilterCriteria.m_strMonthYear = m_ComboYear.Text.ToString();
                }
                int l_strWatch = 0;  
                l_strWatch = FillFilterCriteria(ref l_strFilterCriteria); 
                // The filter travels as ASCII bytes, so characters outside ASCII in a symbol would
                // not survive.
                m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(l_strFilterCriteria);  
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmLMEFuturesAndOptionReport", "FormAndProcessRequest()", e.Message, 3);
            }
        }
        #endregion

        #region ProcessWebRequest
        /// <summary>
        /// Hides m_PanelFront and starts the base class's async run. The window and request
        /// arguments are not read here; the request has already been stored in
        /// m_stRequestStructure.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_PanelFront.Visible = false;
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "ProcessWebRequest()", ex.Message, 3);
            }
        }
        #endregion

        #region FillFilterCriteria
        /// <summary>
        /// Builds the pipe-delimited filter (char 124 is '|'). The fields are: the constant 7, the
        /// commodity value, the quoted symbol, the quoted option and option type, the quoted month,
        /// the year, and a quoted report tag. Example: option fields present, commodity 1, symbol
        /// ABC, OPTION, CA, MAR, year Y gives "|7|1|'ABC'|'OPTION'|'CA'|'MAR'|Y|'Option'".
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string l_strFilter = ""; 
                l_strFilter = (Convert.ToChar(124)).ToString() + 7 + (Convert.ToChar(124)).ToString() +
                    Convert.ToInt32(m_ComboCommodity.SelectedValue) + (Convert.ToChar(124)).ToString() +
                    "'" + m_ComboSymbol.Text.ToString() + "'" + (Convert.ToChar(124)).ToString();
                // Without the option-type text in the menu caption, two empty fields keep the
                // positions fixed. With no month as well, the example becomes
                // "|7|1|'ABC'||||Y|'Future'".
                if (m_strMenuItemName.Contains(TERMINAL_COLUMN_DISPLAY_NAME_OPTION_TYPE))
                {
                    l_strFilter = l_strFilter + "'" + m_ComboOption.Text.ToString() + "'" + (Convert.ToChar(124)).ToString() +
                    "'" + m_ComboOptionType.Text.ToString() + "'" + (Convert.ToChar(124)).ToString() ;
                }
                else {
                    l_strFilter = l_strFilter + "" + (Convert.ToChar(124)).ToString() + "" + (Convert.ToChar(124)).ToString() ;
                }
                if (Convert.ToInt32(m_ComboMonth.SelectedValue.ToString()) != -1)
                {
                    l_strFilter = l_strFilter + "'" + m_ComboMonth.Text.ToString() + "'" + (Convert.ToChar(124)).ToString();
                }
                else
                {
                    l_strFilter = l_strFilter + "" + (Convert.ToChar(124)).ToString() ;
                }
                // The year field is empty only when the year text is the placeholder. Any other
                // text, including typed text, is sent as is.
                if (m_ComboYear.Text.ToString() != "--SELECT--")
                {
                    l_strFilter = l_strFilter + m_ComboYear.Text.ToString() + (Convert.ToChar(124)).ToString();
                }
                else
                {
                    l_strFilter = l_strFilter + "" + (Convert.ToChar(124)).ToString();
                }
                // The report tag comes from whichever report name the caption contains. A caption
                // matching none of them gets no tag after the final pipe.
                if (m_strMenuItemName.Contains(m_strMOIFuture))
                {
                    l_strFilter = l_strFilter + "'MOIFuture'";
                }
                else if (m_strMenuItemName.Contains(m_strMOIOption))
                {
                    l_strFilter = l_strFilter + "'MOIOption'";
                }
                else if (m_strMenuItemName.Contains(m_strFutureReport))
                {
                    l_strFilter = l_strFilter + "'Future'";
                }
                else if (m_strMenuItemName.Contains(m_strOptionReport))
                {
                    l_strFilter = l_strFilter + "'Option'";
                }

                // The result is assigned only at the end, so when an exception occurs the caller's
                // string stays as it was (empty in FormAndProcessRequest). The method returns 0
                // either way.
                f_strFilter = l_strFilter;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmLMEFuturesAndOptionReport", "FillFilterCriteria()", e.Message, 3);
            }
            return 0;
        }
        #endregion

        #region ProcessFunctionAsync
        public override void ProcessFunctionAsync()
        {
            try
            {
                // A lock is held while the worker fills the data set, so CallBackOnMainThread on the
                // UI thread does not read it mid-fill.
                lock (m_nLockVar)
                {
                    // The data set goes by ref, so the handler may replace the instance; hence the
                    // null check before it is used.
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    if (m_objDataSet != null)
                    {
                        int l_nTables = m_objDataSet.Tables.Count;
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmLMEFuturesAndOptionReport", "ProcessFunctionAsync()", e.Message, 3);
            }
        }
        #endregion

        #region CallBackOnMainThread
        /// <summary>
        /// Binds the fetched data on the UI thread under the same lock the worker used. Table 0
        /// holds the grid rows, table 1 supplies LastUpdateTime, and table 2, when present,
        /// supplies the totals.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_nLockVar)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Unbinding first means the rows added below reach the grid through one
                        // fresh bind rather than through the live binding.
                        this.m_dgvGridView.DataSource = null;
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            // The title becomes the report name plus "  LUT : " and the update
                            // time, shifted by TICKERPLANT_TIME_ZONE_OFFSET seconds. " IST" is
                            // appended only when that offset is 0. For example, with an offset of
                            // 3600 a time of 09:30 shows as 10:30.
                            if (m_objDataSet.Tables[1].Rows[0]["LastUpdateTime"] != null && m_objDataSet.Tables[1].Rows[0]["LastUpdateTime"].ToString() != "")
                            {
                                if (m_ToolStripMenuItemTitle.Checked)
                                {
                                    this.Text = m_strMenuItemName + "  LUT : " + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["LastUpdateTime"].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                    if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    {
                                        this.Text = this.Text + " IST";
                                    }
                                }
                                // Tag gets the same text even while the title is hidden, so
                                // showing the title later restores the time as well.
                                this.Tag = m_strMenuItemName + "  LUT : " + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["LastUpdateTime"].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                {
                                    this.Tag = this.Tag + " IST";
                                }
                            }
                        }

                        if (m_objDataSet.Tables.Count > 2)
                        {
                            // Totals are added only when table 2 has a row and table 0 has data.
                            // Two rows are appended: the first stays blank as a spacer, and the
                            // second receives the totals. A 5-row table becomes 7 rows, with row 5
                            // blank and row 6 holding the totals.
                            if (m_objDataSet.Tables[2].Rows.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                m_objDataSet.Tables[0].Rows.Add();
                                m_objDataSet.Tables[0].Rows.Add();
                                if (m_objDataSet.Tables[0].Columns.Contains("nOpenInterest"))
                                {
                                    m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["nOpenInterest"] = m_objDataSet.Tables[2].Rows[0]["TotalOpenInterest"];
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("nTradedVolume"))
                                {
                                    m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["nTradedVolume"] = m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_TOTALVOLUME];
                                }
                                // The "TOTAL" text is what m_dgvGridView_CellPainting looks for
                                // when it styles the last row.
                                if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                {
                                    m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["ExpiryDate"] = "TOTAL";
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_DISPLAY_NAME_MOI))
                                {
                                    m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_DISPLAY_NAME_MOI] = m_objDataSet.Tables[2].Rows[0]["TotalMOI"]; 
                                }
                                // The options volume report has no expiry column, so "TOTAL" goes
                                // into its first column, the strike price.
                                if (!m_objDataSet.Tables[0].Columns.Contains("ExpiryDate") && (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE)))
                                {
                                    m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_NSTRIKE_PRICE] = "TOTAL";
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_DISPLAY_NAME_CHANGE_IN_OI))
                                {
                                    m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_DISPLAY_NAME_CHANGE_IN_OI] = m_objDataSet.Tables[2].Rows[0]["TotalOIChange"]; 
                                }
                            }
                        }
                        // The grid shows only the profile columns, because
                        // UpdateColumnProfileInGridView turned off column generation and bound
                        // each column by data column name.
                        this.m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmLMEFuturesAndOptionReport", "CallBackOnMainThread()", e.Message, 3);
            }
        }
        #endregion 

        #region ToolStrip Item Events
        /// <summary>
        /// Builds a breadcrumb header from the current selections and opens a print preview.
        /// Refresh first repaints the window so the grid is current. Option fields appear only
        /// while their boxes are visible.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                Refresh();
                // Example header: "COMDTY >> LME Report >> LME Report - Futures Volumes & OI
                // Details >> Inst. : METAL >> Symbol : ABC >> Month : MAR", followed by the year
                // on a new line.
                string l_strHeader = "COMDTY >> LME Report >> " + m_strMenuItemName;
                if (Convert.ToInt32(m_ComboCommodity.SelectedValue.ToString()) != -1)
                {
                    l_strHeader = l_strHeader + " >> Inst. : " + m_ComboCommodity.Text.ToString();
                }
                if (!m_ComboSymbol.Text.Contains("SELECT"))
                {
                    l_strHeader = l_strHeader + " >> Symbol : " + m_ComboSymbol.Text;
                }
                if (m_ComboOption.Visible)
                {
                    if (Convert.ToInt32(m_ComboOption.SelectedValue.ToString()) != -1)
                    {
                        l_strHeader = l_strHeader + " >> Option :  " + m_ComboOption.Text.ToString();
                    }
                    if (Convert.ToInt32(m_ComboOptionType.SelectedValue.ToString()) != -1)
                    {
                        l_strHeader = l_strHeader + " >> OptionType : " + m_ComboOptionType.Text.ToString();
                    }
                }
                if (!m_ComboMonth.Text.Contains("SELECT"))
                {
                    l_strHeader = l_strHeader + " >> Month : " + m_ComboMonth.Text;
                }
                {
                    // This block runs unconditionally, so the year is always part of the header.
                    // The "\n" puts it on a second printed line.
                    l_strHeader = l_strHeader + " \n>> Year : " + m_ComboYear.Text;
                }
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            // The LUT is added when the first cell of table 1 is not empty. The
                            // time itself is read from the LastUpdateTime column and shifted by
                            // the same offset the title uses.
                            if (m_objDataSet.Tables[1].Rows[0][0].ToString() != "")
                            {
                                l_strHeader = l_strHeader + " >> LUT : " + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["LastUpdateTime"].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                {
                                    l_strHeader = l_strHeader + " IST";
                                }
                            }
                        }
                    }
                }
                SetPrinterParameters(m_dgvGridView, m_strMenuItemName, l_strHeader);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click", ex.Message,3);
            }
        }

        /// <summary>
        /// Builds the same header as the preview, without the repaint, and sends the grid straight
        /// to the printer.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strHeader = "COMDTY >> LME Report >> " + m_strMenuItemName;
                if (Convert.ToInt32(m_ComboCommodity.SelectedValue.ToString()) != -1)
                {
                    l_strHeader = l_strHeader + " >> Inst. : " + m_ComboCommodity.Text.ToString();
                }
                if (!m_ComboSymbol.Text.Contains("SELECT"))
                {
                    l_strHeader = l_strHeader + " >> Symbol : " + m_ComboSymbol.Text;
                }
                if (m_ComboOption.Visible)
                {
                    if (Convert.ToInt32(m_ComboOption.SelectedValue.ToString()) != -1)
                    {
                        l_strHeader = l_strHeader + " >> Option :  " + m_ComboOption.Text.ToString();
                    }
                    if (Convert.ToInt32(m_ComboOptionType.SelectedValue.ToString()) != -1)
                    {
                        l_strHeader = l_strHeader + " >> OptionType : " + m_ComboOptionType.Text.ToString();
                    }
                }
                if (!m_ComboMonth.Text.Contains("SELECT"))
                {
                    l_strHeader = l_strHeader + " >> Month : " + m_ComboMonth.Text;
                }
                {
                    l_strHeader = l_strHeader + " \n>> Year : " + m_ComboYear.Text;
                }
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Rows[0][0].ToString() != "")
                            {
                                l_strHeader = l_strHeader + " >> LUT : " + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["LastUpdateTime"].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                {
                                    l_strHeader = l_strHeader + " IST";
                                }
                            }
                        }
                    }
                }
                SetPrinterParameters(m_dgvGridView, m_strMenuItemName, l_strHeader);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click", ex.Message,3);
            }
        }

        /// <summary>
        /// Builds the same header but keeps the year on one line, then exports the grid with a
        /// fixed sheet title.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strHeader = "COMDTY >> LME Report >> " + m_strMenuItemName;
                if (Convert.ToInt32(m_ComboCommodity.SelectedValue.ToString()) != -1)
                {
                    l_strHeader = l_strHeader + " >> Inst. : " + m_ComboCommodity.Text.ToString();
                }
                if (!m_ComboSymbol.Text.Contains("SELECT"))
                {
                    l_strHeader = l_strHeader + " >> Symbol : " + m_ComboSymbol.Text.ToString();
                }
                if (m_ComboOption.Visible)
                {
                    if (Convert.ToInt32(m_ComboOption.SelectedValue.ToString()) != -1)
                    {
                        l_strHeader = l_strHeader + " >> Option :  " + m_ComboOption.Text.ToString();
                    }
                    if (Convert.ToInt32(m_ComboOptionType.SelectedValue.ToString()) != -1)
                    {
                        l_strHeader = l_strHeader + " >> OptionType : " + m_ComboOptionType.Text.ToString();
                    }
                }
                if (!m_ComboMonth.Text.Contains("SELECT"))
                {
                    l_strHeader = l_strHeader + " >> Month : " + m_ComboMonth.Text;
                }
                {
                    l_strHeader = l_strHeader + " >> Year : " + m_ComboYear.Text;
                }
                if (m_objDataSet.Tables[1].Rows.Count > 0)
                {
                    if (m_objDataSet.Tables[1].Rows[0][0].ToString() != "")
                    {
                        l_strHeader = l_strHeader + " >> LUT : " + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["LastUpdateTime"].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                        if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                        {
                            l_strHeader = l_strHeader + " IST";
                        }
                    }
                }
                OpenExcelForCsvvString(m_dgvGridView, this, "Commodity LME Report", l_strHeader, "");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportExcel_Click", ex.Message,3);
            }
        }

        /// <summary>
        /// Export is enabled only when the privilege check returns nonzero, the grid has rows, and
        /// CUIFunctions.ExportToExcel is set; in every other case it is disabled.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
                // Records the current size so a title toggle chosen from this menu returns the
                // window to its present size, not the constructor's.
                m_objRefSizeOfChildWindow = Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening", ex.Message,3);
            }
        }

        /// <summary>
        /// Opens the settings dialog seeded with the live grid and label state, applies changes
        /// through the callback, and disposes the dialog after the modal call returns.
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click", ex.Message,3);
            }
        }
        /// <summary>
        /// Captures the controls' current look rather than the stored workspace settings, so a zoom
        /// that only changed the grid font is included. The font size comes from the default cell
        /// style while the name and style come from the grid font.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
            l_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor; 
            l_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            l_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            l_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
            l_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            l_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
            l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            l_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
            //Headings settings
            l_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            l_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            //label
            l_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            l_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            l_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            l_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            return l_objVisualSettings;
        }
        /// <summary>
        /// Applies the dialog's settings directly, without SetVisualSetting's fallbacks for empty
        /// colors or a missing label font. It then makes them the workspace copy that
        /// m_TxtBoxLabel_LostFocus restores from.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, (float)f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, (float)f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            m_objVisualSettings.Close(); 
            // Only when the dialog asks to save are the settings written under the form name.
            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        /// <summary>
        /// The flag is cleared just before the test, so each click clears the minimized flag, marks
        /// the window maximized and calls Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }

                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Right after a workspace load, the first Restore goes to the default size and location
        /// and clears the workspace flag.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // Restoring a minimized, non-maximized window maximizes it. Restoring a maximized
                // one returns it to m_objRestoreSize and m_objLocation.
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
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {

            // Minimizing always clears the maximized flag, so a later Restore takes the minimized
            // path.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        #endregion

        #region Zoom In and Zoom Out
        /// <summary>
        /// Reads the grid font size, rounds it to a whole number (Convert.ToInt32 rounds half to
        /// even, so 8.25 becomes 8) and adds 2 while the rounded size is at most 20. The largest
        /// reachable size is 22; for example 8.25 goes to 10.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                // Updating the workspace copy keeps the zoomed size when settings are saved or
                // reapplied.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = (float)m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Subtracts 2 while the rounded size is at least 10, so the smallest size is 8. A size of
        /// 9 does not change, and 10 becomes 8.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = (float)m_nCurrentFont;
                }
            }
        }
        #endregion

        #region m_ToolStripMenuItemFloat_CheckedChanged
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Floating remembers the docked location, detaches the form from its MDI parent and
            // hands it to FloatChildWindow. Unfloating puts the location back before re-docking.
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_pLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                this.Location = m_pLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }
        #endregion 

        #region m_ToolStripMenuItemLabel_CheckedChanged
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the heading panel and records the choice for SetAttributes to
            // restore.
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

        #region m_ToolStripMenuItemTitle_CheckedChanged
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Showing the title puts back the caption text kept in Tag, which includes any
                // LUT, along with the control box. Hiding it clears both.
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = (string)this.Tag;
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Changing the caption and control box can change the window's size, so the size
                // recorded earlier is put back.
                this.Size = m_objRefSizeOfChildWindow;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message,3);
            }
        }
        #endregion 

        #region m_ToolStripMenuItemHeader_CheckedChanged
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the selector bar and records the choice for SetAttributes to restore.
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
        #endregion 

        #region UpdateColumnProfileInGridView
        /// <summary>
        /// Rebuilds the grid columns from the profile. Column generation is turned off, so binding
        /// table 0 shows only these columns, matched by name through DataPropertyName, and other
        /// data columns stay hidden. Any exception stops the loop silently, leaving only the
        /// columns added so far.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // On a workspace load whose saved name equals the futures report name exactly,
                    // the volume column's header is replaced with the lots header.
                    if (m_bCheckWorkSpaceLoad && m_strMenuItemName == m_strFutureReport)
                    {
                        if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) == "nTradedVolume")
                        {
                            f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_VOLUME_LOTS);
                        }
                    }
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = (f_objColumnInfo.m_objColumnAttr[i].m_Alignment);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = (f_objColumnInfo.m_objColumnAttr[i].m_Alignment);
                    // Index i addresses the column just added, because the column list was cleared
                    // before the loop. Every column is made unsortable, which keeps the totals row
                    // last.
                    m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region  ScrollBars Events
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// Applies the scroll mode to the grid, clears every check mark in the submenu, then checks
        /// the one that matches. Here ScrollBars is the form's property, which stores the choice
        /// that SetAttributes passes back in.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_objToolStripMenuItem.Checked = false;
            }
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
                default:
                    break;
            }
        }
        #endregion

        #region m_MenuItemSaveColumnProfile
        /// <summary>
        /// The designer hides this menu item. When it is used, the profile is rebuilt from the
        /// grid's current columns, written under the form name and confirmed with a message; any
        /// failure is swallowed without a message.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                TickerPlant_Common.CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            { }
        }
        #endregion 
    }
}
