/*
 * Builds the grid column layout for the equity delivery report and sends the matching data
 * request. FormAndProcessRequest resets the result DataSet and the request structure, then calls
 * CheckColumnVisibility to lay out the grid for the selected report. After that it picks segment
 * and instrument codes from the exchange combo text and gets the filter text from
 * FillFilterCriteria. ProcessWebRequest then starts the asynchronous fetch. The request reaches
 * that fetch only through the form fields m_stRequestStructure and m_objDataSetMain, because
 * ProcessWebRequest reads neither of its parameters. Every method catches and logs its own
 * exceptions, so nothing propagates to the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using ZedGraph;
using System.Data;

namespace TickerPlant_UI
{    
    public partial class CFrmEQDeliveryReport : frmUIBaseAsync
    {
        /// <summary>
        /// This function is to update column pos object and visibility based on
        /// segment and instrument selection.
        /// </summary>
        private void CheckColumnVisibility()
        {
            // Any exception in the rebuild is logged and swallowed, and the grid is then left
            // unbound. Causes include a combo with no selection or a slot index past the end of
            // m_objColumnAttr. Attributes written before the failure stay in m_objColumnInfo, so
            // the profile may be half old and half new.
            try
            {
                // SelectedItem is null when a combo has no selection, and calling ToString on it
                // then throws a NullReferenceException that the catch below logs. Both combos must
                // therefore have a selection before this method runs.
                string strExchangeSelected = m_TPComboBoxExchange.SelectedItem.ToString();
                string strReportSelected = m_TPComboBoxFilter.SelectedItem.ToString();                
                // Unbinding first drops the previous result set, along with any columns the grid
                // generated from it, so the profile applied below is not mixed with the old
                // table's columns.
                m_dgvGridView.DataSource = null;

                // The selected report text is compared with a constant. Only the delivery report
                // has its own hand-built layout, and every other value falls through to the saved
                // default profile.
                switch (strReportSelected)
                {
                    #region Delivery
                    case TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY:
                        // nCounter is used both as the slot index in m_objColumnAttr and as the
                        // value stored in m_objColumnPos. The order of the blocks below therefore
                        // fixes the column order. Tracing it gives company at 0, DATE_ONE at 1,
                        // DATE_TEN at 10, DATE_ELEVEN at 11, DATE_30 at 30 and Key at 31, so date
                        // column n always lands at position n.
                        int nCounter = 0;
                        // Each block writes the same five attributes (name bytes, id, display
                        // bytes, alignment, width) plus the position. Names are stored as ASCII
                        // byte arrays, so any non-ASCII character in a constant would be turned
                        // into '?'.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_COMPANY);
                        // The company column gets id 1632, left alignment and width 80. These
                        // values are literals used only here.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1632;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_COMPANY);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_COMPANY = nCounter;
                        // The company column is narrower than the date columns, which are 100
                        // wide.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 80;
                        nCounter++;

                        // All thirty date columns share the display text "Date". They can be told
                        // apart only by their m_btName constant and by the position recorded in
                        // m_objColumnPos, not by what the header shows.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_ONE);
                        // Ids for DATE_ONE to DATE_TEN follow id = 1850 + n. For example,
                        // DATE_SEVEN is n = 7 and gets 1857.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1851;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_ONE = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // DATE_TWO takes slot 2 and id 1852, following the same pattern as the
                        // block above.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_TWO);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1852;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_TWO = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_THREE);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1853;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_THREE = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // DATE_FOUR is slot 4 with id 1854, so slot and the last digit of the id
                        // agree through DATE_NINE.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_FOUR);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1854;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_FOUR = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_FIVE);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1855;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_FIVE = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_SIX);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1856;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_SIX = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_SEVEN);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1857;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_SEVEN = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_EIGHT);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1858;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_EIGHT = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_NINE);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1859;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_NINE = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // DATE_TEN is the last column in the 1851–1860 id run. The counter moves
                        // to 11 after this block.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_TEN);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1860;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_TEN = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                      // From DATE_ELEVEN the ids jump to a second run, id = 2055 + n. DATE_ELEVEN
                      // is 2066 and DATE_30 is 2085, so the two runs never overlap.
                      m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_ELEVEN);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2066;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_ELEVEN = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // From 12 on, the constant names use numerals instead of words. The
                        // position rule is unchanged: DATE_12 is stored at slot 12.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_12);
                        // This entry uses id 2067, following 2066 from the block above, and stores
                        // its position in TERMINAL_COLUMN_DATE_12.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2067;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_12 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_13);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2068;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_13 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // DATE_14 gets id 2055 + 14 = 2069 and slot 14.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_14);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2069;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_14 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_15);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2070;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_15 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // DATE_16 gets id 2071 and slot 16. The alignment and width match every
                        // other date column.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_16);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2071;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_16 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_17);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2072;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_17 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_18);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2073;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_18 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;
                        
                        // DATE_19 gets id 2074 and slot 19.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_19);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2074;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_19 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_20);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2075;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_20 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_21);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2076;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_21 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // DATE_22 gets id 2077 and slot 22.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_22);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2077;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_22 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_23);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2078;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // This block stores its position in TERMINAL_COLUMN_DATE_23, and the next
                        // block stores its own in TERMINAL_COLUMN_DATE_24.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_23 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_24);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2079;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_24 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // DATE_25 gets id 2080 and slot 25.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_25);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2080;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_25 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_26);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2081;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_26 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // DATE_27 gets id 2082 and slot 27.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_27);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2082;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_27 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_28);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2083;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_28 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // DATE_29 gets id 2084 and slot 29.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_29);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2084;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_29 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // DATE_30 is the last date column, with id 2085 at slot 30. After it the
                        // counter is 31, the slot the Key column takes next.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_DATE_30);
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 2085;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE_30 = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 100;
                        nCounter++;

                        // The Key column is the only one here whose name is the literal "Key".
                        // That exact name is what the check after the switch uses to hide it, so
                        // renaming it here would leave it visible. It sits at slot 31 with id
                        // 1272, right alignment and width 80.
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btName = Encoding.ASCII.GetBytes("Key");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nColoumnId = 1272;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Key");
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nCounter;
                        m_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth = 80;
                        nCounter++;

                        // The counter ends at 32: one company column, thirty date columns and one
                        // key column. This count tells the profile how many leading entries of
                        // m_objColumnAttr are in use. Slots past 31 are not cleared here, so any
                        // leftover entries there are ignored only because of this count.
                        m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCounter;
                        //Set the column profile
                        UpdateColumnProfileInGridView(m_objColumnInfo);

                        break;
                    #endregion


                    #region All
                    // Any report text other than the delivery constant reaches this branch,
                    // including one that matches no known report.
                    default:
                        // m_objColumnInfo is passed by ref together with this form's Name, so the
                        // callee can replace the object itself as well as its contents. The same
                        // field is then applied to the grid.
                        ReturnDefaultProfile(ref m_objColumnInfo, this.Name);
                        //Set the column profile
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                        break;

                    #endregion
                }

                // These checks run after either branch. They look up columns by Name, and Contains
                // skips absent columns, so a profile without one of these names causes no
                // exception.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                // The chart helper columns are hidden whenever they exist.
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }

                // SeriesForChart is hidden in the same way.
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                // This matches only a column whose Name is exactly "Date". The display text "Date"
                // given to the delivery date columns above does not by itself make them match this
                // lookup.
                if (m_dgvGridView.Columns.Contains("Date"))
                {
                    m_dgvGridView.Columns["Date"].Visible = true;
                }
                // The last traded date column, named by a constant, is hidden whenever it is
                // present.
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NLASTTRADED_DATE))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NLASTTRADED_DATE].Visible = false;
                }
            }
            catch (Exception ex)
            {
                // The error is logged at ERROR level under the form name, and the method returns
                // normally.
                CErrorLog.WriteLog(m_strFormName, "CheckVisibility()", ex.Message, (short)EnumErrLevel.ERROR);
            }
        }



        /// <summary>
        /// This function will form the request structure
        /// and call the function for web service request.
        /// </summary>
        public void FormAndProcessRequest()
        {
            // Any exception while building or sending the request is logged and not rethrown, so
            // the caller cannot tell that the request failed.
            try
            {
                // Each request gets a new DataSet, so results from an earlier request are no
                // longer referenced through m_objDataSetMain.
                m_objDataSetMain = new DataSet();
                // A new request structure is created each time, so no segment, instrument or
                // filter value carries over from the previous request.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // The user id and key are set to null explicitly. Only the message code, segment,
                // instrument type and filter are filled in here.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // The message code constant is converted to short before it is stored in
                // l_nMsgCode.
                m_stRequestStructure.l_nMsgCode = (Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQ_DELIVERY_REPORT_DATA_MSG_CODE));

                // The column layout is rebuilt before the filter is read. This also happens when
                // FillFilterCriteria later returns -1, so the grid is unbound and reshaped even if
                // no request is sent.
                CheckColumnVisibility();

                // This string starts empty and is filled by FillFilterCriteria through ref.
                // Whatever text it holds then becomes the request's filter bytes.
                string strSegmentId = "";
                // The combo's Text is compared with exact, case-sensitive strings. Any other text
                // leaves l_nSegmentId and l_nInstrumentType at the values the new structure was
                // created with.
                if (((ComboBox)m_TPComboBoxExchange).Text == "BSE")
                {
                    // BSE pairs its segment id with the BSE normal instrument type.
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.BSE);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(TickerPlant_BSE.CBSEEQConstants.BSEInstrumentType.BSE_NORMAL);
                }
                else if (((ComboBox)m_TPComboBoxExchange).Text == "NSE")
                {
                    // NSE pairs its segment id with the CASH instrument type.
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.NSE);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(TickerPlant_NSE.CNSEConstants.InfoFeedNSEInstrumentTypes.CASH);
                }
                else if (((ComboBox)m_TPComboBoxExchange).Text == "MCX-SX")
                {
                    // MCX-SX pairs its segment id with the INST_REPO instrument type.
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.EXCHANGE_ID_MCX_SX);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(TickerPlant_MCX_SE.CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.INST_REPO);
                }


                // A return value of -1 stops the request before it is sent. The new DataSet and
                // the rebuilt columns from above stay in place.
                if (-1 == FillFilterCriteria(ref strSegmentId))
                {
                    return;
                }

                // The filter is ASCII-encoded: an empty filter gives a zero-length array, and
                // non-ASCII characters become '?'.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strSegmentId);


                // The request is handed over only after every field of m_stRequestStructure has
                // been set.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQMarketStatistic", "FormAndProcessRequest()", ex.Message, (short)EnumErrLevel.ERROR);
            }
        }

        /// <summary>
        /// This Function will process the web request.
        /// </summary>
        /// <param name="f_objWindow">contains form name from which request raised</param>
        /// <param name="f_stInfoFeedRequestStructure">contains request details</param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // Neither parameter is read here. The fetch started below can see only what the form's
            // fields hold, chiefly m_stRequestStructure and m_objDataSetMain as set by
            // FormAndProcessRequest just before.
            try
            {
                // Only starting the asynchronous process happens in this call. Any exception
                // raised while starting it is logged below and not rethrown.
                this.StartAsyncProcess();
            }
            catch (Exception ex)
            {
                // The failure is logged at ERROR level, and the caller receives no signal that the
                // request was not started.
                CErrorLog.WriteLog("CFrmEQMarketStatistic", "ProcessWebRequest()", ex.Message, (short)EnumErrLevel.ERROR);
            }
        }       

    }
}
