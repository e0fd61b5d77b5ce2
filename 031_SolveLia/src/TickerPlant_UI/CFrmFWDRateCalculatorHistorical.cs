using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Forex - FWD Rate Calculator (Historical) (issue 37: no file held it; the main program opens it from the forex
    /// menu beside CFrmFWDRateCalculator and restores it from a workspace the same way). It asks the data web service
    /// for the forward rates of the currency pair picked as they stood on the date picked
    /// (TERMINAL_FOREX_FWD_RATE_CALCULATOR_HISTORICAL, on the segment and instrument type the live calculator asks on,
    /// the pair named as the live calculator names it in field 1081, the date in TERMINAL_FROM_DATE in the short date
    /// form the other dated reports send) through GetWebServiceDataEvent, and shows the reply's first table in the
    /// grid. The forward-forward date pairs a workspace saved ("BaseSymbol|BaseDate|FwdSymbol|FwdDate") are kept as
    /// the live calculator keeps them.
    /// </summary>
    public partial class CFrmFWDRateCalculatorHistorical : frmUIBaseAsync
    {
        private const string TERMINAL_FWDCALCULATOR_HISTORICAL_FILENAME = "CFrmFWDRateCalculatorHistorical.cs";
        private const string WINDOW_TITLE = "FWD Rate Calculator - Historical";
        // The live calculator's segment and instrument type for every pair (CFrmFWDRateCalculator.FormAndProcessRequest).
        private const int FWD_RATE_SEGMENT_ID = 17;
        private const int FWD_RATE_INSTRUMENT_TYPE = 2;

        private tagInfoFeedRequestStructure m_stRequestStructure;
        private DataSet m_objDataSet = new DataSet();
        private ArrayList m_objMonthEndFwdDates = new ArrayList();
        private ArrayList m_objMonthWiseFwdDates = new ArrayList();

        private Panel m_PanelHeader;
        private ComboBox m_TPComboBoxCurrencyName;
        private DateTimePicker m_DateTimePickerDate;
        private Button m_ButtonGo;
        private DataGridView m_dgvGridView;

        public CFrmFWDRateCalculatorHistorical()
        {
            InitializeComponent();
        }

        public static string GetFWDRateCalculatorHistoricalString()
        {
            return CTerminalConstants.TERMINAL_FWD_RATE_HISTORICAL_WINDOW_STRING;
        }

        public string GetWindowName()
        {
            return GetFWDRateCalculatorHistoricalString();
        }

        /// <summary>
        /// The month-end forward-forward date pairs, "BaseSymbol|BaseDate|FwdSymbol|FwdDate" each. Reading gives a
        /// copy; setting adds the well-formed entries (four parts) to those held, as the live calculator's does.
        /// </summary>
        public ArrayList FwdFwdsCalcMonthEndDateArrayList
        {
            get { return new ArrayList(m_objMonthEndFwdDates); }
            set { AddFwdDatePairs(m_objMonthEndFwdDates, value); }
        }

        /// <summary>
        /// The month-wise forward-forward date pairs, in the same form as the month-end ones.
        /// </summary>
        public ArrayList FwdFwdsCalcMonthWiseDateArrayList
        {
            get { return new ArrayList(m_objMonthWiseFwdDates); }
            set { AddFwdDatePairs(m_objMonthWiseFwdDates, value); }
        }

        private static void AddFwdDatePairs(ArrayList f_objTarget, ArrayList f_objPairs)
        {
            if (f_objPairs == null)
            {
                return;
            }
            foreach (object l_objPair in f_objPairs)
            {
                string l_strPair = Convert.ToString(l_objPair);
                if (l_strPair.Split('|').Length == 4)
                {
                    f_objTarget.Add(l_strPair);
                }
            }
        }

        private void CFrmFWDRateCalculatorHistorical_Load(object sender, EventArgs e)
        {
            try
            {
                this.Tag = WINDOW_TITLE;
                m_TPComboBoxCurrencyName.Items.Clear();
                m_TPComboBoxCurrencyName.Items.AddRange(new object[] { "USDINR", "EURINR", "GBPINR", "JPYINR" });
                m_TPComboBoxCurrencyName.SelectedIndex = 0;
                m_DateTimePickerDate.MaxDate = DateTime.Today;
                m_DateTimePickerDate.Value = DateTime.Today.AddDays(-1);
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_HISTORICAL_FILENAME, "CFrmFWDRateCalculatorHistorical_Load()", ex.Message, 1);
            }
        }

        private void m_ButtonGo_Click(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        /// <summary>
        /// Builds the historical request for the pair and date picked and starts the async load, which raises
        /// GetWebServiceDataEvent. USDINR goes by its own name and the other INR pairs by the name with "COMP"
        /// appended, as the live calculator asks for them.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strSymbol = m_TPComboBoxCurrencyName.Text.Trim();
                if (l_strSymbol == "")
                {
                    return;
                }
                if (l_strSymbol != "USDINR")
                {
                    l_strSymbol += "COMP";
                }
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_FWD_RATE_CALCULATOR_HISTORICAL);
                m_stRequestStructure.l_nSegmentId = FWD_RATE_SEGMENT_ID;
                m_stRequestStructure.l_nInstrumentType = FWD_RATE_INSTRUMENT_TYPE;
                string l_strFilter = "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_FOREX_EXCHANGE_SYMBOL).ToString() + "=" + l_strSymbol
                    + "|" + ((int)WebServiceConstant.FilterCriteria.TERMINAL_FROM_DATE).ToString() + "=" + m_DateTimePickerDate.Value.ToString("d") + "|";
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_HISTORICAL_FILENAME, "FormAndProcessRequest()", ex.Message, 1);
            }
        }

        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        /// <summary>
        /// Shows the reply's first table.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet != null && m_objDataSet.Tables.Count != 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_HISTORICAL_FILENAME, "CallBackOnMainThread()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The window's controls, without a designer file: the pair, the date and the Go button above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelHeader = new Panel();
            this.m_TPComboBoxCurrencyName = new ComboBox();
            this.m_DateTimePickerDate = new DateTimePicker();
            this.m_ButtonGo = new Button();
            this.m_dgvGridView = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();

            this.m_TPComboBoxCurrencyName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TPComboBoxCurrencyName.Location = new Point(4, 4);
            this.m_TPComboBoxCurrencyName.Name = "m_TPComboBoxCurrencyName";
            this.m_TPComboBoxCurrencyName.Size = new Size(90, 21);
            this.m_DateTimePickerDate.Format = DateTimePickerFormat.Short;
            this.m_DateTimePickerDate.Location = new Point(100, 4);
            this.m_DateTimePickerDate.Name = "m_DateTimePickerDate";
            this.m_DateTimePickerDate.Size = new Size(100, 21);
            this.m_ButtonGo.Location = new Point(206, 3);
            this.m_ButtonGo.Name = "m_ButtonGo";
            this.m_ButtonGo.Size = new Size(40, 23);
            this.m_ButtonGo.Text = "Go";
            this.m_ButtonGo.Click += new EventHandler(this.m_ButtonGo_Click);

            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxCurrencyName);
            this.m_PanelHeader.Controls.Add(this.m_DateTimePickerDate);
            this.m_PanelHeader.Controls.Add(this.m_ButtonGo);
            this.m_PanelHeader.Dock = DockStyle.Top;
            this.m_PanelHeader.Height = 30;
            this.m_PanelHeader.Name = "m_PanelHeader";

            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGridView.Dock = DockStyle.Fill;
            this.m_dgvGridView.Name = "m_dgvGridView";

            this.ClientSize = new Size(640, 400);
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Name = "CFrmFWDRateCalculatorHistorical";
            this.Text = WINDOW_TITLE;
            this.Load += new EventHandler(this.CFrmFWDRateCalculatorHistorical_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
