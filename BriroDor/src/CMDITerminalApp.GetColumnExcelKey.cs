/*
 * Builds the key under which one watch-grid cell is tracked for Excel, from a '#'-separated row
 * hash id and a column caption. The caption is compared case-insensitively against a long fixed
 * chain of names, and the first match appends a suffix to the row hash id and returns. Suffixes
 * come in two shapes, "#S#" plus a name or "#" plus a name. The shape is fixed per caption, with
 * one row-and-column exception for Coupon Rate. Two captions map to a shared placeholder name
 * rather than their own, and a caption that matches nothing leaves the caller's ref string as it
 * was.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Microsoft.Win32;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region INTERNAL FUNCTION

        /// <summary>
        /// Writes f_strKeyForExcelWatch only when a caption matches, so callers must set it before
        /// the call and treat an unchanged value as "no key". f_strRowHashId must be non-null,
        /// because Split is called on it first. f_strColumnName may be null: string.Equals with a
        /// null argument returns false, so every branch fails and the method ends without
        /// assigning. For example, ("2#3", "bid") yields "2#3#Bid", spelt as in the table and not
        /// as passed.
        /// </summary>
        private void GetColumnExcelKey(string f_strRowHashId, ref string f_strKeyForExcelWatch, String f_strColumnName)
        {
            // Split always returns at least one element, so the first segment is always converted.
            // An empty or non-numeric first segment, as in "#3" or "A#3", makes Convert.ToInt32
            // throw FormatException before any caption is examined.
            String[] l_strRowHasIdArray = f_strRowHashId.Split('#');
            if (l_strRowHasIdArray.Length > 0)
            {
                // A first segment outside the Int32 range, such as "9999999999#1", throws
                // OverflowException here for the same reason, again before any caption is matched.
                int l_intRowCounter = Convert.ToInt32(l_strRowHasIdArray[0]);
            }
            // Each test is an exact, whole-string match that ignores case under the invariant
            // culture. Nothing is trimmed, so "Exch" without the dot, or "Exch. " with a trailing
            // space, falls through every branch. Because each branch returns, the order of the
            // chain matters only if two tests can accept the same caption.
            if (("Exch.".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // With "5#2" this yields "5#2#S#Exch.". No caption in the chain contains '#', so
                // the column name always ends up as the last segment when a key is split on '#'.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Exch.";
                return;
            }
            else if (("Inst.".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "Inst." and "Inst. Name" are separate branches, and whole-string matching keeps
                // "Inst. Name" from landing here.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Inst.";
                return;
            }
            else if (("Descr.".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Descr.";
                return;
            }
            else if (("Symbol".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Only "Symbol" itself, in any case, matches here; "SSymbol" further down has its
                // own branch and produces a different key.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Symbol";
                return;
            }

            else if (("Time".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "Time" matches only that exact word; "Date-Time", "Event Time" and "Last Traded
                // Time" each have their own later branch.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Time";
                return;
            }
            else if (("Scrip Code".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The space inside the caption is carried into the key unchanged, so "1#1" gives
                // "1#1#S#Scrip Code".
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Scrip Code";
                return;
            }
            else if (("Group".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Group";
                return;
            }


            else if (("Bid Qty".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // This run of branches uses the shorter form with no S segment. "7#4" becomes
                // "7#4#Bid Qty", so a two-segment row hash id gives three '#'-separated segments
                // here, against four for the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#Bid Qty";
                return;
            }
            else if (("Bid".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "Bid" and "Bid Qty" can never both match one caption, because the comparison is
                // whole-string, so their relative order is free.
                f_strKeyForExcelWatch = f_strRowHashId + "#Bid";
                return;
            }
            else if (("Ask".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Ask";
                return;
            }
            else if (("Ask Qty".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Ask Qty";
                return;
            }
            else if (("LTP".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "LTP" uses the plain form here, while "Hist LTP" further down takes the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#LTP";
                return;
            }
            else if (("LTY".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#LTY";
                return;
            }
            else if (("NetChg".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#NetChg";
                return;
            }
            else if (("%Chg".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The '%' is kept literally in the key, so "3#1" gives "3#1#%Chg".
                f_strKeyForExcelWatch = f_strRowHashId + "#%Chg";
                return;
            }
            else if (TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE.Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase))
            {
                // The caption is tested against the class constant
                // TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE, but the suffix is the fixed
                // literal "Volume". The key therefore reads "#Volume" whatever text that constant
                // holds.
                f_strKeyForExcelWatch = f_strRowHashId + "#Volume";
                return;
            }
            else if (("OI".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "OI" matches only itself; "Prev.OI", "NetChgOI", "%ChgOI" and "Hist OI" each
                // have separate branches with their own keys.
                f_strKeyForExcelWatch = f_strRowHashId + "#OI";
                return;
            }


            else if (("Open".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Open, High, Low and Close use the plain form, whereas "WkOpen", "WkHigh",
                // "Mth.Open" and similar captions later take the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#Open";
                return;
            }
            else if (("High".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#High";
                return;
            }
            else if (("Low".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Low";
                return;
            }
            else if (("Close".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Close";
                return;
            }
            else if (("Expiry".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Expiry takes the S form even though it sits among plain-form branches. The form
                // is chosen per caption, not by position in the chain.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Expiry";
                return;
            }
            else if (("Stk Price".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "Stk Price" uses the plain form, so "2#9" gives "2#9#Stk Price".
                f_strKeyForExcelWatch = f_strRowHashId + "#Stk Price";
                return;
            }
            else if (("Instrument Identifier".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Both identifier captions, this one and "Identifier of Underlying", use the plain
                // form.
                f_strKeyForExcelWatch = f_strRowHashId + "#Instrument Identifier";
                return;
            }
            else if (("Identifier of Underlying".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Identifier of Underlying";
                return;
            }
            else if (("Opt. Type".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "Opt. Type" needs the dot and the space exactly; "Opt Type" matches nothing.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Opt. Type";
                return;
            }
            else if (("PQU".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#PQU";
                return;
            }
            else if (("52WkHigh".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "52WkHigh" uses the plain form here, while "52WkHigh Date" takes the S form. A
                // caption with the date suffix never matches this branch.
                f_strKeyForExcelWatch = f_strRowHashId + "#52WkHigh";

                return;
            }
            else if (("52WkLow".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "52WkLow" uses the plain form, as 52WkHigh above does.
                f_strKeyForExcelWatch = f_strRowHashId + "#52WkLow";
                return;
            }
            else if (("Prev.OI".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The caption has a dot and no space, so "Prev OI" written with a space matches
                // nothing in the chain.
                f_strKeyForExcelWatch = f_strRowHashId + "#Prev.OI";
                return;
            }
            else if (("NetChgOI".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#NetChgOI";
                return;
            }
            else if (("%ChgOI".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "%ChgOI" and "%Chg" are distinct whole-string tests; neither captures the other.
                f_strKeyForExcelWatch = f_strRowHashId + "#%ChgOI";
                return;
            }
            else if (("Date-Time".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Every caption in the chain that contains "Date" takes the S form, as this one
                // does.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Date-Time";
                return;
            }
            else if (("Inst. Name".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Inst. Name";
                return;
            }
            else if (("Coupon Rate".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Coupon Rate splits the row hash id again and, unlike every other branch, needs
                // at least two segments. "4" alone throws IndexOutOfRangeException at index 1, and
                // a non-numeric second segment throws FormatException.
                String[] l_strCouponRowHashIdArray = f_strRowHashId.Split('#');
                int l_intRowCounter = Convert.ToInt32(l_strCouponRowHashIdArray[0]);
                int l_intColumnCounter = Convert.ToInt32(l_strCouponRowHashIdArray[1]);
                // Only the position where the first two segments are both 4 gets the S form. "4#4"
                // gives "4#4#S#Coupon Rate", while "4#5" gives "4#5#Coupon Rate". Segments beyond
                // the second are not tested, so "4#4#9" also takes the S form.
                if (l_intRowCounter == 4 && l_intColumnCounter == 4)
                {
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#Coupon Rate";
                }
                else
                {
                    f_strKeyForExcelWatch = f_strRowHashId + "#Coupon Rate";
                }
                // Both sub-branches assign before this return, so Coupon Rate always produces a
                // key once parsing succeeds.
                return;
            }
            else if (("Maturity Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Maturity Date takes the S form, in line with the other date captions.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Maturity Date";
                return;
            }
            else if ((WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE.Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The test uses the constant WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE, but the suffix is
                // the literal "Source". The key is "#S#Source" whatever text that constant holds.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Source";
                return;
            }
            else if (("SSymbol".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "SSymbol" and "SSource" are matched as whole captions. Their keys place the
                // doubled S after the "#S#" segment, e.g. "1#2#S#SSymbol".
                f_strKeyForExcelWatch = f_strRowHashId + "#S#SSymbol";
                return;
            }
            else if (("SSource".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#SSource";
                return;
            }
            else if (("Yield Ask".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "Yield Ask" and "Yield Bid" both use the plain form, as "Mid Yield" does further
                // down.
                f_strKeyForExcelWatch = f_strRowHashId + "#Yield Ask";
                return;
            }
            else if (("Yield Bid".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Yield Bid";
                return;
            }
            else if (TERMINAL_DATASET_COLUMN_ATP_FEEDPLUGININTERFACE.Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase))
            {
                // The ATP caption is again tested against a class constant with a fixed literal
                // suffix, while "Prev ATP" just below is matched as a literal caption.
                f_strKeyForExcelWatch = f_strRowHashId + "#ATP";
                return;
            }
            else if (("Prev ATP".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Prev ATP";
                return;
            }
            else if (("Prev Value(Mln)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The parentheses in "Prev Value(Mln)" and "Value(Mln)" pass into the key
                // untouched, and the caption must contain them exactly.
                f_strKeyForExcelWatch = f_strRowHashId + "#Prev Value(Mln)";
                return;
            }
            else if (("Value(Mln)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Value(Mln)";
                return;
            }
            else if (("LTQ".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "LTQ" uses the plain form, in the same way as "LTP" and "LTY" above.
                f_strKeyForExcelWatch = f_strRowHashId + "#LTQ";
                return;
            }
            else if (("Prev Open".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Prev Open, Prev High, Prev Low and Prev Vol use the plain form with a space
                // after "Prev", unlike "Prev.WkClose" and "Prev.Mth.Close", which use dots and the
                // S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#Prev Open";
                return;
            }
            else if (("Prev High".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Prev High";
                return;
            }
            else if (("Prev Low".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Prev Low";
                return;
            }
            else if (("Prev Vol".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Prev Vol";
                return;
            }
            else if (("Face Val(Rs.)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The parentheses and dot in "Face Val(Rs.)" are kept exactly as written, so "2#1"
                // gives "2#1#Face Val(Rs.)".
                f_strKeyForExcelWatch = f_strRowHashId + "#Face Val(Rs.)";
                return;
            }
            else if (("Issue Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Issue Date and the two IP date captions that follow all take the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Issue Date";
                return;
            }
            else if (("Last IP Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Last IP Date";
                return;
            }
            else if (("Next IP Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Next IP Date";
                return;
            }
            else if (("ISIN".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "ISIN" also matches "isin", since case is ignored, but the key always uses the
                // upper-case spelling.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#ISIN";
                return;
            }
            else if (("Ratings".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Ratings";
                return;
            }
            else if (("FREQ.".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The trailing dot is part of the caption, so "FREQ" without it matches nothing.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#FREQ.";
                return;
            }
            else if (("Weighted Close".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Weighted Close, Typical Price and Median Price use the plain form.
                f_strKeyForExcelWatch = f_strRowHashId + "#Weighted Close";
                return;
            }
            else if (("Typical Price".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Typical Price";
                return;
            }
            else if (("Median Price".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Median Price";
                return;
            }
            else if (("EPS TTM".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "EPS TTM" is distinct from the quarterly "EPS(Jan-Mar)" style captions, which
                // have no space before the parenthesis.
                f_strKeyForExcelWatch = f_strRowHashId + "#EPS TTM";
                return;
            }
            else if (("NetSales TTM(Crs)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The caption must read "NetSales" as one word followed by " TTM(Crs)"; "Net Sales
                // TTM(Crs)" matches nothing.
                f_strKeyForExcelWatch = f_strRowHashId + "#NetSales TTM(Crs)";
                return;
            }
            else if (("No of Shares".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "No of Shares" and "Book Val" use the plain form.
                f_strKeyForExcelWatch = f_strRowHashId + "#No of Shares";
                return;
            }
            else if (("Book Val".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Book Val";
                return;
            }
            else if (("52WkHigh Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The date variants of the 52-week captions take the S form, unlike their
                // plain-form value counterparts above.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#52WkHigh Date";
                return;
            }
            else if (("52WkLow Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#52WkLow Date";
                return;
            }
            else if (("P/E Ratio".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // P/E, P/S and P/B Ratio use the plain form, while "P/C Ratio" further down takes
                // the S form; the '/' is carried into the key unchanged.
                f_strKeyForExcelWatch = f_strRowHashId + "#P/E Ratio";
                return;
            }
            else if (("P/S Ratio".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#P/S Ratio";
                return;
            }
            else if (("P/B Ratio".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#P/B Ratio";
                return;
            }
            else if (("M.Cap(Mln)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "M.Cap(Mln)" must match exactly, including the dot and the parentheses.
                f_strKeyForExcelWatch = f_strRowHashId + "#M.Cap(Mln)";
                return;
            }
            else if (("News Indicator".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // News Indicator maps to the placeholder name "BlankCell" instead of its own
                // caption. "HeadLine" below gets the same suffix, so for the same row hash id both
                // captions produce the identical key, e.g. "2#6#S#BlankCell".
                f_strKeyForExcelWatch = f_strRowHashId + "#S#BlankCell";
                return;
            }
            else if (("Tenor".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Tenor takes the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Tenor";
                return;
            }
            else if (("Mid Price".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Mid Price and Mid Yield use the plain form.
                f_strKeyForExcelWatch = f_strRowHashId + "#Mid Price";
                return;
            }
            else if (("Mid Yield".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Mid Yield";
                return;
            }
            else if (("Settlement Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Settlement Date";
                return;
            }
            else if (("Settlement Price".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "Settlement Price" takes the S form, while "Prev Settlement Price" further down
                // uses the plain form. Their keys therefore differ in more than the name.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Settlement Price";
                return;
            }
            else if (("Product Month".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Product Month takes the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Product Month";
                return;
            }
            else if (("Market Lot".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Market Lot uses the plain form.
                f_strKeyForExcelWatch = f_strRowHashId + "#Market Lot";
                return;
            }
            else if (("WAP".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "WAP" and "WAY" are separate three-letter whole-string tests, both in the plain
                // form.
                f_strKeyForExcelWatch = f_strRowHashId + "#WAP";
                return;
            }
            else if (("WAY".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#WAY";
                return;
            }
            else if (("Spd Over GS".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "Spd Over GS" and "GS Base Yield" use the plain form.
                f_strKeyForExcelWatch = f_strRowHashId + "#Spd Over GS";
                return;
            }
            else if (("GS Base Yield".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#GS Base Yield";
                return;
            }
            else if (("Country".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Country takes the S form, and so does Event Time two branches on, while Forecast
                // between them uses the plain form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Country";
                return;
            }
            else if (("Forecast".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#Forecast";
                return;
            }
            else if (("Event Time".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Event Time";
                return;
            }
            else if (("Effective Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Effective Date";
                return;
            }
            else if (("Sector".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Sector and Company both take the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Sector";
                return;
            }
            else if (("Company".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Company";
                return;
            }
            else if (("No of Trades".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "No of Trades" uses the plain form.
                f_strKeyForExcelWatch = f_strRowHashId + "#No of Trades";
                return;
            }
            else if (("HeadLine".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Any casing such as "headline" matches here, and the key uses the same
                // "BlankCell" placeholder as News Indicator.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#BlankCell";
                return;
            }
            else if (("Prev Settlement Price".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Prev Settlement Price uses the plain form, unlike Settlement Price above.
                f_strKeyForExcelWatch = f_strRowHashId + "#Prev Settlement Price";
                return;
            }
            else if (("Last Traded Time".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Last Traded Time takes the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Last Traded Time";
                return;
            }


            else if (("TBQ".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // TBQ and TAQ take the S form, whereas "Bid Qty" and "Ask Qty" near the top use
                // the plain form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#TBQ";
                return;
            }
            else if (("TAQ".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#TAQ";
                return;
            }
            else if (("Life Time High".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The Life Time High/Low captions and their date variants all take the S form.
                // Plain "High" and "Low" are still caught only by their own earlier branches.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Life Time High";
                return;
            }
            else if (("Life Time Low".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Life Time Low";
                return;
            }
            else if (("Life Time High Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Life Time High Date";
                return;
            }
            else if (("Life Time Low Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Life Time Low Date";
                return;
            }
            else if (("Hist LTP".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Hist LTP and Hist OI take the S form, unlike plain "LTP" and "OI".
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Hist LTP";
                return;
            }
            else if (("Hist OI".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Hist OI";
                return;
            }
            else if (("Prev Deliverable Qty".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Prev Deliverable Qty takes the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Prev Deliverable Qty";
                return;
            }
            else if (("Div DeclaredDate".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "Div DeclaredDate" and "Div RecordDate" have no space between the last two
                // words, while "Div Ex.Date" uses a dot. Captions spelt with extra spaces match
                // nothing.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Div DeclaredDate";
                return;
            }
            else if (("Div Ex.Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Div Ex.Date";
                return;
            }
            else if (("Div RecordDate".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Div RecordDate";
                return;
            }
            else if (("Annual DPS".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Annual DPS and Last DPS take the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Annual DPS";
                return;
            }
            else if (("Last DPS".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Last DPS";
                return;
            }
            else if (("Next CorpType".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Next CorpType and Next CorpDate are written without inner spaces and take the S
                // form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Next CorpType";
                return;
            }
            else if (("Next CorpDate".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Next CorpDate";
                return;
            }
            else if (("N.Profit In Crs(Jan-Mar)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The quarterly blocks that follow (net profit, GPM %, NPM %, net sales, EPS) all
                // use the plain form. Each caption must carry its exact month range in
                // parentheses, so "N.Profit In Crs (Jan-Mar)" with an extra space matches nothing.
                f_strKeyForExcelWatch = f_strRowHashId + "#N.Profit In Crs(Jan-Mar)";
                return;
            }

            else if (("N.Profit In Crs(Apr-Jun)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#N.Profit In Crs(Apr-Jun)";
                return;
            }

            else if (("N.Profit In Crs(Jul-Sep)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#N.Profit In Crs(Jul-Sep)";
                return;
            }

            else if (("N.Profit In Crs(Oct-Dec)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#N.Profit In Crs(Oct-Dec)";
                return;
            }

            else if (("GPM %(Jan-Mar)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The GPM captions have a space before '%' but none before the parenthesis, e.g.
                // "GPM %(Jan-Mar)".
                f_strKeyForExcelWatch = f_strRowHashId + "#GPM %(Jan-Mar)";
                return;
            }

            else if (("GPM %(Apr-Jun)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#GPM %(Apr-Jun)";
                return;
            }

            else if (("GPM %(Jul-Sep)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#GPM %(Jul-Sep)";
                return;
            }

            else if (("GPM %(Oct-Dec)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#GPM %(Oct-Dec)";
                return;
            }

            else if (("NPM %(Jan-Mar)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The NPM captions follow the same spacing as GPM.
                f_strKeyForExcelWatch = f_strRowHashId + "#NPM %(Jan-Mar)";
                return;
            }

            else if (("NPM %(Apr-Jun)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#NPM %(Apr-Jun)";
                return;
            }

            else if (("NPM %(Jul-Sep)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#NPM %(Jul-Sep)";
                return;
            }

            else if (("NPM %(Oct-Dec)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#NPM %(Oct-Dec)";
                return;
            }

            else if (("N.Sales In Crs(Jan-Mar)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The net sales captions mirror the net profit ones, with "N.Sales" in place of
                // "N.Profit".
                f_strKeyForExcelWatch = f_strRowHashId + "#N.Sales In Crs(Jan-Mar)";
                return;
            }

            else if (("N.Sales In Crs(Apr-Jun)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#N.Sales In Crs(Apr-Jun)";
                return;
            }

            else if (("N.Sales In Crs(Jul-Sep)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#N.Sales In Crs(Jul-Sep)";
                return;
            }

            else if (("N.Sales In Crs(Oct-Dec)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#N.Sales In Crs(Oct-Dec)";
                return;
            }

            else if (("EPS(Jan-Mar)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The quarterly EPS captions have no space before the parenthesis.
                f_strKeyForExcelWatch = f_strRowHashId + "#EPS(Jan-Mar)";
                return;
            }

            else if (("EPS(Apr-Jun)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#EPS(Apr-Jun)";
                return;
            }

            else if (("EPS(Jul-Sep)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#EPS(Jul-Sep)";
                return;
            }

            else if (("EPS(Oct-Dec)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#EPS(Oct-Dec)";
                return;
            }

            else if (("SHP %(Promoter)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The shareholding captions all use the plain form and differ only in the category
                // text inside the parentheses.
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Promoter)";
                return;
            }

            else if (("SHP %(Institutions)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Institutions)";
                return;
            }

            else if (("SHP %(MF)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(MF)";
                return;
            }

            else if (("SHP %(Insurance)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Insurance)";
                return;
            }

            else if (("SHP %(GOI)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(GOI)";
                return;
            }
            else if (("SHP %(FII)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(FII)";
                return;
            }
            else if (("SHP %(Individual)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Individual)";
                return;
            }

            else if (("SHP %(Corporates)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Corporates)";
                return;
            }
            else if (("SHP %(NRI/OCB)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The '/' in "NRI/OCB" passes into the key untouched, giving for "1#1" the key
                // "1#1#SHP %(NRI/OCB)".
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(NRI/OCB)";
                return;
            }

            else if (("SHP %(FDI)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(FDI)";
                return;
            }
            else if (("SHP %(Custodians)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Custodians)";
                return;
            }
            else if (("SHP %(Other)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#SHP %(Other)";
                return;
            }
            else if (("Div Pay Date".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Div Pay Date takes the S form, as the other dividend dates do.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Div Pay Date";
                return;
            }

            else if (("WkOpen".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // WkOpen, WkHigh, WkLow and Prev.WkClose take the S form, unlike plain Open, High
                // and Low.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#WkOpen";
                return;
            }
            else if (("WkHigh".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#WkHigh";
                return;
            }

            else if (("WkLow".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#WkLow";
                return;
            }

            else if (("Prev.WkClose".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "Prev.WkClose" has dots and no spaces, so it must be passed exactly as written.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Prev.WkClose";
                return;
            }
            else if (("Mth.Open".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The monthly captions use "Mth." with a dot and take the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Mth.Open";
                return;
            }
            else if (("Prev.Mth.Close".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Prev.Mth.Close";
                return;
            }
            else if (("Mth.High".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Mth.High";
                return;
            }

            else if (("Mth.Low".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Mth.Low";
                return;
            }
            else if (("P/C Ratio".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // "P/C Ratio" and "P/C Ratio(Cum.)" are separate whole-string tests, so the
                // shorter caption never captures the cumulative one.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#P/C Ratio";
                return;
            }

            else if (("P/C Ratio(Cum.)".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#P/C Ratio(Cum.)";
                return;
            }
            else if (("Dated Column1".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Dated Column1 through Dated Column5 are matched one by one. Any other number,
                // such as "Dated Column6", matches nothing and leaves the key unassigned.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Dated Column1";
                return;
            }

            else if (("Dated Column2".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Dated Column2";
                return;
            }

            else if (("Dated Column3".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Dated Column3";
                return;
            }
            else if (("Dated Column4".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Dated Column4";
                return;
            }
            else if (("Dated Column5".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Dated Column5";
                return;
            }
            else if (("20DMA".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // The moving-average captions 20DMA, 50DMA, 100DMA and 200DMA take the S form.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#20DMA";
                return;
            }

            else if (("50DMA".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#50DMA";
                return;
            }

            else if (("100DMA".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#100DMA";
                return;
            }

            else if (("200DMA".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                f_strKeyForExcelWatch = f_strRowHashId + "#S#200DMA";
                return;
            }

            else if (("Var%".Equals(f_strColumnName, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                // Var% is the last test. If it fails, control reaches the end with
                // f_strKeyForExcelWatch untouched, so callers can tell an unknown caption from a
                // known one only by whether their value changed.
                f_strKeyForExcelWatch = f_strRowHashId + "#S#Var%";
                return;
            }
        }
        #endregion
    }
}
