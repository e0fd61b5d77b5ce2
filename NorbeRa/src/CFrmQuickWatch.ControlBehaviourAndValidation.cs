/*
 * Builds the string keys and row ids that QuickWatch hands to Excel, and keeps the form's controls
 * consistent with the chosen field type. GenerateExcelKey appends a field name, sometimes after an
 * extra 'S' segment, to a '#'-separated row hash id according to a numeric column id.
 * GenerateExcelRowId rewrites one part of a '|'-separated row id with a month prefix taken from
 * the contract type. The field-type combo handler empties both column lists, resets the
 * record-count, days, duration and date controls for index 0, 1 or 2, and then calls the routine
 * that refills the available columns. Validation, the key-press filters, the move and select-all
 * handlers and the close handler check the user's input and keep the selected-columns order and
 * the move buttons in step.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

namespace NorbeRa
{
    /// <summary>
    /// This class creates a small window for QuickWatch on excel.
    /// </summary>
    public partial class CFrmQuickWatch : CFormBase
    {
        #region Private Functions

        /// <summary>
        /// This function generates Excel key for watch that we can send to excel 
        /// </summary>
        /// <param name="f_strRowHashId"></param>
        /// <param name="f_strKeyForExcelWatch"></param>
        /// <param name="f_strColumnName"></param>
        /// <param name="l_nColumnId"></param>
        private void GenerateExcelKey(string f_strRowHashId, ref string f_strKeyForExcelWatch, string f_strColumnName, int l_nColumnId, string f_strFormula)
        {
            // The first '#'-separated part of the row hash id is read as the message code. Split
            // always returns at least one element, so the length test passes even for "". An empty
            // or non-numeric first part makes Convert.ToInt32 throw before the switch runs, and
            // the ref key then keeps its incoming value. Otherwise every branch below, including
            // default, overwrites it.
            string[] l_strHashIdSplitArray = f_strRowHashId.Split('#');
            int l_nMessageCode = 0;
            if (l_strHashIdSplitArray.Length > 0)
            {
                // The message code matters only for column ids 130 to 134. For those ids, code
                // 10000 forces the plain ColN name.
                l_nMessageCode = Convert.ToInt32(l_strHashIdSplitArray[0]);
            }
            // Each case appends '#' and a fixed field name to the row hash id. Some cases first
            // insert an 'S' segment. Example: row id "4#2#X" with id 102 gives "4#2#X#S#Descr.",
            // while id 108 gives "4#2#X#Bid". The mapping is by number, not by order, so the ids
            // in the switch are not contiguous and a new column needs its own case.
            switch (l_nColumnId)
            {
                case 102:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Descr.";
                    break;
                case 101:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Inst.";
                    break;
                case 104:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Time";
                    break;
                case 105:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Scrip Code";
                    break;
                case 106:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Group";
                    break;
                case 107:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Bid Qty";
                    break;
                case 108:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Bid";
                    break;
                case 215:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Ask";
                    break;
                case 110:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Ask Qty";
                    break;
                case 111:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "LTP";
                    break;
                case 135:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "LTY";
                    break;
                case 112:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "NetChg";
                    break;
                case 113:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "%Chg";
                    break;
                case 114:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Volume";
                    break;
                case 115:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "OI";
                    break;
                case 116:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Open";
                    break;
                case 117:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "High";
                    break;
                case 118:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Low";
                    break;
                case 119:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Close";
                    break;
                case 120:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Expiry";
                    break;
                case 121:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Stk Price";
                    break;
                case 123:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Instrument Identifier";
                    break;
                case 126:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "PQU";
                    break;
                case 125:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Last Traded Time";
                    break;
                case 127:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Inst. Name";
                    break;
                case 103:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Symbol";
                    break;
                case 124:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Identifier of Underlying";
                    break;
                case 122:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Opt. Type";
                    break;
                case 130:
                    // Column ids 130 to 134 follow one rule. When the message code is not 10000
                    // and a formula is given, the key ends in '?' followed by the formula text
                    // instead of the column name. Example: row "3#1#X" with formula "A+B" gives
                    // "3#1#X#?A+B". With an empty formula it gives "3#1#X#Col1". Row "10000#1#X"
                    // gives "10000#1#X#Col1" whatever the formula is.
                    if (l_nMessageCode != 10000)
                    {
                        if (f_strFormula == "")
                            f_strKeyForExcelWatch = f_strRowHashId + '#' + "Col1";
                        else
                            f_strKeyForExcelWatch = f_strRowHashId + '#' + '?' + f_strFormula;
                    }
                    else
                        f_strKeyForExcelWatch = f_strRowHashId + '#' + "Col1";
                    break;
                case 131:
                    // Same rule as column 130, with Col2 as the plain name.
                    if (l_nMessageCode != 10000)
                    {
                        if (f_strFormula == "")
                            f_strKeyForExcelWatch = f_strRowHashId + '#' + "Col2";
                        else
                            f_strKeyForExcelWatch = f_strRowHashId + '#' + '?' + f_strFormula;
                    }
                    else
                        f_strKeyForExcelWatch = f_strRowHashId + '#' + "Col2";
                    break;
                case 132:
                    // Same rule as column 130, with Col3 as the plain name.
                    if (l_nMessageCode != 10000)
                    {
                        if (f_strFormula == "")
                            f_strKeyForExcelWatch = f_strRowHashId + '#' + "Col3";
                        else
                            f_strKeyForExcelWatch = f_strRowHashId + '#' + '?' + f_strFormula;
                    }
                    else
                        f_strKeyForExcelWatch = f_strRowHashId + '#' + "Col3";
                    break;
                case 133:
                    // Same rule as column 130, with Col4 as the plain name.
                    if (l_nMessageCode != 10000)
                    {
                        if (f_strFormula == "")
                            f_strKeyForExcelWatch = f_strRowHashId + '#' + "Col4";
                        else
                            f_strKeyForExcelWatch = f_strRowHashId + '#' + '?' + f_strFormula;
                    }
                    else
                        f_strKeyForExcelWatch = f_strRowHashId + '#' + "Col4";
                    break;
                case 134:
                    // Same rule as column 130, with Col5 as the plain name.
                    if (l_nMessageCode != 10000)
                    {
                        if (f_strFormula == "")
                            f_strKeyForExcelWatch = f_strRowHashId + '#' + "Col5";
                        else
                            f_strKeyForExcelWatch = f_strRowHashId + '#' + '?' + f_strFormula;
                    }
                    else
                        f_strKeyForExcelWatch = f_strRowHashId + '#' + "Col5";
                    break;
                case 136:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "52WkHigh";
                    break;
                case 137:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "52WkLow";
                    break;
                case 138:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Prev.OI";
                    break;
                case 139:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "NetChgOI";
                    break;
                case 140:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "%ChgOI";
                    break;
                case 141:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Date-Time";
                    break;
                case 147:
                    // Column 147 splits the row id again and parses its first two '#'-separated
                    // parts as message code and exchange. An id with only one part therefore
                    // throws IndexOutOfRangeException here. Only message code 4 with exchange 4
                    // gets the 'S' segment. Example: "4#4#X" gives "4#4#X#S#Coupon Rate", while
                    // "4#1#X" gives "4#1#X#Coupon Rate".
                    string[] l_strHashId = f_strRowHashId.Split('#');
                    int l_nMsgCode = Convert.ToInt32(l_strHashId[0]);
                    int l_nExch = Convert.ToInt32(l_strHashId[1]);
                    if (l_nMsgCode == 4 && l_nExch == 4)
                        f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Coupon Rate";
                    else
                        f_strKeyForExcelWatch = f_strRowHashId + '#' + "Coupon Rate";
                    break;
                case 148:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Maturity Date";
                    break;
                case 149:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Source";
                    break;
                case 150:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "SSymbol";
                    break;
                case 151:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "SSource";
                    break;
                case 152:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Yield Ask";
                    break;
                case 153:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Yield Bid";
                    break;
                case 154:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "ATP";
                    break;
                case 155:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Value(Mln)";
                    break;
                case 156:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "LTQ";
                    break;
                case 157:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Prev Open";
                    break;
                case 158:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Prev High";
                    break;
                case 159:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Prev Low";
                    break;
                case 160:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Prev Vol";
                    break;
                case 161:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Face Val(Rs.)";
                    break;
                case 162:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Issue Date";
                    break;
                case 163:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Last IP Date";
                    break;
                case 164:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Next IP Date";
                    break;
                case 165:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "ISIN";
                    break;
                case 166:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Ratings";
                    break;
                case 167:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "FREQ.";
                    break;
                case 168:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Weighted Close";
                    break;
                case 169:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Typical Price";
                    break;
                case 170:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Median Price";
                    break;
                case 171:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "EPS TTM";
                    break;
                case 172:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "NetSales TTM(Crs)";
                    break;
                case 173:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "No of Shares";
                    break;
                case 174:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Book Val";
                    break;
                case 175:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "52WkHigh Date";
                    break;
                case 176:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "52WkLow Date";
                    break;
                case 177:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "P/E Ratio";
                    break;
                case 178:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "P/S Ratio";
                    break;
                case 179:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "P/B Ratio";
                    break;
                case 180:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "M.Cap(Mln)";
                    break;
                case 182:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Tenor";
                    break;
                case 184:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Mid Price";
                    break;
                case 183:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Mid Yield";
                    break;
                case 100:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Exch.";
                    break;
                case 142:
                    // Separator ids 142 to 146 each produce a distinct S-segment key,
                    // SeparatorCol1 through SeparatorCol5.
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "SeparatorCol1";
                    break;
                case 143:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "SeparatorCol2";
                    break;
                case 144:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "SeparatorCol3";
                    break;
                case 145:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "SeparatorCol4";
                    break;
                case 146:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "SeparatorCol5";
                    break;
                case 181:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "BlankCell";
                    break;
                case 185:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Settlement Date";
                    break;
                case 186:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Settlement Price";
                    break;
                case 187:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Product Month";
                    break;
                case 188:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Market Lot";
                    break;
                //case 189 - WAP
                case 189:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "WAP";
                    break;
                //case 190 - WAY
                case 190:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "WAY";
                    break;
                //case 191 - Spd Over GS
                case 191:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Spd Over GS";
                    break;
                //case 192 - GS Base Yield
                case 192:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "GS Base Yield";
                    break;
                //case 193 - Country
                case 193:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Country";
                    break;
                //case 194 - Forecast
                case 194:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Forecast";
                    break;
                //case 195 - Event Time
                case 195:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Event Time";
                    break;
                //case 196 - Effective Date
                case 196:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Effective Date";
                    break;
                //case 197 - Company
                case 197:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Company";
                    break;
                //case 208 - Sector
                case 208:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "Sector";
                    break;
                //case 198 - No of Trades
                case 198:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "No of Trades";
                    break;
                //case 199 - Market Indicator
                case 199:
                    // Column 199 produces the same "S#BlankCell" ending as column 181. Keys built
                    // for these two ids cannot be told apart by their text.
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "BlankCell";
                    break;
                //case 200 - Prev Settlement Price
                case 200:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Prev Settlement Price";
                    break;
                //case 201 - Prev ATP
                case 201:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Prev ATP";
                    break;
                //case 202 - Prev Value(Mln)
                case 202:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Prev Value(Mln)";
                    break;
                //case 203 - Prev To Prev OI
                case 203:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "PrevToPrevOI";
                    break;
                //case 204 - Prev NetChg OI
                case 204:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "PrevNetChgOI";
                    break;
                //case 205 - Prev % Chg OI
                case 205:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Prev%ChgOI";
                    break;
                //case 206 - Prev NetChg
                case 206:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "PrevNetChg";
                    break;
                //case 207 - Prev % Chg
                case 207:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Prev%Chg";
                    break;
                //case 209 - Last 30 Mins Volume
                case 209:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Last30MinsVolume";
                    break;
                //case 210 - Last 30 Mins ATP
                case 210:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Last30MinsATP";
                    break;
                //case 211 - Last 30 Mins OI
                case 211:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Last30MinsOI";
                    break;
                //case 212 - Last 1 Hr Volume
                case 212:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Last1HrVolume";
                    break;
                //case 213 - Last 1 Hr ATP
                case 213:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Last1HrATP";
                    break;
                //case 214 - Last 1 Hr OI
                case 214:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Last1HrOI";
                    break;
                //case 216 - Tick Volume
                case 216:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + 'S' + '#' + "TickVolume";
                    break;
                // Column ids 109 and 215 both end in "#Ask". The same row therefore yields the
                // same key for either id.
                case 109:
                    f_strKeyForExcelWatch = f_strRowHashId + '#' + "Ask";
                    break;
                default:
                    // An unknown column id sets the key to "", not to the value the caller passed
                    // in.
                    f_strKeyForExcelWatch = "";
                    break;
            }
        }

        /// <summary>
        /// Close Event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmQuickWatch_Close(object sender, FormClosingEventArgs e)
        {
            // The close is cancelled and the form is hidden, so the same instance stays alive and
            // can be shown again later. The form actually closes only when m_bCloseForcefully has
            // been set before Close is called.
            if (!m_bCloseForcefully)
            {
                //We will not allow Quickwatch window to close from its close button, because it will remove its instance.
                //We will just hide the window.
                e.Cancel = true;
                this.Visible = false;
            }
        }

        /// <summary>
        /// Field Combo Selected Index Change Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboSelectField_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Clear fields from available and selected fields

            #region Clear Available and Selected Fields ListView

            if (m_ComboSelectField.Text == "")
            {
                //Following line is required as the correct text gets reflected only after the execution of some lines
                m_ComboSelectField.SelectedIndex = 0;
            }

            // Both lists are emptied before any branch below runs. Each branch then refills the
            // available columns from an empty list, and columns the user had chosen for the
            // previous field type are dropped. The Count checks only skip Clear when a list is
            // already empty.
            if (m_ListViewAvailableCols.Items.Count != 0)
            {
                m_ListViewAvailableCols.Items.Clear();
            }
            if (m_ListViewSelectedCols.Items.Count != 0)
            {
                m_ListViewSelectedCols.Items.Clear();
            }

            #endregion Clear Available and Selected Fields ListView

            #region Real Time Selected

            //Validation performed when RealTime is selected

            #region Set Controls Behaviour of RealTime

            if (m_ComboSelectField.SelectedIndex == 0)
            {
                #region Controls are Set to Default State

                // Index 0 is the real-time mode. It disables the record count, days, duration,
                // duration text and date controls. It also resets the record count to "500", days
                // and duration to no selection, and the date to today. The record-count text
                // therefore holds "500" even while the box is disabled.
                m_lblNoOfRecords.Enabled = false;
                m_txtNoOfRecords.Text = "500";
                m_txtNoOfRecords.Enabled = false;

                m_LblStartsFrom.Enabled = false;
                m_ComboBoxDays.SelectedIndex = -1;
                m_ComboBoxDays.Enabled = false;

                m_LblDuration.Enabled = false;
                m_ComboDuration.SelectedIndex = -1;
                m_ComboDuration.Enabled = false;

                m_TextBoxDuration.Clear();
                m_TextBoxDuration.Enabled = false;

                m_DateTimePickerFromDate.Value = DateTime.Now.Date;
                m_DateTimePickerFromDate.Enabled = false;

                m_lblFrom.Enabled = false;

                #endregion Controls are Set to Default State

                #region Clear and Deselect Controls

                // Unchecking the active-cell box puts the form back in typed-cell-number mode.
                // This is the state m_ChkActiveCell_CheckedChanged sets for an unchecked box.
                m_txtExcelCellNo.Clear();
                m_ChkActiveCell.Checked = false;//Radio Button Uncheck
                m_CheckBoxSelAllAvailCol.Checked = false;
                m_ChkBoxSelAllSelectedCol.Checked = false;


                #endregion Clear and Deselect Controls

                #region Set ListView Columns

                //Set the width of column on the basis of selected item(Tick By Tick or Realtime)
                Columns.Width = 125;
                // Real-time mode uses widths of 125 for both list columns. The tick and
                // market-movement modes both use 85.
                columnHeader2.Width = 125;

                #endregion Set ListView Columns

                //Add the corresponding fields as per Field Type chosen
                addItemForRealTime();
                // Returning here keeps the index-1 and index-2 branches from being evaluated after
                // the real-time lists are built.
                return;
            }

            #endregion Set Controls Behaviour of RealTime

            #endregion Real Time Selected

            #region Tick By Tick Selected

            //Validation performed when Tick is selected

            #region Set Controls Behaviour of Tick

            if (m_ComboSelectField.SelectedIndex == 1)
            {
                #region Controls are Set To Default State

                // Tick mode enables the record count and the days (start-from) combo. Duration,
                // duration text and date stay disabled and are reset as in real-time mode.
                m_lblNoOfRecords.Enabled = true;
                m_txtNoOfRecords.Enabled = true;

                m_LblStartsFrom.Enabled = true;
                m_ComboBoxDays.Enabled = true;

                m_LblDuration.Enabled = false;
                m_ComboDuration.SelectedIndex = -1;
                m_ComboDuration.Enabled = false;

                m_TextBoxDuration.Clear();
                m_TextBoxDuration.Enabled = false;

                m_DateTimePickerFromDate.Value = DateTime.Now.Date;
                m_DateTimePickerFromDate.Enabled = false;

                m_lblFrom.Enabled = false;

                #endregion Controls are Set To Default State

                #region Clear and Deselect Controls

                m_txtExcelCellNo.Clear();
                // The record count is cleared and then given "500" again, so each switch to this
                // mode discards a value the user typed.
                m_txtNoOfRecords.Clear();
                m_txtNoOfRecords.Text = "500";

                m_ChkActiveCell.Checked = false;//Radio Button Uncheck
                m_CheckBoxSelAllAvailCol.Checked = false;
                m_ChkBoxSelAllSelectedCol.Checked = false;

                #endregion Clear and Deselect Controls

                #region Set ListView Columns

                //Set the width of column on the basis of selected item(Tick By Tick or Realtime)
                Columns.Width = 85;
                columnHeader2.Width = 85;

                #endregion Set ListView Columns

                //Add the corresponding fields as per Field Type chosen
                addItemForTickWatch();

                //This function fills the days combo as per the select item index i.e. Realtime or Tick by Tick
                //Clear Items If Any
                m_ComboBoxDays.Items.Clear();
                // The days items are cleared just before FillDaysCombo because that method only
                // appends. Without the Clear, a second switch to tick mode would list both day
                // choices twice.
                FillDaysCombo();
                // Returning here skips the market-movement check.
                return;
            }

            #endregion Set Controls Behaviour of Tick


            #endregion Tick By Tick Selected

            #region Mkt Movements Selected

            //Validation performed when Market Movements is selected

            #region Set Controls Behaviour of Mkt Movements

            if (m_ComboSelectField.SelectedIndex == 2)
            {
                #region Controls are Set To Default State

                // Market-movement mode disables and deselects the days combo. It enables the
                // record count, duration combo, duration text box, date picker and from label.
                m_LblStartsFrom.Enabled = false;
                m_ComboBoxDays.SelectedIndex = -1;
                m_ComboBoxDays.Enabled = false;


                m_lblNoOfRecords.Enabled = true;
                m_txtNoOfRecords.Enabled = true;

                m_LblDuration.Enabled = true;
                m_ComboDuration.Enabled = true;

                m_TextBoxDuration.Enabled = true;

                m_DateTimePickerFromDate.Enabled = true;

                m_lblFrom.Enabled = true;

                #endregion Controls are Set To Default State

                #region Clear and Deselect Controls

                // Emptying the duration items here is repeated inside FillDurationCombo, so the
                // items are never duplicated whichever clear runs.
                m_ComboDuration.Items.Clear();

                #endregion Clear and Deselect Controls


                #region Set ListView Columns

                //Set the width of column on the basis of selected item(Tick By Tick, Realtime or Mkt Movement)
                Columns.Width = 85;
                columnHeader2.Width = 85;

                #endregion Set ListView Columns

                #region Clear and Deselect Controls

                // Same cleanup as the other two modes: the cell number is cleared, the record
                // count goes back to "500", and the active-cell and select-all boxes are
                // unchecked.
                m_txtExcelCellNo.Clear();
                m_txtNoOfRecords.Clear();
                m_txtNoOfRecords.Text = "500";

                m_ChkActiveCell.Checked = false;//Radio Button Uncheck
                m_CheckBoxSelAllAvailCol.Checked = false;
                m_ChkBoxSelAllSelectedCol.Checked = false;

                #endregion Clear and Deselect Controls

                //Add the corresponding fields as per Field TypeChosen
                FillDurationCombo();

                // This is the last branch. With a combo index outside 0 to 2, the method ends
                // after only clearing the two lists, and no refill routine runs.
                AddItemForMarketMovement();
            }

            #endregion Set Controls Behaviour of Mkt Movements

            #endregion Mkt Movements Selected
        }

        /// <summary>
        /// Fill the Days combo as per the select item index
        /// </summary>
        private void FillDaysCombo()
        {
            // The two day choices are appended in the order current day, then previous day, and
            // the first is selected. The method does not clear first, so the caller must empty the
            // items beforehand.
            m_ComboBoxDays.Items.Add(CURRENTDAY_STRING);
            m_ComboBoxDays.Items.Add(PREVIOUSDAY_STRING);
            m_ComboBoxDays.SelectedIndex = 0;
        }

        /// <summary>
        /// Fill the Duration combo if the items in the combo is alreadt cleared
        /// </summary>
        private void FillDurationCombo()
        {
            // The method clears the items itself, so it can be called any number of times. It adds
            // daily, weekly, monthly and minutes in that order and selects daily at index 0.
            // Selecting a different index raises the combo's SelectedIndexChanged event.
            m_ComboDuration.Items.Clear();
            m_ComboDuration.Items.Add(DAILY_STRING);
            m_ComboDuration.Items.Add(WEEKLY_STRING);
            m_ComboDuration.Items.Add(MONTHLY_STRING);
            m_ComboDuration.Items.Add(MINUTES_STRING);
            m_ComboDuration.SelectedIndex = 0;
        }

        /// <summary>
        /// Function to validate fields on click of Open.
        /// </summary>
        /// <returns></returns>
        private short Validation()
        {
            // The method returns 0 when every check passes and -1 otherwise. Any exception is
            // caught and returns -1 with no message. That includes a duration that is not a number
            // or is too large for an int, and date text that cannot be parsed.
            try
            {
                // An empty duration selection fails silently, with no message box shown.
                if (m_ComboDuration.Text.Trim() == "")
                {
                    return -1;
                }
                // A minutes duration must be a whole number from 1 to 60 inclusive. Example: "0"
                // or "61" clears the box, shows the range message, puts focus back and returns -1,
                // while "60" passes. A blank box gets its own message.
                if (m_ComboDuration.Text == MINUTES_STRING)
                {
                    if (m_TextBoxDuration.Text.Trim() == "")
                    {
                        MessageBox.Show(MINUTES_TEXTBOX_BLANK_STRING, "MarketView®", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return -1;
                    }
                    if (Convert.ToInt32(m_TextBoxDuration.Text.Trim()) > 60 || Convert.ToInt32(m_TextBoxDuration.Text.Trim()) <= 0)
                    {
                        m_TextBoxDuration.Clear();
                        MessageBox.Show(MINUTES_TEXTBOX_VALUE_RANGE_BETWEEN, "MarketView®", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        m_TextBoxDuration.Focus();
                        return -1;
                    }
                }
                DateTime l_dtTime = System.DateTime.Now;
                // The picker's displayed text is parsed back into a DateTime under the current
                // culture and compared with the current time. When the text holds only a date,
                // today's date parses to midnight. That is earlier than now, so today passes and
                // only a later date fails.
                DateTime l_dtTimeSelected = Convert.ToDateTime(m_DateTimePickerFromDate.Text);
                DateTime l_dtCurTime = System.DateTime.Now;
                int l_iComp = l_dtCurTime.CompareTo(l_dtTimeSelected);

                // A negative CompareTo result means the selected date lies after now. The picker
                // is reset to today before the message is shown.
                if (l_iComp < 0)
                {
                    //Current Date Set
                    m_DateTimePickerFromDate.Value = DateTime.Now.Date;
                    //Show Massgae Box
                    MessageBox.Show("Selected Date Should Not Be Greater Than Current Date");
                    return -1;
                }

                return 0;
            }
            catch (Exception)
            {
                return -1;
            }

        }

        /// <summary>
        /// Restrict textbox from accepting the alphabetes in NoOfRecordsTextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtNoOfRecords_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only characters from VAL_ASCII_0 to VAL_ASCII_9 and backspace are let through.
            // Setting Handled to true stops the text box from inserting any other character,
            // including letters, signs and spaces.
            int l_iChar = e.KeyChar;
            if ((l_iChar >= CTerminalConstants.VAL_ASCII_0 && l_iChar <= CTerminalConstants.VAL_ASCII_9) || (l_iChar == CTerminalConstants.VAL_ASCII_BACKSPACE))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clear controls and uncheck check boxes
        /// </summary>
        private void SetDefaultControlBehaviour()
        {
            #region Clear and Deselect Controls

            //Disable relevant controls
            m_BtnMoveUp.Enabled = false;
            // Both move buttons are disabled and the cell-number and record-count boxes are
            // emptied. Unlike the field-type handler, this leaves the record count blank instead
            // of "500". The contents of the two column lists are not touched.
            m_BtnMoveDown.Enabled = false;

            m_txtExcelCellNo.Clear();
            m_txtNoOfRecords.Clear();
            m_CheckBoxSelAllAvailCol.Checked = false;
            m_ChkBoxSelAllSelectedCol.Checked = false;

            //symbolSearchTextBox
            m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Clear();

            #endregion Clear and Deselect Controls
        }

        /// <summary>
        /// Calculates number of the column given its alphabetical label . Eg 'AA'
        /// </summary>
        /// <param name="f_nColumnName"></param>
        /// <returns></returns>
        public int getColumnNumber(string f_nColumnName)
        {
            // Converts a column label to its 1-based number. The label is read as base 26 with no
            // zero digit. A null or empty label throws ArgumentNullException, with the parameter
            // name reported as "columnName".
            if (String.IsNullOrEmpty(f_nColumnName))
            {
                throw new ArgumentNullException("columnName");
            }

            // The label is upper-cased invariantly, so "aa" and "AA" both give 27.
            f_nColumnName = f_nColumnName.ToUpperInvariant();

            int sum = 0;

            for (int i = 0; i < f_nColumnName.Length; i++)
            {
                sum *= 26;
                // Each letter multiplies the running sum by 26 and adds the letter's position,
                // with A as 1 and Z as 26. Example: "AB" gives 0*26+1 = 1, then 1*26+2 = 28, and
                // "Z" gives 26. Characters outside A to Z are not checked. "A1" yields 1*26 +
                // ('1'-'A'+1) = 26 - 15 = 11 without an error.
                sum += (f_nColumnName[i] - 'A' + 1);
            }

            return sum;
        }

        /// <summary>
        /// Activecell checkbox 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ChkActiveCell_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches clear the cell-number box, so a typed cell is lost on every toggle.
            // Checking the box disables the box and its label, and unchecking enables them again.
            if (m_ChkActiveCell.Checked == true)
            {
                m_txtExcelCellNo.Clear();
                m_txtExcelCellNo.Enabled = false;
                m_lblExcelCellNo.Enabled = false;
            }
            else if (m_ChkActiveCell.Checked == false)
            {
                m_txtExcelCellNo.Clear();
                m_txtExcelCellNo.Enabled = true;
                m_lblExcelCellNo.Enabled = true;
            }
        }

        /// <summary>
        /// This function generates the Unique key for rows 
        /// </summary>
        /// <param name="f_nContractType"></param>
        /// <param name="f_strExcelRowId"></param>
        private void GenerateExcelRowId(int f_nContractType, ref string f_strExcelRowId)
        {
            // Any exception in here is logged, and the ref string keeps whatever value it held
            // when the throw happened. Usually that is the caller's original id.
            try
            {
                // Near, far and next-far contract types map to "N1", "N2" and "N3". Any other type
                // leaves the prefix empty, so a replaced part is set to "".
                string l_strOptionYearPreFix = "";

                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.LORVADEX_NEAR_MONTH))
                {
                    l_strOptionYearPreFix = "N1";
                }
                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.LORVADEX_FAR_MONTH))
                {
                    l_strOptionYearPreFix = "N2";
                }
                else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.LORVADEX_NEXT_FAR_MONTH))
                {
                    l_strOptionYearPreFix = "N3";
                }

                // The row id is split on '|', and its first two parts are parsed as message code
                // and exchange. An id with fewer than two numeric parts throws and is only logged.
                string[] l_strRowIdSplitArray = f_strExcelRowId.Split('|');
                int l_nMessageCode = Convert.ToInt32(l_strRowIdSplitArray[0]);
                int l_nExchange = Convert.ToInt32(l_strRowIdSplitArray[1]);
                // The prefix replaces part 5 for code 4 with exchange 2, and for codes 2, 9 and 35
                // with exchange 1. For codes 5 and 8 with exchange 1, it replaces the tail of part
                // 4. Code 10 appends it, and every other combination leaves the parts unchanged.
                // Replacing part 5 needs at least six parts, or the index error is caught and
                // logged.
                switch (l_nMessageCode)
                {
                    //for Orders
                    case 4:
                        if (l_nExchange == 2)
                        {
                            // Example: "4|2|a|b|c|N1|d" with a far-month contract type becomes
                            // "4|2|a|b|c|N2|d" once the parts are joined again below.
                            l_strRowIdSplitArray[5] = l_strOptionYearPreFix;
                        }
                        break;
                    //for Trades
                    case 2:
                        if (l_nExchange == 1)
                        {
                            l_strRowIdSplitArray[5] = l_strOptionYearPreFix;
                        }
                        break;
                    case 9:
                        if (l_nExchange == 1)
                        {
                            l_strRowIdSplitArray[5] = l_strOptionYearPreFix;
                        }
                        break;
                    //For Indices
                    case 5:
                        if (l_nExchange == 1)
                        {
                            string l_strExchangeIndex = l_strRowIdSplitArray[4].ToString();
                            // Part 4 keeps everything up to and including its last backslash, and
                            // the prefix follows it. Example: "IDX\N1" with a next-far type
                            // becomes "IDX\N3". A part 4 with no backslash is left as it is.
                            int l_nIndex = l_strExchangeIndex.LastIndexOf("\\");
                            if (l_nIndex != -1)
                            {
                                l_strExchangeIndex = l_strExchangeIndex.Substring(0, l_strExchangeIndex.LastIndexOf("\\") + 1);
                                l_strRowIdSplitArray[4] = l_strExchangeIndex + l_strOptionYearPreFix;
                            }
                        }
                        break;
                    case 8:
                        if (l_nExchange == 1)
                        {
                            string l_strSortOrder = l_strRowIdSplitArray[4].ToString();
                            // Same tail replacement as code 5, applied to part 4 for code 8.
                            int l_nIndex = l_strSortOrder.LastIndexOf("\\");
                            if (l_nIndex != -1)
                            {
                                l_strSortOrder = l_strSortOrder.Substring(0, l_strSortOrder.LastIndexOf("\\") + 1);
                                l_strRowIdSplitArray[4] = l_strSortOrder + l_strOptionYearPreFix;
                            }
                        }
                        break;
                    case 10:
                        // Code 10 appends '|' and the prefix to the whole string instead of
                        // replacing a part. Example: "10|1|X" with a near-month type becomes
                        // "10|1|X|N1", and with an empty prefix it becomes "10|1|X|". The rebuild
                        // below is skipped for this code.
                        f_strExcelRowId = f_strExcelRowId + '|' + l_strOptionYearPreFix;
                        break;
                    case 35:
                        //For HeadLines
                        if (l_nExchange == 1)
                        {
                            l_strRowIdSplitArray[5] = l_strOptionYearPreFix;
                        }
                        break;
                    default:
                        break;
                }

                // Restore the full strXLQuote string with the updated month
                if (10 != l_nMessageCode)
                {
                    // The parts are joined back with '|', and the last part is added without a
                    // trailing separator. A row whose parts were not changed therefore comes back
                    // as the same text. Example: parts "2", "1", "Q" give "2|1|Q".
                    f_strExcelRowId = "";
                    for (int l_nExcelRowIdCount = 0; l_nExcelRowIdCount < l_strRowIdSplitArray.Length - 1; l_nExcelRowIdCount++)
                        f_strExcelRowId = f_strExcelRowId + l_strRowIdSplitArray[l_nExcelRowIdCount].ToString() + '|'.ToString();
                    f_strExcelRowId = f_strExcelRowId + l_strRowIdSplitArray[l_strRowIdSplitArray.Length - 1].ToString();
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the file and method names. The ref row id keeps
                // whatever value it held when the exception was thrown.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQuickWatch.cs", "GenerateExcelRowId()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Handle the MoveUp button for selected fields 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnMoveUp_Click(object sender, EventArgs e)
        {
            ListViewItem l_tempItem;
            int count, index;
            // Moving up works through the selected indices in ascending order. For a selection at
            // 2 and 3, item 2 goes to 1, then item 3 goes to 2.
            int selectcount = m_ListViewSelectedCols.SelectedItems.Count;
            if (selectcount > 0)
            {
                int[] l_nSelIndices = new int[selectcount];
                m_ListViewSelectedCols.SelectedIndices.CopyTo(l_nSelIndices, 0);
                // The first selected index is the smallest. When it is 0, the top item cannot
                // rise, so nothing moves and only the message is shown.
                index = m_ListViewSelectedCols.SelectedIndices[0];
                if (index == 0)
                {
                    MessageBox.Show("Cannot Move Up Further.", "Quick Watch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                for (count = 0; count < selectcount; count++)
                {
                    index = l_nSelIndices[count];
                    l_tempItem = m_ListViewSelectedCols.Items[index];
                    // Removing the item and inserting it at index-1 places it before its former
                    // upper neighbour, which shifts down one place. Removing and inserting also
                    // disturbs the list's selection, which is why the selection is cleared and
                    // rebuilt afterwards.
                    m_ListViewSelectedCols.Items[index].Remove();
                    m_ListViewSelectedCols.Items.Insert(index - 1, l_tempItem);
                    m_ListViewSelectedCols.EnsureVisible(index - 1);
                    index = index + 1;
                }
                m_ListViewSelectedCols.SelectedItems.Clear();

                // The items are reselected at their new positions, one above each original index.
                // For 2 and 3 this adds 1 and then 2.
                for (count = 0; count < selectcount; count++)
                {
                    m_ListViewSelectedCols.SelectedIndices.Add(l_nSelIndices[count] - 1);
                    index--;
                }

                m_ListViewSelectedCols.Focus();
            }
        }

        /// <summary>
        /// Handle the MoveDown button for selected fields 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnMoveDown_Click(object sender, EventArgs e)
        {
            ListViewItem l_tempItem;
            int count, index;
            int selectcount = m_ListViewSelectedCols.SelectedItems.Count;

            if (selectcount > 0)
            {
                // Moving down starts from the last selected index and walks backwards, so lower
                // items never overtake the ones already moved. For a selection at 2 and 3, item 3
                // goes to 4 and then item 2 goes to 3.
                int[] l_nSelIndices = new int[selectcount];
                m_ListViewSelectedCols.SelectedIndices.CopyTo(l_nSelIndices, 0);
                // The last selected index is the largest. When it is the bottom row, nothing moves
                // and only the message is shown.
                index = m_ListViewSelectedCols.SelectedIndices[selectcount - 1];
                if (index == m_ListViewSelectedCols.Items.Count - 1)
                {
                    MessageBox.Show("Cannot Move Down Further", "Quick Watch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                for (count = 0; count < selectcount; count++)
                {
                    index = l_nSelIndices[selectcount - 1 - count];
                    l_tempItem = m_ListViewSelectedCols.Items[index];
                    m_ListViewSelectedCols.Items[index].Remove();
                    // After removal, inserting at index+1 puts the item below its former lower
                    // neighbour. Example: in A, B, C, D with B selected at 1, removing B leaves A,
                    // C, D, and inserting at 2 gives A, C, B, D.
                    m_ListViewSelectedCols.Items.Insert(index + 1, l_tempItem);
                    m_ListViewSelectedCols.EnsureVisible(index + 1);
                    index--;
                }

                m_ListViewSelectedCols.SelectedItems.Clear();

                // The items are reselected at their new positions. For 2 and 3 this adds 3 and
                // then 4.
                for (count = 0; count < selectcount; count++)
                {
                    m_ListViewSelectedCols.SelectedIndices.Add(l_nSelIndices[count] + 1);
                    index++;
                }

                m_ListViewSelectedCols.Focus();
            }
        }

        /// <summary>
        /// AvailableColumn Select All checkBox event Handeling 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CheckBoxSelAllAvailCol_CheckedChanged(object sender, EventArgs e)
        {
            int l_iCount = 0;
            // Checking the box selects every available column. On an empty list the box is
            // unchecked again and a message is shown instead.
            if (m_CheckBoxSelAllAvailCol.Checked)
            {
                if (m_ListViewAvailableCols.Items.Count == 0)
                {
                    m_CheckBoxSelAllAvailCol.Checked = false;
                    MessageBox.Show("There is no item to select");
                    return;
                }
                for (l_iCount = 0; l_iCount < m_ListViewAvailableCols.Items.Count; l_iCount++)
                    m_ListViewAvailableCols.Items[l_iCount].Selected = true;

                m_ListViewAvailableCols.Focus();
            }
            else
            {
                // Unchecking clears the selection only when more than one item is selected. A
                // single item the user picked stays selected.
                if (m_ListViewAvailableCols.SelectedItems.Count > 1)
                {
                    for (l_iCount = 0; l_iCount < m_ListViewAvailableCols.Items.Count; l_iCount++)
                        m_ListViewAvailableCols.Items[l_iCount].Selected = false;
                }
            }
        }

        /// <summary>
        /// Selected Column Select All checkBox event Handeling 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ChkBoxSelAllSelectedCol_CheckedChanged(object sender, EventArgs e)
        {
            int l_iCount = 0;
            // Same rules as the available-columns box. Here items are selected by adding each
            // index to SelectedIndices.
            if (m_ChkBoxSelAllSelectedCol.Checked)
            {
                if (m_ListViewSelectedCols.Items.Count == 0)
                {
                    m_ChkBoxSelAllSelectedCol.Checked = false;
                    MessageBox.Show("There is no item to select");
                    return;
                }
                for (l_iCount = 0; l_iCount < m_ListViewSelectedCols.Items.Count; l_iCount++)
                    m_ListViewSelectedCols.SelectedIndices.Add(l_iCount);

                m_ListViewSelectedCols.Focus();
            }
            else
            {
                // Unchecking deselects everything only when more than one selected column is
                // highlighted. A single selection survives.
                if (m_ListViewSelectedCols.SelectedItems.Count > 1)
                {
                    for (l_iCount = 0; l_iCount < m_ListViewSelectedCols.Items.Count; l_iCount++)
                        m_ListViewSelectedCols.Items[l_iCount].Selected = false;
                }
            }
        }

        /// <summary>
        /// If only one item is selected then both buttons will be enabled else they will be disabled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ListViewSelectedCols_MouseCaptureChanged(object sender, EventArgs e)
        {
            // The move buttons are enabled when exactly one column is selected. No selection or
            // several selections disable them.
            if (m_ListViewSelectedCols.SelectedItems.Count == 1)
            {
                SetButtonStatus(true);
            }
            else
            {
                SetButtonStatus(false);
            }
        }

        /// <summary>
        /// Function is used to set Move up and down buttons to enabled or disabled based on Parameter passed
        /// </summary>
        /// <param name="f_bStatus">Bool value for setting the enable and disable attriibute of the buttons</param>            
        private void SetButtonStatus(bool f_bStatus)
        {
            // Both move buttons always share one enabled state.
            m_BtnMoveDown.Enabled = f_bStatus;
            m_BtnMoveUp.Enabled = f_bStatus;
        }

        /// <summary>
        /// To paas only numeric and accented character to excel coloumn no text field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtExcelCellNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, upper- and lower-case letters from the constant ranges, and backspace are
            // allowed, so a cell reference such as "b12" can be typed. Characters such as '$', ':'
            // and spaces are dropped by setting Handled.
            int l_iChar = e.KeyChar;
            if ((l_iChar >= CTerminalConstants.VAL_ASCII_0 && l_iChar <= CTerminalConstants.VAL_ASCII_9)||(l_iChar == CTerminalConstants.VAL_ASCII_BACKSPACE) || 
                (l_iChar >= CTerminalConstants.VAL_ASCII_A && l_iChar <= CTerminalConstants.VAL_ASCII_Z)||(l_iChar >= CTerminalConstants.VAL_ASCII_a && l_iChar <= CTerminalConstants.VAL_ASCII_z))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Restrict textbox from accepting the alphabetes in Duration TextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextBoxDuration_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digits-and-backspace filter as the record count. The 1 to 60 range for minutes
            // is enforced later by Validation, not here.
            int l_iChar = e.KeyChar;
            if ((l_iChar >= CTerminalConstants.VAL_ASCII_0 && l_iChar <= CTerminalConstants.VAL_ASCII_9) || (l_iChar == CTerminalConstants.VAL_ASCII_BACKSPACE))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clicking the selected columns list clears Select All and enables the move buttons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ListViewSelectedCols_MouseClick(object sender, MouseEventArgs e)
        {
            // Both move buttons are enabled here whatever the selection count. The move handlers
            // check the selection count and the list bounds themselves.
            m_ChkBoxSelAllSelectedCol.Checked = false;
            SetButtonStatus(true);
        }

        /// <summary>
        /// Duration Value Changed Set Values 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For any choice other than minutes, the duration box is emptied and disabled and the
            // date goes back to today's local date.
            if (MINUTES_STRING != m_ComboDuration.Text)
            {
                m_TextBoxDuration.Text = "";
                m_TextBoxDuration.Enabled = false;
                m_DateTimePickerFromDate.Value = DateTime.Now.Date;
            }
            else
            {
                m_TextBoxDuration.Enabled = true;
                // For minutes, the date is taken from the current time plus
                // LORVADEX_TIME_ZONE_OFFSET seconds. The picker therefore shows a different day
                // from the local date whenever adding the offset crosses midnight.
                m_DateTimePickerFromDate.Value = DateTime.Now.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).Date;
            }
        }
        #endregion Private Functions
    }
}
