/*
 * Fills the parity calculator's base-symbol combo box with the contracts that can act as the base
 * for the commodity picked in the symbol combo, according to the venue picked in the base combo.
 * For the COMEX, SMX, NYMEX, MCX and NCDEX bases it asks a registered event handler for a sorted
 * list of expiries. It turns each expiry into a broadcast key with that venue's touchline
 * CreateKey and stores the key in a per-venue hashtable twice: under NEAR, NEXT or FAR for the
 * first three, and under a "base date" label. Spot and LME bases get fixed entries and no keys.
 * The symbol and base combos must be set before the call, and any exception ends up in the form's
 * error log.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NCX;
using TickerPlant_ACE;
using TickerPlant_ICE;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_NSEL;
using TickerPlant_NMCE;
using TickerPlant_SMX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_TPContributors;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_FIMMDA;
using TickerPlant_NYMEX;
using TickerPlant_DerivativePricer;
using TickerPlant_LME;
using TickerPlant_ICEX;
using TickerPlant_CSE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_FBIL;
using TickerPlant_Tullett;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_LIFFE;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_ECOIND;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_DCE;
using TCE = TickerPlant_Common.CErrorLog;
using TCOM = TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow
    {
        /// <summary>
        /// There are three ways out. An empty expiry list makes the method return early, leaving
        /// the combo cleared with nothing selected. A normal run ends by selecting the first entry.
        /// Anything thrown along the way lands in the catch. The key tables built here stay in form
        /// fields and replace whatever the previous call left there.
        /// </summary>
        private void FillBaseSymbolComboBox()
        {
            // Counts how many of NEAR, NEXT and FAR have been assigned in the current expiry loop;
            // it climbs to 3 and then stays there. The MCX and NCDEX branches never reset it. They
            // rely on it still being 0, which holds because no earlier branch can match a base
            // text containing MCX or NCDEX.
            uint TmpCounter = 0;
            // Holds the current sorted-list key, cast to int and read as a whole number of seconds
            // after the venue's epoch date.
            int TmpInt32 = 0;
            // Never assigned after this line, so every CreateKey call that takes it passes 0.
            int TmpInt322 = 0;
            // Segment value handed to the SMX and MCX key builders and, for MCX, to the expiry
            // lookup. If no MCX symbol/base pair below matches, it stays 0.
            int TmpExchangeSegment = 0;
            // Underlying code passed to the SMX, MCX and NCDEX key builders; the COMEX and NYMEX
            // branches keep their own local code instead.
            int TmpSecondUniqueCode = 0;
            // Lookup label of the form "<base text> <DDMMMYYYY>". It shares a hashtable with the
            // NEAR/NEXT/FAR labels.
            string TmpString32 = "";
            // Epoch that the expiry keys count from: 1 Jan 1980 for COMEX, SMX, NYMEX and NCDEX,
            // and 1 Jan 1970 for MCX.
            DateTime TmpDateTimeObject;
            // Epoch plus the current key in seconds, which is the expiry date shown to the user.
            DateTime TmpDateTimeObject2;

            // NCDEX contract name, used both for the expiry lookup and inside each NCDEX key.
            string sTmpString32 = "";
            // The catch absorbs exceptions from a handler, from the casts on list entries, from
            // CreateKey or from the final selection. It logs them and they never reach the caller.
            try
            {
                // Cleared first so each call rebuilds the list from nothing. This is also why an
                // early return below leaves the combo empty.
                m_TPComboBoxBaseSymbol.Items.Clear();

                // Walks a SortedList in ascending key order. Because keys are seconds after an
                // epoch, the earliest expiry is visited first and becomes NEAR.
                IDictionaryEnumerator TmpVarDictionaryEnumerator;

                // The COMEX list and key table are replaced on every call, whatever base is
                // chosen. The SMX, NYMEX, MCX and NCDEX ones are replaced only inside their own
                // branch, so their previous contents survive calls that pick another venue.
                m_objCOMEXFAOExpiryDatesSortedList = new SortedList();
                m_objCOMEXBCastKeyHashTable = new Hashtable();

                //Gold
                if (m_TPComboBoxSymbol.Text == "GOLD")
                {
                    //SPOT Symbol Hardcoding
                    if (m_TPComboBoxBase.Text == "INTL.SPOT")
                    {
                        // Spot base: one entry named after the commodity, with no expiry lookup
                        // and no broadcast key stored.
                        m_TPComboBoxBaseSymbol.Items.Add("GOLD");
                    }
                    //COMEX
                    else if (m_TPComboBoxBase.Text == "COMEX")
                    {
                        // Gold code handed to CreateKey for every COMEX gold expiry; the expiry
                        // lookup itself is selected by the text "GOLD".
                        int TmpSecondUniqueCodeID = 0;
                        TmpSecondUniqueCodeID = BASE_GOLD_SPOT_FTCODE;
                        //Gold TouchLineDetail Data
                        if(m_objEventGetCOMEXFAOExpiryDates != null)
                        m_objEventGetCOMEXFAOExpiryDates.Invoke("GOLD", ref m_objCOMEXFAOExpiryDatesSortedList);
                        // If no handler is attached, the list created above stays empty. An empty
                        // list, whether from that or from an empty reply, ends the method here
                        // with the SelectedIndex assignment at the end skipped.
                        if (m_objCOMEXFAOExpiryDatesSortedList.Count <= 0)
                            return;
                        else if (m_objCOMEXFAOExpiryDatesSortedList.Count >= 3)
                        {
                            // The relative labels go into the combo before any date, one per
                            // available expiry up to three. They line up with the keys the loop
                            // stores under the same labels.
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                            m_TPComboBoxBaseSymbol.Items.Add("FAR");
                        }
                        else if (m_objCOMEXFAOExpiryDatesSortedList.Count == 2)
                        {
                            // Two expiries: only NEAR and NEXT get entries, and only those two
                            // labels receive keys in the loop.
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                        }
                        else if (m_objCOMEXFAOExpiryDatesSortedList.Count == 1)
                        {
                            // One expiry: only NEAR is offered.
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                        }

                        // Day and month are both 01, so the parse yields 1 Jan 1980 whichever
                        // day/month order the current culture uses.
                        TmpDateTimeObject = DateTime.Parse("01/01/1980");
                        TmpVarDictionaryEnumerator = m_objCOMEXFAOExpiryDatesSortedList.GetEnumerator();
                        // Reset before the loop so the first visited expiry is treated as NEAR.
                        TmpCounter = 0;
                        // Each entry's key is expected to be a boxed int of seconds after the
                        // epoch. Its value is expected to be an object array whose first element
                        // is the expiry text the key builder needs. Any other shape throws an
                        // invalid cast that the catch logs.
                        while (TmpVarDictionaryEnumerator.MoveNext())
                        {
                            // Element 0 of the value array is converted to a string here and sent
                            // to CreateKey as ASCII bytes.
                            string TmpFutureExpiryDate = Convert.ToString(((object[])TmpVarDictionaryEnumerator.Value)[0]);
                            TmpInt32 = (int)TmpVarDictionaryEnumerator.Key;
                            string TmpKey = "";

                            // Writes the touchline-detail key into TmpKey from the message type,
                            // the touchline index, the gold code and the expiry bytes; the seconds
                            // key plays no part in it.
                            CCOMEXFAOTouchlineDetail.CreateKey((Byte)(eCOMEXMessageType.eCOMEXMessageTouchline), (Byte)(eCOMEXTouchlineIndices.eCOMEXTouchlineDetail), TmpSecondUniqueCodeID, System.Text.Encoding.ASCII.GetBytes(TmpFutureExpiryDate), ref TmpKey);

                            // Example: a key of 864000 seconds is ten days, so the date becomes 11
                            // Jan 1980 and later the label "11JAN1980".
                            TmpDateTimeObject2 = TmpDateTimeObject.AddSeconds((double)TmpInt32);
                            // Only the first three entries in sorted order are bound to NEAR, NEXT
                            // and FAR, in that order. Every later entry gets only its date label.
                            if (TmpCounter == 0)
                            {
                                // Hashtable.Add throws on a duplicate key, so the guard keeps a
                                // repeated label from aborting the fill; the table is new on each
                                // call.
                                if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEAR"))
                                    m_objCOMEXBCastKeyHashTable.Add("NEAR", TmpKey);
                                // Moving the counter on means the next visited expiry is bound to
                                // NEXT.
                                TmpCounter++;
                            }
                            else if (TmpCounter == 1)
                            {
                                if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEXT"))
                                    m_objCOMEXBCastKeyHashTable.Add("NEXT", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 2)
                            {
                                if (!m_objCOMEXBCastKeyHashTable.ContainsKey("FAR"))
                                    m_objCOMEXBCastKeyHashTable.Add("FAR", TmpKey);
                                TmpCounter++;
                            }

                            // The table key carries the base text and a space, e.g. "COMEX
                            // 11JAN1980", while the combo shows only "11JAN1980". Turning a
                            // selected date back into its key therefore needs the same prefix. The
                            // month abbreviation comes from the current culture before
                            // uppercasing.
                            TmpString32 = m_TPComboBoxBase.Text + " " + TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper();
                            // Two expiries on the same calendar day produce the same label. Only
                            // the first one's key is kept and the date is listed once.
                            if (!m_objCOMEXBCastKeyHashTable.ContainsKey(TmpString32))
                            {
                                m_objCOMEXBCastKeyHashTable.Add(TmpString32, TmpKey);
                                m_TPComboBoxBaseSymbol.Items.Add(TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper());
                            }
                        }
                    }
                    //SMX
                    else if (m_TPComboBoxBase.Text == "SMX")
                    {
                        // The SMX list and table are created only here, so they are replaced only
                        // when SMX is the chosen base.
                        m_objSMXFAOExpiryDatesSortedList = new SortedList();
                        m_objSMXBCastKeyHashTable = new Hashtable();

                        // The SMX lookup is selected by the gold underlying identifier rather than
                        // by a symbol name. Without a handler the fresh list stays empty and the
                        // next test returns.
                        if (m_objEventGetSMXFAOExpiryDates != null)
                            m_objEventGetSMXFAOExpiryDates.Invoke(SMX_GOLD_IDENTIFIEROFUNDERLYING, ref m_objSMXFAOExpiryDatesSortedList);
                        //Gold TouchLineDetail Data
                        if (m_objSMXFAOExpiryDatesSortedList.Count <= 0)
                            return;
                        else if (m_objSMXFAOExpiryDatesSortedList.Count >= 3)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                            m_TPComboBoxBaseSymbol.Items.Add("FAR");
                        }
                        else if (m_objSMXFAOExpiryDatesSortedList.Count == 2)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                        }
                        else if (m_objSMXFAOExpiryDatesSortedList.Count == 1)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                        }

                        // The same identifier that picked the expiries is reused as the segment
                        // inside each SMX key.
                        TmpSecondUniqueCode = BASE_GOLD_SPOT_FTCODE;
                        TmpExchangeSegment = SMX_GOLD_IDENTIFIEROFUNDERLYING;
                        // Same 1980 epoch as COMEX, so SMX keys are read as seconds from 1 Jan
                        // 1980.
                        TmpDateTimeObject = DateTime.Parse("01/01/1980");
                        TmpVarDictionaryEnumerator = m_objSMXFAOExpiryDatesSortedList.GetEnumerator();
                        TmpCounter = 0;
                        
                        while (TmpVarDictionaryEnumerator.MoveNext())
                        {
                            // Only the key is read; SMX entries' values are never touched, unlike
                            // COMEX where element 0 of the value feeds the key.
                            TmpInt32 = (int)TmpVarDictionaryEnumerator.Key;

                            string TmpKey = "";
                            // The SMX key is built from the gold code, the segment, the expiry
                            // seconds, the always-zero second value and the fixed bytes "XX". Two
                            // entries differ only through their seconds.
                            CSMXFAOTouchlineDetail.CreateKey((Byte)(eSMXMessageType.eSMXMessageTouchline), (Byte)(eSMXTouchlineIndices.eSMXTouchlineDetail), TmpSecondUniqueCode, TmpExchangeSegment, TmpInt32, TmpInt322, System.Text.Encoding.ASCII.GetBytes("XX"), ref TmpKey);

                            // Example: a key of 86400 seconds gives 2 Jan 1980, shown as
                            // "02JAN1980".
                            TmpDateTimeObject2 = TmpDateTimeObject.AddSeconds((double)TmpInt32);
                            if (TmpCounter == 0)
                            {
                                if (!m_objSMXBCastKeyHashTable.ContainsKey("NEAR"))
                                    m_objSMXBCastKeyHashTable.Add("NEAR", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 1)
                            {
                                if (!m_objSMXBCastKeyHashTable.ContainsKey("NEXT"))
                                    m_objSMXBCastKeyHashTable.Add("NEXT", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 2)
                            {
                                if (!m_objSMXBCastKeyHashTable.ContainsKey("FAR"))
                                    m_objSMXBCastKeyHashTable.Add("FAR", TmpKey);
                                TmpCounter++;
                            }

                            // The SMX label, e.g. "SMX 02JAN1980", goes into the SMX table,
                            // separate from the COMEX one.
                            TmpString32 = m_TPComboBoxBase.Text + " " + TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper();
                            if (!m_objSMXBCastKeyHashTable.ContainsKey(TmpString32))
                            {
                                // The table entry and the combo entry are added together, so each
                                // shown date has exactly one key behind it.
                                m_objSMXBCastKeyHashTable.Add(TmpString32, TmpKey);
                                m_TPComboBoxBaseSymbol.Items.Add(TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper());
                            }
                        }
                    }
                }
                //SILVER
                else if (m_TPComboBoxSymbol.Text == "SILVER")
                {
                    //SPOT Symbol Hardcoding
                    if (m_TPComboBoxBase.Text == "INTL.SPOT")
                    {
                        // Spot silver: a fixed single entry, nothing stored in any key table.
                        m_TPComboBoxBaseSymbol.Items.Add("SILVER");
                    }
                    //COMEX
                    else if (m_TPComboBoxBase.Text == "COMEX")
                    {
                        // Silver code used for every COMEX silver key; the lookup is selected by
                        // the text "SILVER".
                        int TmpSecondUniqueCodeID = 0;
                        TmpSecondUniqueCodeID = BASE_SILVER_SPOT_FTCODE;
                        //Silver TouchLineDetail Data
                        if (m_objEventGetCOMEXFAOExpiryDates != null)
                        m_objEventGetCOMEXFAOExpiryDates.Invoke("SILVER", ref m_objCOMEXFAOExpiryDatesSortedList);
                        // Same empty-list exit as gold. Because the COMEX list was recreated at
                        // the top, no stale gold expiries can show up here.
                        if (m_objCOMEXFAOExpiryDatesSortedList.Count <= 0)
                            return;
                        // Unlike the gold branch, the epoch and counter are set before the labels
                        // are added. Nothing between them reads either value, so the order has no
                        // effect.
                        TmpDateTimeObject = DateTime.Parse("01/01/1980");
                        TmpCounter = 0;
                        if (m_objCOMEXFAOExpiryDatesSortedList.Count >= 3)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                            m_TPComboBoxBaseSymbol.Items.Add("FAR");
                        }
                        else if (m_objCOMEXFAOExpiryDatesSortedList.Count == 2)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                        }
                        else if (m_objCOMEXFAOExpiryDatesSortedList.Count == 1)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                        }

                        // Same walk as gold: ascending seconds, the first three bound to
                        // NEAR/NEXT/FAR, and every entry bound to a dated label.
                        TmpVarDictionaryEnumerator = m_objCOMEXFAOExpiryDatesSortedList.GetEnumerator();
                        while (TmpVarDictionaryEnumerator.MoveNext())
                        {
                            // An entry whose value is not an object array, or is empty, throws
                            // here and the fill stops with whatever was already added.
                            string TmpFutureExpiryDate = Convert.ToString(((object[])TmpVarDictionaryEnumerator.Value)[0]);
                            TmpInt32 = (int)TmpVarDictionaryEnumerator.Key;
                            string TmpKey = "";

                            // Same key layout as gold, with the silver code in place of the gold
                            // one.
                            CCOMEXFAOTouchlineDetail.CreateKey((Byte)(eCOMEXMessageType.eCOMEXMessageTouchline), (Byte)(eCOMEXTouchlineIndices.eCOMEXTouchlineDetail), TmpSecondUniqueCodeID, System.Text.Encoding.ASCII.GetBytes(TmpFutureExpiryDate), ref TmpKey);

                            // Seconds after 1 Jan 1980; a negative key would move the date before
                            // the epoch.
                            TmpDateTimeObject2 = TmpDateTimeObject.AddSeconds((double)TmpInt32);
                            if (TmpCounter == 0)
                            {
                                if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEAR"))
                                    m_objCOMEXBCastKeyHashTable.Add("NEAR", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 1)
                            {
                                if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEXT"))
                                    m_objCOMEXBCastKeyHashTable.Add("NEXT", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 2)
                            {
                                if (!m_objCOMEXBCastKeyHashTable.ContainsKey("FAR"))
                                    m_objCOMEXBCastKeyHashTable.Add("FAR", TmpKey);
                                TmpCounter++;
                            }
                            // Built after the relative label is assigned; both keys point to the
                            // same TmpKey for the first three expiries.
                            TmpString32 = m_TPComboBoxBase.Text + " " + TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper();
                            if (!m_objCOMEXBCastKeyHashTable.ContainsKey(TmpString32))
                            {
                                m_objCOMEXBCastKeyHashTable.Add(TmpString32, TmpKey);
                                m_TPComboBoxBaseSymbol.Items.Add(TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper());
                            }
                        }
                    }
                }
                //COPPER
                else if (m_TPComboBoxSymbol.Text == "COPPER")
                {
                    //COMEX
                    if (m_TPComboBoxBase.Text == "COMEX")
                    {
                        // Copper code used for every COMEX copper key; the lookup is selected by
                        // the text "COPPER".
                        int TmpSecondUniqueCodeID = 0;
                        TmpSecondUniqueCodeID = BASE_COPPER_SPOT_FTCODE;
                        //Copper TouchLineDetail Data
                        if (m_objEventGetCOMEXFAOExpiryDates != null)
                        m_objEventGetCOMEXFAOExpiryDates.Invoke("COPPER", ref m_objCOMEXFAOExpiryDatesSortedList);
                        // Empty list means return with the combo cleared.
                        if (m_objCOMEXFAOExpiryDatesSortedList.Count <= 0)
                            return;
                        TmpDateTimeObject = DateTime.Parse("01/01/1980");
                        TmpCounter = 0;

                        if (m_objCOMEXFAOExpiryDatesSortedList.Count >= 2)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                            m_TPComboBoxBaseSymbol.Items.Add("FAR");
                        }
                        else if (m_objCOMEXFAOExpiryDatesSortedList.Count == 2)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                        }
                        else if (m_objCOMEXFAOExpiryDatesSortedList.Count == 1)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                        }
                        // Walks copper expiries in ascending seconds, binding the first three to
                        // the relative labels as the other COMEX branches do.
                        TmpVarDictionaryEnumerator = m_objCOMEXFAOExpiryDatesSortedList.GetEnumerator();
                        while (TmpVarDictionaryEnumerator.MoveNext())
                        {
                            // Element 0 of each value array is the expiry text that makes each
                            // copper key distinct.
                            string TmpFutureExpiryDate = Convert.ToString(((object[])TmpVarDictionaryEnumerator.Value)[0]);
                            TmpInt32 = (int)TmpVarDictionaryEnumerator.Key;
                            string TmpKey = "";

                            // Same COMEX key layout, with the copper code.
                            CCOMEXFAOTouchlineDetail.CreateKey((Byte)(eCOMEXMessageType.eCOMEXMessageTouchline), (Byte)(eCOMEXTouchlineIndices.eCOMEXTouchlineDetail), TmpSecondUniqueCodeID, System.Text.Encoding.ASCII.GetBytes(TmpFutureExpiryDate), ref TmpKey);

                            TmpDateTimeObject2 = TmpDateTimeObject.AddSeconds((double)TmpInt32);
                            if (TmpCounter == 0)
                            {
                                if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEAR"))
                                    m_objCOMEXBCastKeyHashTable.Add("NEAR", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 1)
                            {
                                if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEXT"))
                                    m_objCOMEXBCastKeyHashTable.Add("NEXT", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 2)
                            {
                                if (!m_objCOMEXBCastKeyHashTable.ContainsKey("FAR"))
                                    m_objCOMEXBCastKeyHashTable.Add("FAR", TmpKey);
                                TmpCounter++;
                            }
                            // Copper labels go into the same COMEX table as gold and silver; the
                            // table was recreated at the top, so only this call's entries are
                            // present.
                            TmpString32 = m_TPComboBoxBase.Text + " " + TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper();
                            if (!m_objCOMEXBCastKeyHashTable.ContainsKey(TmpString32))
                            {
                                m_objCOMEXBCastKeyHashTable.Add(TmpString32, TmpKey);
                                m_TPComboBoxBaseSymbol.Items.Add(TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper());
                            }
                        }
                    }
                    //LME
                    else if (m_TPComboBoxBase.Text == "LME")
                    {
                        // LME base: three fixed entries, two taken from constants and one literal.
                        // No expiry lookup runs and no key table is filled.
                        m_TPComboBoxBaseSymbol.Items.Add(TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK);
                        m_TPComboBoxBaseSymbol.Items.Add(TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK);
                        m_TPComboBoxBaseSymbol.Items.Add("USD FWD OUTRIGHT INTER OFFICE 3M");
                    }
                }
                //PLATINUM
                else if (m_TPComboBoxSymbol.Text == "PLATINUM")
                {
                    //SPOT Symbol Hardcoding
                    if (m_TPComboBoxBase.Text == "INTL.SPOT")
                    {
                        // Spot platinum: one fixed entry. Other platinum bases are handled only by
                        // the MCX and NCDEX branches further down.
                        m_TPComboBoxBaseSymbol.Items.Add("PLATINUM");
                    }
                }
                else if (m_TPComboBoxSymbol.Text == "CRUDEOIL")
                {
                    //NYMEX
                    if (m_TPComboBoxBase.Text == "NYMEX")
                    {
                        // The NYMEX symbol and code are fixed to the crude oil constants; the
                        // gas/oil branch below picks them per commodity instead.
                        string TmpNYMEXFutureSymbol = "";
                        int TmpNYMEXSecondUniqueCode = 0;
                        TmpNYMEXFutureSymbol = NYMEX_CRUDEOIL_SYMBOL;
                        TmpNYMEXSecondUniqueCode = CRUDEOIL_FTCODE;
                        // The NYMEX list and table are replaced only when NYMEX is the base for a
                        // commodity that reaches this code.
                        m_objNYMEXFAOExpiryDatesSortedList = new SortedList();
                        m_objNYMEXFAOBCastKeyHashTable = new Hashtable();
                        // The NYMEX lookup takes the touchline message type, the buy indicator,
                        // the future symbol and the code. The handler fills the list through the
                        // ref argument, and the method reads the field afterwards.
                        if (m_objEventGetNYMEXFAOExpiryDates != null)
                        m_objEventGetNYMEXFAOExpiryDates.Invoke((Byte)(eNYMEXMessageType.eNYMEXMessageTouchline),
                                                                            (Byte)(eNYMEXBuySellIndicator.eBuy),
                                                                            TmpNYMEXFutureSymbol,
                                                                            TmpNYMEXSecondUniqueCode,
                                                                            ref m_objNYMEXFAOExpiryDatesSortedList);
                        // An empty list, including the case with no handler, leaves the combo
                        // cleared and skips the final selection.
                        if (m_objNYMEXFAOExpiryDatesSortedList.Count <= 0)
                            return;
                        // NYMEX keys are also read as seconds from 1 Jan 1980.
                        TmpDateTimeObject = DateTime.Parse("01/01/1980");
                        TmpCounter = 0;

                        if (m_objNYMEXFAOExpiryDatesSortedList.Count >= 2)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                            m_TPComboBoxBaseSymbol.Items.Add("FAR");
                        }
                        else if (m_objNYMEXFAOExpiryDatesSortedList.Count == 2)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                        }
                        else if (m_objNYMEXFAOExpiryDatesSortedList.Count == 1)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                        }
                        TmpVarDictionaryEnumerator = m_objNYMEXFAOExpiryDatesSortedList.GetEnumerator();
                        while (TmpVarDictionaryEnumerator.MoveNext())
                        {
                            // The key is cast to int; element 0 of the value array is the expiry
                            // text used inside the key.
                            TmpInt32 = (int)TmpVarDictionaryEnumerator.Key;
                            string TmpFutureExpiryDate = Convert.ToString(((object[])TmpVarDictionaryEnumerator.Value)[0]);
                            string TmpKey = "";

                            // The NYMEX key combines the touchline message type, the detail index,
                            // the crude oil code and the expiry bytes.
                            CNYMEXFAOTouchlineDetail.CreateKey((Byte)(eNYMEXMessageType.eNYMEXMessageTouchline), (Byte)(eNYMEXTouchlineIndices.eNYMEXTouchlineDetail), TmpNYMEXSecondUniqueCode, System.Text.Encoding.ASCII.GetBytes(TmpFutureExpiryDate), ref TmpKey);

                            // Example: a key of 172800 seconds is two days, giving 3 Jan 1980.
                            TmpDateTimeObject2 = TmpDateTimeObject.AddSeconds((double)TmpInt32);
                            if (TmpCounter == 0)
                            {
                                if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("NEAR"))
                                    m_objNYMEXFAOBCastKeyHashTable.Add("NEAR", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 1)
                            {
                                if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("NEXT"))
                                    m_objNYMEXFAOBCastKeyHashTable.Add("NEXT", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 2)
                            {
                                if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("FAR"))
                                    m_objNYMEXFAOBCastKeyHashTable.Add("FAR", TmpKey);
                                TmpCounter++;
                            }

                            // NYMEX labels look like "NYMEX 03JAN1980" and go into the NYMEX
                            // table.
                            TmpString32 = m_TPComboBoxBase.Text + " " + TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper();
                            if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey(TmpString32))
                            {
                                m_objNYMEXFAOBCastKeyHashTable.Add(TmpString32, TmpKey);
                                m_TPComboBoxBaseSymbol.Items.Add(TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper());
                            }
                        }
                    }
                    else if (m_TPComboBoxBase.Text == "SMX")
                    {
                        // The SMX list and table are recreated for crude oil just as for gold,
                        // replacing any gold expiries from an earlier call.
                        m_objSMXFAOExpiryDatesSortedList = new SortedList();
                        m_objSMXBCastKeyHashTable = new Hashtable();

                        // The SMX crude oil lookup passes the literal 200 where the gold branch
                        // passes its underlying identifier.
                        if (m_objEventGetSMXFAOExpiryDates != null)
                         m_objEventGetSMXFAOExpiryDates.Invoke(200, ref m_objSMXFAOExpiryDatesSortedList);
                        //Crudeoil TouchLineDetail Data
                        if (m_objSMXFAOExpiryDatesSortedList.Count <= 0)
                            return;
                        else if (m_objSMXFAOExpiryDatesSortedList.Count >= 3)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                            m_TPComboBoxBaseSymbol.Items.Add("FAR");
                        }
                        else if (m_objSMXFAOExpiryDatesSortedList.Count == 2)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                        }
                        else if (m_objSMXFAOExpiryDatesSortedList.Count == 1)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                        }

                        // Crude oil code plus the same literal 200 as the segment, mirroring how
                        // the gold branch reuses its identifier.
                        TmpSecondUniqueCode = CRUDEOIL_FTCODE;
                        TmpExchangeSegment = 200;
                        TmpDateTimeObject = DateTime.Parse("01/01/1980");
                        TmpVarDictionaryEnumerator = m_objSMXFAOExpiryDatesSortedList.GetEnumerator();
                        // Counter reset so the first crude oil expiry is bound to NEAR.
                        TmpCounter = 0;

                        while (TmpVarDictionaryEnumerator.MoveNext())
                        {
                            TmpInt32 = (int)TmpVarDictionaryEnumerator.Key;

                            string TmpKey = "";
                            // Same SMX key layout as gold: code, segment, seconds, zero and the
                            // fixed "XX" bytes.
                            CSMXFAOTouchlineDetail.CreateKey((Byte)(eSMXMessageType.eSMXMessageTouchline), (Byte)(eSMXTouchlineIndices.eSMXTouchlineDetail), TmpSecondUniqueCode, TmpExchangeSegment, TmpInt32, TmpInt322, System.Text.Encoding.ASCII.GetBytes("XX"), ref TmpKey);

                            // Seconds after 1 Jan 1980, matching the gold SMX branch.
                            TmpDateTimeObject2 = TmpDateTimeObject.AddSeconds((double)TmpInt32);
                            if (TmpCounter == 0)
                            {
                                if (!m_objSMXBCastKeyHashTable.ContainsKey("NEAR"))
                                    m_objSMXBCastKeyHashTable.Add("NEAR", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 1)
                            {
                                if (!m_objSMXBCastKeyHashTable.ContainsKey("NEXT"))
                                    m_objSMXBCastKeyHashTable.Add("NEXT", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 2)
                            {
                                if (!m_objSMXBCastKeyHashTable.ContainsKey("FAR"))
                                    m_objSMXBCastKeyHashTable.Add("FAR", TmpKey);
                                TmpCounter++;
                            }
                            // Crude oil labels land in the SMX table, e.g. "SMX 02JAN1980".
                            TmpString32 = m_TPComboBoxBase.Text + " " + TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper();
                            if (!m_objSMXBCastKeyHashTable.ContainsKey(TmpString32))
                            {
                                m_objSMXBCastKeyHashTable.Add(TmpString32, TmpKey);
                                m_TPComboBoxBaseSymbol.Items.Add(TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper());
                            }
                        }
                    }
                }
                else if (m_TPComboBoxSymbol.Text == "NATURALGAS" || m_TPComboBoxSymbol.Text == "GASOLINE" || m_TPComboBoxSymbol.Text == "HEATINGOIL")
                {
                    //NYMEX
                    if (m_TPComboBoxBase.Text == "NYMEX")
                    {
                        string TmpNYMEXFutureSymbol = "";
                        int TmpNYMEXSecondUniqueCode = 0;
                        // The outer condition guarantees exactly one of these three tests matches,
                        // so the symbol and code are always set before the lookup.
                        if (m_TPComboBoxSymbol.Text == "NATURALGAS")
                        {
                            TmpNYMEXFutureSymbol = NYMEX_NATURALGAS_SYMBOL;
                            TmpNYMEXSecondUniqueCode = NATURALGAS_FTCODE;
                        }
                        else if (m_TPComboBoxSymbol.Text == "GASOLINE")
                        {
                            TmpNYMEXFutureSymbol = NYMEX_GASOLINE_SYMBOL;
                            TmpNYMEXSecondUniqueCode = GASOLINE_FTCODE;
                        }
                        else if (m_TPComboBoxSymbol.Text == "HEATINGOIL")
                        {
                            TmpNYMEXFutureSymbol = NYMEX_HEATINGOIL_SYMBOL;
                            TmpNYMEXSecondUniqueCode = HEATINGOIL_FTCODE;
                        }
                        // The NYMEX list and table are recreated for these commodities in the same
                        // way as for crude oil.
                        m_objNYMEXFAOExpiryDatesSortedList = new SortedList();
                        m_objNYMEXFAOBCastKeyHashTable = new Hashtable();
                        // The same lookup arguments as crude oil, with the symbol and code chosen
                        // above.
                        if (m_objEventGetNYMEXFAOExpiryDates != null)
                        m_objEventGetNYMEXFAOExpiryDates.Invoke((Byte)(eNYMEXMessageType.eNYMEXMessageTouchline),
                                                                            (Byte)(eNYMEXBuySellIndicator.eBuy),
                                                                            TmpNYMEXFutureSymbol,
                                                                            TmpNYMEXSecondUniqueCode,
                                                                            ref m_objNYMEXFAOExpiryDatesSortedList);
                        // An empty reply returns here with the combo cleared.
                        if (m_objNYMEXFAOExpiryDatesSortedList.Count <= 0)
                            return;
                        // Epoch for these NYMEX keys: 1 Jan 1980.
                        TmpDateTimeObject = DateTime.Parse("01/01/1980");
                        TmpCounter = 0;

                        if (m_objNYMEXFAOExpiryDatesSortedList.Count >= 2)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                            m_TPComboBoxBaseSymbol.Items.Add("FAR");
                        }
                        else if (m_objNYMEXFAOExpiryDatesSortedList.Count == 2)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                            m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                        }
                        else if (m_objNYMEXFAOExpiryDatesSortedList.Count == 1)
                        {
                            m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                        }
                        // The first three expiries in ascending seconds become NEAR, NEXT and FAR;
                        // every expiry also gets a dated label.
                        TmpVarDictionaryEnumerator = m_objNYMEXFAOExpiryDatesSortedList.GetEnumerator();
                        while (TmpVarDictionaryEnumerator.MoveNext())
                        {
                            TmpInt32 = (int)TmpVarDictionaryEnumerator.Key;
                            string TmpFutureExpiryDate = Convert.ToString(((object[])TmpVarDictionaryEnumerator.Value)[0]);
                            string TmpKey = "";

                            // The key uses the code picked for the chosen commodity, so natural
                            // gas, gasoline and heating oil keys differ by code as well as by
                            // expiry.
                            CNYMEXFAOTouchlineDetail.CreateKey((Byte)(eNYMEXMessageType.eNYMEXMessageTouchline), (Byte)(eNYMEXTouchlineIndices.eNYMEXTouchlineDetail), TmpNYMEXSecondUniqueCode, System.Text.Encoding.ASCII.GetBytes(TmpFutureExpiryDate), ref TmpKey);

                            TmpDateTimeObject2 = TmpDateTimeObject.AddSeconds((double)TmpInt32);
                            if (TmpCounter == 0)
                            {
                                if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("NEAR"))
                                    m_objNYMEXFAOBCastKeyHashTable.Add("NEAR", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 1)
                            {
                                if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("NEXT"))
                                    m_objNYMEXFAOBCastKeyHashTable.Add("NEXT", TmpKey);
                                TmpCounter++;
                            }
                            else if (TmpCounter == 2)
                            {
                                if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("FAR"))
                                    m_objNYMEXFAOBCastKeyHashTable.Add("FAR", TmpKey);
                                TmpCounter++;
                            }

                            // The label prefix is the base text, here "NYMEX".
                            TmpString32 = m_TPComboBoxBase.Text + " " + TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper();
                            if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey(TmpString32))
                            {
                                m_objNYMEXFAOBCastKeyHashTable.Add(TmpString32, TmpKey);
                                m_TPComboBoxBaseSymbol.Items.Add(TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper());
                            }
                        }
                    }
                }
                //ALUMINIUM,ZINC,NICKEL,LEAD,TIN
                else if (m_TPComboBoxSymbol.Text == "ALUMINIUM" || m_TPComboBoxSymbol.Text == "ZINC" ||
                    m_TPComboBoxSymbol.Text == "NICKEL" || m_TPComboBoxSymbol.Text == "LEAD" || m_TPComboBoxSymbol.Text == "TIN")
                {
                    //LME
                    if (m_TPComboBoxBase.Text == "LME")
                    {
                        // LME base metals: the same three fixed entries as LME copper, with no
                        // keys stored.
                        m_TPComboBoxBaseSymbol.Items.Add(TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK);
                        m_TPComboBoxBaseSymbol.Items.Add(TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK);
                        m_TPComboBoxBaseSymbol.Items.Add("USD FWD OUTRIGHT INTER OFFICE 3M");
                    }
                }
                //MCX.
                if (m_TPComboBoxBase.Text.ToUpper().Contains("MCX"))
                {
                    // A separate if, not part of the chain above. A base text containing MCX
                    // matches none of the exact base names tested there, so the combo is still
                    // empty and the counter still 0 on entry.
                    m_objMCXFAOExpiryDatesSortedList = new SortedList();
                    m_objMCXBCastKeyHashTable = new Hashtable();
                    // Maps the symbol/base pair to a segment and code. GOLD accepts two base
                    // texts; the other commodities need the base text to be exactly "MCX".
                    if (m_TPComboBoxSymbol.Text == "GOLD")
                    {
                        if (m_TPComboBoxBase.Text == "MCX GOLD")
                        {
                            // Gold on the "MCX GOLD" base uses the gold segment, with the gold
                            // code shared with the GOLDM variant below.
                            TmpExchangeSegment = MCX_GOLD_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = BASE_GOLD_SPOT_FTCODE;
                        }
                        else if (m_TPComboBoxBase.Text == "MCX GOLDM")
                        {
                            // GOLDM differs from GOLD only in the segment; the code is the same,
                            // so the keys differ only through the segment and expiry.
                            TmpExchangeSegment = MCX_GOLDM_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = BASE_GOLD_SPOT_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "SILVER")
                    {
                        if (m_TPComboBoxBase.Text == "MCX SILVER")
                        {
                            TmpExchangeSegment = MCX_SILVER_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = BASE_SILVER_SPOT_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "COPPER")
                    {
                        if (m_TPComboBoxBase.Text == "MCX COPPER")
                        {
                            TmpExchangeSegment = MCX_COPPER_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = BASE_COPPER_SPOT_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "PLATINUM")
                    {
                        // Platinum, like the energies and base metals below, matches only when the
                        // base text is exactly "MCX".
                        if (m_TPComboBoxBase.Text == "MCX")
                        {
                            TmpExchangeSegment = MCX_PLATINUM_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = BASE_PLATINUM_SPOT_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "CRUDEOIL")
                    {
                        if (m_TPComboBoxBase.Text == "MCX")
                        {
                            TmpExchangeSegment = MCX_CRUDEOIL_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = CRUDEOIL_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "NATURALGAS")
                    {
                        if (m_TPComboBoxBase.Text == "MCX")
                        {
                            TmpExchangeSegment = MCX_NATURALGAS_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = NATURALGAS_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "GASOLINE")
                    {
                        if (m_TPComboBoxBase.Text == "MCX")
                        {
                            TmpExchangeSegment = MCX_GASOLINE_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = GASOLINE_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "HEATINGOIL")
                    {
                        if (m_TPComboBoxBase.Text == "MCX")
                        {
                            TmpExchangeSegment = MCX_HEATINGOIL_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = HEATINGOIL_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "ALUMINIUM")
                    {
                        if (m_TPComboBoxBase.Text == "MCX")
                        {
                            TmpExchangeSegment = MCX_ALUMINIUM_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = ALUMINIUM_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "ZINC")
                    {
                        if (m_TPComboBoxBase.Text == "MCX")
                        {
                            TmpExchangeSegment = MCX_ZINC_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = ZINC_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "LEAD")
                    {
                        if (m_TPComboBoxBase.Text == "MCX")
                        {
                            TmpExchangeSegment = MCX_LEAD_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = LEAD_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "NICKEL")
                    {
                        if (m_TPComboBoxBase.Text == "MCX")
                        {
                            TmpExchangeSegment = MCX_NICKEL_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = NICKEL_FTCODE;
                        }
                    }
                    else if (m_TPComboBoxSymbol.Text == "TIN")
                    {
                        if (m_TPComboBoxBase.Text == "MCX")
                        {
                            TmpExchangeSegment = MCX_TIN_IDENTIFIEROFUNDERLYING;
                            TmpSecondUniqueCode = TIN_FTCODE;
                        }
                    }
                    // The MCX lookup is selected by segment alone. If no pair above matched, the
                    // segment is still 0 when it is passed here.
                    if (m_objEventGetMCXFAOExpiryDates != null)
                        m_objEventGetMCXFAOExpiryDates.Invoke(TmpExchangeSegment, ref m_objMCXFAOExpiryDatesSortedList);
                    // No expiries means return with the combo cleared and nothing selected.
                    if (m_objMCXFAOExpiryDatesSortedList.Count <= 0)
                        return;
                    else if (m_objMCXFAOExpiryDatesSortedList.Count >= 3)
                    {
                        m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                        m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                        m_TPComboBoxBaseSymbol.Items.Add("FAR");
                    }
                    else if (m_objMCXFAOExpiryDatesSortedList.Count == 2)
                    {
                        m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                        m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                    }
                    else if (m_objMCXFAOExpiryDatesSortedList.Count == 1)
                    {
                        m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                    }
                    // MCX keys count from 1 Jan 1970, not 1980. Example: 86400 gives 2 Jan 1970,
                    // shown as "02JAN1970".
                    TmpDateTimeObject = DateTime.Parse("01/01/1970");
                    TmpVarDictionaryEnumerator = m_objMCXFAOExpiryDatesSortedList.GetEnumerator();
                    while (TmpVarDictionaryEnumerator.MoveNext())
                    {
                        // The key must be a boxed int; any other type throws and is logged by the
                        // catch.
                        TmpInt32 = (int)TmpVarDictionaryEnumerator.Key;
                        TmpDateTimeObject2 = TmpDateTimeObject.AddSeconds((double)TmpInt32);
                        string TmpKey = "";

                        // The MCX key is built from the code, the segment, the expiry seconds, the
                        // always-zero second value and the fixed "XX" bytes. The entry's value is
                        // never read.
                        CMCXFAOTouchlineDetail.CreateKey((Byte)(eMCXMessageType.eMCXMessageTouchline), (Byte)(eMCXTouchlineIndices.eMCXTouchlineDetail), TmpSecondUniqueCode, TmpExchangeSegment, TmpInt32, TmpInt322, System.Text.Encoding.ASCII.GetBytes("XX"), ref TmpKey);

                        // The label is built before the counter step here, unlike the other
                        // branches. Neither step depends on the other, so the order makes no
                        // difference.
                        TmpString32 = m_TPComboBoxBase.Text + " " + TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper();

                        // The counter was never reset in this branch; it starts at 0 only because
                        // no earlier branch touched it for an MCX base.
                        if (TmpCounter == 0)
                        {
                            if (!m_objMCXBCastKeyHashTable.ContainsKey("NEAR"))
                                m_objMCXBCastKeyHashTable.Add("NEAR", TmpKey);
                            TmpCounter++;
                        }
                        else if (TmpCounter == 1)
                        {
                            if (!m_objMCXBCastKeyHashTable.ContainsKey("NEXT"))
                                m_objMCXBCastKeyHashTable.Add("NEXT", TmpKey);
                            TmpCounter++;
                        }
                        else if (TmpCounter == 2)
                        {
                            if (!m_objMCXBCastKeyHashTable.ContainsKey("FAR"))
                                m_objMCXBCastKeyHashTable.Add("FAR", TmpKey);
                            TmpCounter++;
                        }
                        // A second expiry on the same calendar day keeps the first key and adds no
                        // combo entry.
                        if (!m_objMCXBCastKeyHashTable.ContainsKey(TmpString32))
                        {
                            m_objMCXBCastKeyHashTable.Add(TmpString32, TmpKey);
                            m_TPComboBoxBaseSymbol.Items.Add(TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper());
                        }
                    }
                }
                //NCDEX.
                else if (m_TPComboBoxBase.Text.ToUpper().Contains("NCDEX"))
                {
                    // The NCDEX list and table are recreated only when the base text contains
                    // NCDEX, which excludes the MCX branch because of the else.
                    m_objNCDEXFAOExpiryDatesSortedList = new SortedList();
                    m_objNCDEXBCastKeyHashTable = new Hashtable();
                    // Each NCDEX base text picks a contract name and an underlying code. The plain
                    // "NCDEX" base is the platinum one.
                    if (m_TPComboBoxBase.Text == "NCDEX GOLD100AHM")
                    {
                        sTmpString32 = "GOLD100AHM";
                        TmpSecondUniqueCode = BASE_GOLD_SPOT_FTCODE;
                    }
                    else if (m_TPComboBoxBase.Text == "NCDEX SILVER5DEL")
                    {
                        sTmpString32 = "SILVER5DEL";
                        TmpSecondUniqueCode = BASE_SILVER_SPOT_FTCODE;
                    }
                    else if (m_TPComboBoxBase.Text == "NCDEX")
                    {
                        sTmpString32 = "PLATINUM";
                        TmpSecondUniqueCode = BASE_PLATINUM_SPOT_FTCODE;
                    }
                    // The contract name selects which expiries the handler returns.
                    if (m_objEventGetNCDEXFAOExpiryDates != null)
                    m_objEventGetNCDEXFAOExpiryDates.Invoke(sTmpString32, ref m_objNCDEXFAOExpiryDatesSortedList);
                    // Empty or unanswered lookups return with the combo cleared.
                    if (m_objNCDEXFAOExpiryDatesSortedList.Count <= 0)
                        return;
                    else if (m_objNCDEXFAOExpiryDatesSortedList.Count >= 3)
                    {
                        m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                        m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                        m_TPComboBoxBaseSymbol.Items.Add("FAR");
                    }
                    // This is an if rather than an else if. A count of 3 or more was handled above
                    // and fails both tests here, so only one set of labels is added.
                    if (m_objNCDEXFAOExpiryDatesSortedList.Count == 2)
                    {
                        m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                        m_TPComboBoxBaseSymbol.Items.Add("NEXT");
                    }
                    else if (m_objNCDEXFAOExpiryDatesSortedList.Count == 1)
                    {
                        m_TPComboBoxBaseSymbol.Items.Add("NEAR");
                    }

                    // NCDEX keys are read as seconds from 1 Jan 1980.
                    TmpDateTimeObject = DateTime.Parse("01/01/1980");
                    TmpVarDictionaryEnumerator = m_objNCDEXFAOExpiryDatesSortedList.GetEnumerator();
                    while (TmpVarDictionaryEnumerator.MoveNext())
                    {
                        TmpInt32 = (int)TmpVarDictionaryEnumerator.Key;
                        TmpDateTimeObject2 = TmpDateTimeObject.AddSeconds((double)TmpInt32);
                        string TmpKey = "";

                        // The NCDEX key packs the code, the fixed "FUTCOM" bytes, the expiry
                        // seconds and zero, the "XX" bytes, the 'N' flag and the contract name
                        // bytes.
                        CNCDEXFAOTouchlineDetail.CreateKey((Byte)(eNCDEXMessageType.eNCDEXMessageTouchline), (Byte)(eNCDEXTouchlineIndices.eNCDEXTouchlineDetail),
                            TmpSecondUniqueCode, System.Text.Encoding.ASCII.GetBytes("FUTCOM"),
                            TmpInt32, TmpInt322,        // expiry time
                            System.Text.Encoding.ASCII.GetBytes("XX"),                    // tradetype
                            (byte)'N' /* No Option */, System.Text.Encoding.ASCII.GetBytes(sTmpString32),
                            ref TmpKey);

                        // NCDEX labels carry the full base text, e.g. "NCDEX GOLD100AHM
                        // 11JAN1980", while the combo shows only the date.
                        TmpString32 = m_TPComboBoxBase.Text + " " + TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper();
                        // The counter starts at 0 here for the same reason as in the MCX branch.
                        if (TmpCounter == 0)
                        {
                            if (!m_objNCDEXBCastKeyHashTable.ContainsKey("NEAR"))
                                m_objNCDEXBCastKeyHashTable.Add("NEAR", TmpKey);
                            TmpCounter++;
                        }
                        else if (TmpCounter == 1)
                        {
                            if (!m_objNCDEXBCastKeyHashTable.ContainsKey("NEXT"))
                                m_objNCDEXBCastKeyHashTable.Add("NEXT", TmpKey);
                            TmpCounter++;
                        }
                        else if (TmpCounter == 2)
                        {
                            if (!m_objNCDEXBCastKeyHashTable.ContainsKey("FAR"))
                                m_objNCDEXBCastKeyHashTable.Add("FAR", TmpKey);
                            TmpCounter++;
                        }
                        if (!m_objNCDEXBCastKeyHashTable.ContainsKey(TmpString32))
                        {
                            m_objNCDEXBCastKeyHashTable.Add(TmpString32, TmpKey);
                            m_TPComboBoxBaseSymbol.Items.Add(TmpDateTimeObject2.ToString("ddMMMyyyy").ToUpper());
                        }
                    }
                }
                // Selects the first entry: NEAR when expiries exist, otherwise the spot or LME
                // item. If the pair matched no branch, the combo is empty and this assignment
                // throws ArgumentOutOfRangeException, which the catch logs.
                m_TPComboBoxBaseSymbol.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Logs the message under this form's name and method name. Entries added before
                // the failure stay in the combo.
                TCE.WriteLog(m_strFormName, "FillBaseSymbolComboBox()", ex.Message, 3);
            }
        }
    }
}
