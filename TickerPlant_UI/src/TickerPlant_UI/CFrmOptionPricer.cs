/*
 * Prices an option through a remote web service and shows the result in a grid; the window also
 * offers zoom, export, print and print-preview commands. The grid's 18 columns are built on load
 * from a fixed column table, and their names double as data-binding keys. When Apply is clicked,
 * the handler posts credentials, takes a token from the reply, then posts the header inputs (spot,
 * strike, expiry, notional and option type) with that token. Both replies pass through a small
 * string-based JSON-to-DataTable converter, and the second table is bound straight to the grid.
 * The remaining handlers adjust fonts, enforce the export privilege and pass the grid to
 * base-class print and export routines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Collections;
using FennoRel;
using System.Text.RegularExpressions;
using System.Web;
using System.Net;
using ZedGraph;

namespace TickerPlant_UI
{
    public partial class CFrmOptionPricer : frmUIBaseAsync
    {
        /// <summary>
        /// Holds -1 until a refresh time is known; SetAttributes puts it back to -1 each time it
        /// runs.
        /// </summary>
        private int m_nLastUpdateTime = -1;

        /// <summary>
        /// Passed by reference to the base-class event in ProcessFunctionAsync, which locks on it
        /// first.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        Hashtable m_objKeyValueHash = new Hashtable();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        string m_strSortColName = "";
        /// <summary>
        /// Set to true only while the Apply handler runs its two web calls, and cleared afterwards
        /// even if one of them fails.
        /// </summary>
        bool m_bIsSortApply;
        tagInfoFeedRequestStructure m_stRequestStructure;
        ListSortDirection m_objSortDirection;
        int m_nCurrentFont;
        CFrmCalender m_ObjCalenderFromDate = new CFrmCalender();
        CFrmCalender m_ObjCalenderToDate = new CFrmCalender();
        /// <summary>
        /// Date format used for the expiry box, so the value sent to the service looks like
        /// 2024-03-28 whatever the machine's culture is.
        /// </summary>
        string INFOFEED_DATE_FORMAT = "yyyy-MM-dd";
        System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// The combo box exists only after InitializeComponent runs, so it must be filled after
        /// that call; the column info object is created here so that the Load handler can fill it.
        /// </summary>
        public CFrmOptionPricer()
        {
            InitializeComponent();
            FillOptionTypeComboBox();
            m_objColumnInfo = new CUIColumnInfo();
            SetGridProperties(m_dgvGridView, false);
        }
        System.Data.DataTable dtLogin = new System.Data.DataTable();
        System.Data.DataTable dtOP = new System.Data.DataTable();

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the window tag and label and applies colours and fonts; the Load handler calls it
        /// only when the form is not being restored from a workspace.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = "Option Pricer ";
                m_nLastUpdateTime = -1;

                // If visual settings already exist, the workspace copy is applied; otherwise
                // settings are read by form name and stored as the workspace copy, so later zoom
                // changes have an object to update.
                if (VisualSettings != null)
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

                // Makes the grid's export/print menu the form's own context menu.
                ContextMenuStrip = m_ContextMenuStrip;
                m_TxtBoxLabel.Text = m_strLabel;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionPricer", "SetAttributes()", ex.Message, (short)1);
            }
        }
        #region Frm Events

        /// <summary>
        /// Marks the form as loaded and records its size; a non-workspace open goes through
        /// SetAttributes, while a maximized workspace restore resets the restore size and location
        /// to their defaults.
        /// </summary>
        private void CFrmBangladeshReport_Load(object sender, EventArgs e)
        {
            try
            {
                this.m_bIsFormLoad = true;
                this.m_objSavedWindowSize = this.Size;
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                // Builds the column table first and then the grid columns from it; the grid step
                // relies on the column count that the first step sets.
                InitializeListViewControlColumns(m_objColumnInfo);
                UpdateColumnProfileInGridViewForStaticGridView(m_objColumnInfo);
                // Cleared so that later loads take the normal SetAttributes path unless a
                // workspace load sets the flag again.
                CheckWorkSpaceLoad = false;

            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionPricer", "CFrmBangladeshReport_Load()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Fills the column table with 18 fixed entries, each with an internal name, a column id, a
        /// display name, right alignment and a width, and records each entry's index in
        /// m_objColumnPos; returns 0 on success or -1 after logging an error.
        /// </summary>
        private short InitializeListViewControlColumns(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Each block writes slot nColNo and then increments it, so blocks can be reordered
                // or added without renumbering; the final value is the column count.
                int nColNo = 0;

                // The internal name becomes both the grid column name and its DataPropertyName, so
                // it must match a key in the pricing reply for values to appear.
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Ask_Price");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)ETerminalColumnId.TERMINAL_COLUMN_FOREX_ASK_PRICE;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_ASKPRICE);
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FOREX_ASK_PRICE = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 70;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Bid_Price");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)ETerminalColumnId.TERMINAL_COLUMN_FOREX_BID_PRICE;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_BIDPRICE);
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FOREX_BID_PRICE = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("INR_Depo_Rate");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = 2214;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("INR Depo Rate");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_INR_DEPO_RATE = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Option_Delta");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)ETerminalColumnId.TERMINAL_COLUMN_OPTIONPRICER_DELTA;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_DELTA);
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_DELTA = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Option_Gamma");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)ETerminalColumnId.TERMINAL_COLUMN_OPTIONPRICER_GAMMA;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_GAMMA);
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_GAMMA = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Option_Price");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)ETerminalColumnId.TERMINAL_COLUMN_CLOSE_PRICE;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Price");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CLOSE_PRICE = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 70;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Option_RHO");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)ETerminalColumnId.TERMINAL_COLUMN_OPTIONPRICER_RHO;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_RHO);
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_RHO = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Option_Theta");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)ETerminalColumnId.TERMINAL_COLUMN_OPTIONPRICER_THETA;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_THETA);
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_THETA = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Percentage_Of_Spot");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = 2215;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Percent");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_PERCENT_SPOT = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Price_Ask_Rupees");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)ETerminalColumnId.TERMINAL_COLUMN_NBID_RATE;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Ask Price Rupees");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NBID_RATE = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Price_Bid_Rupees");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)ETerminalColumnId.TERMINAL_COLUMN_NASK_RATE;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Bid Price Rupees");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NASK_RATE = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Price_Mid_Rupees");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)ETerminalColumnId.TERMINAL_COLUMN_OPTIONPRICER_MID_PRICE;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Mid Price Rupees");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_MID_PRICE = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Price_Mid_USD");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)2216;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Mid Price USD");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_MID_USD_PRICE = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("USD_Depo_Rate");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)2217;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("USD Depo Rate");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_USD_DEPO_RATE = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Val_25DFly");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)2218;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("25 DFLY");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_25DFLY = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Val_25DRR");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)2219;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("25 DRR");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_25DRR = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Val_ATM");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)2220;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(CUIConstants.INFOFEED_AT_THE_MONEY);
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTIONPRICER_ATM = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = System.Text.Encoding.ASCII.GetBytes("Volatility");
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = (int)ETerminalColumnId.TERMINAL_COLUMN_LOW_PRICE;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_IV);
                f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_LOW_PRICE = (short)nColNo;
                f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = 80;
                nColNo++;

                // With all 18 blocks present this is 18; the grid builder loops exactly this many
                // times.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColNo;

                return 0;
            }

            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionPricer", "InitializeListViewControlColumns()", ex.Message, (short)3);
                return -1;
            }
        }

        /// <summary>
        /// Rebuilds the grid's columns from the table: for each entry it adds a column, binds it to
        /// the same-named field, and sets its width and its cell and header alignment.
        /// </summary>
        private void UpdateColumnProfileInGridViewForStaticGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Clearing first keeps a second call from adding duplicate columns.
                m_dgvGridView.Columns.Clear();

                // With auto-generation off, only the 18 declared columns appear; any extra fields
                // in the bound reply table stay hidden.
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {

                    // Columns are added and then looked up by internal name, so two entries that
                    // shared a name would collide.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName)));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = (f_objColumnInfo.m_objColumnAttr[i].m_nWidth);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    // A column named Request_Time is the only one whose header-click sorting is
                    // turned off.
                    switch (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName))
                    {
                        case "Request_Time":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionPricer", "UpdateColumnProfileInGridViewForStaticGridView()", ex.Message, (short)1);
            }
        }

        private void m_TPComboBoxBangladeshReport_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {

        }

        /// <summary>
        /// Runs the base-class event with the request structure, holding the dataset lock so that
        /// no other locker can use the dataset during the call.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        public override void CallBackOnMainThread()
        {
        }

        /// <summary>
        /// Applies row colours (even rows and the background share one colour), grid lines and font
        /// to the grid, and colours and font to the title box, falling back to defaults where a
        /// setting is empty.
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
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font cellFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = cellFont;
                // An empty Color means no label colour was saved, so the shared market-watch
                // default is used.
                if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // With no label font name or a zero size, the title falls back to Tahoma 12 bold
                // (FontStyle value 1 is Bold).
                if ((f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0))
                {
                    Font LabelFont = new Font("Tahoma", System.Convert.ToSingle("12"), (FontStyle)System.Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = LabelFont;
                }
                else
                {
                    Font LabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = LabelFont;
                }
                // Header colours are changed only when set; otherwise the designer's header style
                // stays in place.
                if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "SetVisualSetting()", ex.Message, (short)1);
            }
        }

        private void m_dgvGridView_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Offers two option types and selects the first; the Apply handler later sends the
        /// selected text as RequestType.
        /// </summary>
        private void FillOptionTypeComboBox()
        {
            try
            {
                m_TPComboBoxOptionType.Items.Clear();


                m_TPComboBoxOptionType.Items.Add(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_CALL_VOLUME);
                m_TPComboBoxOptionType.Items.Add(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_PUT_VOLUME);
                // Setting the index raises SelectedIndexChanged, whose handler is empty.
                m_TPComboBoxOptionType.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionPricer", "FillOptionTypeComboBox()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Turns a flat JSON reply into a DataTable by string splitting rather than a JSON parser:
        /// it drops the outputs wrapper, splits into records on "},{", takes column names from the
        /// first record only, and fills one row per record with string values.
        /// </summary>
        public System.Data.DataTable JsonStringToDataTable(string jsonString)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Removes the opening of the outputs wrapper; the next line removes the last closing
            // brace to match it.
            jsonString = jsonString.Replace("\"outputs\":{", "");
            // Trace: {"outputs":{"a":"1","b":"2"}} becomes {"a":"1","b":"2"}} after the replace
            // and {"a":"1","b":"2"} after this step.
            jsonString = jsonString.Remove(jsonString.LastIndexOf('}'), 1);
            // Square brackets are stripped so that an array of records splits into one string per
            // record; a single object yields one string.
            string[] jsonStringArray = Regex.Split(jsonString.Replace("[", "").Replace("]", ""), "},{");
            List<string> ColumnsName = new List<string>();

            foreach (string jSA in jsonStringArray)
            {
                // Splitting on commas gives one "key":value piece per field.
                string[] jsonStringData = Regex.Split(jSA.Replace("{", "").Replace("}", ""), ",");
                foreach (string ColumnsNameData in jsonStringData)
                {
                    try
                    {
                        int idx = ColumnsNameData.IndexOf(":");
                        // idx - 1 drops the closing quote and Replace removes the opening one, so
                        // "a":"1" gives a; a piece with no colon makes Substring throw.
                        string ColumnsNameString = ColumnsNameData.Substring(0, idx - 1).Replace("\"", "");
                        if (!ColumnsName.Contains(ColumnsNameString))
                        {
                            ColumnsName.Add(ColumnsNameString);
                        }
                    }
                    catch (Exception)
                    {
                        // During the column pass any unparsable piece aborts the whole conversion
                        // with this message.
                        throw new Exception(string.Format("Error Parsing Column Name : {0}", ColumnsNameData));
                    }
                }
                // Only the first record defines columns; a key that first appears in a later
                // record has no column.
                break;
            }
            foreach (string AddColumnName in ColumnsName)
            {
                dt.Columns.Add(AddColumnName);
            }
            // Second pass over all records, including the first, builds the rows.
            foreach (string jSA in jsonStringArray)
            {
                string[] RowData = Regex.Split(jSA.Replace("{", "").Replace("}", ""), ",");
                DataRow nr = dt.NewRow();
                foreach (string rowData in RowData)
                {
                    try
                    {
                        // For "a":"1", idx is 3, the key is a and the value is everything after
                        // the colon with quotes removed, 1.
                        int idx = rowData.IndexOf(":");
                        string RowColumns = rowData.Substring(0, idx - 1).Replace("\"", "");
                        string RowDataString = rowData.Substring(idx + 1).Replace("\"", "");
                        nr[RowColumns] = RowDataString;
                    }
                    catch (Exception)
                    {
                        // During the row pass a bad piece, or a key with no column, is skipped and
                        // the rest of the row is kept.
                        continue;
                    }
                }
                dt.Rows.Add(nr);
            }
            return dt;
        }
        /// <summary>
        /// Runs two blocking POST calls on the UI thread: an authentication call that returns a
        /// token, and a pricing call whose reply table becomes the grid's data source. Any failure,
        /// including bad numeric input, is shown in a message box.
        /// </summary>
        private void m_TPButtonBDSEApply_Click(object sender, EventArgs e)
        {
            m_bIsSortApply = true;

            try
            {
                System.Data.DataTable dt1 = new System.Data.DataTable();
                System.Data.DataTable dt2 = new System.Data.DataTable();

                HttpWebRequest httpWebRequest;

                // The request body is built by hand; username and password come from configuration
                // and are JSON-escaped so that quotes or backslashes cannot break the body.
                string jSON = "{\"username\":\"" + HttpUtility.JavaScriptStringEncode(CCommonFunctions.ConfigurationSettings("OptionPricerUserName")) + "\",\"password\":\"" + HttpUtility.JavaScriptStringEncode(CCommonFunctions.ConfigurationSettings("OptionPricerPassword")) + "\"}";
                httpWebRequest = (HttpWebRequest)WebRequest.Create("http://api.optionpricing.example/user/auth");
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                byte[] jsonPayload = Encoding.UTF8.GetBytes(jSON);
                httpWebRequest.ContentLength = jsonPayload.Length;
                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    requestStream.Write(jsonPayload, 0, jsonPayload.Length);
                }
                using (WebResponse httpResponse = httpWebRequest.GetResponse())
                {
                    using (Stream responseStream = httpResponse.GetResponseStream())
                    {
                        StreamReader sr = new System.IO.StreamReader(responseStream, Encoding.UTF8);
                        string result = sr.ReadToEnd();
                        // The token is later read from the second column of the first row of this
                        // table, so the reply must have at least one row with two fields.
                        dt1 = JsonStringToDataTable(result);
                    }
                }

                // The inputs are read as raw text; parsing happens while the body is built, so
                // empty or non-numeric entries raise a FormatException and end in the message box.
                String SpotRate = m_TxtBoxMarketPrice.Text;

                String StrikePrice = m_TxtBoxStrikePrice.Text;

                String ExpiryDate = m_TextboxFromDate.Text;

                String Notional = m_TextBoxNotional.Text;

                String PriceType = m_TPComboBoxOptionType.Text;

                // decimal.Parse uses the current culture but the output uses the invariant one, so
                // an entry of 83,25 in a comma-decimal culture is sent as 83.25; the numbers go
                // unquoted, while the date and type are quoted and escaped.
                jSON = "{\"Token\":\"" + HttpUtility.JavaScriptStringEncode(dt1.Rows[0][1].ToString()) + "\",\"SpotRate\":" + decimal.Parse(SpotRate).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"StrikePrice\":" + decimal.Parse(StrikePrice).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"ExpiryDate\":\"" + HttpUtility.JavaScriptStringEncode(ExpiryDate) + "\",\"Notional\":" + decimal.Parse(Notional).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"RequestType\":\"" + HttpUtility.JavaScriptStringEncode(PriceType) + "\",\"data_source\":\"lorvadex\"}";

                httpWebRequest = (HttpWebRequest)WebRequest.Create("http://api.optionpricing.example/user/getData");
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                jsonPayload = Encoding.UTF8.GetBytes(jSON);
                httpWebRequest.ContentLength = jsonPayload.Length;
                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    requestStream.Write(jsonPayload, 0, jsonPayload.Length);
                }
                using (WebResponse httpResponse = httpWebRequest.GetResponse())
                {
                    using (Stream responseStream = httpResponse.GetResponseStream())
                    {
                        StreamReader sr = new System.IO.StreamReader(responseStream, Encoding.UTF8);
                        string result = sr.ReadToEnd();
                        dt2 = JsonStringToDataTable(result);
                    }
                }

                // Binding works by name: only reply fields matching the 18 DataPropertyNames show
                // up in the grid.
                m_dgvGridView.DataSource = dt2;
            }
            catch (Exception ex)
            {
                // Errors here go to the user instead of the error log used by the other handlers.
                System.Windows.Forms.MessageBox.Show("Error = " + ex.Message);
            }
            m_bIsSortApply = false;

        }

        /// <summary>
        /// Opens the calendar as a modal window at the mouse pointer, then copies the chosen date
        /// into the read-only expiry box.
        /// </summary>
        private void m_BtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_ObjCalenderFromDate.StartPosition = FormStartPosition.Manual;
                m_ObjCalenderFromDate.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                m_ObjCalenderFromDate.TopMost = true;
                m_ObjCalenderFromDate.ShowDialog();

                // The chosen date comes from a static shared by calendar dialogs; when it is null
                // the box keeps its old text.
                if (CUIFunctions.CalenderDate != null)
                {
                    // Formatted as year-month-day, and this string is sent as ExpiryDate.
                    m_TextboxFromDate.Text = (Convert.ToDateTime(CUIFunctions.CalenderDate)).ToString(INFOFEED_DATE_FORMAT);
                    m_TextboxFromDate.Focus();
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionPricer", "m_BtnFromDate_Click()", ex.Message, (short)1);
            }
        }

        private void m_BtnToDate_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises the grid's cell and header font by 2 points and saves the new size in the
        /// workspace settings so it persists.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Sizes are rounded to an int first, so 8.25 becomes 8 and zoom-in gives 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Allowed only up to 20, so the largest size reached is 22.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionPricer", "m_btnZoomIn_Click()", ex.Message, (short)1);
            }
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Allowed only from 10 up, so the smallest size reached is 8.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionPricer", "m_btnZoomOut_Click()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Escape closes the form; Ctrl with plus or minus, on either the main keyboard or the
        /// keypad, zooms in or out through the button handlers.
        /// </summary>
        private void CFrmBangladeshReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // There is no return here, so the zoom checks below still run after Close is
                // called.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                if ((e.Control == true && e.KeyCode == Keys.Add) || (e.Control == true && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control == true && e.KeyCode == Keys.Subtract) || (e.Control == true && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionPricer", "CFrmBangladeshReport_KeyDown()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Maps a three-letter English month abbreviation to 1 through 12; matching is
        /// case-sensitive, and any other text, including null, returns 0.
        /// </summary>
        private int ShowMonthName(string l_month)
        {
            int month = 0;
            switch (l_month)
            {
                case "Jan":
                    month = 1;
                    break;
                case "Feb":
                    month = 2;
                    break;
                case "Mar":
                    month = 3;
                    break;
                case "Apr":
                    month = 4;
                    break;
                case "May":
                    month = 5;
                    break;
                case "Jun":
                    month = 6;
                    break;
                case "Jul":
                    month = 7;
                    break;
                case "Aug":
                    month = 8;
                    break;
                case "Sep":
                    month = 9;
                    break;
                case "Oct":
                    month = 10;
                    break;
                case "Nov":
                    month = 11;
                    break;
                case "Dec":
                    month = 12;
                    break;


            }
            return month;
        }

        /// <summary>
        /// Stops the refresh timer when the window closes.
        /// </summary>
        private void CFrmBangladeshReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// Exports the grid through the base-class routine, using the window tag as both names.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            OpenExcelForCsvvString(m_dgvGridView, this, this.Tag.ToString(), this.Tag.ToString(), "");
        }

        /// <summary>
        /// Export is enabled only when the privilege check returns nonzero; the window size is also
        /// saved each time the menu opens.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
                m_ToolStripMenuItemExportExcel.Enabled = true;

            this.m_objSavedWindowSize = this.Size;
        }

        /// <summary>
        /// On right-click, refreshes the export permission and selects the cell under the pointer
        /// before the context menu appears.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Called directly with null arguments; this works only because the Opening
                    // handler never reads sender or e.
                    m_ContextMenuStrip_Opening(null, null);

                    DataGridView.HitTestInfo htInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    // HitTest gives -1 for headers and empty space, so only real cells get
                    // selected.
                    if (htInfo.RowIndex >= 0 && htInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[htInfo.ColumnIndex, htInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionPricer", "m_dgvGridView_MouseDown()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Sends the grid to the base-class printer setup with the tag as title and header, then
        /// prints.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            string strHeader = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeader);
            Print();
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Repaints first so the preview is drawn from the current screen state.
            this.Refresh();

            string strHeader = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeader);
            PrintPreview();
        }
        #endregion

    }
}
