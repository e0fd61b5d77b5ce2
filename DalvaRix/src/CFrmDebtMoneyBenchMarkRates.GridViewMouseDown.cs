/*
 * Maps a FIMMDA benchmark feed name to the numeric code of a member of enumIndices, returned as a
 * string. It also handles right-clicks on the rates grid: it runs the context menu's Opening
 * handler, then selects the cell or row under the pointer. Failures in both methods are logged
 * under the form's name and not rethrown.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;
namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        /// <summary>
        /// Returns the integer value of an enumIndices member as a decimal string, for example
        /// "ZCYCSA(D)" or "ZCYCAN(M)" gives eMaturity. Many feed names share one value, such as the
        /// six Yield-Curves names that all give eCreditRating. Names are matched exactly, including
        /// case and brackets. Any other exchange, any unlisted name, or a null argument matches no
        /// case and yields "".
        /// </summary>
        private string GetIndex(string f_strExchange, string f_strCurrencyName)
        {
            string strIndex = "";
            try
            {
                // FIMMDA is the only exchange with cases here, so every other exchange falls
                // through to the empty default.
                switch (f_strExchange)
                {
                    case "FIMMDA":
                        switch (f_strCurrencyName)
                        {
                            case "Yield-Curves-CG-SA(D)": strIndex = ((int)enumIndices.eCreditRating).ToString(); break;
                            case "Yield-Curves-CG-AN(M)": strIndex = ((int)enumIndices.eCreditRating).ToString(); break;
                            case "Yield-Curves-CG-SA(M)": strIndex = ((int)enumIndices.eCreditRating).ToString(); break;
                            case "Yield-Curves-SG-AN(M)": strIndex = ((int)enumIndices.eCreditRating).ToString(); break;
                            case "Yield-Curves-SG-SA(M)": strIndex = ((int)enumIndices.eCreditRating).ToString(); break;
                            case "GOI Prices-Daily": strIndex = ((int)enumIndices.ePriceAndDuration).ToString(); break;
                            case "GOI Prices-Monthly": strIndex = ((int)enumIndices.ePriceAndDuration).ToString(); break;
                            case "GOI CS-Daily": strIndex = ((int)enumIndices.ePriceAndDuration).ToString(); break;
                            case "GOI CS-Monthly": strIndex = ((int)enumIndices.ePriceAndDuration).ToString(); break;
                            case "GOI PS-Daily": strIndex = ((int)enumIndices.ePriceAndDuration).ToString(); break;
                            case "GOI PS-Monthly": strIndex = ((int)enumIndices.ePriceAndDuration).ToString(); break;
                            case "ZCYCSA(D)": strIndex = ((int)enumIndices.eMaturity).ToString(); break;
                            case "ZCYCSA(M)": strIndex = ((int)enumIndices.eMaturity).ToString(); break;
                            case "MIOIS": strIndex = ((int)enumIndices.eCallRate).ToString(); break;
                            case "MIFOR": strIndex = ((int)enumIndices.eMIBID).ToString(); break;
                            case "MITOR": strIndex = ((int)enumIndices.eMIBOR).ToString(); break;
                            case "MIOCS": strIndex = ((int)enumIndices.eReverseRepo).ToString(); break;
                            case "MIBID-MIBOR": strIndex = ((int)enumIndices.eWeightedAveragePrice).ToString(); break;
                            case "CP Benchmark": strIndex = ((int)enumIndices.eLastPriceTraded).ToString(); break;
                            case "TB-Benchmark-Daily": strIndex = ((int)enumIndices.eOpenInterest).ToString(); break;
                            case "TB-Benchmark-Monthly": strIndex = ((int)enumIndices.eOpenInterest).ToString(); break;
                            case "Yield-Curves-CG-AN(D)": strIndex = ((int)enumIndices.eCreditRating).ToString(); break;
                            case "ZCYCAN(D)": strIndex = ((int)enumIndices.eMaturity).ToString(); break;
                            case "ZCYCAN(M)": strIndex = ((int)enumIndices.eMaturity).ToString(); break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller still receives whatever
                // strIndex holds at that point.
                CErrorLog.WriteLog(m_strFormName, "GetIndex()", ex.Message, (Int16)enumLogEntryType.eFatalError);
            }
            return strIndex;
        }

        //Mouse down Event for Showing ContextMenuStrip on Right Click
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button is handled, so left clicks keep the grid's normal
                // selection behaviour.
                if (e.Button == MouseButtons.Right)
                {
                    // The Opening handler is called directly with null sender and arguments,
                    // before the hit test. It therefore runs on every right-click, even one
                    // outside any row.
                    m_ContextMenuStrip_Opening(null, null);
                    // HitTest converts the click's client coordinates into a row and column. It
                    // reports -1 for places that are not cells, such as headers or the empty area
                    // below the last row.
                    DataGridView.HitTestInfo hitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);

                    // A click on the column header or on empty space gives a negative RowIndex, so
                    // nothing is selected and the current selection stays.
                    if (hitTestInfo.RowIndex >= 0)
                    {
                        // Selecting the cell before the menu is used means the menu acts on the
                        // clicked cell rather than the previous selection. A row-header click
                        // passes a column index of -1, so the whole row is selected instead.
                        if (hitTestInfo.ColumnIndex >= 0)
                            m_dgvGridView[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex].Selected = true;
                        else
                            m_dgvGridView.Rows[hitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged rather than allowed to escape the mouse event, so a
                // failed right-click does not stop the form.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (Int16)enumLogEntryType.eFatalError);
            }
        }
    }
}
