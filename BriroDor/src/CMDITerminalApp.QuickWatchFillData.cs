/*
 * Fills the quick-watch symbol combo box, and for some segments the scrip-code, expiry-date or
 * instrument combo boxes, from a symbol collection supplied by the caller. The branch is chosen
 * first by segment id and then by instrument type. Most branches treat the collection as an
 * ArrayList of display items; the segment 3 securities branch and the segment 12 branches read it
 * as a Hashtable. Index names and MB symbols are also stored in two lookup Hashtables that are
 * rebuilt on every call, while the FOREX lookup table and the scrip DataTable keep what earlier
 * calls put in them. Any exception is logged and swallowed, and the method returns 0 on every
 * path.
 */
using System;
using System.Configuration.Install;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Data;


using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Public Methods

        /// <summary>
		/// Fills the symbol lists for the given segment and instrument type
		/// </summary>
        public short FillData(int f_nSegmentId, int f_nInstrumentType, object f_objSymbolInfo, ArrayList f_ArrayListIndexNames, ArrayList f_objArrayListMBSymbols)
        {
            // Every exit returns 0: a filled list, a rejected argument and a caught exception all
            // give the same value. A caller cannot learn from the result which of these happened,
            // and has to look at the combo boxes or the lookup tables instead.
            try
            {
                // Both lookup tables are replaced before any argument is checked, so even a call
                // that is rejected at once leaves them empty. m_objFOREXHash, which the segment 12
                // branches fill, is never reset in this method and keeps the names added by
                // earlier calls.
                m_objIndexNamesHash = new Hashtable();
                m_objMBSymbolsHash = new Hashtable();

                // Only the segment 3 securities branch builds rows through this variable. Every
                // other branch works on the combo boxes alone and adds nothing to
                // m_dtQuickWatchScripInfo.
                DataRow objDataRow;

                // The symbol combo's width goes back to 200 before any branching. Many branches
                // then set their own width, and any branch that sets none keeps 200. A call that
                // is rejected by the checks below still changes the width.
                m_ComboBoxSymbol.Size = new Size(200, 15);

                // An id of zero or less for either segment or instrument type ends the call here.
                // The symbol combo is not cleared on this path, so it still shows whatever items
                // it held before.
                if ((0 >= f_nSegmentId) || (0 >= f_nInstrumentType))
                {
                    return (0);
                }

                // Every branch needs a non-null collection. Its expected runtime type depends on
                // the branch: most cast it to ArrayList, while segment 3 securities and the
                // segment 12 branches cast it to Hashtable. A collection of the wrong type makes
                // the "as" cast yield null, and the branch then returns 0.
                if (null == f_objSymbolInfo)
                {
                    return (0);
                }
                // Dispatch goes by segment id and then by instrument type. A pair that matches no
                // case adds no items, but it still reaches the empty-item removal and the DataView
                // rebuild after this switch.
                switch (f_nSegmentId)
                {
                    case 69:
                        {
                            switch (f_nInstrumentType)
                            {
                                // Segment 69 handles instrument type 1 only. Any other type falls
                                // through without adding items.
                                case 1:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        // Items are appended without clearing, so the combo must
                                        // be emptied by the caller beforehand, or old symbols stay
                                        // next to the new ones. Symbols come first and index names
                                        // after them. With 3 symbols and 2 index names, the index
                                        // names sit at positions 3 and 4.
                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        // Each index name is also stored in m_objIndexNamesHash,
                                        // keyed and valued by the name itself, so membership can
                                        // be tested with Contains. Hashtable.Add throws on a
                                        // duplicate key. A name that appears twice in
                                        // f_ArrayListIndexNames therefore sends control to the
                                        // catch block after the combo items have already been
                                        // added. A non-string element fails the foreach cast in
                                        // the same way.
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }

                                        break;
                                    }
                            }

                            break;
                        }
                    case 68:
                        {
                            // Segment 68 handles security (1) and index (2) the same way: symbols,
                            // then index names, with the index names recorded in
                            // m_objIndexNamesHash.
                            switch (f_nInstrumentType)
                            {
                                case 1: //Security
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }
                                        break;
                                    }
                                case 2: //Index
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case 66:
                        {
                            // Segment 66 uses the same pattern as segment 68 for both instrument
                            // types. Nothing is cleared first.
                            switch (f_nInstrumentType)
                            {
                                case 1: //Security
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }
                                        break;
                                    }
                                case 2: //Index
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case 3:
                        {
                            // Segment 3 has only a securities branch. This is the one place that
                            // builds the parallel symbol, scrip-code and marker arrays, and it
                            // also adds rows to the scrip DataTable.
                            switch (f_nInstrumentType)
                            {
                                case 1: //Security
                                    {
                                        // Here the collection is a Hashtable whose values are
                                        // tagScripInfo entries. nSymbolCounter is the single write
                                        // position shared by the three fill loops below, so each
                                        // loop starts where the previous one stopped.
                                        Hashtable SymbolInfo = f_objSymbolInfo as Hashtable;
                                        int nSymbolCounter = 0;

                                        // The privilege check decides which list is built. When
                                        // CUIFunctions.IsUserPrivilegesAllowed(3, 1) returns 1,
                                        // the list holds scrips, index names and MB symbols.
                                        // Otherwise, when (3, 5) returns 1, it holds index names
                                        // only. If neither returns 1, no array is rebuilt, and the
                                        // AddRange after this block adds m_objSymbolInfo as an
                                        // earlier call left it.
                                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(3, 1))
                                        {
                                            // The Hashtable null check sits inside the
                                            // full-privilege branch, so the index-only path below
                                            // can run even when the cast produced null.
                                            if (null == SymbolInfo)
                                            {
                                                return (0);
                                            }

                                            System.Collections.IDictionaryEnumerator EnumeratorBseScripInfo;
                                            EnumeratorBseScripInfo = SymbolInfo.GetEnumerator();

                                            // The array has one slot per scrip, per index name and
                                            // per MB symbol, in that order. Example: 3 scrips, 2
                                            // index names and 1 MB symbol give a length of 6, with
                                            // scrips at 0–2, index names at 3–4 and the MB symbol
                                            // at 5. m_objScripCodeInfo holds only the 3 codes, and
                                            // m_objSymbolScripInfo has length 6. Both name lists
                                            // must be non-null here.
                                            m_objSymbolInfo = new object[SymbolInfo.Count + f_ArrayListIndexNames.Count + f_objArrayListMBSymbols.Count];
                                            m_objScripCodeInfo = new object[SymbolInfo.Count];
                                            m_objSymbolScripInfo = new string[m_objSymbolInfo.Length];

                                            DateTime.Now.ToString("dd-MM-yy h:mm:ss:fff tt");

                                            // Hashtable enumeration order is unspecified, so
                                            // scrips land in table order, not in sorted order.
                                            // Each pass writes m_objSymbolInfo[i] and
                                            // m_objScripCodeInfo[i] together, which keeps symbol
                                            // and code parallel by index. The cast to tagScripInfo
                                            // throws if any value has another type, and control
                                            // then goes to the catch block.
                                            while (EnumeratorBseScripInfo.MoveNext())
                                            {
                                                tagScripInfo BSEEQScripInfo = (tagScripInfo)EnumeratorBseScripInfo.Value;

                                                // Each scrip also becomes a row holding its code,
                                                // symbol, series and ISIN. The table is not cleared
                                                // here, so repeated calls keep adding rows, and the
                                                // DataView rebuilt at the end covers all of them.
                                                objDataRow = m_dtQuickWatchScripInfo.NewRow();
                                                objDataRow["nScripCode"] = BSEEQScripInfo.m_nScripCode;
                                                objDataRow["sBSESymbol"] = BSEEQScripInfo.m_strSymbol;
                                                objDataRow["sSeries"] = BSEEQScripInfo.m_strSeries;
                                                objDataRow["sISIN"] = BSEEQScripInfo.m_strIsin;
                                                m_dtQuickWatchScripInfo.Rows.Add(objDataRow);

                                                m_objSymbolInfo[nSymbolCounter] = BSEEQScripInfo.m_strSymbol;
                                                m_objScripCodeInfo[nSymbolCounter] = BSEEQScripInfo.m_nScripCode;
                                                ++nSymbolCounter;
                                            }

                                            // The loop bound leaves out the MB tail. With length 6
                                            // and 1 MB symbol, the loop runs while the counter is
                                            // below 5, which means positions 3 and 4, reading
                                            // index names 0 and 1. This relies on the enumerator
                                            // having yielded exactly SymbolInfo.Count entries, so
                                            // that the counter starts right after the last scrip.
                                            int nIndexCounter = 0;
                                            while (nSymbolCounter < (m_objSymbolInfo.Length - f_objArrayListMBSymbols.Count))
                                            {
                                                m_objSymbolInfo[nSymbolCounter] = f_ArrayListIndexNames[nIndexCounter];
                                                // A duplicate index name makes Hashtable.Add throw
                                                // at this point. The fill then stops before either
                                                // combo box is updated, and the arrays stay partly
                                                // written.
                                                m_objIndexNamesHash.Add(f_ArrayListIndexNames[nIndexCounter], f_ArrayListIndexNames[nIndexCounter]);
                                                // The marker "N/A" is written at the same position
                                                // in m_objSymbolScripInfo, sized with the symbol
                                                // array above.
                                                m_objSymbolScripInfo[nSymbolCounter] = "N/A";
                                                ++nSymbolCounter;
                                                ++nIndexCounter;
                                            }

                                            // The remaining tail is filled with MB symbols. Each
                                            // one is recorded in m_objMBSymbolsHash and gets the
                                            // "N/A" marker. With length 6, only position 5 is
                                            // written. The scrip slots 0–2 of m_objSymbolScripInfo
                                            // are never set on this path and stay null.
                                            int objMBSymbolsCounter = 0;
                                            while (nSymbolCounter < (m_objSymbolInfo.Length))
                                            {
                                                m_objSymbolInfo[nSymbolCounter] = f_objArrayListMBSymbols[objMBSymbolsCounter];
                                                m_objMBSymbolsHash.Add(f_objArrayListMBSymbols[objMBSymbolsCounter], f_objArrayListMBSymbols[objMBSymbolsCounter]);
                                                m_objSymbolScripInfo[nSymbolCounter] = "N/A";
                                                ++nSymbolCounter;
                                                ++objMBSymbolsCounter;
                                            }

                                            // The scrip-code combo receives the codes only, is not
                                            // cleared first, and then sorts its items. ComboBox
                                            // sorting compares item text, so numeric codes sort as
                                            // strings, for example 100 before 99. The
                                            // m_objScripCodeInfo array itself is not reordered, so
                                            // its order can differ from the combo's item order.
                                            m_ComboBoxScripCode.Items.AddRange(m_objScripCodeInfo);
                                            m_ComboBoxScripCode.Sorted = true;
                                        }
                                        else if (1 == CUIFunctions.IsUserPrivilegesAllowed(3, 5))
                                        {

                                            // The index-only path needs at least one index name. A
                                            // null or empty list returns 0 and leaves
                                            // m_objSymbolInfo and the other arrays as they were.
                                            if ((null == f_ArrayListIndexNames) || (0 == f_ArrayListIndexNames.Count))
                                            {
                                                return (0);
                                            }

                                            // On this path the arrays hold only index names, each
                                            // marked "N/A". m_objScripCodeInfo and the scrip-code
                                            // combo are not touched.
                                            m_objSymbolInfo = new object[f_ArrayListIndexNames.Count];
                                            m_objSymbolScripInfo = new string[m_objSymbolInfo.Length];

                                            int nCount = 0;
                                            // nSymbolCounter is still 0 here because the scrip
                                            // loop did not run on this path. nCount walks the
                                            // index names in step with it, so position i holds
                                            // index name i.
                                            while (nSymbolCounter < m_objSymbolInfo.Length)
                                            {
                                                m_objSymbolInfo[nSymbolCounter] = f_ArrayListIndexNames[nCount];
                                                m_objIndexNamesHash.Add(f_ArrayListIndexNames[nCount], f_ArrayListIndexNames[nCount]);
                                                m_objSymbolScripInfo[nSymbolCounter] = "N/A";
                                                ++nSymbolCounter;
                                                ++nCount;
                                            }
                                        }

                                        // Whichever path ran, the symbol combo receives the flat
                                        // array in its built order: scrips, then index names, then
                                        // MB symbols. The combo is not cleared first, and its
                                        // Sorted setting is left as it was.
                                        m_ComboBoxSymbol.Items.AddRange(m_objSymbolInfo);

                                        break;
                                    }
                            }

                            break;
                        }
                    case 2:
                        {
                            switch (f_nInstrumentType)
                            {
                                // The enum member on the next label shares this branch with type
                                // 1. Duplicate case labels do not compile, so that member's value
                                // is neither 1 nor 2.
                                case 1: //Security
                                case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE: // MCX F&O, as GetQuickWatch hands it
                                    {
                                        // Segment 2 securities, and the enum-labelled type, append
                                        // symbols and then index names. The index branch below
                                        // does exactly the same.
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }
                                        break;
                                    }
                                case 2: //Index
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case 9:
                        {
                            // Segment 9 repeats the symbols-then-index-names pattern for both
                            // security and index, with no clearing and no selection.
                            switch (f_nInstrumentType)
                            {
                                case 1: //Security
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }

                                        break;
                                    }
                                case 2: //Index
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case 8:
                        {
                            // Segment 8 handles type 1 only. Unlike the append-only segments, it
                            // replaces the symbol list and resets the expiry combo.
                            switch (f_nInstrumentType)
                            {
                                case 1:  //Futures
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        // The symbol combo is cleared first, so only this call's
                                        // list is shown, unlike the append-only branches above.
                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        // The " -SELECT- " placeholder goes after the symbols, so
                                        // SelectedIndex 0 picks the first symbol, not the
                                        // placeholder. Example: ["A","B"] gives A, B, -SELECT-
                                        // with A selected. Only when the list is empty does the
                                        // placeholder sit at position 0 and become the selection.
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        // The expiry combo is reset to a single "N/A" entry.
                                        // Clearing it first guarantees that index 0 is that entry
                                        // when it is selected.
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                            }
                            break;
                        }
                    case 5:
                        {
                            // Segment 5 type 1 follows the same clear, placeholder-last and "N/A"
                            // expiry pattern as segment 8.
                            switch (f_nInstrumentType)
                            {
                                case 1:  //Futures
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                            }
                            break;
                        }
                    case 4:
                        {
                            // Segment 4 has six instrument types. Security is the only one that
                            // also adds index names and MB symbols. The others append just the
                            // given list and differ only in width: 120 for debt and futures, and
                            // 280 for currency derivatives, commodity futures and option futures.
                            switch (f_nInstrumentType)
                            {
                                case 1:  //Security
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        // Symbols, index names and MB symbols are appended in that
                                        // order. Both name lists must be non-null. A duplicate
                                        // within either list makes Hashtable.Add throw after the
                                        // combo already holds all the items.
                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_objArrayListMBSymbols.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }
                                        foreach (string strIndex in f_objArrayListMBSymbols)
                                        {
                                            m_objMBSymbolsHash.Add(strIndex, strIndex);
                                        }

                                        // A narrower width replaces the default 200 for
                                        // securities. Debt and futures use the same 120.
                                        m_ComboBoxSymbol.Size = new Size(120, 15);
                                        break;
                                    }
                                case 2:  //Debt
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Size = new Size(120, 15);
                                        break;
                                    }
                                case 8:  //Futures
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Size = new Size(120, 15);
                                        break;
                                    }
                                case 4:  //Currency Derivatives
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        // Currency derivatives get a width of 280 instead of the
                                        // default 200. Commodity futures and option futures below
                                        // use the same value.
                                        m_ComboBoxSymbol.Size = new Size(280, 15);
                                        break;
                                    }
                                case 5:  //Commodity Futures
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Size = new Size(280, 15);
                                        break;
                                    }
                                case 6:  //OptionFutures
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Size = new Size(280, 15);
                                        break;
                                    }
                            }
                            break;
                        }
                    case 13:
                        {
                            // Segment 13 handles type 1 only. It appends the list as given, with
                            // no clearing, no selection and no width change.
                            switch (f_nInstrumentType)
                            {
                                case 1: //General Feed Symbols
                                    {

                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;
                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());

                                        break;
                                    }
                            }

                            break;
                        }
                    case 12:
                        {
                            // In segment 12, the collection is a Hashtable whose "FOREX",
                            // "DOMESTIC FOREX" or "GENERAL FEED" keys map to ArrayLists. Each
                            // branch reads only the keys it names and skips any that are missing.
                            // Each name is also recorded in m_objFOREXHash together with its
                            // category.
                            switch (f_nInstrumentType)
                            {
                                case 1: //FX
                                    {

                                        Hashtable arraySymbolInfo = f_objSymbolInfo as Hashtable;
                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        ArrayList arrItems = new ArrayList();
                                        int nScripCount = 0;
                                        string strName = "";

                                        // FOREX entries that contain a backslash are rewritten
                                        // before display. Entries without one are shown unchanged.
                                        if (arraySymbolInfo.Contains("FOREX"))
                                        {
                                            // arrItems now refers to the list stored in the
                                            // caller's Hashtable, because a reference cast does
                                            // not copy it. The Clear after the loop therefore
                                            // empties that list inside the caller's table, and a
                                            // second call with the same table finds no FOREX
                                            // items. The ArrayList created above is simply
                                            // replaced.
                                            arrItems = (ArrayList)arraySymbolInfo["FOREX"];
                                            for (nScripCount = 0; nScripCount < arrItems.Count; nScripCount++)
                                            {
                                                if (arrItems[nScripCount].ToString().Contains("\\"))
                                                {
                                                    string[] str = arrItems[nScripCount].ToString().Split('\\');
                                                    // Example: "FAB\CD" splits into "FAB" and "CD" and
                                                    // becomes "AB CD". TrimStart removes every leading
                                                    // 'F', so "FFAB\CD" also gives "AB CD". Only the
                                                    // first two parts are used, and anything after a
                                                    // second backslash is dropped.
                                                    strName = str[0].TrimStart('F') + " " + str[1];
                                                }
                                                else
                                                {
                                                    strName = arrItems[nScripCount].ToString();
                                                }

                                                m_ComboBoxSymbol.Items.Add(strName);

                                                // FOREX is processed before DOMESTIC FOREX within a
                                                // call, so a name that appears in both lists keeps
                                                // the "FOREX" tag, because the first category to
                                                // claim a name keeps it.
                                                if (!m_objFOREXHash.Contains(strName))
                                                {
                                                    m_objFOREXHash.Add(strName, "FOREX");
                                                }
                                            }
                                            arrItems.Clear();
                                        }


                                        // Domestic names are recorded as they are, with no
                                        // backslash rewriting. They are then appended in one
                                        // AddRange, and this list is not cleared afterwards.
                                        if (arraySymbolInfo.Contains("DOMESTIC FOREX"))
                                        {
                                            arrItems = (ArrayList)arraySymbolInfo["DOMESTIC FOREX"];
                                            for (nScripCount = 0; nScripCount < arrItems.Count; nScripCount++)
                                            {
                                                strName = arrItems[nScripCount].ToString();

                                                if (!m_objFOREXHash.Contains(strName))
                                                {
                                                    m_objFOREXHash.Add(strName, "DOMESTIC FOREX");
                                                }

                                            }
                                            m_ComboBoxSymbol.Items.AddRange(arrItems.ToArray());
                                        }
                                        break;
                                    }
                                // For currency derivatives, names are used unchanged and added to
                                // the combo one at a time. The FOREX list in the caller's table is
                                // cleared afterwards, but the domestic list is not.
                                case 2: //Currency Derivatives
                                    {

                                        Hashtable arraySymbolInfo = f_objSymbolInfo as Hashtable;
                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        ArrayList arrItems = new ArrayList();
                                        int nScripCount = 0;
                                        string strName = "";

                                        if (arraySymbolInfo.Contains("FOREX"))
                                        {
                                            arrItems = (ArrayList)arraySymbolInfo["FOREX"];
                                            for (nScripCount = 0; nScripCount < arrItems.Count; nScripCount++)
                                            {
                                                strName = arrItems[nScripCount].ToString();

                                                m_ComboBoxSymbol.Items.Add(strName);

                                                if (!m_objFOREXHash.Contains(strName))
                                                {
                                                    m_objFOREXHash.Add(strName, "FOREX");
                                                }
                                            }
                                            arrItems.Clear();
                                        }


                                        if (arraySymbolInfo.Contains("DOMESTIC FOREX"))
                                        {
                                            arrItems = (ArrayList)arraySymbolInfo["DOMESTIC FOREX"];
                                            for (nScripCount = 0; nScripCount < arrItems.Count; nScripCount++)
                                            {
                                                strName = arrItems[nScripCount].ToString();

                                                m_ComboBoxSymbol.Items.Add(strName);

                                                if (!m_objFOREXHash.Contains(strName))
                                                {
                                                    m_objFOREXHash.Add(strName, "DOMESTIC FOREX");
                                                }
                                            }
                                        }
                                        break;
                                    }
                                // The XE branch uses the same steps as currency derivatives: both
                                // categories shown unchanged, and only the FOREX list cleared.
                                case 3: //XE
                                    {

                                        Hashtable arraySymbolInfo = f_objSymbolInfo as Hashtable;
                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        ArrayList arrItems = new ArrayList();
                                        int nScripCount = 0;
                                        string strName = "";

                                        if (arraySymbolInfo.Contains("FOREX"))
                                        {
                                            arrItems = (ArrayList)arraySymbolInfo["FOREX"];
                                            for (nScripCount = 0; nScripCount < arrItems.Count; nScripCount++)
                                            {
                                                strName = arrItems[nScripCount].ToString();

                                                m_ComboBoxSymbol.Items.Add(strName);



                                                // A name that is already present, whether from this
                                                // call or a previous one, is not added again.
                                                if (!m_objFOREXHash.Contains(strName))
                                                {
                                                    m_objFOREXHash.Add(strName, "FOREX");
                                                }

                                            }
                                            arrItems.Clear();
                                        }


                                        if (arraySymbolInfo.Contains("DOMESTIC FOREX"))
                                        {
                                            arrItems = (ArrayList)arraySymbolInfo["DOMESTIC FOREX"];
                                            for (nScripCount = 0; nScripCount < arrItems.Count; nScripCount++)
                                            {
                                                strName = arrItems[nScripCount].ToString();

                                                m_ComboBoxSymbol.Items.Add(strName);


                                                if (!m_objFOREXHash.Contains(strName))
                                                {
                                                    m_objFOREXHash.Add(strName, "DOMESTIC FOREX");
                                                }

                                            }
                                        }
                                        break;
                                    }
                                // Currency exchange reads only the DOMESTIC FOREX list. It adds
                                // each name to the combo and the table, then clears that list in
                                // the caller's Hashtable.
                                case 6: //Currency Exchange
                                    {

                                        Hashtable arraySymbolInfo = f_objSymbolInfo as Hashtable;
                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        ArrayList arrItems = new ArrayList();
                                        int nScripCount = 0;
                                        string strName = "";


                                        if (arraySymbolInfo.Contains("DOMESTIC FOREX"))
                                        {
                                            arrItems = (ArrayList)arraySymbolInfo["DOMESTIC FOREX"];
                                            for (nScripCount = 0; nScripCount < arrItems.Count; nScripCount++)
                                            {
                                                strName = arrItems[nScripCount].ToString();

                                                m_ComboBoxSymbol.Items.Add(strName);


                                                if (!m_objFOREXHash.Contains(strName))
                                                {
                                                    m_objFOREXHash.Add(strName, "DOMESTIC FOREX");
                                                }

                                            }
                                            arrItems.Clear();
                                        }
                                        break;
                                    }
                                // General-feed names are tagged "FOREX" in m_objFOREXHash, not
                                // with their own key name, and are then appended to the combo in
                                // one AddRange.
                                case 4: //FXGENERAL
                                    {

                                        Hashtable arraySymbolInfo = f_objSymbolInfo as Hashtable;
                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        ArrayList arrItems = new ArrayList();
                                        int nScripCount = 0;
                                        string strName = "";

                                        if (arraySymbolInfo.Contains("GENERAL FEED"))
                                        {
                                            arrItems = (ArrayList)arraySymbolInfo["GENERAL FEED"];
                                            for (nScripCount = 0; nScripCount < arrItems.Count; nScripCount++)
                                            {
                                                strName = arrItems[nScripCount].ToString();

                                                if (!m_objFOREXHash.Contains(strName))
                                                {
                                                    m_objFOREXHash.Add(strName, "FOREX");
                                                }

                                            }
                                            m_ComboBoxSymbol.Items.AddRange(arrItems.ToArray());
                                        }
                                        break;
                                    }
                            }

                            break;
                        }
                    // Segment 7 has no instrument switch, so any positive instrument type appends
                    // the list as given.
                    case 7:
                        {
                            ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                            if (null == arraySymbolInfo)
                            {
                                return (0);
                            }

                            m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());

                            break;
                        }
                    case 34:
                        {
                            // Segment 34 handles equity, debt and commodity futures together.
                            // Index also adds the index and MB name lists, and currency
                            // derivatives only narrows the width.
                            switch (f_nInstrumentType)
                            {
                                // These three types share one branch that appends the symbols
                                // only, so the width stays at the default 200.
                                case 1: //Equity
                                case 2: //Debt
                                case 5: //Commodity Futures
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());

                                        break;
                                    }
                                case 3: //Index
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        // Symbols, then index names, then MB symbols, each name
                                        // list also recorded in its lookup table; same rules as
                                        // the segment 4 security branch.
                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_objArrayListMBSymbols.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }
                                        foreach (string strIndex in f_objArrayListMBSymbols)
                                        {
                                            m_objMBSymbolsHash.Add(strIndex, strIndex);
                                        }
                                        m_ComboBoxSymbol.Size = new Size(120, 15);
                                        break;
                                    }
                                case 4: //Currency Derivatives
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Size = new Size(120, 15);

                                        break;
                                    }
                            }
                            break;
                        }
                    case 35:  //For MCDEXHistory
                        {
                            // Segment 35 handles equity and debt with one append-only branch,
                            // leaving width and selection unchanged.
                            switch (f_nInstrumentType)
                            {
                                case 1: //Equity
                                case 2: //Debt
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());

                                        break;
                                    }

                            }
                            break;
                        }
                    case 24:
                        {


                            // Segment 24 removes duplicates. Each item's string form is added only
                            // if the combo does not already hold that string. Items from earlier
                            // calls count too, because the combo is not cleared first.
                            ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;
                            for (int nCnt = 0; nCnt < arraySymbolInfo.Count; nCnt++)
                            {
                                string str = arraySymbolInfo[nCnt].ToString();
                                if (!m_ComboBoxSymbol.Items.Contains(str))
                                {
                                    m_ComboBoxSymbol.Items.Add(str);
                                }
                            }
                            // Turning Sorted on reorders every item by its text. SelectedIndex 0
                            // then picks the first item in sorted order, not the first item of the
                            // input list.
                            m_ComboBoxSymbol.Sorted = true;
                            m_ComboBoxSymbol.SelectedIndex = 0;
                            break;
                        }
                    case 30:
                        {
                            switch (f_nInstrumentType)
                            {
                                // Segment 30 type 1 clears the combo, loads the list and selects
                                // the first symbol. No placeholder is added.
                                case 1:  //BSEBOND
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        break;
                                    }

                            }
                            break;
                        }
                    case 17:  //NSEIndicesHistory
                        {
                            switch (f_nInstrumentType)
                            {
                                // Segment 17 type 5 adds the placeholder before the symbols, so
                                // SelectedIndex 0 selects the placeholder, unlike the
                                // placeholder-last branches where it selects the first symbol.
                                case 5:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        break;
                                    }
                            }
                            break;
                        }
                    case 41:
                        {
                            // Segment 41 fills the instrument combo, not the symbol combo, and
                            // sets its width to 125.
                            ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                            if (null == arraySymbolInfo)
                            {
                                return (0);
                            }

                            m_ComboBoxInstrument.Items.Clear();
                            if (arraySymbolInfo.Count > 0)
                            {
                                // ArrayList.Sort reorders the caller's list in place, so the
                                // caller sees it sorted after this call. The placeholder is added
                                // before the sorted items and stays at position 0.
                                arraySymbolInfo.Sort();
                                m_ComboBoxInstrument.Items.Add(" -SELECT- ");
                                m_ComboBoxInstrument.Items.AddRange(arraySymbolInfo.ToArray());
                                m_ComboBoxInstrument.SelectedIndex = 0;
                            }
                            else
                            {
                                // An empty list still gets the placeholder, so index 0 exists and
                                // can be selected.
                                m_ComboBoxInstrument.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxInstrument.SelectedIndex = 0;
                            }
                            m_ComboBoxInstrument.Size = new Size(125, 15);
                            break;
                        }
                    case 26:
                        {
                            switch (f_nInstrumentType)
                            {
                                // Segment 26 handles bonds only. It widens the combo to 175 only
                                // when there are symbols, and otherwise leaves the width at 200.
                                case 2://bond
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }
                                        // The Count check keeps SelectedIndex 0 from being set
                                        // when nothing was added. Items are appended without
                                        // clearing, so index 0 may be an item left from an earlier
                                        // call.
                                        if (arraySymbolInfo.Count > 0)
                                        {
                                            m_ComboBoxSymbol.Size = new Size(175, 15);
                                            m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                            m_ComboBoxSymbol.SelectedIndex = 0;
                                        }

                                        break;
                                    }
                            }
                            break;
                        }
                    case 67:
                        {
                            switch (f_nInstrumentType)
                            {
                                case 1:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }
                                        // Segment 67 type 1 follows the same guarded pattern as
                                        // segment 26: width 175 and the first item selected, only
                                        // when the list is non-empty.
                                        if (arraySymbolInfo.Count > 0)
                                        {
                                            m_ComboBoxSymbol.Size = new Size(175, 15);
                                            m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                            m_ComboBoxSymbol.SelectedIndex = 0;
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case 42:
                        {
                            ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                            if (null == arraySymbolInfo)
                            {
                                return (0);
                            }
                            // Segment 42 has no instrument switch. It appends and selects the
                            // first item only when the list is non-empty, and leaves the width at
                            // 200.
                            if (arraySymbolInfo.Count > 0)
                            {
                                m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                m_ComboBoxSymbol.SelectedIndex = 0;
                            }
                            break;
                        }
                    case 45:
                        {
                            switch (f_nInstrumentType)
                            {
                                // Segment 45 type 1 appends the list with no clearing, selection
                                // or width change.
                                case 1:  //YES TERM Debt
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        break;
                                    }
                            }
                            break;
                        }
                    case 47:  //NSEIndicesHistory
                        {
                            // Segment 47 type 5 replaces the list and selects its first entry
                            // without a placeholder. Type 8 below adds a placeholder and turns on
                            // sorting.
                            switch (f_nInstrumentType)
                            {
                                case 5:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        break;
                                    }
                                case 8:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        // Sorting is switched on after the placeholder and symbols
                                        // are in. The placeholder is then ordered by its text like
                                        // any other item, so its position depends on the
                                        // comparison, not on having been added first. Sorted stays
                                        // on for the combo after this call.
                                        m_ComboBoxSymbol.Sorted = true;

                                        m_ComboBoxSymbol.SelectedIndex = 0;
                                        // The width is set again to the default already applied at
                                        // the start, so this branch ends at 200.
                                        m_ComboBoxSymbol.Size = new Size(200, 15);


                                        break;
                                    }
                            }
                            break;
                        }
                    case 46:  //ICEX-MCDEXHistory
                        {
                            // Segment 46 handles futures, options, spot and spread with the same
                            // steps: clear, symbols, placeholder last, then the "N/A" expiry
                            // entry. They differ only in width: futures keep 200, options 120,
                            // spot 220 by 21 and spread 210 by 21.
                            switch (f_nInstrumentType)
                            {
                                case 1: //Futures
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                                case 2: //Options
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;


                                        m_ComboBoxSymbol.Size = new Size(120, 15);

                                        break;
                                    }

                                case 3: // Spot
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        m_ComboBoxSymbol.Size = new Size(220, 21);

                                        break;
                                    }
                                case 4: // Spread
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        m_ComboBoxSymbol.Size = new Size(210, 21);

                                        break;
                                    }
                            }
                            break;
                        }
                    case 15://MCXSXEquityFO
                        {
                            // Segment 15 type 1 clears the list, appends symbols and the
                            // placeholder, selects the first symbol and narrows the width to 100.
                            // It leaves the expiry combo untouched.
                            switch (f_nInstrumentType)
                            {
                                case 1:  //Equity FO
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");
                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxSymbol.Size = new Size(100, 15);
                                        break;
                                    }
                            }
                            break;
                        }
                    case 48: // MCXSXHistory
                        {
                            // Segment 48 serves types 1 and 2 with one branch: symbols with the
                            // placeholder last, the first symbol selected, and the expiry reset to
                            // "N/A".
                            switch (f_nInstrumentType)
                            {
                                case 1: //Equity F&O
                                case 2: //Currency F&O
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                            }
                            break;
                        }
                    case 49: //MCXSXHistory
                        {
                            switch (f_nInstrumentType)
                            {
                                case 1: //Equity OPtions
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        // Segment 49 sets the width to 150 before filling. Both of
                                        // its types then follow the same clear, placeholder-last
                                        // and "N/A" expiry steps.
                                        m_ComboBoxSymbol.Size = new Size(150, 15);


                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                                case 2: //Currency Options
                                    {
                                            ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Size = new Size(150, 15);

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                            }
                            break;
                        }
                    case 50: //MCXSXHistory
                        {
                            // Segment 50 has four types, all with the same fill steps. Only type 4
                            // picks its width from the instrument combo; the others use 150.
                            switch (f_nInstrumentType)
                            {
                                case 1:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Size = new Size(150, 15);

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                                case 2:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }
                                        m_ComboBoxSymbol.Size = new Size(150, 15);
                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                        break;

                                    }
                                case 3:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }
                                        m_ComboBoxSymbol.Size = new Size(150, 15);

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                        break;

                                    }
                                case 4:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }
                                        // The instrument combo's text must equal "FUTURE" exactly,
                                        // including case, to get width 150. Any other text,
                                        // including an empty one, gives 235.
                                        if (m_ComboBoxInstrument.Text == "FUTURE")
                                        {
                                            m_ComboBoxSymbol.Size = new Size(150, 15);
                                        }
                                        else
                                        {
                                            m_ComboBoxSymbol.Size = new Size(235, 15);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                        break;

                                    }
                            }
                            break;
                        }
                    case 52:
                        {
                            // Segment 52 type 1, segment 54 type 1, both segment 10 types and
                            // segment 64 type 1 all use the same fill: clear, symbols, placeholder
                            // last, first symbol selected, and expiry reset to "N/A". Segment 54
                            // also sets width 150.
                            switch (f_nInstrumentType)
                            {
                                case 1: //Market Index
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                            }
                            break;
                        }
                    case 54://NCDEXHistory
                        {
                            switch (f_nInstrumentType)
                            {
                                case 1:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        // Width 150 is set before the list is cleared and
                                        // refilled.
                                        m_ComboBoxSymbol.Size = new Size(150, 15);


                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                            }
                            break;

                        }
                    case 10:  //BSEMFHistory
                        {
                            switch (f_nInstrumentType)
                            {
                                case 1: //BSEMF
                                    {
                                        // Type 1 and type 2 of segment 10 run identical steps on
                                        // the list they are given.
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();
                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                                case 2: //NSEMF
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();
                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                            }
                            break;
                        }
                    case 64:
                        {
                            switch (f_nInstrumentType)
                            {
                                case 1:  //ACE Symbols
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }

                            }
                            break;
                        }
                    case 55: // CSEHistory
                        {
                            switch (f_nInstrumentType)
                            {
                                case 1: //CSE Security
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }
                                        // Segment 55 clears the list, then appends symbols, index
                                        // names and finally the placeholder. SelectedIndex 0 picks
                                        // the first symbol, or the first index name when there are
                                        // no symbols. Index names are also recorded in
                                        // m_objIndexNamesHash.
                                        m_ComboBoxSymbol.Items.Clear();
                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }

                            }
                            break;

                        }

                    case 56:  // CSEHistory
                        {
                            switch (f_nInstrumentType)
                            {
                                case 1: //CSE Currency
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }
                                        // Segment 56 type 1 repeats the segment 55 steps on its
                                        // own list, including recording the index names.
                                        m_ComboBoxSymbol.Items.Clear();
                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.AddRange(f_ArrayListIndexNames.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }

                            }
                            break;

                        }

                    case 36://UIIndices

                        {
                            switch (f_nInstrumentType)
                            {
                                // Segment 36 type 1 uses the clear, placeholder-last and "N/A"
                                // expiry pattern, with the default width.
                                case 1:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;

                                        break;
                                    }
                            }
                            break;
                        }

                    case 38://Mutual Fund
                        {
                            switch (f_nInstrumentType)
                            {
                                // Segment 38 serves types 1 and 2 together. It appends without
                                // clearing and widens the combo to 280.
                                case 1: //Schemes
                                case 2: //Scheme Type
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;


                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }
                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Size = new Size(280, 15);

                                        break;
                                    }
                            }
                            break;
                        }

                    case 57: // DowJonesData
                        {
                            switch (f_nInstrumentType)
                            {
                                // Segment 57 type 1 uses the same clear, placeholder-last and
                                // "N/A" expiry steps as the history segments above.
                                case 1:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.Clear();

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        m_ComboBoxSymbol.Items.Add(" -SELECT- ");

                                        m_ComboBoxSymbol.SelectedIndex = 0;

                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                        break;
                                    }

                            }
                            break;
                        }

                    case 59: //LIFFEHistory
                        {
                            switch (f_nInstrumentType)
                            {
                                case 1:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }
                                        // Segment 59 records the index names in
                                        // m_objIndexNamesHash but does not add them to the combo,
                                        // so only the symbol list is shown. The width is set to
                                        // 120.
                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                        foreach (string strIndex in f_ArrayListIndexNames)
                                        {
                                            m_objIndexNamesHash.Add(strIndex, strIndex);
                                        }

                                        m_ComboBoxSymbol.Size = new Size(120, 15);

                                    }
                                    break;
                            }
                            break;
                        }

                    case 60: //SMX
                        {
                            switch (f_nInstrumentType)
                            {
                                // Segment 60 type 1 and segment 40 type 1 below both just append
                                // the list as given, keeping the default width.
                                case 1:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());

                                    }
                                    break;
                            }
                            break;
                        }
                    case 40:  //GBOT
                        {
                            switch (f_nInstrumentType)
                            {
                                case 1:
                                    {
                                        ArrayList arraySymbolInfo = f_objSymbolInfo as ArrayList;

                                        if (null == arraySymbolInfo)
                                        {
                                            return (0);
                                        }

                                        m_ComboBoxSymbol.Items.AddRange(arraySymbolInfo.ToArray());
                                    }
                                    break;
                            }
                            break;
                        }

                }

                // Only the first empty-string item is removed, because IndexOf returns a single
                // position. Items are compared with Equals, so " -SELECT- " and whitespace-only
                // names are not affected.
                if (m_ComboBoxSymbol.Items.Contains(""))
                {
                    m_ComboBoxSymbol.Items.RemoveAt(m_ComboBoxSymbol.Items.IndexOf(""));
                }

                // The DataView is rebuilt over the whole scrip table on every pass that reaches
                // this point, including branches that added no rows. Early returns and exceptions
                // skip this step and leave the previous view in place.
                m_dwQuickWatchScripInfo = new DataView(m_dtQuickWatchScripInfo);
            }
            catch (Exception exc)
            {
                // Only the exception message is logged, under the quick-watch file-name constant
                // and the method name. The exception is not rethrown, and items or rows added
                // before the failure stay in the combos, the arrays and the table.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "FillData()", exc.Message, 1);
            }
            return (0);
        }
        #endregion Public Methods
    }
}
