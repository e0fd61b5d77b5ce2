/*
 * Runs a dialog where the user defines alerts on market fields for one instrument, and keeps a
 * working copy of that instrument's alerts in a hashtable keyed by a reference key built from
 * instrument key, entity, operator and value. The form owns no storage: on Load it raises events
 * to get the symbol text and the existing alerts, on Add and Modify it raises the add event and
 * reads back a status code, on Delete or Modify it raises the remove event, and on closing it
 * raises the write event. The entity list is chosen from the segment, market and instrument
 * numbers in the key, and the chosen entity then decides which of the value box, operator box and
 * time-period box take input. Selecting a row loads that alert into the editors and remembers its
 * reference key for Modify and Delete. ClearValues returns every editor to its blank state, or to
 * a chart-seeded state when the static chart-click flag is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// This class defines the behaviour and methods of the CFrmCreateAlerts form.
    /// </summary>
    public partial class CFrmCreateAlerts : Form,IGeneralUIWindow
    {
        /// <summary>Message to display 'Select an Entity'.</summary>
        private static string ALERT_MESSAGE_SELECT_ENTITY = "Please Select an Entity";
        /// <summary>Message to display 'Select an Operator'.</summary>
        private static string ALERT_MESSAGE_SELECT_OPERATOR = "Please Select an Operator";
        /// <summary>Message to display 'Enter a Value'.</summary>
        private static string ALERT_MESSAGE_ENTER_VALUE = "Please Enter a value";
        /// <summary>Message to display 'Max Limit Exceeded'.</summary>
        private static string ALERT_MESSAGE_MAX_LIMIT_EXCEED = "Max Limit Exceed for this record.";
        /// <summary>Message to display 'Max Value Must Not Exceed'.</summary>
        private static string ALERT_MESSAGE_MAX_VALUE_LIMIT = "Value cannot be greater than 21,474,83647.";

        /// <summary>Variable to hold the instrumnet key.</summary>
        private string m_strKey;
        /// <summary>Variable to hold the symbol information.</summary>
        private string m_strSymbolInfo;
        /// <summary>Variable to hold the current instrument active status.</summary>
        private bool m_bActive;
        /// <summary>Variable to hold the alert data along with instrument key.</summary>
        private System.Collections.Hashtable m_objHashAlertData;
        /// <summary>Variable to hold the reference key for currently selected alert data.</summary>
        private string m_strPrevKey;
        /// <summary>Variable to hold the Alert window title.</summary>
        private string m_strFormTitle;
        /// <summary>Variable to hold the Segment Id.</summary>
        private int m_nSegmentId;
        /// <summary>Variable to hold whether the window was opened from a chart click.</summary>
        public static bool m_bIsChartClick;
        /// <summary>Variable to hold the Price Value.</summary>
        public static string m_strPriceValue;
        /// <summary>
        /// delegate for m_objGetSymbolInfo function.
        /// </summary>
        public delegate void m_objGetSymbolInfo(string f_strKey,ref string f_strSymbolInfo);
        /// <summary>Event to get the symbol information.</summary>
        public event m_objGetSymbolInfo m_eventGetSymbolInfo;
        /// <summary>
        /// delegate for m_objAddAlertData function.
        /// </summary>
        public delegate void m_objAddAlertData(CAlertData f_AlertData, ref int f_nExists);
        /// <summary>Event to add alert data.</summary>
        public event m_objAddAlertData m_eventAddAlertData;
        /// <summary>
        /// delegate for m_objRemoveAlertData function.
        /// </summary>
        public delegate void m_objRemoveAlertData(string f_strKey);
        /// <summary>Event to remove alert data.</summary>
        public event m_objRemoveAlertData m_eventRemoveAlertData;
        /// <summary>
        /// delegate for m_objProcessAlertsForm function.
        /// </summary>
        public delegate void m_objProcessAlertsForm(CAlertData f_objAlertData);
        /// <summary>Event to process the alert data.</summary>
        public event m_objProcessAlertsForm m_eventProcessAlertsForm;
        /// <summary>
        /// delegate for m_objWriteAlertData function.
        /// </summary>
        public delegate void m_objWriteAlertData();
        /// <summary>Event to write alert data.</summary>
        public event m_objWriteAlertData m_eventWriteAlertData;
        /// <summary>
        /// delegate for m_objGetAlertData function.
        /// </summary>
        public delegate void m_objGetAlertData(string f_strKey,ref System.Collections.Hashtable f_objHashAlertData);
        /// <summary>Event to get alert data.</summary>
        public event m_objGetAlertData m_eventGetAlertData;
        /// <summary>
        /// Reference key of the row to select once the form has loaded; the empty string means
        /// none, and only the three-argument constructor sets anything else.
        /// </summary>
        private String m_strSelectedKey = "";

        /// <summary>
        /// Stores the instrument key and active flag before InitializeComponent builds the
        /// controls, then configures controls that exist only afterwards. The key is not parsed
        /// here; FillEntities splits it during Load, so a malformed key fails only when the form is
        /// shown.
        /// </summary>
        public CFrmCreateAlerts(string f_strKey, bool f_bActive)
        {
            // Starts empty so it can be passed by ref to the symbol-info handler on Load, and the
            // symbol box still gets a string when no handler fills it.
            m_strSymbolInfo = "";
            m_strKey = f_strKey;
            m_bActive = f_bActive;
            // The table starts empty and stays so if no get-alert-data handler is attached; the
            // handler receives it by ref and may fill it or replace it with another table.
            m_objHashAlertData = new System.Collections.Hashtable();
            // Every statement after this touches controls, so it must follow InitializeComponent.
            InitializeComponent();

            // An empty ContextMenu replaces the text box's own right-click menu, so right-clicking
            // the value or message box offers no items; typed input still passes through the
            // KeyPress handlers.
            m_TxtBoxValue.ContextMenu = new ContextMenu();
            m_TxtBoxMessage.ContextMenu = new ContextMenu();
            // Columns go in before any row is added, since LoadListView in Load fills three cells
            // per row.
            InitializeListViewControlColumns();
            // Filled now so that index 0 exists when ClearValues later sets the predefined list's
            // SelectedIndex to 0.
            LoadPredefinedMessages();
            // The title is the Text that InitializeComponent assigned and serves as the caption of
            // every warning box this form shows.
            m_strFormTitle = this.Text;
        }

        /// <summary>
        /// Same setup as the two-argument constructor, plus a reference key naming the alert row
        /// that Load should select.
        /// </summary>
        public CFrmCreateAlerts(string f_strKey,string f_strSelectedKey,bool f_bActive)
        {
            m_strSymbolInfo = "";
            m_strKey = f_strKey;
            m_bActive = f_bActive;
            // Kept for Load, where it is matched against row names after the alert list has been
            // loaded.
            m_strSelectedKey = f_strSelectedKey;
            m_objHashAlertData = new System.Collections.Hashtable();
            InitializeComponent();

            m_TxtBoxValue.ContextMenu = new ContextMenu();
            m_TxtBoxMessage.ContextMenu = new ContextMenu();
            InitializeListViewControlColumns();
            LoadPredefinedMessages();
            m_strFormTitle = this.Text;
        }
        
        /// <summary>
        /// This function returns the name of the pop up window.
        /// </summary>
        /// <returns>string</returns>
        public string GetWindowName()
        {
            // A fixed name, independent of the window title, so callers can recognise this window
            // type through IGeneralUIWindow.
            return "CFrmCreateAlerts";
        }
        /// <summary>
        /// This function returns the bounds of the pop up window.
        /// </summary>
        /// <returns>Rectangle</returns>
        public Rectangle GetWindowRectangle()
        {
            // For a top-level form these bounds include the border and are given relative to the
            // screen.
            return Bounds;
        }
        /// <summary>
        /// This function returns the state of the pop up window.
        /// </summary>
        /// <returns>FormWindowState</returns>
        public FormWindowState GetWindowState()
        {
            return WindowState;
        }

        /// <summary>
        /// Any change of entity wipes operator, value and message, so code that sets the entity and
        /// then those fields, like the row-selection handler and ClearValues, must set the entity
        /// first. The entity then picks the input: ON RELEASE needs neither operator nor value, IN
        /// ADVANCE OF RELEASE takes a period from the time combo, and every other entity takes an
        /// operator and a numeric value.
        /// </summary>
        private void m_ComboBoxEntity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 leaves no operator selected, so the Text later read by validation and
            // FillAlertData is empty.
            m_ComboBoxOperator.SelectedIndex = -1;
            m_TxtBoxValue.Text = "";
            m_TxtBoxMessage.Text = "";

            if (m_ComboBoxEntity.Text == "ON RELEASE")
            {
                m_TxtBoxValue.Enabled = false;
                m_ComboBoxOperator.Enabled = false;
                // The time combo sits at the same position and size as the value box, so showing
                // it covers the value box and hiding it uncovers it.
                m_ComboTimePeriod.Visible = false;
            }
            else if (m_ComboBoxEntity.Text == "IN ADVANCE OF RELEASE")
            {

                // Value and operator stay disabled here too; the period chosen in the time combo
                // is what FillAlertData stores as the value.
                m_TxtBoxValue.Enabled = false;
                m_ComboBoxOperator.Enabled = false;
                m_ComboTimePeriod.Visible = true;
            }
            else
            {
                // All other entities, including the blank one, re-enable both inputs, undoing an
                // earlier release entity.
                m_TxtBoxValue.Enabled = true;
                m_ComboBoxOperator.Enabled = true;
                m_ComboTimePeriod.Visible = false;
            }
        }

        private void m_ComboBoxOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
                       
        }

        /// <summary>
        /// This function handles the Load event of the CFrmCreateAlerts window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmCreateAlerts_Load(object sender, System.EventArgs e)
        {
            // Each event is optional: with no handler attached the symbol text stays empty, and
            // further down the alert table stays empty.
            if (null != m_eventGetSymbolInfo)
            {
                m_eventGetSymbolInfo(m_strKey,ref m_strSymbolInfo);
            }            
            m_TxtBoxSymbolInfo.Text = m_strSymbolInfo;
            // Puts the caret after the last character of the read-only symbol text.
            m_TxtBoxSymbolInfo.SelectionStart = m_TxtBoxSymbolInfo.Text.Length;
            // Entity and operator lists are filled here, not in the constructor, and they must
            // exist before ClearValues sets their SelectedIndex below.
            FillEntities();
            FillOperators();
            // Refills the period list; this also sets the operator box back to its blank entry,
            // which ClearValues sets again right after.
            FillTimeCombo();
            if (null != m_eventGetAlertData)
            {
                // The handler may fill the table in place or swap in another table through ref;
                // from here on Add, Modify and Delete change whichever table the form holds.
                m_eventGetAlertData(m_strKey, ref m_objHashAlertData);
            }
            // Rebuilds the rows from the table, naming each row by its reference key.
            LoadListView(m_objHashAlertData);
            // Puts the editors into their starting state; when the static chart-click flag is set
            // this is also where the chart price goes into the value box and the flag is reset.
            ClearValues();

            // With a preselected key, setting Selected raises ItemSelectionChanged, which copies
            // the alert into the editors and enables Modify and Delete; Add is switched off
            // afterwards because ClearValues switched it on.
            if (m_strSelectedKey != "")
            {
                // Items[string] looks up the row whose Name equals the key, and row names are the
                // reference keys of the loaded table, so the key must match an alert the handler
                // returned.
                m_ListViewAlerts.Items[m_strSelectedKey].Selected = true;
                m_BtnAdd.Enabled = false;
            }
        }

        /// <summary>
        /// This function fills the entitites to the Entity ComboBox.
        /// </summary>
        private void FillEntities()
        {
            // The blank first item is index 0, so selecting index 0 leaves the entity empty and
            // Add or Modify then warns that one must be selected.
            m_ComboBoxEntity.Items.Add("");
            // The key is '|'-separated and its first three fields must be integers, read as
            // segment, market and instrument type in that order. For a key starting 3|1|1 the
            // branch below adds ten entities after the blank. Convert.ToInt32 throws
            // FormatException on a non-numeric field, and a key with fewer than three fields
            // throws IndexOutOfRangeException.
            string[] strKeyInfo = m_strKey.Split('|');
            int nSegmentId = Convert.ToInt32(strKeyInfo[0]);
            int nMarketID = Convert.ToInt32(strKeyInfo[1]);
            int nInstrumentType = Convert.ToInt32(strKeyInfo[2]);
            // Kept for the value box's KeyPress handler, which uses the segment to allow a minus
            // sign and to pick the decimal limit.
            m_nSegmentId = nSegmentId;
            // Picks a list of entity names per segment, often refined by market and instrument
            // type; a combination with no matching branch leaves only the blank item. Only some
            // branches set SelectedIndex to 0 here; for the others the entity has no selection
            // until ClearValues selects index 0 during Load.
            switch (nSegmentId)
            {
                // Segment 3 fills the list only for market 1; instrument type 3 gets a shorter
                // list without volume, traded value and tick volume.
                case 3:
                    if (nMarketID == 1)
                    {
                        switch (nInstrumentType)
                        {
                            case 1:
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                m_ComboBoxEntity.Items.Add("BID");
                                m_ComboBoxEntity.Items.Add("ASK");
                                // Moving from no selection to index 0 raises the entity change
                                // handler, which enables operator and value for the blank entry.
                                m_ComboBoxEntity.SelectedIndex = 0;
                                break;
                            case 3:
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                m_ComboBoxEntity.Items.Add("BID");
                                m_ComboBoxEntity.Items.Add("ASK");
                                m_ComboBoxEntity.SelectedIndex = 0;
                                break;
                        }
                    }
                    break;

                // Segment 2 branches on market and type: market 1 with type 1 gets twelve entities
                // including open interest and change in OI, type 2 gets seven, and market 2 gets
                // only last traded price, bid and ask whatever the type.
                case 2:
                    switch (nMarketID)
                    {
                        case 1:
                            switch (nInstrumentType)
                            {
                                case 1:
                                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                                    m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                    m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                                    m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                    m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                                    m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                                    m_ComboBoxEntity.Items.Add("BID");
                                    m_ComboBoxEntity.Items.Add("ASK");
                                    break;
                                case 2:
                                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                                    m_ComboBoxEntity.Items.Add("BID");
                                    m_ComboBoxEntity.Items.Add("ASK");
                                    break;
                            }
                            break;
                        case 2:
                            m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                            m_ComboBoxEntity.Items.Add("BID");
                            m_ComboBoxEntity.Items.Add("ASK");
                            break;
                    }
                    break;

                // Segment 10 has entries only for market 1 with type 1 and for market 2 with type
                // 7, both using the same twelve-entry list.
                case 10:
                    switch (nMarketID)
                    {
                        case 1:
                            if (nInstrumentType == 1)
                            {
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                                m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                                m_ComboBoxEntity.Items.Add("BID");
                                m_ComboBoxEntity.Items.Add("ASK");
                            }
                            break;
                        case 2:
                            if (nInstrumentType == 7)
                            {
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                                m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                                m_ComboBoxEntity.Items.Add("BID");
                                m_ComboBoxEntity.Items.Add("ASK");
                            }
                            break;
                    }
                    break;

                // Segment 9 uses the same market and type split and the same lists as segment 2.
                case 9:
                    switch (nMarketID)
                    {
                        case 1:
                            switch (nInstrumentType)
                            {
                                case 1:
                                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                                    m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                    m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                                    m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                    m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                                    m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                                    m_ComboBoxEntity.Items.Add("BID");
                                    m_ComboBoxEntity.Items.Add("ASK");
                                    break;
                                case 2:
                                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                                    m_ComboBoxEntity.Items.Add("BID");
                                    m_ComboBoxEntity.Items.Add("ASK");
                                    break;
                            }
                            break;
                        case 2:
                            m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                            m_ComboBoxEntity.Items.Add("BID");
                            m_ComboBoxEntity.Items.Add("ASK");
                            break;
                    }
                    break;

                // Segment 24 branches on market only; none of its cases checks the instrument
                // type.
                case 24:
                    switch (nMarketID)
                    {
                        case 1:
                        case 8:
                            m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                            m_ComboBoxEntity.Items.Add("HIGH PRICE");
                            m_ComboBoxEntity.Items.Add("LOW PRICE");
                            m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                            m_ComboBoxEntity.Items.Add("NET CHANGE");
                            m_ComboBoxEntity.Items.Add("TICK VOLUME");
                            m_ComboBoxEntity.Items.Add("BID");
                            m_ComboBoxEntity.Items.Add("ASK");
                            m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                            m_ComboBoxEntity.Items.Add("TRADED VALUE");
                            break;
                        // Markets 2 and 3 list ask and bid with their quantities plus open and
                        // close prices; they differ only at the end, where market 2 has WEIGHTED
                        // AVERAGE and market 3 has WEIGHTED AVERAGE RATE and LAST TRADE YIELD
                        // RATE.
                        case 2:
                            m_ComboBoxEntity.Items.Add("ASK");
                            m_ComboBoxEntity.Items.Add("ASK QUANTITY");
                            m_ComboBoxEntity.Items.Add("BID");
                            m_ComboBoxEntity.Items.Add("BID QUANTITY");
                            m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                            m_ComboBoxEntity.Items.Add("LAST TRADED VOLUME");
                            m_ComboBoxEntity.Items.Add("OPEN PRICE");
                            m_ComboBoxEntity.Items.Add("HIGH PRICE");
                            m_ComboBoxEntity.Items.Add("LOW PRICE");
                            m_ComboBoxEntity.Items.Add("CLOSE PRICE");
                            m_ComboBoxEntity.Items.Add("WEIGHTED AVERAGE");
                            break;
                        case 3:
                            m_ComboBoxEntity.Items.Add("ASK");
                            m_ComboBoxEntity.Items.Add("ASK QUANTITY");
                            m_ComboBoxEntity.Items.Add("BID");
                            m_ComboBoxEntity.Items.Add("BID QUANTITY");
                            m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                            m_ComboBoxEntity.Items.Add("LAST TRADED VOLUME");
                            m_ComboBoxEntity.Items.Add("OPEN PRICE");
                            m_ComboBoxEntity.Items.Add("HIGH PRICE");
                            m_ComboBoxEntity.Items.Add("LOW PRICE");
                            m_ComboBoxEntity.Items.Add("CLOSE PRICE");
                            m_ComboBoxEntity.Items.Add("WEIGHTED AVERAGE RATE");
                            m_ComboBoxEntity.Items.Add("LAST TRADE YIELD RATE");
                            break;
                        // Markets 4, 5 and 7 share one ten-entry list that includes open, close
                        // and weighted average price.
                        case 4:
                        case 5:
                        case 7:
                            m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                            m_ComboBoxEntity.Items.Add("NET CHANGE");
                            m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                            m_ComboBoxEntity.Items.Add("OPEN PRICE");
                            m_ComboBoxEntity.Items.Add("HIGH PRICE");
                            m_ComboBoxEntity.Items.Add("LOW PRICE");
                            m_ComboBoxEntity.Items.Add("CLOSE PRICE");
                            m_ComboBoxEntity.Items.Add("WEIGHTED AVERAGE PRICE");
                            m_ComboBoxEntity.Items.Add("BID");
                            m_ComboBoxEntity.Items.Add("ASK");
                            break;
                    }
                    break;

                // Segments 5 and 8 get the twelve-entry list whatever the market and type, and
                // preselect the blank entry.
                case 5:
                case 8:
                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                    m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                    m_ComboBoxEntity.Items.Add("TRADED VALUE");
                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                    m_ComboBoxEntity.Items.Add("TICK VOLUME");
                    m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                    m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                    m_ComboBoxEntity.Items.Add("BID");
                    m_ComboBoxEntity.Items.Add("ASK");
                    m_ComboBoxEntity.SelectedIndex = 0;
                    break;

                // Segment 4 branches on market, with a default branch for markets other than 2, 4
                // and 5 that picks by instrument type; after the inner switch the blank entry is
                // selected for every market of this segment.
                case 4:
                    switch (nMarketID)
                    {
                        case 2:
                            switch (nInstrumentType)
                            {
                                case 1:
                                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                                    m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                    m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                                    m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                    m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                                    m_ComboBoxEntity.Items.Add("BID");
                                    m_ComboBoxEntity.Items.Add("ASK");
                                    break;
                                case 2:
                                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                                    m_ComboBoxEntity.Items.Add("BID");
                                    m_ComboBoxEntity.Items.Add("ASK");
                                    break;
                            }
                            break;
                        case 4:
                            if (nInstrumentType == 1)
                            {
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                                m_ComboBoxEntity.Items.Add("BID");
                                m_ComboBoxEntity.Items.Add("ASK");
                            }
                            break;
                        // Market 5 with type 1 gets a yield entry and open and close prices, but
                        // no bid, ask or volume entries.
                        case 5:
                            if (nInstrumentType == 1)
                            {
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("LAST TRADE YIELD RATE");
                                m_ComboBoxEntity.Items.Add("OPEN PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("CLOSE PRICE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                            }
                            break;
                        default:
                            switch (nInstrumentType)
                            {
                                case 1:
                                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                                    m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                    m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                                    m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                    m_ComboBoxEntity.Items.Add("BID");
                                    m_ComboBoxEntity.Items.Add("ASK");
                                    break;
                                case 2:
                                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                                    m_ComboBoxEntity.Items.Add("BID");
                                    m_ComboBoxEntity.Items.Add("ASK");
                                    break;
                            }
                            break;
                    }
                    m_ComboBoxEntity.SelectedIndex = 0;
                    break;

                // Segment 13 ignores market and type and lists seven entities.
                case 13:
                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                    m_ComboBoxEntity.Items.Add("BID");
                    m_ComboBoxEntity.Items.Add("ASK");
                    break;

                // Segment 12 lists the same seven names as segment 13 in another order, with bid
                // and ask right after last traded price.
                case 12:
                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                    m_ComboBoxEntity.Items.Add("BID");
                    m_ComboBoxEntity.Items.Add("ASK");
                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                    break;

                // Segment 7 gets twelve entities whatever the market and type, and preselects the
                // blank one.
                case 7:
                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                    m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                    m_ComboBoxEntity.Items.Add("TRADED VALUE");
                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                    m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                    m_ComboBoxEntity.Items.Add("TICK VOLUME");
                    m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                    m_ComboBoxEntity.Items.Add("BID");
                    m_ComboBoxEntity.Items.Add("ASK");
                    m_ComboBoxEntity.SelectedIndex = 0;
                    break;

                // Segment 17 repeats the segment 12 list in the same order and also preselects the
                // blank entry.
                case 17:
                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                    m_ComboBoxEntity.Items.Add("BID");
                    m_ComboBoxEntity.Items.Add("ASK");
                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                    m_ComboBoxEntity.SelectedIndex = 0;
                    break;

                // In segment 34, market 3 picks by instrument type, markets 1, 2 and 4 fill the
                // twelve-entry list only for type 1, and other markets leave only the blank.
                case 34:
                    switch(nMarketID)
                    { 
                        case 3:
                            switch (nInstrumentType)
                            {
                                case 1:
                                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                                    m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                    m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                                    m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                    m_ComboBoxEntity.Items.Add("BID");
                                    m_ComboBoxEntity.Items.Add("ASK");
                                    break;
                                case 2:
                                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                                    m_ComboBoxEntity.Items.Add("BID");
                                    m_ComboBoxEntity.Items.Add("ASK");
                                    break;
                            }
                            break;
                        case 1:
                        case 2:
                        case 4:
                            if (nInstrumentType == 1)
                            {
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                                m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                                m_ComboBoxEntity.Items.Add("BID");
                                m_ComboBoxEntity.Items.Add("ASK");
                            }
                            break;
                    }
                    break;

                // Segment 35 fills a ten-entry list for markets 1 and 2 with type 1; it has open
                // interest but neither traded value nor change in OI.
                case 35:
                    switch(nMarketID)
                    {
                        case 1:
                        case 2:
                            if (nInstrumentType == 1)
                            {
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                                m_ComboBoxEntity.Items.Add("BID");
                                m_ComboBoxEntity.Items.Add("ASK");
                            }
                            break;
                    }
                    break;

                case 30:
                    // For any market but 1 the break leaves the switch at once, so only the blank
                    // item remains.
                    if (nMarketID != 1)
                    {
                        break;
                    }
                    if (nInstrumentType == 1)
                    {
                        m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                        m_ComboBoxEntity.Items.Add("HIGH PRICE");
                        m_ComboBoxEntity.Items.Add("LOW PRICE");
                        m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                        m_ComboBoxEntity.Items.Add("NET CHANGE");
                        m_ComboBoxEntity.Items.Add("BID");
                        m_ComboBoxEntity.Items.Add("ASK");
                    }
                    break;

                case 41:
                    // Each market of segment 41 accepts exactly one instrument type, for example
                    // market 3 only with type 2; any other pair leaves only the blank.
                    if ((nMarketID == 1 && nInstrumentType == 1) ||
                        (nMarketID == 2 && nInstrumentType == 1) ||
                        (nMarketID == 3 && nInstrumentType == 2) ||
                        (nMarketID == 4 && nInstrumentType == 3) ||
                        (nMarketID == 5 && nInstrumentType == 6))
                    {
                        m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                        m_ComboBoxEntity.Items.Add("HIGH PRICE");
                        m_ComboBoxEntity.Items.Add("LOW PRICE");
                        m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                        m_ComboBoxEntity.Items.Add("NET CHANGE");
                        m_ComboBoxEntity.Items.Add("BID");
                        m_ComboBoxEntity.Items.Add("ASK");
                    }
                    break;

                case 26:
                    // Segment 26 fills its list for a single pair, market 2 with type 5.
                    if (nMarketID == 2 && nInstrumentType == 5)
                    {
                        m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                        m_ComboBoxEntity.Items.Add("HIGH PRICE");
                        m_ComboBoxEntity.Items.Add("LOW PRICE");
                        m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                        m_ComboBoxEntity.Items.Add("NET CHANGE");
                        m_ComboBoxEntity.Items.Add("BID");
                        m_ComboBoxEntity.Items.Add("ASK");
                    }
                    break;

                case 42:
                    // Segment 42 checks the instrument type only, so any market with type 1 gets
                    // the list.
                    if (nInstrumentType == 1)
                    {
                        m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                        m_ComboBoxEntity.Items.Add("HIGH PRICE");
                        m_ComboBoxEntity.Items.Add("LOW PRICE");
                        m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                        m_ComboBoxEntity.Items.Add("NET CHANGE");
                        m_ComboBoxEntity.Items.Add("BID");
                        m_ComboBoxEntity.Items.Add("ASK");
                    }
                    break;

                // Six segments share one twelve-entry list with the blank entry preselected,
                // without looking at market or type.
                case 45:
                case 46:
                case 48:
                case 49:
                case 50:
                case 57:
                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                    m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                    m_ComboBoxEntity.Items.Add("TRADED VALUE");
                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                    m_ComboBoxEntity.Items.Add("TICK VOLUME");
                    m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                    m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                    m_ComboBoxEntity.Items.Add("BID");
                    m_ComboBoxEntity.Items.Add("ASK");
                    m_ComboBoxEntity.SelectedIndex = 0;
                    break;

                // Segment 47 fills the seven-entry list only for markets 4, 5 and 8 with type 1.
                case 47:
                    switch(nMarketID)
                    { 
                        case 4:
                        case 5:
                        case 8:
                            if (nInstrumentType == 1)
                            {
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                m_ComboBoxEntity.Items.Add("BID");
                                m_ComboBoxEntity.Items.Add("ASK");
                            }
                            break;
                    }
                    break;

                // Segment 15 holds the same twelve names as the shared list above, in a different
                // order, with NET CHANGE before TRADED VALUE.
                case 15:
                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                    m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                    m_ComboBoxEntity.Items.Add("TRADED VALUE");
                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                    m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                    m_ComboBoxEntity.Items.Add("TICK VOLUME");
                    m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                    m_ComboBoxEntity.Items.Add("BID");
                    m_ComboBoxEntity.Items.Add("ASK");
                    m_ComboBoxEntity.SelectedIndex = 0;
                    break;

                // Segment 54 gets nine entities, without tick volume, open interest or change in
                // OI.
                case 54:
                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                    m_ComboBoxEntity.Items.Add("HIGH PRICE");
                    m_ComboBoxEntity.Items.Add("LOW PRICE");
                    m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                    m_ComboBoxEntity.Items.Add("TRADED VALUE");
                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                    m_ComboBoxEntity.Items.Add("BID");
                    m_ComboBoxEntity.Items.Add("ASK");
                    m_ComboBoxEntity.SelectedIndex = 0;
                    break;

                // Segments 52, 55 and 56 need market 1; type 1 gets twelve entities and type 3
                // gets seven.
                case 52:
                case 55:
                case 56:
                    if (nMarketID == 1)
                    {
                        switch (nInstrumentType)
                        {
                            case 1:
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                                m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                                m_ComboBoxEntity.Items.Add("BID");
                                m_ComboBoxEntity.Items.Add("ASK");
                                break;
                            case 3:
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                m_ComboBoxEntity.Items.Add("BID");
                                m_ComboBoxEntity.Items.Add("ASK");
                                break;
                        }
                    }
                    break;

                case 36:
                    // Segment 36 fills the twelve-entry list only for market 1 with type 4.
                    if (nMarketID == 1 && nInstrumentType == 4)
                    {
                        m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                        m_ComboBoxEntity.Items.Add("HIGH PRICE");
                        m_ComboBoxEntity.Items.Add("LOW PRICE");
                        m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                        m_ComboBoxEntity.Items.Add("TRADED VALUE");
                        m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                        m_ComboBoxEntity.Items.Add("NET CHANGE");
                        m_ComboBoxEntity.Items.Add("TICK VOLUME");
                        m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                        m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                        m_ComboBoxEntity.Items.Add("BID");
                        m_ComboBoxEntity.Items.Add("ASK");
                    }
                    break;

                case 64:
                    // Segment 64 with market 1 and type 5 gets nine entities with open interest
                    // and change in OI but no volume entries.
                    if (nMarketID == 1 && nInstrumentType == 5)
                    {
                        m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                        m_ComboBoxEntity.Items.Add("HIGH PRICE");
                        m_ComboBoxEntity.Items.Add("LOW PRICE");
                        m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                        m_ComboBoxEntity.Items.Add("NET CHANGE");
                        m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                        m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                        m_ComboBoxEntity.Items.Add("BID");
                        m_ComboBoxEntity.Items.Add("ASK");
                    }
                    break;

                // Segment 38 is the only branch offering FORECAST, ON RELEASE and IN ADVANCE OF
                // RELEASE, so only its alerts use the disabled value box and the time-period
                // combo.
                case 38:
                    m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                    m_ComboBoxEntity.Items.Add("FORECAST");
                    m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                    m_ComboBoxEntity.Items.Add("NET CHANGE");
                    m_ComboBoxEntity.Items.Add("ON RELEASE");
                    m_ComboBoxEntity.Items.Add("IN ADVANCE OF RELEASE");
                    m_ComboBoxEntity.SelectedIndex = 0;
                    break;

                case 59:
                    if (nMarketID == 1)
                    {
                        switch (nInstrumentType)
                        { 
                            case 1:
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                                m_ComboBoxEntity.Items.Add("TRADED VALUE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                m_ComboBoxEntity.Items.Add("TICK VOLUME");
                                m_ComboBoxEntity.Items.Add("BID");
                                m_ComboBoxEntity.Items.Add("ASK");
                                break;
                            case 2:
                                m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                                m_ComboBoxEntity.Items.Add("HIGH PRICE");
                                m_ComboBoxEntity.Items.Add("LOW PRICE");
                                m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                                m_ComboBoxEntity.Items.Add("NET CHANGE");
                                break;
                        }
                    }
                    // Runs for every market of segment 59, so even when the market is not 1 and
                    // only the blank exists, index 0 is selected.
                    m_ComboBoxEntity.SelectedIndex = 0;
                    break;

                case 60:
                    if (nMarketID == 1 && nInstrumentType == 1)
                    {
                        m_ComboBoxEntity.Items.Add("LAST TRADED PRICE");
                        m_ComboBoxEntity.Items.Add("HIGH PRICE");
                        m_ComboBoxEntity.Items.Add("LOW PRICE");
                        m_ComboBoxEntity.Items.Add("TOTAL TRADED VOLUME");
                        m_ComboBoxEntity.Items.Add("TRADED VALUE");
                        m_ComboBoxEntity.Items.Add("PERCENTAGE CHANGE");
                        m_ComboBoxEntity.Items.Add("NET CHANGE");
                        m_ComboBoxEntity.Items.Add("TICK VOLUME");
                        m_ComboBoxEntity.Items.Add("OPEN INTEREST");
                        m_ComboBoxEntity.Items.Add("CHANGE IN OI");
                        m_ComboBoxEntity.Items.Add("BID");
                        m_ComboBoxEntity.Items.Add("ASK");
                    }
                    break;

                // Unknown segments add nothing beyond the blank; the chart-click path of
                // ClearValues selects index 1 and so needs at least one real entity in the list.
                default:
                    break;                 
            }
        }

        //To Fill Operators
        private void FillOperators()
        {
            // The order of these items matters: ClearValues selects index 5 for '=' after a chart
            // click, and index 0 is the blank that validation rejects.
            m_ComboBoxOperator.Items.Add("");
            m_ComboBoxOperator.Items.Add(">");
            m_ComboBoxOperator.Items.Add("<");
            m_ComboBoxOperator.Items.Add(">=");
            m_ComboBoxOperator.Items.Add("<=");
            m_ComboBoxOperator.Items.Add("=");
            m_ComboBoxOperator.SelectedIndex = 0;
            // The static flag is set outside this form before it opens; while it is set the
            // operator starts at '='.
            if (m_bIsChartClick)//checking from chart
            {
                m_ComboBoxOperator.Text = "=";
            }
        }

        /// <summary>
        /// To Fill TimeComboBox
        /// </summary>
        void FillTimeCombo()
        {
            // Cleared first so the periods are not doubled if the fill runs twice. No period gets
            // selected, so for IN ADVANCE OF RELEASE Add and Modify warn until the user picks one.
            m_ComboTimePeriod.Items.Clear();
            m_ComboTimePeriod.Items.Add("1 Min");
            m_ComboTimePeriod.Items.Add("5 Mins");
            m_ComboTimePeriod.Items.Add("10 Mins");
            m_ComboTimePeriod.Items.Add("15 Mins");
            m_ComboTimePeriod.Items.Add("30 Mins");
            m_ComboTimePeriod.Items.Add("1 Hr");
            m_ComboTimePeriod.Items.Add("2 Hrs");
            // Sets the operator box back to its blank entry, which also replaces the '='
            // FillOperators chose for a chart click; ClearValues in Load then sets the operator
            // again.
            m_ComboBoxOperator.SelectedIndex = 0;
        }

        /// <summary>
        /// This function handles the Click event of the Close button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnClose_Click(object sender, EventArgs e)
        {
            // Gives the owner the chance to persist alerts; Close then raises FormClosing, which
            // raises the same write event a second time.
            if (null != m_eventWriteAlertData)
            {
                m_eventWriteAlertData();
            }
            Close();
        }

        /// <summary>
        /// This function handles the Click event of the Add button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnAdd_Click(object sender, EventArgs e)
        {
            string strValue;
            int nExists = 0;
            // Validation order is entity first, then operator and a non-empty value unless the
            // entity is a release type, then a period for IN ADVANCE OF RELEASE. ON RELEASE needs
            // nothing beyond the entity.
            if (m_ComboBoxEntity.Text == "")
            {
                CTopMostMessageBox.Show(ALERT_MESSAGE_SELECT_ENTITY,m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_ComboBoxEntity.Focus();
                return;
            }

            if (m_ComboBoxEntity.Text != "IN ADVANCE OF RELEASE" && m_ComboBoxEntity.Text != "ON RELEASE")
            {
                if (m_ComboBoxOperator.Text == "")
                {
                    CTopMostMessageBox.Show(ALERT_MESSAGE_SELECT_OPERATOR, m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_ComboBoxOperator.Focus();
                    return;
                }

                // Minus signs are stripped only for the empty test, so a value of just '-' counts
                // as missing; the stored value keeps its sign.
                strValue = m_TxtBoxValue.Text.Replace("-", "");

                if (strValue == "")
                {
                    CTopMostMessageBox.Show(ALERT_MESSAGE_ENTER_VALUE, m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TxtBoxValue.Focus();
                    return;
                }
            }
            else if (m_ComboBoxEntity.Text == "IN ADVANCE OF RELEASE" && m_ComboTimePeriod.SelectedIndex<0)
            {
                // A SelectedIndex below 0 means no period has been chosen.
                CTopMostMessageBox.Show("Please select a value", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_ComboTimePeriod.Focus();
                return;
            }

            // At most 20 alerts per instrument in this form's table, counting those loaded at
            // start: with 20 present the 21st is refused and the editors are cleared.
            if (m_objHashAlertData.Count >= 20)
            {
                CTopMostMessageBox.Show(ALERT_MESSAGE_MAX_LIMIT_EXCEED, m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ClearValues();
                return;
            }

            // A fresh object per Add; FillAlertData builds its reference key from the current
            // editor values.
            CAlertData objAlertData = new CAlertData();

            FillAlertData(objAlertData);
            // The handler reports through nExists: 1 means an alert with the same condition
            // already exists and a warning is shown; 2 stops without a message; 0, which is also
            // the value when no handler is attached, lets the alert into the local table and the
            // list.
            if (null != m_eventAddAlertData)
            {
                m_eventAddAlertData(objAlertData, ref nExists);
            }
            if (nExists == 1)
            {
                CTopMostMessageBox.Show("Alert already exists for same condition", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (nExists == 2)
            {
                return;
            }
            // Hashtable.Add throws ArgumentException for a key already present, so a duplicate
            // reference key has to be turned away by the nExists check above.
            m_objHashAlertData.Add(objAlertData.m_strRefKey, objAlertData);
            AddRowsInListView(objAlertData);
            // Resets the editors so the next alert starts blank; this also re-enables Add.
            ClearValues();
        }

        /// <summary>
        /// This function clears the control values.
        /// </summary>
        private void ClearValues()
        {
            // The chart-click branch seeds the editors once: it selects the first real entity and
            // '=', copies the static chart price into the value box, and clears the static flag so
            // later clears go blank. The entity is set before the value because the entity change
            // handler empties the value box.
            if (m_bIsChartClick)
            {
                m_ComboBoxEntity.SelectedIndex = 1;
                m_ComboBoxOperator.SelectedIndex = 5;
                m_bIsChartClick = false;
                m_TxtBoxValue.Text = m_strPriceValue;
            }
            else
            {
                // Selecting the blank entity raises the entity change handler only if the index
                // actually changes, so operator and value are reset here explicitly as well.
                m_ComboBoxEntity.SelectedIndex = 0;
                m_ComboBoxOperator.SelectedIndex = 0;
                m_TxtBoxValue.Text = "";
            }

            m_TxtBoxMessage.Text = "";
            m_BtnModify.Enabled = false;
            m_BtnDelete.Enabled = false;
            m_BtnAdd.Enabled = true;
            m_ChkContinous.Checked = false;

            // Deselecting raises ItemSelectionChanged, whose no-selection branch enables Add and
            // disables Modify and Delete, matching the states set just above.
            if (m_ListViewAlerts.SelectedItems.Count > 0)
            {
                m_ListViewAlerts.SelectedItems[0].Selected = false;
            }

            // Unchecking raises CheckedChanged only when the box was checked, and that handler
            // re-enables the message box; the predefined list then returns to its ' -SELECT- '
            // entry and is disabled.
            m_ChkBoxPredefinedMsg.Checked = false;
            m_ComboBoxPredefinedMsgs.SelectedIndex = 0;
            m_ComboBoxPredefinedMsgs.Enabled = false;
        }

        /// <summary>
        /// This function fills the CAlertData object.
        /// </summary>
        /// <param name="f_objAlertData">CAlertData object.</param>
        /// <returns>short</returns>
        private short FillAlertData(CAlertData f_objAlertData)
        {
            // The operator is copied even for release entities, where the entity change handler
            // has left it empty.
            f_objAlertData.m_strKey = m_strKey;
            f_objAlertData.m_strSymbolInfo = m_TxtBoxSymbolInfo.Text;
            f_objAlertData.m_strEntity = m_ComboBoxEntity.Text;
            f_objAlertData.m_strOperator = m_ComboBoxOperator.Text;
            // For IN ADVANCE OF RELEASE the value slot holds the period text, for example '5
            // Mins'; all other entities store the value box text as typed, sign and decimals
            // included.
            if (m_ComboBoxEntity.Text != "IN ADVANCE OF RELEASE")
            {
                f_objAlertData.m_strValue = m_TxtBoxValue.Text;
            }
            else
            {
                f_objAlertData.m_strValue = m_ComboTimePeriod.Text;
            }
            f_objAlertData.m_strMessage = m_TxtBoxMessage.Text;
            // The active flag comes from the constructor argument, not from the Active check box,
            // which the designer hides.
            f_objAlertData.m_bActive = m_bActive;
            f_objAlertData.m_bContinous = m_ChkContinous.Checked;
            // Local time as day-month-year followed by 24-hour time with seconds.
            f_objAlertData.m_strPlacedTime = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss").ToUpper();
            // Joins instrument key, entity, operator and value with ':'. For key K, LAST TRADED
            // PRICE, '>' and 100 the result is 'K:LAST TRADED PRICE:>:100'; ON RELEASE with empty
            // operator and value gives 'K:ON RELEASE::'. Message and the continuous flag are not
            // part of it, so two alerts differing only there share one key.
            f_objAlertData.m_strRefKey = (f_objAlertData.m_strKey) + ":" + (f_objAlertData.m_strEntity) + ":" + (f_objAlertData.m_strOperator) + ":" + (f_objAlertData.m_strValue);
            return 0;
        }

        /// <summary>
        /// This function removes Alert data from the hash table.
        /// </summary>
        /// <param name="f_strRefKey">Refer key.</param>
        /// <returns></returns>
        public short RemoveAlertData(string f_strRefKey)
        {
            return 0;
        }

        /// <summary>
        /// This function handles the form close event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmCreateAlerts_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, whether the Close button, Escape or the window's close
            // box, so the owner receives the write event each time the form closes.
            if (null != m_eventWriteAlertData)
            {
                m_eventWriteAlertData();
            }
        }

        /// <summary>
        /// This function initializes the column for the ListView.
        /// </summary>
        /// <returns>short</returns>
        public short InitializeListViewControlColumns()
        {
            // Column descriptors are filled at indexes 0 to 2, so the descriptor array must hold
            // at least three entries; nColCount ends at 3 and is recorded as the number of
            // selected columns.
            CColumnInfo objColumnInfo = new CColumnInfo();
            int nColCount = 0;
            objColumnInfo.m_objColumnAttr[nColCount].m_nType = 1;
            // Column names are handed over as ASCII bytes, the form the descriptor field takes.
            objColumnInfo.m_objColumnAttr[nColCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Criteria");
            objColumnInfo.m_objColumnAttr[nColCount].m_nWidth = 120;
            objColumnInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
            nColCount++;

            objColumnInfo.m_objColumnAttr[nColCount].m_nType = 1;
            objColumnInfo.m_objColumnAttr[nColCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Message");
            objColumnInfo.m_objColumnAttr[nColCount].m_nWidth = 130;
            objColumnInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
            nColCount++;

            objColumnInfo.m_objColumnAttr[nColCount].m_nType = 1;
            objColumnInfo.m_objColumnAttr[nColCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Continuous");
            objColumnInfo.m_objColumnAttr[nColCount].m_nWidth = 60;
            objColumnInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
            nColCount++;
            objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColCount;

            m_ListViewAlerts.View = View.Details;
            // The form's type name, CFrmCreateAlerts, is passed to the list control along with the
            // columns.
            m_ListViewAlerts.AddColumns(objColumnInfo, this.GetType().Name);
            return 0;
        }

        /// <summary>
        /// This function loads the ListView from hash table.
        /// </summary>
        /// <param name="f_objHashAlertData">Hash table which contains CAlertData.</param>
        /// <returns></returns>
        private short LoadListView(System.Collections.Hashtable f_objHashAlertData)
        {
            // Clears rows but keeps columns. Hashtable enumeration has no defined order, so rows
            // may appear in any order rather than the order alerts were added.
            m_ListViewAlerts.Items.Clear();
            System.Collections.IDictionaryEnumerator enumAlertData = f_objHashAlertData.GetEnumerator();
            while (enumAlertData.MoveNext())
            { 
                // Every value in the table is cast to CAlertData; the add paths in this form store
                // only that type.
                CAlertData objAlertData = (CAlertData) enumAlertData.Value;
                AddRowsInListView(objAlertData);
            }
            return 0;
        }

        /// <summary>
        /// Fires on both select and deselect, so the selected count decides the branch. With a row
        /// selected the alert is copied into the editors: the predefined check box is cleared and
        /// the entity set before message, operator and value, because those handlers empty the
        /// message box and the entity handler also empties operator and value.
        /// </summary>
        private void m_ListViewAlerts_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (m_ListViewAlerts.SelectedItems.Count > 0)
            {
                m_BtnAdd.Enabled = false;
                m_BtnModify.Enabled = true;
                m_BtnDelete.Enabled = true;
                m_ChkBoxPredefinedMsg.Checked = false;
  
                // Row names are the reference keys of objects stored in the table, so this lookup
                // finds the alert shown in the selected row.
                CAlertData objAlertData = (CAlertData) m_objHashAlertData[m_ListViewAlerts.SelectedItems[0].Name];
                // Setting Text on the drop-down list selects the item with that text, which raises
                // the entity change handler.
                m_ComboBoxEntity.Text = objAlertData.m_strEntity;
                m_ComboBoxOperator.Text = objAlertData.m_strOperator;
                m_TxtBoxMessage.Text = objAlertData.m_strMessage;
                if (objAlertData.m_strEntity == "IN ADVANCE OF RELEASE")
                {
                    m_ComboTimePeriod.Text = objAlertData.m_strValue;
                }
                else
                {
                    m_TxtBoxValue.Text = objAlertData.m_strValue;
                }
                // Remembered for Modify and Delete, which act on this key rather than re-reading
                // the current selection.
                m_strPrevKey = objAlertData.m_strRefKey;
                m_ChkContinous.Checked = objAlertData.m_bContinous;
            }
            else
            {
                // With nothing selected only Add stays usable, and the continuous box goes back to
                // unchecked.
                m_BtnAdd.Enabled = true;
                m_BtnModify.Enabled = false;
                m_BtnDelete.Enabled = false;
                m_ChkContinous.Checked = false;
            }
        }

        /// <summary>
        /// This function handles the Click event of the Modify button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnModify_Click(object sender, EventArgs e)
        {
            // Builds a new alert from the editors and passes it through the same add event as Add.
            // On 0 the old entry is replaced in the table and the owner is told to drop the old
            // key; on 2 nothing changes locally but the list is still reloaded and the editors
            // cleared; any other code shows the duplicate warning and keeps the editors.
            CAlertData objAlertData = new CAlertData();
            int nExists = 0;
            // Same validation as Add, but without the 20-alert limit, since a modify does not grow
            // the table.
            if (m_ComboBoxEntity.Text == "")
            {
                CTopMostMessageBox.Show(ALERT_MESSAGE_SELECT_ENTITY,m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_ComboBoxEntity.Focus();
                return;
            }
            if (m_ComboBoxEntity.Text != "IN ADVANCE OF RELEASE" && m_ComboBoxEntity.Text != "ON RELEASE")
            {
                if (m_ComboBoxOperator.Text == "")
                {
                    CTopMostMessageBox.Show(ALERT_MESSAGE_SELECT_OPERATOR, m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_ComboBoxOperator.Focus();
                    return;
                }
                string strTemp = m_TxtBoxValue.Text.Replace("-", "");
                if (strTemp == "")
                {
                    CTopMostMessageBox.Show(ALERT_MESSAGE_ENTER_VALUE, m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TxtBoxValue.Focus();
                    return;
                }
            }
            else if (m_ComboBoxEntity.Text == "IN ADVANCE OF RELEASE" && m_ComboTimePeriod.SelectedIndex < 0)
            {
                CTopMostMessageBox.Show("Please select a value", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_ComboTimePeriod.Focus();
                return;
            }
            FillAlertData(objAlertData);
            if (null != m_eventAddAlertData)
            {
                m_eventAddAlertData(objAlertData, ref nExists);
            }
            if (nExists == 0)
            {
                // The old key is removed before the new one is added, so Hashtable.Add does not
                // throw when the new key equals the old one.
                m_objHashAlertData.Remove(m_strPrevKey);
                m_objHashAlertData.Add(objAlertData.m_strRefKey, objAlertData);
                if (null != m_eventRemoveAlertData)
                {
                    // The owner is told to drop the old key only after it has accepted the new
                    // alert through the add event.
                    m_eventRemoveAlertData(m_strPrevKey);
                }
            }
            else if(nExists != 2)
            {
                CTopMostMessageBox.Show("Alert already exists for same condition", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The whole list is rebuilt because the edited alert's reference key, and with it the
            // row name, may have changed.
            LoadListView(m_objHashAlertData);
            ClearValues();
        }

        /// <summary>
        /// This function handles the Click event of the Delete button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">EventArgs</param>
        private void m_BtnDelete_Click(object sender, EventArgs e)
        {
            // Acts on the key stored by the last row selection; the button is enabled only while a
            // row is selected. Hashtable.Remove ignores a key that is not present.
            m_objHashAlertData.Remove(m_strPrevKey);
            if (null != m_eventRemoveAlertData)
            {
                m_eventRemoveAlertData(m_strPrevKey);
            }
            // RemoveByKey removes the row whose Name is that reference key.
            m_ListViewAlerts.Items.RemoveByKey(m_strPrevKey);
            ClearValues();
        }

        /// <summary>
        /// This function add the CAlertData obj in the ListView.
        /// </summary>
        /// <param name="f_objAlertData"></param>
        /// <returns></returns>
        private short AddRowsInListView(CAlertData f_objAlertData)
        {
            // The count read before Add is the index the new row takes when appended at the end,
            // used below for its subitems and name.
            int nNoOfItems = m_ListViewAlerts.Items.Count;
            // The row text reads like the condition, for example 'LAST TRADED PRICE > 100'; for ON
            // RELEASE the operator and value are empty and only spaces follow the entity.
            m_ListViewAlerts.Items.Add(f_objAlertData.m_strEntity + " " + f_objAlertData.m_strOperator + " " + f_objAlertData.m_strValue);
            m_ListViewAlerts.Items[nNoOfItems].SubItems.Add(f_objAlertData.m_strMessage);
            if (f_objAlertData.m_bContinous)
            {
                m_ListViewAlerts.Items[nNoOfItems].SubItems.Add("Yes");
            }
            else
            {
                m_ListViewAlerts.Items[nNoOfItems].SubItems.Add("No");
            }
            // The row Name is the reference key; row selection, RemoveByKey and the preselection
            // in Load all look rows up by it.
            m_ListViewAlerts.Items[nNoOfItems].Name = f_objAlertData.m_strRefKey;
            return -1;
        }

        private void m_BtnClear_Click(object sender, EventArgs e)
        {
            // Only resets the editors; stored alerts and list rows are left as they are.
            ClearValues();
        }

        /// <summary>
        /// This function handles the key down event of the m_LstViewAlerts control.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void m_ListViewAlerts_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key does the same as the Delete button, but first checks that a row is
            // selected.
            if (e.KeyCode == Keys.Delete)
            {
                if (m_ListViewAlerts.SelectedItems.Count > 0)
                {
                    m_objHashAlertData.Remove(m_strPrevKey);
                    if (null != m_eventRemoveAlertData)
                    {
                        m_eventRemoveAlertData(m_strPrevKey);
                    }
                    m_ListViewAlerts.Items.RemoveByKey(m_strPrevKey);
                    ClearValues();
                }
            }
        }

        /// <summary>
        /// This function handles the key down event of the form CFrmCreateAlerts.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void CFrmCreateAlerts_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Escape before the focused control and closes from
            // any field; FormClosing then raises the write event.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void m_TxtBoxValue_Leave(object sender, EventArgs e)
        {
            // Only the integer part is checked: a leading sign is trimmed and everything from the
            // first '.' dropped. '-123.45' is checked as 123 and passes; '3000000000' exceeds
            // 2147483647 and is cleared; '12a' does not parse and is cleared.
            string strValue = m_TxtBoxValue.Text.TrimStart('-');
            if (strValue.Contains("."))
                strValue = strValue.Substring(0, strValue.IndexOf('.'));

            // Empty or sign-only text passes here, leaving the empty-value warning to Add and
            // Modify.
            if (strValue.Trim() != "")
            {
                // Text that is not a plain integer after trimming the sign and decimals is
                // rejected and the box cleared.
                Int64 nValue;
                if (!Int64.TryParse(strValue, out nValue))
                {
                    CTopMostMessageBox.Show(ALERT_MESSAGE_ENTER_VALUE, m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TxtBoxValue.Text = "";
                    m_TxtBoxValue.Focus();
                }
                else if (nValue > 2147483647)
                {
                    // The limit equals Int32.MaxValue, the largest value the text box keeps.
                    CTopMostMessageBox.Show(ALERT_MESSAGE_MAX_VALUE_LIMIT, m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TxtBoxValue.Text = "";
                    m_TxtBoxValue.Focus();
                }
            }
        }

        /// <summary>
        /// This function handles the key press event of the m_TxtBoxValue control.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void m_TxtBoxValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress sees the text before the new character goes in. Backspace is always
            // accepted and skips the decimal limit below.
            if (e.KeyChar == CUIConstants.VAL_ASCII_BACKSPACE)
            {
                e.Handled = false;
                return;
            }
            else if (e.KeyChar == CUIConstants.VAL_ASCII_MINUS_NUM_PAD)
            {
                // Allows at most one minus sign anywhere in the text.
                if (m_TxtBoxValue.Text.Contains("-"))
                {
                    e.Handled = true;
                }
                else if (m_nSegmentId == 12 || m_nSegmentId == 17 || m_nSegmentId == 30 || m_nSegmentId == 41)
                {
                    // Segments 12, 17, 30 and 41 accept a minus for any entity.
                    e.Handled = false;
                }
                else if (m_ComboBoxEntity.SelectedItem.ToString() == "NET CHANGE" || m_ComboBoxEntity.SelectedItem.ToString() == "PERCENTAGE CHANGE" || m_ComboBoxEntity.SelectedItem.ToString() == "CHANGE IN OI")
                {
                    // Elsewhere only the change entities, net change, percentage change and change
                    // in OI, accept a minus.
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }

            // Caps decimal digits by text length after the dot: segment 47 allows six, the others
            // four. With '1.2345' (n=1, length 6 > 5) every key but backspace is refused wherever
            // the caret is, and because this runs after the minus test it also refuses a minus
            // accepted above.
            if (m_TxtBoxValue.Text.Contains("."))
            {
                int n=m_TxtBoxValue.Text.IndexOf('.');
                if (m_nSegmentId == 47)
                {
                    // For segment 47, '1.234567' (n=1, length 8 > 7) is where further input stops.
                    if (m_TxtBoxValue.Text.Length > n + 6)
                    {
                        e.Handled = true;
                    }                
                }
                else
                {
                    if (m_TxtBoxValue.Text.Length > n + 4)
                    {
                        e.Handled = true;
                    }
                }

            }
           
        }
        /// <summary>
        /// This function handles the key press event of the m_TxtBoxMessage control.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void m_TxtBoxMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A space is marked unhandled so it goes into the message; no other key is changed by
            // this handler.
            if (e.KeyChar == CUIConstants.VAL_ASCII_Space)
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// This function handles the check changed event of the predefined message control.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void m_ChkBoxPredefinedMsg_CheckedChanged(object sender, EventArgs e)
        {
            // Switching modes always empties the message; while checked the text box is disabled
            // and the predefined list supplies the text. The back colour is set to white in both
            // states.
            m_TxtBoxMessage.Text = "";
            m_TxtBoxMessage.Enabled = !m_ChkBoxPredefinedMsg.Checked;
            m_TxtBoxMessage.BackColor = Color.White;
            m_ComboBoxPredefinedMsgs.Enabled = m_ChkBoxPredefinedMsg.Checked;
            // Resetting to ' -SELECT- ' raises SelectedIndexChanged only if the index changes, and
            // that handler clears the message again.
            m_ComboBoxPredefinedMsgs.SelectedIndex = 0;
        }

        /// <summary>
        /// This function loads all the predefined messages to the combobox.
        /// </summary>
        private void LoadPredefinedMessages()
        {
            // Index 0 is a placeholder that the selection handler treats as no message.
            m_ComboBoxPredefinedMsgs.Items.Clear();
            m_ComboBoxPredefinedMsgs.Items.Add(" -SELECT- ");
            m_ComboBoxPredefinedMsgs.Items.Add("Buy");
            m_ComboBoxPredefinedMsgs.Items.Add("Sell");
            m_ComboBoxPredefinedMsgs.Items.Add("Short");
            m_ComboBoxPredefinedMsgs.Items.Add("Short Exit");
            // Setting Text from code, as the selection handler does, is not bound by the message
            // box's MaxLength of 25, which limits typed input only.
            m_ComboBoxPredefinedMsgs.Items.Add("On Release");
        }
        /// <summary>
        /// This function handles the selected index change event of the Predefined messages combobox 
        /// and displays the selected message in the Message text box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxPredefinedMsgs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any real entry replaces the message text; the placeholder or no selection (index -1)
            // empties it.
            if (m_ComboBoxPredefinedMsgs.SelectedIndex>0)
            {
                m_TxtBoxMessage.Text = m_ComboBoxPredefinedMsgs.SelectedItem.ToString();
            }
            else
            {
                m_TxtBoxMessage.Text = "";
            }
        }
    }
}
