/*
 * Resets the per-parameter file-name strings, turns a data-frequency minute count into a display
 * label, and handles the combo-box selection events of the strategy optimizer form. The long-side
 * parameter combos push their selection onto the matching short-side combos (enter to short exit,
 * exit to short enter) and then call m_UpdateConstantList. The long-exit and short-enter combos
 * call GetExitLongStategyNameAndCondition with a side code. Any exception in the reset or lookup
 * methods is logged through CErrorLog with the form name and code 47 rather than rethrown.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_MCX_SE;

namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer : frmUIBaseAsync
    {
        /// <summary>
        /// Sets every m_strFileName field back to an empty string. Callers can then treat each one
        /// as unset before new names are assigned. A failure is logged with the method name and
        /// code 47, and the remaining fields are not reset.
        /// </summary>
        public void IntializeStrategyModuleVariables()
        {
            try
            {

                m_strFileNameQueryIndicator             = "";
                m_strFileNamePeriodX                    = "";
                m_strFileNamePeriodY                    = "";
                m_strFileNameInputX                     = "";
                m_strFileNameInputY                     = "";
                m_strFileNameStudyTypeX                 = "";
                m_strFileNameStudyTypeY                 = "";
                m_strFileNameDataFreq                   = "";
                m_strFileNameCondition                  = "";
                m_strFileNamePercentageZ                = "";
                m_strFileNameNoOfBars                   = "";
                m_strFileNameVolumePeriodX              = "";
                m_strFileNameVolumePeriodY              = "";
                m_strFileNameOIPeriodX                  = "";
                m_strFileNameOIPeriodY                  = "";
                m_strFileNameBolStdDev                  = "";
                m_strFileNameMACDLong                   = "";
                m_strFileNameMACDShort                  = "";
                m_strFileNameMACDSignal                 = "";
                m_strFileNamePeriod                     = "";
                m_strFileNameFieldType                  = "";
                m_strFileNameMinAcc                     = "";
                m_strFileNameAccStep                    = "";
                m_strFileNameMaxAcc                     = "";
                m_strFileNameMultiplier                 = "";
                m_strFileNameRSIPeriod                  = "";
                m_strFileNameRSIOverBought              = "";
                m_strFileNameRSIOverSold                = "";
                m_strFileNameRSIValue                   = "";
                m_strFileNameROCFieldType               = "";
                m_strFileNameROCValue                   = "";
                m_strFileNameROCPeriod                  = "";
                m_strFileNameCCIPeriod                  = "";
                m_strFileNameCCIOverBought              = "";
                m_strFileNameCCIOverSold                = "";
                m_strFileNameCCIValue                   = "";
                m_strFileNameTRIXFieldType              = "";
                m_strFileNameTRIXValue                  = "";
                m_strFileNameTRIXPeriod                 = "";
                m_strFileNameStochasticPeriod           = "";
                m_strFileNameStochasticSmoothPeriod     = "";
                m_strFileNameStochasticOverBought       = "";
                m_strFileNameStochasticOverSold         = "";
                m_strFileNameADXPeriod                  = "";
                m_strFileNameADXValue                   = "";
                m_strFileNameWilliamsPeriod             = "";
                m_strFileNameWilliamsOverBought         = "";
                m_strFileNameWilliamsOverSold           = "";
                m_strFileNameWilliamsValue              = "";
                m_strFileNamePivotPointFieldType        = "";
                m_strFileNameFormulaType                = "";
                m_strFileNameSwingPercent               = "";
                m_strFileNameSwingFieldType             = "";
                m_strFileNameMinValue                   = "";
                m_strFileNameMaxValue                   = "";

            }
            catch (Exception objException )
            {
                CErrorLog.WriteLog(m_strFormName,"IntializeStrategyModuleVariables ", objException.Message, 47);
            }
        }

        /// <summary>
        /// Maps a bar length in minutes to its label. For example, 15 gives "15 Min", 60 gives "1
        /// Hour" and 1440 gives "Daily". Case 75 is listed before 60, but a switch matches by
        /// value, so the order has no effect.
        /// </summary>
        public string GetFrequencyFromCondition(int f_nFrequencyValue)
        {
            string strDataFreqDescription="";
            try
            {
                // A value with no case, such as 2 or a negative number, leaves the label as the
                // empty string it started with.
                switch (f_nFrequencyValue)
                {
                    case 0:
                        strDataFreqDescription = "Tick by Tick";
                        break;
                    case 1:
                        strDataFreqDescription = "1 Min";
                        break;
                    case 3:
                        strDataFreqDescription = "3 Min";
                        break;
                    case 5:
                        strDataFreqDescription = "5 Min";
                        break;
                    case 10:
                        strDataFreqDescription = "10 Min";
                        break;
                    case 15:
                        strDataFreqDescription = "15 Min";
                        break;
                    case 30:
                        strDataFreqDescription = "30 Min";
                        break;
                    case 45:
                        strDataFreqDescription = "45 Min";
                        break;
                    case 75:
                        strDataFreqDescription = "75 Min";
                        break;
                    case 60:
                        strDataFreqDescription = "1 Hour";
                        break;
                    case 1440:
                        strDataFreqDescription = "Daily";
                        break;
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFrequencyFromCondition ", e.Message, 47);
            }
            // Returns an empty string for unmatched values, so callers must handle "" instead of
            // null.
            return strDataFreqDescription;
        }
       
        /// <summary>
        /// Clears the form's reference to the builder window when that window closes, so the field
        /// no longer points at a closed form.
        /// </summary>
        private void m_objFrmStrategyBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_objFrmStrategyBuilder = null;
        }

        /// <summary>
        /// Copies the chosen entry parameter onto the short-exit combo, then refreshes the constant
        /// list. The refresh also runs when the selection is null, for example after the combo is
        /// cleared.
        /// </summary>
        private void m_ParameterEnterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null != m_ParameterEnterComboBox.SelectedItem)
            {
                // SelectedItem is typed as object, so this is a reference comparison. The guard
                // skips the assignment when both combos already hold the same item instance, which
                // avoids raising a redundant change event on the short-exit combo.
                if (m_ParameterEnterComboBox.SelectedItem != m_ParameterShortExitComboBox.SelectedItem)
                {
                    // This assignment raises the short-exit combo's SelectedIndexChanged event.
                    // That handler is empty below, so the copy does not trigger a chain of
                    // updates.
                    m_ParameterShortExitComboBox.SelectedItem = m_ParameterEnterComboBox.SelectedItem;
                }
            }
            m_UpdateConstantList();
        }

        private void m_LongExitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A long-exit change passes side code 2. The short-enter handler passes 1 to the same
            // method.
            GetExitLongStategyNameAndCondition(2);
        }

        /// <summary>
        /// Mirrors the exit parameter onto the short-enter combo in the same way the entry handler
        /// mirrors onto short exit, then refreshes the constant list.
        /// </summary>
        private void m_ParameterExitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (null != m_ParameterExitComboBox.SelectedItem)
            {
                // Reference comparison, as in the entry handler. The assignment happens only when
                // a different item instance is selected.
                if (m_ParameterExitComboBox.SelectedItem != m_ParameterShortEnterComboBox.SelectedItem)
                {
                    m_ParameterShortEnterComboBox.SelectedItem = m_ParameterExitComboBox.SelectedItem;
                }
            }

            m_UpdateConstantList();
        }

        private void m_ShortEnterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetExitLongStategyNameAndCondition(1);
        }

        /// <summary>
        /// Left empty, so the mirrored assignment from the exit-parameter handler ends here without
        /// further updates. Adding logic here would run on every mirrored change as well as on
        /// direct user picks.
        /// </summary>
        private void m_ParameterShortEnterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        private void m_ShortExitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Also empty. It receives the mirrored selection from the entry-parameter handler, so any
        /// code added here would also run on every change of the entry combo.
        /// </summary>
        private void m_ParameterShortExitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        

    }
}
