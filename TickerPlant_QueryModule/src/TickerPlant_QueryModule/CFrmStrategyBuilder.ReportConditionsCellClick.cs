/*
 * Loads a saved report condition back into the strategy builder's editing controls when the user
 * clicks a row of the report-conditions grid, and re-sorts the grid when the first column's header
 * is clicked. The selected row's condition description doubles as the name of a DataTable in
 * m_DataSetReportConditionNames, and row 0 of that table holds every stored parameter of the
 * condition. A STUDYTYPEX code picks which study section runs, which first selects the study's
 * entry in m_ListBoxReportStudyTypes, and a CONDITIONTYPE code then picks the label for that
 * study's condition combo. Stored numeric codes are turned back into display text by
 * CQueryModuleFunctions helpers before being assigned to combos. Failures are logged rather than
 * shown, and only a load that reaches the end enables the Modify button.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_NCDEX;

namespace TickerPlant_QueryModule
{
	public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
    {
 

        /// <summary>
        /// Handles every click on m_DataGridViewReportConditions. Header clicks in column 0 toggle
        /// the sort order through SortReport, and clicks on data cells copy the selected
        /// condition's stored fields into the controls of its study's panel. Nothing is returned
        /// and nothing is rethrown: any exception raised while loading ends in the catch block at
        /// the bottom, which only writes to the error log.
        /// </summary>
        private void m_DataGridViewReportConditions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Holds the DataTable name of the chosen condition; it stays empty for header clicks
            // because those return before it is assigned.
            string cName = "";
            // Every table lookup, Convert call and control assignment below can throw: a name with
            // no matching table gives null, a missing column or an empty table throws, and
            // Convert.ToInt32 cannot convert DBNull. All of it shares one try block, so a failure
            // part-way leaves the controls set before the failing line already changed and the
            // later ones untouched.
            try
            {
                // This check runs before the header test, so when no row is selected even a header
                // click returns here and the grid is not re-sorted. It also guarantees that
                // SelectedRows[0], read further down, exists.
                if (m_DataGridViewReportConditions.SelectedRows.Count == 0) return;

                // RowIndex -1 is the DataGridView column-header row. Header clicks never reach the
                // loading code because this block always ends with a return.
                if (e.RowIndex == -1)
                {
                    // Sort only on condition name column header click

                    if (e.ColumnIndex == 0)
                    {
                        // First Click 
                        if (m_nReportClickCount == 0)
                        {
                            // With m_nReportClickCount at zero the sort expression is the
                            // descending "RowCount DESC", and 1 is passed as the second argument.
                            SortReport("RowCount DESC", 1);
                        }
                        else
                        // Second Click
                        {
                            // Any nonzero m_nReportClickCount, not only 1, lands here: the
                            // expression is the ascending "RowCount" and the second argument is 0.
                            // Alternating between the two orders therefore depends on
                            // m_nReportClickCount changing between clicks.
                            SortReport("RowCount", 0);
                        }
                    }

                    // Reached for header clicks on every column, sorted or not, so header clicks
                    // never change the editing controls or the Modify button.
                    return;
                }

                // The description comes from the first selected row, not from e.RowIndex, so what
                // is loaded is whatever the grid reports as selected when the click event fires.
                // The text is used unchanged as the table name; a null cell value would throw on
                // ToString and end in the catch block.
                cName = m_DataGridViewReportConditions["Condition Description", m_DataGridViewReportConditions.SelectedRows[0].Index].Value.ToString();

                // Only row 0 of the condition's table is ever read in this method. STUDYTYPEX
                // alone chooses the case; for example, a table whose STUDYTYPEX equals
                // CStudyTypes.Volume runs only the Volume section. A code that matches no case
                // runs no section at all, yet still reaches the Modify-button line at the end.
                int nStudy = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEX"]);
                // Each case selects the study's entry in m_ListBoxReportStudyTypes and fills that
                // study's own controls. Controls that belong to other studies are neither cleared
                // nor reset, so they keep whatever an earlier load put in them.
                switch (nStudy)
                {
                    // Three Alligator study codes share this one loader; which of them was stored
                    // shows up only through the X study combo, which is filled from the same
                    // STUDYTYPEX value.
                    case CStudyTypes.AlligatorSellFractal:
                    case CStudyTypes.AlligatorSellAO:
                    case CStudyTypes.AlligatorBuyAO :

                        // The list is selected by the literal text "Alligator", so this string has
                        // to match a list entry exactly for the study to be shown as selected.
                        m_ListBoxReportStudyTypes.SelectedItem = "Alligator";
                        // nCondition is declared inside this first switch section, but C# scopes a
                        // local declared in a switch section to the whole switch block. Every
                        // later case assigns and reuses this same variable, so moving or deleting
                        // this declaration would stop the later cases from compiling.
                        int nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);

                        // Four condition codes map to four pairs of labels. Only the presence of
                        // an OHLC column in the table, never its value, chooses the "OHLC …"
                        // wording over the "X …" wording. A code outside these four leaves the
                        // Alligator condition combo as it was.
                        switch(nCondition)
                        {
                            // Example: a table with CONDITIONTYPE equal to
                            // COnditionOldClose_CrossOver_PeriodWithI and an OHLC column shows
                            // "OHLC CrossOver Y by Z%"; the same table without the column shows "X
                            // CrossOver Y by Z%".
                            case CConstants.COnditionOldClose_CrossOver_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportAlligatorConditions.SelectedItem = "OHLC CrossOver Y by Z%";
                                else m_ComboBoxReportAlligatorConditions.SelectedItem = "X CrossOver Y by Z%";
                                break;

                            // The CrossUnder code follows the same OHLC-column rule, producing
                            // "OHLC CrossUnder Y by Z%" or "X CrossUnder Y by Z%".
                            case CConstants.COnditionOldClose_CrossUnder_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportAlligatorConditions.SelectedItem = "OHLC CrossUnder Y by Z%";
                                else m_ComboBoxReportAlligatorConditions.SelectedItem = "X CrossUnder Y by Z%";
                                break;

                            // The Above code is a level test rather than a crossing; its labels
                            // keep the same OHLC and X pairing.
                            case CConstants.COnditionClose_Above_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportAlligatorConditions.SelectedItem = "OHLC Above Y by Z%";
                                else m_ComboBoxReportAlligatorConditions.SelectedItem = "X Above Y by Z%";
                                break;

                            // The Below code completes the set of four; the Alligator,
                            // moving-average, DEMA and TEMA sections all use this same PeriodWithI
                            // code family.
                            case CConstants.COnditionClose_Below_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportAlligatorConditions.SelectedItem = "OHLC Below Y by Z%";
                                else m_ComboBoxReportAlligatorConditions.SelectedItem = "X Below Y by Z%";
                                break;
                        }

                        // STUDYTYPEX is read a second time: it already chose this case, and now,
                        // turned into display text by GetStudyTypeFromCondition with an empty
                        // second argument, it becomes the selection of the X study combo.
                        m_ComboBoxReportAlligatorX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEX"]), "");
                        // STUDYTYPEY is read without a Columns.Contains guard, so an Alligator
                        // table must carry it or the load stops in the catch block at this point.
                        m_ComboBoxReportAlligatorY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEY"]), "");
                        // FIELDTYPEX and FIELDTYPEY are field codes and go through
                        // GetFieldValueFromCondition rather than the study helper; both are
                        // required columns in this case.
                        m_ComboBoxReportAlligatorInputX.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPEX"]), "");
                        m_ComboBoxReportAlligatorInputY.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPEY"]), "");
                        // Periods are copied as raw text through ToString with no range check; a
                        // DBNull period becomes an empty string instead of throwing.
                        m_TextBoxReportAlligatorPeriodX.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODX"].ToString();
                        m_TextBoxReportAlligatorPeriodY.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODY"].ToString();
                        // PERCENTAGEZ is optional in this case: a table without that column shows
                        // "0" in the Z box, while a table with the column shows its stored value
                        // as text.
                        m_TextBoxReportAlligatorPercentageZ.Text = m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERCENTAGEZ") ?

                                                                            System.Convert.ToString(m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"]) : System.Convert.ToString(0);

                        // DATADURATION is optional too; when it is absent, 0 is passed to
                        // GetReportFrequencyFromCondition. The result is written to Text, whereas
                        // most of the oscillator sections further down assign their frequency
                        // through SelectedItem.
                        m_ComboBoxReportAlligatorDataFreq.Text = CQueryModuleFunctions.GetReportFrequencyFromCondition(m_DataSetReportConditionNames.Tables[cName].Columns.Contains("DATADURATION") ?

                                                                            System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]) : System.Convert.ToInt32(0));
                        // ALLIGATORX and ALLIGATORY exist only in this case and are converted by
                        // GetAlligatorTypeFromCondition, which takes a single argument, unlike the
                        // study and field helpers that also receive an empty string.
                        m_ComboReportAlligatorX.SelectedItem     = CQueryModuleFunctions.GetAlligatorTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["ALLIGATORX"]));
                        m_ComboReportAlligatorY.SelectedItem     = CQueryModuleFunctions.GetAlligatorTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["ALLIGATORY"]));

                        
                        break;

                    // Five Ichimoku study codes share this loader. Apart from HA and
                    // CONDITIONTYPE, every field read here is guarded by Columns.Contains.
                    case CStudyTypes.IchimokuTenkenSen:
                    case CStudyTypes.IchimokuKyojen:
                    case CStudyTypes.IchimokuSendouSpanA:
                    case CStudyTypes.IchimokuSendouSpanB:
                    case CStudyTypes.IchimokuChikouSpan:

                        // The study list is set before HA is read, so a table lacking HA still
                        // shows "Ichimoku" as selected even though the load then fails.
                        m_ListBoxReportStudyTypes.SelectedItem = "Ichimoku";

                        // HA is read without a guard and compared with 1: exactly 1 selects
                        // "HeikenAshi", and any other number, including 0, selects "LTP". A
                        // missing HA column throws before the condition combo is set.
                        if (System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["HA"]) == 1)
                            m_ComboBoxIchimokuApplyOn.SelectedItem = "HeikenAshi";
                        else m_ComboBoxIchimokuApplyOn.SelectedItem = "LTP";

                        // Reuses the nCondition declared in the Alligator section. Ichimoku
                        // conditions belong to the PeriodWithO code family, not the PeriodWithI
                        // family used by Alligator and the moving averages.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        // Same OHLC-column rule as above, with the Above and Below codes listed
                        // before the crossing codes; the order of case labels has no effect on
                        // which one matches.
                        switch (nCondition)
                        {
                            // Example: CONDITIONTYPE equal to COnditionClose_Above_PeriodWithO in
                            // a table without an OHLC column shows "X Above Y by Z%".
                            case CConstants.COnditionClose_Above_PeriodWithO:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportIchimokuConditions.SelectedItem = "OHLC Above Y by Z%";
                                else m_ComboBoxReportIchimokuConditions.SelectedItem = "X Above Y by Z%";
                                break;

                            case CConstants.COnditionClose_Below_PeriodWithO:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportIchimokuConditions.SelectedItem = "OHLC Below Y by Z%";
                                else m_ComboBoxReportIchimokuConditions.SelectedItem = "X Below Y by Z%";
                                break;

                            // The crossing codes produce "OHLC CrossOver Y by Z%" or "X CrossOver
                            // Y by Z%", depending on the OHLC column as before.
                            case CConstants.COnditionOldClose_CrossOver_PeriodWithO:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportIchimokuConditions.SelectedItem = "OHLC CrossOver Y by Z%";
                                else m_ComboBoxReportIchimokuConditions.SelectedItem = "X CrossOver Y by Z%";
                                break;

                            case CConstants.COnditionOldClose_CrossUnder_PeriodWithO:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportIchimokuConditions.SelectedItem = "OHLC CrossUnder Y by Z%";
                                else m_ComboBoxReportIchimokuConditions.SelectedItem = "X CrossUnder Y by Z%";
                                break;
                        }

                        // From here on each column is copied only when present, so an absent
                        // column leaves its control showing whatever the previously loaded
                        // condition put there rather than a blank or a default.
                        if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("STUDYTYPEX"))
                            m_ComboBoxReportIchimokuX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEX"]), "");

                        // The Y study combo is optional here, unlike the Alligator and
                        // moving-average cases where STUDYTYPEY must exist.
                        if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("STUDYTYPEY"))
                            m_ComboBoxReportIchimokuY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEY"]), "");

                        // A missing DATADURATION does not pass 0 here; the frequency combo is
                        // simply left unchanged, and a present value is assigned through
                        // SelectedItem rather than Text.
                        if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("DATADURATION"))
                            m_ComboBoxReportIchimokuDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));
                        // Only FIELDTYPEX is loaded in this case; no FIELDTYPEY column is read for
                        // Ichimoku.
                        if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("FIELDTYPEX"))
                            m_ComboBoxReportIchimokuInputX.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPEX"]), "");

                        // PERIODX fills the X period box when present.
                        if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERIODX"))
                            m_TextBoxReportIchimokuPeriodX.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODX"].ToString();

                        // The column-to-box pairing crosses: PERIODY fills the box named PeriodY1,
                        // and PERIODY2, a few lines below, fills the box named PeriodY.
                        if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERIODY"))
                            m_TextBoxReportIchimokuPeriodY1.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODY"].ToString();

                        // PERIODX2 is read only in this case and fills the second X period box.
                        if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERIODX2"))
                            m_TextBoxReportIchimokuPeriodX2.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODX2"].ToString();

                        if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERIODY2"))
                            m_TextBoxReportIchimokuPeriodY.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODY2"].ToString();

                        // Without a PERCENTAGEZ column the Z box keeps its previous text instead
                        // of showing "0" as the Alligator case does.
                        if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERCENTAGEZ"))
                            m_TextBoxReportIchimokuZPercent.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();
                        

                        break;


                    // Simple, exponential and weighted averages share one loader; which of the
                    // three was stored shows only through the X and Y combos filled from
                    // STUDYTYPEX and STUDYTYPEY.
                    case CStudyTypes.MovingAverageSimple:
                    case CStudyTypes.MovingAverageExponential:
                    case CStudyTypes.MovingAverageWeighted:

                        // The list entry "Moving Average" is shared by all three average types.
                        m_ListBoxReportStudyTypes.SelectedItem = "Moving Average";

                        // Same four PeriodWithI codes and the same OHLC-column rule as the
                        // Alligator case, written into the moving-average condition combo.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        switch (nCondition)
                        {
                            // Example: COnditionOldClose_CrossOver_PeriodWithI without an OHLC
                            // column shows "X CrossOver Y by Z%" in
                            // m_ComboBoxReportMovAvgConditions.
                            case CConstants.COnditionOldClose_CrossOver_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportMovAvgConditions.SelectedItem = "OHLC CrossOver Y by Z%";
                                else m_ComboBoxReportMovAvgConditions.SelectedItem = "X CrossOver Y by Z%";
                                break;

                            case CConstants.COnditionOldClose_CrossUnder_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportMovAvgConditions.SelectedItem = "OHLC CrossUnder Y by Z%";
                                else m_ComboBoxReportMovAvgConditions.SelectedItem = "X CrossUnder Y by Z%";
                                break;

                            case CConstants.COnditionClose_Above_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportMovAvgConditions.SelectedItem = "OHLC Above Y by Z%";
                                else m_ComboBoxReportMovAvgConditions.SelectedItem = "X Above Y by Z%";
                                break;

                            case CConstants.COnditionClose_Below_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportMovAvgConditions.SelectedItem = "OHLC Below Y by Z%";
                                else m_ComboBoxReportMovAvgConditions.SelectedItem = "X Below Y by Z%";
                                break;
                        }

                        // STUDYTYPEX here gives the display text for the X average, for instance
                        // the exponential type that also chose this case.
                        m_ComboBoxReportMovAvgX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEX"]), "");
                        // STUDYTYPEY, FIELDTYPEX and FIELDTYPEY are all required; any one missing
                        // ends the load in the catch block before the period boxes are filled.
                        m_ComboBoxReportMovAvgY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEY"]), "");
                        m_ComboBoxReportMovAvgInputX.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPEX"]), "");
                        m_ComboBoxReportMovAvgInputY.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPEY"]), "");
                        // PERIODX and PERIODY are copied verbatim as text; no check that they are
                        // positive happens on load.
                        m_TextBoxReportMovAvgPeriodX.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODX"].ToString();
                        m_TextBoxReportMovAvgPeriodY.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODY"].ToString();
                        // A missing PERCENTAGEZ shows "0"; a present one shows its stored text.
                        m_TextBoxReportMovAvgPercentageZ.Text = m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERCENTAGEZ") ?

                                                                            System.Convert.ToString(m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"]) : System.Convert.ToString(0);

                        // A missing DATADURATION passes 0 to the frequency helper, and the result
                        // is assigned to Text as in the Alligator case.
                        m_ComboBoxReportMovAvgDataFreq.Text = CQueryModuleFunctions.GetReportFrequencyFromCondition(m_DataSetReportConditionNames.Tables[cName].Columns.Contains("DATADURATION") ?

                                                                            System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]) : System.Convert.ToInt32(0));
                        // The apply-on choice is the last step in this case and targets
                        // m_ComboBoxApplyOn; HA must exist and equal exactly 1 for "HeikenAshi",
                        // otherwise "LTP" is shown.
                        if (System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["HA"]) == 1)
                            m_ComboBoxApplyOn.SelectedItem = "HeikenAshi";
                        else m_ComboBoxApplyOn.SelectedItem = "LTP";

                        break;
                        
                    // DEMA has a single study code and its own set of controls; its condition and
                    // field handling mirrors the moving-average case, without the HA step.
                    case CStudyTypes.DoubleExponentialMvgAvg:
                        
                        m_ListBoxReportStudyTypes.SelectedItem = "DEMA";

                        // Assigns the shared nCondition for this case's own code-to-label switch.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);

                        // The same PeriodWithI code-to-label table, now feeding
                        // m_ComboBoxReportDEMACondition; an unmatched code leaves that combo
                        // unchanged.
                        switch(nCondition)
                        {
                            case CConstants.COnditionOldClose_CrossOver_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportDEMACondition.SelectedItem = "OHLC CrossOver Y by Z%";
                                else m_ComboBoxReportDEMACondition.SelectedItem = "X CrossOver Y by Z%";
                                break;

                            case CConstants.COnditionOldClose_CrossUnder_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportDEMACondition.SelectedItem = "OHLC CrossUnder Y by Z%";
                                else m_ComboBoxReportDEMACondition.SelectedItem = "X CrossUnder Y by Z%";
                                break;

                            case CConstants.COnditionClose_Above_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportDEMACondition.SelectedItem = "OHLC Above Y by Z%";
                                else m_ComboBoxReportDEMACondition.SelectedItem = "X Above Y by Z%";
                                break;

                            case CConstants.COnditionClose_Below_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportDEMACondition.SelectedItem = "OHLC Below Y by Z%";
                                else m_ComboBoxReportDEMACondition.SelectedItem = "X Below Y by Z%";
                                break;
                        }

                        // STUDYTYPEX, STUDYTYPEY, FIELDTYPEX and FIELDTYPEY are required here, as
                        // are PERIODX and PERIODY below.
                        m_comboBoxReportDemaX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEX"]), "");
                        m_comboBoxReportDemaY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEY"]), "");
                        m_comboBoxReportDemaInputX.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPEX"]), "");
                        m_comboBoxReportDemaInputY.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPEY"]), "");
                        // Periods are copied as text; DBNull becomes an empty box.
                        m_TextBoxReportDEMAPeriodX.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODX"].ToString();
                        m_TextBoxReportDEMAPeriodY.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODY"].ToString();
                        // PERCENTAGEZ and DATADURATION fall back to "0" and 0 when their columns
                        // are absent, exactly as in the moving-average case.
                        m_TextBoxReportDEMAPercentZ.Text = m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERCENTAGEZ") ?

                                                                            System.Convert.ToString(m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"]) : System.Convert.ToString(0);

                        // The frequency text is the last control this case sets; no apply-on combo
                        // is touched for DEMA.
                        m_comboBoxReportDEMADataFreq.Text = CQueryModuleFunctions.GetReportFrequencyFromCondition(m_DataSetReportConditionNames.Tables[cName].Columns.Contains("DATADURATION") ?

                                                                            System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]) : System.Convert.ToInt32(0));
                                                                
                        break;
                    
                    // TEMA repeats the DEMA layout field for field, writing into its own TEMA
                    // controls.
                    case CStudyTypes.TripleExponentialMvgAvg:
                        
                        m_ListBoxReportStudyTypes.SelectedItem = "TEMA";

                        // Same PeriodWithI family and OHLC-column rule as DEMA.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);

                        // Example: COnditionClose_Below_PeriodWithI with an OHLC column shows
                        // "OHLC Below Y by Z%" in the TEMA condition combo.
                        switch(nCondition)
                        {
                            case CConstants.COnditionOldClose_CrossOver_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportTEMACondition.SelectedItem = "OHLC CrossOver Y by Z%";
                                else m_ComboBoxReportTEMACondition.SelectedItem = "X CrossOver Y by Z%";
                                break;

                            case CConstants.COnditionOldClose_CrossUnder_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportTEMACondition.SelectedItem = "OHLC CrossUnder Y by Z%";
                                else m_ComboBoxReportTEMACondition.SelectedItem = "X CrossUnder Y by Z%";
                                break;

                            case CConstants.COnditionClose_Above_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportTEMACondition.SelectedItem = "OHLC Above Y by Z%";
                                else m_ComboBoxReportTEMACondition.SelectedItem = "X Above Y by Z%";
                                break;

                            case CConstants.COnditionClose_Below_PeriodWithI:
                                if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("OHLC"))
                                    m_ComboBoxReportTEMACondition.SelectedItem = "OHLC Below Y by Z%";
                                else m_ComboBoxReportTEMACondition.SelectedItem = "X Below Y by Z%";
                                break;
                        }
                        
                        // Required columns in this case are STUDYTYPEX, STUDYTYPEY, FIELDTYPEX,
                        // FIELDTYPEY, PERIODX and PERIODY; only PERCENTAGEZ and DATADURATION have
                        // fallbacks.
                        m_comboBoxReportTemaX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEX"]), "");
                        m_comboBoxReportTemaY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEY"]), "");
                        m_comboBoxReportTEMAInputX.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPEX"]), "");
                        m_comboBoxReportTEMAInputY.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPEY"]), "");
                        m_TextBoxReportTEMAPeriodX.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODX"].ToString();
                        m_TextBoxReportTEMAPeriodY.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODY"].ToString();
                        // A missing PERCENTAGEZ shows "0".
                        m_TextBoxReportTEMAPercentZ.Text = m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERCENTAGEZ") ?

                                                                            System.Convert.ToString(m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"]) : System.Convert.ToString(0);

                        // A missing DATADURATION passes 0 to GetReportFrequencyFromCondition,
                        // whose result is written as Text.
                        m_comboBoxReportTEMADataFreq.Text = CQueryModuleFunctions.GetReportFrequencyFromCondition(m_DataSetReportConditionNames.Tables[cName].Columns.Contains("DATADURATION") ?

                                                                            System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]) : System.Convert.ToInt32(0));
                                                                
                        break;

                    // ATR has its own condition codes with fixed labels; no OHLC column is
                    // consulted and no study or field combo is filled.
                    case CStudyTypes.AverageTrueRange:

                        m_ListBoxReportStudyTypes.SelectedItem = "Average True Range [ATR]";

                        // Reads the shared nCondition for the ATR code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        switch(nCondition)
                        {
                            // Example: CONDITIONTYPE equal to
                            // COnditionATR_CrossOver_MovAvg_PerX_PerY_PerZ shows "ATR CrossOver
                            // Moving Average by Z%".
                            case CConstants.COnditionATR_CrossOver_MovAvg_PerX_PerY_PerZ:
                                m_comboBoxReportATRCondition.SelectedItem = "ATR CrossOver Moving Average by Z%";
                                break;

                            case CConstants.COnditionATR_CrossUnder_MovAvg_PerX_PerY_PerZ:
                                m_comboBoxReportATRCondition.SelectedItem = "ATR CrossUnder Moving Average by Z%";
                                break;

                            case CConstants.COnditionATR_Above_MovAvg_PerX_PerY_PerZ:
                                m_comboBoxReportATRCondition.SelectedItem = "ATR Above Moving Average by Z%";
                                break;

                            case CConstants.COnditionATR_Below_MovAvg_PerX_PerY_PerZ:
                                m_comboBoxReportATRCondition.SelectedItem = "ATR Below Moving Average by Z%";
                                break;
                        }

                        // PERIODX goes to the ATR period box and PERIODY to the moving-average
                        // period box; both columns are required.
                        m_TextBoxReportATRPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODX"].ToString();
                        m_TextBoxReportATRMovAvgPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODY"].ToString();
                        // PERCENTAGEZ is optional with a "0" fallback, matching the sections
                        // above.
                        m_TextBoxReportATRZPercent.Text = m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERCENTAGEZ") ?

                                                                            System.Convert.ToString(m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"]) : System.Convert.ToString(0);

                        // DATADURATION is optional with a 0 fallback; the converted frequency is
                        // written as Text.
                        m_comboBoxReportATRFreq.Text = CQueryModuleFunctions.GetReportFrequencyFromCondition(m_DataSetReportConditionNames.Tables[cName].Columns.Contains("DATADURATION") ?

                                                                            System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]) : System.Convert.ToInt32(0));
                            break;

                    // Volume uses its own column names, VOLPERIODX, VOLPERIODY, MOVAVGX and
                    // MOVAVGY, instead of the PERIODX and STUDYTYPEX pairs used by the sections
                    // above.
                    case CStudyTypes.Volume:

                        // Selecting "Volume" in the list comes before the required columns are
                        // read, so the list changes even when the load later fails.
                        m_ListBoxReportStudyTypes.SelectedItem = "Volume";
                        
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        // The two dual price moving-average codes map to the generic "X
                        // CrossOver/CrossUnder Y" labels, the dual volume codes to "Volume …"
                        // labels, and the rising and falling codes to the "Last N Bars" labels.
                        switch(nCondition)
                        {
                            // Example: COnditionPriceMovAvgCrossOverDual shows "X CrossOver Y by
                            // Z%" even though the study is Volume.
                            case CConstants.COnditionPriceMovAvgCrossOverDual:
                                m_ComboBoxReportVolumeConditions.SelectedItem = "X CrossOver Y by Z%";
                                break;

                            case CConstants.COnditionPriceMovAvgCrossUnderDual:
                                m_ComboBoxReportVolumeConditions.SelectedItem = "X CrossUnder Y by Z%";
                                break;

                            case CConstants.COnditionVolMovAvgCrossOverDual:
                                m_ComboBoxReportVolumeConditions.SelectedItem = "Volume CrossOver Y by Z%";
                                break;

                            case CConstants.COnditionVolMovAvgCrossUnderDual:
                                m_ComboBoxReportVolumeConditions.SelectedItem = "Volume CrossUnder Y by Z%";
                                break;

                            // The rising and falling codes have labels without "by Z%", but the Z
                            // box below is still filled when PERCENTAGEZ exists.
                            case CConstants.COnditionVolRisingForLastNBars:
                                m_ComboBoxReportVolumeConditions.SelectedItem = "Volume Rising For Last N Bars";
                                break;

                            case CConstants.COnditionVolFallingForLastNBars:
                                m_ComboBoxReportVolumeConditions.SelectedItem = "Volume Falling For Last N Bars";
                                break;
                        }

                        // Fields are filled in the order period X, average X, average Y, period Y;
                        // MOVAVGX and MOVAVGY are study codes and go through the same
                        // GetStudyTypeFromCondition helper as STUDYTYPEX does elsewhere.
                        m_TextBoxReportVolumePeriodX.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["VOLPERIODX"].ToString();
                        m_ComboBoxReportVolumeMovAvgX.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["MOVAVGX"]), "");
                        m_ComboBoxReportVolumeMovAvgY.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["MOVAVGY"]), "");
                        // VOLPERIODY is required; if it is missing, the X fields above are already
                        // set when the catch block runs.
                        m_TextBoxReportVolumePeriodY.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["VOLPERIODY"].ToString();
                        // PERCENTAGEZ is optional with a "0" fallback.
                        m_TextBoxReportVolumePercentZ.Text = m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERCENTAGEZ") ?

                                                                            System.Convert.ToString(m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"]) : System.Convert.ToString(0);

                        // DATADURATION is optional with a 0 fallback; the result is written as
                        // Text.
                        m_ComboBoxReportVolumeDataFreq.Text = CQueryModuleFunctions.GetReportFrequencyFromCondition(m_DataSetReportConditionNames.Tables[cName].Columns.Contains("DATADURATION") ?

                                                                            System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]) : System.Convert.ToInt32(0));

                        break;

                    // Price conditions use single FIELDTYPE and PERIOD columns rather than X and Y
                    // pairs.
                    case CStudyTypes.Price:

                        m_ListBoxReportStudyTypes.SelectedItem = "Price";

                        // Fills the shared nCondition for the price code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        switch(nCondition)
                        {
                            // All four price codes produce "OHLC …" labels without any OHLC column
                            // test, and none of them mentions Z%.
                            case CConstants.COnditionPriceRisingForLastNBars:
                                m_ComboBoxReportPriceQueryConditions.SelectedItem = "OHLC Rising For Last N Bars";
                                break;

                            case CConstants.COnditionPriceFallingForLastNBars:
                                m_ComboBoxReportPriceQueryConditions.SelectedItem = "OHLC Falling For Last N Bars";
                                break;

                            // Example: COnditionPriceCrossingUpHighestHighForLastNBars shows "OHLC
                            // Crossing Highest High in Last N Bars".
                            case CConstants.COnditionPriceCrossingUpHighestHighForLastNBars:
                                m_ComboBoxReportPriceQueryConditions.SelectedItem = "OHLC Crossing Highest High in Last N Bars";
                                break;

                            case CConstants.COnditionPriceCrossingDownLowestLowForLastNBars:
                                m_ComboBoxReportPriceQueryConditions.SelectedItem = "OHLC Crossing Lowest Low in Last N Bars";
                                break;
                        }

                        // FIELDTYPE is required; its code is converted to the displayed price
                        // field by GetFieldValueFromCondition.
                        m_ComboBoxReportPriceQueryFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPE"]), "");
                        // PERIOD is required and copied as text.
                        m_TextBoxReportPriceQueryPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIOD"].ToString();
                        // PERCENTAGEZ and DATADURATION keep the same "0" and 0 fallbacks as the
                        // earlier sections.
                        m_TextBoxReportPriceQueryPercentZ.Text = m_DataSetReportConditionNames.Tables[cName].Columns.Contains("PERCENTAGEZ") ?

                                                                        System.Convert.ToString(m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"]) : System.Convert.ToString(0);

                        m_ComboBoxReportPriceQueryDataFreq.Text = CQueryModuleFunctions.GetReportFrequencyFromCondition(m_DataSetReportConditionNames.Tables[cName].Columns.Contains("DATADURATION") ?

                                                                        System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]) : System.Convert.ToInt32(0));
                        
                        break;

                    // Super Trend fills the frequency before the period and reads PERCENTAGEZ
                    // without a guard, so here a table lacking that column ends the load in the
                    // catch block.
                    case CStudyTypes.SuperTrend:

                        m_ListBoxReportStudyTypes.SelectedItem = "Super Trend";
                        
                        // Fills the shared nCondition for the Super Trend code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        switch(nCondition)
                        {
                            // Example: COnditionSuperTrend_CrossOver_Close_Indicator shows "Close
                            // CrossOver Super Trend by Z%".
                            case CConstants.COnditionSuperTrend_CrossOver_Close_Indicator:
                                m_ComboBoxReportSuperTrendConditions.SelectedItem = "Close CrossOver Super Trend by Z%";
                                break;

                            case CConstants.COnditionSuperTrend_CrossUnder_Close_Indicator:
                                m_ComboBoxReportSuperTrendConditions.SelectedItem = "Close CrossUnder Super Trend by Z%";
                                break;

                            case CConstants.COnditionSuperTrend_Above_Close_Indicator:
                                m_ComboBoxReportSuperTrendConditions.SelectedItem = "Close Above Super Trend by Z%";
                                break;

                            case CConstants.COnditionSuperTrend_Below_Close_Indicator:
                                m_ComboBoxReportSuperTrendConditions.SelectedItem = "Close Below Super Trend by Z%";
                                break;
                        }

                        // DATADURATION remains optional in this section, with the 0 fallback and
                        // the Text assignment.
                        m_ComboBoxReportSuperTrendDataFreq.Text = CQueryModuleFunctions.GetReportFrequencyFromCondition(m_DataSetReportConditionNames.Tables[cName].Columns.Contains("DATADURATION") ?

                                                                        System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]) : System.Convert.ToInt32(0));
                        // PERIOD is required and copied as text.
                        m_TextBoxReportSuperTrendPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIOD"].ToString();
                        // MULTIPLIER is assigned as its string form, so the combo can match it
                        // only to an item equal to that string.
                        m_ComboBoxReportSuperTrendMultiplier.SelectedItem = m_DataSetReportConditionNames.Tables[cName].Rows[0]["MULTIPLIER"].ToString();
                        // PERCENTAGEZ has no Columns.Contains guard in this section.
                        m_TextBoxReportSuperTrendPercentZ.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();

                        // HA must exist; exactly 1 selects "HeikenAshi" in
                        // m_ComboBoxApplyOnSuperTrend, any other value selects "LTP".
                        if(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["HA"]) == 1)
                            m_ComboBoxApplyOnSuperTrend.SelectedItem = "HeikenAshi";
                        else m_ComboBoxApplyOnSuperTrend.SelectedItem = "LTP";

                        break;

                    // RSI loads every column without a guard, so the table must carry STUDYTYPEY,
                    // DATADURATION, FIELDTYPE, RSIPERIOD, PERIOD, OVERBOUGHTSOLD and PERCENTAGEZ.
                    case CStudyTypes.RelativeStrengthIndex:

                        m_ListBoxReportStudyTypes.SelectedItem = "Relative Strength Index [RSI]";

                        // Fills the shared nCondition for the RSI code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        // Each RSI code maps to one label; only the two value codes have labels
                        // without "by Z%". An unmatched code leaves the condition combo unchanged.
                        switch(nCondition)
                        {
                            case CConstants.COnditionRSI_CrossOver_MovAvg:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI CrossOver Moving Average by Z%";
                                break;

                            case CConstants.COnditionRSI_CrossUnder_MovAvg:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI CrossUnder Moving Average by Z%";
                                break;

                            // The zone codes cover entering and exiting both the overbought and
                            // the oversold zone, each with its own label.
                            case CConstants.COnditionRSI_Entering_OB_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Entering OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionRSI_Entering_OS_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Entering OverSold Zone by Z%";
                                break;

                            case CConstants.COnditionRSI_Exiting_OB_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Exiting OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionRSI_Exiting_OS_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Exiting OverSold Zone by Z%";
                                break;

                            // The "Inside" codes pair a moving-average test with a zone, for
                            // example COnditionRSI_CrossOver_MovAvg_Inside_OS_Zone showing "RSI
                            // CrossOver Moving Average in OverSold Zone by Z%".
                            case CConstants.COnditionRSI_CrossOver_MovAvg_Inside_OB_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI CrossOver Moving Average in OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionRSI_CrossOver_MovAvg_Inside_OS_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI CrossOver Moving Average in OverSold Zone by Z%";
                                break;

                            case CConstants.COnditionRSI_CrossUnder_MovAvg_Inside_OB_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI CrossUnder Moving Average in OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionRSI_CrossUnder_MovAvg_Inside_OS_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI CrossUnder Moving Average in OverSold Zone by Z%";
                                break;

                            case CConstants.COnditionRSI_Above_MovAvg:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Above Moving Average by Z%";
                                break;

                            case CConstants.COnditionRSI_Below_MovAvg:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Below Moving Average by Z%";
                                break;

                            case CConstants.COnditionRSI_Above_MovAvg_Inside_OB_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Above Moving Average in OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionRSI_Above_MovAvg_Inside_OS_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Above Moving Average in OverSold Zone by Z%";
                                break;

                            case CConstants.COnditionRSI_Below_MovAvg_Inside_OB_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Below Moving Average in OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionRSI_Below_MovAvg_Inside_OS_Zone:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Below Moving Average in OverSold Zone by Z%";
                                break;

                            // Example: COnditionRSI_Above_Value shows "RSI Above Value"; the
                            // threshold itself is loaded into the value box from OVERBOUGHTSOLD
                            // below.
                            case CConstants.COnditionRSI_Above_Value:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Above Value";
                                break;

                            case CConstants.COnditionRSI_Below_Value:
                                m_ComboBoxReportRSIConditions.SelectedItem = "RSI Below Value";
                                break;

                        }

                        // STUDYTYPEY feeds the RSI moving-average combo; STUDYTYPEX has already
                        // served only to choose this case.
                        m_ComboBoxReportRSIMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEY"]), "");
                        // DATADURATION has no fallback here and its result goes to SelectedItem,
                        // not Text.
                        m_ComboBoxReportRSIDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));
                        // FIELDTYPE selects the price field the RSI is computed on in the display.
                        m_ComboBoxReportRSIFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPE"]), "");
                        // RSIPERIOD fills the RSI period box and PERIOD the moving-average period
                        // box.
                        m_TextBoxReportRSIPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["RSIPERIOD"].ToString();
                        m_TextBoxReportRSIMovAvgPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIOD"].ToString();
                        // One OVERBOUGHTSOLD value fills the overbought, oversold and plain value
                        // boxes alike, so all three show the same number after a load.
                        m_TextBoxReportRSIOverBoughtZone.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["OVERBOUGHTSOLD"].ToString();
                        m_TextBoxReportRSIOverSoldZone.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["OVERBOUGHTSOLD"].ToString();
                        m_TextBoxReportRSIValue.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["OVERBOUGHTSOLD"].ToString();
                        // PERCENTAGEZ is copied as text into the RSI Z box.
                        m_TextBoxReportRSIPercentageZ.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();

                        break;

                        
                    // CCI reuses the RSI column layout: its period comes from the RSIPERIOD column
                    // and its moving-average period from PERIOD.
                    case CStudyTypes.CommodityChannelIndex:

                        m_ListBoxReportStudyTypes.SelectedItem = "Commodity Channel Index [CCI]";

                        // Fills the shared nCondition for the CCI code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        // The CCI labels follow the RSI pattern one for one, with "CCI" in place
                        // of "RSI".
                        switch(nCondition)
                        {
                            case CConstants.COnditionCCI_CrossOver_MovAvg:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI CrossOver Moving Average by Z%";
                                break;

                            case CConstants.COnditionCCI_CrossUnder_MovAvg:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI CrossUnder Moving Average by Z%";
                                break;

                            case CConstants.COnditionCCI_Entering_OB_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Entering OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionCCI_Entering_OS_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Entering OverSold Zone by Z%";
                                break;

                            case CConstants.COnditionCCI_Exiting_OB_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Exiting OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionCCI_Exiting_OS_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Exiting OverSold Zone by Z%";
                                break;

                            case CConstants.COnditionCCI_CrossOver_MovAvg_Inside_OB_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI CrossOver Moving Average in OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionCCI_CrossOver_MovAvg_Inside_OS_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI CrossOver Moving Average in OverSold Zone by Z%";
                                break;

                            case CConstants.COnditionCCI_CrossUnder_MovAvg_Inside_OB_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI CrossUnder Moving Average in OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionCCI_CrossUnder_MovAvg_Inside_OS_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI CrossUnder Moving Average in OverSold Zone by Z%";
                                break;

                            // Example: COnditionCCI_Above_MovAvg shows "CCI Above Moving Average
                            // by Z%".
                            case CConstants.COnditionCCI_Above_MovAvg:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Above Moving Average by Z%";
                                break;

                            case CConstants.COnditionCCI_Below_MovAvg:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Below Moving Average by Z%";
                                break;

                            case CConstants.COnditionCCI_Above_MovAvg_Inside_OB_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Above Moving Average in OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionCCI_Above_MovAvg_Inside_OS_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Above Moving Average in OverSold Zone by Z%";
                                break;

                            case CConstants.COnditionCCI_Below_MovAvg_Inside_OB_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Below Moving Average in OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionCCI_Below_MovAvg_Inside_OS_Zone:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Below Moving Average in OverSold Zone by Z%";
                                break;

                            case CConstants.COnditionCCI_Above_Value:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Above Value";
                                break;

                            case CConstants.COnditionCCI_Below_Value:
                                m_ComboBoxReportCCICondition.SelectedItem = "CCI Below Value";
                                break;

                        }

                        // STUDYTYPEY gives the moving-average type shown in the CCI combo.
                        m_ComboBoxReportCCIMovingAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEY"]), "");
                        // DATADURATION is required and its converted text goes to SelectedItem.
                        m_ComboBoxReportCCIDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));
                        m_ComboBoxReportCCIFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPE"]), "");
                        // The CCI period box is filled from the RSIPERIOD column, as the table
                        // layout for CCI uses that name.
                        m_TextBoxReportCCIPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["RSIPERIOD"].ToString();
                        m_TextBoxReportCCIMovingAvg.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIOD"].ToString();
                        // OVERBOUGHTSOLD fills the overbought, oversold and value boxes with one
                        // identical number.
                        m_TextBoxReportCCIOBZone.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["OVERBOUGHTSOLD"].ToString();
                        m_TextBoxReportCCIOverSoldZone.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["OVERBOUGHTSOLD"].ToString();
                        m_TextBoxReportCCIValue.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["OVERBOUGHTSOLD"].ToString();
                        // PERCENTAGEZ fills the box named ZIndex.
                        m_TextBoxReportCCIZIndex.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();

                        break;

                    // Aroon uses AROONPERIOD for its own period and PERIOD for the moving average
                    // it is compared with.
                    case CStudyTypes.AroonOscillator:

                        m_ListBoxReportStudyTypes.SelectedItem = "Aroon Oscillator";

                        // Fills the shared nCondition for the Aroon code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        // Aroon has strong and weak zones in place of the overbought and oversold
                        // zones of RSI and CCI.
                        switch(nCondition)
                        {
                            case CConstants.COnditionAROON_CrossOver_MovAvg:
                                m_ComboBoxReportAROONConditions.SelectedItem = "Aroon CrossOver Moving Average by Z% ";
                                break;

                            case CConstants.COnditionAROON_CrossUnder_MovAvg:
                                m_ComboBoxReportAROONConditions.SelectedItem = "Aroon CrossUnder Moving Average by Z%";
                                break;

                            // Example: COnditionAROON_Entering_Strong_Zone shows "Aroon Entering
                            // Strong Zone by Z%".
                            case CConstants.COnditionAROON_Entering_Strong_Zone:
                                m_ComboBoxReportAROONConditions.SelectedItem = "Aroon Entering Strong Zone by Z%";
                                break;

                            case CConstants.COnditionAROON_Entering_Weak_Zone:
                                m_ComboBoxReportAROONConditions.SelectedItem = "Aroon Entering Weak Zone by Z%";
                                break;

                            case CConstants.COnditionAROON_Exiting_Strong_Zone:
                                m_ComboBoxReportAROONConditions.SelectedItem = "Aroon Exiting Strong Zone by Z%";
                                break;

                            case CConstants.COnditionAROON_Exiting_Weak_Zone:
                                m_ComboBoxReportAROONConditions.SelectedItem = "Aroon Exiting Weak Zone by Z%";
                                break;
                        }

                        // STUDYTYPEY and DATADURATION are required here, with no fallbacks.
                        m_ComboBoxReportAROONMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEY"]), "");
                        m_ComboBoxReportAROONDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));
                        // AROONPERIOD is required and copied as text.
                        m_TextBoxReportAROONPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["AROONPERIOD"].ToString();
                        m_TextBoxReportAROONMovAvgPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIOD"].ToString();
                        // OVERBOUGHTSOLD fills only the single Aroon value box.
                        m_TextBoxReportAROONValue.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["OVERBOUGHTSOLD"].ToString();
                        // PERCENTAGEZ is copied without a guard.
                        m_TextBoxReportAROONPercentageZ.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();

                        break;

                    // PivotPointB is the only pivot study code in this switch.
                    case CStudyTypes.PivotPointB:

                        m_ListBoxReportStudyTypes.SelectedItem = "Pivot Point";

                        // Fills the shared nCondition for the pivot code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        // Labels cover crossing the pivot and each of the R1–R4 and S1–S4 levels,
                        // plus Above and Below for the pivot itself only.
                        switch(nCondition)
                        {
                            case CConstants.COnditionClose_CrossOver_PivotPoint:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossOver Pivot Point by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_PivotPoint:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossUnder Pivot Point by Z%";
                                break;

                            case CConstants.COnditionClose_Above_PivotPoint:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC Above Pivot Point by Z%";
                                break;

                            case CConstants.COnditionClose_Below_PivotPoint:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC Below Pivot Point by Z%";
                                break;

                            // Example: COnditionClose_CrossOver_R1 shows "OHLC CrossOver R1 by
                            // Z%".
                            case CConstants.COnditionClose_CrossOver_R1:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossOver R1 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_R1:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossUnder R1 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossOver_R2:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossOver R2 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_R2:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossUnder R2 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossOver_R3:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossOver R3 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_R3:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossUnder R3 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossOver_R4:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossOver R4 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_R4:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossUnder R4 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossOver_S1:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossOver S1 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_S1:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossUnder S1 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossOver_S2:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossOver S2 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_S2:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossUnder S2 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossOver_S3:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossOver S3 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_S3:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossUnder S3 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossOver_S4:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossOver S4 by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_S4:
                                m_ComboBoxReportPivotPointConditions.SelectedItem = "OHLC CrossUnder S4 by Z%";
                                break;
                        }

                        // DATADURATION is required; its converted text goes to SelectedItem.
                        m_ComboBoxReportPivotPointDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));
                        m_TextBoxReportPivotPointPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIOD"].ToString();
                        // The pivot field combo reads the dedicated PIVOTPOINTFIELDTYPE column,
                        // not FIELDTYPE.
                        m_ComboBoxReportPivotPointFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["PIVOTPOINTFIELDTYPE"]), "");
                        // FORMULATYPE is the only column converted through
                        // GetFormulaTypeFromCondition.
                        m_ComboBoxReportPivotPointFormulaType.SelectedItem = CQueryModuleFunctions.GetFormulaTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FORMULATYPE"]), "");
                        // PERCENTAGEZ is copied without a guard.
                        m_TextBoxReportPivotPointPercentageZ.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString() ;

                        break;

                    // One MACD study code serves two list entries; the choice between them comes
                    // from the table layout below.
                    case CStudyTypes.MovingAverageConveregenceDivergence:

                         // A HISTOGRAM column, by presence alone, selects "MACD Histogram";
                         // without it the list shows "MACD".
                         m_ListBoxReportStudyTypes.SelectedItem = m_DataSetReportConditionNames.Tables[cName].Columns.Contains("HISTOGRAM") ? "MACD Histogram" : "MACD";

                         // Fills the shared nCondition for the MACD code table.
                         nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        // Several "Below Zero line" codes have labels that put Signal first; for
                        // example COnditionMACD_CrossOver_Signal_Below_Zero_Line shows "Signal
                        // CrossOver MACD Below Zero line by Z%".
                        switch(nCondition)
                        {
                            case CConstants.COnditionMACD_CrossOver_Signal_Above_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD CrossOver Signal Above Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_CrossUnder_Signal_Above_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD CrossUnder Signal Above Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_CrossOver_Signal_Below_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "Signal CrossOver MACD Below Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_CrossUnder_Signal_Below_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "Signal CrossUnder MACD Below Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_Entering_Above_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Entering Above Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_Entering_Below_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Entering Below Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_CrossOver_Signal:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD CrossOver Signal by Z%";
                                break;

                            case CConstants.COnditionMACD_CrossUnder_Signal:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD CrossUnder Signal by Z%";
                                break;

                            // The histogram codes are matched here regardless of which list entry
                            // HISTOGRAM selected above.
                            case CConstants.COnditionMACD_Histogram_Entering_Above_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Histogram Entering Above Zero line by Z%";
                                break;
                                
                            case CConstants.COnditionMACD_Histogram_Entering_Below_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Histogram Entering Below Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_Above_Signal_Above_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Above Signal Above Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_Below_Signal_Above_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Below Signal Above Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_Above_Signal_Below_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "Signal Above MACD Below Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_Below_Signal_Below_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "Signal Below MACD Below Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_Above_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Above Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_Below_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Below Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_Above_Signal:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Above Signal by Z%";
                                break;

                            case CConstants.COnditionMACD_Below_Signal:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Below Signal by Z%";
                                break;

                            case CConstants.COnditionMACD_Histogram_Above_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Histogram Above Zero line by Z%";
                                break;

                            case CConstants.COnditionMACD_Histogram_Below_Zero_Line:
                                m_ComboBoxReportMACDConditions.SelectedItem = "MACD Histogram Below Zero line by Z%";
                                break;
                        }

                        // DATADURATION and FIELDTYPE are required in the MACD section.
                        m_ComboBoxReportMACDDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));
                        m_ComboBoxReportMACDFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPE"]), "");
                        m_TextBoxReportMACDPercentageZ.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();
                        // LONGPERIOD, SHORTPERIOD and SIGNALPERIOD fill the three MACD period
                        // boxes, all copied as text.
                        m_TextBoxReportMACDLongPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["LONGPERIOD"].ToString();
                        m_TextBoxReportMACDShortPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["SHORTPERIOD"].ToString();
                        m_TextBoxReportMACDSignal.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["SIGNALPERIOD"].ToString();

                        break;
                                                               
                    // No list selection happens before this switch; each condition picks either
                    // the DMI or the ADX list entry. A code matching none of them leaves the list
                    // selection unchanged while the ADX controls below are still filled.
                    case CStudyTypes.AvgDirectionalIndex:
                        
                        // Fills the shared nCondition that drives both the list entry and the
                        // condition label.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        switch(nCondition)
                        {
                            // The (+)DI and (-)DI comparison codes all select "Directional Moving
                            // Index [DMI]".
                            case CConstants.COnditionDMI_PlusDI_CrossOver_MinusDI:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(+)DI CrossOver (-)DI by Z%";
                                break;

                            case CConstants.COnditionDMI_PlusDI_CrossUnder_MinusDI:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(+)DI CrossUnder (-)DI by Z%";
                                break;

                            case CConstants.COnditionDMI_PlusDI_CrossOver_ADX:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(+)DI CrossOver ADX by Z%";
                                break;

                            case CConstants.COnditionDMI_PlusDI_CrossUnder_ADX:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(+)DI CrossUnder ADX by Z%";
                                break;

                            case CConstants.COnditionDMI_MinusDI_CrossOver_ADX:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(-)DI CrossOver ADX by Z%";
                                break;

                            case CConstants.COnditionDMI_MinusDI_CrossUnder_ADX:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(-)DI CrossUnder ADX by Z%";
                                break;

                            // The ADX value-crossing codes select "Average Directional Index
                            // [ADX]" instead.
                            case CConstants.COnditionADX_CrossOver_Value:
                                m_ListBoxReportStudyTypes.SelectedItem = "Average Directional Index [ADX]";
                                m_ComboBoxReportADXConditions.SelectedItem = "ADX CrossOver Value by Z%";
                                break;

                            case CConstants.COnditionADX_CrossUnder_Value:
                                m_ListBoxReportStudyTypes.SelectedItem = "Average Directional Index [ADX]";
                                m_ComboBoxReportADXConditions.SelectedItem = "ADX CrossUnder Value by Z%";
                                break;

                            case CConstants.COnditionDMI_PlusDI_Above_MinusDI:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(+)DI Above (-)DI by Z%";
                                break;

                            case CConstants.COnditionDMI_PlusDI_Below_MinusDI:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(+)DI Below (-)DI by Z%";
                                break;

                            case CConstants.COnditionDMI_PlusDI_Above_ADX:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(+)DI Above ADX by Z%";
                                break;

                            case CConstants.COnditionDMI_PlusDI_Below_ADX:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(+)DI Below ADX by Z%";
                                break;

                            case CConstants.COnditionDMI_MinusDI_Above_ADX:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(-)DI Above ADX by Z%";
                                break;

                            case CConstants.COnditionDMI_MinusDI_Below_ADX:
                                m_ListBoxReportStudyTypes.SelectedItem = "Directional Moving Index [DMI]";
                                m_ComboBoxReportADXConditions.SelectedItem = "(-)DI Below ADX by Z%";
                                break;

                            // Example: COnditionADX_Above_Value selects the ADX list entry and
                            // shows "ADX Above Value", with no Z% in the label.
                            case CConstants.COnditionADX_Above_Value:
                                m_ListBoxReportStudyTypes.SelectedItem = "Average Directional Index [ADX]";
                                m_ComboBoxReportADXConditions.SelectedItem = "ADX Above Value";
                                break;

                            case CConstants.COnditionADX_Below_Value:
                                m_ListBoxReportStudyTypes.SelectedItem = "Average Directional Index [ADX]";
                                m_ComboBoxReportADXConditions.SelectedItem = "ADX Below Value";
                                break;

                        }

                        // Both list entries share the same ADX controls, so the frequency, period,
                        // value and Z fields are filled the same way for DMI and ADX conditions.
                        m_ComboBoxReportADXDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));
                        // ADXPERIOD and ADXVALUE are required columns and are copied as text.
                        m_TextBoxReportADXPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["ADXPERIOD"].ToString();
                        m_TextBoxReportADXValue.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["ADXVALUE"].ToString();
                        // PERCENTAGEZ is copied without a guard.
                        m_TextBoxReportADXPercentageZ.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();

                        break;

                    // Parabolic SAR reads MINACC, MAXACC and ACCSTEP in addition to the common
                    // frequency, field and Z columns.
                    case CStudyTypes.ParabolicSAR:

                        m_ListBoxReportStudyTypes.SelectedItem = "Parabolic SAR";

                        // Fills the shared nCondition for the SAR code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        switch (nCondition)
                        {
                            // Example: COnditionParaboliSAR_Close_CrossOver_PreviousSAR shows
                            // "Close CrossOver Previous SAR by Z%".
                            case CConstants.COnditionParaboliSAR_Close_CrossOver_PreviousSAR:
                                m_ComboBoxReportParaSARConditions.SelectedItem = "Close CrossOver Previous SAR by Z%";
                                break;

                            case CConstants.COnditionParaboliSAR_Close_CrossUnder_PreviousSAR:
                                m_ComboBoxReportParaSARConditions.SelectedItem = "Close CrossUnder Previous SAR by Z%";
                                break;

                            case CConstants.COnditionParaboliSAR_Close_CrossOver_SAR:
                                m_ComboBoxReportParaSARConditions.SelectedItem = "Close CrossOver SAR by Z%";
                                break;

                            case CConstants.COnditionParaboliSAR_Close_CrossUnder_SAR:
                                m_ComboBoxReportParaSARConditions.SelectedItem = "Close CrossUnder SAR by Z%";
                                break;

                            case CConstants.COnditionParaboliSAR_Close_Above_PreviousSAR:
                                m_ComboBoxReportParaSARConditions.SelectedItem = "Close Above Previous SAR by Z%";
                                break;

                            case CConstants.COnditionParaboliSAR_Close_Below_PreviousSAR:
                                m_ComboBoxReportParaSARConditions.SelectedItem = "Close Below Previous SAR by Z%";
                                break;

                            case CConstants.COnditionParaboliSAR_Close_Above_SAR:
                                m_ComboBoxReportParaSARConditions.SelectedItem = "Close Above SAR by Z%";
                                break;

                            case CConstants.COnditionParaboliSAR_Close_Below_SAR:
                                m_ComboBoxReportParaSARConditions.SelectedItem = "Close Below SAR by Z%";
                                break;
                        }

                        // DATADURATION and FIELDTYPE are required here.
                        m_ComboBoxReportParaSARDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));
                        m_ComboBoxReportParaSARFieldType.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPE"]), "");

                        m_TextBoxReportParaSARPercentageZ.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();
                        // MINACC and MAXACC are assigned as strings, so each combo matches only an
                        // item equal to that exact text.
                        m_ComboBoxReportParaSARMinAcc.SelectedItem = m_DataSetReportConditionNames.Tables[cName].Rows[0]["MINACC"].ToString();
                        m_ComboBoxReportParaSARMaxAcc.SelectedItem = m_DataSetReportConditionNames.Tables[cName].Rows[0]["MAXACC"].ToString();
                        // ACCSTEP goes to a text box and is copied verbatim.
                        m_TextBoxReportParaSARAccStep.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["ACCSTEP"].ToString();

                        break;

                    // Fundamentals have no frequency, field or Z percentage; only a screener
                    // metric and a minimum and maximum bound are loaded.
                    case CStudyTypes.FUNDAMENTALS:

                        m_ListBoxReportStudyTypes.SelectedItem = "Fundamentals";
                        
                        // Fills the shared nCondition, which here names the screener metric rather
                        // than a chart comparison.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        switch (nCondition)
                        {
                            // Each screener code maps to one metric label; a code not listed
                            // leaves the screener combo unchanged.
                            case CConstants.COnditionSS_LTP_Min_Max:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "LTP";
                                break;
                            case CConstants.COnditionSS_Percentage_Min_Max:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "%Change";
                                break;
                            // Example: COnditionSS_Market_cap shows "Market Cap(Mln)".
                            case CConstants.COnditionSS_Market_cap:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "Market Cap(Mln)";
                                break;
                            case CConstants.COnditionSS_Sales:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "Net Sales TTM(Crs)";
                                break;
                            case CConstants.COnditionSS_EPS:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "EPS";
                                break;
                            case CConstants.COnditionSS_PE_RATIO:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "P/E Ratio";
                                break;
                            case CConstants.COnditionSS_PB_RATIO:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "P/B Ratio";
                                break;
                            case CConstants.COnditionSS_PS_RATIO:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "P/S Ratio";
                                break;
                            case CConstants.COnditionSS_Face_Value:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "Face Value";
                                break;
                            case CConstants.COnditionSS_Book_Value:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "Book Value";
                                break;
                            case CConstants.COnditionSS_DE_Ratio:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "D/E Ratio";
                                break;
                            case CConstants.COnditionSS_OP_Margin:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "OP Margin";
                                break;
                            case CConstants.COnditionSS_NPM:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "NPM";
                                break;
                            case CConstants.COnditionSS_RONW:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "RONW";
                                break;
                            case CConstants.COnditionSS_NET_SALES_Percentage_YoY:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "Net Sales%(YOY)";
                                break;
                            case CConstants.COnditionSS_NPAT_Percentage_YoY:
                                m_ComboBoxReportStockScreenerConditions.SelectedItem = "NPAT%(YOY)";
                                break;
                        }

                        // A MINVALUE whose text is "-1000" marks an unset bound and shows as an
                        // empty box. The test compares text, so for example a MINVALUE of 25 shows
                        // "25", while a value that formats as "-1000.00" is shown as written.
                        if (m_DataSetReportConditionNames.Tables[cName].Rows[0]["MINVALUE"].ToString() != "-1000")
                        {
                            m_TextBoxReportStockScreenerMin.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["MINVALUE"].ToString();
                        }
                        else m_TextBoxReportStockScreenerMin.Text = "";

                        // MAXVALUE is tested the same way on its own, so either bound can be blank
                        // while the other is filled.
                        if (m_DataSetReportConditionNames.Tables[cName].Rows[0]["MAXVALUE"].ToString() != "-1000")
                        {
                            m_TextBoxReportStockScreenerMax.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["MAXVALUE"].ToString();
                        }
                        else m_TextBoxReportStockScreenerMax.Text = "";

                        break;

                    // ROC uses its own ROCFIELDTYPE, ROCPERIOD and ROCVALUE columns alongside the
                    // shared PERIOD, STUDYTYPEY and PERCENTAGEZ.
                    case CStudyTypes.RateOfChange:

                        m_ListBoxReportStudyTypes.SelectedItem = "Rate Of Change [ROC]";

                        // Fills the shared nCondition for the ROC code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        // The ROC labels combine moving-average, zero-line and value tests; the
                        // pure zero-line crossings carry no "by Z%".
                        switch(nCondition)
                        {
                            case CConstants.COnditionROC_CrossOver_MovAvg:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC CrossOver Moving Average by Z%";
                                break;

                            case CConstants.COnditionROC_CrossUnder_MovAvg:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC CrossUnder Moving Average by Z%";
                                break;

                            // Example: COnditionROC_CrossOver_MovAvg_Above_ZeroLine shows "ROC
                            // CrossOver Moving Average Above Zero-Line by Z%".
                            case CConstants.COnditionROC_CrossOver_MovAvg_Above_ZeroLine:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC CrossOver Moving Average Above Zero-Line by Z%";
                                break;

                            case CConstants.COnditionROC_CrossOver_MovAvg_Below_ZeroLine:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC CrossOver Moving Average Below Zero-Line by Z%";
                                break;

                            case CConstants.COnditionROC_CrossUnder_MovAvg_Above_ZeroLine:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC CrossUnder Moving Average Above Zero-Line by Z%";
                                break;

                            case CConstants.COnditionROC_CrossUnder_MovAvg_Below_ZeroLine:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC CrossUnder Moving Average Below Zero-Line by Z%";
                                break;

                            case CConstants.COnditionROC_CrossOver_ZeroLine:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC CrossOver Zero-Line";
                                break;

                            case CConstants.COnditionROC_CrossUnder_ZeroLine:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC CrossUnder Zero-Line";
                                break;

                            case CConstants.COnditionROC_CrossOver_Value:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC CrossOver Value by Z%";
                                break;

                            case CConstants.COnditionROC_CrossUnder_Value:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC CrossUnder Value by Z%";
                                break;

                            case CConstants.COnditionROC_Above_MovAvg:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC Above Moving Average by Z%";
                                break;

                            case CConstants.COnditionROC_Below_MovAvg:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC Below Moving Average by Z%";
                                break;

                            case CConstants.COnditionROC_Above_MovAvg_Above_ZeroLine:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC Above Moving Average Above Zero-Line by Z%";
                                break;

                            case CConstants.COnditionROC_Above_MovAvg_Below_ZeroLine:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC Above Moving Average Below Zero-Line by Z%";
                                break;

                            case CConstants.COnditionROC_Below_MovAvg_Above_ZeroLine:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC Below Moving Average Above Zero-Line by Z%";
                                break;

                            case CConstants.COnditionROC_Below_MovAvg_Below_ZeroLine:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC Below Moving Average Below Zero-Line by Z%";
                                break;

                            case CConstants.COnditionROC_Above_Value:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC Above Value";
                                break;

                            case CConstants.COnditionROC_Below_Value:
                                m_ComboBoxReportROCConditions.SelectedItem = "ROC Below Value";
                                break;

                        }
                            
                        // STUDYTYPEY and DATADURATION are required, with no fallbacks.
                        m_ComboBoxReportROCMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEY"]), "");
                        m_ComboBoxReportROCDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));

                        // ROCFIELDTYPE, not FIELDTYPE, supplies the ROC input field.
                        m_ComboBoxReportROCInput.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["ROCFIELDTYPE"]), "");
                        m_TextBoxReportROCPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["ROCPERIOD"].ToString();
                        m_TextBoxReportROCMovAvgPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIOD"].ToString();
                        // ROCVALUE fills the value box; unlike RSI and CCI, the value does not
                        // come from OVERBOUGHTSOLD.
                        m_TextBoxReportROCValue.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["ROCVALUE"].ToString();
                        // PERCENTAGEZ fills the box named ZIndex.
                        m_TextBoxReportROCZIndex.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();

                        break;

                    // Williams uses WILLIAMSPERIOD for its own period and PERIOD for the moving
                    // average.
                    case CStudyTypes.WilliamsPerContent:

                        m_ListBoxReportStudyTypes.SelectedItem = "Williams Per Rate" ;

                        // Fills the shared nCondition for the Williams code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        // The Williams labels are written to m_ComboBoxWilliamsConditions, a combo
                        // without the "Report" prefix used by the other condition combos.
                        switch(nCondition)
                        {
                            case CConstants.COnditionWilliams_CrossOver_MovAvg:
                                m_ComboBoxWilliamsConditions.SelectedItem = "Williams CrossOver Moving Average by Z%";
                                break;

                            case CConstants.COnditionWilliams_CrossUnder_MovAvg:
                                m_ComboBoxWilliamsConditions.SelectedItem = "Williams CrossUnder Moving Average by Z%";
                                break;

                            // Example: COnditionWilliams_Entering_OB_Zone shows "Williams Entering
                            // OverBought Zone by Z%".
                            case CConstants.COnditionWilliams_Entering_OB_Zone:
                                m_ComboBoxWilliamsConditions.SelectedItem = "Williams Entering OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionWilliams_Exiting_OB_Zone:
                                m_ComboBoxWilliamsConditions.SelectedItem = "Williams Exiting OverBought Zone by Z%";
                                break;

                            case CConstants.COnditionWilliams_Entering_OS_Zone:
                                m_ComboBoxWilliamsConditions.SelectedItem = "Williams Entering OverSold Zone by Z%";
                                break;

                            case CConstants.COnditionWilliams_Exiting_OS_Zone:
                                m_ComboBoxWilliamsConditions.SelectedItem = "Williams Exiting OverSold Zone by Z%";
                                break;

                            case CConstants.COnditionWilliams_Above_MovAvg:
                                m_ComboBoxWilliamsConditions.SelectedItem = "Williams Above Moving Average by Z%";
                                break;

                            case CConstants.COnditionWilliams_Below_MovAvg:
                                m_ComboBoxWilliamsConditions.SelectedItem = "Williams Below Moving Average by Z%";
                                break;

                            case CConstants.COnditionWilliams_Above_Value:
                                m_ComboBoxWilliamsConditions.SelectedItem = "Williams Above Value";
                                break;

                            case CConstants.COnditionWilliams_Below_Value:
                                m_ComboBoxWilliamsConditions.SelectedItem = "Williams Below Value";
                                break;

                        }

                        // STUDYTYPEY and DATADURATION are required here.
                        m_ComboBoxReportWPCMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEY"]), "");
                        m_ComboBoxReportWPCDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));

                        // WILLIAMSPERIOD fills the Williams period box and PERIOD the
                        // moving-average box.
                        m_TextBoxReportWPCPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["WILLIAMSPERIOD"].ToString();
                        m_TextBoxReportWPCMovingAvg.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIOD"].ToString();
                        // OVERBOUGHTSOLD fills the overbought, oversold and value boxes with one
                        // identical number.
                        m_TextBoxReportWPCOBZone.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["OVERBOUGHTSOLD"].ToString();
                        m_TextBoxReportWPCOverSoldZone.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["OVERBOUGHTSOLD"].ToString();
                        m_TextBoxReportWPCValue.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["OVERBOUGHTSOLD"].ToString();
                        // PERCENTAGEZ fills the box named ZIndex.
                        m_TextBoxReportWPCZIndex.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();

                        break;

                    // Bollinger fills the frequency first because the exact-date step at the end
                    // of this case reads the frequency combo back.
                    case CStudyTypes.BollingerBands:

                        m_ListBoxReportStudyTypes.SelectedItem = "Bollinger";

                        // Fills the shared nCondition for the Bollinger code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        // Each band, lower, middle and upper, has CrossOver, CrossUnder, Above and
                        // Below labels, all worded with "OHLC" and no OHLC column test.
                        switch (nCondition)
                        {
                            case CConstants.COnditionClose_CrossOver_BollingerLowerBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC CrossOver Bollinger Lower Band by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_BollingerLowerBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC CrossUnder Bollinger Lower Band by Z%";
                                break;

                            case CConstants.COnditionClose_CrossOver_BollingerMiddleBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC CrossOver Bollinger Middle Band by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_BollingerMiddleBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC CrossUnder Bollinger Middle Band by Z%";
                                break;

                            // Example: COnditionClose_CrossOver_BollingerUpperBand shows "OHLC
                            // CrossOver Bollinger Upper Band by Z%".
                            case CConstants.COnditionClose_CrossOver_BollingerUpperBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC CrossOver Bollinger Upper Band by Z%";
                                break;

                            case CConstants.COnditionClose_CrossUnder_BollingerUpperBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC CrossUnder Bollinger Upper Band by Z%";
                                break;

                            case CConstants.COnditionClose_Above_BollingerLowerBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC Above Bollinger Lower Band by Z%";
                                break;

                            case CConstants.COnditionClose_Below_BollingerLowerBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC Below Bollinger Lower Band by Z%";
                                break;

                            case CConstants.COnditionClose_Above_BollingerMiddleBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC Above Bollinger Middle Band by Z%";
                                break;

                            case CConstants.COnditionClose_Below_BollingerMiddleBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC Below Bollinger Middle Band by Z%";
                                break;

                            case CConstants.COnditionClose_Above_BollingerUpperBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC Above Bollinger Upper Band by Z%";
                                break;

                            case CConstants.COnditionClose_Below_BollingerUpperBand:
                                m_ComboBoxReportBollingerConditions.SelectedItem = "OHLC Below Bollinger Upper Band by Z%";
                                break;
                        }

                        // DATADURATION is required; the converted text is set through
                        // SelectedItem, which the monthly test below then relies on.
                        m_ComboBoxReportBollingerDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));
                        // FIELDTYPEX is the Bollinger input field.
                        m_ComboBoxReportBollingerInput.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPEX"]), "");
                        // PERIODX fills the period box and PERIODY, a couple of lines below, the
                        // standard-deviation box.
                        m_TextBoxReportBollingerPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODX"].ToString();
                        m_TextBoxReportBollingerPercentageZ.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();
                        m_TextBoxReportBollingerStdDev.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIODY"].ToString();

                        // FIELDTYPEY is optional here; when it is missing, the OHLC combo is set
                        // from the fixed field code 4 instead.
                        if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("FIELDTYPEY"))
                            m_ComboBoxReportBollingerOHLC.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["FIELDTYPEY"]), "");
                        else m_ComboBoxReportBollingerOHLC.SelectedItem = CQueryModuleFunctions.GetFieldValueFromCondition(Convert.ToInt32(4),"");

                        // Reads back the frequency just selected rather than the stored code; the
                        // exact-date checkbox matters only when that text is "Monthly". If the
                        // combo holds no selection, SelectedItem is null and ToString throws into
                        // the catch block.
                        if (m_ComboBoxReportBollingerDataFreq.SelectedItem.ToString() == "Monthly")
                        {
                            // The checkbox is shown only when the frequency is monthly and the
                            // table has an EXACTDATE column.
                            if (m_DataSetReportConditionNames.Tables[cName].Columns.Contains("EXACTDATE"))
                            {
                                m_CheckBoxBollingerExactDate.Visible = true;
                                // EXACTDATE is compared as text, so only a value that prints as
                                // exactly "1" checks the box.
                                if (m_DataSetReportConditionNames.Tables[cName].Rows[0]["EXACTDATE"].ToString()  == "1")
                                {
                                   m_CheckBoxBollingerExactDate.Checked = true;
                                }
                                else m_CheckBoxBollingerExactDate.Checked = false;
                                
                            }
                            else {
                                // Without an EXACTDATE column the box is unchecked, but its
                                // Visible state is not changed in this branch.
                                m_CheckBoxBollingerExactDate.Checked = false;
                            }
                        }
                        else m_CheckBoxBollingerExactDate.Visible = false;

                        break;

                    // Chaikin Money Flow uses CMFPERIOD for its own period and PERIOD for the
                    // moving average.
                    case CStudyTypes.ChaikinMoneyFlow:
                        m_ListBoxReportStudyTypes.SelectedItem =  "Chaikin Money Flow(CMF)";

                        // Fills the shared nCondition for the CMF code table.
                        nCondition = System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["CONDITIONTYPE"]);
                        // CMF labels combine moving-average and zero-line tests, each as Above,
                        // Below, CrossOver and CrossUnder.
                        switch (nCondition)
                        {
                            case CConstants.COnditionCMF_Above_MovAvg:
                                m_ComboBoxReportCMFConditions.SelectedItem = "CMF Above Moving Average by Z%";
                                break;

                            case CConstants.COnditionCMF_Below_MovAvg:
                                m_ComboBoxReportCMFConditions.SelectedItem = "CMF Below Moving Average by Z%";
                                break;

                            // Example: COnditionCMF_Above_ZeroLine shows "CMF Above Zero Line by
                            // Z%".
                            case CConstants.COnditionCMF_Above_ZeroLine:
                                m_ComboBoxReportCMFConditions.SelectedItem = "CMF Above Zero Line by Z%";
                                break;

                            case CConstants.COnditionCMF_Below_ZeroLine:
                                m_ComboBoxReportCMFConditions.SelectedItem = "CMF Below Zero Line by Z%";
                                break;

                            case CConstants.COnditionCMF_CrossOver_MovAvg:
                                m_ComboBoxReportCMFConditions.SelectedItem = "CMF CrossOver Moving Average by Z%";
                                break;

                            case CConstants.COnditionCMF_CrossUnder_MovAvg:
                                m_ComboBoxReportCMFConditions.SelectedItem = "CMF CrossUnder Moving Average by Z%" ;
                                break;

                            case CConstants.COnditionCMF_CrossOver_ZeroLine:
                                m_ComboBoxReportCMFConditions.SelectedItem = "CMF CrossOver Zero Line by Z%";
                                break;

                            case CConstants.COnditionCMF_CrossUnder_ZeroLine:
                                m_ComboBoxReportCMFConditions.SelectedItem = "CMF CrossUnder Zero Line by Z%";
                                break;
                        }

                        // STUDYTYPEY and DATADURATION are required, with no fallbacks.
                        m_ComboBoxReportCMFMovAvg.SelectedItem = CQueryModuleFunctions.GetStudyTypeFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["STUDYTYPEY"]), "");
                        m_ComboBoxReportCMFDataFreq.SelectedItem = CQueryModuleFunctions.GetReportFrequencyFromCondition(System.Convert.ToInt32(m_DataSetReportConditionNames.Tables[cName].Rows[0]["DATADURATION"]));
                        // CMFPERIOD and PERIOD are copied as text into the two period boxes.
                        m_TextBoxReportCMFPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["CMFPERIOD"].ToString();
                        m_TextBoxReportCMFMovAvgPeriod.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERIOD"].ToString();
                        // PERCENTAGEZ is copied without a guard and is the last step of this case.
                        m_TextBoxReportCMFPercentageZ.Text = m_DataSetReportConditionNames.Tables[cName].Rows[0]["PERCENTAGEZ"].ToString();
                        break;
                    
                }

                // Reached after any study case, and also when STUDYTYPEX matches no case. An
                // exception anywhere above skips this line, so Modify keeps whatever state it had
                // before the click.
                m_ButtonReportConditionModify.Enabled = true;
               
            }
            catch (Exception Ex)
            {
                // Records only the exception message, together with the form name, the handler
                // name and the query-builder source constant. The user sees no message, the
                // exception is not rethrown, and controls already changed before the failure keep
                // their new values.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "m_DataGridViewReportConditions_CellClick ", Ex.Message, CConstants.M_I4_QUERYBUILDER_SOURCE);
            }
        }

    }
}
