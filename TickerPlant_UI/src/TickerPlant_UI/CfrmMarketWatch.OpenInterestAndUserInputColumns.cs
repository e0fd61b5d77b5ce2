/*
 * Takes a new open-interest figure for one instrument row of the market-watch grid and rewrites
 * the cells that depend on it. The row key finds three things: the ListView item, the per-row cell
 * array and the row's data object. The figure is stored on the data object first. Then each column
 * in the current layout gets new text and a repaint request: raw open interest, net and percent
 * change against the previous figure, change against the 30-minute and one-hour reference figures,
 * and ten user columns. Each user column's expression comes from its column Tag and is evaluated
 * against the row, or taken from stored values for one segment. Exceptions are caught and logged,
 * and the method returns 0.
 */
#region NAMESPACES
using System;
using System.Windows.Forms;

using FennoRel;
using TickerPlant_Common;

#endregion

namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {
        #region Methods

        #region Update Values

        /// <summary>
        /// Returns 0 on every path, including after a logged exception, so callers get no status
        /// from it. f_nOpenInterest is the new figure and f_strKeyInfo is the row key. The same key
        /// indexes the ListView items, the owner-draw cell table and the data table, so all three
        /// must hold entries under identical keys for the row to update.
        /// </summary>
        private Int16 UpdateMarketWatchOpenInterest(Int64 f_nOpenInterest, string f_strKeyInfo)
        {
            int nIndex;

            // Holds the column position of whichever cell is being written; each block below sets
            // it before using it as an array index.
            int nSubItemCounter;
            CMarketWatchDataInfo objMarketWatchDataInfo;
            // Per-row cell entries indexed by column position. The blocks below write text and
            // value into this array, not into the ListView sub-items' own Text.
            m_stSubitem[] arrCellValue;
            // Sub-item whose Bounds are passed to Invalidate. It is taken at position 0 for the
            // open-interest blocks, and each user-column block replaces it with that column's own
            // sub-item.
            ListViewItem.ListViewSubItem objArrayListviewSubItem;

            try
            {
                // IndexOfKey matches the item's Name and returns -1 when no row has this key.
                nIndex = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                nSubItemCounter = 0;

                // The cast assumes the stored object is an m_stSubitem array; any other type
                // throws InvalidCastException, which lands in the catch and stops the whole
                // update.
                arrCellValue = (m_stSubitem[])(m_objMarketPictureHashforOwnerDraw[f_strKeyInfo]);
                // Data object for the same row. It holds the previous, 30-minute and one-hour
                // reference figures used by the change columns, and it supplies the variables for
                // the user expressions.
                objMarketWatchDataInfo = (CMarketWatchDataInfo)(m_objMarketPictureHash[f_strKeyInfo]);


                // Stored before the row check, so the data object keeps the latest figure even
                // when the row is not in the ListView. If the lookup above gave null, this line
                // throws and the catch logs it, leaving every cell unchanged.
                objMarketWatchDataInfo.m_nOpenInterest = f_nOpenInterest;

                // Every cell update sits inside this check, so a key with no ListView row only
                // updates the stored figure.
                if (nIndex != -1)
                {
                    // nSubItemCounter is 0 here, so this is the row's first sub-item; the
                    // open-interest blocks invalidate these bounds rather than fetching their own
                    // column's sub-item.
                    objArrayListviewSubItem = m_ListViewControl.Items[nIndex].SubItems[nSubItemCounter];

                    #region Open Inertest

                    // A column position of -1 means the column is absent from the current layout
                    // and its block is skipped; every block below applies the same test.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_OPEN_INT_POS != -1 && nIndex != -1)
                    {
                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_OPEN_INT_POS;
                        String StrOpenInterest = f_nOpenInterest.ToString();
                        // A zero figure shows as a blank cell instead of "0". For example, 0 gives
                        // "" and 125000 gives "125000".
                        if (StrOpenInterest == "0" || StrOpenInterest == null)
                            arrCellValue[nSubItemCounter].text = "";
                        else
                            arrCellValue[nSubItemCounter].text = StrOpenInterest;

                        // value is set to 0 for every cell this method writes; only text carries
                        // the new figure.
                        arrCellValue[nSubItemCounter].value = 0;

                        // Requests a repaint of this rectangle so the changed text is drawn;
                        // without it the old text could stay on screen until something else
                        // repaints the row.
                        m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);
                    }

                    #endregion

                    #region Net change Open Inertest

                    // Net change of open interest against the stored previous figure, shown with
                    // an explicit sign.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS != -1 && nIndex != -1)
                    {
                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS;
                        String StrChangeOpenInterest = "";
                        // Example: previous 1500 and new 1800 give 300; new 1200 gives -300.
                        double fChangeOpenInterest = f_nOpenInterest - objMarketWatchDataInfo.m_nPreviousOpenInterest;
                        double fChangeOpenInterest1 = 0;
                        // With a previous figure of 0 there is no base, so the change stays 0 and
                        // the cell is blanked instead of showing the whole new figure as the
                        // change.
                        if (objMarketWatchDataInfo.m_nPreviousOpenInterest != 0)
                        {
                            // A new figure of 0 also blanks the cell rather than showing a fall to
                            // zero.
                            if (f_nOpenInterest == 0)
                                fChangeOpenInterest1 = 0;
                            else
                                fChangeOpenInterest1 = fChangeOpenInterest;



                            // The three-section format signs non-zero values, so 300 becomes
                            // "+300" and -300 becomes "-300". A zero change goes to the blank
                            // branch below.
                            StrChangeOpenInterest = fChangeOpenInterest1.ToString("+0;-0;0");
                        }
                        // Only a non-zero change is shown. A zero change, a previous figure of 0
                        // or a new figure of 0 all clear the cell, so text from an earlier update
                        // does not stay.
                        if (fChangeOpenInterest1 != 0)
                        {
                            arrCellValue[nSubItemCounter].text = StrChangeOpenInterest;
                            arrCellValue[nSubItemCounter].value = 0;

                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);
                        }
                        else
                        {
                            arrCellValue[nSubItemCounter].text = "";
                            arrCellValue[nSubItemCounter].value = 0;

                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);
                        }
                    }

                    #endregion

                    #region % change Open Inertest

                    // Percent change against the previous figure, rounded to two places and shown
                    // with an explicit sign.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS != -1)
                    {
                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS;
                        double fPerChangeOpenInterest = 0;
                        // Same difference as in the net-change block, computed again because that
                        // block's locals are scoped to it.
                        double fChangeOpenInterest = f_nOpenInterest - objMarketWatchDataInfo.m_nPreviousOpenInterest;
                        // With a previous figure of 0 the percentage stays 0 and the cell is
                        // blanked; the division below is only reached with a non-zero divisor.
                        if (objMarketWatchDataInfo.m_nPreviousOpenInterest != 0)
                        {
                            double fOpenInterest1 = 0;
                            // A new figure of 0 leaves the numerator at 0, so the cell is blanked
                            // instead of showing -100.00.
                            if (f_nOpenInterest != 0)
                                fOpenInterest1 = (double)fChangeOpenInterest / 100;
                            // Both operands are divided by 100 and the quotient is multiplied by
                            // 100, which reduces to change / |previous| * 100. The absolute value
                            // gives the result the same sign as the change.
                            double fOpenInterest2 = Math.Abs(objMarketWatchDataInfo.m_nPreviousOpenInterest) / 100.0;
                            // Example: previous 1500, new 1800: (300 / 100) / (1500 / 100) * 100 =
                            // 3 / 15 * 100 = 20.
                            fPerChangeOpenInterest = (fOpenInterest1 / fOpenInterest2) * 100;

                            // Rounds to two places using Math.Round's default to-even rule for
                            // midpoints. A tiny change can round to zero and blank the cell: 1 on
                            // a previous figure of 100000 gives 0.001, which rounds to 0.00.
                            fPerChangeOpenInterest = Math.Round(fPerChangeOpenInterest, 2);
                        }

                        String StrPerChangeOpenInterest = fPerChangeOpenInterest.ToString("0.00");
                        // This signed format is the text written below: 20 gives "+20.00", and
                        // -12.5 gives "-12.50".
                        StrPerChangeOpenInterest = fPerChangeOpenInterest.ToString("+0.00;-0.00;0.00");

                        // A zero percentage clears the cell, whatever caused it.
                        if (fPerChangeOpenInterest == 0)
                        {
                            arrCellValue[nSubItemCounter].text = "";
                            arrCellValue[nSubItemCounter].value = 0;

                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);
                        }
                        else
                        {

                            arrCellValue[nSubItemCounter].text = StrPerChangeOpenInterest;
                            arrCellValue[nSubItemCounter].value = 0;

                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);
                        }
                    }

                    #endregion

                    #region Last 30 Min OI

                    // Change against the stored 30-minute reference figure, shown without a forced
                    // plus sign.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST30MINSOI_POS != -1 && nIndex != -1)
                    {
                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST30MINSOI_POS;
                        String StrChangeOpenInterest = "";
                        // Example: reference 1000 and new 1250 give 250; a fall to 900 gives -100.
                        double fchange30MinOpenInterest = f_nOpenInterest - objMarketWatchDataInfo.m_nLast30MinOI;

                        // A reference of -1 counts as no reference, so the whole new figure is
                        // shown as the change (new 1250 shows "1250"). -1 also passes the test
                        // below, which blanks only a reference of exactly 0.
                        if (objMarketWatchDataInfo.m_nLast30MinOI == -1)
                            fchange30MinOpenInterest = f_nOpenInterest;

                        double fChangeOpenInterest1 = 0;
                        if (objMarketWatchDataInfo.m_nLast30MinOI != 0)
                        {
                            // A new figure of 0 blanks the cell.
                            if (f_nOpenInterest == 0)
                                fChangeOpenInterest1 = 0;
                            else
                                fChangeOpenInterest1 = fchange30MinOpenInterest;

                            // Plain ToString, so a rise shows as "250" with no sign and a fall as
                            // "-100". This differs from the net-change column's signed format.
                            StrChangeOpenInterest = fChangeOpenInterest1.ToString();
                        }
                        // A zero change, a reference of 0 or a new figure of 0 all clear the cell.
                        if (fChangeOpenInterest1 != 0)
                        {
                            arrCellValue[nSubItemCounter].text = StrChangeOpenInterest;
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);
                        }
                        else
                        {
                            arrCellValue[nSubItemCounter].text = "";
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);
                        }
                    }

                    #endregion

                    #region Last1HROI

                    // Same rules as the 30-minute column, measured against the stored one-hour
                    // reference figure.
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST1HROI_POS != -1 && nIndex != -1)
                    {
                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST1HROI_POS;
                        String StrChangeOpenInterest = "";
                        // Example: reference 2000 and new 1700 give -300, shown as "-300".
                        double fChange1HrOpenInterest = f_nOpenInterest - objMarketWatchDataInfo.m_nLastOneHourOI;
                        // A reference of -1 shows the whole new figure instead, for example
                        // "1700".
                        if (objMarketWatchDataInfo.m_nLastOneHourOI == -1)
                            fChange1HrOpenInterest = f_nOpenInterest;

                        double fChangeOpenInterest1 = 0;
                        // A reference of exactly 0 leaves the change at 0 and blanks the cell.
                        if (objMarketWatchDataInfo.m_nLastOneHourOI != 0)
                        {
                            if (f_nOpenInterest == 0)
                                fChangeOpenInterest1 = 0;
                            else
                                fChangeOpenInterest1 = fChange1HrOpenInterest;

                            // Unsigned plain text, as in the 30-minute column.
                            StrChangeOpenInterest = fChangeOpenInterest1.ToString();
                        }
                        if (fChangeOpenInterest1 != 0)
                        {
                            arrCellValue[nSubItemCounter].text = StrChangeOpenInterest;
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);
                        }
                        else
                        {
                            arrCellValue[nSubItemCounter].text = "";
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);
                        }
                    }
                    #endregion

                    #region --MarketWatch User Input Column 1

                    //this will evaluate expression for User Inputs
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN1_POS != -1)
                    {
                        // Result text of the expression. It stays empty when the column has no
                        // expression, and in that case the cell is left untouched.
                        String strUserInput = "";
                        // Looks the row up again by the same key; the position is used to fetch
                        // this column's sub-item.
                        int intIndex = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                        // Fetches the same row's cell array again under the same key.
                        arrCellValue = (m_stSubitem[])(m_objMarketPictureHashforOwnerDraw[f_strKeyInfo]);

                        // Column position of user column 1; it indexes both the cell array and the
                        // ListView columns.
                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN1_POS;
                        // Unlike the open-interest blocks, this block invalidates the bounds of
                        // its own column's sub-item.
                        objArrayListviewSubItem = m_ListViewControl.Items[intIndex].SubItems[nSubItemCounter];

                        String StrInfix = "";
                        // The column Tag holds this column's expression, optionally followed by
                        // "~" and a decimal count. A null Tag throws here, and the catch then ends
                        // the update for every later column.
                        String strColumn2Tag = m_ListViewControl.Columns[nSubItemCounter].Tag.ToString();
                        // Decimal places used when the tag gives no count.
                        Int32 iDecimal = 2;


                        if (strColumn2Tag.Contains("~"))
                        {
                            // For a tag such as "expr~3", the text after the first "~" becomes the
                            // count (3) and the text before it becomes the expression. A
                            // non-numeric count makes Convert.ToInt32 throw, which skips all
                            // remaining columns.
                            iDecimal = Convert.ToInt32(strColumn2Tag.Split('~')[1]);
                            strColumn2Tag = strColumn2Tag.Split('~')[0];
                        }
                        // Rows whose header segment is PROPRIETARY_INDICES skip evaluation and
                        // show a value already stored on the data object.
                        if (objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)(SEGMENT_Enum.PROPRIETARY_INDICES))
                        {
                            // An empty expression leaves strUserInput empty, so nothing is written
                            // for this column.
                            if (strColumn2Tag != "")
                            {
                                // The steps run in this order: the Token is built from the
                                // expression text, SetVariableValues binds this row's data to it,
                                // and only then does the Evaluator compute a result.
                                Token objTupleObject = new Token(strColumn2Tag);
                                // Passed by ref, so SetVariableValues may update or replace the
                                // Token that the Evaluator then receives.
                                SetVariableValues(objMarketWatchDataInfo, ref objTupleObject);
                                Evaluator objEvaluation = new Evaluator(objTupleObject);
                                // Evaluate returns its result text through strUserInput, which is
                                // parsed as a number below.
                                objEvaluation.Evaluate(ref strUserInput, ref StrInfix);
                            }
                        }
                        else
                        {
                            // User column 1 shows m_nCol1 for PROPRIETARY_INDICES rows.
                            strUserInput = objMarketWatchDataInfo.m_nCol1.ToString();
                        }
                        if (strUserInput != "")
                        {
                            // Example: "12.34567" with 3 decimals rounds to 12.346. Math.Round
                            // accepts only 0 to 15 digits, so a tag count outside that range
                            // throws.
                            double fTemp = Math.Round(Convert.ToDouble(strUserInput), iDecimal);
                            // A result that rounds to zero becomes an empty string and is not
                            // written: 0.004 at two decimals rounds to 0.
                            if (fTemp != 0)
                            {
                                // Only counts 2 to 6 have a format. Any other count matches no
                                // case and keeps the unrounded evaluator text, so "12.34567" with
                                // count 1 stays "12.34567".
                                switch (iDecimal)
                                {
                                    case 2:
                                        // The fixed format pads with zeros: 12.3 shows as "12.30".
                                        strUserInput = fTemp.ToString("0.00");
                                        break;
                                    case 3:
                                        strUserInput = fTemp.ToString("0.000");
                                        break;
                                    case 4:
                                        strUserInput = fTemp.ToString("0.0000");
                                        break;
                                    case 5:
                                        strUserInput = fTemp.ToString("0.00000");
                                        break;
                                    case 6:
                                        strUserInput = fTemp.ToString("0.000000");
                                        break;
                                }
                            }
                            else
                            {
                                strUserInput = "";
                            }
                        }
                        // Only non-empty text is written. An empty or zero result does not blank
                        // the cell, so earlier text stays; the open-interest columns, by contrast,
                        // clear on zero.
                        if (strUserInput != "")
                        {
                            arrCellValue[nSubItemCounter].text = strUserInput;
                            arrCellValue[nSubItemCounter].value = 0;

                            // Repaints only this column's cell, using the sub-item fetched for
                            // this column.
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);

                        }
                    }
                    #endregion

                    #region --MarketWatch User Input Column 2
                    //this will evaluate expression for User Inputs
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN2_POS != -1)
                    {
                        // User column 2 follows the same steps as column 1: read the tag, evaluate
                        // or take a stored value, round, format, and write only non-empty text.
                        String strUserInput = "";
                        String StrInfix = "";
                        int intIndex = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                        arrCellValue = (m_stSubitem[])(m_objMarketPictureHashforOwnerDraw[f_strKeyInfo]);

                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN2_POS;
                        objArrayListviewSubItem = m_ListViewControl.Items[intIndex].SubItems[nSubItemCounter];

                        String strColumn2Tag = m_ListViewControl.Columns[nSubItemCounter].Tag.ToString();
                        Int32 iDecimal = 2;


                        // Each user column reads its own tag, so columns can use different decimal
                        // counts.
                        if (strColumn2Tag.Contains("~"))
                        {
                            iDecimal = Convert.ToInt32(strColumn2Tag.Split('~')[1]);
                            strColumn2Tag = strColumn2Tag.Split('~')[0];
                        }

                        if (objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)(SEGMENT_Enum.PROPRIETARY_INDICES))
                        {
                            if (strColumn2Tag != "")
                            {
                                Token objTupleObject = new Token(strColumn2Tag);
                                SetVariableValues(objMarketWatchDataInfo, ref objTupleObject);
                                Evaluator objEvaluation = new Evaluator(objTupleObject);
                                objEvaluation.Evaluate(ref strUserInput, ref StrInfix);
                            }
                        }
                        else
                        {
                            // User column 2 shows m_nCol2 for PROPRIETARY_INDICES rows.
                            strUserInput = objMarketWatchDataInfo.m_nCol2.ToString();
                        }
                        if (strUserInput != "")
                        {
                            // Example: "7" with 2 decimals gives 7, written as "7.00".
                            double fTemp = Math.Round(Convert.ToDouble(strUserInput), iDecimal);
                            if (fTemp != 0)
                            {
                                switch (iDecimal)
                                {
                                    case 2:
                                        strUserInput = fTemp.ToString("0.00");
                                        break;
                                    case 3:
                                        strUserInput = fTemp.ToString("0.000");
                                        break;
                                    case 4:
                                        strUserInput = fTemp.ToString("0.0000");
                                        break;
                                    case 5:
                                        strUserInput = fTemp.ToString("0.00000");
                                        break;
                                    case 6:
                                        strUserInput = fTemp.ToString("0.000000");
                                        break;
                                }
                            }
                            else
                            {
                                strUserInput = "";
                            }
                        }
                        if (strUserInput != "")
                        {
                            arrCellValue[nSubItemCounter].text = strUserInput;
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);

                        }
                    }
                    #endregion

                    #region --MarketWatch User Input Column 3
                    //this will evaluate expression for User Inputs
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN3_POS != -1)
                    {
                        // User column 3 repeats the column 1 steps with its own position and tag.
                        String strUserInput = "";
                        String StrInfix = "";
                        int intIndex = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                        arrCellValue = (m_stSubitem[])(m_objMarketPictureHashforOwnerDraw[f_strKeyInfo]);

                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN3_POS;
                        objArrayListviewSubItem = m_ListViewControl.Items[intIndex].SubItems[nSubItemCounter];

                        String strColumn2Tag = m_ListViewControl.Columns[nSubItemCounter].Tag.ToString();
                        Int32 iDecimal = 2;


                        if (strColumn2Tag.Contains("~"))
                        {
                            iDecimal = Convert.ToInt32(strColumn2Tag.Split('~')[1]);
                            strColumn2Tag = strColumn2Tag.Split('~')[0];
                        }

                        if (objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)(SEGMENT_Enum.PROPRIETARY_INDICES))
                        {
                            if (strColumn2Tag != "")
                            {
                                Token objTupleObject = new Token(strColumn2Tag);
                                SetVariableValues(objMarketWatchDataInfo, ref objTupleObject);
                                Evaluator objEvaluation = new Evaluator(objTupleObject);
                                objEvaluation.Evaluate(ref strUserInput, ref StrInfix);
                            }
                        }
                        else
                        {
                            // User column 3 shows m_nCol3 for PROPRIETARY_INDICES rows.
                            strUserInput = objMarketWatchDataInfo.m_nCol3.ToString();
                        }
                        if (strUserInput != "")
                        {
                            // Example: "1.234567" with 5 decimals rounds to 1.23457.
                            double fTemp = Math.Round(Convert.ToDouble(strUserInput), iDecimal);
                            if (fTemp != 0)
                            {
                                switch (iDecimal)
                                {
                                    case 2:
                                        strUserInput = fTemp.ToString("0.00");
                                        break;
                                    case 3:
                                        strUserInput = fTemp.ToString("0.000");
                                        break;
                                    case 4:
                                        strUserInput = fTemp.ToString("0.0000");
                                        break;
                                    case 5:
                                        strUserInput = fTemp.ToString("0.00000");
                                        break;
                                    case 6:
                                        strUserInput = fTemp.ToString("0.000000");
                                        break;
                                }
                            }
                            else
                            {
                                strUserInput = "";
                            }
                        }
                        // An empty result leaves this column's earlier text in place.
                        if (strUserInput != "")
                        {
                            arrCellValue[nSubItemCounter].text = strUserInput;
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);

                        }
                    }
                    #endregion

                    #region --MarketWatch User Input Column 4
                    //this will evaluate expression for User Inputs
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN4_POS != -1)
                    {
                        // User column 4 repeats the column 1 steps with its own position and tag.
                        String strUserInput = "";
                        String StrInfix = "";
                        int intIndex = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                        arrCellValue = (m_stSubitem[])(m_objMarketPictureHashforOwnerDraw[f_strKeyInfo]);

                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN4_POS;
                        objArrayListviewSubItem = m_ListViewControl.Items[intIndex].SubItems[nSubItemCounter];

                        String strColumn2Tag = m_ListViewControl.Columns[nSubItemCounter].Tag.ToString();
                        Int32 iDecimal = 2;


                        if (strColumn2Tag.Contains("~"))
                        {
                            iDecimal = Convert.ToInt32(strColumn2Tag.Split('~')[1]);
                            strColumn2Tag = strColumn2Tag.Split('~')[0];
                        }

                        if (objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)(SEGMENT_Enum.PROPRIETARY_INDICES))
                        {
                            if (strColumn2Tag != "")
                            {
                                Token objTupleObject = new Token(strColumn2Tag);
                                SetVariableValues(objMarketWatchDataInfo, ref objTupleObject);
                                Evaluator objEvaluation = new Evaluator(objTupleObject);
                                objEvaluation.Evaluate(ref strUserInput, ref StrInfix);
                            }
                        }
                        else
                        {
                            // User column 4 shows m_nCol4 for PROPRIETARY_INDICES rows.
                            strUserInput = objMarketWatchDataInfo.m_nCol4.ToString();
                        }
                        if (strUserInput != "")
                        {
                            // Example: "2.718281" with 4 decimals rounds to 2.7183 and is written
                            // as "2.7183".
                            double fTemp = Math.Round(Convert.ToDouble(strUserInput), iDecimal);
                            if (fTemp != 0)
                            {
                                switch (iDecimal)
                                {
                                    case 2:
                                        strUserInput = fTemp.ToString("0.00");
                                        break;
                                    case 3:
                                        strUserInput = fTemp.ToString("0.000");
                                        break;
                                    case 4:
                                        strUserInput = fTemp.ToString("0.0000");
                                        break;
                                    case 5:
                                        strUserInput = fTemp.ToString("0.00000");
                                        break;
                                    case 6:
                                        strUserInput = fTemp.ToString("0.000000");
                                        break;
                                }
                            }
                            else
                            {
                                strUserInput = "";
                            }
                        }
                        if (strUserInput != "")
                        {
                            arrCellValue[nSubItemCounter].text = strUserInput;
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);

                        }
                    }
                    #endregion

                    #region --MarketWatch User Input Column 5
                    //this will evaluate expression for User Inputs
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN5_POS != -1)
                    {
                        // User column 5 repeats the column 1 steps with its own position and tag.
                        String strUserInput = "";
                        String StrInfix = "";
                        int intIndex = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                        arrCellValue = (m_stSubitem[])(m_objMarketPictureHashforOwnerDraw[f_strKeyInfo]);

                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN5_POS;
                        objArrayListviewSubItem = m_ListViewControl.Items[intIndex].SubItems[nSubItemCounter];

                        String strColumn2Tag = m_ListViewControl.Columns[nSubItemCounter].Tag.ToString();
                        Int32 iDecimal = 2;


                        if (strColumn2Tag.Contains("~"))
                        {
                            iDecimal = Convert.ToInt32(strColumn2Tag.Split('~')[1]);
                            strColumn2Tag = strColumn2Tag.Split('~')[0];
                        }

                        if (objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)(SEGMENT_Enum.PROPRIETARY_INDICES))
                        {
                            if (strColumn2Tag != "")
                            {
                                Token objTupleObject = new Token(strColumn2Tag);
                                SetVariableValues(objMarketWatchDataInfo, ref objTupleObject);
                                Evaluator objEvaluation = new Evaluator(objTupleObject);
                                objEvaluation.Evaluate(ref strUserInput, ref StrInfix);
                            }
                        }
                        else
                        {
                            // User column 5 shows m_nCol5 for PROPRIETARY_INDICES rows.
                            strUserInput = objMarketWatchDataInfo.m_nCol5.ToString();
                        }
                        if (strUserInput != "")
                        {
                            // Example: "-3.14159" with 2 decimals rounds to -3.14; negative
                            // results are shown with their minus sign.
                            double fTemp = Math.Round(Convert.ToDouble(strUserInput), iDecimal);
                            if (fTemp != 0)
                            {
                                switch (iDecimal)
                                {
                                    case 2:
                                        strUserInput = fTemp.ToString("0.00");
                                        break;
                                    case 3:
                                        strUserInput = fTemp.ToString("0.000");
                                        break;
                                    case 4:
                                        strUserInput = fTemp.ToString("0.0000");
                                        break;
                                    case 5:
                                        strUserInput = fTemp.ToString("0.00000");
                                        break;
                                    case 6:
                                        strUserInput = fTemp.ToString("0.000000");
                                        break;
                                }
                            }
                            else
                            {
                                strUserInput = "";
                            }
                        }
                        if (strUserInput != "")
                        {
                            arrCellValue[nSubItemCounter].text = strUserInput;
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);

                        }
                    }
                    #endregion

                    #region --MarketWatch User Input Column 6
                    //this will evaluate expression for User Inputs
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN6_POS != -1)
                    {
                        // User column 6 repeats the column 1 steps with its own position and tag.
                        String strUserInput = "";
                        String StrInfix = "";
                        int intIndex = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                        arrCellValue = (m_stSubitem[])(m_objMarketPictureHashforOwnerDraw[f_strKeyInfo]);

                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN6_POS;
                        objArrayListviewSubItem = m_ListViewControl.Items[intIndex].SubItems[nSubItemCounter];

                        String strColumn2Tag = m_ListViewControl.Columns[nSubItemCounter].Tag.ToString();
                        Int32 iDecimal = 2;


                        if (strColumn2Tag.Contains("~"))
                        {
                            iDecimal = Convert.ToInt32(strColumn2Tag.Split('~')[1]);
                            strColumn2Tag = strColumn2Tag.Split('~')[0];
                        }

                        if (objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)(SEGMENT_Enum.PROPRIETARY_INDICES))
                        {
                            if (strColumn2Tag != "")
                            {
                                Token objTupleObject = new Token(strColumn2Tag);
                                SetVariableValues(objMarketWatchDataInfo, ref objTupleObject);
                                Evaluator objEvaluation = new Evaluator(objTupleObject);
                                objEvaluation.Evaluate(ref strUserInput, ref StrInfix);
                            }
                        }
                        else
                        {
                            // For PROPRIETARY_INDICES rows, user column 6 reads m_nCol1, the same
                            // stored value as user column 1.
                            strUserInput = objMarketWatchDataInfo.m_nCol1.ToString();
                        }
                        if (strUserInput != "")
                        {
                            // Example: "0.0000004" with 6 decimals rounds to 0, so nothing is
                            // written and the cell keeps its text.
                            double fTemp = Math.Round(Convert.ToDouble(strUserInput), iDecimal);
                            if (fTemp != 0)
                            {
                                switch (iDecimal)
                                {
                                    case 2:
                                        strUserInput = fTemp.ToString("0.00");
                                        break;
                                    case 3:
                                        strUserInput = fTemp.ToString("0.000");
                                        break;
                                    case 4:
                                        strUserInput = fTemp.ToString("0.0000");
                                        break;
                                    case 5:
                                        strUserInput = fTemp.ToString("0.00000");
                                        break;
                                    case 6:
                                        strUserInput = fTemp.ToString("0.000000");
                                        break;
                                }
                            }
                            else
                            {
                                strUserInput = "";
                            }
                        }
                        if (strUserInput != "")
                        {
                            arrCellValue[nSubItemCounter].text = strUserInput;
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);

                        }
                    }
                    #endregion

                    #region --MarketWatch User Input Column 7
                    //this will evaluate expression for User Inputs
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN7_POS != -1)
                    {
                        // User column 7 repeats the column 1 steps with its own position and tag.
                        String strUserInput = "";
                        String StrInfix = "";
                        int intIndex = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                        arrCellValue = (m_stSubitem[])(m_objMarketPictureHashforOwnerDraw[f_strKeyInfo]);

                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN7_POS;
                        objArrayListviewSubItem = m_ListViewControl.Items[intIndex].SubItems[nSubItemCounter];

                        String strColumn2Tag = m_ListViewControl.Columns[nSubItemCounter].Tag.ToString();
                        Int32 iDecimal = 2;


                        if (strColumn2Tag.Contains("~"))
                        {
                            iDecimal = Convert.ToInt32(strColumn2Tag.Split('~')[1]);
                            strColumn2Tag = strColumn2Tag.Split('~')[0];
                        }

                        if (objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)(SEGMENT_Enum.PROPRIETARY_INDICES))
                        {
                            if (strColumn2Tag != "")
                            {
                                Token objTupleObject = new Token(strColumn2Tag);
                                SetVariableValues(objMarketWatchDataInfo, ref objTupleObject);
                                Evaluator objEvaluation = new Evaluator(objTupleObject);
                                objEvaluation.Evaluate(ref strUserInput, ref StrInfix);
                            }
                        }
                        else
                        {
                            // For PROPRIETARY_INDICES rows, user column 7 reads m_nCol2, the same
                            // stored value as user column 2.
                            strUserInput = objMarketWatchDataInfo.m_nCol2.ToString();
                        }
                        if (strUserInput != "")
                        {
                            // Example: "0.1234567" with 6 decimals rounds to 0.123457.
                            double fTemp = Math.Round(Convert.ToDouble(strUserInput), iDecimal);
                            if (fTemp != 0)
                            {
                                switch (iDecimal)
                                {
                                    case 2:
                                        strUserInput = fTemp.ToString("0.00");
                                        break;
                                    case 3:
                                        strUserInput = fTemp.ToString("0.000");
                                        break;
                                    case 4:
                                        strUserInput = fTemp.ToString("0.0000");
                                        break;
                                    case 5:
                                        strUserInput = fTemp.ToString("0.00000");
                                        break;
                                    case 6:
                                        strUserInput = fTemp.ToString("0.000000");
                                        break;
                                }
                            }
                            else
                            {
                                strUserInput = "";
                            }
                        }
                        if (strUserInput != "")
                        {
                            arrCellValue[nSubItemCounter].text = strUserInput;
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);

                        }
                    }
                    #endregion

                    #region --MarketWatch User Input Column 8
                    //this will evaluate expression for User Inputs
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN8_POS != -1)
                    {
                        // User column 8 repeats the column 1 steps with its own position and tag.
                        String strUserInput = "";
                        String StrInfix = "";
                        int intIndex = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                        arrCellValue = (m_stSubitem[])(m_objMarketPictureHashforOwnerDraw[f_strKeyInfo]);

                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN8_POS;
                        objArrayListviewSubItem = m_ListViewControl.Items[intIndex].SubItems[nSubItemCounter];

                        String strColumn2Tag = m_ListViewControl.Columns[nSubItemCounter].Tag.ToString();
                        Int32 iDecimal = 2;


                        if (strColumn2Tag.Contains("~"))
                        {
                            iDecimal = Convert.ToInt32(strColumn2Tag.Split('~')[1]);
                            strColumn2Tag = strColumn2Tag.Split('~')[0];
                        }

                        if (objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)(SEGMENT_Enum.PROPRIETARY_INDICES))
                        {
                            if (strColumn2Tag != "")
                            {
                                Token objTupleObject = new Token(strColumn2Tag);
                                SetVariableValues(objMarketWatchDataInfo, ref objTupleObject);
                                Evaluator objEvaluation = new Evaluator(objTupleObject);
                                objEvaluation.Evaluate(ref strUserInput, ref StrInfix);
                            }
                        }
                        else
                        {
                            // For PROPRIETARY_INDICES rows, user column 8 reads m_nCol3, the same
                            // stored value as user column 3.
                            strUserInput = objMarketWatchDataInfo.m_nCol3.ToString();
                        }
                        if (strUserInput != "")
                        {
                            // A count of 0 is accepted by Math.Round but has no case below, so the
                            // raw text is kept: "9.8" stays "9.8".
                            double fTemp = Math.Round(Convert.ToDouble(strUserInput), iDecimal);
                            if (fTemp != 0)
                            {
                                switch (iDecimal)
                                {
                                    case 2:
                                        strUserInput = fTemp.ToString("0.00");
                                        break;
                                    case 3:
                                        strUserInput = fTemp.ToString("0.000");
                                        break;
                                    case 4:
                                        strUserInput = fTemp.ToString("0.0000");
                                        break;
                                    case 5:
                                        strUserInput = fTemp.ToString("0.00000");
                                        break;
                                    case 6:
                                        strUserInput = fTemp.ToString("0.000000");
                                        break;
                                }
                            }
                            else
                            {
                                strUserInput = "";
                            }
                        }
                        if (strUserInput != "")
                        {
                            arrCellValue[nSubItemCounter].text = strUserInput;
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);

                        }
                    }
                    #endregion

                    #region --MarketWatch User Input Column 9
                    //this will evaluate expression for User Inputs
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN9_POS != -1)
                    {
                        // User column 9 repeats the column 1 steps with its own position and tag.
                        String strUserInput = "";
                        String StrInfix = "";
                        int intIndex = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                        arrCellValue = (m_stSubitem[])(m_objMarketPictureHashforOwnerDraw[f_strKeyInfo]);

                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN9_POS;
                        objArrayListviewSubItem = m_ListViewControl.Items[intIndex].SubItems[nSubItemCounter];

                        String strColumn2Tag = m_ListViewControl.Columns[nSubItemCounter].Tag.ToString();
                        Int32 iDecimal = 2;


                        if (strColumn2Tag.Contains("~"))
                        {
                            iDecimal = Convert.ToInt32(strColumn2Tag.Split('~')[1]);
                            strColumn2Tag = strColumn2Tag.Split('~')[0];
                        }

                        if (objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)(SEGMENT_Enum.PROPRIETARY_INDICES))
                        {
                            if (strColumn2Tag != "")
                            {
                                Token objTupleObject = new Token(strColumn2Tag);
                                SetVariableValues(objMarketWatchDataInfo, ref objTupleObject);
                                Evaluator objEvaluation = new Evaluator(objTupleObject);
                                objEvaluation.Evaluate(ref strUserInput, ref StrInfix);
                            }
                        }
                        else
                        {
                            // For PROPRIETARY_INDICES rows, user column 9 reads m_nCol4, the same
                            // stored value as user column 4.
                            strUserInput = objMarketWatchDataInfo.m_nCol4.ToString();
                        }
                        if (strUserInput != "")
                        {
                            // Rounding happens before the zero test, so a small non-zero result
                            // can still leave the cell unchanged.
                            double fTemp = Math.Round(Convert.ToDouble(strUserInput), iDecimal);
                            if (fTemp != 0)
                            {
                                switch (iDecimal)
                                {
                                    case 2:
                                        strUserInput = fTemp.ToString("0.00");
                                        break;
                                    case 3:
                                        strUserInput = fTemp.ToString("0.000");
                                        break;
                                    case 4:
                                        strUserInput = fTemp.ToString("0.0000");
                                        break;
                                    case 5:
                                        strUserInput = fTemp.ToString("0.00000");
                                        break;
                                    case 6:
                                        strUserInput = fTemp.ToString("0.000000");
                                        break;
                                }
                            }
                            else
                            {
                                strUserInput = "";
                            }
                        }
                        if (strUserInput != "")
                        {
                            arrCellValue[nSubItemCounter].text = strUserInput;
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);

                        }
                    }
                    #endregion

                    #region --MarketWatch User Input Column 10
                    //this will evaluate expression for User Inputs
                    if (m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN10_POS != -1)
                    {
                        // User column 10 repeats the column 1 steps with its own position and tag.
                        String strUserInput = "";
                        String StrInfix = "";
                        int intIndex = m_ListViewControl.Items.IndexOfKey(f_strKeyInfo);
                        arrCellValue = (m_stSubitem[])(m_objMarketPictureHashforOwnerDraw[f_strKeyInfo]);

                        nSubItemCounter = m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN10_POS;
                        objArrayListviewSubItem = m_ListViewControl.Items[intIndex].SubItems[nSubItemCounter];

                        String strColumn2Tag = m_ListViewControl.Columns[nSubItemCounter].Tag.ToString();
                        Int32 iDecimal = 2;


                        if (strColumn2Tag.Contains("~"))
                        {
                            iDecimal = Convert.ToInt32(strColumn2Tag.Split('~')[1]);
                            strColumn2Tag = strColumn2Tag.Split('~')[0];
                        }

                        if (objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)(SEGMENT_Enum.PROPRIETARY_INDICES))
                        {
                            if (strColumn2Tag != "")
                            {
                                Token objTupleObject = new Token(strColumn2Tag);
                                SetVariableValues(objMarketWatchDataInfo, ref objTupleObject);
                                Evaluator objEvaluation = new Evaluator(objTupleObject);
                                objEvaluation.Evaluate(ref strUserInput, ref StrInfix);
                            }
                        }
                        else
                        {
                            // For PROPRIETARY_INDICES rows, user column 10 reads m_nCol5, the same
                            // stored value as user column 5.
                            strUserInput = objMarketWatchDataInfo.m_nCol5.ToString();
                        }
                        if (strUserInput != "")
                        {
                            // Example: "45" with 3 decimals gives 45, written as "45.000".
                            double fTemp = Math.Round(Convert.ToDouble(strUserInput), iDecimal);
                            if (fTemp != 0)
                            {
                                switch (iDecimal)
                                {
                                    case 2:
                                        strUserInput = fTemp.ToString("0.00");
                                        break;
                                    case 3:
                                        strUserInput = fTemp.ToString("0.000");
                                        break;
                                    case 4:
                                        strUserInput = fTemp.ToString("0.0000");
                                        break;
                                    case 5:
                                        strUserInput = fTemp.ToString("0.00000");
                                        break;
                                    case 6:
                                        strUserInput = fTemp.ToString("0.000000");
                                        break;
                                }
                            }
                            else
                            {
                                strUserInput = "";
                            }
                        }
                        if (strUserInput != "")
                        {
                            arrCellValue[nSubItemCounter].text = strUserInput;
                            arrCellValue[nSubItemCounter].value = 0;
                            m_ListViewControl.Invalidate(objArrayListviewSubItem.Bounds);

                        }
                    }
                    #endregion 

                }
            }
            catch (Exception ex)
            {
                // Any exception ends the update at the step that threw. Cells written before it
                // keep their new text, and later cells keep their old text. Only the message is
                // logged, under the method's name, with the Unknown exception type.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "UpdateMarketWatchOpenInterest()", ex.Message, (Int16)(enmExceptionType.Unknown));
            }

            // Reached both after success and after a logged exception.
            return 0;
        }
        #endregion

        #endregion
    }
}
