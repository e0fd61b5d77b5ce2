/*
 * Shows a chosen Bangladesh report in a panel with a grid, a browser and filter panels, driven by
 * a report-name combo box. SetAttributes applies visual settings, fills the combo with the report
 * names and selects either the saved Symbol or the first entry. The Load handler then builds the
 * grid columns from whatever name the combo holds, so the combo must be filled and selected before
 * that step runs. A one-minute Windows Forms timer re-runs the selection-changed handler, but only
 * while "BDT Cross Currency" is the selected report.
 */
#region Namespaces
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Web;


using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
#endregion
namespace TickerPlant_UI
{
    #region Class Details
    ///<summary>
    /// Panel that shows the Bangladesh reports selected in the report combo box.
    ///</summary>
    /// <methodsummary>
    ///CFrmBangladeshReport_Load.</methodsummary>
    #endregion
    public partial class CFrmBangladeshReport : frmUIBase
    {
        // Members of this window (as the other report windows declare them).
        private Size FormSize;
        private Point currentWindowLocation;
        private bool isClickedOnHeader;
        /// <summary>
        /// Set to true at the start of the Load handler.
        /// </summary>
        private bool m_bIsFormLoad;

        #region Instance Variables

        /// <summary>
        /// Configured in the constructor with a 60000 ms interval and the tick handler below. A
        /// Windows Forms timer raises Tick on the UI thread, so the handler may touch controls
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Reset to -1 each time SetAttributes runs.
        /// </summary>
        private int m_nLastUpdateTime = -1;
        private bool m_bIsSortApply;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private System.ComponentModel.ListSortDirection m_objSortDirection;
        private System.Data.DataSet m_objDataSet = new DataSet();
        private System.Collections.Hashtable m_objKeyValueHash = new System.Collections.Hashtable();
        private System.Collections.ArrayList m_objArrayKeyCollection = new System.Collections.ArrayList();
        private string m_strSortColName = "";
        private CFrmCalender m_ObjCalenderFromDate = new CFrmCalender();
        private CFrmCalender m_ObjCalenderToDate = new CFrmCalender();
        /// <summary>
        /// Date pattern with a two-digit day, an abbreviated month name and a four-digit year,
        /// separated by hyphens.
        /// </summary>
        private string INFOFEED_DATE_FORMAT = "dd-MMM-yyyy";
        private int m_nCurrentFont;
        /// <summary>
        /// Starts at -1, meaning no operation has been set yet.
        /// </summary>
        private int m_nOperationCode = -1; // To identify the current operation.

