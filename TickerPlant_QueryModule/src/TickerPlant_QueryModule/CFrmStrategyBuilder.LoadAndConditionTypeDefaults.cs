/*
 * Sets up the strategy builder form and its default inputs. On load it defines the columns of the
 * condition, expression and report-condition tables, binds each table to its grid and calls
 * ReadStrategyNames and ReadReportFromFile; each part runs only when its permission flag is set.
 * Key handling sends Escape to Close, sends Enter to the save or add handler of the selected tab
 * and focused control, and forwards Ctrl+A to m_LabelAll_Click. The rest writes default parameter
 * text into the condition-type boxes. Some defaults depend on the current combo text, label text
 * or control visibility, so those controls must be set first.
 */
using SCM = System.ComponentModel;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Linq;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {

        private void CFrmStrategyBuilder_Load(object sender, EventArgs e)
        {
            // Any exception stops the rest of the setup and is only logged. The form then stays
            // open with only the steps before the failure applied.
            try
            {
                // The tracker columns are added without checking for existing ones.
                // DataTable.Columns.Add throws on a duplicate name, so this setup assumes the
                // tables start without these columns.
                if (m_bIsStrategyTrackerAllowed)
                {
                    // A bool column auto-generates as a checkbox column. It becomes grid column 0,
                    // which is narrowed to 40 below.
                    m_DataTableAddCondition.Columns.Add("Select", typeof(bool));
                    m_DataTableAddCondition.Columns.Add("Condition");
                    m_DataTableAddCondition.Columns.Add("Condition Description");
                    // RowCount is hidden but stays in the table as grid column 3. It is the only
                    // column of this grid with programmatic sorting.
                    m_DataTableAddCondition.Columns.Add("RowCount", typeof(int)); 
                    // Binding generates the grid columns in the table's Add order: 0 Select, 1
                    // Condition, 2 Condition Description, 3 RowCount. The index-based settings
                    // below depend on that order, so inserting a column earlier shifts them.
                    m_DataGridViewConditions.DataSource = m_DataTableAddCondition;
                    m_DataGridViewConditions.Columns["RowCount"].Visible = false;
                    m_DataGridViewConditions.DefaultCellStyle.ForeColor = Color.White;
                    m_DataGridViewConditions.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    m_DataGridViewConditions.Columns[0].Width = 40;
                    m_DataGridViewConditions.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    m_DataGridViewConditions.Columns[1].Width = 55;
                    m_DataGridViewConditions.AllowUserToResizeColumns = false;
                    m_DataGridViewConditions.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    m_DataGridViewConditions.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // With Programmatic sorting, clicking the header does not sort. The grid is
                    // ordered by RowCount only when code calls Sort on it.
                    m_DataGridViewConditions.Columns[3].SortMode = DataGridViewColumnSortMode.Programmatic;
                    // The expression grid gets columns 0 Name, 1 Expression, 2 Color, 3 Message, 4
                    // RowCount and 5 Sort. Color, RowCount and Sort are hidden, yet they stay
                    // available in the table for code that reads rows.
                    m_DataTableAddExpression.Columns.Add("Name");
                    m_DataTableAddExpression.Columns.Add("Expression");
                    m_DataTableAddExpression.Columns.Add("Color");
                    m_DataTableAddExpression.Columns.Add("Message");
                    m_DataTableAddExpression.Columns.Add("RowCount", typeof(int)); 
                    m_DataTableAddExpression.Columns.Add("Sort");
                    m_DataGridViewExpList.DataSource = m_DataTableAddExpression;
                    m_DataGridViewExpList.Columns["Color"].Visible = false;
                    m_DataGridViewExpList.Columns["RowCount"].Visible = false;
                    m_DataGridViewExpList.Columns["Sort"].Visible = false;
                    m_DataGridViewExpList.Columns[0].Width = 40;
                    m_DataGridViewExpList.DefaultCellStyle.ForeColor = Color.White;
                    m_DataGridViewExpList.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    m_DataGridViewExpList.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    m_DataGridViewExpList.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    m_DataGridViewExpList.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                    m_DataGridViewExpList.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Index 4 is RowCount. As in the conditions grid, only code can sort by it.
                    m_DataGridViewExpList.Columns[4].SortMode = DataGridViewColumnSortMode.Programmatic;
                    // The colour button shows the colour currently held in m_ColorButtonColor as
                    // its background.
                    m_ButtonColor.BackColor = m_ColorButtonColor;
                    // The list box must be filled before the lookup below. Otherwise the stored
                    // name could never be found and a new name would always be generated.
                    ReadStrategyNames();
                    // Contains matches items with Equals, so for strings the match is exact and
                    // case-sensitive. If there is no match, NewStrategyName is called instead of
                    // selecting anything.
                    if (m_ListBoxStrategyList.Items.Contains(m_strStrategyName))
                    {
                        m_ListBoxStrategyList.SelectedItem = m_strStrategyName;
                    }
                    else
                    {
                        NewStrategyName();
                    }
                }
                // This block does not depend on the tracker flag. When both flags are set, both
                // sections run, tracker first.
                if (m_bIsStrategyReportAllowed)
                {
                    // The report table gets columns 0 Condition, 1 Condition Description, 2
                    // OPERATION and 3 RowCount. The grid hides OPERATION and RowCount, leaving
                    // only the first two visible.
                    m_DataTableReportAddCondition.Columns.Add("Condition");
                    m_DataTableReportAddCondition.Columns.Add("Condition Description");
                    m_DataTableReportAddCondition.Columns.Add("OPERATION");
                    m_DataTableReportAddCondition.Columns.Add("RowCount", typeof(int)); 
                    // The grid is bound to a clone of the report table. The clone copies the four
                    // columns but no rows, so rows edited in the grid stay separate from
                    // m_DataTableReportAddCondition.
                    // Unbound first: an object that is no list binds nothing, and Mono's grid refuses it ("Type cannot be bound.").
                    m_DataGridViewReportConditions.DataSource = null;
                    m_DataGridViewReportConditions.DataSource = m_DataTableReportAddCondition.Clone();                    
                    
                    // The hidden columns are looked up by name on the clone's generated columns.
                    // This works because Clone keeps the column names.
                    m_DataGridViewReportConditions.Columns["RowCount"].Visible = false;
                    m_DataGridViewReportConditions.Columns["OPERATION"].Visible = false;
                    m_DataGridViewReportConditions.DefaultCellStyle.ForeColor = Color.White;
                    // Indexes 0 to 3 follow the report table's Add order. All four columns are set
                    // to NotSortable, so header clicks never reorder report conditions.
                    m_DataGridViewReportConditions.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    m_DataGridViewReportConditions.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    m_DataGridViewReportConditions.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    m_DataGridViewReportConditions.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                    m_DataGridViewReportConditions.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // The saved report is loaded first. The tab click handler is then called with
                    // null sender and args to apply tab-dependent state, so that handler must not
                    // rely on its arguments.
                    ReadReportFromFile();
                    m_TabControlStrategyModule_Click(null, null);
                }
                // Selecting the report tab is not gated by m_bIsStrategyReportAllowed. It happens
                // whenever m_bShowReportBuilder is set.
                if(m_bShowReportBuilder)
                {
                    m_TabControlStrategyModule.SelectedTab = m_TabPageReportBuilder;
                }
            }
            catch (Exception exception)
            {
                // The exception is swallowed after logging the class, method name and message, so
                // loading never fails outward.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "CFrmStrategyBuilder_Load ", exception.Message, 47);
            }
        }

        private void CFrmStrategyBuilder_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from a dispatched handler is caught here and logged. The key event
            // itself is left unchanged.
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // After Close the method still runs the checks below, but none of them match
                    // Escape.
                    this.Close();
                }
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter on the condition builder tab always saves the condition, whichever
                    // control has focus.
                    if (m_TabControlStrategyModule.SelectedTab == m_TabPageConditionBuilder)
                    {
                        m_BtnSaveCondition_Click(sender, e);
                    }
                    if (m_TabControlStrategyModule.SelectedTab == m_TabPageStrategyBuilder)
                    {
                        // On the strategy tab the focused control chooses the action. Expression,
                        // message or colour adds an expression, the strategy name box adds a
                        // strategy, and the conditions grid adds the checked condition into the
                        // expression. Focus anywhere else makes Enter do nothing.
                        if (m_TextBoxExpression.Focused || m_TextBoxMessage.Focused || m_ButtonColor.Focused)
                        {                            
                            m_BtnAddExp_Click(sender, e);
                        }
                        else if (m_TextBoxStrategy.Focused)
                        {
                            m_ButtonAddStrategy_Click(sender, e);
                        }
                        else if (m_DataGridViewConditions.Focused)
                        {
                            m_ButtonAddCondInExp_Click(sender, e);
                        }
                    }
                    if (m_TabControlStrategyModule.SelectedTab == m_TabPageReportBuilder)
                    {
                        // Enter on the report tab always saves the report condition.
                        m_ButtonReportSaveCondition_Click(sender, e);
                    }
                }
                // Ctrl+A is checked on every tab, independent of the Enter and Escape branches
                // above.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    m_LabelAll_Click(sender, e);
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog("CFrmStrategyBuilder", "CFrmStrategyBuilder_KeyDown()", exception.Message, 47);
            }
        }      

        /// <summary>
        /// Sets the Alligator period boxes from the chosen line: LIPS gives 5, TEETH 8 and JAW 13.
        /// X and Y are handled independently. For example, X on TEETH and Y on JAW gives "8" and
        /// "13". A null selection or any other text leaves that box unchanged. The comparison is
        /// exact and case-sensitive against the item's ToString.
        /// </summary>
        private void DefaultValuesForAlligator()
        {
            if (m_ComboBoxAlligatorTypeX.SelectedItem != null)
            {
                if (m_ComboBoxAlligatorTypeX.SelectedItem.ToString() == "LIPS" )
                {
                    m_TextBoxAlligatorPeriodX.Text = 5.ToString();
                }
                else if (m_ComboBoxAlligatorTypeX.SelectedItem.ToString() == "TEETH")
                {
                    m_TextBoxAlligatorPeriodX.Text = 8.ToString();
                }
                else if (m_ComboBoxAlligatorTypeX.SelectedItem.ToString() == "JAW")
                {
                    m_TextBoxAlligatorPeriodX.Text = 13.ToString();
                }             
            }

            if (m_ComboBoxAlligatorTypeY.SelectedItem != null)
            {
                if (m_ComboBoxAlligatorTypeY.SelectedItem.ToString() == "LIPS")
                {
                    m_TextBoxAlligatorPeriodY.Text = 5.ToString();
                }
                else if (m_ComboBoxAlligatorTypeY.SelectedItem.ToString() == "TEETH")
                {
                    m_TextBoxAlligatorPeriodY.Text = 8.ToString();
                }
                else if (m_ComboBoxAlligatorTypeY.SelectedItem.ToString() == "JAW")
                {
                    m_TextBoxAlligatorPeriodY.Text = 13.ToString();
                }
            }
            
        }

        /// <summary>
        /// Applies the same LIPS 5, TEETH 8, JAW 13 mapping to the report tab's Alligator controls.
        /// It is kept separate so the builder and report boxes never overwrite each other. A change
        /// to the mapping has to be made in both methods.
        /// </summary>
        private void DefaultValuesForAlligatorReport()
        {
            if (m_ComboReportAlligatorX.SelectedItem != null)
            {
                if (m_ComboReportAlligatorX.SelectedItem.ToString() == "LIPS")
                {
                    m_TextBoxReportAlligatorPeriodX.Text = 5.ToString();
                }
                else if (m_ComboReportAlligatorX.SelectedItem.ToString() == "TEETH")
                {
                    m_TextBoxReportAlligatorPeriodX.Text = 8.ToString();
                }
                else if (m_ComboReportAlligatorX.SelectedItem.ToString() == "JAW")
                {
                    m_TextBoxReportAlligatorPeriodX.Text = 13.ToString();
                }
            }

            if (m_ComboReportAlligatorY.SelectedItem != null)
            {
                if (m_ComboReportAlligatorY.SelectedItem.ToString() == "LIPS")
                {
                    m_TextBoxReportAlligatorPeriodY.Text = 5.ToString();
                }
                else if (m_ComboReportAlligatorY.SelectedItem.ToString() == "TEETH")
                {
                    m_TextBoxReportAlligatorPeriodY.Text = 8.ToString();
                }
                else if (m_ComboReportAlligatorY.SelectedItem.ToString() == "JAW")
                {
                    m_TextBoxReportAlligatorPeriodY.Text = 13.ToString();
                }
            }

        }

        /// <summary>
        /// Resets every condition-type panel to its default parameters. Boxes are overwritten
        /// unconditionally unless a branch below depends on a combo, label or visibility state.
        /// Those states are read as they are now, so callers should set the condition selections
        /// before calling this. It ends with the modify button disabled.
        /// </summary>
        public void InititializeConditionTypeValues()
        {
            try
            {
               
                m_TextBoxMovAvgPeriodX.Text = 8.ToString();
                m_TextBoxMovAvgPeriodY.Text = 21.ToString();

                // Only the four "within 0-Z %" conditions default Z to 1; every other
                // moving-average condition gets 0. The match is on the combo's exact text,
                // including spacing, so renaming an item silently falls into the 0 case.
                if (m_ComboBoxMovAvgConditions.Text == "X Above Y within 0-Z %" || m_ComboBoxMovAvgConditions.Text == "X Below Y  within 0-Z %" || m_ComboBoxMovAvgConditions.Text == "OHLC Below Y within 0-Z %" ||  m_ComboBoxMovAvgConditions.Text == "OHLC Above Y within 0-Z %")
                {
                    m_TextBoxMovAvgPercentageZ.Text = 1.ToString();
                }
                else
                   m_TextBoxMovAvgPercentageZ.Text = 0.ToString();

                m_TextBoxMovAvgNoOfBars.Text = 1.ToString();
               
                m_TextBoxVolumePeriodX.Text = 8.ToString();

                m_TextBoxVolumePeriodY.Text = 21.ToString();

                // The Alligator periods come from the current X and Y combo selections, as the
                // helper above shows. The percentage and bar count below are fixed.
                DefaultValuesForAlligator();                

                m_TextBoxAlligatorPercentageZ.Text = 0.ToString();

                m_TextBoxAlligatorNoOfBars.Text = 1.ToString();

                m_TextBoxVolumePeriodX.Text = 8.ToString();

                m_TextBoxVolumePeriodY.Text = 21.ToString();

                m_txtDEMAPeriodX.Text = 8.ToString();

                m_txtDEMAPeriodY.Text = 21.ToString();

                m_txtDEMAPercentageZ.Text = 0.ToString();

                m_txtDEMANoOfBars.Text = 1.ToString();

                m_txtTEMAPeriodX.Text = 8.ToString();

                m_txtTEMAPeriodY.Text = 21.ToString();

                m_txtTEMAPercentageZ.Text = 0.ToString();

                m_txtTEMANoOfBars.Text = 1.ToString();

                m_TextBoxZPercentPowerTrade.Text = 0.ToString();

                m_TextBoxNBarPowerTrade.Text = 1.ToString();

                // Ichimoku X defaults depend on the selected line. TENKAN_SEN puts 9 in the first
                // box; KIJUN_SEN puts 26 in the second box, only while it is visible;
                // SENKOU_SPAN_A puts 9 and 26 in the two boxes; SENKOU_SPAN_B puts 52 in the first
                // box. Any other text leaves both boxes as they were.
                if (m_ComboBoxIchimokuX.Text == "TENKAN_SEN")
                {
                    m_TextBoxIchimokuPeriodX.Text = 9.ToString();
                }

                if (m_ComboBoxIchimokuX.Text == "KIJUN_SEN")
                    if (m_TextBoxIchimokuPeriodX2.Visible )
                    {
                        m_TextBoxIchimokuPeriodX2.Text = 26.ToString();
                    }

                if (m_ComboBoxIchimokuX.Text == "SENKOU_SPAN_A")
                {
                    m_TextBoxIchimokuPeriodX.Text = 9.ToString();
                    if (m_TextBoxIchimokuPeriodX2.Visible)
                    {
                        m_TextBoxIchimokuPeriodX2.Text = 26.ToString();
                    }
                }

                if (m_ComboBoxIchimokuX.Text == "SENKOU_SPAN_B")
                {
                    m_TextBoxIchimokuPeriodX.Text = 52.ToString();
                }

                // The Y side follows the same mapping as X. Here PeriodY1 is the first box and
                // PeriodY the visibility-checked second box, so SENKOU_SPAN_A with PeriodY hidden
                // sets only PeriodY1 to 9.
                if (m_ComboBoxIchimokuY.Text == "TENKAN_SEN")
                {
                    m_TextBoxIchimokuPeriodY1.Text = 9.ToString();
                }

                if (m_ComboBoxIchimokuY.Text == "KIJUN_SEN")
                    if (m_TextBoxIchimokuPeriodY.Visible )
                    {
                        m_TextBoxIchimokuPeriodY.Text = 26.ToString();
                    }

                if (m_ComboBoxIchimokuY.Text == "SENKOU_SPAN_A")
                {
                    m_TextBoxIchimokuPeriodY1.Text = 9.ToString();
                    if (m_TextBoxIchimokuPeriodY.Visible)
                    {
                        m_TextBoxIchimokuPeriodY.Text = 26.ToString();
                    }
                }

                if (m_ComboBoxIchimokuY.Text == "SENKOU_SPAN_B")
                {
                    m_TextBoxIchimokuPeriodY1.Text = 52.ToString();
                }

                m_TextBoxIchimokuZPercent.Text = 0.ToString();

                m_TextBoxIchimokuNoOfBars.Text = 1.ToString();

                // The label text switches the mode. "Target" gives Z = 1000 with up to 15
                // characters, and anything else gives 0 with up to 5. MaxLength limits only user
                // typing, not Text set from code, so setting Text first still works.
                if (m_LabelVolumePercent.Text == "Target")
                {
                    m_TextBoxVolumePercentZ.Text = 1000.ToString();
                    m_TextBoxVolumePercentZ.MaxLength = 15;
                }
                else
                {
                    m_TextBoxVolumePercentZ.Text = 0.ToString();
                    m_TextBoxVolumePercentZ.MaxLength = 5;
                }                

                m_TextBoxOIPeriodX.Text = 8.ToString();

                m_TextBoxOIPeriodY.Text = 21.ToString();

                m_TextBoxOIPercentZ.Text = 0.ToString();

                m_TextBoxBolPeriod.Text = 20.ToString();

                m_TextBoxBolStdDev.Text = 2.ToString();

                m_TextBoxBolPercentageZ.Text = 0.ToString();

                m_TextBoxBolNoOfBars.Text = 1.ToString();                

                m_TextBoxDonPeriod.Text = 20.ToString();

                m_TextBoxDonPercentageZ.Text = 0.ToString();

                m_TextBoxDonNoOfBars.Text = 1.ToString();

                m_TextBoxMACDLongPeriod.Text = 26.ToString();

                m_TextBoxMACDShortPeriod.Text = 12.ToString();
                
                m_TextBoxMACDSignal.Text = 9.ToString();

                m_TextBoxMACDPercentageZ.Text = 0.ToString();

                m_TextBoxMACDNoOfBars.Text = 1.ToString();

                // Non-integer doubles are formatted with the current culture. Under a
                // comma-decimal culture, 0.02 becomes "0,02"; this applies equally to 0.2, 0.01
                // and 0.3 below.
                m_TextBoxParaSARMinAcc.Text = 0.02.ToString();

                m_TextBoxParaSARAccStep.Text = 0.02.ToString();

                m_TextBoxParaSARMaxAcc.Text = 0.2.ToString();

                m_TextBoxParaSARNoOfBars.Text = 1.ToString();

                m_TextBoxParaSARPercentageZ.Text = 0.ToString();

                m_TextBoxSuperTrendPeriod.Text = 10.ToString();

                m_TextBoxSuperTrendMultiplier.Text = 3.ToString();
                
                m_TextBoxSuperTrendPercentageZ.Text = 0.ToString();

                m_TextBoxSuperTrendNoOfBars.Text = 1.ToString();

                m_TextBoxRSIMovAvgPeriod.Text = 20.ToString();

                m_TextBoxRSIPeriod.Text = 14.ToString();

                m_TextBoxRSIOverBoughtZone.Text = 70.ToString();

                m_TextBoxRSIOverSoldZone.Text = 30.ToString();
                
                m_TextBoxRSIValue.Text = 50.ToString();

                m_TextBoxRSINoOfBars.Text = 1.ToString();

                m_TextBoxRSIPercentageZ.Text = 0.ToString();

                m_TextBoxAROONMovAvgPeriod.Text = 20.ToString();

                m_TextBoxAROONPeriod.Text = 14.ToString();

                m_TextBoxAROONNBars.Text = 1.ToString();

                m_TextBoxAROONZPer.Text = 0.ToString();

                m_TextBoxATRMovAvgPeriod.Text = 20.ToString(); 

                // The Aroon zone box is set only for the zone conditions: 100 for entering or
                // exiting the strong zone, and -100 for the weak zone. A null selection or another
                // condition keeps the box's previous value.
                if (m_ComboBoxAROONConditions.SelectedItem != null)
                {
                    if (m_ComboBoxAROONConditions.SelectedItem.ToString() == "Aroon Entering Strong Zone by Z%" || m_ComboBoxAROONConditions.SelectedItem.ToString() == "Aroon Exiting Strong Zone by Z%")
                    {
                        m_TextBoxAROONStrongZone.Text = 100.ToString();
                    }
                    else if (m_ComboBoxAROONConditions.SelectedItem.ToString() == "Aroon Entering Weak Zone by Z%" || m_ComboBoxAROONConditions.SelectedItem.ToString() == "Aroon Exiting Weak Zone by Z%")
                    {
                        m_TextBoxAROONStrongZone.Text = (-100).ToString();
                    }
                }

                // The last-N-bars RSI conditions override the generic RSI defaults set earlier, 1
                // bar and value 50, with 5 bars and value 0. This block must run after those
                // assignments or it would be overwritten.
                if (m_ComboBoxRSIConditions.Text == "RSI Falling For Last N Bars by Z%" || m_ComboBoxRSIConditions.Text == "RSI Rising For Last N Bars by Z%" || m_ComboBoxRSIConditions.Text == "RSI CrossUnder Lowest Low in Last N Bars by Z%" || m_ComboBoxRSIConditions.Text == "RSI CrossOver Highest High in Last N Bars by Z%" || m_ComboBoxRSIConditions.Text == "RSI Crossing Highest High in Last N Bars by Z%" || m_ComboBoxRSIConditions.Text == "RSI Crossing Lowest Low in Last N Bars by Z%")
                {
                    m_TextBoxRSINoOfBars.Text = 5.ToString();
                    m_TextBoxRSIValue.Text = 0.ToString();
                }

                m_TextBoxATRPeriod.Text = 14.ToString(); 

                m_TextBoxATRNoOfBars.Text = 1.ToString();

                m_TextBoxATRPercentageZ.Text = 0.ToString();

                m_TextBoxROCMovAvgPeriod.Text = 20.ToString();

                m_TextBoxROCPeriod.Text = 12.ToString();

                m_TextBoxROCValue.Text = 0.01.ToString();

                m_TextBoxROCPercentageZ.Text = 0.ToString();

                m_TextBoxROCNoOfBars.Text = 1.ToString();

                m_TextBoxCCIMovAvgPeriod.Text = 20.ToString();

                m_TextBoxCCIPeriod.Text = 20.ToString();

                m_TextBoxCCIOverBoughtZone.Text = 100.ToString();

                m_TextBoxCCIOverSoldZone.Text = (-100).ToString();

                m_TextBoxCCIPercentageZ.Text = 0.ToString();

                m_TextBoxCCIValue.Text = 100.ToString();

                m_TextBoxCCINoOfBars.Text = 1.ToString();

                m_TextBoxTRIXMovAvgPeriod.Text = 9.ToString();

                m_TextBoxTRIXPeriod.Text = 15.ToString();

                m_TextBoxTRIXValue.Text = 0.01.ToString();

                m_TextBoxTRIXPercentageZ.Text = 0.ToString();

                m_TextBoxTRIXNoOfBars.Text = 1.ToString();

                m_TextBoxStochasticMovAvgPeriod.Text = 5.ToString();

                m_TextBoxStochasticPeriod.Text = 14.ToString();

                m_TextBoxStochasticSmoothPeriod.Text = 3.ToString();

                m_TextBoxStochasticOverBoughtZone.Text = 70.ToString();

                m_TextBoxStochasticOverSoldZone.Text = 30.ToString();

                m_TextBoxStochasticPercentageZ.Text = 0.ToString();

                m_TextBoxKeltnerPeriod.Text = 10.ToString();

                m_TextBoxKeltnerFactor.Text = 1.ToString();

                m_TextBoxKeltnerPercentageZ.Text = 0.ToString();

                m_TextBoxKeltnerNoOfBars.Text = 1.ToString();

                // The price query period is written several times, and the last matching rule
                // wins. It starts at 5. The "Period" label raises it to 21, an enabled box resets
                // it to 5, a hidden open-in-bar radio also gives 5, and a hidden real-time radio
                // gives 1. For example, a "Period" label, a disabled box and both radios visible
                // give 21, while the same with the box enabled ends at 5.
                m_TextBoxPriceQueryPeriod.Text = 5.ToString();

                // The Z percentage defaults to 1 when the label reads "Y in Rs" and to 0
                // otherwise, by exact label text.
                if (m_LabelPriceQueryPercentage.Text == "Y in Rs")
                {
                    m_TextBoxPriceQueryPercentageZ.Text = 1.ToString();
                }
                else
                {
                    m_TextBoxPriceQueryPercentageZ.Text = 0.ToString();
                }
                if (m_LabelPriceQueryFieldType.Text == "Period" )
                {
                    m_TextBoxPriceQueryPeriod.Text = 21.ToString();
                }
                if (m_TextBoxPriceQueryPeriod.Enabled)
                {
                    m_TextBoxPriceQueryPeriod.Text = 5.ToString();
                }
                if (!m_RBPriceQueryOpenInBar.Visible)
                {
                    m_TextBoxPriceQueryPeriod.Text = 5.ToString();
                }
                if (!m_RBPriceQueryRealTime.Visible) m_TextBoxPriceQueryPeriod.Text = 1.ToString();
                // The two OHLC-versus-OHLC conditions override everything above with a period
                // pair: 8 in the period box and 21 in m_Period2Textbox.
                if (m_ComboBoxPriceQueryConditions.Text == "OHLC X Above OHLC Y" || m_ComboBoxPriceQueryConditions.Text == "OHLC X Below OHLC Y")
                {
                    m_TextBoxPriceQueryPeriod.Text = 8.ToString();
                    m_Period2Textbox.Text = 21.ToString();
                }
                m_TextBoxADXMovAvgPeriod.Text = 20.ToString();

                m_TextBoxADXPeriod.Text = 14.ToString();

                m_TextBoxADXValue.Text = 25.ToString();

                m_TextBoxADXPercentageZ.Text = 0.ToString();

                m_TextBoxADXNoOfBars.Text = 1.ToString();

                m_TextBoxWilliamsMovAvgPeriod.Text = 20.ToString();

                m_TextBoxWilliamsPeriod.Text = 14.ToString();

                m_TextBoxWilliamsOverBoughtZone.Text = (-20).ToString();

                m_TextBoxWilliamsOverSoldZone.Text = (-80).ToString();

                m_TextBoxWilliamsValue.Text = (-30).ToString();

                m_TextBoxWilliamsPercentageZ.Text = 0.ToString();

                m_TextBoxWilliamsNoOfBars.Text = 1.ToString();

                m_TextBoxPivotPointPercentageZ.Text = 0.ToString();

                // The swing percent is the only fractional swing default. Like the other doubles,
                // it is formatted with the current culture.
                m_TextBoxSwingPercent.Text = 0.3.ToString();               

                m_TextBoxSwingPercentageZ.Text = 0.ToString();

                m_TextBoxPVTPercentageZ.Text = 0.ToString();

                m_TextBoxPVTNoOfBars.Text = 1.ToString();

                m_TextBoxCMFPeriod.Text = 21.ToString();

                m_TextBoxCMFZPercent.Text = 0.ToString();

                m_TextBoxCMFMovAvgPeriod.Text = 20.ToString();

                m_TextBoxCMFNBars.Text = 1.ToString();

                m_TextBoxHVPeriod.Text = 20.ToString();

                m_TextBoxHVPercentageZ.Text = 0.ToString();

                m_TextBoxHVMovAvgPeriod.Text = 20.ToString();

                m_TextBoxHVNBar.Text = 1.ToString();

                // Historical volatility is annualized with a default factor of 252.
                m_TextBoxHVAnnualizationFactor.Text = 252.ToString();

                // The modify button is left disabled once the defaults are loaded.
                m_ButtonCondModify.Enabled = false;
                
                
            }
            catch (Exception e)
            {
                // A failure partway through keeps the defaults already written, while later boxes
                // keep their old text. The exception is only logged.
                CErrorLog.WriteLog("CFrmStrategyBuilder", "InititializeConditionTypeValues ", e.Message, 47);
            }
        }
       
    }
}
