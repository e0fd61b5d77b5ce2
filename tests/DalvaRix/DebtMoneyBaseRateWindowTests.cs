/*
 * Opens the base rate window and answers its first web-service request with the lists from Lists
 * and every later one with a Reply of two base rates, then pumps until two rows show. It checks
 * the code and filter of the list load, the items the sector and bank combo boxes got, the filter
 * of the first enquiry, and the grid's cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DalvaRix;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.DalvaRix
{
    // The base rate of banks window (046: FI&MM > Base Rate): its first request loads the sectors, banks and rates it
    // offers; then it asks for the base rates the chosen sector, bank and rate select and shows them.
    public class DebtMoneyBaseRateWindowTests
    {
        /// <summary>
        /// Builds the list reply. Sectors and Banks keep their codes in int columns, and each bank
        /// points at its sector through nSecCode: two banks under 1, one under 2. Rates holds the
        /// rate values as text.
        /// </summary>
        private static DataSet Lists()
        {
            DataSet objDataSet = new DataSet();
            DataTable objSectors = objDataSet.Tables.Add("Sectors");
            objSectors.Columns.Add("sSecName");
            objSectors.Columns.Add("nSecCode", typeof(int));
            objSectors.Rows.Add("Public Sector Banks", 1);
            objSectors.Rows.Add("Private Sector Banks", 2);
            DataTable objBanks = objDataSet.Tables.Add("Banks");
            objBanks.Columns.Add("sCompanyName");
            objBanks.Columns.Add("nFTCode", typeof(int));
            objBanks.Columns.Add("nSecCode", typeof(int));
            objBanks.Rows.Add("State Bank of India", 5001, 1);
            objBanks.Rows.Add("Bank of Baroda", 5002, 1);
            objBanks.Rows.Add("HDFC Bank", 6001, 2);
            DataTable objRates = objDataSet.Tables.Add("Rates");
            objRates.Columns.Add("nBPLRPercent");
            objRates.Rows.Add("9.40");
            objRates.Rows.Add("9.55");
            return objDataSet;
        }

        /// <summary>
        /// Collects the shown text of each item through GetItemText, which honours the combo's
        /// DisplayMember, so the lists compare as plain strings.
        /// </summary>
        private static List<string> Items(ComboBox f_cmbCombo)
        {
            List<string> objItems = new List<string>();
            foreach (object objItem in f_cmbCombo.Items)
                objItems.Add(f_cmbCombo.GetItemText(objItem));
            return objItems;
        }

        [Fact]
        public void LoadsTheListsThenShowsTheBaseRatesTheyPick()
        {
            WindowDriver.SetVisualDefaults();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (FrmDebtMoneyBASERATE objForm = new FrmDebtMoneyBASERATE())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    // The reply is chosen by request count, not message code: the first request
                    // gets the lists and each later one gets the rates.
                    f_objDataSet = objRequests.Count == 1 ? Lists()
                        : Reply(1765467300, new[] { "sCompanyName", "nBPLRPercent", "dEffectiveDate" },
                            new[] { "State Bank of India", "9.40", "15-Jun-2026" }, new[] { "HDFC Bank", "9.55", "01-Jul-2026" });
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 2);

                // The lists: the sector load first, then the enquiry for all sectors, banks and rates.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DEBT_MONEY_BASERATE_REPORT_INFO, objRequests[0].l_nMsgCode);
                // Keys and values come from CCDLConstants enumerations cast to int, so the
                // expected text follows those enumerations.
                string strSectorTag = ((int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.SECTOR_CODE).ToString();
                Assert.Equal("|" + strSectorTag + "=" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTER_VALUES.NPA_LOAD_SECTOR_CODE + "|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                // Both combos start with ALL before the names in table order, and the bank list
                // holds all three banks across both sectors.
                Assert.Equal(new[] { "ALL", "Public Sector Banks", "Private Sector Banks" }, Items(FormFields.Get<ComboBox>(objForm, "m_ComboBoxSector")));
                Assert.Equal(new[] { "ALL", "State Bank of India", "Bank of Baroda", "HDFC Bank" }, Items(FormFields.Get<ComboBox>(objForm, "m_ComboBoxBankName")));
                // The enquiry sends the sector tag with FA_NPA_ENQUIRY, then -1 for sector,
                // company and rate.
                Assert.Equal("|" + strSectorTag + "=" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTER_VALUES.FA_NPA_ENQUIRY
                    + "|" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR_SECTMSGCODE + "=-1"
                    + "|" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR_COMPANYCODE + "=-1"
                    + "|" + (int)CCDLConstants.PTP_BPLR_ENQUIRY_FILTERS.BPLR + "=-1|", Encoding.ASCII.GetString(objRequests[1].l_btFilterCriteria));

                // The rates it shows.
                Assert.Equal("HDFC Bank", Convert.ToString(dgvGrid.Rows[1].Cells["sCompanyName"].Value));
                Assert.Equal("9.55", Convert.ToString(dgvGrid.Rows[1].Cells["nBPLRPercent"].Value));
            }
        }
    }
}