        /// <summary>
        /// One DataTable per report data set, each created empty with the form.
        /// </summary>
        System.Data.DataTable m_dtBOPYear = new System.Data.DataTable();
        System.Data.DataTable m_dtExtDebtYear = new System.Data.DataTable();
        System.Data.DataTable m_dtCPIYear = new System.Data.DataTable();
        System.Data.DataTable m_dtManu1Year = new System.Data.DataTable();
        System.Data.DataTable m_dtManu2Year = new System.Data.DataTable();
        System.Data.DataTable m_dtIIPYear = new System.Data.DataTable();
        System.Data.DataTable m_dtMoneySupplyYear = new System.Data.DataTable();
        System.Data.DataTable m_dtFXReserveYear = new System.Data.DataTable();
        System.Data.DataTable m_dtTermSlabs = new System.Data.DataTable();
        System.Data.DataTable m_dtSpecSlabs = new System.Data.DataTable();
        System.Data.DataTable m_dtPolicyRateRepoYear = new System.Data.DataTable();
        System.Data.DataTable m_dtPolicyRateReverseRepoYear = new System.Data.DataTable();
        System.Data.DataTable m_dtPolicyRateCallMoneyYear = new System.Data.DataTable();
        string strResult;
        int l_Result;
        string l_month;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxBangladeshReport;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Panel m_pnlGrid;
        private System.Windows.Forms.Panel m_pnlBrowser;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private FennoRel.CTickerPlantComboBox m_ComboboxBDSEYear;
        private FennoRel.CTickerPlantComboBox m_TPComboboxBDSEMonth;
        private System.Windows.Forms.Panel m_PanelDateRange;
        private FennoRel.CTickerPlantButton m_BtnFromDate;
        private System.Windows.Forms.Label m_LblFromDate;
        private System.Windows.Forms.Label m_LblToDate;
        private FennoRel.CTickerPlantButton m_BtnToDate;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TextboxFromDate;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TextboxToDate;
        private System.Windows.Forms.Label lblForexRates;
        private FennoRel.CTickerPlantLabel cLorvaDexLabel1;
        private FennoRel.CTickerPlantButton m_TPButtonBDSEApply;
        private System.Windows.Forms.Panel m_TPPanelReport;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxReport;
        private System.Windows.Forms.Panel m_pnlFXReserves;
        private System.Windows.Forms.Label label3;
        private FennoRel.CTickerPlantComboBox m_cmbFXReseves;
        private System.Windows.Forms.Panel m_pnlFooter;
        private System.Windows.Forms.RichTextBox m_rtxtFooter;
        private System.Windows.Forms.Panel m_pnlIIP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private FennoRel.CTickerPlantComboBox m_cmbIIPYear;
        private FennoRel.CTickerPlantComboBox m_cmbIIPQuarter;
        private System.Windows.Forms.Panel m_pnlHousing;
        private FennoRel.CLorvaDexTextBoxNumeric m_txtMaxValue;
        private System.Windows.Forms.Label label9;
        private FennoRel.CLorvaDexTextBoxNumeric m_txtMinValue;
        private System.Windows.Forms.Label label8;
        private FennoRel.CTickerPlantComboBox m_cmbCompany;
        private System.Windows.Forms.Label label7;
        private FennoRel.CTickerPlantComboBox m_cmbSector;
        private System.Windows.Forms.Label label6;
        private FennoRel.CTickerPlantButton m_TPBDHousingButton;
        private System.Windows.Forms.Panel m_pnlSpecial;
        private FennoRel.CTickerPlantComboBox m_cmbSpecSlab;
        private System.Windows.Forms.Label label10;
        private FennoRel.CTickerPlantButton m_TPBDSpecialButton;
        private FennoRel.CTickerPlantComboBox m_cmbSpecBanks;
        private System.Windows.Forms.Label label12;
        private FennoRel.CTickerPlantComboBox m_cmbSpecSector;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        
        #endregion

        
        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because the timer wiring and SetGridProperties below
        /// use controls and fields that it creates.
        /// </summary>
        public CFrmBangladeshReport()
        {
            InitializeComponent();
            // 60000 milliseconds gives one tick per minute.
            m_objRefreshTimer.Interval = 60000;
            m_objRefreshTimer.Tick += new System.EventHandler(m_objRefreshTimer_Tick);
            // Created here so the column info already exists when the Load handler passes it to
            // InitializeListViewControlColumns.
            m_objColumnInfo = new CUIColumnInfo();

            SetGridProperties(m_dgvGridView, false);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Only the cross-currency report is refreshed on each tick. Any other selection makes the
        /// tick do nothing.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            // This is an exact, case-sensitive match on the combo's displayed text, so it must
            // stay identical to the item added in SetAttributes.
            if (m_TPComboBoxBangladeshReport.Text == "BDT Cross Currency")
            {
                // The handler is called directly with a null sender and null event args, so it
                // must not rely on either of them.
                m_TPComboBoxBangladeshReport_SelectedIndexChanged(null, null);
            }
        }
        /// <summary>
        /// This panel is opend with properties and values which are present in workspace.
        /// here we are getting the values which are present in the workspace file.
        /// </summary>
        public void SetAttributes()
        {
            // Any exception is logged with level 1 and swallowed. The steps after the failing line
            // are skipped, but the form keeps loading.
            try
            {
                this.Tag = "Bangladesh - Report ";

                // Cleared so the next data arrival counts as a fresh update.
                m_nLastUpdateTime = -1;
                // When workspace visual settings are present, the stored workspace copy is
                // applied. Otherwise settings are read by the form's Name and also saved as the
                // workspace copy, so both fields refer to the same object afterwards.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objIlightTPVisualStructure = m_objVisualSettingWorkSpace;
                    this.SetVisualSetting(objIlightTPVisualStructure);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    this.SetVisualSetting(m_objVisualSetting);
                }

                // Items are appended, so calling SetAttributes a second time would list every name
                // twice. The order matters because index 0 is the default report when no Symbol is
                // saved.
                m_TPComboBoxBangladeshReport.Items.Add("FX New York Close Rates");
                m_TPComboBoxBangladeshReport.Items.Add("Key Economic Indicator");
                m_TPComboBoxBangladeshReport.Items.Add("Repo Auction");
                m_TPComboBoxBangladeshReport.Items.Add("FX Reserves");
                m_TPComboBoxBangladeshReport.Items.Add("Money Supply (M2)");
                m_TPComboBoxBangladeshReport.Items.Add("T-Bill Auction");
                m_TPComboBoxBangladeshReport.Items.Add("Govt. Treasury Bond Auction");
                m_TPComboBoxBangladeshReport.Items.Add("Bank Bill Auction");
                m_TPComboBoxBangladeshReport.Items.Add("Manufacturing, Mining, Electricity");
                m_TPComboBoxBangladeshReport.Items.Add("Mfg Index");
                m_TPComboBoxBangladeshReport.Items.Add("International Investment Position");
                m_TPComboBoxBangladeshReport.Items.Add("External Debt");
                m_TPComboBoxBangladeshReport.Items.Add("Balance of Payments");
                m_TPComboBoxBangladeshReport.Items.Add("Consumer Price Index");
                m_TPComboBoxBangladeshReport.Items.Add("Housing loan rates");
                m_TPComboBoxBangladeshReport.Items.Add("Saving deposit rates");
                m_TPComboBoxBangladeshReport.Items.Add("Special notice deposit rates");
                m_TPComboBoxBangladeshReport.Items.Add("DIBOR");
                m_TPComboBoxBangladeshReport.Items.Add("Term deposit rates");
                m_TPComboBoxBangladeshReport.Items.Add("SDR");
                // This text must match the string checked in the refresh timer's tick handler.
                m_TPComboBoxBangladeshReport.Items.Add("BDT Cross Currency");
                m_TPComboBoxBangladeshReport.Items.Add("Treasury Bonds Outstanding");
                m_TPComboBoxBangladeshReport.Items.Add("T-bill Auction Calendar");
                m_TPComboBoxBangladeshReport.Items.Add("Bond Auction Calender");
                m_TPComboBoxBangladeshReport.Items.Add("SDRs per Currency Unit");
                m_TPComboBoxBangladeshReport.Items.Add("Key Indicators Comparision");
                m_TPComboBoxBangladeshReport.Items.Add("T-Bill/Bond Yields");
                m_TPComboBoxBangladeshReport.Items.Add("Bangladesh Bank Page");
                m_TPComboBoxBangladeshReport.Items.Add("Policy Rate - Repo");
                m_TPComboBoxBangladeshReport.Items.Add("Policy Rate - Reverse Repo");
                m_TPComboBoxBangladeshReport.Items.Add("Policy Rate - Call Money");

                // The context menu check marks are synced from the base-class visibility flags so
                // the menu reflects the restored state.
                this.ContextMenuStrip = this.m_ContextMenuStrip;
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // A saved Symbol (the report name from the workspace) selects the report by text.
                // With no saved name, the first report is chosen instead.
                if (Symbol != "" && Symbol != null)
                {
                    m_TPComboBoxBangladeshReport.Text = Symbol;           
                }
                else
                {
                    m_TPComboBoxBangladeshReport.SelectedIndex = 0;
                }

                // The label text and its menu check mark come from the base-class label fields.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "SetAttributes()", objExcep.Message, 1);
            }
        }

