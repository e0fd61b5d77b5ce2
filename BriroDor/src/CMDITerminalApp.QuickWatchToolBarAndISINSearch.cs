/*
 * Builds the quick-watch toolstrip: a bold "Q" label, then a fixed run of combo boxes and one
 * strike-price text box, each wired to key and selection handlers kept elsewhere in the class,
 * with most items hidden right after creation. It also sets up an empty four-column scrip table
 * and two parallel ISIN KeyDown handlers. Enter in either ISIN box calls MarketWatchAdd. For "CORP
 * BOND" instruments, Delete or Backspace that would wipe the ISIN text instead resets it to the
 * first list item and refills the symbol box from m_objArrAllSymbols. InitialiseQuickWatchToolBar
 * must run before any handler fires, because the handlers use the controls it creates.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net.Sockets;
using System.Drawing;
using TickerPlant_Common;
using FennoRel;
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
using System.Security.Cryptography;
using SelveLor;
using System.Linq;
using System.Data.SqlClient;
using DalvaRix;

namespace BriroDor
{
    //TickerPlant App IDE(Running Instance Of Application)(Parent Of All Other Forms)
    public partial class CMDITerminalApp : Form
    {
        #region QuickWatch

        /// <summary>
        /// Toolstrip that holds every quick-watch item in the order they are added below; its
        /// DockingForm decides whether item tooltips are shown.
        /// </summary>
        CLorvaDexToolStrip m_ToolStripQuickWatch;
        /// <summary>
        /// Read once, when the form's fields are initialised, from the "IsToolBarTooltips" app
        /// setting, defaulting to false; it is consulted only at the end of
        /// InitialiseQuickWatchToolBar, so later changes to the setting have no effect on an
        /// already-built toolstrip.
        /// </summary>
        bool m_bShowToolBarToolTips = SettingsHelper.AppSetting("IsToolBarTooltips", false);
        private ToolStripLabel m_lblQuickWatch;
        /// <summary>
        /// First of two ISIN combo boxes set up identically and each driven by its own copy of the
        /// same KeyDown logic; both start hidden.
        /// </summary>
        private ToolStripComboBox m_ComboBoxISINNumber;
        private ToolStripButton m_BtnQuickWatch;
        private ToolStripComboBox m_ComboBoxScripCode;
        private ToolStripComboBox m_ComboBoxCurrencyName;
        /// <summary>
        /// Second ISIN combo box, parallel to m_ComboBoxISINNumber, with its own KeyPress, KeyDown
        /// and SelectedIndexChanged handlers.
        /// </summary>
        private ToolStripComboBox m_ComboBoxISINNo;        
        /// <summary>
        /// Scrip lookup table that gains its columns in InitialiseQuickWatchToolBar; no rows are
        /// added in this code.
        /// </summary>
        private DataTable m_dtQuickWatchScripInfo = new DataTable();

        /// <summary>
        /// Creates the quick watch toolstrip and its items
        /// </summary>
        short InitialiseQuickWatchToolBar()
        {

            // Column objects are created fresh on each call, but the table is a single field, so
            // the columns can be added only once.
            DataColumn ClmScripCode, ClmBSESymbol, ClmSeries, ClmISIN;

            // Create new DataColumns and add them to the DataTable.  
            ClmScripCode = new DataColumn("nScripCode");
            ClmBSESymbol = new DataColumn("sBSESymbol");
            ClmSeries = new DataColumn("sSeries");
            ClmISIN = new DataColumn("sISIN");

            // The AddRange order, not the declaration order, sets column positions: index 0
            // nScripCode, 1 sSeries, 2 sBSESymbol, 3 sISIN. A second call to this method would
            // throw DuplicateNameException, because the table already holds columns with these
            // names.
            m_dtQuickWatchScripInfo.Columns.AddRange(new DataColumn[] { ClmScripCode, ClmSeries, ClmBSESymbol, ClmISIN });
            // Every item below is appended with Items.Add, so their left-to-right position on the
            // toolstrip follows the order of these blocks.
            m_ToolStripQuickWatch = new CLorvaDexToolStrip();
            m_lblQuickWatch = new ToolStripLabel();
            m_lblQuickWatch.Font = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            m_lblQuickWatch.Text = "Q";
            m_lblQuickWatch.Size = new Size(15, 15);
            m_ToolStripQuickWatch.Items.Add(m_lblQuickWatch);
            // Exchange picker is declared elsewhere in the class; with Sorted true its entries are
            // listed alphabetically whatever order they are inserted in, and SuggestAppend over
            // ListItems completes typed text only from entries already in the list.
            m_ComboBoxExchange = new ToolStripComboBox();
            m_ComboBoxExchange.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            m_ComboBoxExchange.AutoCompleteSource = AutoCompleteSource.ListItems;
            m_ComboBoxExchange.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxExchange.Name = "m_ComboBoxExchange";
            m_ComboBoxExchange.Size = new System.Drawing.Size(90, 15);
            m_ComboBoxExchange.Sorted = true;
            m_ComboBoxExchange.AutoToolTip = true;
            m_ComboBoxExchange.ToolTipText = "Exchange";
            m_ComboBoxExchange.FlatStyle = FlatStyle.System;
            m_ComboBoxExchange.Padding = new Padding(1, 0, 0, 0);
            // Selection and key handlers for this and the following boxes are defined elsewhere in
            // the class and fire as soon as items are changed, including changes made from code.
            m_ComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxExchange_SelectedIndexChanged);
            m_ComboBoxExchange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxExchange_KeyPress);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxExchange);
            // Editable box (default DropDown style) with autocomplete from its own items; its
            // KeyDown handler below reacts to Enter and, for corporate bonds, to Delete and
            // Backspace.
            m_ComboBoxISINNumber = new ToolStripComboBox();
            m_ComboBoxISINNumber.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxISINNumber.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            m_ComboBoxISINNumber.AutoCompleteSource = AutoCompleteSource.ListItems;
            m_ComboBoxISINNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxISINNumber.Name = "m_ComboBoxISINNumber";
            m_ComboBoxISINNumber.Size = new System.Drawing.Size(125, 15);
            m_ComboBoxISINNumber.DropDownWidth = 124;
            m_ComboBoxISINNumber.FlatStyle = FlatStyle.System;
            m_ComboBoxISINNumber.AutoToolTip = true;
            m_ComboBoxISINNumber.ToolTipText = "ISIN No";
            // FlatStyle is set again here with the same value, so the second assignment leaves the
            // box unchanged.
            m_ComboBoxISINNumber.FlatStyle = FlatStyle.System;
            m_ComboBoxISINNumber.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxISINNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxISINNumber_KeyPress);
            m_ComboBoxISINNumber.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxISINNumber_SelectedIndexChanged);
            m_ComboBoxISINNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxISINNumber_KeyDown);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxISINNumber);
            // DropDownList lets the user pick only listed entries and not type free text, so its
            // Text is always one of its items or empty; the ISIN handlers compare that Text with
            // "CORP BOND".
            m_ComboBoxInstrumentType = new ToolStripComboBox();
            m_ComboBoxInstrumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_ComboBoxInstrumentType.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxInstrumentType.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxInstrumentType.Name = "m_ComboBoxInstrumentType";
            m_ComboBoxInstrumentType.Size = new System.Drawing.Size(90, 15);
            m_ComboBoxInstrumentType.AutoToolTip = true;
            m_ComboBoxInstrumentType.ToolTipText = "InstrumentType";
            m_ComboBoxInstrumentType.FlatStyle = FlatStyle.System;
            m_ComboBoxInstrumentType.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxInstrumentType.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxInstrumentType_SelectedIndexChanged);
            m_ComboBoxInstrumentType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxInstrumentType_KeyPress);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxInstrumentType);
            // Set up exactly like m_ComboBoxISINNumber, with the same size, autocomplete and
            // handler set, but bound to the m_ComboBoxISINNo handlers.
            m_ComboBoxISINNo = new ToolStripComboBox();
            m_ComboBoxISINNo.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxISINNo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            m_ComboBoxISINNo.AutoCompleteSource = AutoCompleteSource.ListItems;
            m_ComboBoxISINNo.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxISINNo.Name = "m_ComboBoxISINNo";
            m_ComboBoxISINNo.Size = new System.Drawing.Size(125, 15);
            m_ComboBoxISINNo.DropDownWidth = 124;
            m_ComboBoxISINNo.FlatStyle = FlatStyle.System;
            m_ComboBoxISINNo.AutoToolTip = true;
            m_ComboBoxISINNo.ToolTipText = "ISIN No";
            m_ComboBoxISINNo.FlatStyle = FlatStyle.System;
            m_ComboBoxISINNo.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxISINNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxISINNo_KeyPress);
            m_ComboBoxISINNo.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxISINNo_SelectedIndexChanged);
            m_ComboBoxISINNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxISINNo_KeyDown);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxISINNo);
            // The button is created here but, unlike the other items, is not passed to Items.Add
            // in this method.
            m_BtnQuickWatch = new ToolStripButton();
            // Instrument box is a pick-only list; AutoSize false below keeps the explicit 80-pixel
            // width instead of letting the item size itself.
            m_ComboBoxInstrument = new ToolStripComboBox();
            m_ComboBoxInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_ComboBoxInstrument.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxInstrument.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxInstrument.Name = "m_ComboBoxInstrumentType";
            m_ComboBoxInstrument.AutoSize = false;
            m_ComboBoxInstrument.Size = new System.Drawing.Size(80, 15);
            m_ComboBoxInstrument.AutoToolTip = true;
            m_ComboBoxInstrument.ToolTipText = "Instrument";
            m_ComboBoxInstrument.FlatStyle = FlatStyle.System;
            m_ComboBoxInstrument.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxInstrument.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxInstrument_SelectedIndexChanged);
            m_ComboBoxInstrument.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxInstrument_KeyPress);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxInstrument);
            // Editable scrip-code box with autocomplete; its padding also leaves one pixel on the
            // right, unlike the other items.
            m_ComboBoxScripCode = new ToolStripComboBox();
            m_ComboBoxScripCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            m_ComboBoxScripCode.AutoCompleteSource = AutoCompleteSource.ListItems;
            m_ComboBoxScripCode.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxScripCode.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxScripCode.Name = "m_ComboBoxScripCode";
            m_ComboBoxScripCode.Size = new System.Drawing.Size(90, 15);
            m_ComboBoxScripCode.AutoToolTip = true;
            m_ComboBoxScripCode.ToolTipText = "ScripCode";
            m_ComboBoxScripCode.FlatStyle = FlatStyle.System;
            m_ComboBoxScripCode.Padding = new Padding(1, 0, 1, 0);
            m_ComboBoxScripCode.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxScripCode_SelectedIndexChanged);
            m_ComboBoxScripCode.KeyDown += new KeyEventHandler(this.m_ComboBoxScripCode_KeyDown);
            m_ComboBoxScripCode.KeyPress += new KeyPressEventHandler(this.m_ComboBoxScripCode_KeyPress);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxScripCode);
            // Narrow 45-pixel pick-only box for group or series; AutoSize is turned off so that
            // width holds.
            m_ComboBoxGroupSeries = new ToolStripComboBox();
            m_ComboBoxGroupSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_ComboBoxGroupSeries.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxGroupSeries.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxGroupSeries.Name = "m_ComboBoxGroupSeries";
            m_ComboBoxGroupSeries.AutoSize = false;
            m_ComboBoxGroupSeries.Size = new System.Drawing.Size(45, 15);
            m_ComboBoxGroupSeries.FlatStyle = FlatStyle.System;
            m_ComboBoxGroupSeries.ToolTipText = "Group/Series";
            m_ComboBoxGroupSeries.FlatStyle = FlatStyle.System;
            m_ComboBoxGroupSeries.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxGroupSeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxGroupSeries_KeyPress);
            m_ComboBoxGroupSeries.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxGroupSeries_SelectedIndexChanged);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxGroupSeries);
            // Pick-only option type box at a fixed 50-pixel width.
            m_ComboBoxOptionType = new ToolStripComboBox();
            m_ComboBoxOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_ComboBoxOptionType.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxOptionType.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxOptionType.Name = "m_ComboBoxOptionType";
            m_ComboBoxOptionType.AutoSize = false;
            m_ComboBoxOptionType.Size = new System.Drawing.Size(50, 15);
            m_ComboBoxOptionType.AutoToolTip = true;
            m_ComboBoxOptionType.ToolTipText = "OptionType";
            m_ComboBoxOptionType.FlatStyle = FlatStyle.System;
            m_ComboBoxOptionType.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxOptionType.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxOptionType_SelectedIndexChanged);
            m_ComboBoxOptionType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxOptionType_KeyPress);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxOptionType);
            // Pick-only session box at a fixed 55-pixel width; AutoToolTip is not set here, unlike
            // most other boxes.
            m_ComboBoxSessionIndicator = new ToolStripComboBox();
            m_ComboBoxSessionIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_ComboBoxSessionIndicator.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxSessionIndicator.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxSessionIndicator.Name = "m_ComboBoxSessionIndicator";
            m_ComboBoxSessionIndicator.AutoSize = false;
            m_ComboBoxSessionIndicator.Size = new System.Drawing.Size(55, 15);
            m_ComboBoxSessionIndicator.ToolTipText = "SessionIndicator";
            m_ComboBoxSessionIndicator.FlatStyle = FlatStyle.System;
            m_ComboBoxSessionIndicator.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxSessionIndicator.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSessionIndicator_SelectedIndexChanged);
            m_ComboBoxSessionIndicator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxSessionIndicator_KeyPress);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxSessionIndicator);
            // Symbol box starts 200 pixels wide; the ISIN reset logic below widens it to 280 when
            // it reloads the full symbol list, and Sorted true keeps that list alphabetical.
            m_ComboBoxSymbol = new ToolStripComboBox();
            m_ComboBoxSymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            m_ComboBoxSymbol.AutoCompleteSource = AutoCompleteSource.ListItems;
            m_ComboBoxSymbol.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxSymbol.Name = "m_ComboBoxSymbol";
            m_ComboBoxSymbol.FlatStyle = FlatStyle.System;
            m_ComboBoxSymbol.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxSymbol.Size = new System.Drawing.Size(200, 15);
            m_ComboBoxSymbol.AutoToolTip = true;
            m_ComboBoxSymbol.ToolTipText = "Symbol";
            m_ComboBoxSymbol.Sorted = true;
            m_ComboBoxSymbol.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSymbol_SelectedIndexChanged);
            m_ComboBoxSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxSymbol_KeyDown);
            m_ComboBoxSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxSymbol_KeyPress);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxSymbol);
            // Pick-only, sorted currency list at a fixed 85-pixel width.
            m_ComboBoxCurrencyName = new ToolStripComboBox();
            m_ComboBoxCurrencyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_ComboBoxCurrencyName.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxCurrencyName.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxCurrencyName.Name = "m_ComboBoxCurrencyName";
            m_ComboBoxCurrencyName.AutoSize = false;
            m_ComboBoxCurrencyName.Size = new System.Drawing.Size(85, 15);
            m_ComboBoxCurrencyName.Sorted = true;
            m_ComboBoxCurrencyName.AutoToolTip = true;
            m_ComboBoxCurrencyName.ToolTipText = "CurrencyName";
            m_ComboBoxCurrencyName.FlatStyle = FlatStyle.System;
            m_ComboBoxCurrencyName.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxCurrencyName.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxCurrencyName_SelectedIndexChanged);
            m_ComboBoxCurrencyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxCurrencyName_KeyPress);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxCurrencyName);
            // Widest item on the toolstrip at 400 pixels; editable with autocomplete and sorted
            // entries, with KeyPress and KeyDown handlers as well as a selection handler.
            m_ComboBoxLMEUniqueInfo = new ToolStripComboBox();
            m_ComboBoxLMEUniqueInfo.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxLMEUniqueInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxLMEUniqueInfo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            m_ComboBoxLMEUniqueInfo.AutoCompleteSource = AutoCompleteSource.ListItems;
            m_ComboBoxLMEUniqueInfo.Name = "m_ComboBoxLMEUniqueInfo";
            m_ComboBoxLMEUniqueInfo.AutoSize = false;
            m_ComboBoxLMEUniqueInfo.Size = new System.Drawing.Size(400, 15);
            m_ComboBoxLMEUniqueInfo.Sorted = true;
            m_ComboBoxLMEUniqueInfo.AutoToolTip = true;
            m_ComboBoxLMEUniqueInfo.ToolTipText = "LME Info";
            m_ComboBoxLMEUniqueInfo.FlatStyle = FlatStyle.System;
            m_ComboBoxLMEUniqueInfo.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxLMEUniqueInfo_SelectedIndexChanged);
            m_ComboBoxLMEUniqueInfo.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxLMEUniqueInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxLMEUniqueInfo_KeyPress);
            m_ComboBoxLMEUniqueInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxLMEUniqueInfo_KeyDown);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxLMEUniqueInfo);
            // Custom text box type used for free-form strike entry; CharacterCasing Upper turns
            // any typed letters to upper case and MaxLength 10 stops input after ten characters.
            m_TextBoxStrikePrice = new CLorvaDexQuickWatchTextBoxStrikePrice();
            m_TextBoxStrikePrice.BorderStyle = BorderStyle.FixedSingle;
            m_TextBoxStrikePrice.CharacterCasing = CharacterCasing.Upper;
            m_TextBoxStrikePrice.Font = new Font("Tahoma", 8.25f);
            m_TextBoxStrikePrice.Name = "m_TextBoxStrikePrice";
            m_TextBoxStrikePrice.Size = new System.Drawing.Size(75, 15);
            m_TextBoxStrikePrice.AutoToolTip = true;
            m_TextBoxStrikePrice.ToolTipText = "StrikePrice";
            // Repeats the BorderStyle already set at the top of this block; the value is the same.
            m_TextBoxStrikePrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_TextBoxStrikePrice.Padding = new Padding(1, 0, 0, 0);
            m_TextBoxStrikePrice.MaxLength = 10;
            m_TextBoxStrikePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxStrikePrice_KeyPress);
            m_TextBoxStrikePrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_TextBoxStrikePrice_KeyUp);
            m_ToolStripQuickWatch.Items.Add(m_TextBoxStrikePrice);
            // Sorted false keeps expiry entries in insertion order; sorting them as plain text
            // would order date strings by their characters and not by date.
            m_ComboBoxExpiryDate = new ToolStripComboBox();
            m_ComboBoxExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_ComboBoxExpiryDate.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxExpiryDate.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxExpiryDate.Name = "m_ComboBoxExpiryDate";
            m_ComboBoxExpiryDate.Size = new System.Drawing.Size(90, 15);
            m_ComboBoxExpiryDate.Sorted = false;
            m_ComboBoxExpiryDate.AutoToolTip = true;
            m_ComboBoxExpiryDate.ToolTipText = "ExpiryDate";
            m_ComboBoxExpiryDate.FlatStyle = FlatStyle.System;
            m_ComboBoxExpiryDate.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxExpiryDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxExpiryDate_KeyPress);
            m_ComboBoxExpiryDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxExpiryDate_KeyDown);
            m_ComboBoxExpiryDate.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxExpiryDate_SelectedIndexChanged);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxExpiryDate);
            // Strike-price list kept in insertion order for the same reason; only a KeyDown
            // handler is wired, so picking an entry raises no selection handler from this code.
            m_ComboBoxStrikePrice = new ToolStripComboBox();
            m_ComboBoxStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_ComboBoxStrikePrice.Font = new Font("Tahoma", 8.25f);
            m_ComboBoxStrikePrice.ForeColor = System.Drawing.SystemColors.WindowText;
            m_ComboBoxStrikePrice.Name = "m_ComboBoxStrikePrice";
            m_ComboBoxStrikePrice.Size = new System.Drawing.Size(60, 15);
            m_ComboBoxStrikePrice.Sorted = false;
            m_ComboBoxStrikePrice.AutoToolTip = true;
            m_ComboBoxStrikePrice.ToolTipText = "StrikePrice";
            m_ComboBoxStrikePrice.FlatStyle = FlatStyle.System;
            m_ComboBoxStrikePrice.Padding = new Padding(1, 0, 0, 0);
            m_ComboBoxStrikePrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxStrikePrice_KeyDown);
            m_ToolStripQuickWatch.Items.Add(m_ComboBoxStrikePrice);
                       
            // Hides every optional selector, leaving the label, exchange, instrument type and
            // symbol boxes visible; other code must set Visible to true to show the rest.
            m_ComboBoxInstrument.Visible = false;
            m_ComboBoxScripCode.Visible = false;
            m_ComboBoxGroupSeries.Visible = false;
            m_ComboBoxOptionType.Visible = false;
            m_ComboBoxSessionIndicator.Visible = false;
            m_TextBoxStrikePrice.Visible = false;
            m_ComboBoxExpiryDate.Visible = false;
            m_ComboBoxCurrencyName.Visible = false;
            m_ComboBoxLMEUniqueInfo.Visible = false;
            m_ComboBoxStrikePrice.Visible = false;
            m_ComboBoxISINNo.Visible = false;
            m_ComboBoxISINNumber.Visible = false;

            // Tooltips show only when the setting is on and the toolstrip is not docked in a form.
            // ShowItemToolTips is assigned on both branches, so the result never depends on the
            // toolstrip's default.
            if (m_bShowToolBarToolTips && m_ToolStripQuickWatch.DockingForm == null)
            {
                m_ToolStripQuickWatch.ShowItemToolTips = true;
            }
            else
            {
                m_ToolStripQuickWatch.ShowItemToolTips = false;
            }
            // Always returns 0 when it completes; any exception from the setup above passes
            // straight to the caller.
            return (0);
        }

        /// <summary>
        /// Enter adds to the market watch; for corporate bonds, a Delete or Backspace that would
        /// empty the ISIN box resets it to its first item and restores the full symbol list.
        /// Requires m_ComboBoxISINNo and m_ComboBoxSymbol each to hold at least one item, or
        /// Items[0] throws ArgumentOutOfRangeException.
        /// </summary>
        private void m_ComboBoxISINNo_KeyDown(object sender, KeyEventArgs e)  
        {
            // Key value 13 is Enter. The method carries on after MarketWatchAdd, but Enter is
            // neither 8 nor 46, so the reset branches below do not run for it.
            if (e.KeyValue == 13)
            {
                MarketWatchAdd();
            }
            // The reset logic runs only when the instrument type text is exactly "CORP BOND" and
            // the ISIN box is not empty.
            if (m_ComboBoxInstrumentType.Text == "CORP BOND" && m_ComboBoxISINNo.Text.Length != 0)
            {
                // SelectedText equal to Text means the whole entry is highlighted, as after
                // autocomplete or select-all, so Delete (46) or Backspace (8) would remove all of
                // it.
                if (m_ComboBoxISINNo.SelectedText == m_ComboBoxISINNo.Text)
                {
                    if (e.KeyValue == 46 || e.KeyValue == 8)
                    {
                        // The symbol list is cleared before it is refilled, so the AddRange below
                        // does not stack duplicates onto entries left from an earlier filter.
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Size = new Size(280, 15);
                        // Puts back the first ISIN entry in place of the text about to be deleted.
                        m_ComboBoxISINNo.Text = m_ComboBoxISINNo.Items[0].ToString();
                        // Reloads every symbol from m_objArrAllSymbols and selects the first as
                        // the shown text.
                        m_ComboBoxSymbol.Items.AddRange(m_objArrAllSymbols.ToArray());
                        m_ComboBoxSymbol.Text = m_ComboBoxSymbol.Items[0].ToString();
                    }
                }
                // && binds tighter than ||, so this reads (one character and Backspace) or (one
                // character and Delete). KeyDown fires before the key edits the text, so Length
                // still counts the character about to go; for example, text "I" plus Backspace
                // gives Length 1 and triggers the reset. When that lone character is also fully
                // selected, the block above has already run, and this one repeats the same reset.
                if (m_ComboBoxISINNo.Text.Length == 1 && e.KeyValue == 8 || m_ComboBoxISINNo.Text.Length == 1 && e.KeyValue == 46)
                {
                    m_ComboBoxSymbol.Items.Clear();
                    m_ComboBoxSymbol.Size = new Size(280, 15);
                    m_ComboBoxISINNo.Text = m_ComboBoxISINNo.Items[0].ToString();
                    m_ComboBoxSymbol.Items.AddRange(m_objArrAllSymbols.ToArray());
                    m_ComboBoxSymbol.Text = m_ComboBoxSymbol.Items[0].ToString();
                }
            }
        }

        /// <summary>
        /// Same logic as m_ComboBoxISINNo_KeyDown, applied to m_ComboBoxISINNumber; both it and
        /// m_ComboBoxSymbol need at least one item before Items[0] is read.
        /// </summary>
        private void m_ComboBoxISINNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter; the corporate-bond checks below still run afterwards but do
            // not match this key.
            if (e.KeyValue == 13)
            {
                MarketWatchAdd();
            }
            // Limited to the "CORP BOND" instrument type and a non-empty ISIN box.
            if (m_ComboBoxInstrumentType.Text == "CORP BOND" && m_ComboBoxISINNumber.Text.Length != 0)
            {
                // Whole entry highlighted, so Delete (46) or Backspace (8) would clear it
                // completely.
                if (m_ComboBoxISINNumber.SelectedText == m_ComboBoxISINNumber.Text)
                {
                    if (e.KeyValue == 46 || e.KeyValue == 8)
                    {
                        // Cleared before refilling so the symbol list holds each entry from
                        // m_objArrAllSymbols once.
                        m_ComboBoxSymbol.Items.Clear();
                        m_ComboBoxSymbol.Size = new Size(280, 15);
                        m_ComboBoxISINNumber.Text = m_ComboBoxISINNumber.Items[0].ToString();
                        m_ComboBoxSymbol.Items.AddRange(m_objArrAllSymbols.ToArray());
                        m_ComboBoxSymbol.Text = m_ComboBoxSymbol.Items[0].ToString();
                    }
                }
                // Same one-character test as in the other handler: Length is read before the key
                // removes the last character.
                if (m_ComboBoxISINNumber.Text.Length == 1 && e.KeyValue == 8 || m_ComboBoxISINNumber.Text.Length == 1 && e.KeyValue == 46)
                {
                    m_ComboBoxSymbol.Items.Clear();
                    m_ComboBoxSymbol.Size = new Size(280, 15);
                    m_ComboBoxISINNumber.Text = m_ComboBoxISINNumber.Items[0].ToString();
                    m_ComboBoxSymbol.Items.AddRange(m_objArrAllSymbols.ToArray());
                    m_ComboBoxSymbol.Text = m_ComboBoxSymbol.Items[0].ToString();
                }
            }
        }
        #endregion
    }
}
