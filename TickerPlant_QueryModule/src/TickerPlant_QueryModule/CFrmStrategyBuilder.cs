/*
 * Declares the private instance state of the form class CFrmStrategyBuilder, which derives from
 * TickerPlant_UI.frmUIBase. It holds three DataSet and three DataTable fields, a TabControl with
 * three TabPage fields, a ToolTip, a Color and a long run of Windows Forms controls. No methods
 * appear, so only types and names are fixed here. Each reference field stays null, and the Color
 * field stays Color.Empty, until something assigns it. The controls cluster by a shared name
 * token, usually a Panel followed by the inputs that carry its token, and many clusters have a
 * twin whose names add Report.
 */
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_TPContributors;
using TickerPlant_MCX;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;


namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// The global:: prefix resolves the name from the root namespace, so a nested namespace or
        /// type named System or FennoRel cannot shadow it.
        /// </summary>
        private global::System.Windows.Forms.Panel m_PanelMain;

        /// <summary>
        /// A DataSet only groups DataTable objects, so reading its Tables collection while this
        /// field is still null throws NullReferenceException. It is a separate instance from
        /// m_DataSetReportConditionNames and m_DataSetStrategyNames, so filling or clearing one
        /// leaves the others as they were. A lookup such as Tables["x"] returns null rather than
        /// throwing when no table has that name, so callers have to test the result before reading
        /// its rows.
        /// </summary>
        private System.Data.DataSet m_DataSetConditionNames;

        /// <summary>
        /// A DataTable can belong to only one DataSet at a time, and adding it to a second
        /// DataSet's Tables throws ArgumentException, so it must first be removed from the set that
        /// holds it. Rows built with NewRow take the table's columns but only count once passed to
        /// Rows.Add. For example, after two NewRow calls and one Rows.Add, Rows.Count is 1.
        /// </summary>
        private System.Data.DataTable m_DataTableAddCondition;

        /// <summary>
        /// DataTable.Clear removes every row but keeps the columns, whereas Reset also drops the
        /// schema, so refilling row by row after a Clear relies on the columns still being there. A
        /// grid bound to this same instance sees row changes at once. Assigning a new DataTable to
        /// the field leaves such a grid showing the old instance until its DataSource is set again.
        /// </summary>
        private System.Data.DataTable m_DataTableAddExpression;

        /// <summary>
        /// DataSet.Clear empties the rows of every table it holds but keeps the tables, columns and
        /// relations, so a later lookup by table name still succeeds after it. Replacing the field
        /// with a new DataSet discards those tables instead. Any reference taken from the old
        /// instance, such as a DataTable held by a grid, then keeps pointing at the old data.
        /// </summary>
        private System.Data.DataSet m_DataSetStrategyNames;

        /// <summary>
        /// Its name matches m_DataTableAddCondition apart from Report, but the two are different
        /// instances, so rows added to one never show in the other. To start one from the other's
        /// shape, Clone copies only columns and constraints, while Copy copies the rows as well.
        /// With 4 rows in the source, Clone yields 0 rows and Copy yields 4.
        /// </summary>
        private System.Data.DataTable m_DataTableReportAddCondition;

        /// <summary>
        /// Table-name lookups in a DataSet ignore case unless two tables differ only by case, and
        /// then the lookup becomes case-sensitive. Keeping table names distinct beyond case keeps
        /// lookups into this set predictable. Like the other DataSet fields it is its own instance,
        /// so a table cannot sit in both this set and m_DataSetConditionNames without first being
        /// removed from one.
        /// </summary>
        private System.Data.DataSet m_DataSetReportConditionNames;

        /// <summary>
        /// Each tab's index comes from the order of pages in TabPages, not from the order of these
        /// field declarations. If the three TabPage fields are added builder, condition, report,
        /// they get indexes 0, 1 and 2. SelectedIndex reads -1 while the collection is empty.
        /// Setting SelectedTab or SelectedIndex in code raises SelectedIndexChanged, so switching
        /// tabs programmatically runs the same handler a user click would.
        /// </summary>
        private System.Windows.Forms.TabControl m_TabControlStrategyModule;

        /// <summary>
        /// A TabPage shows only after it is added to a TabControl's TabPages, so a page that is
        /// assigned but never added stays hidden along with every control on it. Removing a page
        /// from TabPages keeps the object and its children alive in this field. It can therefore be
        /// added back later without rebuilding its controls.
        /// </summary>
        private System.Windows.Forms.TabPage m_TabPageStrategyBuilder;

        /// <summary>
        /// A control has only one parent at a time. Adding a control that already sits on
        /// m_TabPageStrategyBuilder to this page's Controls moves it here rather than making a
        /// copy.
        /// </summary>
        private System.Windows.Forms.TabPage m_TabPageConditionBuilder;

        private System.Windows.Forms.TabPage m_TabPageReportBuilder;

        /// <summary>
        /// Docked controls take their parent's space in reverse z-order. So when this panel and
        /// m_PanelRightStrategyBuilder are docked in one parent, their order in its Controls
        /// collection decides which one claims space first. A Fill-docked sibling has to be at the
        /// front of the z-order so that it takes only what remains.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelLeftStrategyBuilder;

        private System.Windows.Forms.Panel m_PanelRightStrategyBuilder;

        private System.Windows.Forms.Panel m_PanelStrategyCreation;

        /// <summary>
        /// A Label shows text but takes no focus or keyboard input, unlike m_TextBoxMessage, whose
        /// name differs only in control type. The two are distinct controls, so setting the Text of
        /// one leaves the other unchanged. Code that writes a message must target the field it
        /// means.
        /// </summary>
        private System.Windows.Forms.Label m_LabelMessage;

        private System.Windows.Forms.Label m_LabelExpression;

        /// <summary>
        /// Button fields here use both the Btn and Button prefixes, so a search for a button by
        /// name has to cover both spellings. A Click handler can also run without a mouse click:
        /// PerformClick raises it, and so does the Enter key when the button is the form's
        /// AcceptButton.
        /// </summary>
        private System.Windows.Forms.Button m_BtnAddExp;

        private System.Windows.Forms.Panel m_PanelStrategyList;

        /// <summary>
        /// SelectedIndex is -1 and SelectedItem is null when nothing is selected, which includes an
        /// empty list, so handlers must test for these before indexing. Removing an item shifts
        /// later indexes down: with three items, removing index 0 moves the former index 1 to 0.
        /// Deleting several items therefore works from the highest index down.
        /// </summary>
        private System.Windows.Forms.ListBox m_ListBoxStrategyList;

        private System.Windows.Forms.Panel m_PanelReferenceCheckedList;

        private System.Windows.Forms.Panel m_PanelLeftConditionBuilder;

        private System.Windows.Forms.Panel m_PanelStudyTypeListBox;

        /// <summary>
        /// Setting SelectedIndex in code raises SelectedIndexChanged just as a click does. Clearing
        /// the selection by setting -1 runs the same handler, so that handler has to cope with -1
        /// and a null SelectedItem.
        /// </summary>
        private System.Windows.Forms.ListBox m_ListBoxStudyTypes;

        private System.Windows.Forms.Panel m_PanelRightTopConditionBuilder;

        private System.Windows.Forms.Panel m_PanelConditionList;

        /// <summary>
        /// The name is spelled m_ListBoxConditons, and searches and renames have to use that exact
        /// spelling. Items stores object references, and each item's text comes from ToString or
        /// DisplayMember. Two different objects that display the same text are therefore still
        /// separate items.
        /// </summary>
        private System.Windows.Forms.ListBox m_ListBoxConditons;

        /// <summary>
        /// With AllowUserToAddRows at its default of true, the grid shows a blank new-row
        /// placeholder, so Rows.Count is one more than the data rows. For example, three bound
        /// table rows give a Rows.Count of 4. The placeholder's IsNewRow is true and its cells hold
        /// no data, so loops over Rows have to skip it.
        /// </summary>
        private System.Windows.Forms.DataGridView m_DataGridViewConditions;

        private System.Windows.Forms.Panel m_PanelExpressionList;

        private System.Windows.Forms.Label m_LabelStrategy;

        private System.Windows.Forms.Button m_ButtonAddStrategy;

        private System.Windows.Forms.GroupBox m_GBStrategyName;

        /// <summary>
        /// This button and m_ColorButtonColor are separate fields. Changing the button's BackColor
        /// does not update m_ColorButtonColor, nor the other way round, so code that stores a
        /// chosen color and also shows it must set both.
        /// </summary>
        private System.Windows.Forms.Button m_ButtonColor;

        /// <summary>
        /// It is distinct from m_DataGridViewConditions. Two grids bound to the same data source on
        /// one form share a CurrencyManager through the form's BindingContext, so they would move
        /// their current row together. Binding them to separate tables or views keeps each grid's
        /// position its own.
        /// </summary>
        private System.Windows.Forms.DataGridView m_DataGridViewExpList;

        private System.Windows.Forms.Button m_ButtonExpModify;

        private System.Windows.Forms.Button m_ButtonStrategyClear;

        private System.Windows.Forms.Button m_BtnSaveCondition;

        private System.Windows.Forms.Button m_ButtonConditionClear;

        private System.Windows.Forms.Button m_ButtonCondModify;

        private System.Windows.Forms.Panel m_PanelAddModifyConditionButtons;

        /// <summary>
        /// Hiding a panel hides every control inside it. While this panel's Visible is false, a
        /// child's Visible reads false even if it was set true, and the child reappears when the
        /// panel is shown again. The fields whose names carry MovAvg form this group by name, and
        /// the same shape, a Panel plus the fields sharing its token, repeats for each study token
        /// below.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelMovAvg;

        private System.Windows.Forms.Label m_LabelMovAvgPercentage;

        /// <summary>
        /// SelectedIndex is -1 and SelectedItem is null until an item is picked or set in code.
        /// When DropDownStyle is DropDown, Text can hold typed text that matches no item. Code that
        /// needs a listed choice should therefore read SelectedIndex or SelectedItem rather than
        /// Text.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboBoxMovAvgX;

        private System.Windows.Forms.Label m_LabelMovAvgX;

        /// <summary>
        /// Many groups declare their own DataFreq combo box, such as m_ComboBoxBolDataFreq and
        /// m_ComboBoxReportMovAvgDataFreq. Each is a separate control with its own Items and
        /// selection, so filling one list leaves the others empty until they are filled as well.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboBoxMovAvgDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxMovAvgInputY;

        private System.Windows.Forms.ComboBox m_ComboBoxMovAvgInputX;

        private System.Windows.Forms.Label m_LabelMovAvgPeriodY;

        private System.Windows.Forms.Label m_LabelMovAvgInputY;

        private System.Windows.Forms.Label m_LabelMovAvgPeriodX;

        private System.Windows.Forms.Label m_LabelMovAvgDataFreq;

        private System.Windows.Forms.Label m_LabelMovAvgInputX;

        /// <summary>
        /// Each group's Conditions combo box is also its own control. Adding the same item object
        /// to several of them is allowed, because Items stores references, but each control tracks
        /// its own selection. Choosing an entry in one list therefore selects nothing in the
        /// others.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboBoxMovAvgConditions;

        private System.Windows.Forms.Panel m_PanelVolume;

        private System.Windows.Forms.Label m_LabelVolumePercent;

        private System.Windows.Forms.Label m_LabelVolumePeriodX;

        private System.Windows.Forms.ComboBox m_ComboBoxVolumeConditions;

        private System.Windows.Forms.Panel m_PanelConditionDataGridView;

        private System.Windows.Forms.Panel m_PanelRelations;

        private System.Windows.Forms.Button m_ButtonAddCondInExp;

        /// <summary>
        /// With ThreeState left false, Checked is simply true or false. CheckedChanged fires on
        /// every change, including one made in code, so setting Checked while loading saved values
        /// runs the same handler a user click does.
        /// </summary>
        private System.Windows.Forms.CheckBox m_CheckBoxRelation;

        /// <summary>
        /// WinForms makes radio buttons mutually exclusive per parent container. If m_RadioBtnAnd
        /// and m_RadioBtnOr both sit in this group box, checking one clears the other. Until one is
        /// checked, both can read false, so code reading the choice needs a rule for the case where
        /// neither is set.
        /// </summary>
        private System.Windows.Forms.GroupBox m_GroupBoxRadioAndOr;

        private System.Windows.Forms.RadioButton m_RadioBtnOr;

        private System.Windows.Forms.RadioButton m_RadioBtnAnd;

        /// <summary>
        /// A SplitContainer always has exactly two panels, Panel1 and Panel2, and neither can be
        /// removed. Content shows inside it only once added to one of those two panels' Controls
        /// collections, not to the SplitContainer itself.
        /// </summary>
        private System.Windows.Forms.SplitContainer m_SplitContainerStrategyBuilder;

        private System.Windows.Forms.Panel m_PanelSelectAllNone;

        /// <summary>
        /// m_LabelSelectNone and m_LabelAll are Labels, not buttons. They can raise Click but never
        /// take focus, so they cannot be reached with the keyboard the way m_BtnAddExp can.
        /// </summary>
        private System.Windows.Forms.Label m_LabelSelectNone;

        private System.Windows.Forms.Label m_LabelAll;

        private System.Windows.Forms.Label m_LabelSelectCondition;

        /// <summary>
        /// This field is declared as CTickerPlantTextBoxStrikePrice, whereas m_TextBoxVolumePeriodX
        /// beside it is a CLorvaDexTextBoxNumeric. Code that treats a group's text boxes alike, for
        /// example by casting each to one type, must follow each field's declared type. Twins
        /// differ too: m_TextBoxMovAvgPercentageZ is CLorvaDexTextBoxNumeric, while
        /// m_TextBoxReportMovAvgPercentageZ is CTickerPlantTextBoxStrikePrice.
        /// </summary>
        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxVolumePercentZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxVolumePeriodX;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxMovAvgPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxMovAvgPeriodY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxMovAvgPeriodX;

        private System.Windows.Forms.Panel m_PanelLeftReportBuilder;

        private System.Windows.Forms.Panel m_PanelReportStudyTypeListBox;

        /// <summary>
        /// It is separate from m_ListBoxStudyTypes. Items added to one are not in the other, and
        /// each list keeps its own SelectedIndex.
        /// </summary>
        private System.Windows.Forms.ListBox m_ListBoxReportStudyTypes;

        private System.Windows.Forms.Panel m_PanelReportStudyTypeName;

        private System.Windows.Forms.Label m_LabelReportStudyType;

        private System.Windows.Forms.Panel m_PanelReportRightTopConditionBuilder;

        private System.Windows.Forms.Panel m_PanelReportAddModifyConditionButtons;

        private System.Windows.Forms.Button m_ButtonReportConditionDelete;

        private System.Windows.Forms.Button m_ButtonReportSaveCondition;

        private System.Windows.Forms.Button m_ButtonReportConditionModify;

        private System.Windows.Forms.Button m_ButtonReportConditionClear;

        private System.Windows.Forms.Panel m_PanelReportConditionList;

        /// <summary>
        /// This panel heads the Report twin of the MovAvg group. No field with Report in its name
        /// is a RadioButton, and none is a NoOfBars or NBars text box. So the report groups declare
        /// no OpenInBar/RealTime pair and no bar-count input among their controls.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelReportMovAvg;

        private System.Windows.Forms.ComboBox m_ComboBoxReportMovAvgOHLC;

        private System.Windows.Forms.ComboBox m_ComboBoxReportMovAvgY;

        private System.Windows.Forms.Label m_LabelReportMovAvgY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportMovAvgPeriodY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportMovAvgPeriodX;

        private System.Windows.Forms.ComboBox m_ComboBoxReportMovAvgX;

        private System.Windows.Forms.Label m_LabelReportMovAvgX;

        private System.Windows.Forms.ComboBox m_ComboBoxReportMovAvgInputY;

        private System.Windows.Forms.ComboBox m_ComboBoxReportMovAvgInputX;

        private System.Windows.Forms.Label m_LabelReportMovAvgPeriodY;

        private System.Windows.Forms.Label m_LabelReportMovAvgInputY;

        private System.Windows.Forms.Label m_LabelReportMovAvgPeriodX;

        private System.Windows.Forms.Label m_LabelReportMovAvgInputX;

        private System.Windows.Forms.ComboBox m_ComboBoxReportMovAvgConditions;

        private System.Windows.Forms.DataGridView m_DataGridViewReportConditions;

        private System.Windows.Forms.ComboBox m_ComboBoxBolOHLCInput;

        private System.Windows.Forms.Label m_LabelBolOHLCInput;

        private System.Windows.Forms.Panel m_PanelReportVolume;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportVolumePeriodY;

        private System.Windows.Forms.Label m_LabelReportVolumePeriodY;

        private System.Windows.Forms.ComboBox m_ComboBoxReportVolumeConditions;

        private System.Windows.Forms.ComboBox m_ComboBoxReportVolumeMovAvgX;

        private System.Windows.Forms.ComboBox m_ComboBoxReportVolumeMovAvgY;

        private System.Windows.Forms.Label m_LabelReportVolumeMovAvgY;

        private System.Windows.Forms.Label m_LabelReportVolumeMovAvgX;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportVolumePeriodX;

        private System.Windows.Forms.Label m_LabelReportVolumePeriodX;

        private System.Windows.Forms.Panel m_PanelReportPriceQuery;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportPriceQueryPeriod;

        private System.Windows.Forms.Label m_LabelReportPriceQueryPeriod;

        private System.Windows.Forms.ComboBox m_ComboBoxReportPriceQueryFieldType;

        private System.Windows.Forms.Label m_LabelReportPriceQueryFieldType;

        private System.Windows.Forms.ComboBox m_ComboBoxReportPriceQueryConditions;

        private System.Windows.Forms.Label m_LabelVolumeDisplay;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportMovAvgPercentageZ;

        private System.Windows.Forms.Label m_LabelReportMovAvgPercentage;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportPriceQueryPercentZ;

        private System.Windows.Forms.Label m_LabelReportPriceQueryPercent;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportVolumePercentZ;

        private System.Windows.Forms.Label m_LabelReportVolumePercent;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxMovAvgNoOfBars;

        private System.Windows.Forms.Label m_LabelMovAvgNoOfBars;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxBolNoOfBars;

        private System.Windows.Forms.Label m_LabelBolNoOfBars;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxSuperTrendNoOfBars;

        private System.Windows.Forms.Label m_LabelSuperTrendNoOfBars;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxMACDNoOfBars;

        private System.Windows.Forms.Label m_LabelMACDNoOfBars;

        private System.Windows.Forms.ComboBox m_ComboBoxReportVolumeDataFreq;

        private System.Windows.Forms.Label m_LabelReportVolumeDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportPriceQueryDataFreq;

        private System.Windows.Forms.Label m_LabelReportPriceQueryDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportMovAvgDataFreq;

        private System.Windows.Forms.Label m_LabelReportMovAvgDataFreq;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxTRIXNoOfBars;

        private System.Windows.Forms.Label m_LabelTRIXNoOfBars;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxROCNoOfBars;

        private System.Windows.Forms.Label m_LabelROCNoOfBars;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCCINoOfBars;

        private System.Windows.Forms.Label m_LabelCCINoOfBars;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxADXNoOfBars;

        private System.Windows.Forms.Label m_LabelADXNoOfBars;

        /// <summary>
        /// Value boxes differ in type from group to group. m_TextBoxCCIValue and
        /// m_TextBoxWilliamsValue are CTickerPlantTextBoxStrikePrice, while m_TextBoxRSIValue is
        /// CLorvaDexTextBoxNumeric, so a shared routine reading all three has to accept both types.
        /// </summary>
        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxCCIValue;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxWilliamsNoOfBars;

        private System.Windows.Forms.Label m_LabelWilliamsNoOfBars;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxKeltnerNoOfBars;

        private System.Windows.Forms.Label m_LabelKeltnerNoOfBars;

        private System.Windows.Forms.Panel m_PanelReportSuperTrend;

        private System.Windows.Forms.Label m_LabelReportSuperTrendMultiplier;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportSuperTrendPeriod;

        private System.Windows.Forms.Label m_LabelReportSuperTrendPeriod;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportSuperTrendPercentZ;

        private System.Windows.Forms.Label m_LabelReportSuperTrendPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxReportSuperTrendDataFreq;

        private System.Windows.Forms.Label m_LabelReportSuperTrendDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportSuperTrendConditions;

        /// <summary>
        /// The report SuperTrend multiplier is a ComboBox, while its non-report counterpart
        /// m_TextBoxSuperTrendMultiplier is a FennoRel text box. Copying a value between them means
        /// moving it between an item selection and typed text, not just assigning one control's
        /// property to the other's.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboBoxReportSuperTrendMultiplier;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxWilliamsValue;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxParaSARNoOfBars;

        private System.Windows.Forms.Label m_LabelParaSARNoOfBars;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxRSINoOfBars;

        private System.Windows.Forms.Label m_LabelRSINoOfBars;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxRSIValue;

        private System.Windows.Forms.Panel m_PanelReportPivotPoint;

        private System.Windows.Forms.ComboBox m_ComboBoxReportPivotPointFieldType;

        private System.Windows.Forms.Label m_LabelReportPivotPointFieldType;

        private System.Windows.Forms.ComboBox m_ComboBoxReportPivotPointFormulaType;

        private System.Windows.Forms.Label m_LabelReportPivotPointFormulaType;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportPivotPointPercentageZ;

        private System.Windows.Forms.Label m_LabelReportPivotPointPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxReportPivotPointDataFreq;

        private System.Windows.Forms.Label m_LabelReportPivotPointDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportPivotPointConditions;

        private System.Windows.Forms.Panel m_PanelReportRSI;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportRSIValue;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportRSIOverSoldZone;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportRSIOverBoughtZone;

        private System.Windows.Forms.Label m_LabelReportRSIOBOSZone;

        private System.Windows.Forms.ComboBox m_ComboBoxReportRSIMovAvg;

        private System.Windows.Forms.Label m_LabelReportRSIMovAvg;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportRSIPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportRSIMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportRSIPeriod;

        private System.Windows.Forms.Label m_LabelReportRSIPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxReportRSIDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportRSIFieldType;

        private System.Windows.Forms.Label m_LabelReportRSIMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelReportRSIPeriod;

        private System.Windows.Forms.Label m_LabelReportRSIDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportRSIConditions;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportPivotPointPeriod;

        private System.Windows.Forms.Label m_LabelReportPivotPointPeriod;

        private System.Windows.Forms.Panel m_PanelReportMACD;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportMACDSignal;

        private System.Windows.Forms.Label m_LabelReportMACDSignal;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportMACDShortPeriod;

        private System.Windows.Forms.Label m_LabelReportMACDShortTerm;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportMACDLongPeriod;

        private System.Windows.Forms.Label m_LabelReportMACDLongTerm;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportMACDPercentageZ;

        private System.Windows.Forms.Label m_LabelReportMACDPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxReportMACDDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportMACDFieldType;

        private System.Windows.Forms.Label m_LabelReportMACDDataFreq;

        private System.Windows.Forms.Label m_LabelReportMACDFieldType;

        private System.Windows.Forms.ComboBox m_ComboBoxReportMACDConditions;

        private System.Windows.Forms.Panel m_PanelPVT;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxPVTNoOfBars;

        private System.Windows.Forms.Label m_LabelPVTNoOfBars;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxPVTPercentageZ;

        private System.Windows.Forms.Label m_LabelPVTPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxPVTDataFreq;

        private System.Windows.Forms.Label m_LabelPVTDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxPVTConditions;

        private System.Windows.Forms.GroupBox m_GBPVTQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBPVTOpenInBar;

        private System.Windows.Forms.RadioButton m_RBPVTRealTime;

        private System.Windows.Forms.Panel m_PanelOPM;

        private System.Windows.Forms.ComboBox m_ComboBoxOPMDataFreq;

        private System.Windows.Forms.Label m_LabelOPMDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxOPMConditions;

        private System.Windows.Forms.Panel m_PanelPowerBlaster;

        private System.Windows.Forms.ComboBox m_ComboBoxPowerBlasterDataFreq;

        private System.Windows.Forms.Label m_LabelPowerBlasterDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxPowerBlasterConditions;

        private System.Windows.Forms.GroupBox m_GBOPMQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBOPMOpenInBar;

        private System.Windows.Forms.RadioButton m_RBOPMRealTime;

        private System.Windows.Forms.GroupBox m_GBPowerBlasterQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBPowerBlasterOpenInBar;

        private System.Windows.Forms.RadioButton m_RBPowerBlasterRealTime;

        private System.Windows.Forms.TreeView m_TreeViewStudyType;

        private System.Windows.Forms.Panel m_PanelReportADX;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportADXValue;

        private System.Windows.Forms.Label m_LabelReportADXValue;

        private System.Windows.Forms.ComboBox m_ComboBoxReportADXConditions;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportADXPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportADXPeriod;

        private System.Windows.Forms.Label m_LabelReportADXPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxReportADXDataFreq;

        private System.Windows.Forms.Label m_LabelReportADXPeriod;

        private System.Windows.Forms.Label m_LabelReportADXDataFreq;

        private System.Windows.Forms.Panel m_PanelReportParabolicSAR;

        private System.Windows.Forms.Label m_LabelReportParaSARMaxAcc;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportParaSARAccStep;

        private System.Windows.Forms.Label m_LabelReportParaSARAccStep;

        private System.Windows.Forms.Label m_LabelReportParaSARMinAcc;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportParaSARPercentageZ;

        private System.Windows.Forms.Label m_LabelReportParaSARPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxReportParaSARDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportParaSARFieldType;

        private System.Windows.Forms.Label m_LabelReportParaSARDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportParaSARConditions;

        /// <summary>
        /// The report ParaSAR maximum and minimum are ComboBoxes, whereas m_TextBoxParaSARMaxAcc
        /// and m_TextBoxParaSARMinAcc are text boxes, and the report step
        /// m_TextBoxReportParaSARAccStep is also a text box. Each report field has to be read
        /// through the API of its declared control type.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboBoxReportParaSARMaxAcc;

        private System.Windows.Forms.ComboBox m_ComboBoxReportParaSARMinAcc;

        /// <summary>
        /// StockScreener appears only in Report-named fields. The Min and Max boxes are two
        /// independent controls, and nothing in these declarations links them. Any rule such as Min
        /// not being above Max therefore rests with the code that reads them.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelReportStockScreener;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportStockScreenerMin;

        private System.Windows.Forms.Label m_LabelReportStockScreenerMin;

        private System.Windows.Forms.ComboBox m_ComboBoxReportStockScreenerConditions;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportStockScreenerMax;

        private System.Windows.Forms.Label m_LabelReportStockScreenerMax;

        /// <summary>
        /// This name begins m_panel in lower case, as do m_panelReportIchimoku and
        /// m_panelReportATR. C# identifiers are case-sensitive, so m_PanelIchimoku would name a
        /// different field.
        /// </summary>
        private System.Windows.Forms.Panel m_panelIchimoku;

        private System.Windows.Forms.Label m_LabelIchimokuPeriodX2;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxIchimokuPeriodX2;

        private System.Windows.Forms.Label m_LabelIchimokuPeriodY1;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxIchimokuPeriodY1;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxIchimokuNoOfBars;

        private System.Windows.Forms.Label m_LabelIchimokuNoOfBars;

        private System.Windows.Forms.ComboBox m_ComboBoxIchimokuY;

        private System.Windows.Forms.Label m_LabelIchimokuY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxIchimokuZPercent;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxIchimokuPeriodY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxIchimokuPeriodX;

        private System.Windows.Forms.Label m_LabelIchimokuZPercent;

        private System.Windows.Forms.ComboBox m_ComboBoxIchimokuX;

        private System.Windows.Forms.ComboBox m_ComboBoxIchimokuOHLC;

        private System.Windows.Forms.Label m_LabelIchmokuX;

        private System.Windows.Forms.ComboBox m_ComboBoxIchimokuDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxIchimokuInputY;

        private System.Windows.Forms.ComboBox m_ComboBoxIchimokuInputX;

        private System.Windows.Forms.Label m_LabelIchimokuPeriodY;

        /// <summary>
        /// m_LableIchimokuY and m_LabelIchimokuY are two separate Label fields whose names differ
        /// only in spelling. A rename or text search for one will not find the other.
        /// </summary>
        private System.Windows.Forms.Label m_LableIchimokuY;

        private System.Windows.Forms.Label m_LabelIchimokuPeriodX;

        private System.Windows.Forms.Label m_LabelIchimokuDataFreq;

        private System.Windows.Forms.Label m_LabelIchimokuInputX;

        private System.Windows.Forms.ComboBox m_ComboBoxIchimokuConditions;

        private System.Windows.Forms.GroupBox m_GBIchimokuQueryIndicator;

        /// <summary>
        /// These two carry no study token, unlike pairs such as m_RBPVTOpenInBar, although they
        /// follow m_GBIchimokuQueryIndicator in the declarations. Which buttons they exclude is set
        /// only by the parent container they are placed in at run time.
        /// </summary>
        private System.Windows.Forms.RadioButton m_RadioButtonOpenBar;

        private System.Windows.Forms.RadioButton m_RadioButtonRealTime;

        private System.Windows.Forms.Panel m_PanelDEMA;

        /// <summary>
        /// The DEMA and TEMA text boxes use the m_txt prefix instead of m_TextBox. Name-based
        /// searches for a study's text boxes must include both prefixes.
        /// </summary>
        private global::FennoRel.CLorvaDexTextBoxNumeric m_txtDEMANoOfBars;

        private System.Windows.Forms.Label m_LabelDEMANoOfBars;

        private System.Windows.Forms.ComboBox m_ComboBoxDEMAOHLC;

        private System.Windows.Forms.ComboBox m_ComboBoxDEMAY;

        private System.Windows.Forms.Label m_LabelDEMAY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_txtDEMAPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_txtDEMAPeriodY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_txtDEMAPeriodX;

        private System.Windows.Forms.Label m_LabelDEMAPercentageZ;

        private System.Windows.Forms.ComboBox m_ComboBoxDEMAX;

        private System.Windows.Forms.Label m_LabelDEMAX;

        private System.Windows.Forms.ComboBox m_ComboBoxDEMAFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxDEMAInputY;

        private System.Windows.Forms.ComboBox m_ComboBoxDEMAInputX;

        private System.Windows.Forms.Label m_LabelDEMAPeriodY;

        private System.Windows.Forms.Label m_LabelDEMAInputY;

        private System.Windows.Forms.Label m_LabelDEMAPeriodX;

        /// <summary>
        /// Generic names such as label8, groupBox1 and comboBox4 carry no study token, so the
        /// declaration alone ties them to no group. Their group follows only from the container
        /// they are added to.
        /// </summary>
        private System.Windows.Forms.Label label8;

        private System.Windows.Forms.Label m_LabelDEMAInputX;

        private System.Windows.Forms.ComboBox m_ComboBoxDEMAConditions;

        /// <summary>
        /// If m_RBDEMAOpenInBar and m_RBDEMARealTime are placed in this group box, it is what makes
        /// them exclusive of each other. They would then not be exclusive with the other
        /// OpenInBar/RealTime pairs.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;

        private System.Windows.Forms.RadioButton m_RBDEMAOpenInBar;

        private System.Windows.Forms.RadioButton m_RBDEMARealTime;

        private System.Windows.Forms.Panel m_PanelTEMA;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_txtTEMANoOfBars;

        private System.Windows.Forms.Label m_LabelTEMANoOfBars;

        private System.Windows.Forms.ComboBox m_ComboBoxTEMAY;

        private System.Windows.Forms.Label m_LabelTEMAY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_txtTEMAPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_txtTEMAPeriodY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_txtTEMAPeriodX;

        private System.Windows.Forms.Label m_LabelTEMAPercentageZ;

        private System.Windows.Forms.ComboBox m_ComboBoxTEMAX;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.ComboBox m_ComboBoxTEMAFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxTEMAInputY;

        private System.Windows.Forms.ComboBox m_ComboBoxTEMAInputX;

        private System.Windows.Forms.Label m_LabelTEMAPeriodY;

        private System.Windows.Forms.Label m_LabelTEMAInputY;

        private System.Windows.Forms.Label m_LabelTEMAPeriodX;

        private System.Windows.Forms.Label label9;

        private System.Windows.Forms.Label label10;

        private System.Windows.Forms.ComboBox m_ComboBoxTEMAConditions;

        private System.Windows.Forms.GroupBox groupBox2;

        private System.Windows.Forms.RadioButton m_RBTEMAOpenInBar;

        private System.Windows.Forms.RadioButton m_RBTEMARealTime;

        private System.Windows.Forms.ComboBox m_ComboBoxTEMAOHLC;

        private System.Windows.Forms.Panel m_PanelATR;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxATRNoOfBars;

        private System.Windows.Forms.Label m_LabelATRNoOfBars;

        private System.Windows.Forms.ComboBox m_ComboBoxATRMovAvg;

        private System.Windows.Forms.Label m_LabelATRMovAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxATRPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxATRMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxATRPeriod;

        private System.Windows.Forms.Label m_LabelATRPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxATRDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxATRFieldType;

        private System.Windows.Forms.Label m_LabelATRMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelATRFieldType;

        private System.Windows.Forms.Label m_LabelATRPeriod;

        private System.Windows.Forms.Label m_LabelATRDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxATRConditions;

        private System.Windows.Forms.GroupBox m_GBATRRQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBATROpenInBar;

        private System.Windows.Forms.RadioButton m_RBATRRealTime;

        /// <summary>
        /// The BarCond token appears only in the ATR group, so no other group declares this extra
        /// combo box or its label m_LabelATRBarCond.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboBoxATRBarCond;

        private System.Windows.Forms.Label m_LabelATRBarCond;

        private System.Windows.Forms.Panel m_PanelReportDEMA;

        private System.Windows.Forms.ComboBox m_comboBoxReportDEMADataFreq;

        private System.Windows.Forms.Label m_labelReportDataFreq;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportDEMAPercentZ;

        private System.Windows.Forms.Label m_labelReportDEMAPercentZ;

        private System.Windows.Forms.ComboBox m_comboBoxReportDEMAOHLC;

        private System.Windows.Forms.ComboBox m_comboBoxReportDemaY;

        private System.Windows.Forms.Label m_labelReportDemaY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportDEMAPeriodY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportDEMAPeriodX;

        private System.Windows.Forms.ComboBox comboBox4;

        private System.Windows.Forms.Label m_labelReportDemaX;

        private System.Windows.Forms.ComboBox m_comboBoxReportDemaInputY;

        private System.Windows.Forms.ComboBox m_comboBoxReportDemaInputX;

        private System.Windows.Forms.Label m_labelReportDemaPeriodY;

        private System.Windows.Forms.Label m_labelReportDemaInputY;

        private System.Windows.Forms.Label m_labelReportPeriodX;

        private System.Windows.Forms.Label m_labelReportInputX;

        private System.Windows.Forms.ComboBox m_ComboBoxReportDEMACondition;

        private System.Windows.Forms.ComboBox m_comboBoxReportDemaX;

        private System.Windows.Forms.Panel m_PanelReportTEMA;

        private System.Windows.Forms.ComboBox m_comboBoxReportTemaX;

        private System.Windows.Forms.ComboBox m_comboBoxReportTEMADataFreq;

        private System.Windows.Forms.Label m_labelReportTEMADataFreq;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportTEMAPercentZ;

        private System.Windows.Forms.Label m_labelReportTEMAPercentZ;

        private System.Windows.Forms.ComboBox m_comboBoxReportTEMAOHLC;

        private System.Windows.Forms.ComboBox m_comboBoxReportTemaY;

        private System.Windows.Forms.Label m_labelReportTemaY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportTEMAPeriodY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportTEMAPeriodX;

        private System.Windows.Forms.ComboBox comboBox6;

        private System.Windows.Forms.Label m_labelReportTEMAInputX;

        private System.Windows.Forms.ComboBox m_comboBoxReportTEMAInputY;

        private System.Windows.Forms.ComboBox m_comboBoxReportTEMAInputX;

        private System.Windows.Forms.Label m_labelReportTEMAPeriodY;

        private System.Windows.Forms.Label m_labelReportTEMAInputY;

        private System.Windows.Forms.Label m_labelReportTEMAPeriodX;

        private System.Windows.Forms.Label m_label1ReportTEMAInputX;

        private System.Windows.Forms.ComboBox m_ComboBoxReportTEMACondition;

        private System.Windows.Forms.Panel m_panelReportATR;

        private System.Windows.Forms.ComboBox m_comboBoxReportATRMovAvg;

        private System.Windows.Forms.Label m_labelReportATRMovAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportATRZPercent;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportATRMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportATRPeriod;

        private System.Windows.Forms.Label m_labelReportZPercent;

        private System.Windows.Forms.ComboBox m_comboBoxReportATRFreq;

        private System.Windows.Forms.ComboBox comboBox5;

        private System.Windows.Forms.Label m_labelReportATRMovAvgPeriod;

        private System.Windows.Forms.Label label7;

        private System.Windows.Forms.Label m_labelReprotATRPeriod;

        private System.Windows.Forms.Label m_labelReportATRFreq;

        private System.Windows.Forms.ComboBox m_comboBoxReportATRCondition;

        private System.Windows.Forms.Panel m_PanelAlligator;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxAlligatorNoOfBars;

        private System.Windows.Forms.Label m_LabelAlligatorNoOfBars;

        private System.Windows.Forms.ComboBox m_ComboBoxAlligatorOHLC;

        private System.Windows.Forms.ComboBox m_ComboBoxAlligatorY;

        private System.Windows.Forms.Label m_LabelAlligatorY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxAlligatorPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxAlligatorPeriodY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxAlligatorPeriodX;

        private System.Windows.Forms.Label m_LabelAlligatorPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxAlligatorX;

        private System.Windows.Forms.Label m_LabelAlligatorX;

        private System.Windows.Forms.ComboBox m_ComboBoxAlligatorDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxAlligatorInputY;

        private System.Windows.Forms.ComboBox m_ComboBoxAlligatorInputX;

        private System.Windows.Forms.Label m_LabelAlligatorPeriodY;

        private System.Windows.Forms.Label m_LabelAlligatorInputY;

        private System.Windows.Forms.Label m_LabelAlligatorPeriodX;

        private System.Windows.Forms.Label m_LabelAlligatorDataFreq;

        private System.Windows.Forms.Label m_LabelAlligatorInputX;

        private System.Windows.Forms.ComboBox m_ComboBoxAlligatorConditions;

        private System.Windows.Forms.GroupBox m_GBAlligatorQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBAlligatorOpenInBar;

        private System.Windows.Forms.RadioButton m_RBAlligatorRealTime;

        private System.Windows.Forms.ComboBox m_ComboBoxAlligatorTypeX;

        private System.Windows.Forms.ComboBox m_ComboBoxAlligatorTypeY;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Panel m_PanelReportAlligator;

        private System.Windows.Forms.Label m_LabelReportAlligatorTypeY;

        private System.Windows.Forms.Label m_LabelReportAlligatorTypeX;

        /// <summary>
        /// m_ComboReportAlligatorY and m_ComboReportAlligatorX are separate from
        /// m_ComboBoxReportAlligatorY and m_ComboBoxReportAlligatorX, declared a few fields later.
        /// The names differ only in Combo versus ComboBox, so code must pick the intended pair by
        /// its exact name.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboReportAlligatorY;

        private System.Windows.Forms.ComboBox m_ComboReportAlligatorX;

        private System.Windows.Forms.ComboBox m_ComboBoxReportAlligatorOHLC;

        private System.Windows.Forms.ComboBox m_ComboBoxReportAlligatorY;

        private System.Windows.Forms.Label m_LabelReportAlligatorY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportAlligatorPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportAlligatorPeriodY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportAlligatorPeriodX;

        private System.Windows.Forms.Label m_LabelReportAlligatorPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxReportAlligatorX;

        private System.Windows.Forms.Label m_LabelReportAlligatorX;

        private System.Windows.Forms.ComboBox m_ComboBoxReportAlligatorDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportAlligatorInputY;

        private System.Windows.Forms.ComboBox m_ComboBoxReportAlligatorInputX;

        private System.Windows.Forms.Label m_LabelReportAlligatorPeriodY;

        private System.Windows.Forms.Label m_LabelReportAlligatorInputY;

        private System.Windows.Forms.Label m_LabelReportAlligatorPeriodX;

        private System.Windows.Forms.Label m_LabelReportAlligatorDataFreq;

        private System.Windows.Forms.Label label18;

        private System.Windows.Forms.ComboBox m_ComboBoxReportAlligatorConditions;

        private System.Windows.Forms.Panel m_PanelAROON;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxAROONStrongZone;

        private System.Windows.Forms.Label m_LabelAROONOBOSZone;

        private System.Windows.Forms.ComboBox m_ComboBoxAROONMovAvg;

        private System.Windows.Forms.Label m_LabelAROONMovAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxAROONZPer;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxAROONMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxAROONPeriod;

        private System.Windows.Forms.Label m_LabelAROONPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxAROONDataFreq;

        private System.Windows.Forms.ComboBox comboBox3;

        private System.Windows.Forms.Label m_LabelAROONMovAvgPeriod;

        private System.Windows.Forms.Label label11;

        private System.Windows.Forms.Label m_LabelAROONPeriod;

        private System.Windows.Forms.Label m_LabelAROONDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxAROONConditions;

        private System.Windows.Forms.GroupBox groupBox3;

        private System.Windows.Forms.RadioButton m_RBAROONOpenInBar;

        private System.Windows.Forms.RadioButton m_RBAROONRealTime;

        private System.Windows.Forms.Panel m_PanelReportAROON;

        private System.Windows.Forms.Label m_LabelReportAROONValue;

        private System.Windows.Forms.ComboBox m_ComboBoxReportAROONMovAvg;

        private System.Windows.Forms.Label m_LabelReportAROONMovAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportAROONPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportAROONMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportAROONPeriod;

        private System.Windows.Forms.Label m_LabelReportAROONPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxReportAROONDataFreq;

        private System.Windows.Forms.Label m_LabelReportAROONMovAvgPeriod;

        private System.Windows.Forms.Label label15;

        private System.Windows.Forms.Label m_LabelReportAROONDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportAROONConditions;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportAROONValue;

        private System.Windows.Forms.Label m_LabelAROONNoOfBars;

        /// <summary>
        /// The AROON bar-count box is named with NBars, while its label is m_LabelAROONNoOfBars.
        /// The two share no exact token, so a search on either spelling finds only one of them.
        /// </summary>
        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxAROONNBars;

        private System.Windows.Forms.Panel m_panelReportIchimoku;

        private System.Windows.Forms.Label m_LabelReportIchimokuPeriodX2;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportIchimokuPeriodX2;

        private System.Windows.Forms.Label m_LabelReportIchimokuPeriodY1;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportIchimokuPeriodY1;

        private System.Windows.Forms.ComboBox m_ComboBoxReportIchimokuY;

        private System.Windows.Forms.Label m_LabelReportIchimokuY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportIchimokuZPercent;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportIchimokuPeriodY;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportIchimokuPeriodX;

        private System.Windows.Forms.Label m_LabelReportIchimokuZPercent;

        private System.Windows.Forms.ComboBox m_ComboBoxReportIchimokuX;

        private System.Windows.Forms.ComboBox m_ComboBoxReportIchimokuOHLC;

        private System.Windows.Forms.Label m_LabelReportIchmokuX;

        private System.Windows.Forms.ComboBox m_ComboBoxReportIchimokuDataFreq;

        /// <summary>
        /// Field order has no effect here because none of these fields has an initializer. So
        /// although this field sits among the report Ichimoku fields, only its name links it to the
        /// report CCI group.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboBoxReportCCIFieldType;

        private System.Windows.Forms.ComboBox m_ComboBoxReportIchimokuInputX;

        private System.Windows.Forms.Label m_LabelReportIchimokuPeriodY;

        private System.Windows.Forms.Label label17;

        private System.Windows.Forms.Label m_LabelReportIchimokuPeriodX;

        private System.Windows.Forms.Label m_LabelReportIchimokuDataFreq;

        private System.Windows.Forms.Label m_LabelReportIchimokuInputX;

        private System.Windows.Forms.ComboBox m_ComboBoxReportIchimokuConditions;

        private System.Windows.Forms.Panel m_PanelReportCCI;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportCCIOBZone;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportCCIOverSoldZone;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportCCIValue;

        private System.Windows.Forms.Label m_LabelReportCCIOBOSZone;

        private System.Windows.Forms.ComboBox m_ComboBoxReportCCIMovingAvg;

        private System.Windows.Forms.Label m_LabelReportCCIMovAvg;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportCCIZIndex;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportCCIMovingAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportCCIPeriod;

        private System.Windows.Forms.Label m_LabelReportCCIPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxReportCCIDataFreq;

        private System.Windows.Forms.ComboBox comboBox7;

        private System.Windows.Forms.Label m_LabelReportCCIMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelReportCCIPeriod;

        private System.Windows.Forms.Label m_LabelReportCCIDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportCCICondition;

        private System.Windows.Forms.Panel m_PanelDonchian;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxDonNoOfBars;

        private System.Windows.Forms.Label m_LabelDonNoOfBars;

        private System.Windows.Forms.ComboBox m_ComboBoxDonOHLCInput;

        private System.Windows.Forms.Label label5;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxDonPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxDonPeriod;

        private System.Windows.Forms.Label label12;

        private System.Windows.Forms.ComboBox m_ComboBoxDonchianDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxDonInput;

        private System.Windows.Forms.Label label13;

        private System.Windows.Forms.Label label14;

        private System.Windows.Forms.Label label16;

        private System.Windows.Forms.ComboBox m_ComboBoxDonchianConditions;

        private System.Windows.Forms.GroupBox groupBox4;

        private System.Windows.Forms.RadioButton m_RBDonChianOpenInBar;

        private System.Windows.Forms.RadioButton m_RBDonChianRealTime;

        private System.Windows.Forms.Panel m_PanelReportROC;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportROCValue;

        private System.Windows.Forms.Label m_LabelReportROCValue;

        private System.Windows.Forms.ComboBox m_ComboBoxReportROCInput;

        private System.Windows.Forms.Label label19;

        private System.Windows.Forms.ComboBox m_ComboBoxReportROCMovAvg;

        private System.Windows.Forms.Label m_LabelReportROCMovAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportROCZIndex;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportROCMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportROCPeriod;

        private System.Windows.Forms.Label m_LabelReportROCPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxReportROCDataFreq;

        private System.Windows.Forms.Label m_LabelReportROCMovAvgPeriod;

        private System.Windows.Forms.Label label23;

        private System.Windows.Forms.Label label24;

        private System.Windows.Forms.ComboBox m_ComboBoxReportROCConditions;

        private System.Windows.Forms.Panel m_PanelReportWPC;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportWPCOBZone;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportWPCOverSoldZone;

        /// <summary>
        /// Despite the cLorvaDex start of its name, this field's declared type is
        /// CTickerPlantTextBoxStrikePrice. Code that uses it has to go by the type, not the name.
        /// </summary>
        private global::FennoRel.CTickerPlantTextBoxStrikePrice cLorvaDexTextBoxStrikePrice3;

        private System.Windows.Forms.Label m_LabelReportWPCOBOSZone;

        private System.Windows.Forms.ComboBox m_ComboBoxReportWPCMovAvg;

        private System.Windows.Forms.Label m_LabelReportWPCMovAvg;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportWPCZIndex;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportWPCMovingAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportWPCPeriod;

        private System.Windows.Forms.Label m_LabelReportWPCZIndex;

        private System.Windows.Forms.ComboBox m_ComboBoxReportWPCDataFreq;

        private System.Windows.Forms.ComboBox comboBox8;

        private System.Windows.Forms.Label m_LabelReportWPCMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelReportWPCPeriod;

        private System.Windows.Forms.Label m_LabelReportWPCDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportWPCConditions;

        private System.Windows.Forms.ComboBox m_ComboBoxReportWPCFieldType;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportWPCValue;

        private System.Windows.Forms.Panel m_PanelReportBollinger;

        private System.Windows.Forms.ComboBox m_ComboBoxReportBollingerOHLC;

        private System.Windows.Forms.Label m_LabelReportBolOHLCInput;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportBollingerStdDev;

        private System.Windows.Forms.Label m_LabelReportBolStdDev;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportBollingerPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportBollingerPeriod;

        private System.Windows.Forms.Label m_LabelReportBolPercentageZ;

        private System.Windows.Forms.ComboBox m_ComboBoxReportBollingerDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportBollingerInput;

        private System.Windows.Forms.Label m_LabelReportBolPeriod;

        private System.Windows.Forms.Label label25;

        private System.Windows.Forms.Label m_LabelReportBolInput;

        private System.Windows.Forms.ComboBox m_ComboBoxReportBollingerConditions;

        private System.Windows.Forms.Panel m_PanelCMO;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCMOValue;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCMONoOfBars;

        private System.Windows.Forms.Label m_LabelCMONBars;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCMOOBZone;

        /// <summary>
        /// The CMO zone pair mixes types: m_TextBoxCMOOBZone is CLorvaDexTextBoxNumeric and
        /// m_TextBoxCMOOSZone is CTickerPlantTextBoxStrikePrice. By contrast, both RSI zone boxes
        /// are CLorvaDexTextBoxNumeric and both CCI zone boxes are CTickerPlantTextBoxStrikePrice.
        /// Shared zone-reading code has to handle each field by its own declared type.
        /// </summary>
        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxCMOOSZone;

        private System.Windows.Forms.Label m_LabelCMOOBZone;

        private System.Windows.Forms.ComboBox m_ComboBoxCMOMovAvg;

        private System.Windows.Forms.Label m_LabelCMOMovingAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCMOPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCMOMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCMOPeriod;

        private System.Windows.Forms.Label m_LabelCMOZIndex;

        private System.Windows.Forms.ComboBox m_ComboBoxCMODataFreq;

        private System.Windows.Forms.Label m_LabelCMOMovAvgPeriod;

        private System.Windows.Forms.Label label26;

        private System.Windows.Forms.Label m_LabelCMOPeriod;

        private System.Windows.Forms.Label m_LabelCMODataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxCMOConditions;

        private System.Windows.Forms.GroupBox m_GBCMOQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBCMOOpenInBar;

        private System.Windows.Forms.RadioButton m_RBCMORealTime;

        private System.Windows.Forms.Panel m_PanelCMF;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCMFNBars;

        private System.Windows.Forms.Label m_LabelCMFNBars;

        private System.Windows.Forms.ComboBox m_ComboBoxCMFMovAvg;

        private System.Windows.Forms.Label m_LabelCMFMovAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCMFZPercent;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCMFMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelCMFPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxCMFDataFreq;

        private System.Windows.Forms.ComboBox comboBox9;

        private System.Windows.Forms.Label m_LabelCMFMovAvgPeriod;

        private System.Windows.Forms.Label label27;

        private System.Windows.Forms.Label m_LabelCMFDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxCMFConditions;

        private System.Windows.Forms.GroupBox m_GBCMFQueryIndicator;

        private System.Windows.Forms.RadioButton m_RadioButtonCMFOpenBar;

        private System.Windows.Forms.RadioButton m_RadioButtonCMFRealTime;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCMFPeriod;

        private System.Windows.Forms.Label m_LabelCMFPeriod;

        private System.Windows.Forms.Panel m_PanelReportCMF;

        private System.Windows.Forms.ComboBox m_ComboBoxReportCMFMovAvg;

        private System.Windows.Forms.Label m_LabelReportCMFMovAvg;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxReportCMFPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportCMFMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxReportCMFPeriod;

        private System.Windows.Forms.Label m_LabelReportCMFPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxReportCMFDataFreq;

        private System.Windows.Forms.ComboBox comboBox10;

        private System.Windows.Forms.Label m_LabelReportCMFMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelReportCMFPeriod;

        private System.Windows.Forms.Label m_LabelReportCMFDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxReportCMFConditions;

        private System.Windows.Forms.Panel m_PanelHV;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxHVAnnualizationFactor;

        private System.Windows.Forms.Label m_LabelHVAnnualizationFactor;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxHVPeriod;

        private System.Windows.Forms.Label m_LabelHVPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxHVNBar;

        private System.Windows.Forms.Label m_LabelHVNBars;

        private System.Windows.Forms.ComboBox m_ComboBoxHVMovAvg;

        private System.Windows.Forms.Label m_LabelHVMovAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxHVPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxHVMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelPercentZ;

        private System.Windows.Forms.ComboBox m_ComboBoxHVDataFreq;

        private System.Windows.Forms.ComboBox comboBox11;

        private System.Windows.Forms.Label m_LabelHVMovAvgPeriod;

        private System.Windows.Forms.Label label28;

        private System.Windows.Forms.Label m_LabelHVDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxHVConditions;

        private System.Windows.Forms.GroupBox m_GroupBoxHV;

        private System.Windows.Forms.RadioButton m_RadioButtonHVOpenBar;

        private System.Windows.Forms.RadioButton m_RadioButtonHVRealTime;

        /// <summary>
        /// The ApplyOn combo boxes place the token in varying positions: m_ComboBoxApplyOn,
        /// m_ComboBoxIchimokuApplyOn, m_ComboBoxApplyOnSuperTrend and m_ComboBoxMACDTrackerApplyOn.
        /// Each is its own control with its own items, so filling one does not fill the others.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboBoxApplyOn;

        private System.Windows.Forms.Label m_LabelApplyOn;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.ComboBox m_ComboBoxIchimokuApplyOn;

        private System.Windows.Forms.Label m_LabelApplyOnSuperTrend;

        private System.Windows.Forms.ComboBox m_ComboBoxApplyOnSuperTrend;

        private System.Windows.Forms.Label m_LabelPriceInput2;

        private System.Windows.Forms.ComboBox m_ComboboxPriceInput2;

        private System.Windows.Forms.Label m_LabelPriceInput1;

        private System.Windows.Forms.Label m_LabelPeriod1;

        private System.Windows.Forms.Label m_LabelPeriod2;

        /// <summary>
        /// Names in this run break the usual order. m_Period2Textbox puts the type last, and
        /// m_ComboboxPriceInput2 writes Combobox with a lower-case b, so searches keyed on
        /// m_TextBox or m_ComboBox miss them.
        /// </summary>
        private global::FennoRel.CLorvaDexTextBoxNumeric m_Period2Textbox;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxN2Value;

        /// <summary>
        /// This is one of two CheckBox fields, with m_CheckBoxRelation. Its state is the bool
        /// Checked rather than text, so unlike the Bollinger text boxes it has no empty or
        /// unparsable case.
        /// </summary>
        private System.Windows.Forms.CheckBox m_CheckBoxBollingerExactDate;

        private System.Windows.Forms.Label m_LabelApplyOnMovAvgTracker;

        private System.Windows.Forms.ComboBox m_ComboBoxMovAvgTrackerApplyOn;

        private System.Windows.Forms.ComboBox m_ComboBoxPriceTrackerApplyOn;

        private System.Windows.Forms.Label m_LabelApplyOnPriceTracker;

        private System.Windows.Forms.Label m_LabelApplyOnMACD;

        private System.Windows.Forms.ComboBox m_ComboBoxMACDTrackerApplyOn;

        /// <summary>
        /// Like every control field here, this text box may be read or changed only on the thread
        /// that created its handle. Other threads have to marshal through Invoke or BeginInvoke
        /// after checking InvokeRequired. Otherwise WinForms throws InvalidOperationException when
        /// cross-thread checks are enabled.
        /// </summary>
        private System.Windows.Forms.TextBox m_TextBoxMessage;

        /// <summary>
        /// This is a plain TextBox, not a FennoRel type. By default it accepts any characters up to
        /// a MaxLength of 32767, so unless that property or its handlers are changed, it enforces
        /// no format on what is typed.
        /// </summary>
        private System.Windows.Forms.TextBox m_TextBoxStrategy;

        private System.Windows.Forms.TextBox m_TextBoxExpression;

        private System.Windows.Forms.Button m_ButtonExpClear;

        private System.Windows.Forms.Button m_ButtonConditionDelete;

        private System.Windows.Forms.Button m_ButtonExpressionDelete;

        private System.Windows.Forms.Button m_ButtonStrategyDelete;

        private System.Windows.Forms.Panel m_PanelBollinger;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxBolStdDev;

        private System.Windows.Forms.Label m_LabelBolStdDev;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxBolPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxBolPeriod;

        private System.Windows.Forms.Label m_LabelBolPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxBolDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxBolInput;

        private System.Windows.Forms.Label m_LabelBolPeriod;

        private System.Windows.Forms.Label m_LabelBolDataFreq;

        private System.Windows.Forms.Label m_LabelBolInput;

        private System.Windows.Forms.ComboBox m_ComboBoxBollingerConditions;

        private System.Windows.Forms.ComboBox m_ComboBoxMovAvgY;

        private System.Windows.Forms.Label m_LabelMovAvgY;

        private System.Windows.Forms.ComboBox m_ComboBoxMovAvgOHLC;

        private System.Windows.Forms.Panel m_PanelMACD;

        private System.Windows.Forms.ComboBox m_ComboBoxMACDConditions;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxMACDLongPeriod;

        private System.Windows.Forms.Label m_LabelMACDLongTerm;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxMACDPercentageZ;

        private System.Windows.Forms.Label m_LabelMACDPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxMACDDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxMACDFieldType;

        private System.Windows.Forms.Label m_LabelMACDDataFreq;

        private System.Windows.Forms.Label m_LabelMACDFieldType;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxMACDShortPeriod;

        private System.Windows.Forms.Label m_LabelMACDShortTerm;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxMACDSignal;

        private System.Windows.Forms.Label m_LabelMACDSignal;

        private System.Windows.Forms.Panel m_PanelParabolicSAR;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxParaSARMaxAcc;

        private System.Windows.Forms.Label m_LabelParaSARMaxAcc;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxParaSARAccStep;

        private System.Windows.Forms.Label m_LabelParaSARAccStep;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxParaSARMinAcc;

        private System.Windows.Forms.Label m_LabelParaSARMinAcc;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxParaSARPercentageZ;

        private System.Windows.Forms.Label m_LabelParaSARPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxParaSARDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxParaSARFieldType;

        private System.Windows.Forms.Label m_LabelParaSARDataFreq;

        private System.Windows.Forms.Label m_LabelParaSARFieldType;

        private System.Windows.Forms.ComboBox m_ComboBoxParaSARConditions;

        private System.Windows.Forms.Panel m_PanelSuperTrend;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxSuperTrendMultiplier;

        private System.Windows.Forms.Label m_LabelSuperTrendMultiplier;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxSuperTrendPeriod;

        private System.Windows.Forms.Label m_LabelSuperTrendPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxSuperTrendPercentageZ;

        private System.Windows.Forms.Label m_LabelSuperTrendPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxSuperTrendDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxSuperTrendFieldType;

        private System.Windows.Forms.Label m_LabelSuperTrendDataFreq;

        private System.Windows.Forms.Label m_LabelSuperTrendFieldType;

        private System.Windows.Forms.ComboBox m_ComboBoxSuperTrendConditions;

        private System.Windows.Forms.Panel m_PanelRSI;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxRSIPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxRSIPeriod;

        private System.Windows.Forms.Label m_LabelRSIPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxRSIDataFreq;

        private System.Windows.Forms.Label m_LabelRSIPeriod;

        private System.Windows.Forms.Label m_LabelRSIDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxRSIConditions;

        private System.Windows.Forms.ComboBox m_ComboBoxRSIMovAvg;

        private System.Windows.Forms.Label m_LabelRSIMovAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxRSIMovAvgPeriod;

        private System.Windows.Forms.ComboBox m_ComboBoxRSIFieldType;

        /// <summary>
        /// This CMO field sits among the RSI fields, but declaration order carries no meaning for
        /// fields without initializers. It belongs with the CMO group only by its name.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboBoxCMOFieldType;

        private System.Windows.Forms.Label m_LabelRSIMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelRSIFieldType;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxRSIOverBoughtZone;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxRSIOverSoldZone;

        private System.Windows.Forms.Label m_LabelRSIOBOSZone;

        private System.Windows.Forms.Panel m_PanelROC;

        private System.Windows.Forms.ComboBox m_ComboBoxROCMovAvg;

        private System.Windows.Forms.Label m_LabelROCMovAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxROCPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxROCMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxROCPeriod;

        private System.Windows.Forms.Label m_LabelROCPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxROCDataFreq;

        private System.Windows.Forms.Label m_LabelROCMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelROCPeriod;

        private System.Windows.Forms.Label m_LabelROCDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxROCConditions;

        private System.Windows.Forms.ComboBox m_ComboBoxROCFieldType;

        private System.Windows.Forms.Label m_LabelROCFieldType;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxROCValue;

        private System.Windows.Forms.Label m_LabelROCValue;

        /// <summary>
        /// One ToolTip can hold text for many controls through SetToolTip, keyed by control, and
        /// setting text for the same control again replaces the earlier text. It is a Component
        /// rather than a Control, so it is in no Controls collection. Disposing the form's controls
        /// therefore does not dispose it unless it was created with a container or is disposed
        /// separately.
        /// </summary>
        private System.Windows.Forms.ToolTip m_objToolTip;

        private System.Windows.Forms.Panel m_PanelStochastic;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxStochasticOverSoldZone;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxStochasticOverBoughtZone;

        private System.Windows.Forms.Label m_LabelStochasticOBOSZone;

        private System.Windows.Forms.ComboBox m_ComboBoxStochasticMovAvg;

        private System.Windows.Forms.Label m_LabelStochasticMovAvg;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxStochasticPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxStochasticMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxStochasticPeriod;

        private System.Windows.Forms.Label m_LabelStochasticPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxStochasticDataFreq;

        private System.Windows.Forms.Label m_LabelStochasticMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelStochasticPeriod;

        private System.Windows.Forms.Label m_LabelStochasticDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxStochasticConditions;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxStochasticSmoothPeriod;

        private System.Windows.Forms.Label m_LabelStochasticSmoothPeriod;

        private System.Windows.Forms.Panel m_PanelCCI;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxCCIOverSoldZone;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxCCIOverBoughtZone;

        private System.Windows.Forms.Label m_LabelCCIOBOSZone;

        private System.Windows.Forms.ComboBox m_ComboBoxCCIMovAvg;

        private System.Windows.Forms.Label m_LabelCCIMovAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCCIPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCCIMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxCCIPeriod;

        private System.Windows.Forms.Label m_LabelCCIPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxCCIDataFreq;

        private System.Windows.Forms.Label m_LabelCCIMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelCCIPeriod;

        private System.Windows.Forms.Label m_LabelCCIDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxCCIConditions;

        private System.Windows.Forms.Panel m_PanelTRIX;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxTRIXValue;

        private System.Windows.Forms.Label m_LabelTRIXValue;

        private System.Windows.Forms.ComboBox m_ComboBoxTRIXFieldType;

        private System.Windows.Forms.Label m_LabelTRIXFieldType;

        private System.Windows.Forms.ComboBox m_ComboBoxTRIXMovAvg;

        private System.Windows.Forms.Label m_LabelTRIXMovAvg;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxTRIXPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxTRIXMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxTRIXPeriod;

        private System.Windows.Forms.Label m_LabelTRIXPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxTRIXDataFreq;

        private System.Windows.Forms.Label m_LabelTRIXMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelTRIXPeriod;

        private System.Windows.Forms.Label m_LabelTRIXDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxTRIXConditions;

        /// <summary>
        /// Radio buttons exclude one another per parent. If this group box holds
        /// m_RBMovAvgOpenInBar and m_RBMovAvgRealTime, they affect no other pair. If two pairs
        /// shared one parent instead, checking m_RBMovAvgRealTime would also clear
        /// m_RBBollOpenInBar and m_RBBollRealTime.
        /// </summary>
        private System.Windows.Forms.GroupBox m_GBMovAvgQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBMovAvgOpenInBar;

        private System.Windows.Forms.RadioButton m_RBMovAvgRealTime;

        private System.Windows.Forms.GroupBox m_GBBollQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBBollOpenInBar;

        private System.Windows.Forms.RadioButton m_RBBollRealTime;

        private System.Windows.Forms.GroupBox m_GBMACDQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBMACDOpenInBar;

        private System.Windows.Forms.RadioButton m_RBMACDRealTime;

        private System.Windows.Forms.GroupBox m_GBVolumeQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBVolumeOpenInBar;

        private System.Windows.Forms.RadioButton m_RBVolumeRealTime;

        private System.Windows.Forms.GroupBox m_GBRSIQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBRSIOpenInBar;

        private System.Windows.Forms.RadioButton m_RBRSIRealTime;

        private System.Windows.Forms.GroupBox m_GBROCQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBROCOpenInBar;

        private System.Windows.Forms.RadioButton m_RBROCRealTime;

        private System.Windows.Forms.GroupBox m_GBSuperTrendQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBSuperTrendOpenInBar;

        private System.Windows.Forms.RadioButton m_RBSuperTrendRealTime;

        private System.Windows.Forms.GroupBox m_GBParaSARQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBParaSAROpenInBar;

        private System.Windows.Forms.RadioButton m_RBParaSARRealTime;

        private System.Windows.Forms.GroupBox m_GBCCIQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBCCIOpenInBar;

        private System.Windows.Forms.RadioButton m_RBCCIRealTime;

        private System.Windows.Forms.GroupBox m_GBTRIXQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBTRIXOpenInBar;

        private System.Windows.Forms.RadioButton m_RBTRIXRealTime;

        private System.Windows.Forms.GroupBox m_GBStochasticQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBStochasticOpenInBar;

        private System.Windows.Forms.RadioButton m_RBStochasticRealTime;

        private System.Windows.Forms.Panel m_PanelKeltner;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxKeltnerFactor;

        private System.Windows.Forms.Label m_LabelKeltnerFactor;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxKeltnerPeriod;

        private System.Windows.Forms.Label m_LabelKeltnerPeriod;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxKeltnerPercentageZ;

        private System.Windows.Forms.Label m_LabelKeltnerPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxKeltnerDataFreq;

        private System.Windows.Forms.Label m_LabelKeltnerDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxKeltnerConditions;

        private System.Windows.Forms.GroupBox m_GBKeltnerQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBKeltnerOpenInBar;

        private System.Windows.Forms.RadioButton m_RBKeltnerRealTime;

        private System.Windows.Forms.Panel m_PanelPriceQuery;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxPriceQueryPeriod;

        private System.Windows.Forms.Label m_LabelPriceQueryPeriod;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxPriceQueryPercentageZ;

        private System.Windows.Forms.Label m_LabelPriceQueryPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxPriceQueryDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxPriceQueryFieldType;

        private System.Windows.Forms.Label m_LabelPriceQueryDataFreq;

        private System.Windows.Forms.Label m_LabelPriceQueryFieldType;

        private System.Windows.Forms.ComboBox m_ComboBoxPriceQueryConditions;

        private System.Windows.Forms.GroupBox m_GBPriceQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBPriceQueryOpenInBar;

        private System.Windows.Forms.RadioButton m_RBPriceQueryRealTime;

        private System.Windows.Forms.Panel m_PanelOI;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxOIPercentZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxOIPeriodX;

        private System.Windows.Forms.Label m_LabelOIPercent;

        private System.Windows.Forms.Label m_LabelOIPeriodX;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxOIPeriodY;

        private System.Windows.Forms.Label m_LabelOIPeriodY;

        private System.Windows.Forms.ComboBox m_ComboBoxOIConditions;

        private System.Windows.Forms.ComboBox m_ComboBoxOIMovAvgX;

        private System.Windows.Forms.ComboBox m_ComboBoxOIMovAvgY;

        private System.Windows.Forms.Label m_LabelOIMovAvgY;

        private System.Windows.Forms.Label m_LabelOIMovAvgX;

        private System.Windows.Forms.ComboBox m_ComboBoxOIDataFreq;

        private System.Windows.Forms.Label m_LabelOIDataFreq;

        private System.Windows.Forms.GroupBox m_GBOIQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBOIOpenInBar;

        private System.Windows.Forms.RadioButton m_RBOIRealTime;

        /// <summary>
        /// The Volume fields are declared in two runs: some follow m_PanelVolume, and these follow
        /// the OI group. Order has no effect, so the group consists of whichever fields carry the
        /// Volume token.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ComboBoxVolumeDataFreq;

        private System.Windows.Forms.Label m_LabelVolumeDataFreq;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxVolumePeriodY;

        private System.Windows.Forms.Label m_LabelVolumePeriodY;

        private System.Windows.Forms.ComboBox m_ComboBoxVolumeMovAvgX;

        private System.Windows.Forms.ComboBox m_ComboBoxVolumeMovAvgY;

        private System.Windows.Forms.Label m_LabelVolumeMovAvgY;

        private System.Windows.Forms.Label m_LabelVolumeMovAvgX;

        private System.Windows.Forms.Panel m_PanelADX;

        private System.Windows.Forms.ComboBox m_ComboBoxADXMovAvg;

        private System.Windows.Forms.Label m_LabelADXMovAvg;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxADXPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxADXMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxADXPeriod;

        private System.Windows.Forms.Label m_LabelADXPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxADXDataFreq;

        private System.Windows.Forms.Label m_LabelADXMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelADXPeriod;

        private System.Windows.Forms.Label m_LabelADXDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxADXConditions;

        private System.Windows.Forms.GroupBox m_GBADXQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBADXOpenInBar;

        private System.Windows.Forms.RadioButton m_RBADXRealTime;

        private System.Windows.Forms.Panel m_PanelWilliams;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxWilliamsOverSoldZone;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxWilliamsOverBoughtZone;

        private System.Windows.Forms.Label m_LabelWilliamsOBOSZone;

        private System.Windows.Forms.ComboBox m_ComboBoxWilliamsMovAvg;

        private System.Windows.Forms.Label m_LabelWilliamsMovAvg;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxWilliamsPercentageZ;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxWilliamsMovAvgPeriod;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxWilliamsPeriod;

        private System.Windows.Forms.Label m_LabelWilliamsPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxWilliamsDataFreq;

        private System.Windows.Forms.Label m_LabelWilliamsMovAvgPeriod;

        private System.Windows.Forms.Label m_LabelWilliamsPeriod;

        private System.Windows.Forms.Label m_LabelWilliamsDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxWilliamsConditions;

        private System.Windows.Forms.GroupBox m_GBWilliamsQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBWilliamsOpenInBar;

        private System.Windows.Forms.RadioButton m_RBWilliamsRealTime;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxADXValue;

        private System.Windows.Forms.Label m_LabelADXValue;

        private System.Windows.Forms.Panel m_PanelPivotPoint;

        private System.Windows.Forms.ComboBox m_ComboBoxPivotPointFieldType;

        private System.Windows.Forms.Label m_LabelPivotPointFieldType;

        private System.Windows.Forms.ComboBox m_ComboBoxPivotPointFormulaType;

        private System.Windows.Forms.Label m_LabelPivotPointFormulaType;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxPivotPointPercentageZ;

        private System.Windows.Forms.Label m_LabelPivotPointPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxPivotPointDataFreq;

        private System.Windows.Forms.Label m_LabelPivotPointDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxPivotPointConditions;

        private System.Windows.Forms.GroupBox m_GBPivotPointQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBPivotPointOpenInBar;

        private System.Windows.Forms.RadioButton m_RBPivotPointRealTime;

        private System.Windows.Forms.Panel m_PanelSwing;

        private System.Windows.Forms.ComboBox m_ComboBoxSwingFieldType;

        private System.Windows.Forms.Label m_LabelSwingFieldType;

        private System.Windows.Forms.Label m_LabelSwingPercent;

        /// <summary>
        /// m_TextBoxSwingPercentageZ and m_TextBoxSwingPercent are two separate
        /// CTickerPlantTextBoxStrikePrice fields, and m_LabelSwingPercentage and
        /// m_LabelSwingPercent are likewise separate labels. The near-identical names must be
        /// matched exactly.
        /// </summary>
        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxSwingPercentageZ;

        private System.Windows.Forms.Label m_LabelSwingPercentage;

        private System.Windows.Forms.ComboBox m_ComboBoxSwingDataFreq;

        private System.Windows.Forms.Label m_LabelSwingDataFreq;

        private System.Windows.Forms.ComboBox m_ComboBoxSwingConditions;

        private System.Windows.Forms.GroupBox m_GBSwingQueryIndicator;

        private System.Windows.Forms.RadioButton m_RBSwingOpenInBar;

        private System.Windows.Forms.RadioButton m_RBSwingRealTime;

        private System.Windows.Forms.Panel m_PanelPowerTrade;

        private System.Windows.Forms.ComboBox m_ComboBoxPowerTradeCondition;

        private System.Windows.Forms.GroupBox groupBox5;

        private System.Windows.Forms.RadioButton m_RadioButtonOpenInBarPowerTrade;

        private System.Windows.Forms.RadioButton m_RadioButtonRealTimePowerTrade;

        private System.Windows.Forms.ComboBox m_ComboBoxDataFreqPowerTrade;

        private System.Windows.Forms.Label m_labelDataFreqPowerTrade;

        private System.Windows.Forms.Label label6;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxNBarPowerTrade;

        private System.Windows.Forms.Label label22;

        private global::FennoRel.CLorvaDexTextBoxNumeric m_TextBoxZPercentPowerTrade;

        private global::FennoRel.CTickerPlantTextBoxStrikePrice m_TextBoxSwingPercent;

        private System.Windows.Forms.Label m_LabelOffset2;
        /// <summary>
        /// These two FennoRel fields are declared without global::, so the FennoRel name is
        /// resolved by normal lookup from TickerPlant_QueryModule outward. The exact names differ
        /// in pattern, cLorvaDexTextBoxOffset1Value1 against cLorvaDexTextBoxOffsetValue2, so code
        /// must use each spelling as it stands.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxNumeric cLorvaDexTextBoxOffsetValue2;
        private FennoRel.CLorvaDexTextBoxNumeric cLorvaDexTextBoxOffset1Value1;
        private System.Windows.Forms.Label m_LabelOffset1;

        /// <summary>
        /// Color is a struct, so this field starts as Color.Empty, whose IsEmpty is true, and each
        /// assignment copies the value. Color equality with == also compares whether a color is
        /// named. For example, Color.Red == Color.FromArgb(255, 0, 0) is false, so comparing
        /// components needs ToArgb() on both sides.
        /// </summary>
        private System.Drawing.Color m_ColorButtonColor;
    }
}