        /// <summary>
        /// This event is fired when the form is loaded.
        /// Applies the workspace attributes and sets up the grid columns.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CFrmBangladeshReport_Load(object sender, EventArgs e)
        {
            // Exceptions are logged and swallowed. If one occurs before the last step,
            // CheckWorkSpaceLoad is not cleared.
            try
            {
                // Marks that the form has loaded.
                m_bIsFormLoad = true;
                // Records the size the window opened with.
                m_objSavedWindowSize = this.Size;
                // SetAttributes runs only when the panel is not being restored from a workspace.
                // In a workspace restore, the attributes are expected to be set elsewhere.
                if (!CheckWorkSpaceLoad)
                {
                    this.SetAttributes();
                }
                else if (m_bMaximize)
                {
                    // In a maximized workspace restore, the restore size and location are taken
                    // from the defaults instead.
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                // The columns depend on the combo's current text. An empty combo at this point
                // would build columns for an empty report name.
                this.InitializeListViewControlColumns(m_TPComboBoxBangladeshReport.Text, "", m_objColumnInfo);
                // Applies the column profile just built to the grid, which is treated as a static
                // grid view.
                UpdateColumnProfileInGridViewForStaticGridView(m_objColumnInfo);
               
                // Cleared once loading finishes, so any later check sees this panel as no longer
                // in a workspace restore.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "CFrmBangladeshReport_Load()", objExcep.Message, 1);
            }
        }
       #endregion
    }
}
