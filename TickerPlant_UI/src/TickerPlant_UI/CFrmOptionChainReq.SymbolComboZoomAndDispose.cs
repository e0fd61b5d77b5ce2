/*
 * Gives the option chain window autocomplete in its symbol combo box, zoom for its three grids,
 * keyboard shortcuts and disposal. Typing in the symbol box looks for the first item whose second
 * column starts with the typed text and fills in the rest, selected, with the list dropped down.
 * Backspace while the list is open trims the text so the filled-in tail goes. Zoom in and zoom out
 * take the size from the call grid, apply it to the call, put and strike price grids, and store it
 * in the visual settings workspace if there is one. The form's KeyDown handler routes Escape and
 * Ctrl plus or minus to these actions.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.Odbc;

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Controls event

        private void m_TPComboBoxSymbol_TextChanged(object sender, EventArgs e)
        {
            CTickerPlantComboBox TPCmbBoxSymbol = sender as CTickerPlantComboBox;
            if (TPCmbBoxSymbol == null)
                return;

            String strComboBoxText = TPCmbBoxSymbol.Text;
            String strSymbol = String.Empty;

            // This text is the item's type name rather than something the user typed, so no
            // matching is tried.
            if (strComboBoxText == "System.Data.DataRowView")
                return;
            for (int nIndex = 0; nIndex < TPCmbBoxSymbol.Items.Count; nIndex++)
            {
                // Matching ignores case and compares against column 1 of each bound row; the first
                // match wins. Empty text matches nothing, so the else branch closes the list.
                if (!String.IsNullOrEmpty(strComboBoxText) && ((DataRowView)TPCmbBoxSymbol.Items[nIndex]).Row.ItemArray[1].ToString().ToLower().StartsWith(strComboBoxText.ToLower()))
                {
                    strSymbol = ((DataRowView)TPCmbBoxSymbol.Items[nIndex]).Row.ItemArray[1].ToString();
                    break;
                }
            }

            if (!String.IsNullOrEmpty(strSymbol))
            {
                if (String.IsNullOrEmpty(strComboBoxText) || !strComboBoxText.Equals(strSymbol))
                {
                    // The handler is detached while Text is set so that the assignment does not
                    // call this method again; it is attached again right after.
                    TPCmbBoxSymbol.TextChanged -= m_TPComboBoxSymbol_TextChanged;
                    TPCmbBoxSymbol.Text = strSymbol;
                    TPCmbBoxSymbol.DroppedDown = true;
                    Cursor.Current = Cursors.Default;
                    TPCmbBoxSymbol.TextChanged += m_TPComboBoxSymbol_TextChanged;
                }
                // Selects the suggested tail so the next keystroke replaces it. Example: the user
                // types "inf" and "INFY" matches, so Text becomes "INFY" with start 3 and length
                // 1, selecting "Y".
                TPCmbBoxSymbol.SelectionStart = strComboBoxText.Length;
                TPCmbBoxSymbol.SelectionLength = strSymbol.Length - strComboBoxText.Length;
            }
            else
                TPCmbBoxSymbol.DroppedDown = false;
        }

        private void m_TPComboBoxSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            CTickerPlantComboBox TPCmbBoxSymbol = sender as CTickerPlantComboBox;
            if (TPCmbBoxSymbol == null)
                return;

            // Backspace is only handled here while the list is open; otherwise the combo box's own
            // handling applies.
            if (TPCmbBoxSymbol.DroppedDown)
            {
                Keys key = e.KeyCode;
                switch (key)
                {
                    case Keys.Back:
                        // The caret position, not the text length, decides what is kept. The
                        // character before the caret goes, along with everything after it.
                        // Example: "INFY" with the caret at 3 becomes "IN", which raises
                        // TextChanged and runs autocomplete again.
                        int selectionStart = TPCmbBoxSymbol.SelectionStart;
                        if (selectionStart > 0)
                        {
                            selectionStart--;
                            TPCmbBoxSymbol.Text = selectionStart == 0 ? "" : TPCmbBoxSymbol.Text.Substring(0, selectionStart);
                        }
                        e.SuppressKeyPress = true;      //To not raise KeyPress event.
                        break;
                    default:
                        break;
                }
            }
        }

        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                // The current size is read from the call grid's cell style and converted to an
                // int, so all three grids take their size from that grid.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView_Call.DefaultCellStyle.Font.Size);
                // A size of 20 or less grows by 2, so 22 is the largest size this button can
                // reach.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;

                    // Name and style come from the grid's own Font, not from the cell style font,
                    // and the header style gets the same size.
                    m_dgvGridView_Call.DefaultCellStyle.Font = new Font(m_dgvGridView_Call.Font.Name, m_nCurrentFont, m_dgvGridView_Call.Font.Style);
                    m_dgvGridView_Call.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView_Call.Font.Name, m_nCurrentFont, m_dgvGridView_Call.Font.Style);

                    m_dgvGridView_Put.DefaultCellStyle.Font = new Font(m_dgvGridView_Put.Font.Name, m_nCurrentFont, m_dgvGridView_Put.Font.Style);
                    m_dgvGridView_Put.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView_Put.Font.Name, m_nCurrentFont, m_dgvGridView_Put.Font.Style);

                    m_dgvGridView_StrikePrice.DefaultCellStyle.Font = new Font(m_dgvGridView_StrikePrice.Font.Name, m_nCurrentFont, m_dgvGridView_StrikePrice.Font.Style);
                    m_dgvGridView_StrikePrice.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView_StrikePrice.Font.Name, m_nCurrentFont, m_dgvGridView_StrikePrice.Font.Style);

                    // Stores the size in the workspace settings object when there is one.
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (System.Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormTitle, "m_btnZoomIn_Click()", ex.Message, (short)TickerPlant_Common.EN_ERROR_LOG.EN_NOTIFICATION);
            }
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView_Call.DefaultCellStyle.Font.Size);
                // A size of 10 or more shrinks by 2, so 8 is the smallest size this button can
                // reach.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;

                    m_dgvGridView_Call.DefaultCellStyle.Font = new Font(m_dgvGridView_Call.Font.Name, m_nCurrentFont, m_dgvGridView_Call.Font.Style);
                    m_dgvGridView_Call.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView_Call.Font.Name, m_nCurrentFont, m_dgvGridView_Call.Font.Style);

                    m_dgvGridView_Put.DefaultCellStyle.Font = new Font(m_dgvGridView_Put.Font.Name, m_nCurrentFont, m_dgvGridView_Put.Font.Style);
                    m_dgvGridView_Put.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView_Put.Font.Name, m_nCurrentFont, m_dgvGridView_Put.Font.Style);

                    m_dgvGridView_StrikePrice.DefaultCellStyle.Font = new Font(m_dgvGridView_StrikePrice.Font.Name, m_nCurrentFont, m_dgvGridView_StrikePrice.Font.Style);
                    m_dgvGridView_StrikePrice.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView_StrikePrice.Font.Name, m_nCurrentFont, m_dgvGridView_StrikePrice.Font.Style);
                    
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (System.Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormTitle, "m_btnZoomOut_Click()", ex.Message, (short)TickerPlant_Common.EN_ERROR_LOG.EN_NOTIFICATION);
            }
        }

        private void CFrmOptionChainReq_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form; the zoom checks below still run for the same key event.
                if (e.KeyCode == Keys.Escape)
                    Close();
                // Both the numeric keypad keys and the main keyboard plus and minus keys count
                // when Control is held. The zoom handlers get this KeyEventArgs as their
                // EventArgs.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                    m_btnZoomIn_Click(sender, e);
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                    m_btnZoomOut_Click(sender, e);
            }
            catch (System.Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormTitle, "CFrmOptionChainReq_KeyDown()", ex.Message, (short)TickerPlant_Common.EN_ERROR_LOG.EN_NOTIFICATION);
            }
        }

        #endregion Controls event

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose and only
            // if it was created; the base class always gets the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
