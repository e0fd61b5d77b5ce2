/*
 * Shows a detail window for one instrument: header labels are filled by position from an
 * ArrayList, and a grid shows rows from a DataTable. The constructor builds the controls, applies
 * the base grid properties, stores its inputs and fills a four-column layout. The Load handler
 * then fills the labels, binds the table, builds the grid columns from that layout and applies
 * visual settings read under the form's Name. Load does all of this only when the segment id is 3;
 * otherwise the labels stay empty and the grid stays unbound. Exceptions in Load and in column
 * building are logged, not rethrown.
 */
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace DalvaRix
{
    public class CFrmDebtAndMoneyCorporateBondsDetail : frmUIBase
    {
        /// <summary>
        /// Used both as the form's Name and as the source name in error log entries, so it is also
        /// the key under which visual settings are read in Load.
        /// </summary>
        private const string TERMINAL__FILE_NAME = "CFrmDebtAndMoneyCorporateBondsDetail";

        /// <summary>
        /// Load fills the window only when this equals 3.
        /// </summary>
        int m_nSegmentId;
        /// <summary>
        /// Bound to the grid in Load only if it has at least one row.
        /// </summary>
        DataTable m_objDataTable;
        /// <summary>
        /// Read by index in Load: 0 title suffix, 1 scrip id, 2 face value, 3 rating, 4 coupon, 5
        /// maturity date, 6 ISIN, 7 LTP, 8 TTA; a shorter list leaves the trailing labels blank.
        /// </summary>
        ArrayList l_objArrLstDetails;
        /// <summary>
        /// Filled once by FillColumnInfo in the constructor and used by
        /// UpdateColumnProfileInGridView during Load.
        /// </summary>
        CUIColumnInfo m_objColumnInfo;

        private Panel m_PanelHeader;
        private Panel m_PanelGridView;
        private CTickerPlantLabel m_LabelScripID;
        private CTickerPlantLabel m_LabelScripIDValue;
        private CTickerPlantLabel m_LabelCouponValue;
        private CTickerPlantLabel m_LabelCoupon;
        private CTickerPlantLabel m_LabelMaturityDateValue;
        private CTickerPlantLabel m_LabelMaturityDate;
        private CTickerPlantLabel m_LabelFaceValueVal;
        private CTickerPlantLabel m_LabelFaceValue;
        private CTickerPlantLabel m_LabelISINNoValue;
        private CTickerPlantLabel m_LabelISINNo;
        private CTickerPlantLabel m_LabelRatingValue;
        private CTickerPlantLabel m_LabelRating;
        DataGridViewControl m_dgvGridView;
        private CTickerPlantLabel m_LTPVal;
        private CTickerPlantLabel m_LabelLTP;
        private CTickerPlantLabel m_LabelTTAVal;
        private CTickerPlantLabel m_LabelTTA;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header panel is docked to the top at 36 pixels and the grid panel fills the rest;
        /// value labels start at zero width and auto-size when Load sets their text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDebtAndMoneyCorporateBondsDetail));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelFaceValueVal = new FennoRel.CTickerPlantLabel();
            this.m_LabelFaceValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelTTAVal = new FennoRel.CTickerPlantLabel();
            this.m_LabelTTA = new FennoRel.CTickerPlantLabel();
            this.m_LTPVal = new FennoRel.CTickerPlantLabel();
            this.m_LabelLTP = new FennoRel.CTickerPlantLabel();
            this.m_LabelRatingValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelRating = new FennoRel.CTickerPlantLabel();
            this.m_LabelISINNoValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelISINNo = new FennoRel.CTickerPlantLabel();
            this.m_LabelMaturityDateValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelMaturityDate = new FennoRel.CTickerPlantLabel();
            this.m_LabelCouponValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelCoupon = new FennoRel.CTickerPlantLabel();
            this.m_LabelScripIDValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelScripID = new FennoRel.CTickerPlantLabel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LabelFaceValueVal);
            this.m_PanelHeader.Controls.Add(this.m_LabelFaceValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelTTAVal);
            this.m_PanelHeader.Controls.Add(this.m_LabelTTA);
            this.m_PanelHeader.Controls.Add(this.m_LTPVal);
            this.m_PanelHeader.Controls.Add(this.m_LabelLTP);
            this.m_PanelHeader.Controls.Add(this.m_LabelRatingValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelRating);
            this.m_PanelHeader.Controls.Add(this.m_LabelISINNoValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelISINNo);
            this.m_PanelHeader.Controls.Add(this.m_LabelMaturityDateValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelMaturityDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelCouponValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelCoupon);
            this.m_PanelHeader.Controls.Add(this.m_LabelScripIDValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelScripID);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(749, 36);
            this.m_PanelHeader.TabIndex = 0;
            // 
            // m_LabelFaceValueVal
            // 
            this.m_LabelFaceValueVal.AutoSize = true;
            this.m_LabelFaceValueVal.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelFaceValueVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFaceValueVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFaceValueVal.Location = new System.Drawing.Point(226, 21);
            this.m_LabelFaceValueVal.Name = "m_LabelFaceValueVal";
            this.m_LabelFaceValueVal.Size = new System.Drawing.Size(0, 13);
            this.m_LabelFaceValueVal.TabIndex = 8;
            // 
            // m_LabelFaceValue
            // 
            this.m_LabelFaceValue.AutoSize = true;
            this.m_LabelFaceValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelFaceValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFaceValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelFaceValue.Location = new System.Drawing.Point(157, 21);
            this.m_LabelFaceValue.Name = "m_LabelFaceValue";
            this.m_LabelFaceValue.Size = new System.Drawing.Size(73, 13);
            this.m_LabelFaceValue.TabIndex = 8;
            this.m_LabelFaceValue.Text = "Face Value :";
            // 
            // m_LabelTTAVal
            // 
            this.m_LabelTTAVal.AutoSize = true;
            this.m_LabelTTAVal.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTTAVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTTAVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTTAVal.Location = new System.Drawing.Point(649, 19);
            this.m_LabelTTAVal.Name = "m_LabelTTAVal";
            this.m_LabelTTAVal.Size = new System.Drawing.Size(0, 13);
            this.m_LabelTTAVal.TabIndex = 15;
            // 
            // m_LabelTTA
            // 
            this.m_LabelTTA.AutoSize = true;
            this.m_LabelTTA.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTTA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTTA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelTTA.Location = new System.Drawing.Point(618, 19);
            this.m_LabelTTA.Name = "m_LabelTTA";
            this.m_LabelTTA.Size = new System.Drawing.Size(35, 13);
            this.m_LabelTTA.TabIndex = 14;
            this.m_LabelTTA.Text = "TTA :";
            // 
            // m_LTPVal
            // 
            this.m_LTPVal.AutoSize = true;
            this.m_LTPVal.BackColor = System.Drawing.Color.Transparent;
            this.m_LTPVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LTPVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LTPVal.Location = new System.Drawing.Point(650, 3);
            this.m_LTPVal.Name = "m_LTPVal";
            this.m_LTPVal.Size = new System.Drawing.Size(0, 13);
            this.m_LTPVal.TabIndex = 13;
            // 
            // m_LabelLTP
            // 
            this.m_LabelLTP.AutoSize = true;
            this.m_LabelLTP.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLTP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLTP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelLTP.Location = new System.Drawing.Point(619, 3);
            this.m_LabelLTP.Name = "m_LabelLTP";
            this.m_LabelLTP.Size = new System.Drawing.Size(33, 13);
            this.m_LabelLTP.TabIndex = 12;
            this.m_LabelLTP.Text = "LTP :";
            // 
            // m_LabelRatingValue
            // 
            this.m_LabelRatingValue.AutoSize = true;
            this.m_LabelRatingValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRatingValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRatingValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRatingValue.Location = new System.Drawing.Point(391, 3);
            this.m_LabelRatingValue.Name = "m_LabelRatingValue";
            this.m_LabelRatingValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelRatingValue.TabIndex = 11;
            // 
            // m_LabelRating
            // 
            this.m_LabelRating.AutoSize = true;
            this.m_LabelRating.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRating.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRating.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelRating.Location = new System.Drawing.Point(343, 3);
            this.m_LabelRating.Name = "m_LabelRating";
            this.m_LabelRating.Size = new System.Drawing.Size(50, 13);
            this.m_LabelRating.TabIndex = 10;
            this.m_LabelRating.Text = "Rating :";
            // 
            // m_LabelISINNoValue
            // 
            this.m_LabelISINNoValue.AutoSize = true;
            this.m_LabelISINNoValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelISINNoValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelISINNoValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelISINNoValue.Location = new System.Drawing.Point(52, 23);
            this.m_LabelISINNoValue.Name = "m_LabelISINNoValue";
            this.m_LabelISINNoValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelISINNoValue.TabIndex = 9;
            // 
            // m_LabelISINNo
            // 
            this.m_LabelISINNo.AutoSize = true;
            this.m_LabelISINNo.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelISINNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelISINNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelISINNo.Location = new System.Drawing.Point(3, 23);
            this.m_LabelISINNo.Name = "m_LabelISINNo";
            this.m_LabelISINNo.Size = new System.Drawing.Size(54, 13);
            this.m_LabelISINNo.TabIndex = 8;
            this.m_LabelISINNo.Text = "ISIN No:";
            // 
            // m_LabelMaturityDateValue
            // 
            this.m_LabelMaturityDateValue.AutoSize = true;
            this.m_LabelMaturityDateValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelMaturityDateValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMaturityDateValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelMaturityDateValue.Location = new System.Drawing.Point(430, 21);
            this.m_LabelMaturityDateValue.Name = "m_LabelMaturityDateValue";
            this.m_LabelMaturityDateValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelMaturityDateValue.TabIndex = 5;
            // 
            // m_LabelMaturityDate
            // 
            this.m_LabelMaturityDate.AutoSize = true;
            this.m_LabelMaturityDate.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelMaturityDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMaturityDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelMaturityDate.Location = new System.Drawing.Point(343, 21);
            this.m_LabelMaturityDate.Name = "m_LabelMaturityDate";
            this.m_LabelMaturityDate.Size = new System.Drawing.Size(92, 13);
            this.m_LabelMaturityDate.TabIndex = 4;
            this.m_LabelMaturityDate.Text = "Maturity Date:";
            // 
            // m_LabelCouponValue
            // 
            this.m_LabelCouponValue.AutoSize = true;
            this.m_LabelCouponValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCouponValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelCouponValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCouponValue.Location = new System.Drawing.Point(234, 3);
            this.m_LabelCouponValue.Name = "m_LabelCouponValue";
            this.m_LabelCouponValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelCouponValue.TabIndex = 3;
            // 
            // m_LabelCoupon
            // 
            this.m_LabelCoupon.AutoSize = true;
            this.m_LabelCoupon.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCoupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelCoupon.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelCoupon.Location = new System.Drawing.Point(157, 3);
            this.m_LabelCoupon.Name = "m_LabelCoupon";
            this.m_LabelCoupon.Size = new System.Drawing.Size(78, 13);
            this.m_LabelCoupon.TabIndex = 2;
            this.m_LabelCoupon.Text = "Coupon(%) :";
            // 
            // m_LabelScripIDValue
            // 
            this.m_LabelScripIDValue.AutoSize = true;
            this.m_LabelScripIDValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelScripIDValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelScripIDValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelScripIDValue.Location = new System.Drawing.Point(54, 4);
            this.m_LabelScripIDValue.Name = "m_LabelScripIDValue";
            this.m_LabelScripIDValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelScripIDValue.TabIndex = 1;
            // 
            // m_LabelScripID
            // 
            this.m_LabelScripID.AutoSize = true;
            this.m_LabelScripID.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelScripID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelScripID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelScripID.Location = new System.Drawing.Point(3, 4);
            this.m_LabelScripID.Name = "m_LabelScripID";
            this.m_LabelScripID.Size = new System.Drawing.Size(54, 13);
            this.m_LabelScripID.TabIndex = 0;
            this.m_LabelScripID.Text = "ScripID :";
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 36);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(749, 210);
            this.m_PanelGridView.TabIndex = 1;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(749, 210);
            this.m_dgvGridView.TabIndex = 3;
            // 
            // CFrmDebtAndMoneyCorporateBondsDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 246);
            this.Controls.Add(this.m_PanelGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = TERMINAL__FILE_NAME;
            this.Text = "Corporate Bonds Detail";
            this.Load += new System.EventHandler(this.CFrmDebtAndMoneyCorporateBondsDetail_Load);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CFrmDebtAndMoneyCorporateBondsDetail(int f_nSegmentId, DataTable f_objDataTable, ArrayList f_objArrLstDetails)
        {
            // Must run first, because it creates m_dgvGridView, which the next line configures.
            InitializeComponent();
            base.SetGridProperties(m_dgvGridView, false);
            m_nSegmentId = f_nSegmentId;
            m_objDataTable = f_objDataTable;
            this.l_objArrLstDetails = f_objArrLstDetails;
            // FillColumnInfo writes into this object, so it must exist before that call; the
            // arguments are stored without null checks, and a null list or table surfaces in Load
            // as a logged exception.
            m_objColumnInfo = new CUIColumnInfo();
            FillColumnInfo();
        }


        private void CFrmDebtAndMoneyCorporateBondsDetail_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (m_nSegmentId == 3)
                {
                    // Each index is checked against Count, so a list of three items sets only the
                    // title, scrip id and face value.
                    if (l_objArrLstDetails.Count > 0)
                    {
                        // Tag keeps the composed title; with "X" at index 0 the caption becomes
                        // "Corporate Bonds Detail - X".
                        this.Tag = this.Text + " - " + l_objArrLstDetails[0].ToString();
                        this.Text = this.Tag.ToString();
                    }
                    if (l_objArrLstDetails.Count > 1)
                    {
                        m_LabelScripIDValue.Text = l_objArrLstDetails[1].ToString();
                    }
                    if (l_objArrLstDetails.Count > 2)
                    {
                        m_LabelFaceValueVal.Text = l_objArrLstDetails[2].ToString();
                    }
                    if (l_objArrLstDetails.Count > 3)
                    {
                        m_LabelRatingValue.Text = l_objArrLstDetails[3].ToString();
                    }
                    if (l_objArrLstDetails.Count > 4)
                    {
                        m_LabelCouponValue.Text = l_objArrLstDetails[4].ToString();
                    }
                    // Only the exact string "01JAN1980" is filtered out, leaving the maturity
                    // label blank; any other value is shown as given.
                    if (l_objArrLstDetails.Count > 5 && l_objArrLstDetails[5].ToString() != ("01JAN1980"))
                    {
                        m_LabelMaturityDateValue.Text = l_objArrLstDetails[5].ToString();
                    }
                    if (l_objArrLstDetails.Count > 6)
                    {
                        m_LabelISINNoValue.Text = l_objArrLstDetails[6].ToString();
                    }
                    if (l_objArrLstDetails.Count > 7)
                    {
                        m_LTPVal.Text = l_objArrLstDetails[7].ToString();
                    }
                    if (l_objArrLstDetails.Count > 8)
                    {
                        m_LabelTTAVal.Text = l_objArrLstDetails[8].ToString();
                    }

                    // An empty table is not bound, but the columns are still built below, so the
                    // grid shows headers with no rows.
                    if (m_objDataTable.Rows.Count > 0)
                    {
                        m_dgvGridView.DataSource = m_objDataTable;
                    }
                    // Runs after binding; the method clears any columns already present, so only
                    // the four laid-out columns remain.
                    UpdateColumnProfileInGridView(m_objColumnInfo);

                    m_objVisualSetting = new CVisualSettingStructure();
                    // Looks settings up by the form's Name, which InitializeComponent sets to
                    // TERMINAL__FILE_NAME.
                    ReadWebVisualSettings(base.Name, ref m_objVisualSetting);
                    SetVisualSetting(m_objVisualSetting);

                }
            }
            catch (System.Exception l_objException)
            {
                // Only the message is logged; the form still opens with whatever was set before
                // the failure.
                CErrorLog.WriteLog(TERMINAL__FILE_NAME, "CFrmDebtAndMoneyCorporateBondsDetail_Load()", l_objException.Message, (short)CErrorLogPriority.GATEWAY);
            }
        }

        /// <summary>
        /// Fills slots 0 to 3 of the attribute array. Each slot gets a key name, which also becomes
        /// the column's DataPropertyName and so must match a table column. It also gets a header
        /// text, alignment and width.
        /// </summary>
        private void FillColumnInfo()
        {
            int l_nCount = 0;

            // Names are kept as ASCII bytes and decoded back to strings when the columns are
            // built.
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_btName = System.Text.ASCIIEncoding.ASCII.GetBytes("nLastTradedDT");
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = 1122;
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = System.Text.ASCIIEncoding.ASCII.GetBytes("Trade Date");
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = l_nCount;
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = 170;
            l_nCount++;

            m_objColumnInfo.m_objColumnAttr[l_nCount].m_btName = System.Text.ASCIIEncoding.ASCII.GetBytes("nLTP");
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = 1194;
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = System.Text.ASCIIEncoding.ASCII.GetBytes("LastTradedPrice");
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE = l_nCount;
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = 120;
            l_nCount++;

            m_objColumnInfo.m_objColumnAttr[l_nCount].m_btName = System.Text.ASCIIEncoding.ASCII.GetBytes("nLTQ");
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = 1455;
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = System.Text.ASCIIEncoding.ASCII.GetBytes("LastTradedQuantity");
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_BID_QTY = l_nCount;
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = 130;
            l_nCount++;

            m_objColumnInfo.m_objColumnAttr[l_nCount].m_btName = System.Text.ASCIIEncoding.ASCII.GetBytes("nTradedVolume");
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = 1143;
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = System.Text.ASCIIEncoding.ASCII.GetBytes("TTA");
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_BID_QTY = l_nCount;
            m_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = 100;
            l_nCount++;

            // After four increments this is 4, the loop bound used when building the grid columns.
            m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nCount;
        }
        /// <summary>
        /// Clears the grid and turns off column auto-generation, so table fields outside the layout
        /// never appear. It then adds one column per selected slot, in slot order.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            try
            {
                for (int l_nCount = 0; l_nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCount++)
                {
                    m_dgvGridView.Columns.Add(System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName),
                        System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName));
                    // Each column is found again by its key name and bound to the table field of
                    // that same name.
                    m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DataPropertyName = System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName);
                    m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth;
                    m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
                    m_dgvGridView.Columns[System.Text.ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
                }
            }
            catch (System.Exception l_objException)
            {
                // A failure stops the loop, and any columns added before it remain.
                CErrorLog.WriteLog(TERMINAL__FILE_NAME, "UpdateColumnProfileInGridView()", l_objException.Message, (short)CErrorLogPriority.GATEWAY);
            }
        }

        /// <summary>
        /// Even rows and the empty grid background share the even color, while alternating rows use
        /// the odd color. Both row styles use the same foreground color.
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

            // A new font is built from the stored name, size and style on every call.
            System.Drawing.Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;

            // Header colors change only when the setting is non-empty; otherwise the grid's
            // current header colors stay.
            if (f_objVisualSettings.m_objColumnBackColor.IsEmpty == false)
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            if (f_objVisualSettings.m_objColumnForeColor.IsEmpty == false)
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
        }
    }
}
