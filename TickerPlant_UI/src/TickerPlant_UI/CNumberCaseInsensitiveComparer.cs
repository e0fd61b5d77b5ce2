/*
 * Extends the case-insensitive comparer so that list-view cell texts sort by value. Three static
 * flags on CListViewControl choose the mode: time columns, net-change columns or news-time
 * columns. With none of them set, only plain numeric texts are compared as numbers. IsWholeNumber
 * decides whether a pair takes the numeric route, and it accepts any string while a flag is set.
 * Pairs that are not treated as numbers fall back to the base case-insensitive compare.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public class CNumberCaseInsensitiveComparer:System.Collections.CaseInsensitiveComparer
    {
        public CNumberCaseInsensitiveComparer()
        {
        }

        public int Compare(object f_objX, object f_objY)
        {
            System.Globalization.DateTimeFormatInfo dateInfo = new System.Globalization.DateTimeFormatInfo();
            dateInfo.GetAllDateTimePatterns();

            // Both arguments must be strings that pass IsWholeNumber. For example, "12.5" and "3"
            // are compared as 12.5 against 3, while "12.5" and "abc" go to the text compare at the
            // end.
            if (f_objX is string && this.IsWholeNumber((string)f_objX) && f_objY is string && this.IsWholeNumber((string)f_objY))
            {
                double dblFirstNumber = 0;
                double dblSecondNumber = 0;

                // The flags are checked in a fixed order (time, then net change, then news time),
                // so if several are set, only the first one counts.
                if (CListViewControl.m_bIsTimeColumnUnderSorting)
                {
                    if (f_objX.ToString().Trim() != "")
                    {
                        // Text that does not parse as a date leaves the value at 0.
                        System.DateTime DateTimeX;
                        if (DateTime.TryParse(f_objX.ToString().Trim(), out DateTimeX))
                        {
                        // Turns a date into seconds since 1 January 1980 so that it can be
                        // compared as a number. For example, 1980-01-01 00:01:00 gives 60. Text
                        // that is blank or does not parse as a date stays at 0 and so sorts as the
                        // earliest.
                        TimeSpan TimeSpanX = DateTimeX.Subtract(new DateTime(1980, 1, 1));
                        dblFirstNumber = TimeSpanX.TotalSeconds;
                        }
                    }

                    if (f_objY.ToString().Trim() != "")
                    {
                        System.DateTime DateTimeY;
                        if (DateTime.TryParse(f_objY.ToString().Trim(), out DateTimeY))
                        {
                        TimeSpan TimeSpanY = DateTimeY.Subtract(new DateTime(1980, 1, 1));
                        dblSecondNumber = TimeSpanY.TotalSeconds;
                        }
                    }
                    return base.Compare(Convert.ToDouble(dblFirstNumber), Convert.ToDouble(dblSecondNumber));
                }
                else if (CListViewControl.m_bIsNetChangeColumnUnderSorting)
                {
                    if (f_objX.ToString().Trim() == "")
                        dblFirstNumber = 0;
                    else
                        dblFirstNumber = Convert.ToDouble(f_objX.ToString().Trim());
                    
                    if (f_objY.ToString().Trim() == "")
                        dblSecondNumber = 0;
                    else
                        dblSecondNumber = Convert.ToDouble(f_objY.ToString().Trim());

                    return base.Compare(Convert.ToDouble(dblFirstNumber), Convert.ToDouble(dblSecondNumber));
                }
                else if (CListViewControl.m_bIsNewsTimeColumnSorting)
                {
                    string fx = ((string)f_objX).ToString();
                    string fy = ((string)f_objY).ToString();

                    // Removes the "IST" suffix so that, for example, "10:30 IST" becomes "10:30".
                    // That text parses as a time on the current date.
                    f_objX = fx.Replace("IST", "").Trim();
                    f_objY = fy.Replace("IST", "").Trim();

                    if (f_objX.ToString().Trim() != "")
                    {
                        // Unlike the time branch, this uses Convert.ToDateTime, so non-blank text
                        // that does not parse throws instead of counting as 0.
                        System.DateTime DateTimeX = Convert.ToDateTime(f_objX.ToString().Trim());

                    TimeSpan TimeSpanX = DateTimeX.Subtract(new DateTime(1980, 1, 1));
                    dblFirstNumber = TimeSpanX.TotalSeconds;
                    }

                    if (f_objY.ToString().Trim() != "")
                    {
                        System.DateTime DateTimeY = Convert.ToDateTime(f_objY.ToString().Trim());

                        TimeSpan TimeSpanY = DateTimeY.Subtract(new DateTime(1980, 1, 1));
                        dblSecondNumber = TimeSpanY.TotalSeconds;
                    }

                    return base.Compare(Convert.ToDouble(dblFirstNumber), Convert.ToDouble(dblSecondNumber));
                }
                else
                    return base.Compare(Convert.ToDouble(f_objX), Convert.ToDouble(f_objY));
            }
            else
                return base.Compare(f_objX, f_objY);
        }

        /// <summary>
        /// True when the text holds only digits and dots and parses as a number, or always while one of the sort flags is
        /// set.
        /// </summary>
        private bool IsWholeNumber(string f_strNumber)
        {
            if (CListViewControl.m_bIsTimeColumnUnderSorting)
                return true;
            else if (CListViewControl.m_bIsNetChangeColumnUnderSorting)
                return true;
            else if (CListViewControl.m_bIsNewsTimeColumnSorting)
                return true;

            // Blank or whitespace-only text is not a number, so a blank cell is compared as text.
            if (f_strNumber.Trim() == "")
            {
                return false;
            }

            // Any character other than a digit or a dot rejects the text. So "-3" and "1,000"
            // compare as text, and "1.2.3" passes the pattern but fails TryParse.
            System.Text.RegularExpressions.Regex notWholePattern = new System.Text.RegularExpressions.Regex("[^0-9.]");
            double dblValue;
            return !notWholePattern.IsMatch(f_strNumber) && double.TryParse(f_strNumber, out dblValue);
        }
    }
}
