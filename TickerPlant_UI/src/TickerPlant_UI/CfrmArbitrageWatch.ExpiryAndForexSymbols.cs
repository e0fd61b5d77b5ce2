/* SYSTEM HEADER */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
/* PROJECT HEADER */
using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;

namespace TickerPlant_UI
{
	public partial class CfrmArbitrageWatch : Form, IGeneralUIWindow
	{
        /* Form Close Event handler, if this form frees the work space variable, the main form will try and 
         free it again */
        private void CfrmArbitrageWatch_FormClosed( object sender, FormClosedEventArgs e )
        {
            // The cast assumes a CfrmArbitrageWatch raised the event. Any other sender type throws
            // InvalidCastException before the main window is told.
            CfrmArbitrageWatch l_objForm	= ( CfrmArbitrageWatch )sender;
            // The main window is told through m_eventProcessMenuItemSaveWorkSpace and passed this form. If no handler is attached,
            // closing simply does nothing more.
            if( m_eventProcessMenuItemSaveWorkSpace != null )
            {
                // The form passes itself and frees nothing here, so the work space cleanup is left
                // to the handler on the main window.
                m_eventProcessMenuItemSaveWorkSpace( this );
            }
        }

        /* This Function Finds MCX SX Expiry  */
        public void FindMCXSEExpiryFromSymbol(string f_strSymbol, ref int l_nMCXSEExpiry)
        {
            // This finds the expiry that a relative forward symbol names. It fetches the FUTCUR
            // expiries for the symbol's first six characters, sorts them, and drops those
            // CheckForExpiry reports as not open. The month offset in the symbol is then used as
            // an index into the dates that remain.
            Boolean IsMarketOpen = true;
            ArrayList ExpiryDates = new ArrayList();
            ArrayList CopyExpiryDates = new ArrayList();
            // The first six characters become the underlying, so "USDINRCOMP Fwd ME 3M" queries
            // "USDINR". A symbol shorter than six characters throws ArgumentOutOfRangeException
            // here.
            String underlying = f_strSymbol.Substring(0, 6);
            // If m_eventGetExpiryDate has no handler the list stays empty, and any matching case in the switch below
            // then throws.
            if (m_eventGetExpiryDate != null)
            {
                m_eventGetExpiryDate("FUTCUR", underlying, "XX", IsMarketOpen, ref ExpiryDates);
            }
            // ArrayList.Sort compares the boxed Int32 values with the default comparer and gives
            // ascending order. Index 0 is then the smallest remaining expiry, and each later index
            // is the next one up.
            ExpiryDates.Sort();
            //Find out if market is open or not
            short IsOpen;
            foreach (Int32 ExpiryDate in ExpiryDates)
            {
                // IsOpen is reset before every call, so each date starts from 1 whatever the
                // previous call left in the ref argument.
                IsOpen = 1;
                // A return of -1 is only logged. The date is still kept or dropped by the value
                // IsOpen holds afterwards.
                if (-1 == CCommonFunctions.CheckForExpiry(34, 0, ExpiryDate, ref IsOpen))//0 for only month and year
                {
                    CErrorLog.WriteLog("ArbitrageWatch.cs", "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE FAO Failed.", 1);
                }
                if (IsOpen != 1)
                {
                    // Dates whose IsOpen comes back as anything but 1 are collected here and
                    // removed after the loop. Removing them from ExpiryDates inside its own
                    // foreach would throw InvalidOperationException.
                    CopyExpiryDates.Add(ExpiryDate);
                }
            }
            foreach (Int32 ExpiryDate in CopyExpiryDates)
            {
                // Remove deletes the first equal boxed value. A date that is listed twice and
                // flagged is collected twice, so both copies go.
                ExpiryDates.Remove(ExpiryDate);
            }
            // Each offset picks the element at that position among the remaining expiries. With
            // remaining dates e0 < e1 < e2, "USDINRCOMP Fwd ME 2M" yields e2. A symbol that
            // matches no case leaves l_nMCXSEExpiry unchanged, and an offset at or past the list
            // count throws ArgumentOutOfRangeException.
            switch (f_strSymbol)
            {
                case "USDINRCOMP Fwd ME 0M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[0]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 1M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[1]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 2M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[2]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 3M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[3]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 4M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[4]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 5M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[5]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 6M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[6]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 7M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[7]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 8M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[8]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 9M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[9]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 10M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[10]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 11M":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[11]);
                        break;
                    }
                // Both the twelve-month name and the one-year name map to index 12, which is the
                // thirteenth remaining expiry.
                case "USDINRCOMP Fwd ME 12M":
                case "USDINRCOMP Fwd ME 1Y":
                    {
                        l_nMCXSEExpiry = Convert.ToInt32(ExpiryDates[12]);
                        break;
                    }
            }
        }

        /* This Function Finds NCX Expiry  */
        public void FindNCXExpiryFromSymbol(string f_strSymbol, ref int l_nNCXExpiry)
        {
            // The steps match FindMCXSEExpiryFromSymbol, but the dates come from
            // m_eventGetNCXExpiryDate and CheckForExpiry gets 35 instead of 34. The two lists can
            // differ, so one symbol may resolve to different expiries for each.
            Boolean IsMarketOpen = true;
            ArrayList ExpiryDates = new ArrayList();
            ArrayList CopyExpiryDates = new ArrayList();
            String underlying = f_strSymbol.Substring(0, 6);
            // Without an m_eventGetNCXExpiryDate handler the list stays empty.
            if (m_eventGetNCXExpiryDate != null)
            {
                m_eventGetNCXExpiryDate("FUTCUR", underlying, "XX", IsMarketOpen, ref ExpiryDates);
            }
            // Ascending order again makes the offset in the symbol equal to the position in the
            // list.
            ExpiryDates.Sort();
            //Find out if market is open or not
            short IsOpen;
            foreach (Int32 ExpiryDate in ExpiryDates)
            {
                IsOpen = 1;
                // As in the MCX version, a -1 return is logged, and IsOpen alone decides whether
                // the date is removed.
                if (-1 == CCommonFunctions.CheckForExpiry(35, 0, ExpiryDate, ref IsOpen))//0 for only month and year
                {
                    CErrorLog.WriteLog("ArbitrageWatch.cs", "FindNCXExpiryFromSymbol()", "CCommonFunctions.CheckForExpiry() for MCXSE FAO Failed.", 1);
                }
                if (IsOpen != 1)
                {
                    CopyExpiryDates.Add(ExpiryDate);
                }
            }
            // Removal waits until after the scan so that ExpiryDates is not changed while it is
            // being enumerated.
            foreach (Int32 ExpiryDate in CopyExpiryDates)
            {
                ExpiryDates.Remove(ExpiryDate);
            }
            // With remaining dates e0 < e1 and the symbol "USDINRCOMP Fwd ME 1M", l_nNCXExpiry
            // becomes e1. An unmatched symbol leaves the ref value as the caller passed it.
            switch (f_strSymbol)
            {
                case "USDINRCOMP Fwd ME 0M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[0]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 1M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[1]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 2M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[2]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 3M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[3]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 4M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[4]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 5M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[5]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 6M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[6]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 7M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[7]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 8M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[8]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 9M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[9]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 10M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[10]);
                        break;
                    }
                case "USDINRCOMP Fwd ME 11M":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[11]);
                        break;
                    }
                // The "12M" and "1Y" names share index 12.
                case "USDINRCOMP Fwd ME 12M":
                case "USDINRCOMP Fwd ME 1Y":
                    {
                        l_nNCXExpiry = Convert.ToInt32(ExpiryDates[12]);
                        break;
                    }
            }
        }

        //This function returns forex symbol form mcx forex expiry
        public void GetForexSymbolFromExpiry(Int32 l_nMCXSEExpiry, ref string f_strSymbol)
        {
            // This reverses FindMCXSEExpiryFromSymbol: it rebuilds the same filtered, sorted list
            // and turns the given expiry's position back into a forward symbol name. The
            // underlying is fixed to "USDINR" here. Every symbol the other method's switch accepts
            // starts with USDINR, so both methods query the same dates.
            Boolean IsMarketOpen = true;
            ArrayList ExpiryDates = new ArrayList();
            ArrayList CopyExpiryDates = new ArrayList();
            if (m_eventGetExpiryDate != null)
            {
                m_eventGetExpiryDate("FUTCUR", "USDINR", "XX", IsMarketOpen, ref ExpiryDates);
            }
            ExpiryDates.Sort();
            //Find out if market is open or not
            short IsOpen;
            // The filtering must match FindMCXSEExpiryFromSymbol step for step. Any difference
            // would shift the positions and break the round trip between symbol and expiry.
            foreach (Int32 ExpiryDate in ExpiryDates)
            {
                IsOpen = 1;
                if (-1 == CCommonFunctions.CheckForExpiry(34, 0, ExpiryDate, ref IsOpen))//0 for only month and year
                {
                    CErrorLog.WriteLog("ArbitrageWatch.cs", "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE FAO Failed.", 1);
                }
                if (IsOpen != 1)
                {
                    CopyExpiryDates.Add(ExpiryDate);
                }
            }
            foreach (Int32 ExpiryDate in CopyExpiryDates)
            {
                ExpiryDates.Remove(ExpiryDate);
            }
            // IndexOf compares the boxed Int32 values with Equals, so only an exact expiry value
            // matches. An expiry that is absent or already filtered out gives -1, no case matches,
            // and f_strSymbol keeps the caller's value.
            Int32 l_nIndex = ExpiryDates.IndexOf(l_nMCXSEExpiry);
            // Positions 0 to 11 map to the month names of the same number. Any position above 12
            // also leaves f_strSymbol unchanged.
            switch (l_nIndex)
            {
                case 0:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 0M"; break;
                    }
                case 1:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 1M"; break;
                    }
                case 2:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 2M"; break;
                    }
                case 3:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 3M"; break;
                    }
                case 4:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 4M"; break;
                    }
                case 5:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 5M"; break;
                    }
                case 6:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 6M"; break;
                    }
                case 7:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 7M"; break;
                    }
                case 8:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 8M"; break;
                    }
                case 9:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 9M"; break;
                    }
                case 10:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 10M"; break;
                    }
                case 11:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 11M"; break;
                    }
                case 12:
                    {
                        // Index 12 maps to the "1Y" name, so an expiry found from "USDINRCOMP Fwd
                        // ME 12M" comes back as "USDINRCOMP Fwd ME 1Y".
                        f_strSymbol = "USDINRCOMP Fwd ME 1Y"; break;
                    }
            }
        }

        /// <summary>
        /// This is the NCX counterpart of GetForexSymbolFromExpiry. It takes the list from
        /// m_eventGetNCXExpiryDate with the "USDINR" underlying and filters it with CheckForExpiry
        /// code 35, as FindNCXExpiryFromSymbol does, so an expiry that method returned maps back to
        /// the same position. With no handler attached the list is empty, IndexOf returns -1 and
        /// f_strSymbol is left untouched.
        /// </summary>
        public void GetForexSymbolFromNCXExpiry(Int32 l_nNCXExpiry, ref string f_strSymbol)
        {
            Boolean IsMarketOpen = true;
            ArrayList ExpiryDates = new ArrayList();
            ArrayList CopyExpiryDates = new ArrayList();
            if (m_eventGetNCXExpiryDate != null)
            {
                m_eventGetNCXExpiryDate("FUTCUR", "USDINR", "XX", IsMarketOpen, ref ExpiryDates);
            }
            // Sorting before IndexOf is what makes the returned position the month offset and not
            // the order in which the handler filled the list.
            ExpiryDates.Sort();
            //Find out if market is open or not
            short IsOpen;
            foreach (Int32 ExpiryDate in ExpiryDates)
            {
                IsOpen = 1;
                if (-1 == CCommonFunctions.CheckForExpiry(35, 0, ExpiryDate, ref IsOpen))//0 for only month and year
                {
                    CErrorLog.WriteLog("ArbitrageWatch.cs", "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX FAO Failed.", 1);
                }
                if (IsOpen != 1)
                {
                    CopyExpiryDates.Add(ExpiryDate);
                }
            }
            foreach (Int32 ExpiryDate in CopyExpiryDates)
            {
                ExpiryDates.Remove(ExpiryDate);
            }
            // With remaining dates e0 < e1 < e2 and l_nNCXExpiry equal to e2, the index is 2 and
            // the result is "USDINRCOMP Fwd ME 2M".
            Int32 l_nIndex = ExpiryDates.IndexOf(l_nNCXExpiry);
            switch (l_nIndex)
            {
                case 0:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 0M"; break;
                    }
                case 1:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 1M"; break;
                    }
                case 2:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 2M"; break;
                    }
                case 3:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 3M"; break;
                    }
                case 4:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 4M"; break;
                    }
                case 5:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 5M"; break;
                    }
                case 6:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 6M"; break;
                    }
                case 7:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 7M"; break;
                    }
                case 8:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 8M"; break;
                    }
                case 9:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 9M"; break;
                    }
                case 10:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 10M"; break;
                    }
                case 11:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 11M"; break;
                    }
                // As in the MCX mapping, position 12 yields the "1Y" name and not "12M".
                case 12:
                    {
                        f_strSymbol = "USDINRCOMP Fwd ME 1Y"; break;
                    }
            }
        }
    }
}
