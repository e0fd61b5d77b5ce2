using System;
using System.Windows.Forms;
using TickerPlant_Global;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmArbitrageWatchConfiguration : Form
    {

        #region Required Member Variables

        /// <summary>
        /// Callback signature for handing one field's column and attribute data back together with
        /// the selected market pair string.
        /// </summary>
        public delegate void m_objConfigurationFieldsProcess(Object f_objArbitrageWatchConfiguration, CColumnInfo f_objColumnInfo, CArbitrageWatchAttribute f_objArbitrageWatchAttribute, String f_strSelectedConfiguration);

        #endregion

        #region Event Handlers

        /// <summary>
        /// Button Click!!! Close Dialog
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void m_BtnCancel_Click(Object sender, EventArgs e)
        {
            // Closing here saves nothing, so the configuration stays as it was.
            Close();
        }

        /// <summary>
        ///Check Box Value is Changed From true to false, false to true -> it will Select the All the Check Box or It will Unchecked tha All Check Box
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void m_ChkBoxSelectFields_CheckedChanged(Object sender, EventArgs e)
        {
            int iLoop = 0;
            // One pass sets every item to the box's new state, so ticking or unticking the box
            // overrides any single choices made before.
            if (m_ChkBoxSelectFields.Checked == true)
            {
                for (iLoop = 0; iLoop < m_ListViewControlSelectFields.Items.Count; iLoop++)
                {
                    m_ListViewControlSelectFields.Items[iLoop].Checked = true;
                }
            }
            else
            {
                for (iLoop = 0; iLoop < m_ListViewControlSelectFields.Items.Count; iLoop++)
                {
                    m_ListViewControlSelectFields.Items[iLoop].Checked = false;
                }
            }
        }

        /// <summary>
        /// Select MCXFAO vs MCXFAO
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void m_RBtnMCXFAOVsMCXFAO_CheckedChanged(Object sender, EventArgs e)
        {
            // Show the check column only when the saved configuration is this pair; any other pair
            // starts with every field unticked.
            if (m_strSelectedConfiguration == "MCX FAO/MCX FAO")
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                // Unticking the select-all box raises its CheckedChanged handler, which unticks
                // every list item before the list is rebuilt.
                m_ChkBoxSelectFields.Checked = false;
            }
            // Rebuild the list after the flag is set so the new items take the current
            // check-column setting.
            AddItems();
        }

        /// <summary>
        /// Select NCDEXFAO vs NCDEXFAO
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void m_RBtnNCDEXFAOVsNCDEXFAO_CheckedChanged(Object sender, EventArgs e)
        {
            if (m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }

        /// <summary>
        /// Select MCXFAO vs NCDEXFAO
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void m_RBtnMCXFAOVsNCDEXFAO_CheckedChanged(Object sender, EventArgs e)
        {
            if (m_strSelectedConfiguration == "MCX FAO/NCDEX FAO")
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }

        /// <summary>
        /// Select NCDEXFAO vs MCXFAO
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void m_RBtnNCDEXFAOVsMCXFAO_CheckedChanged(Object sender, EventArgs e)
        {
            // The four pair handlers share one rule and differ only in the pair string, which must
            // match the stored configuration exactly, including spaces and the slash.
            if (m_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }
        #endregion
    }
}
