///This Form is used for giving market watch controls to user
///Handles all the controls to be shown in market watch
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_Common.TickerPlant.NSEFO;



using ZedGraph;

using System.Text.RegularExpressions;

namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Builds the text keys that tie market-watch rows and columns to Excel cells, and empties
        /// the keyed collections on request. GenerateExcelKey appends a label to a '#'-separated
        /// row hash id, choosing the label by column id, and writes the result through a ref
        /// parameter. For the ten custom columns, a caller-supplied formula can take the place of
        /// the label. GenerateRowIdForExcel works on a different, '|'-separated market-watch key:
        /// it parses the first three fields as integers, takes the string
        /// CCommonFunctions.GetStringForSegment returns for the segment, and joins selected fields
        /// with '_' into a row id. Neither builder reads or writes the form's fields, so they can
        /// be called in any order. ClearKeys calls Clear on the chart table and on the Excel key
        /// collection.
        /// </summary>
        private void GenerateExcelKey(string f_strRowHashId, ref string f_strKeyForExcelWatch, string f_strColumnName, int l_nColumnId, string f_strFormula)
        {
            // Only the custom-column cases read this value, where they compare it with the MIXED
            // segment. The TPL_LOT_SIZE case parses its own copy instead.
            int i_nSegmentId = 0;

            // The row hash id is split on '#', and its first field must be a whole number: for
            // "3#1#500" the array is {"3","1","500"}. A null row hash id throws
            // NullReferenceException at this call.
            string[] rowHashIdSplitArray = f_strRowHashId.Split('#');

            // For an empty row hash id, the array holds one empty string, and that string still
            // reaches the parse below.
            if (rowHashIdSplitArray.Length > 0)
            {
                // Convert.ToInt32 throws FormatException for an empty or non-numeric first field
                // and OverflowException for a number outside the int range. In either case no
                // switch case has run, so the caller's ref key keeps the value it came in with.
                i_nSegmentId = Convert.ToInt32(rowHashIdSplitArray[0]);
            }

            // Every branch, including default, assigns the ref key, so the incoming value never
            // survives a call that returns normally. Case labels are enum members cast to int, and
            // C# rejects duplicate case constants at compile time, so two members that share an
            // underlying value cannot both be listed here.
            switch (l_nColumnId)
            {
                // Keys take the form row hash id, then '#', then a label, and some labels are
                // placed after "#S#", which adds one more '#'-separated field. For row hash
                // "3#1#500" this case gives "3#1#500#S#Descr.", which splits into 3, 1, 500, S and
                // Descr.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DESCRIPTION_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Descr.";
                    break;
                // The trailing period is part of the label text, so any exact comparison against
                // this key must include it.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_ISM_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Inst.";
                    break;
                // The later TPL_LTBT_COL case uses the different label "Last Traded Time", so
                // these two columns produce distinct keys for the same row.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LTT_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Time";
                    break;
                // Each label is written literally in its case and does not follow the enum member
                // name, as this member yielding "Scrip Code" shows. Renaming an enum member
                // changes no key, while editing the string here does.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_MULTIPLIER_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Scrip Code";
                    break;
                // TPL_PER_CHG_COL and TPL_PERCHG_COL are separate members with separate labels:
                // this one gives "#S#Group" and the later one gives "#%Chg".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PER_CHG_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Group";
                    break;
                // Without the "S" field the key has one part fewer: row hash "3#1#500" gives
                // "3#1#500#Bid Qty", which is four fields after splitting on '#'. Labels may
                // contain spaces, and nothing here trims or escapes them.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_BID_SIZE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Bid Qty";
                    break;
                // Bid and Ask keys for one row differ only after their last '#', since both use
                // the plain form.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_BID_PRICE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Bid";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_ASK_PRICE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Ask";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_ASK_SIZE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Ask Qty";
                    break;
                // LTP and the following TPL_YIELD_COL case produce the neighbouring labels "LTP"
                // and "LTY". Keys are told apart by the full text, so each label has to stay
                // exactly as written.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LTP_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#LTP";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_YIELD_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#LTY";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_NETCHG_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#NetChg";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PERCHG_COL:
                    // '%' is plain text in a C# string and needs no escaping, and the same holds
                    // for '/', '(' and '.' in later labels. None of the labels contains '#', so
                    // splitting a key on '#' keeps the label in one piece as the last field.
                    f_strKeyForExcelWatch = f_strRowHashId + "#%Chg";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_VOLUME_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Volume";
                    break;
                // Later cases add related open-interest labels such as "Prev.OI", "NetChgOI" and
                // "%ChgOI". These are whole, separate labels: exact matching keeps them apart,
                // while matching on the suffix "OI" would not.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_OPEN_INT_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#OI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_OPEN_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Open";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_HIGH_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#High";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LOW_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Low";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_CLOSE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Close";
                    break;
                // TPL_BLANK_COL maps to "Expiry" under "#S#", whereas TPL_BLANK_COL1 and
                // TPL_BLANK_COL2 further down map to plain '#' labels. Each member name is used
                // here as it stands.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_BLANK_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Expiry";
                    break;
                // TPL_EXTRA_COL and the following TPL_CODE_COL get plain '#' labels, so their keys
                // carry no "S" field.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_EXTRA_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Stk Price";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_CODE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Instrument Identifier";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_AVG_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#PQU";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LTBT_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Last Traded Time";
                    break;
                // TPL_TICKSYMBOL_COL and TPL_TICKER_SYMBOL are different members: the first gives
                // "Inst. Name" and the second gives "Symbol", both under "#S#".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_TICKSYMBOL_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Inst. Name";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_TICKER_SYMBOL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Symbol";
                    break;
                // TPL_TOKEN gets the plain label "Identifier of Underlying", which contains
                // spaces, so its key has four words after the last '#'.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_TOKEN:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Identifier of Underlying";
                    break;
                // The switch works only on the int value of the column id, so this member is
                // matched like any other column.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_CALLPUTFLAG_INT:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Opt. Type";
                    break;
                // All ten custom columns share one rule. Outside the MIXED segment, a non-empty
                // formula replaces the label: row hash R with formula x gives R#?x. In the MIXED
                // segment, or with an empty formula, the fixed label is used and the key is
                // R#Col1. The "?" sits where "S" sits in other keys.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_1_COL:
                    // i_nSegmentId comes from the first field of the row hash id parsed at the
                    // top. The custom-column cases are the only places that compare it.
                    if (i_nSegmentId != (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketSegments.MIXED)
                    {
                        // The test is against the empty string only. A null formula fails it and
                        // takes the formula branch, and because concatenating null adds nothing,
                        // the key then ends in "#?" alone.
                        if (f_strFormula == "")
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#Col1";
                        }
                        else
                        {
                            // The formula is appended as given, with no escaping, so any '#'
                            // inside it becomes an extra separator for anyone who splits the key.
                            // The column number is not part of this key, so two custom columns on
                            // one row with the same formula produce identical keys.
                            f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;
                        }
                    }
                    else
                    {
                        // In the MIXED segment the formula is ignored even when it is non-empty,
                        // so the key depends only on the row hash and the column number.
                        f_strKeyForExcelWatch = f_strRowHashId + "#Col1";
                    }
                    break;
                // Column 2 makes the same three-way choice as column 1, with the fixed label
                // changed to "Col2". With formula x outside MIXED it yields R#?x, the same key
                // column 1 would produce for that formula.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_2_COL:
                    if (i_nSegmentId != (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketSegments.MIXED)
                    {
                        if (f_strFormula == "")
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#Col2";
                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;
                        }
                    }
                    else
                    {
                        f_strKeyForExcelWatch = f_strRowHashId + "#Col2";
                    }
                    break;
                // Column 3 follows the same rule. In the MIXED segment with formula x, the key is
                // still R#Col3 and not R#?x.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_3_COL:
                    if (i_nSegmentId != (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketSegments.MIXED)
                    {
                        if (f_strFormula == "")
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#Col3";
                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;
                        }
                    }
                    else
                    {
                        f_strKeyForExcelWatch = f_strRowHashId + "#Col3";
                    }
                    break;
                // Column 4 follows the same rule. Outside MIXED, a null formula gives R#? rather
                // than R#Col4, as described for column 1.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_4_COL:
                    if (i_nSegmentId != (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketSegments.MIXED)
                    {
                        if (f_strFormula == "")
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#Col4";
                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;
                        }
                    }
                    else
                    {
                        f_strKeyForExcelWatch = f_strRowHashId + "#Col4";
                    }
                    break;
                // Each custom column has its own literal label, and none is built from the column
                // number. Adding or renumbering a custom column therefore means changing both the
                // case member and its string.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_5_COL:
                    if (i_nSegmentId != (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketSegments.MIXED)
                    {
                        if (f_strFormula == "")
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#Col5";
                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;
                        }
                    }
                    else
                    {
                        f_strKeyForExcelWatch = f_strRowHashId + "#Col5";
                    }
                    break;
                // For column 6, the inner test on the formula is reached only outside MIXED. Both
                // fallback branches produce the same R#Col6.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_6_COL:
                    if (i_nSegmentId != (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketSegments.MIXED)
                    {
                        if (f_strFormula == "")
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#Col6";
                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;
                        }
                    }
                    else
                    {
                        f_strKeyForExcelWatch = f_strRowHashId + "#Col6";
                    }
                    break;
                // For column 7, a formula made only of spaces is not equal to the empty string, so
                // it yields R#? followed by those spaces, not R#Col7.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_7_COL:
                    if (i_nSegmentId != (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketSegments.MIXED)
                    {
                        if (f_strFormula == "")
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#Col7";
                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;
                        }
                    }
                    else
                    {
                        f_strKeyForExcelWatch = f_strRowHashId + "#Col7";
                    }
                    break;
                // Custom-column keys on one row stay distinct from each other only while they use
                // fixed labels such as R#Col8.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_8_COL:
                    if (i_nSegmentId != (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketSegments.MIXED)
                    {
                        if (f_strFormula == "")
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#Col8";
                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;
                        }
                    }
                    else
                    {
                        f_strKeyForExcelWatch = f_strRowHashId + "#Col8";
                    }
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_9_COL:
                    if (i_nSegmentId != (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketSegments.MIXED)
                    {
                        if (f_strFormula == "")
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#Col9";
                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;
                        }
                    }
                    else
                    {
                        f_strKeyForExcelWatch = f_strRowHashId + "#Col9";
                    }
                    break;
                // The label "Col10" begins with "Col1", so the keys for columns 1 and 10 differ
                // only by the trailing "0", and only an exact comparison tells them apart.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_10_COL:
                    if (i_nSegmentId != (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketSegments.MIXED)
                    {
                        if (f_strFormula == "")
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#Col10";
                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;
                        }
                    }
                    else
                    {
                        f_strKeyForExcelWatch = f_strRowHashId + "#Col10";
                    }
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_INDEX_HIGH_COL:
                    // TPL_INDEX_HIGH_COL and TPL_INDEX_LOW_COL give the plain labels "52WkHigh"
                    // and "52WkLow". The matching date columns, TPL_WKHI_DATE_COL and
                    // TPL_WKLO_DATE_COL, use "#S#" with " Date" appended.
                    f_strKeyForExcelWatch = f_strRowHashId + "#52WkHigh";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_INDEX_LOW_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#52WkLow";
                    break;
                // The open-interest family spans two blocks: this one gives "Prev.OI", "NetChgOI"
                // and "%ChgOI", and a later block gives "PrevToPrevOI", "PrevNetChgOI" and
                // "Prev%ChgOI".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_OPEN_INT_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev.OI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_OPEN_INT_CHG_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#NetChgOI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_OPEN_INT_PERCHG_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#%ChgOI";
                    break;
                // TPL_LTD_COL yields "Date-Time" under "#S#", and the hyphen is plain text in the
                // key.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LTD_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Date-Time";
                    break;
                // This case parses the row hash id again and also needs a second field. A row hash
                // with a single '#'-separated field throws IndexOutOfRangeException here, and a
                // non-numeric second field throws FormatException. The braces limit
                // RowIdSplitArray and the two ints to this case.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LOT_SIZE:
                    {
                        string[] RowIdSplitArray = f_strRowHashId.Split('#');
                        // The first field parses to the same value as i_nSegmentId above.
                        int i_nResonableSource = Convert.ToInt32((string)RowIdSplitArray[0]);
                        int i_nResonableSubSource = Convert.ToInt32((string)RowIdSplitArray[1]);
                        // Both tests must hold. A row whose first two fields equal
                        // EMarketSegments.INTERNATIONAL and InternationalBonds.GLOBAL gets
                        // R#S#Coupon Rate, and any other pair, including the same segment with
                        // another sub-source, gets R#Coupon Rate.
                        if (i_nResonableSource == (int)EMarketSegments.INTERNATIONAL && i_nResonableSubSource == (int)InternationalBonds.GLOBAL)
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#S#Coupon Rate";
                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#Coupon Rate";
                        }
                    }
                    break;
                // TPL_REDEMPTION_DATE gives "#S#Maturity Date", while TPL_REDEMPTION_PRICE further
                // down gives the plain "#Face Val(Rs.)".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_REDEMPTION_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Maturity Date";
                    break;
                // The strike columns use "SSymbol" and "SSource" under "#S#". These labels differ
                // from the "Symbol" and "Source" labels produced by TPL_TICKER_SYMBOL and
                // TPL_SYMBOL_SOURCE.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SYMBOL_SOURCE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Source";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_STRIKE_SYMBOL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#SSymbol";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_STRIKE_SOURCE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#SSource";
                    break;
                // The ask yield is listed before the bid yield here. The order of cases has no
                // effect, since each case ends in break and case constants cannot repeat.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_YIELDASK_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Yield Ask";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_YIELDBID_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Yield Bid";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_ATP_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#ATP";
                    break;
                // The parentheses are part of the label, so the key is R#Value(Mln).
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_VALUE_IN_MLN_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Value(Mln)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LTQ_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#LTQ";
                    break;
                // The previous-day labels in this block are "Prev Open", "Prev High" and "Prev
                // Low", and TPL_BCA_COL supplies "Prev Vol". All are plain '#' labels.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_OPEN_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev Open";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_HIGH_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev High";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_LOW_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev Low";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_BCA_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev Vol";
                    break;
                // The label keeps "(Rs.)" with its trailing period inside the parentheses.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_REDEMPTION_PRICE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Face Val(Rs.)";
                    break;
                // The dates and the ISIN in this block use "#S#": TPL_HOME_BID maps to "Issue
                // Date", TPL_DAY_IP to "Last IP Date", TPL_TOTAL_OUTSTANDING to "Next IP Date" and
                // TPL_HOME_BID_SIZE to "ISIN".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_HOME_BID:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Issue Date";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DAY_IP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Last IP Date";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_TOTAL_OUTSTANDING:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Next IP Date";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_HOME_BID_SIZE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#ISIN";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DAY_HIGH:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Ratings";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DAY_LOW:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#FREQ.";
                    break;
                // The three derived price labels, "Weighted Close", "Typical Price" and "Median
                // Price", are plain '#' labels.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DAY_AVERAGE_PRICE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Weighted Close";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_Typical_Price:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Typical Price";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_Median_Price:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Median Price";
                    break;
                // This block maps TPL_BASEPRICE_COL, TPL_SOCP_COL, TPL_IOPV_COL and TPL_SPLWL_COL
                // to "EPS TTM", "NetSales TTM(Crs)", "No of Shares" and "Book Val". Only the label
                // text reaches the key.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_BASEPRICE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#EPS TTM";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SOCP_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#NetSales TTM(Crs)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_IOPV_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#No of Shares";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SPLWL_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Book Val";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_WKHI_DATE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#52WkHigh Date";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_WKLO_DATE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#52WkLow Date";
                    break;
                // The '/' in "P/E Ratio", "P/S Ratio" and "P/B Ratio" is plain text, so a key such
                // as R#P/E Ratio still has the label as one '#'-separated field.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LL_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#P/E Ratio";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_UL_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#P/S Ratio";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_BC_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#P/B Ratio";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_OC_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#M.Cap(Mln)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_TRD_MOV_DET_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Tenor";
                    break;
                // TPL_BLANK_COL1 and TPL_BLANK_COL2 yield "Mid Price" and "Mid Yield" as plain '#'
                // labels.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_BLANK_COL1:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Mid Price";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_BLANK_COL2:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Mid Yield";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_EXCHANGE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Exch.";
                    break;
                // Each of the five separator columns gets its own numbered label, so two
                // separators in one row still have distinct keys.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SEPERATOR_COL_ONE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#SeparatorCol1";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SEPERATOR_COL_TWO:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#SeparatorCol2";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SEPERATOR_COL_THREE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#SeparatorCol3";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SEPERATOR_COL_FOUR:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#SeparatorCol4";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SEPERATOR_COL_FIVE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#SeparatorCol5";
                    break;
                // TPL_COLUMN_BLANK here and TPL_COLUMN_BLANK_1 further down both produce
                // R#S#BlankCell, so for one row these two columns share a key.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_BLANK:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#BlankCell";
                    break;
                // The settlement date uses "#S#", while the settlement price and the later "Prev
                // Settlement Price" are plain '#' labels.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SETTLEMENT_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Settlement Date";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SETTLEMENT_PRICE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Settlement Price";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PRODUCT_MONTH:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Product Month";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_MARKET_LOT:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Market Lot";
                    break;
                // "WAP" and "WAY" are plain labels that differ only in their last letter.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_WAP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#WAP";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_WAY:
                    f_strKeyForExcelWatch = f_strRowHashId + "#WAY";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SPREAD_OVER_GS:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Spd Over GS";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_GS_BASE_YIELD:
                    f_strKeyForExcelWatch = f_strRowHashId + "#GS Base Yield";
                    break;
                // In this stretch, Country, Event Time, Effective Date, Company and Sector use
                // "#S#", while Forecast and No of Trades do not.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COUNTRY:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Country";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_Forecast:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Forecast";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_EventTime:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Event Time";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_EffectiveDate:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Effective Date";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COMPANY:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Company";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_INDUSTRY_CODE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Sector";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_TOTAL_TRADES:
                    f_strKeyForExcelWatch = f_strRowHashId + "#No of Trades";
                    break;
                // For the same row, this case produces the same key as the TPL_COLUMN_BLANK case.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_COLUMN_BLANK_1:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#BlankCell";
                    break;
                // This block holds previous-period labels. "PrevToPrevOI" belongs to
                // TPL_PREV_OI_COL here, while the earlier "Prev.OI" belongs to
                // TPL_PREV_OPEN_INT_COL.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_SETTLEMENT_PRICE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev Settlement Price";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_ATP_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev ATP";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_VALUE_IN_MLN_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev Value(Mln)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_OI_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#PrevToPrevOI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_OI_NET_CHNG_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#PrevNetChgOI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_OI_PERCENT_CHG_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev%ChgOI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_NET_CHG_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#PrevNetChg";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_PERCENT_CHANGE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev%Chg";
                    break;
                // There are six interval labels: the 30-minute and 1-hour windows each carry
                // Volume, ATP and OI, written without spaces, as in "Last30MinsATP".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LAST_30_MINS_VOLUME:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Last30MinsVolume";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LAST_30_MINS_ATP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Last30MinsATP";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LAST_30_MINS_OI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Last30MinsOI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LAST_1HR_VOLUME:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Last1HrVolume";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LAST_1HR_ATP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Last1HrATP";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LAST_1HR_OI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Last1HrOI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_Del_Column:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev Deliverable Qty";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_Beta_Column:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Prev Beta";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_TBQ_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#TBQ";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_TAQ_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#TAQ";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_BUY_VOL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#BuyVolume";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SELL_VOL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SellVolume";
                    break;
                // Life-time high and low are plain labels, while their date columns use "#S#" and
                // append " Date".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LIFE_TIME_HIGH:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Life Time High";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LIFE_TIME_LOW:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Life Time Low";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LIFE_TIME_HIGH_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Life Time High Date";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LIFE_TIME_LOW_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Life Time Low Date";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_PREV_CLOSE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#PrevToPrevClose";
                    break;
                // "Hist LTP" and "Hist OI" are plain labels with a space after "Hist".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_HIST_LTP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Hist LTP";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_HIST_OI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Hist OI";
                    break;
                // The dividend dates use "#S#". "Div Ex.Date" has no space after its period,
                // unlike "Div RecordDate" and "Div DeclaredDate", so copying the text exactly
                // matters.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DIV_IND_EX_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Div Ex.Date";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DIV_RECORD_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Div RecordDate";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DIV_DECLARED_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Div DeclaredDate";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_ANNUAL_DPS:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Annual DPS";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_LAST_DPS:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Last DPS";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_NEXT_CORP_TYPE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Next CorpType";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_NEXT_CORP_DT:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Next CorpDate";
                    break;
                // Five quarterly families follow: net profit, GPM, NPM, net sales and EPS. Each
                // has four labels that differ only in the bracketed month range, Jan-Mar, Apr-Jun,
                // Jul-Sep or Oct-Dec, and all are plain '#' labels.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_NP_JAN_MAR:
                    f_strKeyForExcelWatch = f_strRowHashId + "#N.Profit In Crs(Jan-Mar)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_NP_APR_JUN:
                    f_strKeyForExcelWatch = f_strRowHashId + "#N.Profit In Crs(Apr-Jun)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_NP_JUL_SEP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#N.Profit In Crs(Jul-Sep)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_NP_OCT_DEC:
                    f_strKeyForExcelWatch = f_strRowHashId + "#N.Profit In Crs(Oct-Dec)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_Q_GPM_JAN_MAR:
                    f_strKeyForExcelWatch = f_strRowHashId + "#GPM %(Jan-Mar)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_Q_GPM_APR_JUN:
                    f_strKeyForExcelWatch = f_strRowHashId + "#GPM %(Apr-Jun)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_Q_GPM_JUL_SEP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#GPM %(Jul-Sep)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_Q_GPM_OCT_DEC:
                    f_strKeyForExcelWatch = f_strRowHashId + "#GPM %(Oct-Dec)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_Q_NPM_JAN_MAR:
                    f_strKeyForExcelWatch = f_strRowHashId + "#NPM %(Jan-Mar)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_Q_NPM_APR_JUN:
                    f_strKeyForExcelWatch = f_strRowHashId + "#NPM %(Apr-Jun)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_Q_NPM_JUL_SEP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#NPM %(Jul-Sep)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_Q_NPM_OCT_DEC:
                    f_strKeyForExcelWatch = f_strRowHashId + "#NPM %(Oct-Dec)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_NS_JAN_MAR:
                    f_strKeyForExcelWatch = f_strRowHashId + "#N.Sales In Crs(Jan-Mar)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_NS_APR_JUN:
                    f_strKeyForExcelWatch = f_strRowHashId + "#N.Sales In Crs(Apr-Jun)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_NS_JUL_SEP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#N.Sales In Crs(Jul-Sep)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_NS_OCT_DEC:
                    f_strKeyForExcelWatch = f_strRowHashId + "#N.Sales In Crs(Oct-Dec)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_EPS_JAN_MAR:
                    f_strKeyForExcelWatch = f_strRowHashId + "#EPS(Jan-Mar)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_EPS_APR_JUN:
                    f_strKeyForExcelWatch = f_strRowHashId + "#EPS(Apr-Jun)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_EPS_JUL_SEP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#EPS(Jul-Sep)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_EPS_OCT_DEC:
                    f_strKeyForExcelWatch = f_strRowHashId + "#EPS(Oct-Dec)";
                    break;
                // Twelve shareholding labels share the "SHP %(...)" pattern. The '/' in "NRI/OCB"
                // is plain text and is not a separator.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_Promoter:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Promoter)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_Institutions:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Institutions)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_MF:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(MF)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_Insurance:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Insurance)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_GOI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(GOI)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_FII:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(FII)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_Individual:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Individual)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_Corporates:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Corporates)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_NRIOCB:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(NRI/OCB)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_FDI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(FDI)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_Custodians:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Custodians)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_SHP_Other:
                    f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Other)";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DIV_PAY_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Div Pay Date";
                    break;
                // The weekly and monthly values use "#S#" with dotted labels such as
                // "Prev.WkClose" and "Mth.Open". "WkOpen", "WkHigh" and "WkLow" have no dot.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_WKOPEN_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#WkOpen";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_WKHIGH_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#WkHigh";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_WKLOW_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#WkLow";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_WKCLOSE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Prev.WkClose";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_MTHOPEN_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Mth.Open";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_MTHCLOSE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Prev.Mth.Close";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_MTHHIGH_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Mth.High";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_MTHLOW_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Mth.Low";
                    break;
                // The current and cumulative P/C ratio labels differ only by the "(Cum.)" suffix,
                // and both use "#S#".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PC_RATIO_CURRENT_VOLUME:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#P/C Ratio";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PC_RATIO_CUMULATIVE_VOLUME:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#P/C Ratio(Cum.)";
                    break;
                // The five dated columns carry numbered labels, so each keeps its own key for a
                // given row.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DATED_COLUMN_COL1:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Dated Column1";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DATED_COLUMN_COL2:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Dated Column2";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DATED_COLUMN_COL3:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Dated Column3";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DATED_COLUMN_COL4:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Dated Column4";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_DATED_COLUMN_COL5:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Dated Column5";
                    break;
                // The moving-average labels put the day count first, as in "20DMA", and all four
                // use "#S#".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_20DMAC:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#20DMA";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_50DMAC:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#50DMA";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_100DMAC:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#100DMA";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_200DMAC:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#200DMA";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_VARPERC_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Var%";
                    break;
                // There are four CE and four PE labels: highest and second highest, each with OI
                // and strike price. The "Second " prefix includes a trailing space before
                // "Highest".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_CE_OI_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#HighestCE OI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_CE_PRICE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#HighestCE Stk Price";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_2_CE_OI_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Second HighestCE OI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_2_CE_PRICE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Second HighestCE Stk Price";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PE_OI_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#HighestPE OI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PE_PRICE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#HighestPE Stk Price";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_2_PE_OI_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Second HighestPE OI";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_2_PE_PRICE_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#Second HighestPE Stk Price";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_RSI_14_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#RSI 14";
                    break;
                // The previous week and month highs and lows follow the dotted "Prev." style under
                // "#S#".
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_WKHIGH_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Prev.WkHigh";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_WKLOW_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Prev.WkLow";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_MTHHIGH_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Prev.MthHigh";
                    break;
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_PREV_MTHLOW_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Prev.MthLow";
                    break;
                // TPL_WEEK_VOLUME_COL maps to "5 Days Volume Average" under "#S#", which is four
                // words after the "S" field.
                case (int)TickerPlant_Common.TickerPlant.NSEFO.EMarketWatchColumns.TPL_WEEK_VOLUME_COL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#5 Days Volume Average";
                    break;
                // Any column id not listed, including an int that matches no enum member, gives
                // the empty string, so a caller can test for "" to tell that no key was produced.
                default:
                    f_strKeyForExcelWatch = "";
                    break;
            }
        }

        /// <summary>
        /// Parses a '|'-separated market-watch key and returns an exchange name and an '_'-joined
        /// row id through ref parameters. A ref value that is not assigned keeps whatever the
        /// caller passed: this applies to both values for keys with two or fewer fields, and to
        /// f_strRowId for segment and sub-segment pairs that have no case below.
        /// </summary>
        private void GenerateRowIdForExcel(string f_strMarketWatchDataKey, ref string f_strExchangeName, ref string f_strRowId)
        {
            // Example: "5|1|1234|X" splits into {"5","1","1234","X"}. A null key throws
            // NullReferenceException at this call.
            string[] MarkrtWatchKeySplitArray = f_strMarketWatchDataKey.Split('|');
            // The check guarantees only the three fields parsed next. Some cases below also read
            // fields 3, 4 or 8, and a key too short for its case throws IndexOutOfRangeException
            // after the exchange name has already been set.
            if (MarkrtWatchKeySplitArray.Length > 2)
            {
                // Each of the first three fields must be an integer string. Convert.ToInt32 throws
                // FormatException otherwise, before either ref value is set.
                int nLocalSegment = Convert.ToInt32(MarkrtWatchKeySplitArray[0]);
                int nLocalSubSegment = Convert.ToInt32(MarkrtWatchKeySplitArray[1]);
                // The row id is built from the parsed ints rather than the raw text, so formatting
                // is lost: a token field of "01234" becomes 1234 in the row id.
                int nLocalSymbolToken = Convert.ToInt32(MarkrtWatchKeySplitArray[2]);

                // The exchange name is set for every key that passes the length check, even when
                // no case below assigns a row id.
                f_strExchangeName = CCommonFunctions.GetStringForSegment(nLocalSegment);
                // Every row id starts with segment, sub-segment and token joined by '_'. Some
                // cases then append one or two more fields, copied as raw text without parsing.
                switch (nLocalSegment)
                {
                    // With sub-segment 1, this case appends fields 3 and 4, so "2|1|10|A|B" gives
                    // "2_1_10_A_B". Sub-segment 2 gives just "2_2_10", and any other sub-segment
                    // leaves f_strRowId unchanged.
                    case 2:
                        if (nLocalSubSegment == 1)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[3] + "_" + MarkrtWatchKeySplitArray[4];
                        }
                        else if (nLocalSubSegment == 2)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken;
                        }
                        break;

                    // Only sub-segment 1 is handled here, with a three-part result: "3|1|10" gives
                    // "3_1_10".
                    case 3:
                        if (nLocalSubSegment == 1)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken;
                        }
                        break;

                    // Sub-segment 1 appends field 3, so "5|1|10|A" gives "5_1_10_A".
                    case 5:
                        if (nLocalSubSegment == 1)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[3];
                        }
                        break;

                    // This case has the same shape as segment 5: "8|1|10|A" gives "8_1_10_A".
                    case 8:
                        if (nLocalSubSegment == 1)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[3];
                        }
                        break;

                    // For sub-segment 1, this case appends field 8 and then field 4, skipping the
                    // others, so the key needs at least nine fields. "9|1|10|c|d|e|f|g|h" gives
                    // "9_1_10_h_d". Sub-segment 2 gives "9_2_10".
                    case 9:
                        if (nLocalSubSegment == 1)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[8] + "_" + MarkrtWatchKeySplitArray[4];
                        }
                        else if (nLocalSubSegment == 2)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken;
                        }
                        break;

                    // Only sub-segment 1 is handled here, with a three-part id: "40|1|10" gives
                    // "40_1_10".
                    case 40:
                        if (nLocalSubSegment == 1)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken;
                        }
                        break;

                    // Sub-segment 1 appends field 3, with the same shape as segment 5: "45|1|10|A"
                    // gives "45_1_10_A".
                    case 45:
                        if (nLocalSubSegment == 1)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[3];
                        }
                        break;

                    // Sub-segments 1 and 2 produce the same four-part shape: "46|2|10|A" gives
                    // "46_2_10_A". The sub-segment stays in the id, which keeps the two apart.
                    case 46:
                        if (nLocalSubSegment == 1)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[3];
                        }
                        else if (nLocalSubSegment == 2)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[3];
                        }
                        break;

                    // This case handles the same two sub-segments with the same shape as segment
                    // 46, so "48|1|10|A" gives "48_1_10_A".
                    case 48:
                        if (nLocalSubSegment == 1)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[3];
                        }
                        else if (nLocalSubSegment == 2)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[3];
                        }
                        break;

                    // This case matches segments 46 and 48: sub-segments 1 and 2 each append field
                    // 3.
                    case 49:
                        if (nLocalSubSegment == 1)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[3];
                        }
                        else if (nLocalSubSegment == 2)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[3];
                        }
                        break;

                    // Only sub-segment 1 is handled here, with field 3 appended: "57|1|10|A" gives
                    // "57_1_10_A".
                    case 57:
                        if (nLocalSubSegment == 1)
                        {
                            f_strRowId = nLocalSegment + "_" + nLocalSubSegment + "_" + nLocalSymbolToken + "_" + MarkrtWatchKeySplitArray[3];
                        }
                        break;
                }
            }
        }

        private void m_ListViewControl_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the chart and Excel watch keys.
        /// </summary>
        public void ClearKeys()
        {
            // The two collections are cleared independently, and neither call depends on the other
            // having run first.
            m_objChartHashtable.Clear();
            m_objExcelKeys.Clear();
        }
    }
}
