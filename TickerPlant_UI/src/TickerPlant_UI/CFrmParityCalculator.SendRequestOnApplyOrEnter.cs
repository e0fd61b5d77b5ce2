/*
 * Applies the parity calculator's current choices. It picks a USD/INR rate source, resolves
 * broadcast keys for the chosen base and future contracts, subscribes to any key not yet
 * requested, and then rebuilds the table behind the grid. SendRequestOnApplyOrEnter runs three
 * stages in a fixed order. First the currency stage sets the local strBCastKeyforUSDINR and
 * strRowValue. Next, only when m_bIsNewRowAddition is set, the contract stage sets
 * m_strBaseContractBCastKey and m_strFutureContractBCastKey. Last, the table pass reads all four
 * values to refresh every existing row and possibly append one new row. Subscription state is
 * shared through the lists m_arrCurrencyKeys and m_arrKeys and through per-key usage counts stored
 * as strings. Keys picked through NEAR, NEXT or FAR are stored in the table with a "1@@", "2@@" or
 * "3@@" prefix, which is split off wherever keys are compared or looked up.
 */
using System;
using System.Collections;
using System.Text;
using TickerPlant_Common;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME;
using System.Data;
namespace TickerPlant_UI
{
    public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow
    {
            /// <summary>
            /// Takes no arguments and returns nothing; every result is written to shared state.
            /// That state is the subscription lists, the two count tables, m_stFilterCriteria,
            /// m_objDataTable and the grid's DataSource. The currency stage and the table pass run
            /// whether or not m_bIsNewRowAddition is set. So even when no contract is being added,
            /// each existing row still gets fresh contract prices, rate and parity.
            /// </summary>
            public void SendRequestOnApplyOrEnter()
            {
            try
            {
                // dbBaseTradedPrice carries the USD/INR rate that goes into CalculateParity. It is
                // reset to 0 before each row and again before the new row is built, and a value of
                // 0 is exactly what stops parity from being calculated. dbFutureTradedPrice and
                // dbBaseContractTradedPrice only hold prices on their way into the table.
                double dbparitycalculted=0d, dbBaseTradedPrice=0d, dbFutureTradedPrice=0d;
                // strKeyNotinHashTable holds the readable lookup text, for example "NEAR" or
                // "COMEX ABC". strCurrencyKeyNotinHashTable holds the broadcast key that text maps
                // to. Every exchange block below shares both variables, so each block sets them
                // before reading them, and a value left over from an earlier block is never used
                // for lookup.
                string strKeyNotinHashTable=""; double dbBaseContractTradedPrice=0d;string strCurrencyKeyNotinHashTable="";
                // A scratch integer used to read a count that is stored as a string, before the
                // count is written back raised or lowered by one. It serves the contract counts
                // and the currency counts alike, and it is reset to 0 before each currency count.
                int MCXBCastrequestCount=0;
                // This starts as a new list, but the single-currency pruning branches point it at
                // m_arrCurrencyKeys itself, not at a copy. From then on, every RemoveAt and Clear
                // made through it changes the member list directly.
                System.Collections.ArrayList arrCurrencyKeys = new System.Collections.ArrayList();
                // strBCastKeyforUSDINR is the chosen source's broadcast key. It may carry an "n@@"
                // prefix, and for a manual rate it is "OTHER" plus the typed text. strRowValue is
                // the label written to the BaseCurrency column. Both stay empty if no source
                // branch assigns them, for example when the MCXSX or DGCX expiry text is missing
                // from its hashtable.
                string strBCastKeyforUSDINR = "", strRowValue = "";
                // At most one source branch runs, tested in this order: broadcast spot, COMP spot,
                // MCXSX, DGCX, manual. If none of these radio buttons is checked, the currency
                // subscriptions are not touched and the empty key and label flow into the table
                // pass.
                if (m_rdoBtnValuefromBCast.Checked)
                {
                    // The spot key comes from a field set outside this method. It has no expiry
                    // prefix, so the "@@" splitting in the table pass leaves it unchanged.
                    strBCastKeyforUSDINR = m_strBCastKeyforUSDINRSpot;
                    // The button caption becomes the BaseCurrency label of every row that uses
                    // this source.
                    strRowValue = m_rdoBtnValuefromBCast.Text;
                    // A key missing from m_arrCurrencyKeys means this source has not been
                    // subscribed yet. Only then is a broadcast request made. A key that is already
                    // present leads instead to pruning the other currency keys when multi-currency
                    // is off.
                    if (!m_arrCurrencyKeys.Contains(m_strBCastKeyforUSDINRSpot))
                    {
                        // The delegate is optional. When it is set, its result replaces
                        // m_objArrayListKeyCheck just before IsHashKeyExist is asked about the
                        // key, so the check follows a fresh fetch.
                        if (GetEventBCastRequestEvnt != null)
                        {
                            m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                        }
                        // A false result ends the method at the warning below. Nothing in
                        // m_arrCurrencyKeys has changed yet at that point, because every change
                        // happens inside the true branch.
                        bool blnIsHashKeyExist = this.IsHashKeyExist(m_strBCastKeyforUSDINRSpot);
                        if (blnIsHashKeyExist)
                        {
                            // With multi-currency off, only one USD/INR source may stay
                            // subscribed. Every earlier currency key is therefore unsubscribed and
                            // forgotten before the new key is added. With multi-currency on, the
                            // earlier keys stay subscribed alongside the new one.
                            if (!m_CheckBoxMultiCurrency.Checked)
                            {
                                // No delete request is sent when the list is empty. The argument 1
                                // is passed unchanged to SendEventDelBCastRequestEvnt in every
                                // currency branch.
                                if (m_arrCurrencyKeys.Count > 0)
                                {
                                    SendEventDelBCastRequestEvnt(m_arrCurrencyKeys, 1);
                                }
                                m_arrCurrencyKeys.Clear();
                            }
                            // The cached online USD/INR value is zeroed and the online flag is
                            // set, so a rate held for the previous source is not carried over to
                            // the new key.
                            m_dbOnlineUSDINRValue = 0;
                            m_bIsOnlineUSDINR = true;
                            // Recording the key before the request means the next Apply with the
                            // same source finds it in m_arrCurrencyKeys and takes the
                            // already-subscribed branch, instead of subscribing a second time.
                            m_arrCurrencyKeys.Add(m_strBCastKeyforUSDINRSpot);
                            // The request names this form as sender, together with the unprefixed
                            // spot key.
                            SendEventBCastRequestEvnt(this, m_strBCastKeyforUSDINRSpot);

                        }
                        else
                        {
                            // Returning here skips the contract stage, the table pass and the grid
                            // rebind, so the grid keeps showing its previous data.
                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                        }
                        // This is reached only after a new subscription succeeds. An Apply with a
                        // spot key that is already subscribed therefore leaves m_stFilterCriteria
                        // as it was. An empty currency part records that this source has no expiry
                        // or manual value.
                        m_stFilterCriteria.m_strValue = m_rdoBtnValuefromBCast.Text;
                        m_stFilterCriteria.m_strCurrency = "";
                    }
                    else if(!m_CheckBoxMultiCurrency.Checked)
                    {
                        // This copies a reference, not the list. The RemoveAt, the delete request
                        // and both Clear calls below all act on m_arrCurrencyKeys.
                        arrCurrencyKeys = m_arrCurrencyKeys;
                        // The selected key is certainly present, since the Contains test above
                        // succeeded, so IndexOf cannot return -1 here. Taking it out first keeps
                        // it out of the delete request.
                        arrCurrencyKeys.RemoveAt(arrCurrencyKeys.IndexOf(m_strBCastKeyforUSDINRSpot));
                        // Worked example: [spot, X, Y] becomes [X, Y] after the removal. X and Y
                        // are unsubscribed, and the list is emptied and refilled as [spot]. The
                        // subscription that is still wanted is never dropped.
                        if (arrCurrencyKeys.Count>0)
                        {
                            SendEventDelBCastRequestEvnt(arrCurrencyKeys, 1);
                        }
                        // Both names refer to one list, so after these two calls it is empty until
                        // the selected key is added back as its only entry.
                        arrCurrencyKeys.Clear();
                        m_arrCurrencyKeys.Clear();

                        m_arrCurrencyKeys.Add(m_strBCastKeyforUSDINRSpot);
                    }
                    // The manual-value box is hidden for every broadcast source. The manual branch
                    // below does not change its visibility.
                    m_TPTextBoxUSDINRValue.Visible = false;
                }
                else if (m_rdobtnUSDINRCOMP.Checked)
                {
                    // Same flow as the spot branch, but with the COMP spot key. Unlike that
                    // branch, the filter criteria here are written after both the subscribe path
                    // and the already-subscribed path.
                    strBCastKeyforUSDINR = m_strBCastKeyforUSDINRCOMPSpot;
                    strRowValue = m_rdobtnUSDINRCOMP.Text;
                    // A COMP key absent from m_arrCurrencyKeys is subscribed anew. A present one
                    // only prunes the other keys, and only in single-currency mode.
                    if (!m_arrCurrencyKeys.Contains(m_strBCastKeyforUSDINRCOMPSpot))
                    {
                        if (GetEventBCastRequestEvnt != null)
                        {
                            m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                        }
                        // If IsHashKeyExist rejects the COMP key, the method stops at the warning
                        // below with the currency list still unchanged.
                        bool blnIsHashKeyExist = this.IsHashKeyExist(m_strBCastKeyforUSDINRCOMPSpot);
                        if (blnIsHashKeyExist)
                        {
                            // In single-currency mode every previous currency key is unsubscribed
                            // before the COMP key is added, including a spot key chosen on an
                            // earlier Apply.
                            if (!m_CheckBoxMultiCurrency.Checked)
                            {
                                if (m_arrCurrencyKeys.Count > 0)
                                {
                                    SendEventDelBCastRequestEvnt(m_arrCurrencyKeys, 1);
                                }
                                m_arrCurrencyKeys.Clear();
                            }
                            // As in the spot branch, the cached online rate is dropped so that
                            // only values for the new key are used from now on.
                            m_dbOnlineUSDINRValue = 0;
                            m_bIsOnlineUSDINR = true;
                            m_arrCurrencyKeys.Add(m_strBCastKeyforUSDINRCOMPSpot);
                            SendEventBCastRequestEvnt(this, m_strBCastKeyforUSDINRCOMPSpot);

                        }
                        else
                        {
                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                        }
                    }
                    else if (!m_CheckBoxMultiCurrency.Checked)
                    {
                        // Same aliasing as in the spot branch. The removal, the delete request for
                        // the rest and the clears all operate on m_arrCurrencyKeys, which ends up
                        // holding only the COMP key.
                        arrCurrencyKeys = m_arrCurrencyKeys;
                        arrCurrencyKeys.RemoveAt(arrCurrencyKeys.IndexOf(m_strBCastKeyforUSDINRCOMPSpot));
                        if (arrCurrencyKeys.Count > 0)
                        {
                            SendEventDelBCastRequestEvnt(arrCurrencyKeys, 1);
                        }
                        arrCurrencyKeys.Clear();
                        m_arrCurrencyKeys.Clear();

                        // After this the list holds exactly one entry, the COMP key, whatever it
                        // held before.
                        m_arrCurrencyKeys.Add(m_strBCastKeyforUSDINRCOMPSpot);
                    }
                    // Written on every pass through this branch, including when the key was
                    // already subscribed.
                    m_stFilterCriteria.m_strValue = m_rdobtnUSDINRCOMP.Text;
                    m_stFilterCriteria.m_strCurrency = "";
                    m_TPTextBoxUSDINRValue.Visible = false;
                }
                //mcxsx
                else if (m_rdobtnMCXSX.Checked)
                {
                    // If the expiry text is not a key of m_objMCXSXExpiryHashTable, this branch
                    // does nothing at all. No key, no label and no subscription change result, and
                    // strBCastKeyforUSDINR stays empty for the table pass.
                    if (m_objMCXSXExpiryHashTable.ContainsKey(m_TPComboBoxMCXSXExpiry.Text))
                    {
                        // Relative expiries give the table key a position prefix: NEAR gives "1@@"
                        // before the mapped value, NEXT gives "2@@" and FAR gives "3@@". A
                        // concrete expiry uses the mapped value without a prefix.
                        if (m_TPComboBoxMCXSXExpiry.Text == "NEAR")
                        {
                            // The prefixed form goes only into the row's currency-key cell.
                            // Subscriptions and rate lookups use the bare value, which the table
                            // pass recovers by splitting on "@@".
                            strBCastKeyforUSDINR = Convert.ToString(1 + "@@" + Convert.ToString(m_objMCXSXExpiryHashTable[m_TPComboBoxMCXSXExpiry.Text]));
                            // The label names a concrete combo item chosen by the item count. With
                            // 2 items NEAR uses Items[1], with 4 items Items[2], and otherwise
                            // Items[3], which needs at least four items. An index past the end
                            // throws and ends the method through the catch.
                            if (m_TPComboBoxMCXSXExpiry.Items.Count == 2)
                                strRowValue = m_rdobtnMCXSX.Text + " " + Convert.ToString(m_TPComboBoxMCXSXExpiry.Items[1]);
                            else if (m_TPComboBoxMCXSXExpiry.Items.Count == 4)
                                strRowValue = m_rdobtnMCXSX.Text + " " + Convert.ToString(m_TPComboBoxMCXSXExpiry.Items[2]);
                            else
                                strRowValue = m_rdobtnMCXSX.Text + " " + Convert.ToString(m_TPComboBoxMCXSXExpiry.Items[3]);
                        }
                        else if (m_TPComboBoxMCXSXExpiry.Text == "NEXT")
                        {
                            // NEXT is stored with the "2@@" prefix.
                            strBCastKeyforUSDINR = Convert.ToString(2 + "@@" + Convert.ToString(m_objMCXSXExpiryHashTable[m_TPComboBoxMCXSXExpiry.Text]));
                            // NEXT labels with Items[3] when there are exactly 4 items, and
                            // otherwise with Items[4], which needs at least five items.
                            if (m_TPComboBoxMCXSXExpiry.Items.Count == 4)
                                strRowValue = m_rdobtnMCXSX.Text + " " + Convert.ToString(m_TPComboBoxMCXSXExpiry.Items[3]);
                            else
                                strRowValue = m_rdobtnMCXSX.Text + " " + Convert.ToString(m_TPComboBoxMCXSXExpiry.Items[4]);
                        }
                        else if (m_TPComboBoxMCXSXExpiry.Text == "FAR")
                        {
                            // FAR is stored with the "3@@" prefix.
                            strBCastKeyforUSDINR = Convert.ToString(3 + "@@" + Convert.ToString(m_objMCXSXExpiryHashTable[m_TPComboBoxMCXSXExpiry.Text]));
                            // FAR always labels with Items[5], so the combo needs at least six
                            // items whenever FAR is selected.
                            strRowValue = m_rdobtnMCXSX.Text + " " + Convert.ToString(m_TPComboBoxMCXSXExpiry.Items[5]);
                        }
                        else
                        {
                            // A concrete expiry maps straight to its key. The label is the button
                            // caption plus the expiry text itself.
                            strBCastKeyforUSDINR = Convert.ToString(m_objMCXSXExpiryHashTable[m_TPComboBoxMCXSXExpiry.Text]);
                            strRowValue = m_rdobtnMCXSX.Text + " " + m_TPComboBoxMCXSXExpiry.Text;
                        }
                        // The bare mapped value is what gets subscribed and tracked in
                        // m_arrCurrencyKeys. NEAR and a concrete expiry that map to the same value
                        // therefore share one subscription.
                        m_strBCastKeyforMCXSX = Convert.ToString(m_objMCXSXExpiryHashTable[m_TPComboBoxMCXSXExpiry.Text]);
                        // The same subscribe-or-prune decision as in the spot branches, made on
                        // the bare MCXSX key.
                        if (!m_arrCurrencyKeys.Contains(m_strBCastKeyforMCXSX))
                        {
                            // The key-check list is refetched right before the capacity test,
                            // exactly as in the other currency branches.
                            if (GetEventBCastRequestEvnt != null)
                            {
                                m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                            }
                            // A false result ends the method with the limit warning, and the
                            // currency list is left unchanged.
                            bool blnIsHashKeyExist = this.IsHashKeyExist(m_strBCastKeyforMCXSX);
                            if (blnIsHashKeyExist)
                            {
                                // In single-currency mode an MCXSX source replaces whatever
                                // currency key was subscribed before.
                                if (!m_CheckBoxMultiCurrency.Checked)
                                {
                                    if (m_arrCurrencyKeys.Count > 0)
                                    {
                                        SendEventDelBCastRequestEvnt(m_arrCurrencyKeys, 1);
                                    }
                                    m_arrCurrencyKeys.Clear();
                                }
                                // Switching to an MCXSX key also resets the cached USD/INR value
                                // and marks the rate as coming from the feed.
                                m_dbOnlineUSDINRValue = 0;
                                m_bIsOnlineUSDINR = true;
                                // The bare key is recorded, not the prefixed one. Choosing NEAR
                                // and then the concrete expiry it maps to therefore finds the key
                                // already present.
                                m_arrCurrencyKeys.Add(m_strBCastKeyforMCXSX);
                                SendEventBCastRequestEvnt(this, m_strBCastKeyforMCXSX);

                            }
                            else
                            {
                                // Returning skips the table pass, so rows keep their old rate
                                // until a later Apply succeeds.
                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                            }
                        }
                        else if (!m_CheckBoxMultiCurrency.Checked)
                        {
                            // A reference copy again. Pruning through arrCurrencyKeys changes
                            // m_arrCurrencyKeys itself.
                            arrCurrencyKeys = m_arrCurrencyKeys;
                            // The key is present, since Contains succeeded, so IndexOf gives a
                            // valid index for RemoveAt.
                            arrCurrencyKeys.RemoveAt(arrCurrencyKeys.IndexOf(m_strBCastKeyforMCXSX));
                            if (arrCurrencyKeys.Count > 0)
                            {
                                SendEventDelBCastRequestEvnt(arrCurrencyKeys, 1);
                            }
                            arrCurrencyKeys.Clear();
                            m_arrCurrencyKeys.Clear();

                            // The list ends holding only the MCXSX key.
                            m_arrCurrencyKeys.Add(m_strBCastKeyforMCXSX);
                        }
                        // The filter keeps the exchange caption and the raw expiry text. A NEAR
                        // choice is stored as "NEAR", not as the concrete contract label.
                        m_stFilterCriteria.m_strValue = m_rdobtnMCXSX.Text;
                        m_stFilterCriteria.m_strCurrency = m_TPComboBoxMCXSXExpiry.Text;
                        // Hidden for MCXSX as for every broadcast source, but only when the expiry
                        // text was found in the hashtable.
                        m_TPTextBoxUSDINRValue.Visible = false;
                    }
                }
                //dgcx
                else if (m_rdobtnDGCX.Checked)
                {
                    // DGCX follows MCXSX step for step, using the DGCX expiry hashtable and combo.
                    // An unknown expiry text again makes the branch do nothing.
                    if (m_objDGCXExpiryHashTable.ContainsKey(m_TPComboBoxDGCXExpiry.Text))
                    {
                        // The same position prefixes apply: 1@@ for NEAR, 2@@ for NEXT, 3@@ for
                        // FAR.
                        if (m_TPComboBoxDGCXExpiry.Text == "NEAR")
                        {
                            // The prefixed value is kept only for the row cell. The bare value is
                            // what gets subscribed.
                            strBCastKeyforUSDINR = Convert.ToString(1 + "@@" + Convert.ToString(m_objDGCXExpiryHashTable[m_TPComboBoxDGCXExpiry.Text]));
                            // Same index rule as MCXSX: with 2 items NEAR uses Items[1], with 4
                            // items Items[2], and otherwise Items[3].
                            if (m_TPComboBoxDGCXExpiry.Items.Count == 2)
                                strRowValue = m_rdobtnDGCX.Text + " " + Convert.ToString(m_TPComboBoxDGCXExpiry.Items[1]);
                            else if (m_TPComboBoxDGCXExpiry.Items.Count == 4)
                                strRowValue = m_rdobtnDGCX.Text + " " + Convert.ToString(m_TPComboBoxDGCXExpiry.Items[2]);
                            else
                                strRowValue = m_rdobtnDGCX.Text + " " + Convert.ToString(m_TPComboBoxDGCXExpiry.Items[3]);
                        }
                        else if (m_TPComboBoxDGCXExpiry.Text == "NEXT")
                        {
                            // NEXT gets "2@@" before the mapped value.
                            strBCastKeyforUSDINR = Convert.ToString(2 + "@@" + Convert.ToString(m_objDGCXExpiryHashTable[m_TPComboBoxDGCXExpiry.Text]));
                            // NEXT uses Items[3] with exactly 4 items, and otherwise Items[4].
                            if (m_TPComboBoxDGCXExpiry.Items.Count == 4)
                                strRowValue = m_rdobtnDGCX.Text + " " + Convert.ToString(m_TPComboBoxDGCXExpiry.Items[3]);
                            else
                                strRowValue = m_rdobtnDGCX.Text + " " + Convert.ToString(m_TPComboBoxDGCXExpiry.Items[4]);
                        }
                        else if (m_TPComboBoxDGCXExpiry.Text == "FAR")
                        {
                            // FAR gets "3@@" before the mapped value.
                            strBCastKeyforUSDINR = Convert.ToString(3 + "@@" + Convert.ToString(m_objDGCXExpiryHashTable[m_TPComboBoxDGCXExpiry.Text]));
                            // FAR reads Items[5], so six or more items are needed.
                            strRowValue = m_rdobtnDGCX.Text + " " + Convert.ToString(m_TPComboBoxDGCXExpiry.Items[5]);
                        }
                        else
                        {
                            // A concrete DGCX expiry is used unprefixed, and the label repeats the
                            // expiry text.
                            strBCastKeyforUSDINR = Convert.ToString(m_objDGCXExpiryHashTable[m_TPComboBoxDGCXExpiry.Text]);
                            strRowValue = m_rdobtnDGCX.Text + " " + m_TPComboBoxDGCXExpiry.Text;
                        }
                        // The bare key kept here is what m_arrCurrencyKeys tracks and what gets
                        // subscribed.
                        m_strBCastKeyforDGCX = Convert.ToString(m_objDGCXExpiryHashTable[m_TPComboBoxDGCXExpiry.Text]);
                        // A key not yet in the currency list leads to a new request. A present key
                        // only causes pruning in single-currency mode.
                        if (!m_arrCurrencyKeys.Contains(m_strBCastKeyforDGCX))
                        {

                            // The check list is refreshed from the delegate when one is attached.
                            // If none is attached, the last value assigned to
                            // m_objArrayListKeyCheck stays in place.
                            if (GetEventBCastRequestEvnt != null)
                            {
                                m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                            }
                            // A rejected key ends the method at the warning below.
                            bool blnIsHashKeyExist = this.IsHashKeyExist(m_strBCastKeyforDGCX);
                            if (blnIsHashKeyExist)
                            {
                                // Single-currency mode drops all earlier currency subscriptions
                                // before the DGCX key is added.
                                if (!m_CheckBoxMultiCurrency.Checked)
                                {
                                    if (m_arrCurrencyKeys.Count > 0)
                                    {
                                        SendEventDelBCastRequestEvnt(m_arrCurrencyKeys, 1);
                                    }
                                    m_arrCurrencyKeys.Clear();
                                }
                                // The cached USD/INR value is cleared and the online flag raised
                                // for the new DGCX key.
                                m_dbOnlineUSDINRValue = 0;
                                m_bIsOnlineUSDINR = true;
                                // The key is recorded before the request, so a repeated Apply
                                // treats it as already subscribed.
                                m_arrCurrencyKeys.Add(m_strBCastKeyforDGCX);
                                SendEventBCastRequestEvnt(this, m_strBCastKeyforDGCX);

                            }
                            else
                            {
                                // Leaving here skips the contract stage and the table refresh.
                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                            }
                        }
                        else if (!m_CheckBoxMultiCurrency.Checked)
                        {
                            // Shared reference: the edits below change m_arrCurrencyKeys directly.
                            arrCurrencyKeys = m_arrCurrencyKeys;
                            // Removing the selected key first keeps it subscribed while every
                            // other currency key is released.
                            arrCurrencyKeys.RemoveAt(arrCurrencyKeys.IndexOf(m_strBCastKeyforDGCX));
                            if (arrCurrencyKeys.Count > 0)
                            {
                                SendEventDelBCastRequestEvnt(arrCurrencyKeys, 1);
                            }
                            arrCurrencyKeys.Clear();
                            m_arrCurrencyKeys.Clear();

                            // Leaves exactly one currency key, the DGCX one.
                            m_arrCurrencyKeys.Add(m_strBCastKeyforDGCX);
                        }
                        // As for MCXSX, the filter stores the caption and the raw expiry text.
                        m_stFilterCriteria.m_strValue = m_rdobtnDGCX.Text;
                        m_stFilterCriteria.m_strCurrency = m_TPComboBoxDGCXExpiry.Text;
                        m_TPTextBoxUSDINRValue.Visible = false;
                    }
                }
                //manual
                else if (m_rdoBtnManualUSDINRValue.Checked)
                {
                    // A manual rate uses the fixed label "OTHER". The table pass treats it
                    // specially: such rows are not counted as subscriptions, and their rate is
                    // parsed from the text box.
                    strRowValue = "OTHER";
                    // Appending the typed text gives each distinct manual rate its own key. For
                    // example, a typed 75.5 gives "OTHER75.5".
                    strBCastKeyforUSDINR = "OTHER" + m_TPTextBoxUSDINRValue.Text;
                    // A typed rate needs no broadcast. In single-currency mode all currency
                    // subscriptions are simply dropped, and in multi-currency mode they remain.
                    if (!m_CheckBoxMultiCurrency.Checked)
                    {
                        if (m_arrCurrencyKeys.Count > 0)
                        {
                            // Every subscribed currency key is released in one request, and the
                            // list is emptied.
                            SendEventDelBCastRequestEvnt(m_arrCurrencyKeys, 1);
                        }
                        m_arrCurrencyKeys.Clear();
                    }
                    // Marks the rate as not coming from the feed. m_dbOnlineUSDINRValue is not
                    // touched in this branch.
                    m_bIsOnlineUSDINR = false;
                    m_stFilterCriteria.m_strValue = m_rdoBtnManualUSDINRValue.Text;
                    // The typed value is stored as the filter's currency part, where the broadcast
                    // branches store an expiry text or an empty string.
                    m_stFilterCriteria.m_strCurrency = m_TPTextBoxUSDINRValue.Text;
                }

                #region Contract Y
                #region gold
                // Contract keys are resolved only when a row is being added. Otherwise
                // m_strBaseContractBCastKey and m_strFutureContractBCastKey keep their earlier
                // values, and the table pass still compares rows against them.
                if (m_bIsNewRowAddition)
                {
                    // Each commodity tests every exchange it supports in separate ifs, not
                    // else-ifs. When base and future are on different exchanges, each side is
                    // therefore resolved by its own block.
                    if (m_TPComboBoxSymbol.Text == "GOLD")
                    {
                        // INTL.SPOT keys are built, not looked up. This block handles the spot
                        // side for gold whether it sits on the base side or the future side.
                        if (m_TPComboBoxBase.Text == "INTL.SPOT" || m_TPComboBoxFuture.Text == "INTL.SPOT")
                        {
                            // Starts the key-check list afresh. If GetEventBCastRequestEvnt is not
                            // set, it is still empty when IsHashKeyExist runs.
                            m_objArrayListKeyCheck = new ArrayList();
                            // CreateKey composes the key from the precious-metal exchange id, the
                            // futures-all category, the gold spot FT code and the ASCII bytes of
                            // the gold spot symbol. It writes the result into
                            // m_strGoldSPOTBCASTKey by ref.
                            CTickerPlantPreciousMetalDetail.CreateKey(Convert.ToInt32(CBSE_EXCHANGE.E_PRECIOUSMETAL),
                                  Convert.ToInt32(CPPRECIOUSMETAL_SYMBOL_CATEGORIES.CONSTANT_CPPRECIOUSMETALTOUCHLINE_FUTURES_ALL),
                                BASE_GOLD_SPOT_FTCODE, Encoding.ASCII.GetBytes(BASE_LONDON_GOLD_SPOT_EXCHANGE_SYMBOL),
                                ref m_strGoldSPOTBCASTKey);
                            // The base side wins when both sides are INTL.SPOT. Only the base key
                            // is assigned then, and the future key keeps its earlier value.
                            if (m_TPComboBoxBase.Text == "INTL.SPOT")
                            {
                                m_strBaseContractBCastKey = m_strGoldSPOTBCASTKey;
                            }
                            else if (m_TPComboBoxFuture.Text == "INTL.SPOT")
                            {
                                m_strFutureContractBCastKey = m_strGoldSPOTBCASTKey;
                            }
                            // m_arrKeys holds the contract keys this form has already subscribed.
                            // Only a key missing from it leads to a broadcast request.
                            if (!m_arrKeys.Contains(m_strGoldSPOTBCASTKey))
                            {
                                // The check list is refreshed from the delegate just before the
                                // capacity test.
                                if (GetEventBCastRequestEvnt != null)
                                {
                                    m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                }
                                // A false result shows the limit warning and ends the method. The
                                // contract key chosen above stays assigned, but nothing is
                                // subscribed.
                                bool blnIsHashKeyExist = this.IsHashKeyExist(m_strGoldSPOTBCASTKey);
                                if (blnIsHashKeyExist)
                                {
                                    // The key is recorded, given a usage count of "1" and then
                                    // subscribed. Within this method every entry added to
                                    // m_arrKeys gets its count entry at the same moment.
                                    m_arrKeys.Add(m_strGoldSPOTBCASTKey);
                                    m_objBCastrequestCountHashTable.Add(m_strGoldSPOTBCASTKey, "1");
                                    SendEventBCastRequestEvnt(this, m_strGoldSPOTBCASTKey);

                                }
                                else
                                {
                                    // Returning here skips the table pass, so no row is added for
                                    // the rejected contract.
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                }
                            }
                            else if (m_objBCastrequestCountHashTable.ContainsKey(m_strGoldSPOTBCASTKey))
                            {
                                // The key is already subscribed, so its usage count is parsed from
                                // its string form and stored back one higher; "2" becomes "3". If
                                // the row turns out to exist already, the end of the method takes
                                // the increment back.
                                MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[m_strGoldSPOTBCASTKey]);
                                m_objBCastrequestCountHashTable[m_strGoldSPOTBCASTKey] = Convert.ToString(MCXBCastrequestCount + 1);
                            }
                            else
                            {
                                // A subscribed key with no count entry starts counting at "1".
                                m_objBCastrequestCountHashTable.Add(m_strGoldSPOTBCASTKey, "1");
                            }
                        }
                        // COMEX keys are looked up, not built. The lookup text is the bare
                        // relative expiry (NEAR, NEXT or FAR), or else the exchange and symbol
                        // joined by a space; base "COMEX" with symbol "ABC" gives "COMEX ABC".
                        if (m_TPComboBoxBase.Text == "COMEX" || m_TPComboBoxFuture.Text == "COMEX")
                        {
                            // Resets the key-check list before this exchange's capacity test.
                            m_objArrayListKeyCheck = new ArrayList();
                            // The base side is tested first. If both sides are COMEX, only the
                            // base key is resolved here.
                            if (m_TPComboBoxBase.Text == "COMEX")
                            {
                                // The bare relative word is used because the COMEX table is keyed
                                // per exchange, so "NEAR" only has to be unique within COMEX.
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxFuture.Text == "COMEX")
                            {
                                // The future side is used only when the base is not COMEX.
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            // Unknown lookup text leaves both contract keys untouched and
                            // subscribes nothing, so a row added later reuses whatever key was
                            // there before.
                            if (m_objCOMEXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                // Each exchange has its own table, so the same text "NEAR" maps to
                                // different keys in the COMEX, SMX, MCX and NCDEX tables.
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objCOMEXBCastKeyHashTable[strKeyNotinHashTable]);
                                // The resolved key is assigned to the side that selected COMEX,
                                // base first.
                                if (m_TPComboBoxBase.Text == "COMEX")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxFuture.Text == "COMEX")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                // A key not in m_arrKeys is subscribed. A known key only has its
                                // usage count raised.
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    // A rejected key aborts the method with the limit warning.
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        // The list entry and the count "1" are added together
                                        // before the request, keeping m_arrKeys and the count
                                        // table in step.
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    // Count increment for an already subscribed COMEX key, for
                                    // example "1" to "2".
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    // Starts a missing count at "1" for a key that is already
                                    // subscribed.
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                        // SMX handling matches COMEX but reads m_objSMXBCastKeyHashTable, again
                        // testing the base side first.
                        if (m_TPComboBoxBase.Text == "SMX" || m_TPComboBoxFuture.Text == "SMX")
                        {
                            // Fresh key-check list for the SMX capacity test.
                            m_objArrayListKeyCheck = new ArrayList();
                            // When both sides are SMX, only the base side is resolved.
                            if (m_TPComboBoxBase.Text == "SMX")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxFuture.Text == "SMX")
                            {
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            // An unknown SMX lookup text leaves the contract keys and
                            // subscriptions unchanged.
                            if (m_objSMXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                // Maps the lookup text, for example "SMX ABC" or "FAR", to its
                                // broadcast key.
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objSMXBCastKeyHashTable[strKeyNotinHashTable]);
                                // The key goes to the base side if the base is SMX, and otherwise
                                // to the future side.
                                if (m_TPComboBoxBase.Text == "SMX")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxFuture.Text == "SMX")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                // New keys are subscribed and counted at "1", and known keys have
                                // their count raised.
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        // Recorded in m_arrKeys and counted before the request is
                                        // sent.
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        // Exceeding the limit ends the method without touching the
                                        // table.
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    // One more use of an SMX key that is already subscribed.
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                        // MCX gold accepts two contract names, "MCX GOLD" and "MCX GOLDM". Unlike
                        // the COMEX and SMX blocks, this block tests the future side first, so if
                        // both sides are MCX gold contracts, only the future key is resolved.
                        if (m_TPComboBoxFuture.Text == "MCX GOLD" || m_TPComboBoxFuture.Text == "MCX GOLDM" || m_TPComboBoxBase.Text == "MCX GOLD" 
                            || m_TPComboBoxBase.Text == "MCX GOLDM")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            // Future side first: its symbol combo builds the lookup text.
                            if (m_TPComboBoxFuture.Text == "MCX GOLD" || m_TPComboBoxFuture.Text == "MCX GOLDM")
                            {
                                // A relative expiry is looked up by the bare word. A concrete one
                                // is looked up as the contract name plus the symbol, for example
                                // "MCX GOLDM ABC".
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxBase.Text == "MCX GOLD" || m_TPComboBoxBase.Text == "MCX GOLDM")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }

                            }
                            // All MCX contracts share m_objMCXBCastKeyHashTable. The contract name
                            // inside the lookup text is what keeps concrete gold and gold-mini
                            // entries apart, while a bare NEAR, NEXT or FAR text is the same for
                            // both.
                            if (m_objMCXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                // Reads the mapped MCX broadcast key.
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objMCXBCastKeyHashTable[strKeyNotinHashTable]);
                                // The future side is assigned first, matching the order in which
                                // the lookup text was built.
                                if (m_TPComboBoxFuture.Text == "MCX GOLD" || m_TPComboBoxFuture.Text == "MCX GOLDM")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxBase.Text == "MCX GOLD" || m_TPComboBoxBase.Text == "MCX GOLDM")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                // Same subscribe-or-count rule as for the other exchanges.
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        // A new MCX key is listed, counted at "1" and requested,
                                        // in that order.
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    // Raises the usage count of an MCX gold key that is already
                                    // subscribed.
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                        // NCDEX gold also tests the future side first and reads
                        // m_objNCDEXBCastKeyHashTable.
                        if (m_TPComboBoxFuture.Text == "NCDEX GOLD100AHM" || m_TPComboBoxBase.Text == "NCDEX GOLD100AHM")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            // The future side builds the lookup text when it shows the NCDEX gold
                            // contract.
                            if (m_TPComboBoxFuture.Text == "NCDEX GOLD100AHM")
                            {
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxBase.Text == "NCDEX GOLD100AHM")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }

                            }
                            // An unknown NCDEX lookup text changes nothing.
                            if (m_objNCDEXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                // Reads the mapped NCDEX broadcast key.
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objNCDEXBCastKeyHashTable[strKeyNotinHashTable]);
                                // Assigned to the future side first, otherwise to the base side.
                                if (m_TPComboBoxFuture.Text == "NCDEX GOLD100AHM")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxBase.Text == "NCDEX GOLD100AHM")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                // New keys are subscribed, and known ones are counted once more.
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        // List entry, count "1", then the request.
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    // Count increment for a known NCDEX key.
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                    }
                #endregion
                #region silver
                    else if (m_TPComboBoxSymbol.Text == "SILVER")
                    {
                        // Silver's INTL.SPOT block matches gold's, but builds the key from the
                        // silver spot FT code and symbol and writes it to m_strSilverSPOTBCASTKey.
                        if (m_TPComboBoxBase.Text == "INTL.SPOT" || m_TPComboBoxFuture.Text == "INTL.SPOT")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            // The key is composed from exchange id, category, FT code and the
                            // symbol's ASCII bytes, then returned by ref.
                            CTickerPlantPreciousMetalDetail.CreateKey(Convert.ToInt32(CBSE_EXCHANGE.E_PRECIOUSMETAL),
                                   Convert.ToInt32(CPPRECIOUSMETAL_SYMBOL_CATEGORIES.CONSTANT_CPPRECIOUSMETALTOUCHLINE_FUTURES_ALL),
                                 BASE_SILVER_SPOT_FTCODE, Encoding.ASCII.GetBytes(BASE_SILVER_SPOT_EXCHANGE_SYMBOL),
                                 ref m_strSilverSPOTBCASTKey);
                            // If both sides are INTL.SPOT, the base side takes the key.
                            if (m_TPComboBoxBase.Text == "INTL.SPOT")
                            {
                                m_strBaseContractBCastKey = m_strSilverSPOTBCASTKey;
                            }
                            else if (m_TPComboBoxFuture.Text == "INTL.SPOT")
                            {
                                m_strFutureContractBCastKey = m_strSilverSPOTBCASTKey;
                            }
                            // Requests the silver spot key only once. Repeat uses raise its count
                            // instead.
                            if (!m_arrKeys.Contains(m_strSilverSPOTBCASTKey))
                            {
                                if (GetEventBCastRequestEvnt != null)
                                {
                                    m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                }
                                bool blnIsHashKeyExist = this.IsHashKeyExist(m_strSilverSPOTBCASTKey);
                                if (blnIsHashKeyExist)
                                {
                                    // Listed and counted at "1" before the request goes out.
                                    m_arrKeys.Add(m_strSilverSPOTBCASTKey);
                                    m_objBCastrequestCountHashTable.Add(m_strSilverSPOTBCASTKey, "1");
                                    SendEventBCastRequestEvnt(this, m_strSilverSPOTBCASTKey);

                                }
                                else
                                {
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                }
                            }
                            else if (m_objBCastrequestCountHashTable.ContainsKey(m_strSilverSPOTBCASTKey))
                            {
                                // A known silver spot key has its usage count raised by one.
                                MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[m_strSilverSPOTBCASTKey]);
                                m_objBCastrequestCountHashTable[m_strSilverSPOTBCASTKey] = Convert.ToString(MCXBCastrequestCount + 1);
                            }
                            else
                            {
                                m_objBCastrequestCountHashTable.Add(m_strSilverSPOTBCASTKey, "1");
                            }
                        }
                        // COMEX silver reuses the COMEX lookup rule and the COMEX table, with the
                        // base side tested first.
                        if (m_TPComboBoxBase.Text == "COMEX" || m_TPComboBoxFuture.Text == "COMEX")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            if (m_TPComboBoxBase.Text == "COMEX")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxFuture.Text == "COMEX")
                            {
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            // Only text found in the COMEX table leads to any change.
                            if (m_objCOMEXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objCOMEXBCastKeyHashTable[strKeyNotinHashTable]);
                                if (m_TPComboBoxBase.Text == "COMEX")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxFuture.Text == "COMEX")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                // New keys are subscribed, and known keys are counted.
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                        // MCX silver tests the future side first and looks up "MCX SILVER" plus
                        // the symbol, or the bare relative word.
                        if (m_TPComboBoxFuture.Text == "MCX SILVER" || m_TPComboBoxBase.Text == "MCX SILVER")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            // Future side first, as for MCX gold.
                            if (m_TPComboBoxFuture.Text == "MCX SILVER")
                            {
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxBase.Text == "MCX SILVER")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }

                            }
                            // Looks the text up in the shared MCX table. Unknown text changes
                            // nothing.
                            if (m_objMCXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objMCXBCastKeyHashTable[strKeyNotinHashTable]);
                                // The resolved key goes to the future side when that side is MCX
                                // SILVER.
                                if (m_TPComboBoxFuture.Text == "MCX SILVER")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxBase.Text == "MCX SILVER")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                // The usual subscribe-or-count step for the MCX silver key.
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    // Count increment for a known MCX silver key.
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                        // NCDEX silver uses the NCDEX table, with the future side tested first.
                        if (m_TPComboBoxFuture.Text == "NCDEX SILVER5DEL" || m_TPComboBoxBase.Text == "NCDEX SILVER5DEL")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            if (m_TPComboBoxFuture.Text == "NCDEX SILVER5DEL")
                            {
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxBase.Text == "NCDEX SILVER5DEL")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }

                            }
                            // Only a lookup text present in the NCDEX table changes any keys.
                            if (m_objNCDEXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objNCDEXBCastKeyHashTable[strKeyNotinHashTable]);
                                if (m_TPComboBoxFuture.Text == "NCDEX SILVER5DEL")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxBase.Text == "NCDEX SILVER5DEL")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                // Subscribes a new NCDEX silver key, or counts a known one.
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                    }
                #endregion
                #region copper
                    else if (m_TPComboBoxSymbol.Text == "COPPER")
                    {
                        // Copper supports COMEX, MCX COPPER and LME. COMEX copper follows the same
                        // lookup rule as COMEX gold and silver.
                        if (m_TPComboBoxBase.Text == "COMEX" || m_TPComboBoxFuture.Text == "COMEX")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            if (m_TPComboBoxBase.Text == "COMEX")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxFuture.Text == "COMEX")
                            {
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            // Unknown COMEX copper text leaves both contract keys unchanged.
                            if (m_objCOMEXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objCOMEXBCastKeyHashTable[strKeyNotinHashTable]);
                                // The base side is assigned first.
                                if (m_TPComboBoxBase.Text == "COMEX")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxFuture.Text == "COMEX")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                        // MCX copper tests the future side first and looks up "MCX COPPER" plus
                        // the symbol, or the bare relative word.
                        if (m_TPComboBoxFuture.Text == "MCX COPPER" || m_TPComboBoxBase.Text == "MCX COPPER")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            if (m_TPComboBoxFuture.Text == "MCX COPPER")
                            {
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxBase.Text == "MCX COPPER")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }

                            }
                            // Unknown MCX copper text changes nothing.
                            if (m_objMCXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objMCXBCastKeyHashTable[strKeyNotinHashTable]);
                                // The future side takes the key when it shows MCX COPPER.
                                if (m_TPComboBoxFuture.Text == "MCX COPPER")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxBase.Text == "MCX COPPER")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                        // LME copper keys are built with CLMEMetalTouchlineDetail.CreateKey, not
                        // looked up. The symbol combo picks which LME symbol goes into the key.
                        if (m_TPComboBoxBase.Text == "LME" || m_TPComboBoxFuture.Text == "LME")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            // A local key, unlike the spot blocks, which write into fields.
                            string strLMEBCastKey = "";
                            string funct_strLME_EXCHANGE_SYMBOL = "";

                            // Either side's symbol combo may select the view. The first match
                            // wins, in the order select, ring, inter-office, so a base showing
                            // ring and a future showing select give the select symbol.
                            if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK)
                            {
                                funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_COPPER_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL;
                            }
                            else if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK)
                            {
                                funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_COPPER_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL;
                            }
                            else if (m_TPComboBoxFutureSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M" || m_TPComboBoxBaseSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M")
                            {
                                funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_COPPER_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL;
                            }


                            // Builds the key from the LME metal exchange id, the futures-all
                            // category, the copper FT code and the chosen symbol's ASCII bytes.
                            CLMEMetalTouchlineDetail.CreateKey(Convert.ToInt32(CBSE_EXCHANGE.E_LME_METAL),
                                       Convert.ToInt32(CLME_METAL_SYMBOL_CATEGORIES.CONSTANT_CLMEMETALTOUCHLINE_FUTURES_ALL),
                                     BASE_COPPER_SPOT_FTCODE, Encoding.ASCII.GetBytes(funct_strLME_EXCHANGE_SYMBOL),
                                     ref strLMEBCastKey);

                            // The base side wins if both sides are LME.
                            if (m_TPComboBoxBase.Text == "LME")
                            {
                                m_strBaseContractBCastKey = strLMEBCastKey;
                            }
                            else if (m_TPComboBoxFuture.Text == "LME")
                            {
                                m_strFutureContractBCastKey = strLMEBCastKey;
                            }
                            // An LME key not yet in m_arrKeys is subscribed. A known one is
                            // counted once more.
                            if (!m_arrKeys.Contains(strLMEBCastKey))
                            {
                                if (GetEventBCastRequestEvnt != null)
                                {
                                    m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                }
                                bool blnIsHashKeyExist = this.IsHashKeyExist(strLMEBCastKey);
                                if (blnIsHashKeyExist)
                                {
                                    // Listed and counted at "1", then requested.
                                    m_arrKeys.Add(strLMEBCastKey);
                                    m_objBCastrequestCountHashTable.Add(strLMEBCastKey, "1");
                                    SendEventBCastRequestEvnt(this, strLMEBCastKey);

                                }
                                else
                                {
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                }
                            }
                            else if (m_objBCastrequestCountHashTable.ContainsKey(strLMEBCastKey))
                            {
                                // Count increment for an LME key that is already subscribed.
                                MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strLMEBCastKey]);
                                m_objBCastrequestCountHashTable[strLMEBCastKey] = Convert.ToString(MCXBCastrequestCount + 1);
                            }
                            else
                            {
                                m_objBCastrequestCountHashTable.Add(strLMEBCastKey, "1");
                            }
                        }
                    }
                #endregion
                #region platinum
                    else if (m_TPComboBoxSymbol.Text == "PLATINUM")
                    {
                    // Platinum supports INTL.SPOT, MCX and NCDEX. Its spot key is built like
                    // gold's, using the platinum FT code and symbol, and stored in
                    // m_strPlatinumSPOTBCASTKey.
                    if (m_TPComboBoxBase.Text == "INTL.SPOT" || m_TPComboBoxFuture.Text == "INTL.SPOT")
                    {
                        m_objArrayListKeyCheck = new ArrayList();
                        // CreateKey writes the composed key back through ref.
                        CTickerPlantPreciousMetalDetail.CreateKey(Convert.ToInt32(CBSE_EXCHANGE.E_PRECIOUSMETAL),
                              Convert.ToInt32(CPPRECIOUSMETAL_SYMBOL_CATEGORIES.CONSTANT_CPPRECIOUSMETALTOUCHLINE_FUTURES_ALL),
                            BASE_PLATINUM_SPOT_FTCODE, Encoding.ASCII.GetBytes(BASE_PLATINUM_SPOT_EXCHANGE_SYMBOL),
                            ref m_strPlatinumSPOTBCASTKey);
                        // Base first when both sides are INTL.SPOT.
                        if (m_TPComboBoxBase.Text == "INTL.SPOT")
                        {
                            m_strBaseContractBCastKey = m_strPlatinumSPOTBCASTKey;
                        }
                        else if (m_TPComboBoxFuture.Text == "INTL.SPOT")
                        {
                            m_strFutureContractBCastKey = m_strPlatinumSPOTBCASTKey;
                        }
                        // Only a key missing from m_arrKeys is requested.
                        if (!m_arrKeys.Contains(m_strPlatinumSPOTBCASTKey))
                        {
                            if (GetEventBCastRequestEvnt != null)
                            {
                                m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                            }
                            bool blnIsHashKeyExist = this.IsHashKeyExist(m_strPlatinumSPOTBCASTKey);
                            if (blnIsHashKeyExist)
                            {
                                m_arrKeys.Add(m_strPlatinumSPOTBCASTKey);
                                m_objBCastrequestCountHashTable.Add(m_strPlatinumSPOTBCASTKey, "1");
                                SendEventBCastRequestEvnt(this, m_strPlatinumSPOTBCASTKey);
                                

                            }
                            else
                            {
                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                            }
                        }
                        else if (m_objBCastrequestCountHashTable.ContainsKey(m_strPlatinumSPOTBCASTKey))
                        {
                            // A known platinum spot key is counted once more.
                            MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[m_strPlatinumSPOTBCASTKey]);
                            m_objBCastrequestCountHashTable[m_strPlatinumSPOTBCASTKey] = Convert.ToString(MCXBCastrequestCount + 1);
                        }
                        else
                        {
                            m_objBCastrequestCountHashTable.Add(m_strPlatinumSPOTBCASTKey, "1");
                        }
                    }
                    // Platinum's MCX and NCDEX contracts use the bare exchange names, with the
                    // future side tested first. A concrete lookup text therefore looks like "MCX
                    // ABC" and does not include the commodity.
                    if (m_TPComboBoxFuture.Text == "MCX" || m_TPComboBoxBase.Text == "MCX")
                    {
                        m_objArrayListKeyCheck = new ArrayList();
                        if (m_TPComboBoxFuture.Text == "MCX")
                        {
                            if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                            {
                                strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                            }
                            else
                            {
                                strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                            }
                        }
                        else if (m_TPComboBoxBase.Text == "MCX")
                        {
                            if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                            {
                                strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                            }
                            else
                            {
                                strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                            }

                        }
                        // Unknown MCX platinum text changes nothing.
                        if (m_objMCXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                        {
                            strCurrencyKeyNotinHashTable = Convert.ToString(m_objMCXBCastKeyHashTable[strKeyNotinHashTable]);
                            // Future side first, otherwise the base side.
                            if (m_TPComboBoxFuture.Text == "MCX")
                            {
                                m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                            }
                            else if (m_TPComboBoxBase.Text == "MCX")
                            {
                                m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                            }
                            if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                            {
                                if (GetEventBCastRequestEvnt != null)
                                {
                                    m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                }
                                bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                if (blnIsHashKeyExist)
                                {
                                    m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                    SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                }
                                else
                                {
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                }
                            }
                            else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                            {
                                MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                            }
                            else
                            {
                                m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                            }
                        }
                    }
                    // NCDEX platinum follows the same pattern against the NCDEX table.
                    if (m_TPComboBoxFuture.Text == "NCDEX" || m_TPComboBoxBase.Text == "NCDEX")
                    {
                        m_objArrayListKeyCheck = new ArrayList();
                        if (m_TPComboBoxFuture.Text == "NCDEX")
                        {
                            if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                            {
                                strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                            }
                            else
                            {
                                strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                            }
                        }
                        else if (m_TPComboBoxBase.Text == "NCDEX")
                        {
                            if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                            {
                                strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                            }
                            else
                            {
                                strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                            }

                        }
                        // Unknown NCDEX platinum text changes nothing.
                        if (m_objNCDEXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                        {
                            strCurrencyKeyNotinHashTable = Convert.ToString(m_objNCDEXBCastKeyHashTable[strKeyNotinHashTable]);
                            if (m_TPComboBoxFuture.Text == "NCDEX")
                            {
                                m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                            }
                            else if (m_TPComboBoxBase.Text == "NCDEX")
                            {
                                m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                            }
                            if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                            {
                                if (GetEventBCastRequestEvnt != null)
                                {
                                    m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                }
                                bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                if (blnIsHashKeyExist)
                                {
                                    m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                    SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                }
                                else
                                {
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                }
                            }
                            else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                            {
                                MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                            }
                            else
                            {
                                m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                            }
                        }
                    }
                   
                }
                #endregion
                #region crude
                    else if (m_TPComboBoxSymbol.Text == "CRUDEOIL" || m_TPComboBoxSymbol.Text == "NATURALGAS" 
                        || m_TPComboBoxSymbol.Text == "GASOLINE" || m_TPComboBoxSymbol.Text == "HEATINGOIL")
                    {
                        // One set of MCX, NYMEX and SMX blocks serves crude oil, natural gas,
                        // gasoline and heating oil. The commodity is not part of the lookup text,
                        // which comes only from the exchange and symbol combos, so the
                        // per-exchange tables decide the contract.
                        if (m_TPComboBoxFuture.Text == "MCX" || m_TPComboBoxBase.Text == "MCX")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            if (m_TPComboBoxFuture.Text == "MCX")
                            {
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxBase.Text == "MCX")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }

                            }
                            // Unknown MCX energy text leaves the contract keys unchanged.
                            if (m_objMCXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objMCXBCastKeyHashTable[strKeyNotinHashTable]);
                                if (m_TPComboBoxFuture.Text == "MCX")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxBase.Text == "MCX")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                        // NYMEX energy contracts test the future side first and read
                        // m_objNYMEXFAOBCastKeyHashTable.
                        if (m_TPComboBoxFuture.Text == "NYMEX" || m_TPComboBoxBase.Text == "NYMEX")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            if (m_TPComboBoxFuture.Text == "NYMEX")
                            {
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxBase.Text == "NYMEX")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }

                            }
                            // Only text found in the NYMEX table changes any keys.
                            if (m_objNYMEXFAOBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objNYMEXFAOBCastKeyHashTable[strKeyNotinHashTable]);
                                // The future side takes the key first when it is NYMEX.
                                if (m_TPComboBoxFuture.Text == "NYMEX")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxBase.Text == "NYMEX")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                        // SMX energy contracts use the SMX table with the base side tested first,
                        // as for SMX gold.
                        if (m_TPComboBoxBase.Text == "SMX" || m_TPComboBoxFuture.Text == "SMX")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            if (m_TPComboBoxBase.Text == "SMX")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxFuture.Text == "SMX")
                            {
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            // Unknown SMX energy text changes nothing.
                            if (m_objSMXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objSMXBCastKeyHashTable[strKeyNotinHashTable]);
                                if (m_TPComboBoxBase.Text == "SMX")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxFuture.Text == "SMX")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                    }
                #endregion
                #region base
                    else if (m_TPComboBoxSymbol.Text == "ALUMINIUM" || m_TPComboBoxSymbol.Text == "ZINC" || m_TPComboBoxSymbol.Text == "NICKEL"
                        || m_TPComboBoxSymbol.Text == "LEAD" || m_TPComboBoxSymbol.Text == "TIN")
                    {
                        // Aluminium, zinc, nickel, lead and tin share the MCX and LME blocks. The
                        // MCX block tests the future side first and uses the bare exchange name in
                        // the lookup text.
                        if (m_TPComboBoxFuture.Text == "MCX" || m_TPComboBoxBase.Text == "MCX")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            if (m_TPComboBoxFuture.Text == "MCX")
                            {
                                if (m_TPComboBoxFutureSymbol.Text == "NEAR" || m_TPComboBoxFutureSymbol.Text == "NEXT" || m_TPComboBoxFutureSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFutureSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                                }
                            }
                            else if (m_TPComboBoxBase.Text == "MCX")
                            {
                                if (m_TPComboBoxBaseSymbol.Text == "NEAR" || m_TPComboBoxBaseSymbol.Text == "NEXT" || m_TPComboBoxBaseSymbol.Text == "FAR")
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBaseSymbol.Text;
                                }
                                else
                                {
                                    strKeyNotinHashTable = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                                }

                            }
                            // Unknown MCX base-metal text changes nothing.
                            if (m_objMCXBCastKeyHashTable.ContainsKey(strKeyNotinHashTable))
                            {
                                strCurrencyKeyNotinHashTable = Convert.ToString(m_objMCXBCastKeyHashTable[strKeyNotinHashTable]);
                                if (m_TPComboBoxFuture.Text == "MCX")
                                {
                                    m_strFutureContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                else if (m_TPComboBoxBase.Text == "MCX")
                                {
                                    m_strBaseContractBCastKey = strCurrencyKeyNotinHashTable;
                                }
                                if (!m_arrKeys.Contains(strCurrencyKeyNotinHashTable))
                                {
                                    if (GetEventBCastRequestEvnt != null)
                                    {
                                        m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                    }
                                    bool blnIsHashKeyExist = this.IsHashKeyExist(strCurrencyKeyNotinHashTable);
                                    if (blnIsHashKeyExist)
                                    {
                                        m_arrKeys.Add(strCurrencyKeyNotinHashTable);
                                        m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                        SendEventBCastRequestEvnt(this, strCurrencyKeyNotinHashTable);

                                    }
                                    else
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (m_objBCastrequestCountHashTable.ContainsKey(strCurrencyKeyNotinHashTable))
                                {
                                    MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable]);
                                    m_objBCastrequestCountHashTable[strCurrencyKeyNotinHashTable] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objBCastrequestCountHashTable.Add(strCurrencyKeyNotinHashTable, "1");
                                }
                            }
                        }
                        // LME base-metal keys are built, with both the symbol and the FT code
                        // chosen per metal.
                        if (m_TPComboBoxBase.Text == "LME" || m_TPComboBoxFuture.Text == "LME")
                        {
                            m_objArrayListKeyCheck = new ArrayList();
                            string strLMEBCastKey = "";
                            string funct_strLME_EXCHANGE_SYMBOL = "";
                            // The FT code starts at 0 and is set in each case of the switch below.
                            int int_strLME_EXCHANGE_FTCODE = 0;


                            // The enclosing condition admits only these five commodities, so one
                            // case always runs and always sets the FT code. Within each case the
                            // view is matched as for copper: select, then ring, then inter-office,
                            // on either side.
                            switch (m_TPComboBoxSymbol.Text)
                            {
                                case "ALUMINIUM":
                                    if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK)
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_ALUMINIUM_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL;
                                    }
                                    else if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK)
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_ALUMINIUM_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL;
                                    }
                                    else if (m_TPComboBoxFutureSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M" || m_TPComboBoxBaseSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M")
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_ALUMINIUM_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL;
                                    }
                                    // The FT code is assigned whichever view matched, so CreateKey
                                    // always gets the metal's own code.
                                    int_strLME_EXCHANGE_FTCODE = ALUMINIUM_FTCODE;
                                    break;
                                case "ZINC":
                                    if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK)
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_ZINC_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL;
                                    }
                                    else if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK)
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_ZINC_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL;
                                    }
                                    else if (m_TPComboBoxFutureSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M" || m_TPComboBoxBaseSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M")
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_ZINC_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL;
                                    }
                                    int_strLME_EXCHANGE_FTCODE = ZINC_FTCODE;
                                    break;
                                case "NICKEL":
                                    if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK)
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_NICKEL_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL;
                                    }
                                    else if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK)
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_NICKEL_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL;
                                    }
                                    else if (m_TPComboBoxFutureSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M" || m_TPComboBoxBaseSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M")
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_NICKEL_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL;
                                    }
                                    int_strLME_EXCHANGE_FTCODE = NICKEL_FTCODE;
                                    break;
                                case "LEAD":
                                    if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK)
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_LEAD_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL;
                                    }
                                    else if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK)
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_LEAD_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL;
                                    }
                                    else if (m_TPComboBoxFutureSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M" || m_TPComboBoxBaseSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M")
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_LEAD_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL;
                                    }
                                    int_strLME_EXCHANGE_FTCODE = LEAD_FTCODE;
                                    break;
                                case "TIN":
                                    if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK)
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_TIN_USD_3M_OUTRIGHT_SELECT_EXCHANGE_SYMBOL;
                                    }
                                    else if (m_TPComboBoxFutureSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK || m_TPComboBoxBaseSymbol.Text == TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK)
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_TIN_USD_3M_OUTRIGHT_RING_EXCHANGE_SYMBOL;
                                    }
                                    else if (m_TPComboBoxFutureSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M" || m_TPComboBoxBaseSymbol.Text == "USD FWD OUTRIGHT INTER OFFICE 3M")
                                    {
                                        funct_strLME_EXCHANGE_SYMBOL = BASE_LME_METAL_TIN_USD_3M_COMP_OUTRIGHT_INTEROFFICE_EXCHANGE_SYMBOL;
                                    }
                                    int_strLME_EXCHANGE_FTCODE = TIN_FTCODE;
                                    break;

                            }






                            // Builds the LME key from the exchange id, the category, the per-metal
                            // FT code and the chosen symbol's ASCII bytes.
                            CLMEMetalTouchlineDetail.CreateKey(Convert.ToInt32(CBSE_EXCHANGE.E_LME_METAL),
                                       Convert.ToInt32(CLME_METAL_SYMBOL_CATEGORIES.CONSTANT_CLMEMETALTOUCHLINE_FUTURES_ALL),
                                      int_strLME_EXCHANGE_FTCODE, Encoding.ASCII.GetBytes(funct_strLME_EXCHANGE_SYMBOL),
                                      ref strLMEBCastKey);

                            // The base side wins if both sides are LME.
                            if (m_TPComboBoxBase.Text == "LME")
                            {
                                m_strBaseContractBCastKey = strLMEBCastKey;
                            }
                            else if (m_TPComboBoxFuture.Text == "LME")
                            {
                                m_strFutureContractBCastKey = strLMEBCastKey;
                            }
                            // The same subscribe-or-count rule as the copper LME block.
                            if (!m_arrKeys.Contains(strLMEBCastKey))
                            {
                                if (GetEventBCastRequestEvnt != null)
                                {
                                    m_objArrayListKeyCheck = GetEventBCastRequestEvnt();
                                }
                                bool blnIsHashKeyExist = this.IsHashKeyExist(strLMEBCastKey);
                                if (blnIsHashKeyExist)
                                {
                                    m_arrKeys.Add(strLMEBCastKey);
                                    m_objBCastrequestCountHashTable.Add(strLMEBCastKey, "1");
                                    SendEventBCastRequestEvnt(this, strLMEBCastKey);

                                }
                                else
                                {
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                }
                            }
                            else if (m_objBCastrequestCountHashTable.ContainsKey(strLMEBCastKey))
                            {
                                // Count increment for a known LME base-metal key.
                                MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[strLMEBCastKey]);
                                m_objBCastrequestCountHashTable[strLMEBCastKey] = Convert.ToString(MCXBCastrequestCount + 1);
                            }
                            else
                            {
                                m_objBCastrequestCountHashTable.Add(strLMEBCastKey, "1");
                            }
                        }
                    }
                    #endregion
                #endregion
                }

                // Becomes true when an existing row already shows exactly the selected base
                // contract, future contract and currency key. In that case no row is appended.
                bool blnIsLastValueRow = false;
                dbBaseTradedPrice = 0d;
                
                // Currency usage counts are rebuilt from nothing on every pass. Each non-manual
                // row adds one for its key, and an appended row adds one more.
                m_objCurrencyBCastrequestCountHashTable.Clear();
                #region Fill Table
                // An empty table skips the refresh. The new-row step below can still add the first
                // row.
                if (m_objDataTable.Rows.Count != 0)
                {
                    // Every existing row is refreshed in place. No row is removed here.
                    for (int intExistingRowNumber = 0; intExistingRowNumber < m_objDataTable.Rows.Count; ++intExistingRowNumber)
                    {
                        string strCurrencyKey = "";
                        // Each row starts from the selected source's key. The prefix split below
                        // is repeated on every row because this local copy is reset on every
                        // iteration.
                        string strBroadcastKeyforUSDINR = strBCastKeyforUSDINR;
                        string strBaseCurrencyKey = "";
                        //previous USDINR key
                        if (m_objDataTable.Columns.Contains(TERMINAL_COLUMN_BASE_CURRENCY_KEY))
                        {
                            // The row's stored currency key may be prefixed, for example "2@@K".
                            // Splitting on "@@" and taking element 1 gives "K" for comparison and
                            // lookup.
                            strBaseCurrencyKey = Convert.ToString(m_objDataTable.Rows[intExistingRowNumber][TERMINAL_COLUMN_BASE_CURRENCY_KEY]);

                        }

                        if (strBaseCurrencyKey.Contains("@@"))
                        {
                            strBaseCurrencyKey = strBaseCurrencyKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        // Strips the position prefix from the selected source's key so it can be
                        // compared with rows and rate tables.
                        if (strBCastKeyforUSDINR.Contains("@@"))
                        {
                            strBroadcastKeyforUSDINR = strBCastKeyforUSDINR.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        // Single-currency mode forces every row onto the selected source. Key,
                        // label and rate are overwritten, and the old parity is cleared so it is
                        // worked out again below with the new rate.
                        if (!m_CheckBoxMultiCurrency.Checked)
                        {
                            if (strRowValue == "OTHER")
                            {
                                // A manual rate is stored as "OTHER" plus the typed text.
                                // Broadcast sources keep their prefixed key, so a NEAR, NEXT or
                                // FAR choice stays visible in the row.
                                m_objDataTable.Rows[intExistingRowNumber][TERMINAL_COLUMN_BASE_CURRENCY_KEY] = "OTHER" + m_TPTextBoxUSDINRValue.Text;
                            }
                            else
                            {
                                m_objDataTable.Rows[intExistingRowNumber][TERMINAL_COLUMN_BASE_CURRENCY_KEY] = strBCastKeyforUSDINR;
                            }
                            m_objDataTable.Rows[intExistingRowNumber]["BaseCurrency"] = strRowValue;
                            if (strRowValue == "OTHER")
                            {
                                dbBaseTradedPrice = Convert.ToDouble(m_TPTextBoxUSDINRValue.Text);
                                // Rates are rounded to 4 decimals, so 75.123456 is stored as
                                // 75.1235.
                                m_objDataTable.Rows[intExistingRowNumber]["BaseCurrencyValue"] = Math.Round(dbBaseTradedPrice, 4);
                            }
                            else if (m_objOnlineCurrencyValuesHashTable.ContainsKey(strBroadcastKeyforUSDINR))
                            {
                                // Online rates are looked up by the bare key. With no rate yet,
                                // the cell becomes DBNull, which later reads back as 0 and skips
                                // this row's parity.
                                dbBaseTradedPrice = Convert.ToDouble(m_objOnlineCurrencyValuesHashTable[strBroadcastKeyforUSDINR]);
                                m_objDataTable.Rows[intExistingRowNumber]["BaseCurrencyValue"] = Math.Round(dbBaseTradedPrice, 4);
                            }
                            else
                            {
                                m_objDataTable.Rows[intExistingRowNumber]["BaseCurrencyValue"] = DBNull.Value;

                            }
                            m_objDataTable.Rows[intExistingRowNumber]["Parity/DisParity"] = DBNull.Value;
                            // From here on the row is treated as using the selected source, so the
                            // full-match test at the end of the loop depends only on the contract
                            // keys.
                            strBaseCurrencyKey = strBroadcastKeyforUSDINR;
                        }
                        
                            // The counter is reset so that a count read for an earlier row cannot
                            // be reused.
                            MCXBCastrequestCount = 0;
                            // Rows labelled "OTHER" have no broadcast key, so they are left out of
                            // the currency counts.
                            if(Convert.ToString(m_objDataTable.Rows[intExistingRowNumber]["BaseCurrency"])!="OTHER")
                            {
                                //bcast count currency
                                if (m_objCurrencyBCastrequestCountHashTable.ContainsKey(strBaseCurrencyKey))
                                {
                                    // Example: three rows on key K give a count of "1", then "2",
                                    // then "3".
                                    MCXBCastrequestCount = Convert.ToInt32(m_objCurrencyBCastrequestCountHashTable[strBaseCurrencyKey]);
                                    m_objCurrencyBCastrequestCountHashTable[strBaseCurrencyKey] = Convert.ToString(MCXBCastrequestCount + 1);
                                }
                                else
                                {
                                    m_objCurrencyBCastrequestCountHashTable.Add(strBaseCurrencyKey, "1");
                                }
                            }
                        

                        // The stored contract keys may also carry a position prefix, which is
                        // stripped before any lookup.
                        if (m_objDataTable.Columns.Contains("BaseContractKey"))
                        {
                            strCurrencyKey = Convert.ToString(m_objDataTable.Rows[intExistingRowNumber]["BaseContractKey"]);
                        }
                        if (strCurrencyKey.Contains("@@"))
                        {
                            strCurrencyKey = strCurrencyKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        string strFutureCurrencyKey = "";
                        if (m_objDataTable.Columns.Contains("FutureContractKey"))
                        {
                            strFutureCurrencyKey = Convert.ToString(m_objDataTable.Rows[intExistingRowNumber]["FutureContractKey"]);
                        }
                        if (strFutureCurrencyKey.Contains("@@"))
                        {
                            strFutureCurrencyKey = strFutureCurrencyKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        string strTextBoxBaseCurrencyValue = "";
                        dbBaseTradedPrice = 0d;
                        // The rate is read back from the cell, not from a local. In multi-currency
                        // mode each row therefore keeps its own source's rate. An empty or DBNull
                        // cell yields 0, which blocks parity.
                        strTextBoxBaseCurrencyValue = Convert.ToString(m_objDataTable.Rows[intExistingRowNumber]["BaseCurrencyValue"]);
                        if (strTextBoxBaseCurrencyValue != "")
                        {
                            dbBaseTradedPrice = Convert.ToDouble(strTextBoxBaseCurrencyValue);
                        }
                        // Contract prices are refreshed from the online table when a value is
                        // there. Otherwise the cell keeps its previous value.
                        if (m_objOnlineValuesHashTable.ContainsKey(strCurrencyKey) && m_objDataTable.Columns.Contains(TERMINAL_COLUMN_BASE_CONTRACT_VALUE))
                        {
                            dbBaseContractTradedPrice = Convert.ToDouble(m_objOnlineValuesHashTable[strCurrencyKey]);
                            m_objDataTable.Rows[intExistingRowNumber][TERMINAL_COLUMN_BASE_CONTRACT_VALUE] = Math.Round(dbBaseContractTradedPrice, 4);
                        }
                        // The future price is refreshed the same way, from the bare future key.
                        if (m_objOnlineValuesHashTable.ContainsKey(strFutureCurrencyKey) && m_objDataTable.Columns.Contains(TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE))
                        {
                            dbFutureTradedPrice = Convert.ToDouble(m_objOnlineValuesHashTable[strFutureCurrencyKey]);
                            m_objDataTable.Rows[intExistingRowNumber][TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE] = Math.Round(dbFutureTradedPrice, 4);
                        }
                        // Parity is worked out only when both contract prices are online and the
                        // rate is not zero. In multi-currency mode, a row that fails this test
                        // keeps its earlier parity value, because only single-currency mode clears
                        // it.
                        if (m_objOnlineValuesHashTable.ContainsKey(strCurrencyKey) && m_objOnlineValuesHashTable.ContainsKey(strFutureCurrencyKey)
                             && dbBaseTradedPrice != 0 && m_objDataTable.Columns.Contains("Parity/DisParity"))
                        {
                            // CalculateParity receives the two bare contract keys and the rate.
                            // Its result is rounded to 4 decimals.
                            dbparitycalculted = CalculateParity(strCurrencyKey, strFutureCurrencyKey, dbBaseTradedPrice);
                            m_objDataTable.Rows[intExistingRowNumber]["Parity/DisParity"] = Math.Round(dbparitycalculted, 4);
                        }
                        

                        // Rows for the selected base contract are re-tagged with the current
                        // relative-expiry prefix. A row keyed "1@@K" becomes "2@@K" if the base
                        // combo now shows NEXT and still resolves to K. A concrete expiry choice
                        // leaves the stored key as it was.
                        if (strCurrencyKey == m_strBaseContractBCastKey)
                        {
                           
                            if (m_TPComboBoxBaseSymbol.Text == "NEAR")
                            {
                                m_objDataTable.Rows[intExistingRowNumber]["BaseContractKey"] = 1 + "@@" + m_strBaseContractBCastKey;
                            }
                            else if (m_TPComboBoxBaseSymbol.Text == "NEXT")
                            {
                                m_objDataTable.Rows[intExistingRowNumber]["BaseContractKey"] = 2 + "@@" + m_strBaseContractBCastKey;
                            }
                            else if (m_TPComboBoxBaseSymbol.Text == "FAR")
                            {
                                m_objDataTable.Rows[intExistingRowNumber]["BaseContractKey"] = 3 + "@@" + m_strBaseContractBCastKey;
                            }
                        }
                        // The same re-tagging is applied to the future contract key, using the
                        // future symbol combo.
                        if (strFutureCurrencyKey == m_strFutureContractBCastKey)
                        {
                           
                            if (m_TPComboBoxFutureSymbol.Text == "NEAR")
                            {
                                m_objDataTable.Rows[intExistingRowNumber]["FutureContractKey"] = 1 + "@@" + m_strFutureContractBCastKey;
                            }
                            else if (m_TPComboBoxFutureSymbol.Text == "NEXT")
                            {
                                m_objDataTable.Rows[intExistingRowNumber]["FutureContractKey"] = 2 + "@@" + m_strFutureContractBCastKey;
                            }
                            else if (m_TPComboBoxFutureSymbol.Text == "FAR")
                            {
                                m_objDataTable.Rows[intExistingRowNumber]["FutureContractKey"] = 3 + "@@" + m_strFutureContractBCastKey;
                            }
                        }
                        // The currency-key cell is overwritten with the label only when the row
                        // uses the selected source and the label itself contains "@@".
                        if (strBaseCurrencyKey == strBroadcastKeyforUSDINR && strRowValue.Contains("@@"))
                        {
                            m_objDataTable.Rows[intExistingRowNumber][TERMINAL_COLUMN_BASE_CURRENCY_KEY] = strRowValue;
                        }
                        // A full match on the base key, the future key and the currency key marks
                        // the current selection as already present. This prevents a duplicate row.
                        if (strCurrencyKey == m_strBaseContractBCastKey && strFutureCurrencyKey == m_strFutureContractBCastKey && strBaseCurrencyKey == strBroadcastKeyforUSDINR)
                        {
                            blnIsLastValueRow = true;
                        }
                    }
                }
                #endregion
                // A new row is appended only when a row is being added and no existing row
                // matched. An empty table always leads here when adding.
                if (!blnIsLastValueRow && m_bIsNewRowAddition)
                {
                    DataRow objDataRow = m_objDataTable.NewRow();
                    // The base label follows the currency-label rule. A relative expiry is shown
                    // as the concrete combo item chosen by item count, and its key gets the
                    // matching 1@@, 2@@ or 3@@ prefix.
                    if (m_TPComboBoxBaseSymbol.Text == "NEAR")
                    {
                        string strtextboxbasesymbol = "";
                        // Same item-count rule as before: 2 items give Items[1], 4 items give
                        // Items[2], otherwise Items[3].
                        if (m_TPComboBoxBaseSymbol.Items.Count == 2)
                        {
                            strtextboxbasesymbol = m_TPComboBoxBaseSymbol.Items[1].ToString();
                        }
                        else if (m_TPComboBoxBaseSymbol.Items.Count == 4)
                        {
                            strtextboxbasesymbol = m_TPComboBoxBaseSymbol.Items[2].ToString();
                        }
                        else
                        {
                            strtextboxbasesymbol = m_TPComboBoxBaseSymbol.Items[3].ToString();
                        }

                        // SMX crude is named with "WTI" in place of the commodity, for example
                        // "SMX WTI ABC". Exchanges in the list show exchange, commodity and
                        // expiry, for example "MCX CRUDEOIL ABC". Anything else, such as "MCX
                        // GOLD", shows the combo text and the expiry only.
                        if (m_TPComboBoxSymbol.Text == "CRUDEOIL" && m_TPComboBoxBase.Text == "SMX")
                        {
                            objDataRow["BaseContract"]
                           = m_TPComboBoxBase.Text + " " + "WTI" + " " + strtextboxbasesymbol;
                        }
                        else if (m_TPComboBoxBase.Text == "COMEX" || m_TPComboBoxBase.Text == "NYMEX" || m_TPComboBoxBase.Text == "MCX" || m_TPComboBoxBase.Text == "NCDEX" || m_TPComboBoxBase.Text == "SMX")
                        {
                            objDataRow["BaseContract"]
                            = m_TPComboBoxBase.Text + " " + m_TPComboBoxSymbol.Text + " " + strtextboxbasesymbol;
                        }
                        else
                        {
                            objDataRow["BaseContract"]
                                = m_TPComboBoxBase.Text + " " + strtextboxbasesymbol;
                        }
                        // The base key is stored with the NEAR prefix so that the next pass can
                        // re-tag or match it.
                        objDataRow["BaseContractKey"] = 1 + "@@" + m_strBaseContractBCastKey;
                    }
                    else if (m_TPComboBoxBaseSymbol.Text == "NEXT")
                    {
                        string strtextboxbasesymbol = "";
                        // NEXT uses Items[3] with exactly 4 items, and otherwise Items[4].
                        if (m_TPComboBoxBaseSymbol.Items.Count == 4)
                        {
                            strtextboxbasesymbol = m_TPComboBoxBaseSymbol.Items[3].ToString();
                        }
                        else
                        {
                            strtextboxbasesymbol = m_TPComboBoxBaseSymbol.Items[4].ToString();
                        }
                        if (m_TPComboBoxSymbol.Text == "CRUDEOIL" && m_TPComboBoxBase.Text == "SMX")
                        {
                            objDataRow["BaseContract"]
                            = m_TPComboBoxBase.Text + " " + "WTI" + " " + strtextboxbasesymbol;
                        }
                        else if (m_TPComboBoxBase.Text == "COMEX" || m_TPComboBoxBase.Text == "NYMEX" || m_TPComboBoxBase.Text == "MCX" || m_TPComboBoxBase.Text == "NCDEX" || m_TPComboBoxBase.Text == "SMX")
                        {
                            objDataRow["BaseContract"]
                            = m_TPComboBoxBase.Text + " " + m_TPComboBoxSymbol.Text + " " + strtextboxbasesymbol;
                        }
                        else
                        {
                            objDataRow["BaseContract"]
                                = m_TPComboBoxBase.Text + " " + strtextboxbasesymbol;
                        }
                        // NEXT is stored with the "2@@" prefix.
                        objDataRow["BaseContractKey"] = 2 + "@@" + m_strBaseContractBCastKey;
                    }
                    else if (m_TPComboBoxBaseSymbol.Text == "FAR")
                    {
                        string strtextboxbasesymbol = "";
                        // FAR always reads Items[5].
                        strtextboxbasesymbol = m_TPComboBoxBaseSymbol.Items[5].ToString();
                        if (m_TPComboBoxSymbol.Text == "CRUDEOIL" && m_TPComboBoxBase.Text == "SMX")
                        {
                            objDataRow["BaseContract"]
                            = m_TPComboBoxBase.Text + " " + "WTI" + " " + strtextboxbasesymbol;
                        }
                        else if (m_TPComboBoxBase.Text == "COMEX" || m_TPComboBoxBase.Text == "NYMEX" || m_TPComboBoxBase.Text == "MCX" || m_TPComboBoxBase.Text == "NCDEX" || m_TPComboBoxBase.Text == "SMX")
                        {
                            objDataRow["BaseContract"]
                            = m_TPComboBoxBase.Text + " " + m_TPComboBoxSymbol.Text + " " + strtextboxbasesymbol;
                        }
                        else
                        {
                            objDataRow["BaseContract"]
                                = m_TPComboBoxBase.Text + " " + strtextboxbasesymbol;
                        }
                        // FAR is stored with the "3@@" prefix.
                        objDataRow["BaseContractKey"] = 3 + "@@" + m_strBaseContractBCastKey;
                    }
                    else
                    {
                        // For a concrete expiry, LME is also in the exchange list, so an LME base
                        // reads, for example, "LME COPPER" followed by the view text. The relative
                        // branches above do not list LME.
                        if (m_TPComboBoxSymbol.Text == "CRUDEOIL" && m_TPComboBoxBase.Text == "SMX")
                        {
                            objDataRow["BaseContract"]
                              = m_TPComboBoxBase.Text + " " + "WTI" + " " + m_TPComboBoxBaseSymbol.Text;
                        }
                        else if (m_TPComboBoxBase.Text == "COMEX" || m_TPComboBoxBase.Text == "NYMEX" || m_TPComboBoxBase.Text == "MCX" || m_TPComboBoxBase.Text == "NCDEX"
                            || m_TPComboBoxBase.Text == "SMX" || m_TPComboBoxBase.Text == "LME")
                        {
                            objDataRow["BaseContract"]
                              = m_TPComboBoxBase.Text + " " + m_TPComboBoxSymbol.Text + " " + m_TPComboBoxBaseSymbol.Text;
                        }
                        else
                        {
                            objDataRow["BaseContract"]
                                = m_TPComboBoxBase.Text + " " + m_TPComboBoxBaseSymbol.Text;
                        }

                        // A concrete expiry stores the base key without a prefix.
                        objDataRow["BaseContractKey"] = m_strBaseContractBCastKey;
                    }
                    // If the base price is not online yet, the value cell stays empty until a
                    // later pass fills it.
                    if (m_objOnlineValuesHashTable.ContainsKey(m_strBaseContractBCastKey))
                    {
                        objDataRow[TERMINAL_COLUMN_BASE_CONTRACT_VALUE] = Math.Round(Convert.ToDouble(m_objOnlineValuesHashTable[m_strBaseContractBCastKey]), 4);
                    }
                    // The future contract's label and key are built by the same rules as the base
                    // contract's, using the future combos.
                    if (m_TPComboBoxFutureSymbol.Text == "NEAR")
                    {
                        string strfutureboxfuturesymbol = "";
                        // 2 items give Items[1], 4 items give Items[2], otherwise Items[3].
                        if (m_TPComboBoxFutureSymbol.Items.Count == 2)
                        {
                            strfutureboxfuturesymbol = m_TPComboBoxFutureSymbol.Items[1].ToString();
                        }
                        else if (m_TPComboBoxFutureSymbol.Items.Count == 4)
                        {
                            strfutureboxfuturesymbol = m_TPComboBoxFutureSymbol.Items[2].ToString();
                        }
                        else
                        {
                            strfutureboxfuturesymbol = m_TPComboBoxFutureSymbol.Items[3].ToString();
                        }
                        if (m_TPComboBoxSymbol.Text == "CRUDEOIL" && m_TPComboBoxFuture.Text == "SMX")
                        {
                            objDataRow["FutureContract"]
                            = m_TPComboBoxFuture.Text + " " + "WTI" + " " + strfutureboxfuturesymbol;
                        }
                        else if (m_TPComboBoxFuture.Text == "COMEX" || m_TPComboBoxFuture.Text == "NYMEX" || m_TPComboBoxFuture.Text == "MCX" || m_TPComboBoxFuture.Text == "NCDEX" || m_TPComboBoxFuture.Text == "SMX")
                        {
                            objDataRow["FutureContract"]
                            = m_TPComboBoxFuture.Text + " " + m_TPComboBoxSymbol.Text + " " + strfutureboxfuturesymbol;
                        }
                        else
                        {
                            objDataRow["FutureContract"]
                                = m_TPComboBoxFuture.Text + " " + strfutureboxfuturesymbol;
                        }
                        // The NEAR future key gets the "1@@" prefix.
                        objDataRow["FutureContractKey"] = 1 + "@@" + m_strFutureContractBCastKey;
                    }
                    else if (m_TPComboBoxFutureSymbol.Text == "NEXT")
                    {
                        string strfutureboxfuturesymbol = "";
                        // NEXT uses Items[3] with exactly 4 items, and otherwise Items[4].
                        if (m_TPComboBoxFutureSymbol.Items.Count == 4)
                        {
                            strfutureboxfuturesymbol = m_TPComboBoxFutureSymbol.Items[3].ToString();
                        }
                        else
                        {
                            strfutureboxfuturesymbol = m_TPComboBoxFutureSymbol.Items[4].ToString();
                        }
                        if (m_TPComboBoxSymbol.Text == "CRUDEOIL" && m_TPComboBoxFuture.Text == "SMX")
                        {
                            objDataRow["FutureContract"]
                            = m_TPComboBoxFuture.Text + " " + "WTI" + " " + strfutureboxfuturesymbol;
                        }
                        else if (m_TPComboBoxFuture.Text == "COMEX" || m_TPComboBoxFuture.Text == "NYMEX" || m_TPComboBoxFuture.Text == "MCX" || m_TPComboBoxFuture.Text == "NCDEX" || m_TPComboBoxFuture.Text == "SMX")
                        {
                            objDataRow["FutureContract"]
                            = m_TPComboBoxFuture.Text + " " + m_TPComboBoxSymbol.Text + " " + strfutureboxfuturesymbol;
                        }
                        else
                        {
                            objDataRow["FutureContract"]
                                = m_TPComboBoxFuture.Text + " " + strfutureboxfuturesymbol;
                        }
                        // The NEXT future key gets the "2@@" prefix.
                        objDataRow["FutureContractKey"] = 2 + "@@" + m_strFutureContractBCastKey;
                    }
                    else if (m_TPComboBoxFutureSymbol.Text == "FAR")
                    {
                        string strfutureboxfuturesymbol = "";
                        // FAR needs at least six items, since it reads Items[5].
                        strfutureboxfuturesymbol = m_TPComboBoxFutureSymbol.Items[5].ToString();
                        if (m_TPComboBoxSymbol.Text == "CRUDEOIL" && m_TPComboBoxFuture.Text == "SMX")
                        {
                            objDataRow["FutureContract"]
                            = m_TPComboBoxFuture.Text + " " + "WTI" + " " + strfutureboxfuturesymbol;
                        }
                        else if (m_TPComboBoxFuture.Text == "COMEX" || m_TPComboBoxFuture.Text == "NYMEX" || m_TPComboBoxFuture.Text == "MCX" || m_TPComboBoxFuture.Text == "NCDEX" || m_TPComboBoxFuture.Text == "SMX")
                        {
                            objDataRow["FutureContract"]
                            = m_TPComboBoxFuture.Text + " " + m_TPComboBoxSymbol.Text + " " + strfutureboxfuturesymbol;
                        }
                        else
                        {
                            objDataRow["FutureContract"]
                                = m_TPComboBoxFuture.Text + " " + strfutureboxfuturesymbol;
                        }
                        // The FAR future key gets the "3@@" prefix.
                        objDataRow["FutureContractKey"] = 3 + "@@" + m_strFutureContractBCastKey;
                    }
                    else
                    {
                        // For a concrete expiry, LME is again in the list, so its label includes
                        // the commodity.
                        if (m_TPComboBoxSymbol.Text == "CRUDEOIL" && m_TPComboBoxFuture.Text == "SMX")
                        {
                            objDataRow["FutureContract"]
                                = m_TPComboBoxFuture.Text + " " + "WTI" + " " + m_TPComboBoxFutureSymbol.Text;
                        }
                        else if (m_TPComboBoxFuture.Text == "COMEX" || m_TPComboBoxFuture.Text == "NYMEX" || m_TPComboBoxFuture.Text == "MCX" || m_TPComboBoxFuture.Text == "NCDEX"
                            || m_TPComboBoxFuture.Text == "SMX" || m_TPComboBoxFuture.Text == "LME")
                        {
                            objDataRow["FutureContract"]
                              = m_TPComboBoxFuture.Text + " " + m_TPComboBoxSymbol.Text + " " + m_TPComboBoxFutureSymbol.Text;
                        }
                        else
                        {
                            objDataRow["FutureContract"]
                                = m_TPComboBoxFuture.Text + " " + m_TPComboBoxFutureSymbol.Text;
                        }

                        // A concrete expiry stores the future key without a prefix.
                        objDataRow["FutureContractKey"] = m_strFutureContractBCastKey;
                    }
                    // The future price is filled only if it is already online.
                    if (m_objOnlineValuesHashTable.ContainsKey(m_strFutureContractBCastKey))
                    {
                        objDataRow[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE] = Math.Round(Convert.ToDouble(m_objOnlineValuesHashTable[m_strFutureContractBCastKey]), 4);
                    }
                    // The rate is reset so that a value left over from the row loop cannot feed
                    // the new row's parity.
                    dbBaseTradedPrice = 0d;
                    // The new row shows the same label as the rows rewritten above.
                    objDataRow["BaseCurrency"] = strRowValue;
                    if (strRowValue == "OTHER")
                    {
                        // A manual rate is keyed as "OTHER" plus the typed text and is not
                        // counted.
                        objDataRow[TERMINAL_COLUMN_BASE_CURRENCY_KEY] = "OTHER" + m_TPTextBoxUSDINRValue.Text;
                    }
                    else
                    {

                        // The prefixed key is stored in the cell, and the local copy is then
                        // stripped, so counting and rate lookups use the bare key.
                        objDataRow[TERMINAL_COLUMN_BASE_CURRENCY_KEY] = strBCastKeyforUSDINR;
                        MCXBCastrequestCount = 0;
                        if (strBCastKeyforUSDINR.Contains("@@"))
                        {
                            strBCastKeyforUSDINR = strBCastKeyforUSDINR.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        // The new row adds one to its currency key's usage count, on top of the
                        // counts rebuilt from the existing rows.
                        if (m_objCurrencyBCastrequestCountHashTable.ContainsKey(strBCastKeyforUSDINR))
                        {
                            MCXBCastrequestCount = Convert.ToInt32(m_objCurrencyBCastrequestCountHashTable[strBCastKeyforUSDINR]);
                            m_objCurrencyBCastrequestCountHashTable[strBCastKeyforUSDINR] = Convert.ToString(MCXBCastrequestCount + 1);
                        }
                        else
                        {
                            m_objCurrencyBCastrequestCountHashTable.Add(strBCastKeyforUSDINR, "1");
                        }
                    }
                    if (strRowValue == "OTHER")
                    {
                        // Parsing the typed text again means a non-numeric entry throws here
                        // before the row is inserted, so no half-built row reaches the table.
                        dbBaseTradedPrice = Convert.ToDouble(m_TPTextBoxUSDINRValue.Text);
                        objDataRow["BaseCurrencyValue"] = Math.Round(dbBaseTradedPrice,4);
                    }
                    else
                    {
                        if (strBCastKeyforUSDINR.Contains("@@"))
                        {
                            strBCastKeyforUSDINR = strBCastKeyforUSDINR.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }
                        // With no online rate yet, the cell stays empty and the rate stays 0, so
                        // no parity is worked out for the new row.
                        if (m_objOnlineCurrencyValuesHashTable.ContainsKey(strBCastKeyforUSDINR))
                            {
                                dbBaseTradedPrice = Convert.ToDouble(m_objOnlineCurrencyValuesHashTable[strBCastKeyforUSDINR]);
                                objDataRow["BaseCurrencyValue"] = Math.Round(dbBaseTradedPrice, 4);
                            }
                    }
                    // Parity for the new row needs both contract prices online, a rate that is not
                    // zero and a Parity/DisParity column.
                    if (m_objOnlineValuesHashTable.ContainsKey(m_strBaseContractBCastKey) && m_objOnlineValuesHashTable.ContainsKey(m_strFutureContractBCastKey) && dbBaseTradedPrice != 0
                         && m_objDataTable.Columns.Contains("Parity/DisParity"))
                    {
                        dbparitycalculted = CalculateParity(m_strBaseContractBCastKey,
                            m_strFutureContractBCastKey, dbBaseTradedPrice);
                        objDataRow["Parity/DisParity"] = Math.Round(dbparitycalculted, 4);
                    }
                    // InsertAt at the current row count appends the row at the end.
                    m_objDataTable.Rows.InsertAt(objDataRow, m_objDataTable.Rows.Count);
                }
                else if (blnIsLastValueRow && m_bIsNewRowAddition)
                {
                    // The selection already has a row, so the count increments made earlier in
                    // this call for already-subscribed contract keys are taken back. A count
                    // raised from 2 to 3 returns to 2. Counts of 1 are left alone, so a key
                    // subscribed for the first time in this call keeps 1.
                    if(m_objBCastrequestCountHashTable.ContainsKey(m_strBaseContractBCastKey))
                    {
                        MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[m_strBaseContractBCastKey]);
                        if(MCXBCastrequestCount>1)
                        {
                            m_objBCastrequestCountHashTable[m_strBaseContractBCastKey] = Convert.ToString(MCXBCastrequestCount - 1);
                        }
                    }
                    // The same step-back is applied to the future contract key.
                    if (m_objBCastrequestCountHashTable.ContainsKey(m_strFutureContractBCastKey))
                    {
                        MCXBCastrequestCount = Convert.ToInt32(m_objBCastrequestCountHashTable[m_strFutureContractBCastKey]);
                        if (MCXBCastrequestCount > 1)
                        {
                            m_objBCastrequestCountHashTable[m_strFutureContractBCastKey] = Convert.ToString(MCXBCastrequestCount - 1);
                        }
                    }
                }
                // The grid is bound to a copy of the table. Later changes to m_objDataTable show
                // only after the next rebind, and edits or sorting in the grid touch only the
                // copy.
                DataTable objSortDataTable = new DataTable();
                objSortDataTable = m_objDataTable.Copy();
                m_dgvGridView.DataSource = objSortDataTable;
            }
            catch (Exception objException)
            {
                // Only the exception message is logged, at trace severity, and nothing is shown to
                // the user. If the failure came before the rebind, the grid keeps its previous
                // DataSource.
                CErrorLog.WriteLog(m_strFormName, @"SendRequestOnApplyOrEnter()", objException.Message, Convert.ToInt16(Severity.Trace));
            }
        }
    }
}
