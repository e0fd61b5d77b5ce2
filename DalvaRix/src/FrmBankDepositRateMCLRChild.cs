/*
 * Shows one bank's MCLR rates in a grid. The constructor stores the sector code, FT code and bank
 * name and prepares the grid. On load the window titles itself, builds an info-feed request and
 * raises m_objEventProcessRequest, whose handler fills m_objDataSet by ref; Bind then shows the
 * first table and formats its fixed columns, and the window applies workspace or stored visual
 * settings. The owner must subscribe to the event before the form loads, or the request goes
 * unanswered and the grid stays empty. The right-click menu's Export Excel item hands the grid to
 * the base's CSV export, titled with the bank name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_Common;

namespace DalvaRix
{
    public partial class FrmBankDepositRateMCLRChild : frmUIBase
    {
        #region Local Variables
        
        #region (+) controlss
        private DataGridView m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        #endregion (-) controlss

        #region (+) webservices
        /// <summary>
        /// The last request built. Load passes this field as the out argument, so
        /// FormAndProcessRequest overwrites it, and ProcessWebRequest sends this field.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure = new tagInfoFeedRequestStructure();
        #endregion (-) webservices

        #region (+) delegate
        /// <summary>
        /// The owner answers the request and fills the data set through the ref argument; it may
        /// fill the given DataSet or put another in its place, and Bind shows whichever one the
        /// field then holds.
        /// </summary>
        public delegate void m_objProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet);
        public event m_objProcessRequest m_objEventProcessRequest;
        #endregion (-) delagate

        /// <summary>
        /// Set only by the constructor; they go into the filter's sector and FT tags and the window
        /// title.
        /// </summary>
        private int m_nSectorCode = 0;
        private int m_nFtCode = 0;
        private string m_strBankName = "";
        private int m_strReportTypeId = 4;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// FillFilterCriteria builds a filter only when this is 1; with any other value the filter
        /// stays empty and the request carries zero filter bytes.
        /// </summary>
        private int m_nOperationCode = 1;
        /// <summary>
        /// Starts with no tables, so Bind leaves the grid empty until a handler adds a table.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Defaults until SetVisualSetting copies the settings' font name and size over them.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25F;
        

        #endregion Local Variables

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(1179, 262);
            this.m_dgvGridView.TabIndex = 1;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemExportExcel});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(153, 26);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(136, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_MenuItemExportToExcel_Click);
            // 
            // FrmBankDepositRateMCLRChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1179, 262);
            this.Controls.Add(this.m_dgvGridView);
            this.Name = "FrmBankDepositRateMCLRChild";
            this.Text = "MCLR Details";
            this.Load += new System.EventHandler(this.FrmBankDepositRateMCLRChild_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The context menu is attached to the form itself rather than the grid, so a right-click
        /// anywhere on the window opens Export Excel.
        /// </summary>
        public FrmBankDepositRateMCLRChild(int f_nSectorCode , int f_nFtCode , string f_nBankName)
        {
            InitializeComponent();
            m_nSectorCode = f_nSectorCode;
            m_nFtCode = f_nFtCode;
            m_strBankName = f_nBankName;
            SetGridProperties(m_dgvGridView, false);
            this.ContextMenuStrip = m_ContextMenuStrip;
        }

        #endregion
 
        #region Fill Filter Criteria
        /// <summary>
        /// f_btFilterCriteria is not read: the filter bytes are always built here from this
        /// window's fields, and the request always goes to segment 1, instrument type 1, with the
        /// market benchmark rate message code.
        /// </summary>
        public void FormAndProcessRequest(out tagInfoFeedRequestStructure f_stRequestStructure,
                                           byte[] f_btFilterCriteria)
        {
            f_stRequestStructure = new tagInfoFeedRequestStructure();

            string wstrFilterCriteriaString = "";
            f_stRequestStructure.l_btUserId = null;
            f_stRequestStructure.l_btUserKey = null;
            f_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.CDR_MSG_CODE_MARKET_BENCHMARK_RATE);
            f_stRequestStructure.l_nSegmentId = 1;
            f_stRequestStructure.l_nInstrumentType = 1;

            // The result is ignored: on failure the string stays empty and an empty filter is
            // sent.
            if (-1 == FillFilterCriteria(ref wstrFilterCriteriaString)) { } // Fill Filter Criteria
            f_stRequestStructure.l_btFilterCriteria = System.Text.ASCIIEncoding.ASCII.GetBytes(wstrFilterCriteriaString); // Send InitialLoad

            // Stored before the call because ProcessWebRequest raises the event with this field,
            // not its own parameter.
            m_stRequestStructure = f_stRequestStructure;
            ProcessWebRequest(this, f_stRequestStructure);
        }
        #endregion

        #region Fill Filter Structure
        /// <summary>
        /// Fill Filter Structure
        /// <para>Filter Critiria according to Operation Code as Exchange Code,Sector Code,FTCode,Operation Code</para>
        /// <para>m_nOperationCode used for filter critiria</para>
        /// </summary>
        /// <param name="f_strFilter">ref string f_strFilter</param>
        /// <returns>0 on success,-1 on Exception</returns>
        /// <remarks></remarks>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string wstrFilterCriteriaString = "";
                string wstrFlag = Convert.ToString("-1");

                // The exchange code sent is always 4; the initial "-1" is never used.
                wstrFlag = Convert.ToString((short)4); 

                if (m_nOperationCode == 1)
                {
                    // With tag numbers E, S, F and O, sector 12 and FT code 34, the four steps
                    // give "|E=4|S=12|F=34|O=1|": every pair is closed by a pipe, and the first
                    // also opens with one.
                    wstrFilterCriteriaString = '|'.ToString() + (int)(TickerPlant_UI.WebServiceConstant.FieldToken.CONST_EXCHANGE_CODE) + "="
                                                              + wstrFlag + '|'.ToString();
                    wstrFilterCriteriaString = wstrFilterCriteriaString + (int)(TickerPlant_UI.WebServiceConstant.FieldToken.CONST_SECTOR_CODE) + "="
                                                                        + m_nSectorCode + '|'.ToString();
                    wstrFilterCriteriaString = wstrFilterCriteriaString + (int)(TickerPlant_UI.WebServiceConstant.FieldToken.CONST_FTID) + "="
                                                                        + m_nFtCode + '|'.ToString();
                    wstrFilterCriteriaString = wstrFilterCriteriaString + (int)(TickerPlant_UI.WebServiceConstant.FieldToken.CONST_OPERATION_CODE) + "="
                                                                        + m_nOperationCode + '|'.ToString();
                    f_strFilter = wstrFilterCriteriaString;
                }
                return 0;
            }

            catch (Exception)
            {
                return -1;
            }
        }
        #endregion

        #region Process Request
        /// <summary>
        /// Done to 
        /// <para>Fill Data Set</para>
        /// <para>Bind Datagridview</para>
        /// <para>Used in FormAndProcessRequest() method </para>
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        /// <remarks></remarks>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // With no subscriber the data set keeps what it had, on the first load no tables,
                // so Bind changes nothing.
                if (m_objEventProcessRequest != null) m_objEventProcessRequest(this, m_stRequestStructure, ref m_objDataSet);
                // Guards a handler that sets the ref argument to null; Bind would otherwise throw
                // on the lock.
                if (m_objDataSet != null) Bind(m_objDataSet);
            }

            catch (Exception)
            {
            }
        }
        #endregion (-) public functionality

        #region (+) private functionality
        /// <summary>
        /// Done to Bind complete DataSet to Grid
        /// <para>Set Column Headers of Grid</para>
        /// </summary>
        /// <param name="f_dsDataset"></param>
        /// <remarks></remarks>
        private void Bind(DataSet f_dsDataset)
        {
            // Formats from the field m_objDataSet; here it is the same object it is passed.
            try
            {
                lock (m_objDataSet)
                {
                    // A reply without tables leaves the grid's current source and columns as they
                    // are.
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        // Binding the table's DefaultView lets the grid follow changes to that
                        // table.
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                     
                        // These names must match the reply's columns; a missing one throws, and
                        // the empty catch ends the formatting there while the settings already
                        // made stay.
                        m_dgvGridView.Columns["BankName"].Width = 200;
                        m_dgvGridView.Columns["FTCode"].Visible = false;
                        m_dgvGridView.Columns["sSector"].Visible = false;
                        m_dgvGridView.Columns["nEffectiveTime"].Visible = false;
                        m_dgvGridView.Columns["O/N"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["1M"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["3M"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["6M < 1Y"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["1Y < 2Y"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["2Y < 3Y"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["Above 3Y"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["EffectiveDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        m_dgvGridView.Columns["O/N"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["1M"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["3M"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["6M < 1Y"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["1Y < 2Y"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["2Y < 3Y"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["Above 3Y"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_dgvGridView.Columns["EffectiveDate"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
            }

            catch (Exception)
            {
            }
        }
        #endregion (-) private functionality

        #region Form Load
        /// <summary>
        /// The request is sent before the visual settings are applied, so the grid is bound first
        /// and styled afterwards.
        /// </summary>
        private void FrmBankDepositRateMCLRChild_Load(object sender, EventArgs e)
        {
            this.Text = "MCLR Details  -  " + m_strBankName;
            FormAndProcessRequest(out m_stRequestStructure, null);

            // A workspace's settings win; otherwise the settings stored under the form's Name are
            // read and kept as the workspace's for later use.
            if (m_objVisualSettingWorkSpace != null)
            {
                CVisualSettingStructure m_objVisualSettingWorkLocal = m_objVisualSettingWorkSpace;
                SetVisualSetting(m_objVisualSettingWorkLocal);
            }

            else
            {
                m_objVisualSetting = new CVisualSettingStructure();

                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
        }
        #endregion
        #region Grid PropertiesEvents
        /// <summary>
        /// Copies colors, grid lines and font from the settings to the grid; the even row color
        /// doubles as the grid's background so the empty area below the rows matches.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // (+) EVEN, ODD, FORECOLOR
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

            // (+) GRID LINES
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            Font l_objFontDataSet = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

            m_dgvGridView.Font = l_objFontDataSet;
            
            // An empty header color keeps the grid's current header color instead of setting it to
            // Color.Empty.
            if (f_objVisualSettings.m_objColumnBackColor.IsEmpty == false)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (f_objVisualSettings.m_objColumnForeColor.IsEmpty == false)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
        }

        #endregion
        #region Excel Export
        /// <summary>
        /// Records the window's size each time the menu opens.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            m_objWindowTitleSize = this.Size;
        }

        /// <summary>
        /// With a bank named X, the first title is "MCLR Details " and the second "MCLR Details
        /// &gt;&gt;  X", the single-space l_strInstType giving the double space before the arrows.
        /// </summary>
        private void m_MenuItemExportToExcel_Click(object sender, EventArgs e)
        {
            string l_strMsgName = "MCLR Details";
            string l_strInstType = " ";
            string l_strexchange = "";

            base.OpenExcelForCsvvString(m_dgvGridView, (Form)this,
                                        l_strMsgName + l_strInstType + l_strexchange,
                                        l_strMsgName + l_strInstType + l_strexchange + " >>  " + m_strBankName, "");
        }
        #endregion Fill Filter Structure
    }
}
