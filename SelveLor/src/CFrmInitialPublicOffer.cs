/*
 * Shows initial public offer listings in one grid under a four-tab strip, and turns grid clicks
 * into further data requests. A tab change builds an info-feed request and stores it in
 * m_stRequestStructure before starting the base class's async cycle. ProcessFunctionAsync then
 * fetches on a worker, and CallBackOnMainThread binds the result or passes it out through this
 * form's events. Double-clicks set m_bIsCellDoubleClick and a case flag, so the same cycle fetches
 * bidding or issue details into separate datasets without replacing the grid data, and the
 * callback clears the flags afterwards. Column layout, visual settings, scroll bars, label text
 * and window state are loaded in SetAttributes and kept in base-class fields as the user changes
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace SelveLor
{
    public partial class CFrmInitialPublicOffer : frmUIBaseAsync
    {
        #region VariableDecalartion

        /// <summary>
        /// The request most recently built by a tab change, SetAttributes or a double-click.
        /// ProcessFunctionAsync reads it on the worker thread, so it must be assigned before
        /// StartAsyncProcess is called.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// Receives bidding rows for a double-clicked over-subscription cell. A new DataSet
        /// replaces it on every such fetch, so handlers of m_eventProcessIPOBiddingDetails get only
        /// the latest result.
        /// </summary>
        private DataSet m_objDataSetBiddingDetails = new DataSet();
        /// <summary>
        /// Receives company issue details for a double-clicked company-name cell. Like the bidding
        /// dataset, it is replaced on every fetch.
        /// </summary>
        private DataSet m_objDataSetCompanyIssueDetails = new DataSet();
        private CUIColumnInfo m_objColumnInfo1;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Set with m_bIsCellDoubleClick by the over-subscription branch of CellDoubleClick; it
        /// routes the async cycle to the bidding dataset and event.
        /// </summary>
        private bool m_bIsCaseOne = false;
        /// <summary>
        /// Set by the company-name branch of CellDoubleClick; it routes the async cycle to the
        /// issue-details dataset and event.
        /// </summary>
        private bool m_bIsCaseTwo = false;
        /// <summary>
        /// While true, the async cycle fetches detail data instead of reloading the grid.
        /// CallBackOnMainThread clears it on every path that does not throw.
        /// </summary>
        private bool m_bIsCellDoubleClick = false;
        /// <summary>
        /// Set to 0, 1 or 2 for the first three tabs. The bidding tab leaves it unchanged, and it
        /// is passed to m_eventProcessIPOCompanyIssueDetails.
        /// </summary>
        private int m_nIssueType;
        /// <summary>
        /// Grid row under the pointer at the last right-click, or -1 when that click missed every
        /// row. Company Profile reads the table row at this index.
        /// </summary>
        private int m_nSelectedRowIndex;
        /// <summary>
        /// Set to true when SetAttributes finds a column profile already assigned, and set back to
        /// false later in the same call.
        /// </summary>
        private bool m_bIsComingFromWorkSpace = false;
        /// <summary>
        /// Used as the source name in error log entries written by this form.
        /// </summary>
        public string m_strFormName = "CFrmInitialPublicOffer";
        /// <summary>
        /// Rows of the current tab, bound to the grid. The worker fills it and the UI thread binds
        /// it, both under a lock on this object, and CellDoubleClick and Company Profile read rows
        /// from it by grid row index.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        private bool m_bIsHeaderVisible = false;
        private bool m_bFormMinimizeState = false;
        private float m_nFontSizePaintingMulti = 0f;
        /// <summary>
        /// Holds designer components such as the context menu; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion VariableDecalartion
        #region EventDeclaration

        /// <summary>
        /// Carries the company data text from a Company Profile request and the company name of the
        /// selected row.
        /// </summary>
        public delegate void m_objProcessIPOCompanyProfile(string f_strCompanyData, string f_strCompanyName);

        public event m_objProcessIPOCompanyProfile m_eventProcessIPOCompanyProfile;

        /// <summary>
        /// Carries the first table of a bidding-details fetch.
        /// </summary>
        public delegate void m_objProcessIPOBiddingDetails(DataTable f_objDataTableInfo);

        public event m_objProcessIPOBiddingDetails m_eventProcessIPOBiddingDetails;

        /// <summary>
        /// Carries the whole issue-details dataset, the current m_nIssueType and the selected tab's
        /// text.
        /// </summary>
        public delegate void m_objProcessIPOCompanyIssueDetails(DataSet f_objDataSetInfo, int f_nIssueType, string f_strIssueType);

        public event m_objProcessIPOCompanyIssueDetails m_eventProcessIPOCompanyIssueDetails;

        #endregion EventDeclaration
        #region Constructor

        /// <summary>
        /// Applies the base-class default size, records the grid's starting Y position, and records
        /// the size the Title toggle restores after a border change.
        /// </summary>
        public CFrmInitialPublicOffer()
        {
            InitializeComponent();
            Size = new Size(m_nWidth, m_nHeight);
            base.SetGridProperties(m_dgvGridView, false);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            //get the windows size of the form base.Name
            m_objWindowTitleSize = Size;
        }

        #endregion Constructor
        #region AbstractMethod

        /// <summary>
        /// Returns the same fixed name as m_strFormName and the designer Name.
        /// </summary>
        public String GetWindowName()
        {
            return "CFrmInitialPublicOffer";
        }

        /// <summary>
        /// Only fills the request structure; the caller sends it through StartAsyncProcess or
        /// RaiseBaseEvent. It clears the user id and key, sets the message code, fixes the segment
        /// and instrument fields to constant values, and passes the filter bytes through. Plain tab
        /// requests pass null.
        /// </summary>
        public void FormAndProcessRequest(short f_nMsgCode, ref tagInfoFeedRequestStructure f_stRequestStructure, byte[] f_btFilterCriteria)
        {
            ///fill the request structure
            f_stRequestStructure.l_btUserId = null;
            f_stRequestStructure.l_btUserKey = null;
            f_stRequestStructure.l_nMsgCode = f_nMsgCode;
            f_stRequestStructure.l_nSegmentId = 19;
            f_stRequestStructure.l_nInstrumentType = 2;
            f_stRequestStructure.l_btFilterCriteria = f_btFilterCriteria;
        }

        /// <summary>
        /// Both parameters are ignored. StartAsyncProcess works from m_stRequestStructure, so
        /// callers store their request there first.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, (short)3);
            }
        }

        #endregion AbstractMethod
        #region Form_Load_Events

        /// <summary>
        /// A normal open runs SetAttributes, which builds the grid and issues the first request. A
        /// workspace load has its settings applied already, so the only step is pointing the
        /// restore size and location at the defaults when the window is maximised. Clearing
        /// CheckWorkSpaceLoad afterwards makes later tab changes reset the filter criteria.
        /// Exceptions are swallowed.
        /// </summary>
        private void CFrmInitialPublicOffer_Load(object sender, EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                CheckWorkSpaceLoad = false;
            }
            catch (Exception)
            {
            }
        }

        #endregion Form_Load_Events

        #region MenuClick_Events

        /// <summary>
        /// When sorting is not allowed, marks the clicked column NotSortable so the click leaves
        /// the row order unchanged.
        /// </summary>
        private void m_dgvGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!m_bIsSortingAllowed)
            {
                m_dgvGridView.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The export header ends with the selected tab's caption, so it names whichever issue
            // list the grid shows.
            base.OpenExcelForCsvvString(m_dgvGridView, this, f_strExcelTitle: "InitialPublicOffer", f_strHeader: "Corporate Info>>Initial Public Offer >>" + m_TabControlIPO.SelectedTab.Text, f_strFooter: "");
        }

        /// <summary>
        /// Rebuilds every grid column from the profile. Names are ASCII-decoded byte arrays, and
        /// each column's DataPropertyName equals its name, so binding matches DataTable columns of
        /// the same name. With AutoGenerateColumns off, table columns absent from the profile are
        /// not shown. For example, a profile with three selected columns yields exactly three grid
        /// columns in profile order.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            for (int m_nCounter = 0; m_nCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; m_nCounter++)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[m_nCounter].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[m_nCounter].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[m_nCounter].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[m_nCounter].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[m_nCounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[m_nCounter].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[m_nCounter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[m_nCounter].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[m_nCounter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[m_nCounter].m_Alignment;
                // Keeping every column unsortable keeps grid row indexes equal to DataTable row
                // indexes, which CellDoubleClick and Company Profile rely on.
                m_dgvGridView.Columns[m_nCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Floating saves the docked location and detaches the form from its MDI parent.
            // Docking again moves it back to that saved location.
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Changing FormBorderStyle alters the form's outer size, so Size is reset to
            // m_objWindowTitleSize afterwards. That value is refreshed on load and each time the
            // context menu opens.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                m_bIsTitileVisible = true;
            }
            else
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                m_bIsTitileVisible = false;
            }
            Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Snapshots the grid's current column profile and the saved default, then shows the
        /// selection dialog modally. Its apply event lands in
        /// m_objFrmUISelectFields_m_eventApplySelectFields, and the dialog is disposed once
        /// ShowDialog returns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            base.FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
            CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
            base.ReturnDefaultProfile(ref l_objDefaultColumnInfo, base.Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);

            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Reads the live grid layout, so the widths and order the user has dragged are what
            // gets written.
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            base.FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;

            base.WriteXmlUISettings(Name, m_objColumnInfo);

            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // The grid is unbound before its columns are rebuilt, then bound again to the first
            // table when data exists. With no tables, the grid stays empty until the next fetch.
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (m_objDataSet.Tables.Count > 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
            }
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // The dialog opens pre-filled from the grid's current look through
            // FillSettingStructure. Its result arrives in
            // m_objVisualSettings_SetNewVisualSettings, which also closes it.
            if (m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += m_objVisualSettings_SetNewVisualSettings;
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }

        /// <summary>
        /// Applies settings loaded at start-up and falls back to defaults for values that are
        /// missing. Empty label colours use the UI constants. A null label font name or a zero size
        /// gives Tahoma 12 with style 1 (Bold). Empty header colours keep the current ones. The
        /// even-row colour also becomes the grid background.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            Font m_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = m_objFont;
            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            Font m_objFont1;

            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                m_objFont1 = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = m_objFont1;
            }
            else
            {
                m_objFont1 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = m_objFont1;
            }

            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // The label panel takes the text box's new height so a larger label font is not
            // clipped.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
           
        }


        /// <summary>
        /// Captures the grid's and label's current colours, fonts and border style so the settings
        /// dialog opens showing what is on screen.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();

            l_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            l_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            l_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            l_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
            l_objVisualSettings.m_nFontSize = m_dgvGridView.Font.Size;
            l_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
            l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            l_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
            l_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            l_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            l_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            l_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            l_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            l_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return l_objVisualSettings;
        }

        /// <summary>
        /// Unlike SetVisualSetting, this applies every value as given, with no fallbacks. It also
        /// sets the font on the default cell and header styles. The result is stored in
        /// m_objVisualSettingWorkSpace, which LostFocus uses to restore the label colours. The
        /// dialog is closed here, and the settings are written to XML only when f_bSave is true.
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
            Font m_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = m_objFont;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            m_objVisualSettings.Close();
            if (f_bSave)
            {
                base.WriteXMLVisualSettings(Name, f_objVisualSettings);
            }
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // The print subtitle names the selected tab, so the printout matches the grid
            // contents.
            string l_PrinterSubTitle = "Corporate Info >>Initial Public Offer >> " + m_TabControlIPO.SelectedTab.Text;
            base.SetPrinterParameters(m_dgvGridView, "Corporate Info-Initial Public Offer", l_PrinterSubTitle);
            base.PrintPreview();
        }

        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            // Builds the same title and tab-specific subtitle as Print Preview, then prints
            // directly.
            string l_PrinterSubTitle = "Corporate Info >>Initial Public Offer >> " + m_TabControlIPO.SelectedTab.Text;
            base.SetPrinterParameters(m_dgvGridView, "Corporate Info-Initial Public Offer", l_PrinterSubTitle);
            base.Print();
        }

        private void m_TabControlIPO_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During a workspace load the restored filter is kept; at other times it is reset
            // before the new tab's request.
            if (!CheckWorkSpaceLoad)
            {
                ResetFilterCriteria();
            }
            int l_nIndex = m_TabControlIPO.SelectedIndex;
            // The tab index is recorded in the filter criteria so the selected tab can be saved
            // with the workspace.
            m_stFilterCriteria.m_nTabIndex = l_nIndex;
            tagInfoFeedRequestStructure l_stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
            l_stInfoFeedRequestStructure = TabIndexFormRequest(l_nIndex);
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            // The request is stored in the shared field before the async cycle starts, because the
            // worker reads it from there.
            m_stRequestStructure = l_stInfoFeedRequestStructure;
            ProcessWebRequest(this, l_stInfoFeedRequestStructure);
        }

        /// <summary>
        /// Maps a tab index to a request. Tabs 0 to 2 send no filter and set m_nIssueType to match
        /// the tab. Tab 3 sends the bidding message with segment, instrument and issue time all set
        /// to zero. Any other index returns an unfilled structure.
        /// </summary>
        private tagInfoFeedRequestStructure TabIndexFormRequest(int l_nIndex)
        {
            tagInfoFeedRequestStructure l_stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
            switch (l_nIndex)
            {
                case 0:
                    FormAndProcessRequest(Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.IPO_OPEN_ISSUES), ref l_stInfoFeedRequestStructure, null);
                    m_nIssueType = 0;
                    break;

                case 1:
                    FormAndProcessRequest(Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.IPO_UPCOMING_ISSUES), ref l_stInfoFeedRequestStructure, null);
                    m_nIssueType = 1;
                    break;

                case 2:
                    FormAndProcessRequest(Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.IPO_CLOSED_ISSUES), ref l_stInfoFeedRequestStructure, null);
                    m_nIssueType = 2;
                    break;

                case 3:
                    int l_nFTCode = 0;
                    int l_nSegmentId = 0;
                    int l_nIssueTime = 0;
                    // Builds a "|code=value|" list. If the three filter codes convert to a, b and
                    // c, the bytes sent are "|a=0|b=0|c=0|".
                    string l_strFilterCriteria = "|" + (Convert.ToInt16(WebServiceConstant.FilterCriteria.SEGMENT_ID) + "=" + l_nSegmentId.ToString() + "|" +
                                                        Convert.ToInt16(WebServiceConstant.FilterCriteria.INSTRUMENT) + "=" + l_nFTCode.ToString() + "|" +
                                                        Convert.ToInt16(WebServiceConstant.FilterCriteria.ISSUE_TIME) + "=" + l_nIssueTime.ToString() + "|");
                    byte[] l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                    FormAndProcessRequest(Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.IPO_ISSUE_BIDDING), ref l_stInfoFeedRequestStructure, l_btFilterCriteria);
                    break;
            }
            return l_stInfoFeedRequestStructure;
        }

        /// <summary>
        /// Runs synchronously on the UI thread through RaiseBaseEvent rather than the async cycle.
        /// It needs rows in the grid data and uses the row from the last right-click. If that click
        /// missed every row the index is -1 and the lookup throws, and the empty catch means
        /// nothing is raised. A missing nFTCode column sends "|code=|".
        /// </summary>
        private void m_ToolStripMenuItemCompanyProfile_Click(object sender, EventArgs e)
        {
            try
            {
                tagInfoFeedRequestStructure l_stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
                if (m_objDataSet.Tables.Count == 0)
                {
                    return;
                }
                if (m_objDataSet.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                string l_strFTCode = "";
                if(m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                {
                    l_strFTCode = m_objDataSet.Tables[0].Rows[m_nSelectedRowIndex]["nFTCode"].ToString();
                }
                string l_strFilterCriteria = "|" + (Convert.ToInt16(WebServiceConstant.FilterCriteria.INSTRUMENT) + "=" + l_strFTCode.ToString() + "|");
                byte[] l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                FormAndProcessRequest(Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.IPO_COMPANY_DATA), ref l_stInfoFeedRequestStructure, l_btFilterCriteria);
                DataSet l_objDataSet = new DataSet();
                RaiseBaseEvent(this, l_stInfoFeedRequestStructure, ref l_objDataSet);
                if (l_objDataSet.Tables.Count == 0)
                {
                    return;
                }
                // The first row's sCompanyData is used when present and non-empty; otherwise
                // listeners receive an empty string alongside the company name.
                string l_strCompanyData = "";
                if (l_objDataSet != null)
                {
                    if (l_objDataSet.Tables.Count > 0)
                    {
                        if (l_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (l_objDataSet.Tables[0].Columns.Contains("sCompanyData"))
                            {
                                if (l_objDataSet.Tables[0].Rows[0]["sCompanyData"].ToString() != "" && l_objDataSet.Tables[0].Rows[0]["sCompanyData"] != null)
                                {
                                    l_strCompanyData = l_objDataSet.Tables[0].Rows[0]["sCompanyData"].ToString();
                                }
                            }
                        }
                    }
                }
                if (m_eventProcessIPOCompanyProfile != null)
                {
                    m_eventProcessIPOCompanyProfile(l_strCompanyData, m_objDataSet.Tables[0].Rows[m_nSelectedRowIndex]["sCompanyName"].ToString());
                }
            }

            catch (Exception)
            {
            }
        }

        #endregion MenuClick_Events
        #region DataGridViewEvents

        /// <summary>
        /// Only right-clicks update the stored row, so the context menu's Company Profile acts on
        /// the row under the pointer. HitTest returns -1 over headers or empty space.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = m_dgvGridView.HitTest(e.X, e.Y);
                m_nSelectedRowIndex = info.RowIndex;
            }
        }

        /// <summary>
        /// Header cells are ignored. The two column branches compare Name against different values,
        /// so a double-click starts at most one detail request.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            tagInfoFeedRequestStructure l_stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();

            if (m_dgvGridView.Columns[e.ColumnIndex].Name == "nOverSubscription")
            {
                if (m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                {
                    return;
                }
                string l_strVal = m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                // Quotes are trimmed first, so a stored value such as "-" in quotes is caught too.
                // An empty value or a lone dash means there is no bidding data to request; any
                // longer value, for example "12.5", goes on to the request.
                string l_strChar = l_strVal.Trim(new char[] { '"' });

                if (l_strChar.Length == 1 || l_strChar.Length == 0)
                {
                    if (l_strChar.Length == 0)
                    {
                        return;
                    }
                    char l_objchar = Convert.ToChar(l_strChar);
                    if (l_objchar.Equals('-'))
                    {
                        return;
                    }
                }
                string l_strFTCode = "";

                l_strFTCode = m_objDataSet.Tables[0].Rows[e.RowIndex]["nFTCode"].ToString();
                // This branch sends segment 1 with the row's code and issue time, whereas the
                // bidding tab's own request sends zeros for all three.
                int l_nSegmentId = 1;
                string l_nIssueTime = m_objDataSet.Tables[0].Rows[e.RowIndex]["nIssueTime"].ToString();
                string l_strFilterCriteria;
                l_strFilterCriteria = "|" + (Convert.ToInt16(WebServiceConstant.FilterCriteria.SEGMENT_ID) + "=" + l_nSegmentId.ToString() + "|" +
                                              Convert.ToInt16(WebServiceConstant.FilterCriteria.INSTRUMENT) + "=" + l_strFTCode.ToString() + "|" +
                                              Convert.ToInt16(WebServiceConstant.FilterCriteria.ISSUE_TIME) + "=" + l_nIssueTime.ToString() + "|");
                byte[] l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                FormAndProcessRequest(Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.IPO_ISSUE_BIDDING), ref l_stInfoFeedRequestStructure, l_btFilterCriteria);
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure = l_stInfoFeedRequestStructure;
                // These flags make ProcessFunctionAsync fill m_objDataSetBiddingDetails instead of
                // reloading the grid.
                m_bIsCellDoubleClick = true;
                m_bIsCaseOne = true;
                StartAsyncProcess();
            }
            if (m_dgvGridView.Columns[e.ColumnIndex].Name == "sCompanyName")
            {
                string l_strFTCode = "";
                l_strFTCode = m_objDataSet.Tables[0].Rows[e.RowIndex]["nFTCode"].ToString();
                string l_strIssueMode = m_objDataSet.Tables[0].Rows[e.RowIndex]["sIssueMode"].ToString();
                string l_nIssueTime = m_objDataSet.Tables[0].Rows[e.RowIndex]["nIssueTime"].ToString();
                string l_strFilterCriteria = "";
                // The issue mode is trimmed before it goes into the filter; the code and issue
                // time are sent as stored.
                l_strFilterCriteria = "|" + (Convert.ToInt16(WebServiceConstant.FilterCriteria.INSTRUMENT) + "=" + l_strFTCode.ToString() + "|" +
                                             Convert.ToInt16(WebServiceConstant.FilterCriteria.ISSUE_TIME) + "=" + l_nIssueTime.ToString() + "|" +
                                             Convert.ToInt16(WebServiceConstant.FilterCriteria.ISSUE_MODE) + "=" + l_strIssueMode.Trim() + "|");
                byte[] l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                FormAndProcessRequest(Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.IPO_COMPANY_PROFILE), ref l_stInfoFeedRequestStructure, l_btFilterCriteria);
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure = l_stInfoFeedRequestStructure;
                m_bIsCellDoubleClick = true;
                // This flag makes the async cycle fill m_objDataSetCompanyIssueDetails and raise
                // the issue-details event.
                m_bIsCaseTwo = true;
                StartAsyncProcess();
            }
        }

        private void CFrmInitialPublicOffer_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even while the grid or label has focus.
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        public void CFrmInitialPublicOffer_FormClosed(Object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// This is the header-click handler wired to the grid. Its body is empty, so clicks leave
        /// the order as it is, because every column is built NotSortable.
        /// </summary>
        private void m_dgvGridView_ColumnHeaderMouseClick_1(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        #endregion DataGridViewEvents
        #region Save&Restore

        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            //Check windows size
            m_objWindowTitleSize = Size;
            // Without the privilege, only the export item is disabled, and the Company Profile
            // item keeps its earlier state. With the privilege, an empty grid disables both items.
            // Otherwise, export follows the global ExportToExcel flag and Company Profile is
            // enabled.
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                    m_ToolStripMenuItemCompanyProfile.Enabled = false;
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
                    m_ToolStripMenuItemCompanyProfile.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Keeps the stored column profile's width in step with the drag. The attribute is looked
        /// up by the column's display position.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// The mode is applied to the grid and also to the base ScrollBars property, where it is
        /// kept for saving. All items in the drop-down are unchecked and then only the matching one
        /// is checked, so exactly one mode shows as selected.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem m_ToolStripmenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                m_ToolStripmenuItem.Checked = false;
            }
            base.ScrollBars = f_objScrollBar;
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

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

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
        /// Re-reads the whole profile from the grid after a column is moved, so a later save or
        /// Select Fields sees the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            base.FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
        }

        /// <summary>
        /// Runs once on a normal open. A null column profile means a fresh window, so the saved
        /// profile is read; a profile already set came from the workspace. The columns are built
        /// before any data arrives. Setting the menu check states raises their CheckedChanged
        /// handlers, which apply the title and float modes.
        /// </summary>
        public void SetAttributes()
        {
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                base.ReadWebUISettings(Name, ref m_objColumnInfo);
            }
            else
            {
                m_bIsComingFromWorkSpace = true;
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);

            ContextMenuStrip = m_ContextMenuStrip;

            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;

            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            tagInfoFeedRequestStructure l_stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
            m_nIssueType = 0;
            int l_nPrevIndex = m_TabControlIPO.SelectedIndex;

            // The form's TabIndex serves as the saved tab here, and -1 skips the initial request.
            // Moving to a different tab also raises SelectedIndexChanged, which builds and starts
            // its own request before this one.
            if (TabIndex != -1)
            {
                m_TabControlIPO.SelectedIndex = TabIndex;
                l_stInfoFeedRequestStructure = TabIndexFormRequest(TabIndex);
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure = l_stInfoFeedRequestStructure;
                ProcessWebRequest(this, l_stInfoFeedRequestStructure);
            }

            m_stFilterCriteria.m_nTabIndex = m_TabControlIPO.SelectedIndex;

            // Workspace settings take precedence; otherwise the saved visual settings are read and
            // kept as the workspace copy that LostFocus and later saves use.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSetting);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                base.ReadWebVisualSettings(Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }

            m_bIsComingFromWorkSpace = false;

            // Reapplies the current scroll-bar mode so the grid and menu check marks match it.
            SetScrollBars(ScrollBars);

            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the heading panel and records the choice in the base flag that is
            // saved with the workspace.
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

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Every edit is copied to m_strLabel so the heading text survives save and restore.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // CharacterCasing is Upper, so the placeholder is compared in upper case and selected
            // whole for overtyping. Menu colours mark the box as being edited until focus leaves.
            if (m_TxtBoxLabel.Text.Trim() == ("ENTER HEADING HERE" .ToUpper()))
                m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter ends editing by moving focus to the body, which raises LostFocus. Any other
            // key clears the exact placeholder text first.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == ("ENTER HEADING HERE"))
                m_TxtBoxLabel.Text = "";
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Restores the label colours from the last applied visual settings after the
            // menu-coloured editing look.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            // Passes this form to the base class's copy event; failures are logged rather than
            // shown.
            try
            {
                //Raise the copy object event
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmInitialPublicOffer", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)1);
            }
        }

        private void m_ToolStripMenuItemcutObject_Click(object sender, EventArgs e)
        {
            // Passes this form to the base class's cut event; failures are logged rather than
            // shown.
            try
            {
                //Raise the cut object event
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmInitialPublicOffer", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)1);
            }
        }

        private void m_dgvGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The cursor and full-row selection are reset on every move. Only the columns at
                // grid positions 2 and 11 show a hand cursor.
                m_dgvGridView.Cursor = Cursors.Default;
                m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                if (e.ColumnIndex == 2 || e.ColumnIndex == 11)
                {
                    m_dgvGridView.Cursor = Cursors.Hand;
                }
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellMouseMove()", exp.Message, (short)1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Records the minimised state and clears the maximised flag so Restore chooses the
            // matching branch.
            WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // m_bMaximize is cleared before the test, so this handler always takes the maximise
            // branch, and the base Maximise call sizes the form.
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                base.Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first Restore after a workspace load returns to the default size and location.
            // After that, a maximised form goes back to its saved restore size and location, and a
            // minimised one that is not maximised is maximised.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        base.Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        #endregion Save&Restore
        #region ProcessChildWindow

        /// <summary>
        /// Runs on the worker thread. A normal cycle refills the grid data under its lock and
        /// blanks every nOverSubscription value equal to "-". For example, rows holding "-" and
        /// "3.2" become "" and "3.2". A detail cycle fills only the dataset for the branch its flag
        /// selects.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            if (!m_bIsCellDoubleClick)
            {
                lock (m_objDataSet)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if(m_objDataSet.Tables[0].Columns.Contains("nOverSubscription"))
                                {
                                    string l_strChk ="";
                                    for(int l_nCntr=0;l_nCntr< m_objDataSet.Tables[0].Rows.Count;l_nCntr++)
                                    {
                                        l_strChk = System.Convert.ToString(m_objDataSet.Tables[0].Rows[l_nCntr]["nOverSubscription"]);
                                        if(l_strChk=="-")
                                        {
                                            m_objDataSet.Tables[0].Rows[l_nCntr]["nOverSubscription"] ="";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (m_bIsCaseOne)
                {
                    lock (m_objDataSetBiddingDetails)
                    {
                        // A fresh DataSet is used on every detail fetch, so rows from an earlier
                        // double-click never mix with the new ones.
                        m_objDataSetBiddingDetails = new DataSet();
                        RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetBiddingDetails);
                    }
                }
                if (m_bIsCaseTwo)
                {
                    lock (m_objDataSetCompanyIssueDetails)
                    {
                        m_objDataSetCompanyIssueDetails = new DataSet();
                        RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetCompanyIssueDetails);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker finishes. Clearing DataSource before setting it
        /// makes the grid rebind even when the table object is unchanged. An empty detail result
        /// clears all three flags and returns without raising its event. On success the flags are
        /// cleared and m_PanelFront is hidden, except when the grid fetch returned no tables.
        /// Exceptions are swallowed.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (!m_bIsCellDoubleClick)
                {
                    lock (m_objDataSet)
                    {
                        if (m_objDataSet.Tables.Count == 0)
                        {
                            return;
                        }
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                }
                else
                {
                    if (m_bIsCaseOne)
                    {
                        if (m_objDataSetBiddingDetails.Tables.Count == 0)
                        {
                            m_bIsCellDoubleClick = false;
                            m_bIsCaseOne = false;
                            m_bIsCaseTwo = false;
                            return;
                        }
                        if (m_eventProcessIPOBiddingDetails != null)
                        {
                            m_eventProcessIPOBiddingDetails(m_objDataSetBiddingDetails.Tables[0]);
                        }
                    }
                    if (m_bIsCaseTwo)
                    {
                        if (m_objDataSetCompanyIssueDetails.Tables.Count == 0)
                        {
                            m_bIsCellDoubleClick = false;
                            m_bIsCaseOne = false;
                            m_bIsCaseTwo = false;
                            return;
                        }
                        if (m_eventProcessIPOCompanyIssueDetails != null)
                        {
                            m_eventProcessIPOCompanyIssueDetails(m_objDataSetCompanyIssueDetails, m_nIssueType, m_TabControlIPO.SelectedTab.Text);
                        }
                    }
                }
                m_bIsCellDoubleClick = false;
                m_bIsCaseOne = false;
                m_bIsCaseTwo = false;
                m_PanelFront.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        #endregion ProcessChildWindow
        #region InitializeComponents

        /// <summary>
        /// Releases the designer components before the base form's own disposal.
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
        /// Lays out the form: a heading panel docked to the top, and a body with a tab strip above
        /// the grid. The tab pages are only 3 pixels high, so the control works as a tab strip and
        /// all four tabs share the one grid. KeyPreview lets the form see Escape first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmInitialPublicOffer));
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
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemcutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCompanyProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_TabControlIPO = new System.Windows.Forms.TabControl();
            this.m_TabPageOpenIssues = new System.Windows.Forms.TabPage();
            this.m_TabPageUpcomingIssues = new System.Windows.Forms.TabPage();
            this.m_TabPageClosedIssues = new System.Windows.Forms.TabPage();
            this.m_TabPageIssueBiddingDetails = new System.Windows.Forms.TabPage();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_TabControlIPO.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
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
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject,
            this.m_ToolStripMenuItemCompanyProfile});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 268);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(110, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(110, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(110, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemcutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemcutObject
            // 
            this.m_ToolStripMenuItemcutObject.Name = "m_ToolStripMenuItemcutObject";
            this.m_ToolStripMenuItemcutObject.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemcutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemcutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemcutObject_Click);
            // 
            // m_ToolStripMenuItemCompanyProfile
            // 
            this.m_ToolStripMenuItemCompanyProfile.Name = "m_ToolStripMenuItemCompanyProfile";
            this.m_ToolStripMenuItemCompanyProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemCompanyProfile.Text = "Company Profile";
            this.m_ToolStripMenuItemCompanyProfile.Click += new System.EventHandler(this.m_ToolStripMenuItemCompanyProfile_Click);
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 29);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(765, 197);
            this.m_PanelGridView.TabIndex = 8;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGridView.Size = new System.Drawing.Size(765, 197);
            this.m_dgvGridView.TabIndex = 10;
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_ColumnHeaderMouseClick_1);
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_CellMouseMove);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            // 
            // m_TabControlIPO
            // 
            this.m_TabControlIPO.Controls.Add(this.m_TabPageOpenIssues);
            this.m_TabControlIPO.Controls.Add(this.m_TabPageUpcomingIssues);
            this.m_TabControlIPO.Controls.Add(this.m_TabPageClosedIssues);
            this.m_TabControlIPO.Controls.Add(this.m_TabPageIssueBiddingDetails);
            this.m_TabControlIPO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControlIPO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TabControlIPO.Location = new System.Drawing.Point(0, 0);
            this.m_TabControlIPO.Name = "m_TabControlIPO";
            this.m_TabControlIPO.SelectedIndex = 0;
            this.m_TabControlIPO.Size = new System.Drawing.Size(765, 29);
            this.m_TabControlIPO.TabIndex = 9;
            this.m_TabControlIPO.SelectedIndexChanged += new System.EventHandler(this.m_TabControlIPO_SelectedIndexChanged);
            // 
            // m_TabPageOpenIssues
            // 
            this.m_TabPageOpenIssues.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageOpenIssues.Name = "m_TabPageOpenIssues";
            this.m_TabPageOpenIssues.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageOpenIssues.Size = new System.Drawing.Size(757, 3);
            this.m_TabPageOpenIssues.TabIndex = 0;
            this.m_TabPageOpenIssues.Text = "Open Issues";
            this.m_TabPageOpenIssues.UseVisualStyleBackColor = true;
            // 
            // m_TabPageUpcomingIssues
            // 
            this.m_TabPageUpcomingIssues.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageUpcomingIssues.Name = "m_TabPageUpcomingIssues";
            this.m_TabPageUpcomingIssues.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageUpcomingIssues.Size = new System.Drawing.Size(757, 3);
            this.m_TabPageUpcomingIssues.TabIndex = 1;
            this.m_TabPageUpcomingIssues.Text = "Upcoming Issues";
            this.m_TabPageUpcomingIssues.UseVisualStyleBackColor = true;
            // 
            // m_TabPageClosedIssues
            // 
            this.m_TabPageClosedIssues.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageClosedIssues.Name = "m_TabPageClosedIssues";
            this.m_TabPageClosedIssues.Size = new System.Drawing.Size(757, 3);
            this.m_TabPageClosedIssues.TabIndex = 2;
            this.m_TabPageClosedIssues.Text = "Closed Issues";
            this.m_TabPageClosedIssues.UseVisualStyleBackColor = true;
            // 
            // m_TabPageIssueBiddingDetails
            // 
            this.m_TabPageIssueBiddingDetails.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageIssueBiddingDetails.Name = "m_TabPageIssueBiddingDetails";
            this.m_TabPageIssueBiddingDetails.Size = new System.Drawing.Size(757, 3);
            this.m_TabPageIssueBiddingDetails.TabIndex = 3;
            this.m_TabPageIssueBiddingDetails.Text = "Issue Bidding Details";
            this.m_TabPageIssueBiddingDetails.UseVisualStyleBackColor = true;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_TabControlIPO);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(765, 29);
            this.m_PanelHeader.TabIndex = 9;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(765, 27);
            this.m_PanelLabel.TabIndex = 11;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(765, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(765, 226);
            this.m_PanelBody.TabIndex = 12;
            // 
            // CFrmInitialPublicOffer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(765, 253);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmInitialPublicOffer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Initial Public Offer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmInitialPublicOffer_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmInitialPublicOffer_KeyDown);
            this.Load += new System.EventHandler(this.CFrmInitialPublicOffer_Load);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_TabControlIPO.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region VariableDeclaration
        /// <summary>
        /// Designer-held controls. The single grid and the context menu serve all four tabs.
        /// </summary>
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private Panel m_PanelGridView;
        private TabControl m_TabControlIPO;
        private TabPage m_TabPageOpenIssues;
        private TabPage m_TabPageUpcomingIssues;
        private TabPage m_TabPageClosedIssues;
        private TabPage m_TabPageIssueBiddingDetails;
        private DataGridView m_dgvGridView;
        private Panel m_PanelHeader;
        private ToolStripMenuItem m_ToolStripMenuItemCompanyProfile;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelLabel;
        private Panel m_PanelBody;
        private TextBox m_TxtBoxLabel;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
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
        private ToolStripMenuItem m_ToolStripMenuItemcutObject;
        #endregion
    }
}
