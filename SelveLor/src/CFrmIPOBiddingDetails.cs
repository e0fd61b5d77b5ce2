/*
 * Displays one row of IPO bidding figures as a fixed table of labels. The figures are broken down
 * by investor category (QIBs, NIIs, RIIs and employee reservation), with columns for reserved
 * shares, shares bid and oversubscription, plus a total row. The constructor only stores the
 * DataTable it is given. The Load handler then blanks every value label through Clear, copies each
 * recognised column of the first row into its matching label, and appends the company name to the
 * window title. Columns that are absent or hold an empty value leave their label blank, and any
 * exception during the copy is swallowed so the form still opens; pressing Escape closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace SelveLor
{
    public partial class CFrmIPOBiddingDetails : frmUIBase
    {
        /// <summary>
        /// Grid of four columns and seventeen rows that docks to fill the form. Row 0 holds the
        /// column headings, row 16 holds the totals, and each row in between holds one category or
        /// sub-category.
        /// </summary>
        private TableLayoutPanel m_TableLayoutPanelIPO;
        /// <summary>
        /// Caption labels (category names and column headings) keep the fixed text set by the
        /// designer; neither Clear nor the Load handler ever changes them.
        /// </summary>
        private CTickerPlantLabel m_LabelCategory;
        private CTickerPlantLabel m_LabelNoofSharesReserved;
        private CTickerPlantLabel m_LabelNoofSharesBid;
        private CTickerPlantLabel m_LabelTimesOverSubscribed;
        private CTickerPlantLabel m_LabelQIBs;
        /// <summary>
        /// Value labels for the QIB row (row 1): reserved shares, shares bid and oversubscription,
        /// in grid columns 1 to 3.
        /// </summary>
        private CTickerPlantLabel m_LabelQualifiedInstBuyrReservedShare;
        private CTickerPlantLabel m_LabelQualifiedInstBuyrTotal;
        private CTickerPlantLabel m_LabelQualifiedInstBuyrOverSubscription;
        private CTickerPlantLabel m_LabelFIIs;
        /// <summary>
        /// Sub-category value labels such as this one sit only in grid column 2 (shares bid); their
        /// rows have no reserved-share or oversubscription cell.
        /// </summary>
        private CTickerPlantLabel m_LabelQualifiedInstBuyrForeignInstInvestor;
        private CTickerPlantLabel m_LabelDomesticFinancialInstitutions;
        private CTickerPlantLabel m_LabelQualifiedInstBuyrDomesticFinancialInst;
        private CTickerPlantLabel m_LabelMutualFunds;
        private CTickerPlantLabel m_LabelQualifiedInstBuyrMutualFund;
        private CTickerPlantLabel m_LabelQIBsOthers;
        private CTickerPlantLabel m_LabelQualifiedInstBuyrOther;
        private CTickerPlantLabel m_LabelNIIs;
        /// <summary>
        /// Value labels for the NII row (row 6), filled from the nNonInstInvestr* columns.
        /// </summary>
        private CTickerPlantLabel m_LabelNonInstInvestrReservedShare;
        private CTickerPlantLabel m_LabelNonInstInvestrTotal;
        private CTickerPlantLabel m_LabelNonInstInvestrOverSubscription;
        private CTickerPlantLabel m_LabelCorporates;
        private CTickerPlantLabel m_LabelNonInstInvestrCorporates;
        private CTickerPlantLabel m_LabelIndividualsOtherthanRII;
        private CTickerPlantLabel m_LabelNonInstInvestrIndividuals;
        private CTickerPlantLabel m_LabelNIIsOthers;
        private CTickerPlantLabel m_LabelNonInstInvestrOther;
        private CTickerPlantLabel m_LabelRetailIndividualInvestorsRIIs;
        /// <summary>
        /// Value labels for the RII row (row 10); the cut-off and price-bid sub-rows below it show
        /// only a bid figure.
        /// </summary>
        private CTickerPlantLabel m_LabelRetailIndividualInvestrReservedShare;
        private CTickerPlantLabel m_LabelRetailIndividualInvestrTotal;
        private CTickerPlantLabel m_LabelRetailIndividualInvestrOverSubscription;
        /// <summary>
        /// Cut-off and price-bid caption labels appear twice: under RIIs in rows 11 and 12, and
        /// under employee reservation in rows 14 and 15 (the ER fields).
        /// </summary>
        private CTickerPlantLabel m_LabelRIICutOff;
        private CTickerPlantLabel m_LabelRetailIndividualInvestrCutOff;
        private CTickerPlantLabel m_LabelRIIPriceBids;
        private CTickerPlantLabel m_LabelRetailIndividualInvestrPriceBids;
        /// <summary>
        /// Oversubscription cell of the total row (row 16, column 3), filled from
        /// nOverSubscription.
        /// </summary>
        private CTickerPlantLabel m_LabelSubscription;
        private CTickerPlantLabel m_LabelEmployeeReservation;
        /// <summary>
        /// Value labels for the employee reservation row (row 13).
        /// </summary>
        private CTickerPlantLabel m_LabelEmployeeReservationReservedShare;
        private CTickerPlantLabel m_LabelEmployeeReservationTotal;
        private CTickerPlantLabel m_LabelEmployeeReservationOverSubscription;
        private CTickerPlantLabel m_LabelERCutOff;
        private CTickerPlantLabel m_LabelERPriceBids;
        /// <summary>
        /// Shares-bid cell of the total row (row 16, column 2), filled from nSharesReceived.
        /// </summary>
        private CTickerPlantLabel m_LabelTotalValue;
        /// <summary>
        /// Cells of the employee cut-off row (row 14); only the column-2 label is ever filled, from
        /// nEmployeeReservationCutOff.
        /// </summary>
        private CTickerPlantLabel m_LabelEmployeeCutOffReservedShare;
        private CTickerPlantLabel m_LabelEmployeeCutOffTotal;
        private CTickerPlantLabel m_LabelEmployeeCutOffReservationOverSubscription;
        /// <summary>
        /// Cells of the employee price-bids row (row 15); only the column-2 label is ever filled,
        /// from nEmployeeReservationPriceBids.
        /// </summary>
        private CTickerPlantLabel m_LabelPriceBidsReservedShare;
        private CTickerPlantLabel m_LabelPriceBidsTotal;
        private CTickerPlantLabel m_LabelPriceBidsReservationOverSubscription;
        private CTickerPlantLabel m_LabelTotal;
        /// <summary>
        /// Reserved-share cell of the total row (row 16, column 1), filled from nNumberOfShares.
        /// </summary>
        private CTickerPlantLabel m_LabelReservedShare;
        /// <summary>
        /// Container for designer components. Dispose releases it only when it is non-null, and
        /// InitializeComponent never assigns it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Source of every displayed value; only Rows[0] is ever read. The empty table created here
        /// is replaced by the constructor argument, which may be null.
        /// </summary>
        private DataTable m_dtIPOBiddingDetails = new DataTable();

        /// <summary>
        /// Takes the data to display but reads nothing from it yet; values are read only when the
        /// Load event fires.
        /// </summary>
        public CFrmIPOBiddingDetails(DataTable f_dtDataTable)
        {
            // InitializeComponent must run first, because it creates every label and wires up the
            // Load and KeyDown handlers.
            this.InitializeComponent();
            // Stores the caller's table reference, so any changes the caller makes to that same
            // table before Load are what gets displayed.
            m_dtIPOBiddingDetails = f_dtDataTable;
        }

        /// <summary>
        /// Clears the value labels
        /// </summary>
        public void Clear()
        {
            // Resets all thirty value labels, which are every cell the Load handler may fill, to
            // empty; headings and category captions keep their designer text.
            this.m_LabelQualifiedInstBuyrReservedShare.Text = "";
            this.m_LabelQualifiedInstBuyrTotal.Text = "";
            this.m_LabelQualifiedInstBuyrOverSubscription.Text = "";
            this.m_LabelQualifiedInstBuyrForeignInstInvestor.Text = "";
            this.m_LabelQualifiedInstBuyrDomesticFinancialInst.Text = "";
            this.m_LabelQualifiedInstBuyrMutualFund.Text = "";
            this.m_LabelQualifiedInstBuyrOther.Text = "";
            this.m_LabelNonInstInvestrReservedShare.Text = "";
            this.m_LabelNonInstInvestrTotal.Text = "";
            this.m_LabelNonInstInvestrOverSubscription.Text = "";
            this.m_LabelNonInstInvestrCorporates.Text = "";
            this.m_LabelNonInstInvestrIndividuals.Text = "";
            this.m_LabelNonInstInvestrOther.Text = "";
            this.m_LabelRetailIndividualInvestrReservedShare.Text = "";
            this.m_LabelRetailIndividualInvestrTotal.Text = "";
            this.m_LabelRetailIndividualInvestrOverSubscription.Text = "";
            this.m_LabelRetailIndividualInvestrCutOff.Text = "";
            this.m_LabelRetailIndividualInvestrPriceBids.Text = "";
            this.m_LabelEmployeeReservationReservedShare.Text = "";
            this.m_LabelEmployeeReservationTotal.Text = "";
            this.m_LabelEmployeeReservationOverSubscription.Text = "";
            this.m_LabelEmployeeCutOffReservedShare.Text = "";
            this.m_LabelEmployeeCutOffTotal.Text = "";
            this.m_LabelEmployeeCutOffReservationOverSubscription.Text = "";
            this.m_LabelPriceBidsReservedShare.Text = "";
            this.m_LabelPriceBidsTotal.Text = "";
            this.m_LabelPriceBidsReservationOverSubscription.Text = "";
            // The three total-row cells are reset as well.
            this.m_LabelReservedShare.Text = "";
            this.m_LabelTotalValue.Text = "";
            this.m_LabelSubscription.Text = "";
        }

        /// <summary>
        /// Handles loads of the form CFrmIPOBiddingDetails
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmIPOBiddingDetails_Load(object sender, EventArgs e)
        {
            // Any exception raised while copying values is caught and ignored. Labels filled
            // before the exception keep their text, and the form still shows.
            try
            {
                // Blanks every value label first, so a field whose column is missing or empty
                // shows nothing rather than stale text.
                Clear();
                // A null table, which the constructor accepts, leaves every value blank and the
                // title unchanged.
                if (m_dtIPOBiddingDetails != null)
                {
                    // With no rows there is nothing to show; when there are several rows, only the
                    // first is used.
                    if (m_dtIPOBiddingDetails.Rows.Count > 0)
                    {
                        // Each field is guarded by Columns.Contains, so the table may carry any
                        // subset of the expected columns; a missing column just leaves its label
                        // blank.
                        if (m_dtIPOBiddingDetails.Columns.Contains("sCompanyName"))
                        {
                            // A DBNull cell becomes an empty string through ToString, so database
                            // nulls fail this test and are skipped. Values appear as their plain
                            // ToString text, with no formatting applied; for example, an integer
                            // 1500000 shows as 1500000 with no digit grouping.
                            if (m_dtIPOBiddingDetails.Rows[0]["sCompanyName"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["sCompanyName"] != null))
                            {

                                // Appends to the existing title: with the designer caption
                                // "IPOBidding Details" and a company name X, the title becomes
                                // "IPOBidding Details-X".
                                this.Text = this.Text + "-" + m_dtIPOBiddingDetails.Rows[0]["sCompanyName"].ToString();
                            }
                        }
                        // QIB row: reserved shares, total bid and oversubscription, then the bid
                        // figures for its four sub-categories.
                        if (m_dtIPOBiddingDetails.Columns.Contains("nQualifiedInstBuyrReservedShares"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrReservedShares"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrReservedShares"] != null))
                            {
                                this.m_LabelQualifiedInstBuyrReservedShare.Text = m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrReservedShares"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nQualifiedInstBuyrTotal"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrTotal"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrTotal"] != null))
                            {
                                this.m_LabelQualifiedInstBuyrTotal.Text = m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrTotal"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nQualifiedInstBuyrOverSubscription"))
                        {
                            // Oversubscription is shown exactly as supplied; no ratio is computed
                            // here from the reserved and bid figures.
                            if (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrOverSubscription"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrOverSubscription"] != null))
                            {
                                this.m_LabelQualifiedInstBuyrOverSubscription.Text = m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrOverSubscription"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nQualifiedInstBuyrForeignInstInvestor"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrForeignInstInvestor"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrForeignInstInvestor"] != null))
                            {
                                this.m_LabelQualifiedInstBuyrForeignInstInvestor.Text = m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrForeignInstInvestor"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nQualifiedInstBuyrDomesticFinancialInst"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrDomesticFinancialInst"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrDomesticFinancialInst"] != null))
                            {
                                this.m_LabelQualifiedInstBuyrDomesticFinancialInst.Text = m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrDomesticFinancialInst"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nQualifiedInstBuyrMutualFund"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrMutualFund"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrMutualFund"] != null))
                            {
                                this.m_LabelQualifiedInstBuyrMutualFund.Text = m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrMutualFund"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nQualifiedInstBuyrOther"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrOther"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrOther"] != null))
                            {
                                this.m_LabelQualifiedInstBuyrOther.Text = m_dtIPOBiddingDetails.Rows[0]["nQualifiedInstBuyrOther"].ToString();
                            }
                        }
                        // NII row, followed by the bid figures for its three sub-categories.
                        if (m_dtIPOBiddingDetails.Columns.Contains("nNonInstInvestrReservedShare"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrReservedShare"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrReservedShare"] != null))
                            {
                                this.m_LabelNonInstInvestrReservedShare.Text = m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrReservedShare"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nNonInstInvestrTotal"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrTotal"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrTotal"] != null))
                            {
                                this.m_LabelNonInstInvestrTotal.Text = m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrTotal"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nNonInstInvestrOverSubscription"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrOverSubscription"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrOverSubscription"] != null))
                            {
                                this.m_LabelNonInstInvestrOverSubscription.Text = m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrOverSubscription"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nNonInstInvestrCorporates"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrCorporates"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrCorporates"] != null))
                            {
                                this.m_LabelNonInstInvestrCorporates.Text = m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrCorporates"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nNonInstInvestrIndividuals"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrIndividuals"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrIndividuals"] != null))
                            {
                                this.m_LabelNonInstInvestrIndividuals.Text = m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrIndividuals"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nNonInstInvestrOther"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrOther"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrOther"] != null))
                            {
                                this.m_LabelNonInstInvestrOther.Text = m_dtIPOBiddingDetails.Rows[0]["nNonInstInvestrOther"].ToString();
                            }
                        }
                        // RII row, followed by its cut-off and price-bid figures.
                        if (m_dtIPOBiddingDetails.Columns.Contains("nRetailIndividualInvestrReservedShare"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrReservedShare"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrReservedShare"] != null))
                            {
                                this.m_LabelRetailIndividualInvestrReservedShare.Text = m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrReservedShare"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nRetailIndividualInvestrTotal"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrTotal"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrTotal"] != null))
                            {
                                this.m_LabelRetailIndividualInvestrTotal.Text = m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrTotal"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nRetailIndividualInvestrOverSubscription"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrOverSubscription"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrOverSubscription"] != null))
                            {
                                this.m_LabelRetailIndividualInvestrOverSubscription.Text = m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrOverSubscription"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nRetailIndividualInvestrCutOff"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrCutOff"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrCutOff"] != null))
                            {
                                this.m_LabelRetailIndividualInvestrCutOff.Text = m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrCutOff"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nRetailIndividualInvestrPriceBids"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrPriceBids"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrPriceBids"] != null))
                            {
                                this.m_LabelRetailIndividualInvestrPriceBids.Text = m_dtIPOBiddingDetails.Rows[0]["nRetailIndividualInvestrPriceBids"].ToString();
                            }
                        }
                        // Employee reservation row: reserved shares, total bid and
                        // oversubscription.
                        if (m_dtIPOBiddingDetails.Columns.Contains("nEmployeeReservationReservedShare"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationReservedShare"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationReservedShare"] != null))
                            {
                                this.m_LabelEmployeeReservationReservedShare.Text = m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationReservedShare"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nEmployeeReservationTotal"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationTotal"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationTotal"] != null))
                            {
                                this.m_LabelEmployeeReservationTotal.Text = m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationTotal"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nEmployeeReservationOverSubscription"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationOverSubscription"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationOverSubscription"] != null))
                            {
                                this.m_LabelEmployeeReservationOverSubscription.Text = m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationOverSubscription"].ToString();
                            }
                        }
                        // The employee price-bid figure goes into the column-2 cell of row 15,
                        // whose label field is named for price bids rather than for the employee
                        // group.
                        if (m_dtIPOBiddingDetails.Columns.Contains("nEmployeeReservationPriceBids"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationPriceBids"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationPriceBids"] != null))
                            {
                                this.m_LabelPriceBidsTotal.Text = m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationPriceBids"].ToString();
                            }
                        }
                        // The employee cut-off figure goes into the column-2 cell of row 14.
                        if (m_dtIPOBiddingDetails.Columns.Contains("nEmployeeReservationCutOff"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationCutOff"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationCutOff"] != null))
                            {
                                this.m_LabelEmployeeCutOffTotal.Text = m_dtIPOBiddingDetails.Rows[0]["nEmployeeReservationCutOff"].ToString();
                            }
                        }                       
                        // The reserved-share and oversubscription cells of the employee cut-off
                        // and price-bid rows have no source column. They are set to empty here, as
                        // Clear had already done.
                        this.m_LabelPriceBidsReservedShare.Text = "";
                        this.m_LabelEmployeeCutOffReservedShare.Text = "";
                        this.m_LabelPriceBidsReservationOverSubscription.Text = "";
                        this.m_LabelEmployeeCutOffReservationOverSubscription.Text = "";

                        // Total row: nNumberOfShares fills the reserved column, nSharesReceived
                        // the bid column and nOverSubscription the oversubscription column.
                        if (m_dtIPOBiddingDetails.Columns.Contains("nNumberOfShares"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nNumberOfShares"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nNumberOfShares"] != null))
                            {
                                this.m_LabelReservedShare.Text = m_dtIPOBiddingDetails.Rows[0]["nNumberOfShares"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nSharesReceived"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nSharesReceived"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nSharesReceived"] != null))
                            {
                                this.m_LabelTotalValue.Text = m_dtIPOBiddingDetails.Rows[0]["nSharesReceived"].ToString();
                            }
                        }
                        if (m_dtIPOBiddingDetails.Columns.Contains("nOverSubscription"))
                        {
                            if (m_dtIPOBiddingDetails.Rows[0]["nOverSubscription"].ToString() != "" && (m_dtIPOBiddingDetails.Rows[0]["nOverSubscription"] != null))
                            {
                                this.m_LabelSubscription.Text = m_dtIPOBiddingDetails.Rows[0]["nOverSubscription"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Closes the form when Escape is pressed. The form receives the key even when a child
        /// control has focus, because the designer sets KeyPreview to true.
        /// </summary>
        private void CFrmIPOBiddingDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every other key is ignored here and left to normal processing, since Handled is
                // never set.
                if (e.KeyCode == Keys.Escape)
                {
                    // Any exception thrown by Close, including from closing handlers, is swallowed
                    // by the surrounding catch.
                    this.Close();
                }
            }
            catch (Exception) { }
        }
    }
}
