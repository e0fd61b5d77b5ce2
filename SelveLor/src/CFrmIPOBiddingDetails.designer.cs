namespace SelveLor
{
    partial class CFrmIPOBiddingDetails
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmIPOBiddingDetails));
            this.m_TableLayoutPanelIPO = new System.Windows.Forms.TableLayoutPanel();
            this.m_LabelTotal = new FennoRel.CTickerPlantLabel();
            this.m_LabelReservedShare = new FennoRel.CTickerPlantLabel();
            this.m_LabelQualifiedInstBuyrForeignInstInvestor = new FennoRel.CTickerPlantLabel();
            this.m_LabelFIIs = new FennoRel.CTickerPlantLabel();
            this.m_LabelQualifiedInstBuyrOverSubscription = new FennoRel.CTickerPlantLabel();
            this.m_LabelQualifiedInstBuyrTotal = new FennoRel.CTickerPlantLabel();
            this.m_LabelQualifiedInstBuyrReservedShare = new FennoRel.CTickerPlantLabel();
            this.m_LabelTimesOverSubscribed = new FennoRel.CTickerPlantLabel();
            this.m_LabelNoofSharesBid = new FennoRel.CTickerPlantLabel();
            this.m_LabelNoofSharesReserved = new FennoRel.CTickerPlantLabel();
            this.m_LabelQIBs = new FennoRel.CTickerPlantLabel();
            this.m_LabelDomesticFinancialInstitutions = new FennoRel.CTickerPlantLabel();
            this.m_LabelQualifiedInstBuyrDomesticFinancialInst = new FennoRel.CTickerPlantLabel();
            this.m_LabelMutualFunds = new FennoRel.CTickerPlantLabel();
            this.m_LabelQualifiedInstBuyrMutualFund = new FennoRel.CTickerPlantLabel();
            this.m_LabelQIBsOthers = new FennoRel.CTickerPlantLabel();
            this.m_LabelQualifiedInstBuyrOther = new FennoRel.CTickerPlantLabel();
            this.m_LabelNIIs = new FennoRel.CTickerPlantLabel();
            this.m_LabelNonInstInvestrReservedShare = new FennoRel.CTickerPlantLabel();
            this.m_LabelNonInstInvestrTotal = new FennoRel.CTickerPlantLabel();
            this.m_LabelNonInstInvestrOverSubscription = new FennoRel.CTickerPlantLabel();
            this.m_LabelCorporates = new FennoRel.CTickerPlantLabel();
            this.m_LabelNonInstInvestrCorporates = new FennoRel.CTickerPlantLabel();
            this.m_LabelIndividualsOtherthanRII = new FennoRel.CTickerPlantLabel();
            this.m_LabelNonInstInvestrIndividuals = new FennoRel.CTickerPlantLabel();
            this.m_LabelNIIsOthers = new FennoRel.CTickerPlantLabel();
            this.m_LabelNonInstInvestrOther = new FennoRel.CTickerPlantLabel();
            this.m_LabelRetailIndividualInvestorsRIIs = new FennoRel.CTickerPlantLabel();
            this.m_LabelRetailIndividualInvestrReservedShare = new FennoRel.CTickerPlantLabel();
            this.m_LabelRetailIndividualInvestrTotal = new FennoRel.CTickerPlantLabel();
            this.m_LabelRetailIndividualInvestrOverSubscription = new FennoRel.CTickerPlantLabel();
            this.m_LabelRIICutOff = new FennoRel.CTickerPlantLabel();
            this.m_LabelRetailIndividualInvestrCutOff = new FennoRel.CTickerPlantLabel();
            this.m_LabelRIIPriceBids = new FennoRel.CTickerPlantLabel();
            this.m_LabelRetailIndividualInvestrPriceBids = new FennoRel.CTickerPlantLabel();
            this.m_LabelEmployeeReservation = new FennoRel.CTickerPlantLabel();
            this.m_LabelEmployeeReservationReservedShare = new FennoRel.CTickerPlantLabel();
            this.m_LabelEmployeeReservationTotal = new FennoRel.CTickerPlantLabel();
            this.m_LabelEmployeeReservationOverSubscription = new FennoRel.CTickerPlantLabel();
            this.m_LabelERCutOff = new FennoRel.CTickerPlantLabel();
            this.m_LabelERPriceBids = new FennoRel.CTickerPlantLabel();
            this.m_LabelEmployeeCutOffReservedShare = new FennoRel.CTickerPlantLabel();
            this.m_LabelEmployeeCutOffTotal = new FennoRel.CTickerPlantLabel();
            this.m_LabelEmployeeCutOffReservationOverSubscription = new FennoRel.CTickerPlantLabel();
            this.m_LabelPriceBidsReservedShare = new FennoRel.CTickerPlantLabel();
            this.m_LabelPriceBidsTotal = new FennoRel.CTickerPlantLabel();
            this.m_LabelPriceBidsReservationOverSubscription = new FennoRel.CTickerPlantLabel();
            this.m_LabelCategory = new FennoRel.CTickerPlantLabel();
            this.m_LabelSubscription = new FennoRel.CTickerPlantLabel();
            this.m_LabelTotalValue = new FennoRel.CTickerPlantLabel();
            this.m_TableLayoutPanelIPO.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelIPO
            // 
            this.m_TableLayoutPanelIPO.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelIPO.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.m_TableLayoutPanelIPO.ColumnCount = 4;
            this.m_TableLayoutPanelIPO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 194F));
            this.m_TableLayoutPanelIPO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.m_TableLayoutPanelIPO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.m_TableLayoutPanelIPO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelTotal, 0, 16);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelReservedShare, 1, 16);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelQualifiedInstBuyrForeignInstInvestor, 2, 2);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelFIIs, 0, 2);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelQualifiedInstBuyrOverSubscription, 3, 1);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelQualifiedInstBuyrTotal, 2, 1);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelQualifiedInstBuyrReservedShare, 1, 1);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelTimesOverSubscribed, 3, 0);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelNoofSharesBid, 2, 0);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelNoofSharesReserved, 1, 0);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelQIBs, 0, 1);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelDomesticFinancialInstitutions, 0, 3);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelQualifiedInstBuyrDomesticFinancialInst, 2, 3);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelMutualFunds, 0, 4);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelQualifiedInstBuyrMutualFund, 2, 4);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelQIBsOthers, 0, 5);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelQualifiedInstBuyrOther, 2, 5);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelNIIs, 0, 6);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelNonInstInvestrReservedShare, 1, 6);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelNonInstInvestrTotal, 2, 6);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelNonInstInvestrOverSubscription, 3, 6);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelCorporates, 0, 7);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelNonInstInvestrCorporates, 2, 7);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelIndividualsOtherthanRII, 0, 8);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelNonInstInvestrIndividuals, 2, 8);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelNIIsOthers, 0, 9);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelNonInstInvestrOther, 2, 9);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelRetailIndividualInvestorsRIIs, 0, 10);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelRetailIndividualInvestrReservedShare, 1, 10);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelRetailIndividualInvestrTotal, 2, 10);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelRetailIndividualInvestrOverSubscription, 3, 10);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelRIICutOff, 0, 11);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelRetailIndividualInvestrCutOff, 2, 11);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelRIIPriceBids, 0, 12);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelRetailIndividualInvestrPriceBids, 2, 12);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelEmployeeReservation, 0, 13);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelEmployeeReservationReservedShare, 1, 13);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelEmployeeReservationTotal, 2, 13);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelEmployeeReservationOverSubscription, 3, 13);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelERCutOff, 0, 14);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelERPriceBids, 0, 15);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelEmployeeCutOffReservedShare, 1, 14);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelEmployeeCutOffTotal, 2, 14);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelEmployeeCutOffReservationOverSubscription, 3, 14);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelPriceBidsReservedShare, 1, 15);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelPriceBidsTotal, 2, 15);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelPriceBidsReservationOverSubscription, 3, 15);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelCategory, 0, 0);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelSubscription, 3, 16);
            this.m_TableLayoutPanelIPO.Controls.Add(this.m_LabelTotalValue, 2, 16);
            this.m_TableLayoutPanelIPO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelIPO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TableLayoutPanelIPO.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelIPO.Name = "m_TableLayoutPanelIPO";
            this.m_TableLayoutPanelIPO.RowCount = 17;
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.m_TableLayoutPanelIPO.Size = new System.Drawing.Size(595, 305);
            this.m_TableLayoutPanelIPO.TabIndex = 0;
            // 
            // m_LabelTotal
            // 
            this.m_LabelTotal.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTotal.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTotal.Location = new System.Drawing.Point(5, 290);
            this.m_LabelTotal.Name = "m_LabelTotal";
            this.m_LabelTotal.Size = new System.Drawing.Size(188, 16);
            this.m_LabelTotal.TabIndex = 57;
            this.m_LabelTotal.Text = "Total";
            this.m_LabelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelReservedShare
            // 
            this.m_LabelReservedShare.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelReservedShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelReservedShare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelReservedShare.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelReservedShare.Location = new System.Drawing.Point(201, 290);
            this.m_LabelReservedShare.Name = "m_LabelReservedShare";
            this.m_LabelReservedShare.Size = new System.Drawing.Size(109, 16);
            this.m_LabelReservedShare.TabIndex = 49;
            this.m_LabelReservedShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelQualifiedInstBuyrForeignInstInvestor
            // 
            this.m_LabelQualifiedInstBuyrForeignInstInvestor.BackColor = System.Drawing.Color.White;
            this.m_LabelQualifiedInstBuyrForeignInstInvestor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelQualifiedInstBuyrForeignInstInvestor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelQualifiedInstBuyrForeignInstInvestor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelQualifiedInstBuyrForeignInstInvestor.Location = new System.Drawing.Point(318, 38);
            this.m_LabelQualifiedInstBuyrForeignInstInvestor.Name = "m_LabelQualifiedInstBuyrForeignInstInvestor";
            this.m_LabelQualifiedInstBuyrForeignInstInvestor.Size = new System.Drawing.Size(119, 16);
            this.m_LabelQualifiedInstBuyrForeignInstInvestor.TabIndex = 14;
            this.m_LabelQualifiedInstBuyrForeignInstInvestor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelFIIs
            // 
            this.m_LabelFIIs.BackColor = System.Drawing.Color.White;
            this.m_LabelFIIs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelFIIs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFIIs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFIIs.Location = new System.Drawing.Point(5, 38);
            this.m_LabelFIIs.Name = "m_LabelFIIs";
            this.m_LabelFIIs.Size = new System.Drawing.Size(188, 16);
            this.m_LabelFIIs.TabIndex = 12;
            this.m_LabelFIIs.Text = "Financial Institutional Investors(FIIs)";
            // 
            // m_LabelQualifiedInstBuyrOverSubscription
            // 
            this.m_LabelQualifiedInstBuyrOverSubscription.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelQualifiedInstBuyrOverSubscription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelQualifiedInstBuyrOverSubscription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelQualifiedInstBuyrOverSubscription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelQualifiedInstBuyrOverSubscription.Location = new System.Drawing.Point(445, 20);
            this.m_LabelQualifiedInstBuyrOverSubscription.Name = "m_LabelQualifiedInstBuyrOverSubscription";
            this.m_LabelQualifiedInstBuyrOverSubscription.Size = new System.Drawing.Size(147, 16);
            this.m_LabelQualifiedInstBuyrOverSubscription.TabIndex = 11;
            this.m_LabelQualifiedInstBuyrOverSubscription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelQualifiedInstBuyrTotal
            // 
            this.m_LabelQualifiedInstBuyrTotal.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelQualifiedInstBuyrTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelQualifiedInstBuyrTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelQualifiedInstBuyrTotal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelQualifiedInstBuyrTotal.Location = new System.Drawing.Point(318, 20);
            this.m_LabelQualifiedInstBuyrTotal.Name = "m_LabelQualifiedInstBuyrTotal";
            this.m_LabelQualifiedInstBuyrTotal.Size = new System.Drawing.Size(119, 16);
            this.m_LabelQualifiedInstBuyrTotal.TabIndex = 10;
            this.m_LabelQualifiedInstBuyrTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelQualifiedInstBuyrReservedShare
            // 
            this.m_LabelQualifiedInstBuyrReservedShare.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_LabelQualifiedInstBuyrReservedShare.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelQualifiedInstBuyrReservedShare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelQualifiedInstBuyrReservedShare.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelQualifiedInstBuyrReservedShare.Location = new System.Drawing.Point(201, 20);
            this.m_LabelQualifiedInstBuyrReservedShare.Name = "m_LabelQualifiedInstBuyrReservedShare";
            this.m_LabelQualifiedInstBuyrReservedShare.Size = new System.Drawing.Size(109, 16);
            this.m_LabelQualifiedInstBuyrReservedShare.TabIndex = 9;
            this.m_LabelQualifiedInstBuyrReservedShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelTimesOverSubscribed
            // 
            this.m_LabelTimesOverSubscribed.BackColor = System.Drawing.Color.AliceBlue;
            this.m_LabelTimesOverSubscribed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LabelTimesOverSubscribed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTimesOverSubscribed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTimesOverSubscribed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTimesOverSubscribed.ForeColor = System.Drawing.Color.Maroon;
            this.m_LabelTimesOverSubscribed.Location = new System.Drawing.Point(445, 2);
            this.m_LabelTimesOverSubscribed.Name = "m_LabelTimesOverSubscribed";
            this.m_LabelTimesOverSubscribed.Size = new System.Drawing.Size(147, 16);
            this.m_LabelTimesOverSubscribed.TabIndex = 6;
            this.m_LabelTimesOverSubscribed.Text = "Times OverSubscribed";
            this.m_LabelTimesOverSubscribed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_LabelNoofSharesBid
            // 
            this.m_LabelNoofSharesBid.BackColor = System.Drawing.Color.AliceBlue;
            this.m_LabelNoofSharesBid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LabelNoofSharesBid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelNoofSharesBid.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_LabelNoofSharesBid.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNoofSharesBid.ForeColor = System.Drawing.Color.Maroon;
            this.m_LabelNoofSharesBid.Location = new System.Drawing.Point(318, 2);
            this.m_LabelNoofSharesBid.Name = "m_LabelNoofSharesBid";
            this.m_LabelNoofSharesBid.Size = new System.Drawing.Size(119, 16);
            this.m_LabelNoofSharesBid.TabIndex = 5;
            this.m_LabelNoofSharesBid.Text = "No. of Shares Bid";
            this.m_LabelNoofSharesBid.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_LabelNoofSharesReserved
            // 
            this.m_LabelNoofSharesReserved.BackColor = System.Drawing.Color.AliceBlue;
            this.m_LabelNoofSharesReserved.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LabelNoofSharesReserved.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelNoofSharesReserved.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_LabelNoofSharesReserved.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNoofSharesReserved.ForeColor = System.Drawing.Color.Maroon;
            this.m_LabelNoofSharesReserved.Location = new System.Drawing.Point(201, 2);
            this.m_LabelNoofSharesReserved.Name = "m_LabelNoofSharesReserved";
            this.m_LabelNoofSharesReserved.Size = new System.Drawing.Size(109, 16);
            this.m_LabelNoofSharesReserved.TabIndex = 4;
            this.m_LabelNoofSharesReserved.Text = "No. of Shares Reserved";
            this.m_LabelNoofSharesReserved.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_LabelQIBs
            // 
            this.m_LabelQIBs.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelQIBs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelQIBs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelQIBs.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelQIBs.Location = new System.Drawing.Point(5, 20);
            this.m_LabelQIBs.Name = "m_LabelQIBs";
            this.m_LabelQIBs.Size = new System.Drawing.Size(188, 16);
            this.m_LabelQIBs.TabIndex = 8;
            this.m_LabelQIBs.Text = "Qualified Institutional Buyers(QIBs)";
            // 
            // m_LabelDomesticFinancialInstitutions
            // 
            this.m_LabelDomesticFinancialInstitutions.BackColor = System.Drawing.Color.White;
            this.m_LabelDomesticFinancialInstitutions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelDomesticFinancialInstitutions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDomesticFinancialInstitutions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDomesticFinancialInstitutions.Location = new System.Drawing.Point(5, 56);
            this.m_LabelDomesticFinancialInstitutions.Name = "m_LabelDomesticFinancialInstitutions";
            this.m_LabelDomesticFinancialInstitutions.Size = new System.Drawing.Size(188, 16);
            this.m_LabelDomesticFinancialInstitutions.TabIndex = 15;
            this.m_LabelDomesticFinancialInstitutions.Text = "Domestic Financial Institutions";
            // 
            // m_LabelQualifiedInstBuyrDomesticFinancialInst
            // 
            this.m_LabelQualifiedInstBuyrDomesticFinancialInst.BackColor = System.Drawing.Color.White;
            this.m_LabelQualifiedInstBuyrDomesticFinancialInst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelQualifiedInstBuyrDomesticFinancialInst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelQualifiedInstBuyrDomesticFinancialInst.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelQualifiedInstBuyrDomesticFinancialInst.Location = new System.Drawing.Point(318, 56);
            this.m_LabelQualifiedInstBuyrDomesticFinancialInst.Name = "m_LabelQualifiedInstBuyrDomesticFinancialInst";
            this.m_LabelQualifiedInstBuyrDomesticFinancialInst.Size = new System.Drawing.Size(119, 16);
            this.m_LabelQualifiedInstBuyrDomesticFinancialInst.TabIndex = 17;
            this.m_LabelQualifiedInstBuyrDomesticFinancialInst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelMutualFunds
            // 
            this.m_LabelMutualFunds.BackColor = System.Drawing.Color.White;
            this.m_LabelMutualFunds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelMutualFunds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMutualFunds.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelMutualFunds.Location = new System.Drawing.Point(5, 74);
            this.m_LabelMutualFunds.Name = "m_LabelMutualFunds";
            this.m_LabelMutualFunds.Size = new System.Drawing.Size(188, 16);
            this.m_LabelMutualFunds.TabIndex = 18;
            this.m_LabelMutualFunds.Text = "Mutual Funds";
            this.m_LabelMutualFunds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelQualifiedInstBuyrMutualFund
            // 
            this.m_LabelQualifiedInstBuyrMutualFund.BackColor = System.Drawing.Color.White;
            this.m_LabelQualifiedInstBuyrMutualFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelQualifiedInstBuyrMutualFund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelQualifiedInstBuyrMutualFund.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelQualifiedInstBuyrMutualFund.Location = new System.Drawing.Point(318, 74);
            this.m_LabelQualifiedInstBuyrMutualFund.Name = "m_LabelQualifiedInstBuyrMutualFund";
            this.m_LabelQualifiedInstBuyrMutualFund.Size = new System.Drawing.Size(119, 16);
            this.m_LabelQualifiedInstBuyrMutualFund.TabIndex = 19;
            this.m_LabelQualifiedInstBuyrMutualFund.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelQIBsOthers
            // 
            this.m_LabelQIBsOthers.BackColor = System.Drawing.Color.White;
            this.m_LabelQIBsOthers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelQIBsOthers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelQIBsOthers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelQIBsOthers.Location = new System.Drawing.Point(5, 92);
            this.m_LabelQIBsOthers.Name = "m_LabelQIBsOthers";
            this.m_LabelQIBsOthers.Size = new System.Drawing.Size(188, 16);
            this.m_LabelQIBsOthers.TabIndex = 20;
            this.m_LabelQIBsOthers.Text = "Others";
            this.m_LabelQIBsOthers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelQualifiedInstBuyrOther
            // 
            this.m_LabelQualifiedInstBuyrOther.BackColor = System.Drawing.Color.White;
            this.m_LabelQualifiedInstBuyrOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelQualifiedInstBuyrOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelQualifiedInstBuyrOther.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelQualifiedInstBuyrOther.Location = new System.Drawing.Point(318, 92);
            this.m_LabelQualifiedInstBuyrOther.Name = "m_LabelQualifiedInstBuyrOther";
            this.m_LabelQualifiedInstBuyrOther.Size = new System.Drawing.Size(119, 16);
            this.m_LabelQualifiedInstBuyrOther.TabIndex = 21;
            this.m_LabelQualifiedInstBuyrOther.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelNIIs
            // 
            this.m_LabelNIIs.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelNIIs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelNIIs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNIIs.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNIIs.Location = new System.Drawing.Point(5, 110);
            this.m_LabelNIIs.Name = "m_LabelNIIs";
            this.m_LabelNIIs.Size = new System.Drawing.Size(188, 16);
            this.m_LabelNIIs.TabIndex = 22;
            this.m_LabelNIIs.Text = "Non Institutional Investors(NIIs)";
            this.m_LabelNIIs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelNonInstInvestrReservedShare
            // 
            this.m_LabelNonInstInvestrReservedShare.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelNonInstInvestrReservedShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelNonInstInvestrReservedShare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNonInstInvestrReservedShare.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNonInstInvestrReservedShare.Location = new System.Drawing.Point(201, 110);
            this.m_LabelNonInstInvestrReservedShare.Name = "m_LabelNonInstInvestrReservedShare";
            this.m_LabelNonInstInvestrReservedShare.Size = new System.Drawing.Size(109, 16);
            this.m_LabelNonInstInvestrReservedShare.TabIndex = 23;
            this.m_LabelNonInstInvestrReservedShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelNonInstInvestrTotal
            // 
            this.m_LabelNonInstInvestrTotal.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelNonInstInvestrTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelNonInstInvestrTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNonInstInvestrTotal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNonInstInvestrTotal.Location = new System.Drawing.Point(318, 110);
            this.m_LabelNonInstInvestrTotal.Name = "m_LabelNonInstInvestrTotal";
            this.m_LabelNonInstInvestrTotal.Size = new System.Drawing.Size(119, 16);
            this.m_LabelNonInstInvestrTotal.TabIndex = 24;
            this.m_LabelNonInstInvestrTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelNonInstInvestrOverSubscription
            // 
            this.m_LabelNonInstInvestrOverSubscription.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelNonInstInvestrOverSubscription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelNonInstInvestrOverSubscription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNonInstInvestrOverSubscription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNonInstInvestrOverSubscription.Location = new System.Drawing.Point(445, 110);
            this.m_LabelNonInstInvestrOverSubscription.Name = "m_LabelNonInstInvestrOverSubscription";
            this.m_LabelNonInstInvestrOverSubscription.Size = new System.Drawing.Size(147, 16);
            this.m_LabelNonInstInvestrOverSubscription.TabIndex = 25;
            this.m_LabelNonInstInvestrOverSubscription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelCorporates
            // 
            this.m_LabelCorporates.BackColor = System.Drawing.Color.White;
            this.m_LabelCorporates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCorporates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelCorporates.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCorporates.Location = new System.Drawing.Point(5, 128);
            this.m_LabelCorporates.Name = "m_LabelCorporates";
            this.m_LabelCorporates.Size = new System.Drawing.Size(188, 16);
            this.m_LabelCorporates.TabIndex = 26;
            this.m_LabelCorporates.Text = "Corporates";
            this.m_LabelCorporates.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelNonInstInvestrCorporates
            // 
            this.m_LabelNonInstInvestrCorporates.BackColor = System.Drawing.Color.White;
            this.m_LabelNonInstInvestrCorporates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelNonInstInvestrCorporates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNonInstInvestrCorporates.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNonInstInvestrCorporates.Location = new System.Drawing.Point(318, 128);
            this.m_LabelNonInstInvestrCorporates.Name = "m_LabelNonInstInvestrCorporates";
            this.m_LabelNonInstInvestrCorporates.Size = new System.Drawing.Size(119, 16);
            this.m_LabelNonInstInvestrCorporates.TabIndex = 27;
            this.m_LabelNonInstInvestrCorporates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelIndividualsOtherthanRII
            // 
            this.m_LabelIndividualsOtherthanRII.BackColor = System.Drawing.Color.White;
            this.m_LabelIndividualsOtherthanRII.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelIndividualsOtherthanRII.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelIndividualsOtherthanRII.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIndividualsOtherthanRII.Location = new System.Drawing.Point(5, 146);
            this.m_LabelIndividualsOtherthanRII.Name = "m_LabelIndividualsOtherthanRII";
            this.m_LabelIndividualsOtherthanRII.Size = new System.Drawing.Size(188, 16);
            this.m_LabelIndividualsOtherthanRII.TabIndex = 28;
            this.m_LabelIndividualsOtherthanRII.Text = "Individuals(Other than RIIs)";
            // 
            // m_LabelNonInstInvestrIndividuals
            // 
            this.m_LabelNonInstInvestrIndividuals.BackColor = System.Drawing.Color.White;
            this.m_LabelNonInstInvestrIndividuals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelNonInstInvestrIndividuals.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNonInstInvestrIndividuals.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNonInstInvestrIndividuals.Location = new System.Drawing.Point(318, 146);
            this.m_LabelNonInstInvestrIndividuals.Name = "m_LabelNonInstInvestrIndividuals";
            this.m_LabelNonInstInvestrIndividuals.Size = new System.Drawing.Size(119, 16);
            this.m_LabelNonInstInvestrIndividuals.TabIndex = 29;
            this.m_LabelNonInstInvestrIndividuals.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelNIIsOthers
            // 
            this.m_LabelNIIsOthers.BackColor = System.Drawing.Color.White;
            this.m_LabelNIIsOthers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelNIIsOthers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNIIsOthers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNIIsOthers.Location = new System.Drawing.Point(5, 164);
            this.m_LabelNIIsOthers.Name = "m_LabelNIIsOthers";
            this.m_LabelNIIsOthers.Size = new System.Drawing.Size(188, 16);
            this.m_LabelNIIsOthers.TabIndex = 30;
            this.m_LabelNIIsOthers.Text = "Others";
            this.m_LabelNIIsOthers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelNonInstInvestrOther
            // 
            this.m_LabelNonInstInvestrOther.BackColor = System.Drawing.Color.White;
            this.m_LabelNonInstInvestrOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelNonInstInvestrOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNonInstInvestrOther.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNonInstInvestrOther.Location = new System.Drawing.Point(318, 164);
            this.m_LabelNonInstInvestrOther.Name = "m_LabelNonInstInvestrOther";
            this.m_LabelNonInstInvestrOther.Size = new System.Drawing.Size(119, 16);
            this.m_LabelNonInstInvestrOther.TabIndex = 31;
            this.m_LabelNonInstInvestrOther.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelRetailIndividualInvestorsRIIs
            // 
            this.m_LabelRetailIndividualInvestorsRIIs.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRetailIndividualInvestorsRIIs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRetailIndividualInvestorsRIIs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRetailIndividualInvestorsRIIs.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRetailIndividualInvestorsRIIs.Location = new System.Drawing.Point(5, 182);
            this.m_LabelRetailIndividualInvestorsRIIs.Name = "m_LabelRetailIndividualInvestorsRIIs";
            this.m_LabelRetailIndividualInvestorsRIIs.Size = new System.Drawing.Size(188, 16);
            this.m_LabelRetailIndividualInvestorsRIIs.TabIndex = 32;
            this.m_LabelRetailIndividualInvestorsRIIs.Text = "Retail Individual Investors(RIIs)";
            this.m_LabelRetailIndividualInvestorsRIIs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelRetailIndividualInvestrReservedShare
            // 
            this.m_LabelRetailIndividualInvestrReservedShare.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRetailIndividualInvestrReservedShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRetailIndividualInvestrReservedShare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRetailIndividualInvestrReservedShare.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRetailIndividualInvestrReservedShare.Location = new System.Drawing.Point(201, 182);
            this.m_LabelRetailIndividualInvestrReservedShare.Name = "m_LabelRetailIndividualInvestrReservedShare";
            this.m_LabelRetailIndividualInvestrReservedShare.Size = new System.Drawing.Size(109, 16);
            this.m_LabelRetailIndividualInvestrReservedShare.TabIndex = 33;
            this.m_LabelRetailIndividualInvestrReservedShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelRetailIndividualInvestrTotal
            // 
            this.m_LabelRetailIndividualInvestrTotal.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRetailIndividualInvestrTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRetailIndividualInvestrTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRetailIndividualInvestrTotal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRetailIndividualInvestrTotal.Location = new System.Drawing.Point(318, 182);
            this.m_LabelRetailIndividualInvestrTotal.Name = "m_LabelRetailIndividualInvestrTotal";
            this.m_LabelRetailIndividualInvestrTotal.Size = new System.Drawing.Size(119, 16);
            this.m_LabelRetailIndividualInvestrTotal.TabIndex = 34;
            this.m_LabelRetailIndividualInvestrTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelRetailIndividualInvestrOverSubscription
            // 
            this.m_LabelRetailIndividualInvestrOverSubscription.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRetailIndividualInvestrOverSubscription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRetailIndividualInvestrOverSubscription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRetailIndividualInvestrOverSubscription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRetailIndividualInvestrOverSubscription.Location = new System.Drawing.Point(445, 182);
            this.m_LabelRetailIndividualInvestrOverSubscription.Name = "m_LabelRetailIndividualInvestrOverSubscription";
            this.m_LabelRetailIndividualInvestrOverSubscription.Size = new System.Drawing.Size(147, 16);
            this.m_LabelRetailIndividualInvestrOverSubscription.TabIndex = 35;
            this.m_LabelRetailIndividualInvestrOverSubscription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelRIICutOff
            // 
            this.m_LabelRIICutOff.BackColor = System.Drawing.Color.White;
            this.m_LabelRIICutOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRIICutOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRIICutOff.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRIICutOff.Location = new System.Drawing.Point(5, 200);
            this.m_LabelRIICutOff.Name = "m_LabelRIICutOff";
            this.m_LabelRIICutOff.Size = new System.Drawing.Size(188, 16);
            this.m_LabelRIICutOff.TabIndex = 36;
            this.m_LabelRIICutOff.Text = "Cut Off";
            this.m_LabelRIICutOff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelRetailIndividualInvestrCutOff
            // 
            this.m_LabelRetailIndividualInvestrCutOff.BackColor = System.Drawing.Color.White;
            this.m_LabelRetailIndividualInvestrCutOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRetailIndividualInvestrCutOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRetailIndividualInvestrCutOff.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRetailIndividualInvestrCutOff.Location = new System.Drawing.Point(318, 200);
            this.m_LabelRetailIndividualInvestrCutOff.Name = "m_LabelRetailIndividualInvestrCutOff";
            this.m_LabelRetailIndividualInvestrCutOff.Size = new System.Drawing.Size(119, 16);
            this.m_LabelRetailIndividualInvestrCutOff.TabIndex = 37;
            this.m_LabelRetailIndividualInvestrCutOff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelRIIPriceBids
            // 
            this.m_LabelRIIPriceBids.BackColor = System.Drawing.Color.White;
            this.m_LabelRIIPriceBids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRIIPriceBids.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRIIPriceBids.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRIIPriceBids.Location = new System.Drawing.Point(5, 218);
            this.m_LabelRIIPriceBids.Name = "m_LabelRIIPriceBids";
            this.m_LabelRIIPriceBids.Size = new System.Drawing.Size(188, 16);
            this.m_LabelRIIPriceBids.TabIndex = 38;
            this.m_LabelRIIPriceBids.Text = "Price Bids";
            this.m_LabelRIIPriceBids.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelRetailIndividualInvestrPriceBids
            // 
            this.m_LabelRetailIndividualInvestrPriceBids.BackColor = System.Drawing.Color.White;
            this.m_LabelRetailIndividualInvestrPriceBids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRetailIndividualInvestrPriceBids.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRetailIndividualInvestrPriceBids.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRetailIndividualInvestrPriceBids.Location = new System.Drawing.Point(318, 218);
            this.m_LabelRetailIndividualInvestrPriceBids.Name = "m_LabelRetailIndividualInvestrPriceBids";
            this.m_LabelRetailIndividualInvestrPriceBids.Size = new System.Drawing.Size(119, 16);
            this.m_LabelRetailIndividualInvestrPriceBids.TabIndex = 39;
            this.m_LabelRetailIndividualInvestrPriceBids.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelEmployeeReservation
            // 
            this.m_LabelEmployeeReservation.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelEmployeeReservation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelEmployeeReservation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelEmployeeReservation.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelEmployeeReservation.Location = new System.Drawing.Point(5, 236);
            this.m_LabelEmployeeReservation.Name = "m_LabelEmployeeReservation";
            this.m_LabelEmployeeReservation.Size = new System.Drawing.Size(188, 16);
            this.m_LabelEmployeeReservation.TabIndex = 40;
            this.m_LabelEmployeeReservation.Text = "Employee Reservation";
            this.m_LabelEmployeeReservation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelEmployeeReservationReservedShare
            // 
            this.m_LabelEmployeeReservationReservedShare.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelEmployeeReservationReservedShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelEmployeeReservationReservedShare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelEmployeeReservationReservedShare.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelEmployeeReservationReservedShare.Location = new System.Drawing.Point(201, 236);
            this.m_LabelEmployeeReservationReservedShare.Name = "m_LabelEmployeeReservationReservedShare";
            this.m_LabelEmployeeReservationReservedShare.Size = new System.Drawing.Size(109, 16);
            this.m_LabelEmployeeReservationReservedShare.TabIndex = 41;
            this.m_LabelEmployeeReservationReservedShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelEmployeeReservationTotal
            // 
            this.m_LabelEmployeeReservationTotal.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelEmployeeReservationTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelEmployeeReservationTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelEmployeeReservationTotal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelEmployeeReservationTotal.Location = new System.Drawing.Point(318, 236);
            this.m_LabelEmployeeReservationTotal.Name = "m_LabelEmployeeReservationTotal";
            this.m_LabelEmployeeReservationTotal.Size = new System.Drawing.Size(119, 16);
            this.m_LabelEmployeeReservationTotal.TabIndex = 42;
            this.m_LabelEmployeeReservationTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelEmployeeReservationOverSubscription
            // 
            this.m_LabelEmployeeReservationOverSubscription.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelEmployeeReservationOverSubscription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelEmployeeReservationOverSubscription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelEmployeeReservationOverSubscription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelEmployeeReservationOverSubscription.Location = new System.Drawing.Point(445, 236);
            this.m_LabelEmployeeReservationOverSubscription.Name = "m_LabelEmployeeReservationOverSubscription";
            this.m_LabelEmployeeReservationOverSubscription.Size = new System.Drawing.Size(147, 16);
            this.m_LabelEmployeeReservationOverSubscription.TabIndex = 43;
            this.m_LabelEmployeeReservationOverSubscription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelERCutOff
            // 
            this.m_LabelERCutOff.BackColor = System.Drawing.Color.White;
            this.m_LabelERCutOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelERCutOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelERCutOff.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelERCutOff.Location = new System.Drawing.Point(5, 254);
            this.m_LabelERCutOff.Name = "m_LabelERCutOff";
            this.m_LabelERCutOff.Size = new System.Drawing.Size(188, 16);
            this.m_LabelERCutOff.TabIndex = 44;
            this.m_LabelERCutOff.Text = "Cut Off";
            this.m_LabelERCutOff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelERPriceBids
            // 
            this.m_LabelERPriceBids.BackColor = System.Drawing.Color.White;
            this.m_LabelERPriceBids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelERPriceBids.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelERPriceBids.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelERPriceBids.Location = new System.Drawing.Point(5, 272);
            this.m_LabelERPriceBids.Name = "m_LabelERPriceBids";
            this.m_LabelERPriceBids.Size = new System.Drawing.Size(188, 16);
            this.m_LabelERPriceBids.TabIndex = 45;
            this.m_LabelERPriceBids.Text = "Price Bids";
            this.m_LabelERPriceBids.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelEmployeeCutOffReservedShare
            // 
            this.m_LabelEmployeeCutOffReservedShare.BackColor = System.Drawing.Color.White;
            this.m_LabelEmployeeCutOffReservedShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelEmployeeCutOffReservedShare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelEmployeeCutOffReservedShare.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelEmployeeCutOffReservedShare.Location = new System.Drawing.Point(201, 254);
            this.m_LabelEmployeeCutOffReservedShare.Name = "m_LabelEmployeeCutOffReservedShare";
            this.m_LabelEmployeeCutOffReservedShare.Size = new System.Drawing.Size(109, 16);
            this.m_LabelEmployeeCutOffReservedShare.TabIndex = 51;
            this.m_LabelEmployeeCutOffReservedShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelEmployeeCutOffTotal
            // 
            this.m_LabelEmployeeCutOffTotal.BackColor = System.Drawing.Color.White;
            this.m_LabelEmployeeCutOffTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelEmployeeCutOffTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelEmployeeCutOffTotal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelEmployeeCutOffTotal.Location = new System.Drawing.Point(318, 254);
            this.m_LabelEmployeeCutOffTotal.Name = "m_LabelEmployeeCutOffTotal";
            this.m_LabelEmployeeCutOffTotal.Size = new System.Drawing.Size(119, 16);
            this.m_LabelEmployeeCutOffTotal.TabIndex = 52;
            this.m_LabelEmployeeCutOffTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelEmployeeCutOffReservationOverSubscription
            // 
            this.m_LabelEmployeeCutOffReservationOverSubscription.BackColor = System.Drawing.Color.White;
            this.m_LabelEmployeeCutOffReservationOverSubscription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelEmployeeCutOffReservationOverSubscription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelEmployeeCutOffReservationOverSubscription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelEmployeeCutOffReservationOverSubscription.Location = new System.Drawing.Point(445, 254);
            this.m_LabelEmployeeCutOffReservationOverSubscription.Name = "m_LabelEmployeeCutOffReservationOverSubscription";
            this.m_LabelEmployeeCutOffReservationOverSubscription.Size = new System.Drawing.Size(147, 16);
            this.m_LabelEmployeeCutOffReservationOverSubscription.TabIndex = 53;
            this.m_LabelEmployeeCutOffReservationOverSubscription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelPriceBidsReservedShare
            // 
            this.m_LabelPriceBidsReservedShare.BackColor = System.Drawing.Color.White;
            this.m_LabelPriceBidsReservedShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelPriceBidsReservedShare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPriceBidsReservedShare.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPriceBidsReservedShare.Location = new System.Drawing.Point(201, 272);
            this.m_LabelPriceBidsReservedShare.Name = "m_LabelPriceBidsReservedShare";
            this.m_LabelPriceBidsReservedShare.Size = new System.Drawing.Size(109, 16);
            this.m_LabelPriceBidsReservedShare.TabIndex = 54;
            this.m_LabelPriceBidsReservedShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelPriceBidsTotal
            // 
            this.m_LabelPriceBidsTotal.BackColor = System.Drawing.Color.White;
            this.m_LabelPriceBidsTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelPriceBidsTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPriceBidsTotal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPriceBidsTotal.Location = new System.Drawing.Point(318, 272);
            this.m_LabelPriceBidsTotal.Name = "m_LabelPriceBidsTotal";
            this.m_LabelPriceBidsTotal.Size = new System.Drawing.Size(119, 16);
            this.m_LabelPriceBidsTotal.TabIndex = 55;
            this.m_LabelPriceBidsTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelPriceBidsReservationOverSubscription
            // 
            this.m_LabelPriceBidsReservationOverSubscription.BackColor = System.Drawing.Color.White;
            this.m_LabelPriceBidsReservationOverSubscription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelPriceBidsReservationOverSubscription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPriceBidsReservationOverSubscription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPriceBidsReservationOverSubscription.Location = new System.Drawing.Point(445, 272);
            this.m_LabelPriceBidsReservationOverSubscription.Name = "m_LabelPriceBidsReservationOverSubscription";
            this.m_LabelPriceBidsReservationOverSubscription.Size = new System.Drawing.Size(147, 16);
            this.m_LabelPriceBidsReservationOverSubscription.TabIndex = 56;
            this.m_LabelPriceBidsReservationOverSubscription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelCategory
            // 
            this.m_LabelCategory.BackColor = System.Drawing.Color.AliceBlue;
            this.m_LabelCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LabelCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCategory.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_LabelCategory.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCategory.ForeColor = System.Drawing.Color.Maroon;
            this.m_LabelCategory.Location = new System.Drawing.Point(5, 2);
            this.m_LabelCategory.Name = "m_LabelCategory";
            this.m_LabelCategory.Size = new System.Drawing.Size(188, 16);
            this.m_LabelCategory.TabIndex = 1;
            this.m_LabelCategory.Text = "Category";
            this.m_LabelCategory.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_LabelSubscription
            // 
            this.m_LabelSubscription.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSubscription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelSubscription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSubscription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSubscription.Location = new System.Drawing.Point(445, 290);
            this.m_LabelSubscription.Name = "m_LabelSubscription";
            this.m_LabelSubscription.Size = new System.Drawing.Size(147, 16);
            this.m_LabelSubscription.TabIndex = 47;
            this.m_LabelSubscription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelTotalValue
            // 
            this.m_LabelTotalValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTotalValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTotalValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTotalValue.Location = new System.Drawing.Point(318, 290);
            this.m_LabelTotalValue.Name = "m_LabelTotalValue";
            this.m_LabelTotalValue.Size = new System.Drawing.Size(119, 16);
            this.m_LabelTotalValue.TabIndex = 46;
            this.m_LabelTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CFrmIPOBiddingDetails
            // 
            this.KeyPreview = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 305);
            this.Controls.Add(this.m_TableLayoutPanelIPO);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CFrmIPOBiddingDetails";
            this.Text = "IPOBidding Details";
            this.Load += new System.EventHandler(this.CFrmIPOBiddingDetails_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmIPOBiddingDetails_KeyDown);
            this.m_TableLayoutPanelIPO.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
