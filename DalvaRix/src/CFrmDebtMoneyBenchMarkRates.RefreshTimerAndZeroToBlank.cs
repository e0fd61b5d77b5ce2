/*
 * Handles the form's periodic refresh and the blanking of zero-valued grid cells.
 * StartRefreshTimer attaches the tick handler and sets a 90-second interval. On each tick the
 * handler picks the request path from the selected exchange and the currency combo's text.
 * SetZeroToBlank clears every grid cell whose value converts to zero.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Global;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : TickerPlant_UI.frmUIBaseAsync
    {

        private void StartRefreshTimer()
        {
            try
            {
                // Each call adds one more subscription, so calling this twice makes every tick run
                // the handler twice.
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // The interval is in milliseconds, so 90000 gives a refresh every 90 seconds.
                m_objRefreshTimer.Interval = Convert.ToInt32(90000L);
            }
            catch (System.Exception Ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", Ex.Message, 3);
            }
        }


        void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped before the request is built, so no further ticks fire while
                // this one is being handled.
                m_objRefreshTimer.Stop();
                m_bIsBinded = true;

                if (m_TPComboBoxExchange.Items.Count == 0)
                    return;


                // FBIL hides the monthly period controls and then reaches the else branch below,
                // because it is not FIMMDA.
                if (m_TPComboBoxExchange.SelectedItem.ToString() == "FBIL")
                {
                    m_LabelMonthlyPeriod.Visible = false;
                    m_ComboMonthlyPeriod.Visible = false;
                }


                if (m_TPComboBoxExchange.SelectedItem.ToString() == "FIMMDA")
                {

                    // A blank currency text under FIMMDA sends no request at all.
                    if (m_ComboBoxCurrency.Text != "")
                    {
                        switch (m_ComboBoxCurrency.Text)
                        {
                            case "Corporate Bonds Traded, Spreads(FIMMDA)":
                            case "Corporate Bonds Traded, Spreads(BSE)":
                            case "Corporate Bonds Traded, Spreads(NSE)":
                            case "Corporate Bonds Traded, Spreads(PI)":
                            case "Corp Bonds Average Traded Spreads":
                            case "Corp Bonds Benchmark":
                            case "Spreads for Corporates":
                            case "Spreads for bonds of NBFCs":
                            case "Spreads for bonds of PSUs & FIs":
                            case "Spreads for bonds of Banks":

                            case "CD Dealt Level":
                            case "CP Dealt Level":

                            case "Yield-Curves-BANK-AN":
                            case "Yield-Curves-CORP-AN":
                            case "Yield-Curves-NBFC-AN":
                            case "Yield-Curves-PSU&FI-AN":

                            case "ZCYC-Curves-BANK-AN":
                            case "ZCYC-Curves-CORP-AN":
                            case "ZCYC-Curves-NBFC-AN":
                            case "ZCYC-Curves-PSU&FI-AN":

                                // These curve and spread selections take the FIMMDA request path
                                // and leave m_bIsReqByRefreshTimer unchanged.
                                FormAndProcessFIMMDARequest();

                                break;

                            default:

                                // The flag marks the generic request as coming from the timer
                                // rather than from the user.
                                m_bIsReqByRefreshTimer = true;
                                FormAndProcessRequest();

                                break;
                        }
                    }


                }


                else
                {
                    m_bIsReqByRefreshTimer = true;
                    FormAndProcessRequest();
                }

            }
            catch (System.Exception Ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", Ex.Message, 3);
            }
        }//eof process




        private void SetZeroToBlank()
        {
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                for (int j = 0; j < m_dgvGridView.Columns.Count; j++)
                {
                    try
                    {
                        // A cell holding "0.00" becomes blank. Convert.ToDecimal turns null into
                        // 0, so null cells also become DBNull. Text that is not a number, and
                        // DBNull itself, throw here and the cell stays as it is.
                        if (Convert.ToDecimal(m_dgvGridView.Rows[i].Cells[j].Value) == 0)

                            m_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                    }
                    catch (Exception) { }
                }
            }
        }




    }
}
