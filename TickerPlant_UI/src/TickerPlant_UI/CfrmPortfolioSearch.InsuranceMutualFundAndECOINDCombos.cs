/*
 * Fills the form's chained combo boxes from lookups reached through delegate fields, each of which
 * adds its results to an ArrayList passed by ref. Most fills follow one pattern: clear the combo,
 * call the delegate only if it is set, sort the results, put a leading " -SELECT- " or "ALL" entry
 * in front, then select index 0. Choosing a country refills the frequency combo, and choosing a
 * frequency refills the event-name combo. Choosing a product code refills the instrument-code
 * combo, and that combo refills the description combo. After a clear, setting SelectedIndex to 0
 * raises the combo's SelectedIndexChanged event, which is how one selection can run on into the
 * next handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Drawing2D;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        #region Public Methods

        /// <summary>
        /// Fills the Insurance Policy names to the combo box
        /// </summary>
        public void FillInsuranceCompanyDetails()
        {
            // Clearing the items and text first means an unset delegate or an empty result leaves
            // the combo blank, with no placeholder, instead of showing the old list.
            m_ComboInsuranceCompany.Items.Clear();
            m_ComboInsuranceCompany.Text = "";
            System.Collections.ArrayList f_objInsuranceCompanyarray = new System.Collections.ArrayList();

            if (m_eventGetInsuranceCompanyNames != null)
                m_eventGetInsuranceCompanyNames(ref f_objInsuranceCompanyarray);
            if (f_objInsuranceCompanyarray.Count > 0)
            {
                // ArrayList.Sort uses the default comparer, so the results must be comparable with
                // each other, for example all strings. Sorting before the placeholder is added
                // keeps it at index 0: {"B","A"} becomes " -SELECT- ","A","B".
                f_objInsuranceCompanyarray.Sort();
                m_ComboInsuranceCompany.Items.Add(" -SELECT- ");
                m_ComboInsuranceCompany.Items.AddRange(f_objInsuranceCompanyarray.ToArray());
                m_ComboInsuranceCompany.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the Mutual Fund names to the combo box
        /// </summary>
        public void FillMutualFundCompanyDetails()
        {
            // Fills the same m_ComboInsuranceCompany as FillInsuranceCompanyDetails, so whichever
            // of the two methods ran last decides what the combo holds.
            m_ComboInsuranceCompany.Items.Clear();
            m_ComboInsuranceCompany.Text = "";
            System.Collections.ArrayList f_objInsuranceCompanyarray = new System.Collections.ArrayList();

            if (m_delGetMFCompanyNames != null)
                m_delGetMFCompanyNames(ref f_objInsuranceCompanyarray);
            if (f_objInsuranceCompanyarray.Count > 0)
            {
                f_objInsuranceCompanyarray.Sort();
                m_ComboInsuranceCompany.Items.Add(" -SELECT- ");
                m_ComboInsuranceCompany.Items.AddRange(f_objInsuranceCompanyarray.ToArray());
                m_ComboInsuranceCompany.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the Country COmbo for ECOIND
        /// </summary>
        /// <param name="f_strInstrumentType">Type of Instrument Selected</param>
        public void FillECOINDCountryDetails(string f_strInstrumentType)
        {
            m_ComboBoxCountry.Items.Clear();
            m_ComboBoxCountry.Text = "";
            // The country combo is enabled even when the lookup below returns nothing, leaving it
            // enabled but empty.
            m_ComboBoxCountry.Enabled = true;
            System.Collections.ArrayList f_objCountryarray = new System.Collections.ArrayList();

            // Only the literal "INDIA" uses m_delGetECOINDIndicator; any other type, including an empty one, uses m_delGetECOINDCountry.
            if (f_strInstrumentType == "INDIA")
            {
                if (m_delGetECOINDIndicator != null)
                    m_delGetECOINDIndicator(f_strInstrumentType, ref f_objCountryarray);
            }
            else
            {
                if (m_delGetECOINDCountry != null)
                    m_delGetECOINDCountry(f_strInstrumentType, ref f_objCountryarray);
            }

            if (f_objCountryarray.Count > 0)
            {
                // The sort runs before the placeholder is added, so " -SELECT- " ends up first and
                // the countries follow in sorted order.
                f_objCountryarray.Sort();
                m_ComboBoxCountry.Items.Add(" -SELECT- ");
                m_ComboBoxCountry.Items.AddRange(f_objCountryarray.ToArray());
                m_ComboBoxCountry.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the Frequency Details based on the Country Selected
        /// </summary>
        /// <param name="f_strCountryName">Name of the Country Selected</param>
        public void FillECOINDFrequencyCombo(string f_strCountryName)
        {
            m_ComboBoxFrequency.Items.Clear();
            m_ComboBoxFrequency.Text = "";
            System.Collections.ArrayList f_objFrequencyArray = new System.Collections.ArrayList();

            // Only the literal "WORLD" routes through m_delGetFrequencyName; every other instrument type, including
            // an empty one, goes through m_delGetECOINDIndiaFrequencyName.
            if (m_ComboInstrumentType.Text == "WORLD")
            {
                // The " -SELECT- " placeholder is never sent to the lookup; it and a null m_delGetFrequencyName both
                // leave the combo holding the placeholder alone.
                if (m_delGetFrequencyName != null && f_strCountryName != " -SELECT- ")
                {
                    // If this lookup returns nothing, the frequency combo ends with no items at
                    // all. The else branch, by contrast, always leaves the single placeholder.
                    m_delGetFrequencyName(f_strCountryName, ref f_objFrequencyArray);
                    if (f_objFrequencyArray.Count > 0 && f_objFrequencyArray != null)
                    {
                        f_objFrequencyArray.Sort();
                        m_ComboBoxFrequency.Items.Add(" -SELECT- ");
                        m_ComboBoxFrequency.Items.AddRange(f_objFrequencyArray.ToArray());
                        m_ComboBoxFrequency.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Reached when the delegate is unset or the chosen country is the placeholder.
                    // The combo ends holding only " -SELECT- ", selected.
                    m_ComboBoxFrequency.Items.Clear();
                    m_ComboBoxFrequency.Items.Add(" -SELECT- ");
                    m_ComboBoxFrequency.SelectedIndex = 0;
                }

            }
            else
            {
                if (m_delGetECOINDIndiaFrequencyName != null && f_strCountryName != " -SELECT- ")
                {
                    // Same flow as the WORLD branch, but the lookup goes through the other
                    // delegate.
                    m_delGetECOINDIndiaFrequencyName(f_strCountryName, ref f_objFrequencyArray);
                    if (f_objFrequencyArray.Count > 0 && f_objFrequencyArray != null)
                    {
                        f_objFrequencyArray.Sort();
                        m_ComboBoxFrequency.Items.Add(" -SELECT- ");
                        m_ComboBoxFrequency.Items.AddRange(f_objFrequencyArray.ToArray());
                        m_ComboBoxFrequency.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_ComboBoxFrequency.Items.Clear();
                    m_ComboBoxFrequency.Items.Add(" -SELECT- ");
                    m_ComboBoxFrequency.SelectedIndex = 0;
                }
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Pressing Enter in this combo runs the search button's click handler directly, passing
        /// null for both the sender and the event args.
        /// </summary>
        private void m_ComboPolicyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_BtnPortFolioSearch_Click(null, null);
            }
        }

        private void m_ComboBoxProductCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The description lookup is keyed by the current text of the instrument type,
            // instrument and product code combos.
            System.Collections.ArrayList f_objInstrCodeDescr = new ArrayList();

            if (m_delGetTullettInstrCodeDescr != null)
                m_delGetTullettInstrCodeDescr(m_ComboInstrumentType.Text, m_ComboInstrument.Text, m_ComboBoxProductCode.Text, ref f_objInstrCodeDescr);

            // The clear comes after the lookup, so an empty result empties the combo. No
            // placeholder is added here, so the first sorted code is selected.
            m_ComboBoxInstrumentCodeDescr.Items.Clear();
            if (f_objInstrCodeDescr.Count > 0)
            {
                f_objInstrCodeDescr.Sort();
                m_ComboBoxInstrumentCodeDescr.Items.AddRange(f_objInstrCodeDescr.ToArray());
                m_ComboBoxInstrumentCodeDescr.SelectedIndex = 0;
            }
        }

        private void m_ComboBoxInstrumentCodeDescr_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Collections.ArrayList f_objInstrLongDescr = new ArrayList();

            if (m_delGetTullettLongDescription != null)
                m_delGetTullettLongDescription(m_ComboInstrumentType.Text, m_ComboInstrument.Text, m_ComboBoxProductCode.Text, m_ComboBoxInstrumentCodeDescr.Text, ref f_objInstrLongDescr);
            // Unlike the other combos, the description list gets "ALL" at index 0 in front of the
            // sorted descriptions.
            m_ComboDescription.Items.Clear();
            if (f_objInstrLongDescr.Count > 0)
            {
                f_objInstrLongDescr.Sort();
                m_ComboDescription.Items.Add("ALL");
                m_ComboDescription.Items.AddRange(f_objInstrLongDescr.ToArray());
                m_ComboDescription.SelectedIndex = 0;
            }
        }

        private void m_ComboBoxCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A real country clears the event names and refills the frequencies. The placeholder
            // instead resets both the frequency and event-name combos to a lone placeholder.
            if (m_ComboBoxCountry.Text != " -SELECT- ")
            {
                m_ComboBoxEventName.Items.Clear();
                FillECOINDFrequencyCombo(m_ComboBoxCountry.Text);
            }
            else
            {
                m_ComboBoxFrequency.Items.Clear();
                m_ComboBoxEventName.Items.Clear();
                // Just after Clear these Contains tests find nothing, so the placeholder is added
                // and selected in both combos.
                if (m_ComboBoxFrequency.Items.Contains(" -SELECT- ") == false)
                {
                    m_ComboBoxFrequency.Items.Add(" -SELECT- ");
                    m_ComboBoxFrequency.SelectedIndex = 0;
                }
                if (m_ComboBoxEventName.Items.Contains(" -SELECT- ") == false)
                {
                    m_ComboBoxEventName.Items.Add(" -SELECT- ");
                    m_ComboBoxEventName.SelectedIndex = 0;
                }
            }
        }

        private void m_ComboBoxFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both texts are read before any combo changes, so the event lookup sees the selection
            // that raised this event.
            string f_strCountryName = m_ComboBoxCountry.Text;
            string f_strFrequencyName = m_ComboBoxFrequency.Text;
            // A fresh list is created for each change, and FillECOINDEventNameCombo fills it
            // through ref.
            System.Collections.ArrayList f_orarlist = new System.Collections.ArrayList();

            if (m_ComboBoxFrequency.Text != " -SELECT- ")
                FillECOINDEventNameCombo(f_strCountryName, f_strFrequencyName, ref f_orarlist);
            else
            {
                // Choosing the frequency placeholder leaves the event-name combo holding only the
                // placeholder.
                m_ComboBoxEventName.Items.Clear();
                m_ComboBoxEventName.Items.Add(" -SELECT- ");
                m_ComboBoxEventName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the Event Names based on the Country and Frequency Names
        /// </summary>
        public void FillECOINDEventNameCombo(string f_strCountryName, string f_strFrequencyName, ref ArrayList f_objEventArrayList)
        {
            // The list passed in is not cleared here, so any items it already holds are sorted and
            // shown together with the lookup's results.
            m_ComboBoxEventName.Items.Clear();
            m_ComboBoxEventName.Text = "";

            // The event lookup is keyed by country, the current instrument type text and
            // frequency, in that argument order.
            if (m_delGetECOINDEventName != null)
                m_delGetECOINDEventName(f_strCountryName, m_ComboInstrumentType.Text, f_strFrequencyName, ref f_objEventArrayList);

            if (f_objEventArrayList.Count > 0)
            {
                f_objEventArrayList.Sort();
                m_ComboBoxEventName.Items.Add(" -SELECT- ");
                m_ComboBoxEventName.Items.AddRange(f_objEventArrayList.ToArray());
                m_ComboBoxEventName.SelectedIndex = 0;
            }
        }

        private void m_ComboIssuerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The issuer description combo is emptied before FillComboIssuerDesc runs with the
            // selected issuer name and instrument text.
            m_ComboIssuerDesc.Items.Clear();
            FillComboIssuerDesc(m_ComboIssuerName.Text, m_ComboInstrument.Text);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on the disposing path, where disposing is
            // true; base.Dispose then always runs to release the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
