/*
 * Fills the field-selection list from a saved column layout in two passes. The first pass walks
 * the saved columns in their stored order. For each column it records the width under the column
 * id and notes which column carries the sort flag. Each recognised id is added as a checked item,
 * and external columns also keep their formula token under the item key. The second pass walks
 * every integer id from RD_EXCH up to RD_VOLUME5DAYSAVG and appends, without ticking it, each
 * field whose key the list does not yet hold. The item key string ties the two passes together,
 * and the method shares its results with the rest of the form through
 * m_ListViewControlSelectFields, m_objColumnWidthHash, m_nSortOnColumn and m_objFormulaHash.
 */
using System;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmSelectFields : Form, IGeneralUIWindow
    {
        #region Private Variables

        #endregion         

        #region Public Members


        #region AddItems
        /// <summary>
        /// Takes a column layout and turns it into list items plus three side tables. The saved
        /// columns that match a case come first, in saved order and checked, and every other known
        /// field in the loop range follows in ascending id order. A null layout leaves the list,
        /// the width table, the sort column and the formula map exactly as they were. The list is
        /// never cleared here, so items left by an earlier call stay, and the second pass treats
        /// their keys as already present.
        /// </summary>
        public void AddItems(CColumnInfo f_objColumnInfo)
        {
            // The local and the parameter refer to the same layout object; nothing below modifies
            // the layout itself, it only reads m_objColumnAttr and ColumnProperites.
            CColumnInfo l_objColumnInfo = f_objColumnInfo;
            // Reassigned from the stored name bytes at the top of every iteration before the
            // switch reads it, so no value carries over from one saved column to the next.
            String l_strDisplayName = "";
            // new int() yields zero; the value is overwritten from m_nColoumnId on each iteration
            // before it is used as a key or compared.
            int l_nColumnId = new int();

            // Everything, both passes included, sits inside this check. With a null layout no
            // default fields are appended either, so the list can stay empty if nothing else
            // filled it.
            if (l_objColumnInfo != null)
            {
                // The width table is rebuilt on every non-null call, so widths from an earlier
                // layout cannot survive into this one. It is keyed by the boxed int column id, not
                // by the item key string, so any reader must look widths up with the id.
                m_objColumnWidthHash = new System.Collections.Hashtable();
                // m_nNoOfSelectedColumns bounds the walk rather than the length of
                // m_objColumnAttr, so the count must not exceed that array's length. With a count
                // of zero the width table stays empty, the sort column is untouched and only the
                // second pass adds items, none of them ticked here.
                for (int i = 0; i < l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // RemoveTrailingNullChar turns the stored display-name bytes into the text
                    // used by the cases that show a stored name. It runs for every saved column,
                    // even for the many later cases that ignore the result and show a fixed
                    // literal instead.
                    l_strDisplayName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objColumnInfo.m_objColumnAttr[i].m_btDisplayName);
                    // This id selects both the switch case and the width-table key. An id that
                    // matches no case still gets its width recorded below but adds nothing to the
                    // list.
                    l_nColumnId = l_objColumnInfo.m_objColumnAttr[i].m_nColoumnId;
                    // Only the value 1 marks the sort column. If several saved columns carry it,
                    // the last one in stored order wins, because each match overwrites the field.
                    // If none carries it, m_nSortOnColumn keeps whatever value it held before the
                    // call.
                    if (l_objColumnInfo.m_objColumnAttr[i].m_nColumnSort == 1)
                    {
                        // Stores the column id, not the list position or the item key, so code
                        // that reads m_nSortOnColumn must compare against column ids.
                        m_nSortOnColumn = l_nColumnId;
                    }
                    // Runs before the switch, so widths are kept even for ids with no case.
                    // Hashtable.Add throws ArgumentException on a key already present, so a layout
                    // that repeats an id leaves the method at the repeat with the list only partly
                    // filled. Example: saved Symbol at width 80 and LTP at width 60 give two
                    // entries, the Symbol id mapped to 80 and the LTP id mapped to 60.
                    m_objColumnWidthHash.Add(l_nColumnId, l_objColumnInfo.m_objColumnAttr[i].m_nWidth);
                    // Each case adds an item under a fixed key and then fetches it by that same
                    // key to tick it, so the key is written twice and both copies must match. The
                    // second pass tests the same key with ContainsKey, so renaming a key in only
                    // one place would let the field appear twice.
                    switch (l_nColumnId)
                    {
                        // Shows the stored display name while the key stays "Exch.", so a column
                        // the user renamed is still recognised by the second pass.
                        case GlobalDefines.RD_EXCH:
                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Exch.");
                            m_ListViewControlSelectFields.Items["Exch."].Checked = true;
                            break;

                        // Same arrangement as the exchange case: shown text comes from storage,
                        // and "Inst." is the key the second pass checks.
                        case GlobalDefines.RD_INST:
                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Inst.");
                            m_ListViewControlSelectFields.Items["Inst."].Checked = true;
                            break;

                        // Stored name as text; "Descr." is the key, including its trailing dot,
                        // which must match the second-pass check exactly.
                        case GlobalDefines.RD_DESCRIPTION:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Descr.");
                            m_ListViewControlSelectFields.Items["Descr."].Checked = true;
                            break;

                        // The stored name is shown, so two layouts with different names for this
                        // column still share the "Symbol" key.
                        case GlobalDefines.RD_SYMBOL:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Symbol");
                            m_ListViewControlSelectFields.Items["Symbol"].Checked = true;
                            break;

                        // One of three time ids with distinct keys: this one uses "Time",
                        // RD_TIMESTAMP1 uses "Last Traded Time" and RD_TIMESTAMP uses "Date-Time",
                        // so each can be listed and ticked on its own.
                        case GlobalDefines.RD_TIME_HHMMSSTT: //Time

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Time");
                            m_ListViewControlSelectFields.Items["Time"].Checked = true;
                            break;

                        // The key contains a space; lookups by key use the whole string, so "Scrip
                        // Code" must be spelled the same in the second pass.
                        case GlobalDefines.RD_SCRIPCODE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Scrip Code");
                            m_ListViewControlSelectFields.Items["Scrip Code"].Checked = true;
                            break;

                        // Ticked under "Group" with the stored display name as visible text.
                        case GlobalDefines.RD_GROUP:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Group");
                            m_ListViewControlSelectFields.Items["Group"].Checked = true;
                            break;

                        // "Bid Qty" and the "Bid" key of the next case are separate keys, so
                        // ticking one by key never ticks the other.
                        case GlobalDefines.RD_ORDERQTY:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Bid Qty");
                            m_ListViewControlSelectFields.Items["Bid Qty"].Checked = true;
                            break;

                        // Keyed "Bid"; because lookup is by whole key, the earlier "Bid Qty" item
                        // is not what this Items lookup returns.
                        case GlobalDefines.RD_BIDPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Bid");
                            m_ListViewControlSelectFields.Items["Bid"].Checked = true;
                            break;

                        // Keyed "Ask"; paired with "Ask Qty" in the way "Bid" pairs with "Bid
                        // Qty".
                        case GlobalDefines.RD_ASKPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Ask");
                            m_ListViewControlSelectFields.Items["Ask"].Checked = true;
                            break;

                        // The id name says ORDQTY while the key is "Ask Qty"; the second pass uses
                        // the same key, which is what keeps the field from being listed twice.
                        case GlobalDefines.RD_ASKORDQTY:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Ask Qty");
                            m_ListViewControlSelectFields.Items["Ask Qty"].Checked = true;
                            break;

                        // The id RD_LATPRICE maps to key "LTP", a different string from the id
                        // name; the key is what the second pass and the Items lookup rely on.
                        case GlobalDefines.RD_LATPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "LTP");
                            m_ListViewControlSelectFields.Items["LTP"].Checked = true;
                            break;
                        // Key "LTY" for RD_LTPLTY, with the stored display name as shown text.
                        case GlobalDefines.RD_LTPLTY:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "LTY");
                            m_ListViewControlSelectFields.Items["LTY"].Checked = true;
                            break;

                        // RD_LTPVOLNETCHG maps to "NetChg", which is a different key from
                        // "NetChgOI" and "PrevNetChg" used later.
                        case GlobalDefines.RD_LTPVOLNETCHG:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "NetChg");
                            m_ListViewControlSelectFields.Items["NetChg"].Checked = true;
                            break;


                        // The key starts with a percent sign and is used verbatim; "%Chg",
                        // "%ChgOI" and "Prev%Chg" are three separate keys.
                        case GlobalDefines.RD_LTPPERCENTCHG:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "%Chg");
                            m_ListViewControlSelectFields.Items["%Chg"].Checked = true;
                            break;


                        // RD_TRADEDQTY is keyed "Volume", while RD_TRADEDQTYLTQ and
                        // RD_TRADEDQTY_TRADES use "LTQ" and "No of Trades".
                        case GlobalDefines.RD_TRADEDQTY:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Volume");
                            m_ListViewControlSelectFields.Items["Volume"].Checked = true;
                            break;

                        // Keyed "OI"; every later open-interest variant has its own longer key, so
                        // none of them collides with this one.
                        case GlobalDefines.RD_OPENINTRESTQTY:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "OI");
                            m_ListViewControlSelectFields.Items["OI"].Checked = true;
                            break;
                        // The first of eight option open-interest cases, all showing the stored
                        // name; their keys differ only in CE/PE and the "Second" prefix, so each
                        // must be copied exactly.
                        case GlobalDefines.RD_HIGHESTCEOI:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "HighestCE OI");
                            m_ListViewControlSelectFields.Items["HighestCE OI"].Checked = true;
                            break;
                        // Key "HighestCE Stk Price"; the stored display name is the visible text.
                        case GlobalDefines.RD_HIGHESTCESTKPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "HighestCE Stk Price");
                            m_ListViewControlSelectFields.Items["HighestCE Stk Price"].Checked = true;
                            break;
                        // The "Second" prefix gives a distinct key from "HighestCE OI", so both
                        // can be ticked together.
                        case GlobalDefines.RD_SECONDHIGHESTCEOI:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Second HighestCE OI");
                            m_ListViewControlSelectFields.Items["Second HighestCE OI"].Checked = true;
                            break;
                        // Key "Second HighestCE Stk Price", matched verbatim by the second pass.
                        case GlobalDefines.RD_SECONDHIGHESTCESTKPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Second HighestCE Stk Price");
                            m_ListViewControlSelectFields.Items["Second HighestCE Stk Price"].Checked = true;
                            break;
                        // PE counterpart of the CE case, keyed "HighestPE OI".
                        case GlobalDefines.RD_HIGHESTPEOI:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "HighestPE OI");
                            m_ListViewControlSelectFields.Items["HighestPE OI"].Checked = true;
                            break;
                        // Keyed "HighestPE Stk Price", with the stored display name shown.
                        case GlobalDefines.RD_HIGHESTPESTKPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "HighestPE Stk Price");
                            m_ListViewControlSelectFields.Items["HighestPE Stk Price"].Checked = true;
                            break;
                        // Keyed "Second HighestPE OI"; it differs from the CE version in only one
                        // letter, so both copies of the key must be checked when editing.
                        case GlobalDefines.RD_SECONDHIGHESTPEOI:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Second HighestPE OI");
                            m_ListViewControlSelectFields.Items["Second HighestPE OI"].Checked = true;
                            break;
                        // Last of the option open-interest group, keyed "Second HighestPE Stk
                        // Price".
                        case GlobalDefines.RD_SECONDHIGHESTPESTKPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Second HighestPE Stk Price");
                            m_ListViewControlSelectFields.Items["Second HighestPE Stk Price"].Checked = true;
                            break;

                        // The four price cases that follow show the stored name and use the keys
                        // "Open", "High", "Low" and "Close".
                        case GlobalDefines.RD_OPENPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Open");
                            m_ListViewControlSelectFields.Items["Open"].Checked = true;
                            break;

                        // Keyed "High"; separate from "52WkHigh", "WkHigh" and "Mth.High" that
                        // appear later.
                        case GlobalDefines.RD_HIGHPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "High");
                            m_ListViewControlSelectFields.Items["High"].Checked = true;
                            break;

                        // Keyed "Low"; the later low variants all carry a prefix and so never
                        // match this key.
                        case GlobalDefines.RD_LOWPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Low");
                            m_ListViewControlSelectFields.Items["Low"].Checked = true;
                            break;

                        // Keyed "Close"; "Prev.WkClose", "Prev.Mth.Close" and "PrevToPrevClose"
                        // are other fields with their own keys.
                        case GlobalDefines.RD_CLOSEPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Close");
                            m_ListViewControlSelectFields.Items["Close"].Checked = true;
                            break;

                        // RD_MATURITYDATE is keyed "Expiry", while RD_MATURITYDATE1 later uses
                        // "Maturity Date", so the two ids never share an item.
                        case GlobalDefines.RD_MATURITYDATE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Expiry");
                            m_ListViewControlSelectFields.Items["Expiry"].Checked = true;
                            break;

                        // Keyed "Stk Price"; a distinct key from the four Highest Stk Price
                        // variants above.
                        case GlobalDefines.RD_STRIKEPRICE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Stk Price");
                            m_ListViewControlSelectFields.Items["Stk Price"].Checked = true;
                            break;

                        // The key "Opt. Type" holds a dot and a space, and both must be reproduced
                        // exactly in the second pass.
                        case GlobalDefines.RD_OPTIONTYPE:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Opt. Type");
                            m_ListViewControlSelectFields.Items["Opt. Type"].Checked = true;
                            break;

                        // Keyed "Last Traded Time", distinct from the plain "Time" key of
                        // RD_TIME_HHMMSSTT.
                        case GlobalDefines.RD_TIMESTAMP1: //Last Traded Time

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Last Traded Time");
                            m_ListViewControlSelectFields.Items["Last Traded Time"].Checked = true;
                            break;

                        // Keyed "PQU", with the stored display name as text.
                        case GlobalDefines.RD_QUOTATIONUNIT: //PQU

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "PQU");
                            m_ListViewControlSelectFields.Items["PQU"].Checked = true;
                            break;

                        // RD_INSTDESC is keyed "Inst. Name", which differs from the "Inst." key of
                        // RD_INST.
                        case GlobalDefines.RD_INSTDESC:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Inst. Name");
                            m_ListViewControlSelectFields.Items["Inst. Name"].Checked = true;
                            break;

                        // The id spells Week in mixed case while the key is "52WkHigh"; the later
                        // RD_52WEEK_HIGH_DATE is a separate field keyed "52WkHigh Date".
                        case GlobalDefines.RD_52WeekHigh:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "52WkHigh");
                            m_ListViewControlSelectFields.Items["52WkHigh"].Checked = true;
                            break;

                        // Keyed "52WkLow"; companion of the high case above.
                        case GlobalDefines.RD_52WeekLow:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "52WkLow");
                            m_ListViewControlSelectFields.Items["52WkLow"].Checked = true;
                            break;

                        // Keyed "Prev.OI" with a dot, unlike "PrevToPrevOI" and "PrevNetChgOI"
                        // further down.
                        case GlobalDefines.RD_PREVOPENINTEREST:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Prev.OI");
                            m_ListViewControlSelectFields.Items["Prev.OI"].Checked = true;
                            break;

                        // Keyed "NetChgOI", the open-interest counterpart of "NetChg".
                        case GlobalDefines.RD_NETCHGOI:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "NetChgOI");
                            m_ListViewControlSelectFields.Items["NetChgOI"].Checked = true;
                            break;

                        // Keyed "%ChgOI"; starts with a percent sign like "%Chg".
                        case GlobalDefines.RD_PERCENTCHGOI:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "%ChgOI");
                            m_ListViewControlSelectFields.Items["%ChgOI"].Checked = true;
                            break;

                        // RD_TIMESTAMP is keyed "Date-Time", the third of the three separate time
                        // keys.
                        case GlobalDefines.RD_TIMESTAMP:
                            
                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Date-Time");
                            m_ListViewControlSelectFields.Items["Date-Time"].Checked = true;
                            break;

                        // First of ten external columns. Besides ticking the item, an external
                        // column also hands its formula token to m_objFormulaHash under the same
                        // "Col1" key that names the list item.
                        case GlobalDefines.RD_EXTERNALCOLUMN1:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Col1");
                            m_ListViewControlSelectFields.Items["Col1"].Checked = true;
                            // Only a non-null token is stored, so the formula map has no entry for
                            // an external column saved without one, and readers must allow the key
                            // to be absent.
                            if (l_objColumnInfo.m_objColumnAttr[i].m_objToken != null)
                            {
                                // Unlike the width table, m_objFormulaHash is not reset in this
                                // method, so entries from an earlier call stay. The formula is
                                // keyed by the item key string, not by the column id.
                                m_objFormulaHash.Add("Col1", l_objColumnInfo.m_objColumnAttr[i].m_objToken);
                            }
                            break;

                        // Same pattern as Col1: ticked with the stored display name, and the
                        // token, when present, is kept under "Col2".
                        case GlobalDefines.RD_EXTERNALCOLUMN2:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Col2");
                            m_ListViewControlSelectFields.Items["Col2"].Checked = true;
                            // A missing token leaves no formula entry for "Col2"; the item is
                            // still added and ticked.
                            if (l_objColumnInfo.m_objColumnAttr[i].m_objToken != null)
                            {
                                m_objFormulaHash.Add("Col2", l_objColumnInfo.m_objColumnAttr[i].m_objToken);
                            }
                            break;

                        // External column three; the list key and the formula key are both "Col3"
                        // and must stay identical.
                        case GlobalDefines.RD_EXTERNALCOLUMN3:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Col3");
                            m_ListViewControlSelectFields.Items["Col3"].Checked = true;
                            if (l_objColumnInfo.m_objColumnAttr[i].m_objToken != null)
                            {
                                m_objFormulaHash.Add("Col3", l_objColumnInfo.m_objColumnAttr[i].m_objToken);
                            }
                            break;

                        // External column four, following the same add, tick and token steps.
                        case GlobalDefines.RD_EXTERNALCOLUMN4:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Col4");
                            m_ListViewControlSelectFields.Items["Col4"].Checked = true;
                            if (l_objColumnInfo.m_objColumnAttr[i].m_objToken != null)
                            {
                                m_objFormulaHash.Add("Col4", l_objColumnInfo.m_objColumnAttr[i].m_objToken);
                            }
                            break;

                        // External column five; its formula is stored under "Col5" only when the
                        // saved attribute carries a token.
                        case GlobalDefines.RD_EXTERNALCOLUMN5:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Col5");
                            m_ListViewControlSelectFields.Items["Col5"].Checked = true;
                            if (l_objColumnInfo.m_objColumnAttr[i].m_objToken != null)
                            {
                                m_objFormulaHash.Add("Col5", l_objColumnInfo.m_objColumnAttr[i].m_objToken);
                            }
                            break;
                        // External column six, keyed "Col6" in the list and in the formula map.
                        case GlobalDefines.RD_EXTERNALCOLUMN6:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Col6");
                            m_ListViewControlSelectFields.Items["Col6"].Checked = true;
                            if (l_objColumnInfo.m_objColumnAttr[i].m_objToken != null)
                            {
                                m_objFormulaHash.Add("Col6", l_objColumnInfo.m_objColumnAttr[i].m_objToken);
                            }
                            break;
                        // External column seven, handled exactly like the others.
                        case GlobalDefines.RD_EXTERNALCOLUMN7:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Col7");
                            m_ListViewControlSelectFields.Items["Col7"].Checked = true;
                            if (l_objColumnInfo.m_objColumnAttr[i].m_objToken != null)
                            {
                                m_objFormulaHash.Add("Col7", l_objColumnInfo.m_objColumnAttr[i].m_objToken);
                            }
                            break;
                        // External column eight; the key "Col8" is reused in the second pass to
                        // avoid a second copy.
                        case GlobalDefines.RD_EXTERNALCOLUMN8:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Col8");
                            m_ListViewControlSelectFields.Items["Col8"].Checked = true;
                            if (l_objColumnInfo.m_objColumnAttr[i].m_objToken != null)
                            {
                                m_objFormulaHash.Add("Col8", l_objColumnInfo.m_objColumnAttr[i].m_objToken);
                            }
                            break;
                        // External column nine, keyed "Col9".
                        case GlobalDefines.RD_EXTERNALCOLUMN9:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Col9");
                            m_ListViewControlSelectFields.Items["Col9"].Checked = true;
                            if (l_objColumnInfo.m_objColumnAttr[i].m_objToken != null)
                            {
                                m_objFormulaHash.Add("Col9", l_objColumnInfo.m_objColumnAttr[i].m_objToken);
                            }
                            break;
                        // Last external column. "Col10" begins with "Col1", but lookups compare
                        // whole keys, so it stays a separate field.
                        case GlobalDefines.RD_EXTERNALCOLUMN10:

                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Col10");
                            m_ListViewControlSelectFields.Items["Col10"].Checked = true;
                            // As with the other external columns, a column saved without a token
                            // ends up listed but with no formula.
                            if (l_objColumnInfo.m_objColumnAttr[i].m_objToken != null)
                            {
                                m_objFormulaHash.Add("Col10", l_objColumnInfo.m_objColumnAttr[i].m_objToken);
                            }
                            break;
                        //Break Separator 

                        case GlobalDefines.RD_SEPARATORCOLUMN1:

                            // Separator columns ignore the stored display name and show their
                            // fixed key as text, so the five separators remain distinguishable in
                            // the list whatever name was saved.
                            m_ListViewControlSelectFields.AddItem("SeparatorCol1", "SeparatorCol1");
                            m_ListViewControlSelectFields.Items["SeparatorCol1"].Checked = true;
                            break;

                        // Second separator, keyed and shown as "SeparatorCol2".
                        case GlobalDefines.RD_SEPARATORCOLUMN2:

                            m_ListViewControlSelectFields.AddItem("SeparatorCol2", "SeparatorCol2");
                            m_ListViewControlSelectFields.Items["SeparatorCol2"].Checked = true;
                            break;

                        // Third separator; text and key are both the literal.
                        case GlobalDefines.RD_SEPARATORCOLUMN3:

                            m_ListViewControlSelectFields.AddItem("SeparatorCol3", "SeparatorCol3");
                            m_ListViewControlSelectFields.Items["SeparatorCol3"].Checked = true;
                            break;

                        // Fourth separator, same treatment as the others.
                        case GlobalDefines.RD_SEPARATORCOLUMN4:

                            m_ListViewControlSelectFields.AddItem("SeparatorCol4", "SeparatorCol4");
                            m_ListViewControlSelectFields.Items["SeparatorCol4"].Checked = true;
                            break;

                        // Fifth and last separator case.
                        case GlobalDefines.RD_SEPARATORCOLUMN5:

                            m_ListViewControlSelectFields.AddItem("SeparatorCol5", "SeparatorCol5");
                            m_ListViewControlSelectFields.Items["SeparatorCol5"].Checked = true;
                            break;

                        // From here on, nearly every case shows a fixed literal equal to its key
                        // instead of the stored display name, so a renamed saved column is
                        // displayed under its fixed key.
                        case GlobalDefines.RD_COUPONRATE:

                            m_ListViewControlSelectFields.AddItem("Coupon Rate", "Coupon Rate");
                            m_ListViewControlSelectFields.Items["Coupon Rate"].Checked = true;
                            break;

                        // RD_MATURITYDATE1 uses "Maturity Date", distinct from the "Expiry" key of
                        // RD_MATURITYDATE.
                        case GlobalDefines.RD_MATURITYDATE1:

                            m_ListViewControlSelectFields.AddItem("Maturity Date", "Maturity Date");
                            m_ListViewControlSelectFields.Items["Maturity Date"].Checked = true;
                            break;
                        // Keyed "Source"; "SSource" in the next case is a different key.
                        case GlobalDefines.RD_SOURCE:

                            m_ListViewControlSelectFields.AddItem("Source", "Source");
                            m_ListViewControlSelectFields.Items["Source"].Checked = true;
                            break;
                        // Keyed "SSource"; the second pass checks this same spelling.
                        case GlobalDefines.RD_SSOURCE:

                            m_ListViewControlSelectFields.AddItem("SSource", "SSource");
                            m_ListViewControlSelectFields.Items["SSource"].Checked = true;
                            break;
                        // Keyed "SSymbol", separate from the "Symbol" key used near the top.
                        case GlobalDefines.RD_SSYMBOL:

                            m_ListViewControlSelectFields.AddItem("SSymbol", "SSymbol");
                            m_ListViewControlSelectFields.Items["SSymbol"].Checked = true;
                            break;
                        // Keyed "Yield Ask"; the later "Mid Yield" and "GS Base Yield" are other
                        // fields.
                        case GlobalDefines.RD_YTM_ASK:

                            m_ListViewControlSelectFields.AddItem("Yield Ask", "Yield Ask");
                            m_ListViewControlSelectFields.Items["Yield Ask"].Checked = true;
                            break;
                        // Keyed "Yield Bid", shown with the literal text.
                        case GlobalDefines.RD_YTM_BID:

                            m_ListViewControlSelectFields.AddItem("Yield Bid", "Yield Bid");
                            m_ListViewControlSelectFields.Items["Yield Bid"].Checked = true;
                            break;
                        // RD_AVGTRADED is keyed "ATP"; "Prev ATP", "Last30MinsATP" and
                        // "Last1HrATP" are separate keys.
                        case GlobalDefines.RD_AVGTRADED:

                            m_ListViewControlSelectFields.AddItem("ATP", "ATP");
                            m_ListViewControlSelectFields.Items["ATP"].Checked = true;
                            break;
                        // The key includes the unit in parentheses, "Value(Mln)", and must be
                        // reproduced exactly.
                        case GlobalDefines.RD_VALUE:

                            m_ListViewControlSelectFields.AddItem("Value(Mln)", "Value(Mln)");
                            m_ListViewControlSelectFields.Items["Value(Mln)"].Checked = true;
                            break;
                        // RD_TRADEDQTYLTQ is keyed "LTQ", separate from the "Volume" key of
                        // RD_TRADEDQTY.
                        case GlobalDefines.RD_TRADEDQTYLTQ:

                            m_ListViewControlSelectFields.AddItem("LTQ", "LTQ");
                            m_ListViewControlSelectFields.Items["LTQ"].Checked = true;
                            break;
                        // Keyed "Prev Open" with a space, unlike the dotted "Prev.WkClose" style
                        // used further down.
                        case GlobalDefines.RD_PREVOPEN:

                            m_ListViewControlSelectFields.AddItem("Prev Open", "Prev Open");
                            m_ListViewControlSelectFields.Items["Prev Open"].Checked = true;
                            break;
                        // Keyed "Prev High".
                        case GlobalDefines.RD_PREVHIGH:

                            m_ListViewControlSelectFields.AddItem("Prev High", "Prev High");
                            m_ListViewControlSelectFields.Items["Prev High"].Checked = true;
                            break;
                        // Keyed "Prev Low".
                        case GlobalDefines.RD_PREVLOW:

                            m_ListViewControlSelectFields.AddItem("Prev Low", "Prev Low");
                            m_ListViewControlSelectFields.Items["Prev Low"].Checked = true;
                            break;
                        // RD_LAST_REC_BETA is keyed "Prev Beta", a string unrelated to the id
                        // name, so search by key when tracing this field.
                        case GlobalDefines.RD_LAST_REC_BETA:
                            m_ListViewControlSelectFields.AddItem("Prev Beta", "Prev Beta");
                            m_ListViewControlSelectFields.Items["Prev Beta"].Checked = true;
                            break;

                        // Keyed "Prev Deliverable Qty", shown as the literal.
                        case GlobalDefines.RD_PREV_DELIVERABLE_QTY:
                            m_ListViewControlSelectFields.AddItem("Prev Deliverable Qty", "Prev Deliverable Qty");
                            m_ListViewControlSelectFields.Items["Prev Deliverable Qty"].Checked = true;
                            break;
                        // RD_PREVVOLUME is keyed "Prev Vol".
                        case GlobalDefines.RD_PREVVOLUME:

                            m_ListViewControlSelectFields.AddItem("Prev Vol", "Prev Vol");
                            m_ListViewControlSelectFields.Items["Prev Vol"].Checked = true;
                            break;
                        // The key "Face Val(Rs.)" contains parentheses and a dot, all part of the
                        // lookup string.
                        case GlobalDefines.RD_FACE_VALUE:

                            m_ListViewControlSelectFields.AddItem("Face Val(Rs.)", "Face Val(Rs.)");
                            m_ListViewControlSelectFields.Items["Face Val(Rs.)"].Checked = true;
                            break;
                        // Keyed "Issue Date".
                        case GlobalDefines.RD_ISSUE_DATE:

                            m_ListViewControlSelectFields.AddItem("Issue Date", "Issue Date");
                            m_ListViewControlSelectFields.Items["Issue Date"].Checked = true;
                            break;
                        // Keyed "Last IP Date"; paired with "Next IP Date" below.
                        case GlobalDefines.RD_LAST_IP_DATE:

                            m_ListViewControlSelectFields.AddItem("Last IP Date", "Last IP Date");
                            m_ListViewControlSelectFields.Items["Last IP Date"].Checked = true;
                            break;
                        // Keyed "Next IP Date".
                        case GlobalDefines.RD_NEXT_IP_DATE:

                            m_ListViewControlSelectFields.AddItem("Next IP Date", "Next IP Date");
                            m_ListViewControlSelectFields.Items["Next IP Date"].Checked = true;
                            break;
                        // Keyed "ISIN".
                        case GlobalDefines.RD_ISIN:

                            m_ListViewControlSelectFields.AddItem("ISIN", "ISIN");
                            m_ListViewControlSelectFields.Items["ISIN"].Checked = true;
                            break;
                        // RD_RATING is keyed with the plural "Ratings".
                        case GlobalDefines.RD_RATING:

                            m_ListViewControlSelectFields.AddItem("Ratings", "Ratings");
                            m_ListViewControlSelectFields.Items["Ratings"].Checked = true;
                            break;
                        // RD_COUPON_FREQUENCY is keyed "FREQ." with a trailing dot.
                        case GlobalDefines.RD_COUPON_FREQUENCY:

                            m_ListViewControlSelectFields.AddItem("FREQ.", "FREQ.");
                            m_ListViewControlSelectFields.Items["FREQ."].Checked = true;
                            break;
                        // RD_CALC_VWAP is keyed "Weighted Close", which does not echo the id name.
                        case GlobalDefines.RD_CALC_VWAP:
                            m_ListViewControlSelectFields.AddItem("Weighted Close", "Weighted Close");
                            m_ListViewControlSelectFields.Items["Weighted Close"].Checked = true;
                            break;
                        // Keyed "Typical Price".
                        case GlobalDefines.RD_CALC_TYP_PRICE:
                            m_ListViewControlSelectFields.AddItem("Typical Price", "Typical Price");
                            m_ListViewControlSelectFields.Items["Typical Price"].Checked = true;
                            break;
                        // Keyed "Median Price".
                        case GlobalDefines.RD_CALC_MEDIAN_PRICE:
                            m_ListViewControlSelectFields.AddItem("Median Price", "Median Price");
                            m_ListViewControlSelectFields.Items["Median Price"].Checked = true;
                            break;
                        // RD_CALC_PE_TTM is keyed "EPS TTM", not a PE string, and the second pass
                        // uses the same key.
                        case GlobalDefines.RD_CALC_PE_TTM:
                            m_ListViewControlSelectFields.AddItem("EPS TTM", "EPS TTM");
                            m_ListViewControlSelectFields.Items["EPS TTM"].Checked = true;
                            break;
                        // Keyed "NetSales TTM(Crs)".
                        case GlobalDefines.RD_CALC_NS_TTM:
                            m_ListViewControlSelectFields.AddItem("NetSales TTM(Crs)", "NetSales TTM(Crs)");
                            m_ListViewControlSelectFields.Items["NetSales TTM(Crs)"].Checked = true;
                            break;
                        // Keyed "No of Shares".
                        case GlobalDefines.RD_NO_OF_SHARES:
                            m_ListViewControlSelectFields.AddItem("No of Shares", "No of Shares");
                            m_ListViewControlSelectFields.Items["No of Shares"].Checked = true;
                            break;
                        // RD_ACTUAL_BVPS is keyed "Book Val".
                        case GlobalDefines.RD_ACTUAL_BVPS:
                            m_ListViewControlSelectFields.AddItem("Book Val", "Book Val");
                            m_ListViewControlSelectFields.Items["Book Val"].Checked = true;
                            break;
                        // Keyed "52WkHigh Date", distinct from the "52WkHigh" price key.
                        case GlobalDefines.RD_52WEEK_HIGH_DATE:
                            m_ListViewControlSelectFields.AddItem("52WkHigh Date", "52WkHigh Date");
                            m_ListViewControlSelectFields.Items["52WkHigh Date"].Checked = true;
                            break;
                        // Keyed "52WkLow Date".
                        case GlobalDefines.RD_52WEEK_LOW_DATE:
                            m_ListViewControlSelectFields.AddItem("52WkLow Date", "52WkLow Date");
                            m_ListViewControlSelectFields.Items["52WkLow Date"].Checked = true;
                            break;
                        // The key "P/E Ratio" contains a slash and is used verbatim.
                        case GlobalDefines.RD_CALC_PE_RATIO:
                            m_ListViewControlSelectFields.AddItem("P/E Ratio", "P/E Ratio");
                            m_ListViewControlSelectFields.Items["P/E Ratio"].Checked = true;
                            break;
                        // Keyed "P/S Ratio".
                        case GlobalDefines.RD_CALC_P_TO_S_RATIO:
                            m_ListViewControlSelectFields.AddItem("P/S Ratio", "P/S Ratio");
                            m_ListViewControlSelectFields.Items["P/S Ratio"].Checked = true;
                            break;
                        // Keyed "P/B Ratio".
                        case GlobalDefines.RD_CALC_P_TO_B_RATIO:
                            m_ListViewControlSelectFields.AddItem("P/B Ratio", "P/B Ratio");
                            m_ListViewControlSelectFields.Items["P/B Ratio"].Checked = true;
                            break;
                        // Keyed "M.Cap(Mln)".
                        case GlobalDefines.RD_MARKET_CAP:
                            m_ListViewControlSelectFields.AddItem("M.Cap(Mln)", "M.Cap(Mln)");
                            m_ListViewControlSelectFields.Items["M.Cap(Mln)"].Checked = true;
                            break;
                        // RD_CF_News is keyed "News Indicator".
                        case GlobalDefines.RD_CF_News:
                            m_ListViewControlSelectFields.AddItem("News Indicator", "News Indicator");
                            m_ListViewControlSelectFields.Items["News Indicator"].Checked = true;
                            break;
                        // Keyed "Tenor".
                        case GlobalDefines.RD_TENOR:
                            m_ListViewControlSelectFields.AddItem("Tenor", "Tenor");
                            m_ListViewControlSelectFields.Items["Tenor"].Checked = true;
                            break;
                        // RD_YTM_MID is keyed "Mid Yield".
                        case GlobalDefines.RD_YTM_MID:
                            m_ListViewControlSelectFields.AddItem("Mid Yield", "Mid Yield");
                            m_ListViewControlSelectFields.Items["Mid Yield"].Checked = true;
                            break;
                        // Keyed "Mid Price".
                        case GlobalDefines.RD_MID_PRICE:
                            m_ListViewControlSelectFields.AddItem("Mid Price", "Mid Price");
                            m_ListViewControlSelectFields.Items["Mid Price"].Checked = true;
                            break;
                        // Keyed "Settlement Date".
                        case GlobalDefines.RD_SET_DATE:
                            m_ListViewControlSelectFields.AddItem("Settlement Date", "Settlement Date");
                            m_ListViewControlSelectFields.Items["Settlement Date"].Checked = true;
                            break;
                        // Keyed "Settlement Price"; the next case is a separate field with a "Prev
                        // " prefix.
                        case GlobalDefines.RD_SET_PRICE:
                            m_ListViewControlSelectFields.AddItem("Settlement Price", "Settlement Price");
                            m_ListViewControlSelectFields.Items["Settlement Price"].Checked = true;
                            break;
                        // Unlike its neighbours, this case shows the stored display name as text,
                        // while the second pass adds it with the key as text.
                        case GlobalDefines.RD_PREV_SET_PRICE:
                            m_ListViewControlSelectFields.AddItem(l_strDisplayName, "Prev Settlement Price");
                            m_ListViewControlSelectFields.Items["Prev Settlement Price"].Checked = true;
                            break;
                        // Keyed "Product Month".
                        case GlobalDefines.RD_PRODUCT_MONTH:
                            m_ListViewControlSelectFields.AddItem("Product Month", "Product Month");
                            m_ListViewControlSelectFields.Items["Product Month"].Checked = true;
                            break;
                        // RD_MARKETPRICERATE is keyed "Market Lot", a key that does not follow the
                        // id name.
                        case GlobalDefines.RD_MARKETPRICERATE:
                            m_ListViewControlSelectFields.AddItem("Market Lot", "Market Lot");
                            m_ListViewControlSelectFields.Items["Market Lot"].Checked = true;
                            break;
                        // Keyed "WAP".
                        case GlobalDefines.RD_WAP:
                            m_ListViewControlSelectFields.AddItem("WAP", "WAP");
                            m_ListViewControlSelectFields.Items["WAP"].Checked = true;
                            break;
                        // Keyed "WAY".
                        case GlobalDefines.RD_WAY:
                            m_ListViewControlSelectFields.AddItem("WAY", "WAY");
                            m_ListViewControlSelectFields.Items["WAY"].Checked = true;
                            break;
                        // RD_SPREADOVERGSEC is keyed "Spd Over GS".
                        case GlobalDefines.RD_SPREADOVERGSEC:
                            m_ListViewControlSelectFields.AddItem("Spd Over GS", "Spd Over GS");
                            m_ListViewControlSelectFields.Items["Spd Over GS"].Checked = true;
                            break;
                        // Keyed "GS Base Yield".
                        case GlobalDefines.RD_GSECBASEYIELD:
                            m_ListViewControlSelectFields.AddItem("GS Base Yield", "GS Base Yield");
                            m_ListViewControlSelectFields.Items["GS Base Yield"].Checked = true;
                            break;
                        // RD_COUNTRYCODE is keyed "Country".
                        case GlobalDefines.RD_COUNTRYCODE:
                            m_ListViewControlSelectFields.AddItem("Country", "Country");
                            m_ListViewControlSelectFields.Items["Country"].Checked = true;
                            break;
                        // Keyed "Forecast".
                        case GlobalDefines.RD_FORECAST:
                            m_ListViewControlSelectFields.AddItem("Forecast", "Forecast");
                            m_ListViewControlSelectFields.Items["Forecast"].Checked = true;
                            break;
                        // RD_EVENTTIMESTAMP is keyed "Event Time", separate from the three other
                        // time keys.
                        case GlobalDefines.RD_EVENTTIMESTAMP:
                            m_ListViewControlSelectFields.AddItem("Event Time", "Event Time");
                            m_ListViewControlSelectFields.Items["Event Time"].Checked = true;
                            break;
                        // RD_EFFDATE is keyed "Effective Date".
                        case GlobalDefines.RD_EFFDATE:
                            m_ListViewControlSelectFields.AddItem("Effective Date", "Effective Date");
                            m_ListViewControlSelectFields.Items["Effective Date"].Checked = true;
                            break;
                        // Keyed "Company"; RD_COMPANYINDUSTRY below uses "Sector".
                        case GlobalDefines.RD_COMPANY:
                            m_ListViewControlSelectFields.AddItem("Company", "Company");
                            m_ListViewControlSelectFields.Items["Company"].Checked = true;
                            break;
                        // "No of Trades" reaches the list only through this case: the second pass
                        // has an empty case for this id, so the field is listed only when the
                        // saved layout contains it.
                        case GlobalDefines.RD_TRADEDQTY_TRADES:
                            m_ListViewControlSelectFields.AddItem("No of Trades", "No of Trades");
                            m_ListViewControlSelectFields.Items["No of Trades"].Checked = true;
                            break;
                        // RD_EX_HEADLINE is keyed "HeadLine" with a capital L.
                        case GlobalDefines.RD_EX_HEADLINE:
                            m_ListViewControlSelectFields.AddItem("HeadLine", "HeadLine");
                            m_ListViewControlSelectFields.Items["HeadLine"].Checked = true;
                            break;
                        // Keyed "Prev ATP".
                        case GlobalDefines.RD_PREVATP:
                            m_ListViewControlSelectFields.AddItem("Prev ATP", "Prev ATP");
                            m_ListViewControlSelectFields.Items["Prev ATP"].Checked = true;
                            break;
                        // Keyed "Prev Value(Mln)".
                        case GlobalDefines.RD_PREVTRADEVALUE:
                            m_ListViewControlSelectFields.AddItem("Prev Value(Mln)", "Prev Value(Mln)");
                            m_ListViewControlSelectFields.Items["Prev Value(Mln)"].Checked = true;
                            break;
                        // Keyed "PrevToPrevOI" with no spaces.
                        case GlobalDefines.RD_PREVTOPREVOI:
                            m_ListViewControlSelectFields.AddItem("PrevToPrevOI", "PrevToPrevOI");
                            m_ListViewControlSelectFields.Items["PrevToPrevOI"].Checked = true;
                            break;
                        // Keyed "PrevNetChgOI".
                        case GlobalDefines.RD_PREVNETCHGOI:
                            m_ListViewControlSelectFields.AddItem("PrevNetChgOI", "PrevNetChgOI");
                            m_ListViewControlSelectFields.Items["PrevNetChgOI"].Checked = true;
                            break;
                        // Keyed "Prev%ChgOI".
                        case GlobalDefines.RD_PREVPERCENTCHGOI:
                            m_ListViewControlSelectFields.AddItem("Prev%ChgOI", "Prev%ChgOI");
                            m_ListViewControlSelectFields.Items["Prev%ChgOI"].Checked = true;
                            break;
                        // Keyed "PrevNetChg".
                        case GlobalDefines.RD_PREVNETCHG:
                            m_ListViewControlSelectFields.AddItem("PrevNetChg", "PrevNetChg");
                            m_ListViewControlSelectFields.Items["PrevNetChg"].Checked = true;
                            break;
                        // Keyed "Prev%Chg".
                        case GlobalDefines.RD_PREVPERCENTCHG:
                            m_ListViewControlSelectFields.AddItem("Prev%Chg", "Prev%Chg");
                            m_ListViewControlSelectFields.Items["Prev%Chg"].Checked = true;
                            break;
                        // RD_COMPANYINDUSTRY is keyed "Sector".
                        case GlobalDefines.RD_COMPANYINDUSTRY:
                            m_ListViewControlSelectFields.AddItem("Sector", "Sector");
                            m_ListViewControlSelectFields.Items["Sector"].Checked = true;
                            break;
                        // Keyed "Last30MinsVolume".
                        case GlobalDefines.RD_LAST30MINS_VOLUME:
                            m_ListViewControlSelectFields.AddItem("Last30MinsVolume", "Last30MinsVolume");
                            m_ListViewControlSelectFields.Items["Last30MinsVolume"].Checked = true;
                            break;
                        // Keyed "Last30MinsATP".
                        case GlobalDefines.RD_LAST30MINS_ATP:
                            m_ListViewControlSelectFields.AddItem("Last30MinsATP", "Last30MinsATP");
                            m_ListViewControlSelectFields.Items["Last30MinsATP"].Checked = true;
                            break;
                        // Keyed "Last30MinsOI".
                        case GlobalDefines.RD_LAST30MINS_OI:
                            m_ListViewControlSelectFields.AddItem("Last30MinsOI", "Last30MinsOI");
                            m_ListViewControlSelectFields.Items["Last30MinsOI"].Checked = true;
                            break;
                        // RD_LASTONEHOUR_VOLUME is keyed "Last1HrVolume".
                        case GlobalDefines.RD_LASTONEHOUR_VOLUME:
                            m_ListViewControlSelectFields.AddItem("Last1HrVolume", "Last1HrVolume");
                            m_ListViewControlSelectFields.Items["Last1HrVolume"].Checked = true;
                            break;
                        // Keyed "Last1HrATP".
                        case GlobalDefines.RD_LASTONEHOUR_ATP:
                            m_ListViewControlSelectFields.AddItem("Last1HrATP", "Last1HrATP");
                            m_ListViewControlSelectFields.Items["Last1HrATP"].Checked = true;
                            break;
                        // Keyed "Last1HrOI".
                        case GlobalDefines.RD_LASTONEHOUR_OI:
                            m_ListViewControlSelectFields.AddItem("Last1HrOI", "Last1HrOI");
                            m_ListViewControlSelectFields.Items["Last1HrOI"].Checked = true;
                            break;
                        // RD_TOTAL_BUY_QTY is keyed "TBQ".
                        case GlobalDefines.RD_TOTAL_BUY_QTY:
                            m_ListViewControlSelectFields.AddItem("TBQ", "TBQ");
                            m_ListViewControlSelectFields.Items["TBQ"].Checked = true;
                            break;
                        // RD_TOTAL_ASK_QTY is keyed "TAQ".
                        case GlobalDefines.RD_TOTAL_ASK_QTY:
                            m_ListViewControlSelectFields.AddItem("TAQ", "TAQ");
                            m_ListViewControlSelectFields.Items["TAQ"].Checked = true;
                            break;
                        // Keyed "Life Time High".
                        case GlobalDefines.RD_LIFE_TIME_HIGH:
                            m_ListViewControlSelectFields.AddItem("Life Time High", "Life Time High");
                            m_ListViewControlSelectFields.Items["Life Time High"].Checked = true;
                            break;
                        // Keyed "Life Time Low".
                        case GlobalDefines.RD_LIFE_TIME_LOW:
                            m_ListViewControlSelectFields.AddItem("Life Time Low", "Life Time Low");
                            m_ListViewControlSelectFields.Items["Life Time Low"].Checked = true;
                            break;
                        // Keyed "Life Time High Date".
                        case GlobalDefines.RD_LIFE_TIME_HIGH_DATE:
                            m_ListViewControlSelectFields.AddItem("Life Time High Date", "Life Time High Date");
                            m_ListViewControlSelectFields.Items["Life Time High Date"].Checked = true;
                            break;
                        // Keyed "Life Time Low Date".
                        case GlobalDefines.RD_LIFE_TIME_LOW_DATE:
                            m_ListViewControlSelectFields.AddItem("Life Time Low Date", "Life Time Low Date");
                            m_ListViewControlSelectFields.Items["Life Time Low Date"].Checked = true;
                            break;
                        // RD_BUY_TRADE_VOLUME is keyed "BuyVolume".
                        case GlobalDefines.RD_BUY_TRADE_VOLUME:
                            m_ListViewControlSelectFields.AddItem("BuyVolume", "BuyVolume");
                            m_ListViewControlSelectFields.Items["BuyVolume"].Checked = true;
                            break;
                        // RD_SELL_TRADE_VOLUME is keyed "SellVolume".
                        case GlobalDefines.RD_SELL_TRADE_VOLUME:
                            m_ListViewControlSelectFields.AddItem("SellVolume", "SellVolume");
                            m_ListViewControlSelectFields.Items["SellVolume"].Checked = true;
                            break;
                        // Keyed "PrevToPrevClose".
                        case GlobalDefines.RD_PREV_TO_PREV_CLOSE:
                            m_ListViewControlSelectFields.AddItem("PrevToPrevClose", "PrevToPrevClose");
                            m_ListViewControlSelectFields.Items["PrevToPrevClose"].Checked = true;
                            break;
                        // Keyed "Hist LTP".
                        case GlobalDefines.RD_HIST_LTP:
                            m_ListViewControlSelectFields.AddItem("Hist LTP", "Hist LTP");
                            m_ListViewControlSelectFields.Items["Hist LTP"].Checked = true;
                            break;
                        // Keyed "Hist OI".
                        case GlobalDefines.RD_HIST_OI:
                            m_ListViewControlSelectFields.AddItem("Hist OI", "Hist OI");
                            m_ListViewControlSelectFields.Items["Hist OI"].Checked = true;
                            break;
                        // Keyed "Div Ex.Date", with a dot inside the key.
                        case GlobalDefines.RD_DIV_EX_DATE:
                            m_ListViewControlSelectFields.AddItem("Div Ex.Date", "Div Ex.Date");
                            m_ListViewControlSelectFields.Items["Div Ex.Date"].Checked = true;
                            break;
                        // Keyed "Div RecordDate".
                        case GlobalDefines.RD_DIV_RECORD_DATE:
                            m_ListViewControlSelectFields.AddItem("Div RecordDate", "Div RecordDate");
                            m_ListViewControlSelectFields.Items["Div RecordDate"].Checked = true;
                            break;
                        // Keyed "Div DeclaredDate".
                        case GlobalDefines.RD_DIV_DECLARED_DATE:
                            m_ListViewControlSelectFields.AddItem("Div DeclaredDate", "Div DeclaredDate");
                            m_ListViewControlSelectFields.Items["Div DeclaredDate"].Checked = true;
                            break;
                        // Keyed "Annual DPS".
                        case GlobalDefines.RD_ANNUAL_DPS:
                            m_ListViewControlSelectFields.AddItem("Annual DPS", "Annual DPS");
                            m_ListViewControlSelectFields.Items["Annual DPS"].Checked = true;
                            break;
                        // Keyed "Last DPS".
                        case GlobalDefines.RD_LAST_DPS:
                            m_ListViewControlSelectFields.AddItem("Last DPS", "Last DPS");
                            m_ListViewControlSelectFields.Items["Last DPS"].Checked = true;
                            break;
                        // RD_NXT_CORP_TYPE is keyed "Next CorpType".
                        case GlobalDefines.RD_NXT_CORP_TYPE:
                            m_ListViewControlSelectFields.AddItem("Next CorpType", "Next CorpType");
                            m_ListViewControlSelectFields.Items["Next CorpType"].Checked = true;
                            break;
                        // Keyed "Next CorpDate".
                        case GlobalDefines.RD_NXT_CORP_DATE:
                            m_ListViewControlSelectFields.AddItem("Next CorpDate", "Next CorpDate");
                            m_ListViewControlSelectFields.Items["Next CorpDate"].Checked = true;
                            break;
                        // The four net-profit cases carry their quarter in the key itself, so Q1
                        // to Q4 map to four distinct keys; the second pass uses the identical
                        // strings.
                        case GlobalDefines.RD_Q1NP:
                            m_ListViewControlSelectFields.AddItem("N.Profit In Crs(Jan-Mar)", "N.Profit In Crs(Jan-Mar)");
                            m_ListViewControlSelectFields.Items["N.Profit In Crs(Jan-Mar)"].Checked = true;
                            break;
                        // Second quarter, keyed with "(Apr-Jun)".
                        case GlobalDefines.RD_Q2NP:
                            m_ListViewControlSelectFields.AddItem("N.Profit In Crs(Apr-Jun)", "N.Profit In Crs(Apr-Jun)");
                            m_ListViewControlSelectFields.Items["N.Profit In Crs(Apr-Jun)"].Checked = true;
                            break;
                        // Third quarter, keyed with "(Jul-Sep)".
                        case GlobalDefines.RD_Q3NP:
                            m_ListViewControlSelectFields.AddItem("N.Profit In Crs(Jul-Sep)", "N.Profit In Crs(Jul-Sep)");
                            m_ListViewControlSelectFields.Items["N.Profit In Crs(Jul-Sep)"].Checked = true;
                            break;
                        // Fourth quarter, keyed with "(Oct-Dec)".
                        case GlobalDefines.RD_Q4NP:
                            m_ListViewControlSelectFields.AddItem("N.Profit In Crs(Oct-Dec)", "N.Profit In Crs(Oct-Dec)");
                            m_ListViewControlSelectFields.Items["N.Profit In Crs(Oct-Dec)"].Checked = true;
                            break;
                        // The id ends in GMP while the key spells "GPM %"; the second pass uses
                        // the same GPM spelling, so the two stay in step.
                        case GlobalDefines.RD_Q1GMP:
                            m_ListViewControlSelectFields.AddItem("GPM %(Jan-Mar)", "GPM %(Jan-Mar)");
                            m_ListViewControlSelectFields.Items["GPM %(Jan-Mar)"].Checked = true;
                            break;
                        // Second-quarter GPM key.
                        case GlobalDefines.RD_Q2GMP:
                            m_ListViewControlSelectFields.AddItem("GPM %(Apr-Jun)", "GPM %(Apr-Jun)");
                            m_ListViewControlSelectFields.Items["GPM %(Apr-Jun)"].Checked = true;
                            break;
                        // Third-quarter GPM key.
                        case GlobalDefines.RD_Q3GMP:
                            m_ListViewControlSelectFields.AddItem("GPM %(Jul-Sep)", "GPM %(Jul-Sep)");
                            m_ListViewControlSelectFields.Items["GPM %(Jul-Sep)"].Checked = true;
                            break;
                        // Fourth-quarter GPM key.
                        case GlobalDefines.RD_Q4GMP:
                            m_ListViewControlSelectFields.AddItem("GPM %(Oct-Dec)", "GPM %(Oct-Dec)");
                            m_ListViewControlSelectFields.Items["GPM %(Oct-Dec)"].Checked = true;
                            break;
                        // "NPM %" keys, one per quarter, with the same quarter suffixes as the
                        // profit cases.
                        case GlobalDefines.RD_Q1NPM:
                            m_ListViewControlSelectFields.AddItem("NPM %(Jan-Mar)", "NPM %(Jan-Mar)");
                            m_ListViewControlSelectFields.Items["NPM %(Jan-Mar)"].Checked = true;
                            break;
                        // Second-quarter NPM key.
                        case GlobalDefines.RD_Q2NPM:
                            m_ListViewControlSelectFields.AddItem("NPM %(Apr-Jun)", "NPM %(Apr-Jun)");
                            m_ListViewControlSelectFields.Items["NPM %(Apr-Jun)"].Checked = true;
                            break;
                        // Third-quarter NPM key.
                        case GlobalDefines.RD_Q3NPM:
                            m_ListViewControlSelectFields.AddItem("NPM %(Jul-Sep)", "NPM %(Jul-Sep)");
                            m_ListViewControlSelectFields.Items["NPM %(Jul-Sep)"].Checked = true;
                            break;
                        // Fourth-quarter NPM key.
                        case GlobalDefines.RD_Q4NPM:
                            m_ListViewControlSelectFields.AddItem("NPM %(Oct-Dec)", "NPM %(Oct-Dec)");
                            m_ListViewControlSelectFields.Items["NPM %(Oct-Dec)"].Checked = true;
                            break;
                        // Net-sales keys per quarter, following the same suffix pattern.
                        case GlobalDefines.RD_Q1NS:
                            m_ListViewControlSelectFields.AddItem("N.Sales In Crs(Jan-Mar)", "N.Sales In Crs(Jan-Mar)");
                            m_ListViewControlSelectFields.Items["N.Sales In Crs(Jan-Mar)"].Checked = true;
                            break;
                        // Second-quarter net-sales key.
                        case GlobalDefines.RD_Q2NS:
                            m_ListViewControlSelectFields.AddItem("N.Sales In Crs(Apr-Jun)", "N.Sales In Crs(Apr-Jun)");
                            m_ListViewControlSelectFields.Items["N.Sales In Crs(Apr-Jun)"].Checked = true;
                            break;
                        // Third-quarter net-sales key.
                        case GlobalDefines.RD_Q3NS:
                            m_ListViewControlSelectFields.AddItem("N.Sales In Crs(Jul-Sep)", "N.Sales In Crs(Jul-Sep)");
                            m_ListViewControlSelectFields.Items["N.Sales In Crs(Jul-Sep)"].Checked = true;
                            break;
                        // Fourth-quarter net-sales key.
                        case GlobalDefines.RD_Q4NS:
                            m_ListViewControlSelectFields.AddItem("N.Sales In Crs(Oct-Dec)", "N.Sales In Crs(Oct-Dec)");
                            m_ListViewControlSelectFields.Items["N.Sales In Crs(Oct-Dec)"].Checked = true;
                            break;
                        // EPS per quarter; "EPS(Jan-Mar)" differs from the "EPS TTM" key of
                        // RD_CALC_PE_TTM.
                        case GlobalDefines.RD_Q1EPS:
                            m_ListViewControlSelectFields.AddItem("EPS(Jan-Mar)", "EPS(Jan-Mar)");
                            m_ListViewControlSelectFields.Items["EPS(Jan-Mar)"].Checked = true;
                            break;
                        // Second-quarter EPS key.
                        case GlobalDefines.RD_Q2EPS:
                            m_ListViewControlSelectFields.AddItem("EPS(Apr-Jun)", "EPS(Apr-Jun)");
                            m_ListViewControlSelectFields.Items["EPS(Apr-Jun)"].Checked = true;
                            break;
                        // Third-quarter EPS key.
                        case GlobalDefines.RD_Q3EPS:
                            m_ListViewControlSelectFields.AddItem("EPS(Jul-Sep)", "EPS(Jul-Sep)");
                            m_ListViewControlSelectFields.Items["EPS(Jul-Sep)"].Checked = true;
                            break;
                        // Fourth-quarter EPS key.
                        case GlobalDefines.RD_Q4EPS:
                            m_ListViewControlSelectFields.AddItem("EPS(Oct-Dec)", "EPS(Oct-Dec)");
                            m_ListViewControlSelectFields.Items["EPS(Oct-Dec)"].Checked = true;
                            break;
                        // The "SHP %(...)" cases form one family; each suffix in parentheses makes
                        // a separate key.
                        case GlobalDefines.RD_PROMOTER:
                            m_ListViewControlSelectFields.AddItem("SHP %(Promoter)", "SHP %(Promoter)");
                            m_ListViewControlSelectFields.Items["SHP %(Promoter)"].Checked = true;
                            break;
                        // Keyed "SHP %(Institutions)".
                        case GlobalDefines.RD_INSTITUTIONS:
                            m_ListViewControlSelectFields.AddItem("SHP %(Institutions)", "SHP %(Institutions)");
                            m_ListViewControlSelectFields.Items["SHP %(Institutions)"].Checked = true;
                            break;
                        // Keyed "SHP %(MF)".
                        case GlobalDefines.RD_MF:
                            m_ListViewControlSelectFields.AddItem("SHP %(MF)", "SHP %(MF)");
                            m_ListViewControlSelectFields.Items["SHP %(MF)"].Checked = true;
                            break;
                        // Keyed "SHP %(Insurance)".
                        case GlobalDefines.RD_INSURANCE:
                            m_ListViewControlSelectFields.AddItem("SHP %(Insurance)", "SHP %(Insurance)");
                            m_ListViewControlSelectFields.Items["SHP %(Insurance)"].Checked = true;
                            break;
                        // Keyed "SHP %(GOI)".
                        case GlobalDefines.RD_GOI:
                            m_ListViewControlSelectFields.AddItem("SHP %(GOI)", "SHP %(GOI)");
                            m_ListViewControlSelectFields.Items["SHP %(GOI)"].Checked = true;
                            break;
                        // Keyed "SHP %(FII)".
                        case GlobalDefines.RD_FII:
                            m_ListViewControlSelectFields.AddItem("SHP %(FII)", "SHP %(FII)");
                            m_ListViewControlSelectFields.Items["SHP %(FII)"].Checked = true;
                            break;
                        // Keyed "SHP %(Individual)".
                        case GlobalDefines.RD_INDIVIDUAL:
                            m_ListViewControlSelectFields.AddItem("SHP %(Individual)", "SHP %(Individual)");
                            m_ListViewControlSelectFields.Items["SHP %(Individual)"].Checked = true;
                            break;
                        // Keyed "SHP %(Corporates)".
                        case GlobalDefines.RD_CORPORATES:
                            m_ListViewControlSelectFields.AddItem("SHP %(Corporates)", "SHP %(Corporates)");
                            m_ListViewControlSelectFields.Items["SHP %(Corporates)"].Checked = true;
                            break;
                        // The key contains a slash inside the parentheses, "SHP %(NRI/OCB)", and
                        // is matched verbatim.
                        case GlobalDefines.RD_NRI:
                            m_ListViewControlSelectFields.AddItem("SHP %(NRI/OCB)", "SHP %(NRI/OCB)");
                            m_ListViewControlSelectFields.Items["SHP %(NRI/OCB)"].Checked = true;
                            break;
                        // Keyed "SHP %(FDI)".
                        case GlobalDefines.RD_FDI:
                            m_ListViewControlSelectFields.AddItem("SHP %(FDI)", "SHP %(FDI)");
                            m_ListViewControlSelectFields.Items["SHP %(FDI)"].Checked = true;
                            break;
                        // Keyed "SHP %(Custodians)".
                        case GlobalDefines.RD_CUSTODIANS:
                            m_ListViewControlSelectFields.AddItem("SHP %(Custodians)", "SHP %(Custodians)");
                            m_ListViewControlSelectFields.Items["SHP %(Custodians)"].Checked = true;
                            break;
                        // Keyed "SHP %(Other)", the last of the family.
                        case GlobalDefines.RD_OTHER:
                            m_ListViewControlSelectFields.AddItem("SHP %(Other)", "SHP %(Other)");
                            m_ListViewControlSelectFields.Items["SHP %(Other)"].Checked = true;
                            break;
                        // Keyed "Div Pay Date".
                        case GlobalDefines.RD_DIV_PAY_DATE:
                            m_ListViewControlSelectFields.AddItem("Div Pay Date", "Div Pay Date");
                            m_ListViewControlSelectFields.Items["Div Pay Date"].Checked = true;
                            break;
                        // Keyed "WkOpen"; the weekly keys have no dot, unlike "Prev.WkClose".
                        case GlobalDefines.RD_WKOPEN:
                            m_ListViewControlSelectFields.AddItem("WkOpen", "WkOpen");
                            m_ListViewControlSelectFields.Items["WkOpen"].Checked = true;
                            break;
                        // Keyed "WkHigh".
                        case GlobalDefines.RD_WKHIGH:
                            m_ListViewControlSelectFields.AddItem("WkHigh", "WkHigh");
                            m_ListViewControlSelectFields.Items["WkHigh"].Checked = true;
                            break;
                        // Keyed "WkLow".
                        case GlobalDefines.RD_WKLOW:
                            m_ListViewControlSelectFields.AddItem("WkLow", "WkLow");
                            m_ListViewControlSelectFields.Items["WkLow"].Checked = true;
                            break;
                         // Keyed "Prev.WkClose" with a dot.
                         case GlobalDefines.RD_PREV_WKCLOSE:
                            m_ListViewControlSelectFields.AddItem("Prev.WkClose", "Prev.WkClose");
                            m_ListViewControlSelectFields.Items["Prev.WkClose"].Checked = true;
                            break;
                        // Keyed "Mth.Open".
                        case GlobalDefines.RD_MTHOPEN:
                            m_ListViewControlSelectFields.AddItem("Mth.Open", "Mth.Open");
                            m_ListViewControlSelectFields.Items["Mth.Open"].Checked = true;
                            break;
                         // Keyed "Prev.Mth.Close" with two dots, unlike "Prev.MthHigh" at the end.
                         case GlobalDefines.RD_PREV_MTHCLOSE:
                            m_ListViewControlSelectFields.AddItem("Prev.Mth.Close", "Prev.Mth.Close");
                            m_ListViewControlSelectFields.Items["Prev.Mth.Close"].Checked = true;
                            break;
                        // Keyed "Mth.High".
                        case GlobalDefines.RD_MTHHIGH:
                            m_ListViewControlSelectFields.AddItem("Mth.High", "Mth.High");
                            m_ListViewControlSelectFields.Items["Mth.High"].Checked = true;
                            break;
                        // Keyed "Mth.Low".
                        case GlobalDefines.RD_MTHLOW:
                            m_ListViewControlSelectFields.AddItem("Mth.Low", "Mth.Low");
                            m_ListViewControlSelectFields.Items["Mth.Low"].Checked = true;
                            break;
                        // Keyed "P/C Ratio".
                        case GlobalDefines.RD_PCRATIO:
                            m_ListViewControlSelectFields.AddItem("P/C Ratio", "P/C Ratio");
                            m_ListViewControlSelectFields.Items["P/C Ratio"].Checked = true;
                            break;
                        // The cumulative variant adds "(Cum.)" to the key, so it never matches the
                        // plain "P/C Ratio".
                        case GlobalDefines.RD_PCRATIO_CUM:
                            m_ListViewControlSelectFields.AddItem("P/C Ratio(Cum.)", "P/C Ratio(Cum.)");
                            m_ListViewControlSelectFields.Items["P/C Ratio(Cum.)"].Checked = true;
                            break;
                        // Five dated columns, each with a fixed key ending in its number.
                        case GlobalDefines.RD_DATED_COLUMN1:
                            m_ListViewControlSelectFields.AddItem("Dated Column1", "Dated Column1");
                            m_ListViewControlSelectFields.Items["Dated Column1"].Checked = true;
                            break;
                        // Keyed "Dated Column2".
                        case GlobalDefines.RD_DATED_COLUMN2:
                            m_ListViewControlSelectFields.AddItem("Dated Column2", "Dated Column2");
                            m_ListViewControlSelectFields.Items["Dated Column2"].Checked = true;
                            break;
                        // Keyed "Dated Column3".
                        case GlobalDefines.RD_DATED_COLUMN3:
                            m_ListViewControlSelectFields.AddItem("Dated Column3", "Dated Column3");
                            m_ListViewControlSelectFields.Items["Dated Column3"].Checked = true;
                            break;
                        // Keyed "Dated Column4".
                        case GlobalDefines.RD_DATED_COLUMN4:
                            m_ListViewControlSelectFields.AddItem("Dated Column4", "Dated Column4");
                            m_ListViewControlSelectFields.Items["Dated Column4"].Checked = true;
                            break;
                        // Keyed "Dated Column5".
                        case GlobalDefines.RD_DATED_COLUMN5:
                            m_ListViewControlSelectFields.AddItem("Dated Column5", "Dated Column5");
                            m_ListViewControlSelectFields.Items["Dated Column5"].Checked = true;
                            break;
                        // Keyed "20DMA"; each moving-average id has its own key with the period as
                        // prefix.
                        case GlobalDefines.RD_DMA20:
                            m_ListViewControlSelectFields.AddItem("20DMA", "20DMA");
                            m_ListViewControlSelectFields.Items["20DMA"].Checked = true;
                            break;
                        // Keyed "50DMA".
                        case GlobalDefines.RD_DMA50:
                            m_ListViewControlSelectFields.AddItem("50DMA", "50DMA");
                            m_ListViewControlSelectFields.Items["50DMA"].Checked = true;
                            break;
                        // Keyed "100DMA".
                        case GlobalDefines.RD_DMA100:
                            m_ListViewControlSelectFields.AddItem("100DMA", "100DMA");
                            m_ListViewControlSelectFields.Items["100DMA"].Checked = true;
                            break;
                        // Keyed "200DMA".
                        case GlobalDefines.RD_DMA200:
                            m_ListViewControlSelectFields.AddItem("200DMA", "200DMA");
                            m_ListViewControlSelectFields.Items["200DMA"].Checked = true;
                            break;
                        // Keyed "Var%" with a trailing percent sign.
                        case GlobalDefines.RD_VAR:
                            m_ListViewControlSelectFields.AddItem("Var%", "Var%");
                            m_ListViewControlSelectFields.Items["Var%"].Checked = true;
                            break;
                        // RD_RSI1 is keyed "RSI 14".
                        case GlobalDefines.RD_RSI1:
                            m_ListViewControlSelectFields.AddItem("RSI 14", "RSI 14");
                            m_ListViewControlSelectFields.Items["RSI 14"].Checked = true;
                            break;
                        // RD_VOLUME5DAYSAVG is also the upper bound of the second pass, keyed "5
                        // Days Volume Average".
                        case GlobalDefines.RD_VOLUME5DAYSAVG:
                            m_ListViewControlSelectFields.AddItem("5 Days Volume Average", "5 Days Volume Average");
                            m_ListViewControlSelectFields.Items["5 Days Volume Average"].Checked = true;
                            break;
                        // The last four cases are handled here whenever they are saved, but the
                        // second pass reaches them only if their constants lie between RD_EXCH and
                        // RD_VOLUME5DAYSAVG.
                        case GlobalDefines.RD_PREVWKHIGH:
                            m_ListViewControlSelectFields.AddItem("Prev.WkHigh", "Prev.WkHigh");
                            m_ListViewControlSelectFields.Items["Prev.WkHigh"].Checked = true;
                            break;
                        // Keyed "Prev.WkLow".
                        case GlobalDefines.RD_PREVWKLOW:
                            m_ListViewControlSelectFields.AddItem("Prev.WkLow", "Prev.WkLow");
                            m_ListViewControlSelectFields.Items["Prev.WkLow"].Checked = true;
                            break;
                        // Keyed "Prev.MthHigh".
                        case GlobalDefines.RD_PREVMTHHIGH:
                            m_ListViewControlSelectFields.AddItem("Prev.MthHigh", "Prev.MthHigh");
                            m_ListViewControlSelectFields.Items["Prev.MthHigh"].Checked = true;
                            break;
                        // Keyed "Prev.MthLow", the final first-pass case; ids beyond it fall
                        // through the switch and add nothing.
                        case GlobalDefines.RD_PREVMTHLOW:
                            m_ListViewControlSelectFields.AddItem("Prev.MthLow", "Prev.MthLow");
                            m_ListViewControlSelectFields.Items["Prev.MthLow"].Checked = true;
                            break;                     
                    }
                } 

                

                // Walks every integer from RD_EXCH to RD_VOLUME5DAYSAVG inclusive, so appended
                // fields appear in ascending id order, not in the order the cases are written. An
                // integer in range with no case is skipped, and a case whose constant falls
                // outside the range is never reached. Example: with only Symbol and LTP saved,
                // reaching RD_EXCH appends "Exch." and reaching RD_SYMBOL skips it.
                for (int i = GlobalDefines.RD_EXCH; i <= GlobalDefines.RD_VOLUME5DAYSAVG; i++)
                {
                    // Switches on the loop counter rather than on a saved id. This pass depends on
                    // the first pass having run, because its only guard against duplicates is the
                    // key already being present.
                    switch (i)
                    {
                        // ContainsKey on the fixed key is the only thing keeping a saved field
                        // from being listed twice. Items added in this pass are not ticked here,
                        // so their checked state is whatever AddItem leaves.
                        case GlobalDefines.RD_EXCH:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Exch."))
                                m_ListViewControlSelectFields.AddItem("Exch.", "Exch.");
                            break;

                        // Text equals key in this pass, so an unsaved "Inst." shows the literal
                        // even though a saved one shows the stored name.
                        case GlobalDefines.RD_INST:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Inst."))
                                m_ListViewControlSelectFields.AddItem("Inst.", "Inst.");
                            break;

                        // Added as "Descr." only when the first pass did not add it.
                        case GlobalDefines.RD_DESCRIPTION:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Descr."))
                                m_ListViewControlSelectFields.AddItem("Descr.", "Descr.");
                            break;

                        // A saved Symbol column already holds this key, so in the example the
                        // field is skipped here and stays ticked with its stored name.
                        case GlobalDefines.RD_SYMBOL:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Symbol"))
                                m_ListViewControlSelectFields.AddItem("Symbol", "Symbol");
                            break;

                        // Unsaved "Time" field gets the literal as its text.
                        case GlobalDefines.RD_TIME_HHMMSSTT: //Time
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Time"))
                                m_ListViewControlSelectFields.AddItem("Time", "Time");
                            break;

                        // Appended only if "Scrip Code" is absent.
                        case GlobalDefines.RD_SCRIPCODE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Scrip Code"))
                                m_ListViewControlSelectFields.AddItem("Scrip Code", "Scrip Code");
                            break;

                        // Appended only if "Group" is absent.
                        case GlobalDefines.RD_GROUP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Group"))
                                m_ListViewControlSelectFields.AddItem("Group", "Group");
                            break;

                        // The check uses "Bid Qty", the same key the first pass wrote.
                        case GlobalDefines.RD_ORDERQTY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Bid Qty"))
                                m_ListViewControlSelectFields.AddItem("Bid Qty", "Bid Qty");
                            break;

                        // Checks for "Bid" alone; the presence of "Bid Qty" does not satisfy it.
                        case GlobalDefines.RD_BIDPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Bid"))
                                m_ListViewControlSelectFields.AddItem("Bid", "Bid");
                            break;

                        // Same whole-key test for "Ask".
                        case GlobalDefines.RD_ASKPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Ask"))
                                m_ListViewControlSelectFields.AddItem("Ask", "Ask");
                            break;

                        // Whole-key test for "Ask Qty".
                        case GlobalDefines.RD_ASKORDQTY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Ask Qty"))
                                m_ListViewControlSelectFields.AddItem("Ask Qty", "Ask Qty");
                            break;

                        // In the example LTP was saved, so this key is found and nothing is added.
                        case GlobalDefines.RD_LATPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("LTP"))
                                m_ListViewControlSelectFields.AddItem("LTP", "LTP");
                            break;
                        // Appends "LTY" when it was not saved.
                        case GlobalDefines.RD_LTPLTY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("LTY"))
                                m_ListViewControlSelectFields.AddItem("LTY", "LTY");
                            break;
                        // Tests the "NetChg" key written by the first pass.
                        case GlobalDefines.RD_LTPVOLNETCHG:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("NetChg"))
                                m_ListViewControlSelectFields.AddItem("NetChg", "NetChg");
                            break;


                        // Tests the percent-prefixed key "%Chg" verbatim.
                        case GlobalDefines.RD_LTPPERCENTCHG:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("%Chg"))
                                m_ListViewControlSelectFields.AddItem("%Chg", "%Chg");
                            break;


                        // Tests "Volume" for RD_TRADEDQTY.
                        case GlobalDefines.RD_TRADEDQTY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Volume"))
                                m_ListViewControlSelectFields.AddItem("Volume", "Volume");
                            break;

                        // Tests "OI"; the longer open-interest keys do not count as a match.
                        case GlobalDefines.RD_OPENINTRESTQTY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("OI"))
                                m_ListViewControlSelectFields.AddItem("OI", "OI");
                            break;

                        // The eight option open-interest keys are tested one by one with the same
                        // strings used in the first pass.
                        case GlobalDefines.RD_HIGHESTCEOI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("HighestCE OI"))
                                m_ListViewControlSelectFields.AddItem("HighestCE OI", "HighestCE OI");
                            break;

                        // Tests "HighestCE Stk Price".
                        case GlobalDefines.RD_HIGHESTCESTKPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("HighestCE Stk Price"))
                                m_ListViewControlSelectFields.AddItem("HighestCE Stk Price", "HighestCE Stk Price");
                            break;

                        // Tests "Second HighestCE OI".
                        case GlobalDefines.RD_SECONDHIGHESTCEOI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Second HighestCE OI"))
                                m_ListViewControlSelectFields.AddItem("Second HighestCE OI", "Second HighestCE OI");
                            break;

                        // Tests "Second HighestCE Stk Price".
                        case GlobalDefines.RD_SECONDHIGHESTCESTKPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Second HighestCE Stk Price"))
                                m_ListViewControlSelectFields.AddItem("Second HighestCE Stk Price", "Second HighestCE Stk Price");
                            break;

                        // Tests "HighestPE OI".
                        case GlobalDefines.RD_HIGHESTPEOI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("HighestPE OI"))
                                m_ListViewControlSelectFields.AddItem("HighestPE OI", "HighestPE OI");
                            break;

                        // Tests "HighestPE Stk Price".
                        case GlobalDefines.RD_HIGHESTPESTKPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("HighestPE Stk Price"))
                                m_ListViewControlSelectFields.AddItem("HighestPE Stk Price", "HighestPE Stk Price");
                            break;

                        // Tests "Second HighestPE OI".
                        case GlobalDefines.RD_SECONDHIGHESTPEOI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Second HighestPE OI"))
                                m_ListViewControlSelectFields.AddItem("Second HighestPE OI", "Second HighestPE OI");
                            break;

                        // Tests "Second HighestPE Stk Price".
                        case GlobalDefines.RD_SECONDHIGHESTPESTKPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Second HighestPE Stk Price"))
                                m_ListViewControlSelectFields.AddItem("Second HighestPE Stk Price", "Second HighestPE Stk Price");
                            break;

                        // Tests "Open"; unsaved price fields show their literal key.
                        case GlobalDefines.RD_OPENPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Open"))
                                m_ListViewControlSelectFields.AddItem("Open", "Open");
                            break;

                        // Tests "High".
                        case GlobalDefines.RD_HIGHPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("High"))
                                m_ListViewControlSelectFields.AddItem("High", "High");
                            break;

                        // Tests "Low".
                        case GlobalDefines.RD_LOWPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Low"))
                                m_ListViewControlSelectFields.AddItem("Low", "Low");
                            break;

                        // Tests "Close".
                        case GlobalDefines.RD_CLOSEPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Close"))
                                m_ListViewControlSelectFields.AddItem("Close", "Close");
                            break;

                        // Tests "Expiry" for RD_MATURITYDATE, not "Maturity Date".
                        case GlobalDefines.RD_MATURITYDATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Expiry"))
                                m_ListViewControlSelectFields.AddItem("Expiry", "Expiry");
                            break;

                        // Tests "Stk Price".
                        case GlobalDefines.RD_STRIKEPRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Stk Price"))
                                m_ListViewControlSelectFields.AddItem("Stk Price", "Stk Price");
                            break;

                        // Tests "Opt. Type".
                        case GlobalDefines.RD_OPTIONTYPE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Opt. Type"))
                                m_ListViewControlSelectFields.AddItem("Opt. Type", "Opt. Type");
                            break;

                        // Tests "Last Traded Time".
                        case GlobalDefines.RD_TIMESTAMP1: //Last Traded Time
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Last Traded Time"))
                                m_ListViewControlSelectFields.AddItem("Last Traded Time", "Last Traded Time");
                            break;

                        // Tests "PQU".
                        case GlobalDefines.RD_QUOTATIONUNIT: //PQU
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("PQU"))
                                m_ListViewControlSelectFields.AddItem("PQU", "PQU");
                            break;

                        // Tests "Inst. Name".
                        case GlobalDefines.RD_INSTDESC:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Inst. Name"))
                                m_ListViewControlSelectFields.AddItem("Inst. Name", "Inst. Name");
                            break;

                        // Tests "52WkHigh".
                        case GlobalDefines.RD_52WeekHigh:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("52WkHigh"))
                                m_ListViewControlSelectFields.AddItem("52WkHigh", "52WkHigh");
                            break;

                        // Tests "52WkLow".
                        case GlobalDefines.RD_52WeekLow:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("52WkLow"))
                                m_ListViewControlSelectFields.AddItem("52WkLow", "52WkLow");
                            break;

                        // Tests "Prev.OI".
                        case GlobalDefines.RD_PREVOPENINTEREST:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev.OI"))
                                m_ListViewControlSelectFields.AddItem("Prev.OI", "Prev.OI");
                            break;

                        // Tests "NetChgOI".
                        case GlobalDefines.RD_NETCHGOI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("NetChgOI"))
                                m_ListViewControlSelectFields.AddItem("NetChgOI", "NetChgOI");
                            break;

                        // Tests "%ChgOI".
                        case GlobalDefines.RD_PERCENTCHGOI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("%ChgOI"))
                                m_ListViewControlSelectFields.AddItem("%ChgOI", "%ChgOI");
                            break;

                        // Tests "Date-Time".
                        case GlobalDefines.RD_TIMESTAMP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Date-Time"))
                                m_ListViewControlSelectFields.AddItem("Date-Time", "Date-Time");
                            break;

                        // Unsaved external columns are added without any formula, so
                        // m_objFormulaHash gets entries only from the first pass.
                        case GlobalDefines.RD_EXTERNALCOLUMN1:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Col1"))
                                m_ListViewControlSelectFields.AddItem("Col1", "Col1");                            
                            break;

                        // External column two, appended bare when absent.
                        case GlobalDefines.RD_EXTERNALCOLUMN2:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Col2"))
                                m_ListViewControlSelectFields.AddItem("Col2", "Col2");                            
                            break;

                        // External column three, appended bare when absent.
                        case GlobalDefines.RD_EXTERNALCOLUMN3:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Col3"))
                                m_ListViewControlSelectFields.AddItem("Col3", "Col3");                            
                            break;

                        // External column four, appended bare when absent.
                        case GlobalDefines.RD_EXTERNALCOLUMN4:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Col4"))
                                m_ListViewControlSelectFields.AddItem("Col4", "Col4");                            
                            break;

                        // External column five, appended bare when absent.
                        case GlobalDefines.RD_EXTERNALCOLUMN5:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Col5"))
                                m_ListViewControlSelectFields.AddItem("Col5", "Col5");                         
                            break;
                        // External column six, appended bare when absent.
                        case GlobalDefines.RD_EXTERNALCOLUMN6:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Col6"))
                                m_ListViewControlSelectFields.AddItem("Col6", "Col6");
                            break;
                        // External column seven, appended bare when absent.
                        case GlobalDefines.RD_EXTERNALCOLUMN7:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Col7"))
                                m_ListViewControlSelectFields.AddItem("Col7", "Col7");
                            break;
                        // External column eight, appended bare when absent.
                        case GlobalDefines.RD_EXTERNALCOLUMN8:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Col8"))
                                m_ListViewControlSelectFields.AddItem("Col8", "Col8");
                            break;
                        // External column nine, appended bare when absent.
                        case GlobalDefines.RD_EXTERNALCOLUMN9:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Col9"))
                                m_ListViewControlSelectFields.AddItem("Col9", "Col9");
                            break;
                        // External column ten, appended bare when absent.
                        case GlobalDefines.RD_EXTERNALCOLUMN10:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Col10"))
                                m_ListViewControlSelectFields.AddItem("Col10", "Col10");
                            break;

                        // Separators are offered too when not saved, under the same fixed keys the
                        // first pass uses.
                        case GlobalDefines.RD_SEPARATORCOLUMN1:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SeparatorCol1"))
                                m_ListViewControlSelectFields.AddItem("SeparatorCol1", "SeparatorCol1");
                            break;

                        // Second separator, added if absent.
                        case GlobalDefines.RD_SEPARATORCOLUMN2:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SeparatorCol2"))
                                m_ListViewControlSelectFields.AddItem("SeparatorCol2", "SeparatorCol2");
                            break;

                        // Third separator, added if absent.
                        case GlobalDefines.RD_SEPARATORCOLUMN3:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SeparatorCol3"))
                                m_ListViewControlSelectFields.AddItem("SeparatorCol3", "SeparatorCol3");
                            break;

                        // Fourth separator, added if absent.
                        case GlobalDefines.RD_SEPARATORCOLUMN4:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SeparatorCol4"))
                                m_ListViewControlSelectFields.AddItem("SeparatorCol4", "SeparatorCol4");
                            break;

                        // Fifth separator, added if absent.
                        case GlobalDefines.RD_SEPARATORCOLUMN5:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SeparatorCol5"))
                                m_ListViewControlSelectFields.AddItem("SeparatorCol5", "SeparatorCol5");
                            break;

                        // Tests "Coupon Rate".
                        case GlobalDefines.RD_COUPONRATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Coupon Rate"))
                                m_ListViewControlSelectFields.AddItem("Coupon Rate", "Coupon Rate");
                            break;

                        // Tests "Maturity Date" for RD_MATURITYDATE1.
                        case GlobalDefines.RD_MATURITYDATE1:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Maturity Date"))
                                m_ListViewControlSelectFields.AddItem("Maturity Date", "Maturity Date");
                            break;
                        // Tests "Source".
                        case GlobalDefines.RD_SOURCE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Source"))
                                m_ListViewControlSelectFields.AddItem("Source", "Source");
                            break;
                        // Written before the SSOURCE case here but after it in the first pass;
                        // list order follows the id values either way, not the case order.
                        case GlobalDefines.RD_SSYMBOL:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SSymbol"))
                                m_ListViewControlSelectFields.AddItem("SSymbol", "SSymbol");
                            break;
                        // Tests "SSource".
                        case GlobalDefines.RD_SSOURCE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SSource"))
                                m_ListViewControlSelectFields.AddItem("SSource", "SSource");
                            break;
                        // Tests "Yield Ask".
                        case GlobalDefines.RD_YTM_ASK:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Yield Ask"))
                                m_ListViewControlSelectFields.AddItem("Yield Ask", "Yield Ask");
                            break;
                        // Tests "Yield Bid".
                        case GlobalDefines.RD_YTM_BID:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Yield Bid"))
                                m_ListViewControlSelectFields.AddItem("Yield Bid", "Yield Bid");
                            break;
                        // Tests "ATP".
                        case GlobalDefines.RD_AVGTRADED:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("ATP"))
                                m_ListViewControlSelectFields.AddItem("ATP", "ATP");
                            break; 
                        // Tests "Value(Mln)".
                        case GlobalDefines.RD_VALUE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Value(Mln)"))
                                m_ListViewControlSelectFields.AddItem("Value(Mln)", "Value(Mln)");
                            break;
                        // Tests "LTQ".
                        case GlobalDefines.RD_TRADEDQTYLTQ:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("LTQ"))
                                m_ListViewControlSelectFields.AddItem("LTQ", "LTQ");
                            break;
                        
                        // Written ahead of the previous-open case, but placement in the list
                        // depends only on the value of RD_PREVVOLUME.
                        case GlobalDefines.RD_PREVVOLUME:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev Vol"))
                                m_ListViewControlSelectFields.AddItem("Prev Vol", "Prev Vol");
                            break;
                        // Tests "Prev Open".
                        case GlobalDefines.RD_PREVOPEN:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev Open"))
                                m_ListViewControlSelectFields.AddItem("Prev Open", "Prev Open");
                            break;
                        // Tests "Prev High".
                        case GlobalDefines.RD_PREVHIGH:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev High"))
                                m_ListViewControlSelectFields.AddItem("Prev High", "Prev High");
                            break;
                        // Tests "Prev Low".
                        case GlobalDefines.RD_PREVLOW:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev Low"))
                                m_ListViewControlSelectFields.AddItem("Prev Low", "Prev Low");
                            break;
                        // Tests "Prev Beta" for RD_LAST_REC_BETA.
                        case GlobalDefines.RD_LAST_REC_BETA:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev Beta"))
                                m_ListViewControlSelectFields.AddItem("Prev Beta", "Prev Beta");
                            break;
                         // Tests "Prev Deliverable Qty".
                         case GlobalDefines.RD_PREV_DELIVERABLE_QTY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev Deliverable Qty"))
                                m_ListViewControlSelectFields.AddItem("Prev Deliverable Qty", "Prev Deliverable Qty");
                            break;
                        // Tests "Face Val(Rs.)".
                        case GlobalDefines.RD_FACE_VALUE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Face Val(Rs.)"))
                                m_ListViewControlSelectFields.AddItem("Face Val(Rs.)", "Face Val(Rs.)");
                            break;
                        // Tests "Issue Date".
                        case GlobalDefines.RD_ISSUE_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Issue Date"))
                                m_ListViewControlSelectFields.AddItem("Issue Date", "Issue Date");
                            break;
                        // Tests "Last IP Date".
                        case GlobalDefines.RD_LAST_IP_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Last IP Date"))
                                m_ListViewControlSelectFields.AddItem("Last IP Date", "Last IP Date");
                            break;
                        // Tests "Next IP Date".
                        case GlobalDefines.RD_NEXT_IP_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Next IP Date"))
                                m_ListViewControlSelectFields.AddItem("Next IP Date", "Next IP Date");
                            break;
                        // Tests "ISIN".
                        case GlobalDefines.RD_ISIN:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("ISIN"))
                                m_ListViewControlSelectFields.AddItem("ISIN", "ISIN");
                            break;
                        // Tests "Ratings".
                        case GlobalDefines.RD_RATING:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Ratings"))
                                m_ListViewControlSelectFields.AddItem("Ratings", "Ratings");
                            break;
                        // Tests "FREQ.".
                        case GlobalDefines.RD_COUPON_FREQUENCY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("FREQ."))
                                m_ListViewControlSelectFields.AddItem("FREQ.", "FREQ.");
                            break;
                        // Tests "Weighted Close" for RD_CALC_VWAP.
                        case GlobalDefines.RD_CALC_VWAP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Weighted Close"))
                                m_ListViewControlSelectFields.AddItem("Weighted Close", "Weighted Close");
                            break;
                        // Tests "Typical Price".
                        case GlobalDefines.RD_CALC_TYP_PRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Typical Price"))
                                m_ListViewControlSelectFields.AddItem("Typical Price", "Typical Price");
                            break;
                        // Tests "Median Price".
                        case GlobalDefines.RD_CALC_MEDIAN_PRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Median Price"))
                                m_ListViewControlSelectFields.AddItem("Median Price", "Median Price");
                            break;
                        // Tests "EPS TTM" for RD_CALC_PE_TTM.
                        case GlobalDefines.RD_CALC_PE_TTM:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("EPS TTM"))
                                m_ListViewControlSelectFields.AddItem("EPS TTM", "EPS TTM");
                            break;
                        // Tests "NetSales TTM(Crs)".
                        case GlobalDefines.RD_CALC_NS_TTM:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("NetSales TTM(Crs)"))
                                m_ListViewControlSelectFields.AddItem("NetSales TTM(Crs)", "NetSales TTM(Crs)");
                            break;
                        // Tests "No of Shares".
                        case GlobalDefines.RD_NO_OF_SHARES:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("No of Shares"))
                                m_ListViewControlSelectFields.AddItem("No of Shares", "No of Shares");
                            break;
                        // Tests "Book Val".
                        case GlobalDefines.RD_ACTUAL_BVPS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Book Val"))
                                m_ListViewControlSelectFields.AddItem("Book Val", "Book Val");
                            break;
                        // Tests "52WkHigh Date".
                        case GlobalDefines.RD_52WEEK_HIGH_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("52WkHigh Date"))
                                m_ListViewControlSelectFields.AddItem("52WkHigh Date", "52WkHigh Date");
                            break;
                        // Tests "52WkLow Date".
                        case GlobalDefines.RD_52WEEK_LOW_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("52WkLow Date"))
                                m_ListViewControlSelectFields.AddItem("52WkLow Date", "52WkLow Date");
                            break;
                        // Tests "P/E Ratio".
                        case GlobalDefines.RD_CALC_PE_RATIO:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("P/E Ratio"))
                                m_ListViewControlSelectFields.AddItem("P/E Ratio", "P/E Ratio");
                            break;
                        // Tests "P/S Ratio".
                        case GlobalDefines.RD_CALC_P_TO_S_RATIO:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("P/S Ratio"))
                                m_ListViewControlSelectFields.AddItem("P/S Ratio", "P/S Ratio");
                            break;
                        // Tests "P/B Ratio".
                        case GlobalDefines.RD_CALC_P_TO_B_RATIO:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("P/B Ratio"))
                                m_ListViewControlSelectFields.AddItem("P/B Ratio", "P/B Ratio");
                            break;
                        // Tests "M.Cap(Mln)".
                        case GlobalDefines.RD_MARKET_CAP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("M.Cap(Mln)"))
                                m_ListViewControlSelectFields.AddItem("M.Cap(Mln)", "M.Cap(Mln)");
                            break;
                        // Tests "News Indicator".
                        case GlobalDefines.RD_CF_News:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("News Indicator"))
                                m_ListViewControlSelectFields.AddItem("News Indicator", "News Indicator");
                            break;
                        // Tests "Tenor".
                        case GlobalDefines.RD_TENOR:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Tenor"))
                                m_ListViewControlSelectFields.AddItem("Tenor", "Tenor");
                            break;
                        // Tests "Mid Yield".
                        case GlobalDefines.RD_YTM_MID:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Mid Yield"))
                                m_ListViewControlSelectFields.AddItem("Mid Yield", "Mid Yield");
                            break;
                        // Tests "Mid Price".
                        case GlobalDefines.RD_MID_PRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Mid Price"))
                                m_ListViewControlSelectFields.AddItem("Mid Price", "Mid Price");
                            break;
                        // Tests "Settlement Date".
                        case GlobalDefines.RD_SET_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Settlement Date"))
                                m_ListViewControlSelectFields.AddItem("Settlement Date", "Settlement Date");
                            break;
                        // Tests "Settlement Price".
                        case GlobalDefines.RD_SET_PRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Settlement Price"))
                                m_ListViewControlSelectFields.AddItem("Settlement Price", "Settlement Price");
                            break;
                        // An unsaved previous settlement price shows the key as text, unlike the
                        // saved one, which shows the stored display name.
                        case GlobalDefines.RD_PREV_SET_PRICE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev Settlement Price"))
                                m_ListViewControlSelectFields.AddItem("Prev Settlement Price", "Prev Settlement Price");
                            break;
                        // Tests "Product Month".
                        case GlobalDefines.RD_PRODUCT_MONTH:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Product Month"))
                                m_ListViewControlSelectFields.AddItem("Product Month", "Product Month");
                            break;
                        // Tests "Market Lot" for RD_MARKETPRICERATE.
                        case GlobalDefines.RD_MARKETPRICERATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Market Lot"))
                                m_ListViewControlSelectFields.AddItem("Market Lot", "Market Lot");
                            break;
                        // Tests "WAP".
                        case GlobalDefines.RD_WAP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("WAP"))
                                m_ListViewControlSelectFields.AddItem("WAP", "WAP");
                            break;
                        // Tests "WAY".
                        case GlobalDefines.RD_WAY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("WAY"))
                                m_ListViewControlSelectFields.AddItem("WAY", "WAY");
                            break;
                        // Tests "Spd Over GS".
                        case GlobalDefines.RD_SPREADOVERGSEC:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Spd Over GS"))
                                m_ListViewControlSelectFields.AddItem("Spd Over GS", "Spd Over GS");
                            break;
                        // Tests "GS Base Yield".
                        case GlobalDefines.RD_GSECBASEYIELD:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("GS Base Yield"))
                                m_ListViewControlSelectFields.AddItem("GS Base Yield", "GS Base Yield");
                            break;
                        // Tests "Country".
                        case GlobalDefines.RD_COUNTRYCODE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Country"))
                                m_ListViewControlSelectFields.AddItem("Country", "Country");
                            break;
                        // Tests "Forecast".
                        case GlobalDefines.RD_FORECAST:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Forecast"))
                                m_ListViewControlSelectFields.AddItem("Forecast", "Forecast");
                            break;
                        // Tests "Event Time".
                        case GlobalDefines.RD_EVENTTIMESTAMP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Event Time"))
                                m_ListViewControlSelectFields.AddItem("Event Time", "Event Time");
                            break;
                        // Tests "Effective Date".
                        case GlobalDefines.RD_EFFDATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Effective Date"))
                                m_ListViewControlSelectFields.AddItem("Effective Date", "Effective Date");
                            break;
                        // Tests "Company".
                        case GlobalDefines.RD_COMPANY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Company"))
                                m_ListViewControlSelectFields.AddItem("Company", "Company");
                            break;
                        // This case adds nothing, so "No of Trades" is offered only when the saved
                        // layout already contains it.
                        case GlobalDefines.RD_TRADEDQTY_TRADES:
                            break;
                        // Tests "HeadLine" with the same capitalisation as the first pass.
                        case GlobalDefines.RD_EX_HEADLINE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("HeadLine"))
                                m_ListViewControlSelectFields.AddItem("HeadLine", "HeadLine");
                            break;


                        // Tests "Prev ATP".
                        case GlobalDefines.RD_PREVATP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev ATP"))
                                m_ListViewControlSelectFields.AddItem("Prev ATP", "Prev ATP");
                            break;
                        // Tests "Prev Value(Mln)".
                        case GlobalDefines.RD_PREVTRADEVALUE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev Value(Mln)"))
                                m_ListViewControlSelectFields.AddItem("Prev Value(Mln)", "Prev Value(Mln)");
                            break;
                        // Tests "PrevToPrevOI".
                        case GlobalDefines.RD_PREVTOPREVOI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("PrevToPrevOI"))
                                m_ListViewControlSelectFields.AddItem("PrevToPrevOI", "PrevToPrevOI");
                            break;
                        // Tests "PrevNetChgOI".
                        case GlobalDefines.RD_PREVNETCHGOI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("PrevNetChgOI"))
                                m_ListViewControlSelectFields.AddItem("PrevNetChgOI", "PrevNetChgOI");
                            break;
                        // Tests "Prev%ChgOI".
                        case GlobalDefines.RD_PREVPERCENTCHGOI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev%ChgOI"))
                                m_ListViewControlSelectFields.AddItem("Prev%ChgOI", "Prev%ChgOI");
                            break;
                        // Tests "PrevNetChg".
                        case GlobalDefines.RD_PREVNETCHG:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("PrevNetChg"))
                                m_ListViewControlSelectFields.AddItem("PrevNetChg", "PrevNetChg");
                            break;
                        // Tests "Prev%Chg".
                        case GlobalDefines.RD_PREVPERCENTCHG:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev%Chg"))
                                m_ListViewControlSelectFields.AddItem("Prev%Chg", "Prev%Chg");
                            break;
                        // Tests "Sector" for RD_COMPANYINDUSTRY.
                        case GlobalDefines.RD_COMPANYINDUSTRY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Sector"))
                                m_ListViewControlSelectFields.AddItem("Sector", "Sector");
                            break;
                        // Tests "Last30MinsVolume".
                        case GlobalDefines.RD_LAST30MINS_VOLUME:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Last30MinsVolume"))
                                m_ListViewControlSelectFields.AddItem("Last30MinsVolume", "Last30MinsVolume");
                            break;
                        // Tests "Last30MinsATP".
                        case GlobalDefines.RD_LAST30MINS_ATP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Last30MinsATP"))
                                m_ListViewControlSelectFields.AddItem("Last30MinsATP", "Last30MinsATP");
                            break;
                        // Tests "Last30MinsOI".
                        case GlobalDefines.RD_LAST30MINS_OI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Last30MinsOI"))
                                m_ListViewControlSelectFields.AddItem("Last30MinsOI", "Last30MinsOI");
                            break;
                        // Tests "Last1HrVolume".
                        case GlobalDefines.RD_LASTONEHOUR_VOLUME:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Last1HrVolume"))
                                m_ListViewControlSelectFields.AddItem("Last1HrVolume", "Last1HrVolume");
                            break;
                        // Tests "Last1HrATP".
                        case GlobalDefines.RD_LASTONEHOUR_ATP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Last1HrATP"))
                                m_ListViewControlSelectFields.AddItem("Last1HrATP", "Last1HrATP");
                            break;
                        // Tests "Last1HrOI".
                        case GlobalDefines.RD_LASTONEHOUR_OI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Last1HrOI"))
                                m_ListViewControlSelectFields.AddItem("Last1HrOI", "Last1HrOI");
                            break;
                      
                        // Tests "TBQ".
                        case GlobalDefines.RD_TOTAL_BUY_QTY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("TBQ"))
                                m_ListViewControlSelectFields.AddItem("TBQ", "TBQ");
                            break;
                        // Tests "TAQ".
                        case GlobalDefines.RD_TOTAL_ASK_QTY:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("TAQ"))
                                m_ListViewControlSelectFields.AddItem("TAQ", "TAQ");
                            break;
                        // Tests "Life Time High".
                        case GlobalDefines.RD_LIFE_TIME_HIGH:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Life Time High"))
                                m_ListViewControlSelectFields.AddItem("Life Time High", "Life Time High");
                            break;
                        // Tests "Life Time Low".
                        case GlobalDefines.RD_LIFE_TIME_LOW:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Life Time Low"))
                                m_ListViewControlSelectFields.AddItem("Life Time Low", "Life Time Low");
                            break;
                        // Tests "Life Time High Date".
                        case GlobalDefines.RD_LIFE_TIME_HIGH_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Life Time High Date"))
                                m_ListViewControlSelectFields.AddItem("Life Time High Date", "Life Time High Date");
                            break;
                        // Tests "Life Time Low Date".
                        case GlobalDefines.RD_LIFE_TIME_LOW_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Life Time Low Date"))
                                m_ListViewControlSelectFields.AddItem("Life Time Low Date", "Life Time Low Date");
                            break;
                        // Tests "BuyVolume".
                        case GlobalDefines.RD_BUY_TRADE_VOLUME:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("BuyVolume"))
                                m_ListViewControlSelectFields.AddItem("BuyVolume", "BuyVolume");
                            break;
                        // Tests "SellVolume".
                        case GlobalDefines.RD_SELL_TRADE_VOLUME:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SellVolume"))
                                m_ListViewControlSelectFields.AddItem("SellVolume", "SellVolume");
                            break;
                        // Tests "PrevToPrevClose".
                        case GlobalDefines.RD_PREV_TO_PREV_CLOSE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("PrevToPrevClose"))
                                m_ListViewControlSelectFields.AddItem("PrevToPrevClose", "PrevToPrevClose");
                            break;
                        // Tests "Hist LTP".
                        case GlobalDefines.RD_HIST_LTP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Hist LTP"))
                                m_ListViewControlSelectFields.AddItem("Hist LTP", "Hist LTP");
                            break;
                        // Tests "Hist OI".
                        case GlobalDefines.RD_HIST_OI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Hist OI"))
                                m_ListViewControlSelectFields.AddItem("Hist OI", "Hist OI");
                            break;
                        // Tests "Div Ex.Date".
                        case GlobalDefines.RD_DIV_EX_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Div Ex.Date"))
                                m_ListViewControlSelectFields.AddItem("Div Ex.Date", "Div Ex.Date");
                            break;
                        // Tests "Div RecordDate".
                        case GlobalDefines.RD_DIV_RECORD_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Div RecordDate"))
                                m_ListViewControlSelectFields.AddItem("Div RecordDate", "Div RecordDate");
                            break;
                        // Tests "Div DeclaredDate".
                        case GlobalDefines.RD_DIV_DECLARED_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Div DeclaredDate"))
                                m_ListViewControlSelectFields.AddItem("Div DeclaredDate", "Div DeclaredDate");
                            break;
                        // Tests "Annual DPS".
                        case GlobalDefines.RD_ANNUAL_DPS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Annual DPS"))
                                m_ListViewControlSelectFields.AddItem("Annual DPS", "Annual DPS");
                            break;
                        // Tests "Last DPS".
                        case GlobalDefines.RD_LAST_DPS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Last DPS"))
                                m_ListViewControlSelectFields.AddItem("Last DPS", "Last DPS");
                            break;
                        // Tests "Next CorpType".
                        case GlobalDefines.RD_NXT_CORP_TYPE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Next CorpType"))
                                m_ListViewControlSelectFields.AddItem("Next CorpType", "Next CorpType");
                            break;
                        // Tests "Next CorpDate".
                        case GlobalDefines.RD_NXT_CORP_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Next CorpDate"))
                                m_ListViewControlSelectFields.AddItem("Next CorpDate", "Next CorpDate");
                            break;
                        // The quarterly net-profit keys are tested with the same quarter suffixes
                        // the first pass wrote.
                        case GlobalDefines.RD_Q1NP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("N.Profit In Crs(Jan-Mar)"))
                                m_ListViewControlSelectFields.AddItem("N.Profit In Crs(Jan-Mar)", "N.Profit In Crs(Jan-Mar)");
                            break;
                        // Second-quarter net-profit test.
                        case GlobalDefines.RD_Q2NP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("N.Profit In Crs(Apr-Jun)"))
                                m_ListViewControlSelectFields.AddItem("N.Profit In Crs(Apr-Jun)", "N.Profit In Crs(Apr-Jun)");
                            break;
                        // Third-quarter net-profit test.
                        case GlobalDefines.RD_Q3NP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("N.Profit In Crs(Jul-Sep)"))
                                m_ListViewControlSelectFields.AddItem("N.Profit In Crs(Jul-Sep)", "N.Profit In Crs(Jul-Sep)");
                            break;
                        // Fourth-quarter net-profit test.
                        case GlobalDefines.RD_Q4NP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("N.Profit In Crs(Oct-Dec)"))
                                m_ListViewControlSelectFields.AddItem("N.Profit In Crs(Oct-Dec)", "N.Profit In Crs(Oct-Dec)");
                            break;
                        // GPM keys tested with the GPM spelling that matches the first pass.
                        case GlobalDefines.RD_Q1GMP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("GPM %(Jan-Mar)"))
                                m_ListViewControlSelectFields.AddItem("GPM %(Jan-Mar)", "GPM %(Jan-Mar)");
                            break;
                        // Second-quarter GPM test.
                        case GlobalDefines.RD_Q2GMP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("GPM %(Apr-Jun)"))
                                m_ListViewControlSelectFields.AddItem("GPM %(Apr-Jun)", "GPM %(Apr-Jun)");
                            break;
                        // Third-quarter GPM test.
                        case GlobalDefines.RD_Q3GMP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("GPM %(Jul-Sep)"))
                                m_ListViewControlSelectFields.AddItem("GPM %(Jul-Sep)", "GPM %(Jul-Sep)");
                            break;
                        // Fourth-quarter GPM test.
                        case GlobalDefines.RD_Q4GMP:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("GPM %(Oct-Dec)"))
                                m_ListViewControlSelectFields.AddItem("GPM %(Oct-Dec)", "GPM %(Oct-Dec)");
                            break;
                        // Quarterly NPM key tests begin here.
                        case GlobalDefines.RD_Q1NPM:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("NPM %(Jan-Mar)"))
                                m_ListViewControlSelectFields.AddItem("NPM %(Jan-Mar)", "NPM %(Jan-Mar)");
                            break;
                        // Second-quarter NPM test.
                        case GlobalDefines.RD_Q2NPM:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("NPM %(Apr-Jun)"))
                                m_ListViewControlSelectFields.AddItem("NPM %(Apr-Jun)", "NPM %(Apr-Jun)");
                            break;
                        // Third-quarter NPM test.
                        case GlobalDefines.RD_Q3NPM:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("NPM %(Jul-Sep)"))
                                m_ListViewControlSelectFields.AddItem("NPM %(Jul-Sep)", "NPM %(Jul-Sep)");
                            break;
                        // Fourth-quarter NPM test.
                        case GlobalDefines.RD_Q4NPM:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("NPM %(Oct-Dec)"))
                                m_ListViewControlSelectFields.AddItem("NPM %(Oct-Dec)", "NPM %(Oct-Dec)");
                            break;
                        // Quarterly net-sales key tests begin here.
                        case GlobalDefines.RD_Q1NS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("N.Sales In Crs(Jan-Mar)"))
                                m_ListViewControlSelectFields.AddItem("N.Sales In Crs(Jan-Mar)", "N.Sales In Crs(Jan-Mar)");
                            break;
                        // Second-quarter net-sales test.
                        case GlobalDefines.RD_Q2NS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("N.Sales In Crs(Apr-Jun)"))
                                m_ListViewControlSelectFields.AddItem("N.Sales In Crs(Apr-Jun)", "N.Sales In Crs(Apr-Jun)");
                            break;
                        // Third-quarter net-sales test.
                        case GlobalDefines.RD_Q3NS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("N.Sales In Crs(Jul-Sep)"))
                                m_ListViewControlSelectFields.AddItem("N.Sales In Crs(Jul-Sep)", "N.Sales In Crs(Jul-Sep)");
                            break;
                        // Fourth-quarter net-sales test.
                        case GlobalDefines.RD_Q4NS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("N.Sales In Crs(Oct-Dec)"))
                                m_ListViewControlSelectFields.AddItem("N.Sales In Crs(Oct-Dec)", "N.Sales In Crs(Oct-Dec)");
                            break;
                        // Quarterly EPS key tests begin here.
                        case GlobalDefines.RD_Q1EPS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("EPS(Jan-Mar)"))
                                m_ListViewControlSelectFields.AddItem("EPS(Jan-Mar)", "EPS(Jan-Mar)");
                            break;
                        // Second-quarter EPS test.
                        case GlobalDefines.RD_Q2EPS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("EPS(Apr-Jun)"))
                                m_ListViewControlSelectFields.AddItem("EPS(Apr-Jun)", "EPS(Apr-Jun)");
                            break;
                        // Third-quarter EPS test.
                        case GlobalDefines.RD_Q3EPS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("EPS(Jul-Sep)"))
                                m_ListViewControlSelectFields.AddItem("EPS(Jul-Sep)", "EPS(Jul-Sep)");
                            break;
                        // Fourth-quarter EPS test.
                        case GlobalDefines.RD_Q4EPS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("EPS(Oct-Dec)"))
                                m_ListViewControlSelectFields.AddItem("EPS(Oct-Dec)", "EPS(Oct-Dec)");
                            break;
                        // The SHP family is tested key by key with the same parenthesised
                        // suffixes.
                        case GlobalDefines.RD_PROMOTER:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(Promoter)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(Promoter)", "SHP %(Promoter)");
                            break;
                        // Tests "SHP %(Institutions)".
                        case GlobalDefines.RD_INSTITUTIONS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(Institutions)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(Institutions)", "SHP %(Institutions)");
                            break;
                        // Tests "SHP %(MF)".
                        case GlobalDefines.RD_MF:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(MF)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(MF)", "SHP %(MF)");
                            break; 
                        // Tests "SHP %(Insurance)".
                        case GlobalDefines.RD_INSURANCE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(Insurance)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(Insurance)", "SHP %(Insurance)");
                            break;
                        // Tests "SHP %(GOI)".
                        case GlobalDefines.RD_GOI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(GOI)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(GOI)", "SHP %(GOI)");
                            break;
                        // Tests "SHP %(FII)".
                        case GlobalDefines.RD_FII:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(FII)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(FII)", "SHP %(FII)");
                            break;
                        // Tests "SHP %(Individual)".
                        case GlobalDefines.RD_INDIVIDUAL:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(Individual)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(Individual)", "SHP %(Individual)");
                            break;
                        // Tests "SHP %(Corporates)".
                        case GlobalDefines.RD_CORPORATES:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(Corporates)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(Corporates)", "SHP %(Corporates)");
                            break;
                        // Tests "SHP %(NRI/OCB)" including the slash.
                        case GlobalDefines.RD_NRI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(NRI/OCB)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(NRI/OCB)", "SHP %(NRI/OCB)");
                            break;
                        // Tests "SHP %(FDI)".
                        case GlobalDefines.RD_FDI:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(FDI)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(FDI)", "SHP %(FDI)");
                            break;
                        // Tests "SHP %(Custodians)".
                        case GlobalDefines.RD_CUSTODIANS:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(Custodians)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(Custodians)", "SHP %(Custodians)");
                            break;
                        // Tests "SHP %(Other)".
                        case GlobalDefines.RD_OTHER:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("SHP %(Other)"))
                                m_ListViewControlSelectFields.AddItem("SHP %(Other)", "SHP %(Other)");
                            break;
                        // Tests "Div Pay Date".
                        case GlobalDefines.RD_DIV_PAY_DATE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Div Pay Date"))
                                m_ListViewControlSelectFields.AddItem("Div Pay Date", "Div Pay Date");
                            break;
                        // Tests "WkOpen".
                        case GlobalDefines.RD_WKOPEN:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("WkOpen"))
                                m_ListViewControlSelectFields.AddItem("WkOpen", "WkOpen");
                            break;
                        // Tests "WkHigh".
                        case GlobalDefines.RD_WKHIGH:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("WkHigh"))
                                m_ListViewControlSelectFields.AddItem("WkHigh", "WkHigh");
                            break;
                        // Tests "WkLow".
                        case GlobalDefines.RD_WKLOW:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("WkLow"))
                                m_ListViewControlSelectFields.AddItem("WkLow", "WkLow");
                            break;
                        // Tests "Prev.WkClose".
                        case GlobalDefines.RD_PREV_WKCLOSE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev.WkClose"))
                                m_ListViewControlSelectFields.AddItem("Prev.WkClose", "Prev.WkClose");
                            break;
                        // Tests "Mth.Open".
                        case GlobalDefines.RD_MTHOPEN:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Mth.Open"))
                                m_ListViewControlSelectFields.AddItem("Mth.Open", "Mth.Open");
                            break;
                        // Tests "Prev.Mth.Close".
                        case GlobalDefines.RD_PREV_MTHCLOSE:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev.Mth.Close"))
                                m_ListViewControlSelectFields.AddItem("Prev.Mth.Close", "Prev.Mth.Close");
                            break;
                        // Tests "Mth.High".
                        case GlobalDefines.RD_MTHHIGH:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Mth.High"))
                                m_ListViewControlSelectFields.AddItem("Mth.High", "Mth.High");
                            break;
                        // Tests "Mth.Low".
                        case GlobalDefines.RD_MTHLOW:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Mth.Low"))
                                m_ListViewControlSelectFields.AddItem("Mth.Low", "Mth.Low");
                            break;
                        // Tests "P/C Ratio".
                        case GlobalDefines.RD_PCRATIO:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("P/C Ratio"))
                                m_ListViewControlSelectFields.AddItem("P/C Ratio", "P/C Ratio");
                            break;
                        // Tests "P/C Ratio(Cum.)".
                        case GlobalDefines.RD_PCRATIO_CUM:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("P/C Ratio(Cum.)"))
                                m_ListViewControlSelectFields.AddItem("P/C Ratio(Cum.)", "P/C Ratio(Cum.)");
                            break;
                        // Dated columns one to five are offered under their fixed keys when not
                        // saved.
                        case GlobalDefines.RD_DATED_COLUMN1:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Dated Column1"))
                                m_ListViewControlSelectFields.AddItem("Dated Column1", "Dated Column1");
                            break;
                        // Tests "Dated Column2".
                        case GlobalDefines.RD_DATED_COLUMN2:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Dated Column2"))
                                m_ListViewControlSelectFields.AddItem("Dated Column2", "Dated Column2");
                            break;
                        // Tests "Dated Column3".
                        case GlobalDefines.RD_DATED_COLUMN3:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Dated Column3"))
                                m_ListViewControlSelectFields.AddItem("Dated Column3", "Dated Column3");
                            break;
                        // Tests "Dated Column4".
                        case GlobalDefines.RD_DATED_COLUMN4:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Dated Column4"))
                                m_ListViewControlSelectFields.AddItem("Dated Column4", "Dated Column4");
                            break;
                        // Tests "Dated Column5".
                        case GlobalDefines.RD_DATED_COLUMN5:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Dated Column5"))
                                m_ListViewControlSelectFields.AddItem("Dated Column5", "Dated Column5");
                            break;
                        // Tests "20DMA".
                        case GlobalDefines.RD_DMA20:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("20DMA"))
                                m_ListViewControlSelectFields.AddItem("20DMA", "20DMA");
                            break;
                        // Tests "50DMA".
                        case GlobalDefines.RD_DMA50:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("50DMA"))
                                m_ListViewControlSelectFields.AddItem("50DMA", "50DMA");
                            break;
                        // Tests "100DMA".
                        case GlobalDefines.RD_DMA100:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("100DMA"))
                                m_ListViewControlSelectFields.AddItem("100DMA", "100DMA");
                            break;
                        // Tests "200DMA".
                        case GlobalDefines.RD_DMA200:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("200DMA"))
                                m_ListViewControlSelectFields.AddItem("200DMA", "200DMA");
                            break;
                        // Tests "Var%".
                        case GlobalDefines.RD_VAR:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Var%"))
                                m_ListViewControlSelectFields.AddItem("Var%", "Var%");
                            break;
                        // Tests "RSI 14".
                        case GlobalDefines.RD_RSI1:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("RSI 14"))
                                m_ListViewControlSelectFields.AddItem("RSI 14", "RSI 14");
                            break;
                        // RD_VOLUME5DAYSAVG is the loop's upper bound, so it is the last id the
                        // counter takes.
                        case GlobalDefines.RD_VOLUME5DAYSAVG:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("5 Days Volume Average"))
                                m_ListViewControlSelectFields.AddItem("5 Days Volume Average", "5 Days Volume Average");
                            break;
                        // These four cases run only if their constants fall within the loop
                        // bounds; otherwise the weekly and monthly previous fields are listed only
                        // when saved.
                        case GlobalDefines.RD_PREVWKHIGH:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev.WkHigh"))
                                m_ListViewControlSelectFields.AddItem("Prev.WkHigh", "Prev.WkHigh");
                            break;
                        // Tests "Prev.WkLow", subject to the same bound condition.
                        case GlobalDefines.RD_PREVWKLOW:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev.WkLow"))
                                m_ListViewControlSelectFields.AddItem("Prev.WkLow", "Prev.WkLow");
                            break;
                        // Tests "Prev.MthHigh", subject to the same bound condition.
                        case GlobalDefines.RD_PREVMTHHIGH:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev.MthHigh"))
                                m_ListViewControlSelectFields.AddItem("Prev.MthHigh", "Prev.MthHigh");
                            break;
                        // Tests "Prev.MthLow", the last case of the second pass.
                        case GlobalDefines.RD_PREVMTHLOW:
                            if (!m_ListViewControlSelectFields.Items.ContainsKey("Prev.MthLow"))
                                m_ListViewControlSelectFields.AddItem("Prev.MthLow", "Prev.MthLow");
                            break;                        
                    }
                }
            }
        }
        #endregion



        #endregion 


    }
}
