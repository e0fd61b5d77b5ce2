using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace BriroDor
{
    /// <summary>
    /// Creates the main window's tool strips once at start (from IntializeTerminalToolBar, before
    /// InitialiseTickerComponent navigates the ticker's browser) and hands each to TerminalToolBar,
    /// which docks it, keeps it in its control map (show/hide and skin buttons, login, reset on
    /// log-off) and ties it to its View > Toolbars menu item.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// The strips go into the top panel, under the main menu, in the order ArrangeToolBars re-adds
        /// them after the logon (module list, index watch, quick watch, time watch, price ticker,
        /// chart), so the layout does not change when the preferences are applied. The news ticker
        /// goes into the bottom panel: LoadPreferences empties the top panel and ArrangeToolBars does
        /// not put it back, and SetScreenLastPoint counts it as a bottom strip. Each strip carries the
        /// name that ArrangeToolBars, GetToolBarSequence and CLorvaDexToolStrip compare with; the
        /// price and news tickers, which nothing compares by name, are named after their siblings'
        /// pattern. The window opens logged out, as after DeInitialiseConnection: every strip hidden
        /// until the logon shows those the preferences ask for.
        /// </summary>
        private void InitialiseTerminalToolStrips()
        {
            InitialiseModuleListToolBar(DockStyle.Top);
            InitilizeIndexWatchToolBar();
            InitialiseQuickWatchToolBar();
            InitialiseTimeWatchToolBar();
            IntializeTickerToolBar();
            InitialiseChartToolBar(DockStyle.Top);
            IntializeNewsTicker();

            m_ToolStripModuleListTools.Name = "ModuleListToolBar";
            m_ToolStripIndexWatch.Name = "IndexWatch";
            m_ToolStripQuickWatch.Name = "QuickWatch";
            m_ToolStripTimeWatch.Name = "TimeWatchToolBar";
            m_ToolStripTickerTools.Name = "TickerToolBar";
            m_ToolStripChartTools.Name = "ChartToolBar";
            m_ToolStripNewsTickerTools.Name = "NewsTickerToolBar";

            m_objLorvaDexToolBar.OnDockFormEnabled += new DockFormEnabled(m_objLorvaDexToolBar_OnDockFormEnabled);

            AddTerminalToolStrip(m_ToolStripModuleListTools, PanelPostion.TOP, m_MenuItemModuleListToolBar);
            AddTerminalToolStrip(m_ToolStripIndexWatch, PanelPostion.TOP, m_MenuItemIndexWatch);
            AddTerminalToolStrip(m_ToolStripQuickWatch, PanelPostion.TOP, m_MenuItemQuickWatch);
            AddTerminalToolStrip(m_ToolStripTimeWatch, PanelPostion.TOP, m_MenuItemTimeWatch);
            AddTerminalToolStrip(m_ToolStripTickerTools, PanelPostion.TOP, m_MenuItemTicker);
            AddTerminalToolStrip(m_ToolStripChartTools, PanelPostion.TOP, m_MenuItemChartToolbar);
            AddTerminalToolStrip(m_ToolStripNewsTickerTools, PanelPostion.BOTTOM, m_ToolStripMenuItemNewsTicker);
        }

        /// <summary>
        /// Docks one strip in the given panel with its menu item, not stretched, with the skin and
        /// show/hide buttons, and hides it until the logon.
        /// </summary>
        private void AddTerminalToolStrip(CLorvaDexToolStrip f_objToolStrip, PanelPostion f_objPanelPostion, ToolStripMenuItem f_objMenuItem)
        {
            m_objLorvaDexToolBar.AddToolBarCtrl(f_objToolStrip, f_objPanelPostion, null, f_objMenuItem, false, true);
            f_objToolStrip.Visible = false;
        }
    }
}
