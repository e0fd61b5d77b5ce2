/*
 * Builds the cascading Chart Studies and Chart Indicators drop-down menus of the terminal form by
 * appending items in display order. Every leaf entry is a text-only menu item wired to one of two
 * handlers: m_ToolStripDropDownItemChartStudies_Click for studies, or
 * m_ToolStripDropDownItemChartIndicator_Click for indicators. Group headers carry no handler and
 * exist only to open their submenus. Separators are added between entries to split them into
 * visual groups. The indicator builder also stores its "Line's" submenu in the
 * m_ToolStripDropDownItemIndicatorsType field, the only form state either method writes. Each Add
 * appends, so each builder is meant to run once per target drop-down, and a second call would
 * duplicate every entry.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration.Install;
using TickerPlant_Common;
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

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Private Members
        /// <summary>
        /// Callback to get the Chart Study menus
        /// </summary>
        /// <param name="f_ToolStripItem"></param>
        private void CreateChartStudiesMenuItems(System.Windows.Forms.ToolStripDropDownItem f_ToolStripItem)
        {
            // Items appear in the order they are appended, so moving a line reorders the menu.
            // This overload creates a menu item with the given text, no image (null) and the click
            // handler attached. Every study leaf shares the same handler, so the clicked item,
            // passed as sender, is the only thing here that tells one study from another.
            f_ToolStripItem.DropDownItems.Add("Price", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            // Add(string) creates a menu item that can hold its own DropDownItems, which the cast
            // relies on. The header gets no handler, so clicking it only opens its children. This
            // local variable is reused for every later group header.
            System.Windows.Forms.ToolStripDropDownItem ToolStripDropDownItemParent = (System.Windows.Forms.ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Deviation's");
            // Children go into the header's own DropDownItems, so they appear in a submenu one
            // level below the top list. The two deviation studies are the only entries of this
            // group.
            ToolStripDropDownItemParent.DropDownItems.Add("Absolute Deviation", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Standard Deviation", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            // A separator is a non-clickable divider with no handler. It only groups the
            // neighbouring top-level entries visually.
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            f_ToolStripItem.DropDownItems.Add("ADX", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Aroon", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Chaikin Volatility", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Heiken Ashi", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Open Interest", null,new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Cumulative OI", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Put Call Ratio", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Put Call Ratio Cum.", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Directional Movement", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("TRIX", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            // Reassigning the local drops only the reference to the "Deviation's" header. That
            // header and its children stay attached to f_ToolStripItem, which now holds them.
            ToolStripDropDownItemParent = (System.Windows.Forms.ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Distributions's");
            // The two distribution studies are the only children of this header, and both route to
            // the shared study handler.
            ToolStripDropDownItemParent.DropDownItems.Add("Accumulation Distribution", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Williams Accumulation Distribution", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            #region Oscillator
            // The region directives around this group only fold source in the editor and change
            // nothing at run time. This header holds thirteen oscillator studies, split by three
            // separators.
            ToolStripDropDownItemParent = (System.Windows.Forms.ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Oscillator's");
            ToolStripDropDownItemParent.DropDownItems.Add("Aroon Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Chaikin Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("ChandeMomentum Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Price Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("DetrendedPrice Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            // Separators are also allowed inside a submenu. The three placed here divide the
            // oscillator studies into four visual groups within the cascade.
            ToolStripDropDownItemParent.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            ToolStripDropDownItemParent.DropDownItems.Add("Elliot Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Ultimate Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            ToolStripDropDownItemParent.DropDownItems.Add("Volume Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Stochastic Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Awesome Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            ToolStripDropDownItemParent.DropDownItems.Add("Momentum Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("PrimeNumber Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("KST Oscillator", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            #endregion // End Oscillator Section
            // Adding to f_ToolStripItem again closes the oscillator group, so the following items
            // are top-level entries once more.
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            f_ToolStripItem.DropDownItems.Add("Average True Range", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Bollinger Band Width", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Change", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Ease Of Movement", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            #region Volume
            // The header text comes from a constant rather than a literal, so its displayed label
            // follows whatever the constant holds.
            ToolStripDropDownItemParent = (System.Windows.Forms.ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE);
            // The same constant also labels the first child, so the header and this leaf show
            // identical text. Only the leaf has the study handler, so clicking the header just
            // opens the submenu. The group holds eight volume studies, with one separator after
            // the third.
            ToolStripDropDownItemParent.DropDownItems.Add(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE, null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Volume Rate Of Change", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Positive Volume Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            ToolStripDropDownItemParent.DropDownItems.Add("Negative Volume Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("On Balance Volume", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Price And Volume Trend", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Delivery Quantity", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Cumulative Volume", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            #endregion // End Volume Section
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            #region Index
            // The index group holds sixteen studies, with a single separator after the third.
            ToolStripDropDownItemParent = (System.Windows.Forms.ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Index's");
            ToolStripDropDownItemParent.DropDownItems.Add("Accumulation SwingIndex", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Commodity Channel Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Force Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            ToolStripDropDownItemParent.DropDownItems.Add("Money Flow Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Performance Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Relative Strength Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Smoothened RSI", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Swing Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("TradeVolumeIndex", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("True Strength Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Mass Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Kairi Relative Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Market Facilitation Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Stochastic RSI", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("SMI", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            ToolStripDropDownItemParent.DropDownItems.Add("Intraday Intensity Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            #endregion // End Index Section
            // From here to the end of the method every item is top-level. One separator splits
            // them into a block of ten and a block of eight.
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            f_ToolStripItem.DropDownItems.Add("ChaikinMoneyFlow", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("High Low Spread", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Historical Volatility", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("MACD", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Median Price", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Momentum", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Linear Regression Slope", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Price Rate Of Change", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Typical Price", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("VerticalHorizontalFilter", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            // The "%" in this label is plain text. Only "&" has special meaning in ToolStrip item
            // text.
            f_ToolStripItem.DropDownItems.Add("Williams%R", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Weighted Closed", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Center Of Gravity", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Balance of power", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Dynamic Index", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Bollinger Bands %B", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            f_ToolStripItem.DropDownItems.Add("Schaff Trend Cycle", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
            // The study menu ends on a leaf with no trailing separator, so studies appended below
            // it show at the bottom of the top-level list.
            f_ToolStripItem.DropDownItems.Add("Vortex", null, new EventHandler(m_ToolStripDropDownItemChartStudies_Click));
        }
        /// <summary>
        /// Callback to get the Chart Indicator menus
        /// </summary>
        /// <param name="f_ToolStripItem"></param>
        private void CreateChartIndicatorsMenuItems(System.Windows.Forms.ToolStripDropDownButton f_ToolStripItem)
        {
            // This builder accepts only a ToolStripDropDownButton, while the study builder takes
            // the wider ToolStripDropDownItem base type and can be hung under either a menu item
            // or a button. Every indicator leaf shares
            // m_ToolStripDropDownItemChartIndicator_Click, so again the sender item is what
            // distinguishes them.
            f_ToolStripItem.DropDownItems.Add("Bollinger On price", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            // Dema and Tema are fenced by separators on both sides, forming their own two-item
            // group between the Bollinger entry and the "Line's" submenu.
            f_ToolStripItem.DropDownItems.Add("Dema", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Tema", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            // Unlike the study headers, this submenu header is kept in a form field, so it stays
            // reachable after the method returns. Calling the method again would overwrite the
            // field with a new header, while the old header stayed in the menu.
            this.m_ToolStripDropDownItemIndicatorsType = (System.Windows.Forms.ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Line's");
            this.m_ToolStripDropDownItemIndicatorsType.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            // The line entries are added through the field rather than f_ToolStripItem, so they
            // sit in the "Line's" submenu one level below the button.
            this.m_ToolStripDropDownItemIndicatorsType.DropDownItems.Add("Dynamic Horizontal Line", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            this.m_ToolStripDropDownItemIndicatorsType.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            this.m_ToolStripDropDownItemIndicatorsType.DropDownItems.Add("Vertical Line", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            this.m_ToolStripDropDownItemIndicatorsType.DropDownItems.Add("Horizontal Line", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            // This label comes from a constant, so its text follows the constant's value. It is a
            // separate entry from the top-level "ATP Indicator" item added at the end, although
            // both call the same handler.
            this.m_ToolStripDropDownItemIndicatorsType.DropDownItems.Add(TERMINAL_DATASET_COLUMN_ATP_FEEDPLUGININTERFACE, null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            this.m_ToolStripDropDownItemIndicatorsType.DropDownItems.Add("Intraday VWAP", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            // Adding to f_ToolStripItem again closes the "Line's" group and starts the block of
            // channel, regression and moving-average indicators.
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            f_ToolStripItem.DropDownItems.Add("Envelope", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("IchiMoku", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Keltner Channel", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Linear Regression", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Time Series ForeCast", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("MovingAverage", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            // This separator-bounded block groups five indicators, from Parabolic SAR to Volume On
            // Price, before Zig Zag stands alone between two separators.
            f_ToolStripItem.DropDownItems.Add("Parabolic SAR", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Pivot Point", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Swing", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("SuperTrend", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Volume On Price", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            f_ToolStripItem.DropDownItems.Add("Zig Zag", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            // From here to the end of the method the entries form one long block with no further
            // separators.
            f_ToolStripItem.DropDownItems.Add("PowerTrade", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Alligator", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("GapUp", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("GapDown", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("DonChian", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Linear Regression ForeCast", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Chande Vidya", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Hull MovingAverage", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("ChandelierExit", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Williams Fractals", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            // The doubled ampersand is the ToolStrip escape for a literal "&", so the item
            // displays as "Dynamic S&R"; a single one would instead mark the next letter as a
            // keyboard mnemonic. The item's Text property still holds both characters, so any code
            // that matches this entry by its text must use the doubled form.
            f_ToolStripItem.DropDownItems.Add("Dynamic S&&R", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Central Pivot Range", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Daily Pivot Point", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Weekly Pivot Point", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Monthly Pivot Point", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("Yearly Pivot Point", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            f_ToolStripItem.DropDownItems.Add("ATR Trailing Stop", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
            // This top-level leaf is distinct from the constant-labelled entry inside "Line's".
            // Entries appended after it appear at the very bottom of the button's list.
            f_ToolStripItem.DropDownItems.Add("ATP Indicator", null, new EventHandler(m_ToolStripDropDownItemChartIndicator_Click));
        }
        #endregion
    }
}
