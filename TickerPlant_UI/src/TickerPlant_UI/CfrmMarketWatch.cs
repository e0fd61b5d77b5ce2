/*
 * Exposes a market watch form's events, display flags and saved window bounds, and emulates
 * maximize, minimize and restore for the form when it is an MDI child. Each public event only adds
 * or removes handlers on a private delegate field, and the form raises the event by calling that
 * field. WndProc intercepts system commands and keeps the m_bMaximize, m_bMinimize, m_bIsMaximized
 * and m_bIsRestored flags in step with the bounds saved in m_objRestoreSize and m_objLocation. For
 * the emulated maximize it calls m_delMaximizeWindow instead of letting Windows maximize the
 * window. WindowStateMaximised records the parent's maximize state and, when both CUIFunctions RTD
 * flags are on, sends the watched keys to m_delGetTouchLine.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        /// <summary>
        /// The add and remove accessors write straight to m_delChartBroadCastKey, so the field is
        /// null until the first handler is added and becomes null again after the last one is
        /// removed. Code that raises it must check for null, as the calls to m_delMaximizeWindow
        /// and m_delGetTouchLine below do. Every event in this class follows the same pattern, each
        /// with its own field.
        /// </summary>
        public event m_objChartBroadCastKey m_eventChartBroadCastKey
        {
            add
            {
                m_delChartBroadCastKey += value;
            }
            // Removing a handler that was never added leaves the field unchanged. Removing a
            // handler that was added twice takes off only the last copy, so it is still called
            // once.
            remove
            {
                m_delChartBroadCastKey -= value;
            }
        }

        public event AddPredefinedMktWatch m_eventAddPredefinedMktWatch
        {
            add
            {
                m_delAddPredefinedMktWatch += value;
            }
            remove
            {
                m_delAddPredefinedMktWatch -= value;
            }
        }

        public event ProcessContractTypeAndGetKeyForUniqueSymbol m_eventProcessContractTypeAndGetKeyForUniqueSymbol
        {
            add
            {
                m_delProcessContractTypeAndGetKeyForUniqueSymbol += value;
            }
            remove
            {
                m_delProcessContractTypeAndGetKeyForUniqueSymbol -= value;
            }
        }

        public event AddOptionScripInSymbolSearch m_eventAddOptionScripInSymbolSearch
        {
            add
            {
                m_delAddOptionScripInSymbolSearch += value;
            }
            remove
            {
                m_delAddOptionScripInSymbolSearch -= value;
            }
        }

        public event CheckMaxLimitInMktWatch m_eventCheckMaxLimitInMktWatch
        {
            add
            {
                m_delCheckMaxLimitInMktWatch += value;
            }
            remove
            {
                m_delCheckMaxLimitInMktWatch -= value;
            }
        }

        public event VisualSettingsChanged VisualSettingsChangedEvent
        {
            add
            {
                m_delVisualSettingsChanged += value;
            }
            remove
            {
                m_delVisualSettingsChanged -= value;
            }
        }

        /// <summary>
        /// PasteEvent and CopyEvent share the SendPasteInfoToParent delegate type but write to
        /// separate fields, m_delPaste and m_delCopy. A handler added to one is not called for the
        /// other, and it must be removed from the same event it was added to.
        /// </summary>
        public event SendPasteInfoToParent PasteEvent
        {
            add
            {
                m_delPaste += value;
            }
            remove
            {
                m_delPaste -= value;
            }
        }

        public event SendPasteInfoToParent CopyEvent
        {
            add
            {
                m_delCopy += value;
            }
            remove
            {
                m_delCopy -= value;
            }
        }

        public event m_objProcessAlerts m_eventProcessAlerts
        {
            add
            {
                m_delProcessAlerts += value;
            }
            remove
            {
                m_delProcessAlerts -= value;
            }
        }

        public event m_objCallSelectChart m_eventCallSelectChart
        {
            add
            {
                m_delCallSelectChart += value;
            }
            remove
            {
                m_delCallSelectChart -= value;
            }
        }

        public event m_objCallTimeSales m_eventCallTimeSales
        {
            add
            {
                m_delCallTimeSales += value;
            }
            remove
            {
                m_delCallTimeSales -= value;
            }
        }

        public event m_objApplyProfile m_eventApplyProfile
        {
            add
            {
                m_delApplyProfile += value;
            }
            remove
            {
                m_delApplyProfile -= value;
            }
        }

        public event m_objCopyObject m_eventCopyObject
        {
            add
            {
                m_delCopyObject += value;
            }
            remove
            {
                m_delCopyObject -= value;
            }
        }

        public event m_objCutObject m_eventCutObject
        {
            add
            {
                m_delCutObject += value;
            }
            remove
            {
                m_delCutObject -= value;
            }
        }

        public event m_objDelegateCompanyProfileProcessFromMarketWatch m_objEventCompanyProfileProcessFromMarketWatch
        {
            add
            {
                m_delCompanyProfileProcessFromMarketWatch += value;
            }
            remove
            {
                m_delCompanyProfileProcessFromMarketWatch -= value;
            }
        }

        public event SendExcelKeyToExcelServer SendKeyToExcel
        {
            add
            {
                m_delSendKeyToExcel += value;
            }
            remove
            {
                m_delSendKeyToExcel -= value;
            }
        }

        public event m_objDelegateGetNewsFromMarketWatch m_objEventGetNewsFromMarketWatch
        {
            add
            {
                m_delGetNewsFromMarketWatch += value;
            }
            remove
            {
                m_delGetNewsFromMarketWatch -= value;
            }
        }

        public event m_objNewsDetailFromMarketWatch m_eventNewsDetailFromMarketWatch
        {
            add
            {
                m_delNewsDetailFromMarketWatch += value;
            }
            remove
            {
                m_delNewsDetailFromMarketWatch -= value;
            }
        }

        public event SendTPNewsDelBCastRequest m_eventSendTPNewsDelBCastRequestEvnt
        {
            add
            {
                m_delSendTPNewsDelBCastRequest += value;
            }
            remove
            {
                m_delSendTPNewsDelBCastRequest -= value;
            }
        }

        public event SendDJNewsDelBCastRequest SendDJNewsDelBCastRequestEvnt
        {
            add
            {
                m_delSendDJNewsDelBCastRequest += value;
            }
            remove
            {
                m_delSendDJNewsDelBCastRequest -= value;
            }
        }

        public event m_objAddFAOScrip m_eventAddFAOScrip
        {
            add
            {
                m_delAddFAOScrip += value;
            }
            remove
            {
                m_delAddFAOScrip -= value;
            }
        }

        public event m_objAddOptionsScrip m_eventAddOptionsScrip
        {
            add
            {
                m_delAddOptionsScrip += value;
            }
            remove
            {
                m_delAddOptionsScrip -= value;
            }
        }

        public event m_DelRowDoubleClick m_eventRowDoubleClick
        {
            add
            {
                m_delRowDoubleClick += value;
            }
            remove
            {
                m_delRowDoubleClick -= value;
            }
        }

        /// <summary>
        /// m_eventLinked and m_eventUnlinked keep separate fields. A subscriber that wants both
        /// notices must add a handler to each event.
        /// </summary>
        public event m_DelLinked m_eventLinked
        {
            add
            {
                m_delLinked += value;
            }
            remove
            {
                m_delLinked -= value;
            }
        }

        public event m_DelUnlinked m_eventUnlinked
        {
            add
            {
                m_delUnlinked += value;
            }
            remove
            {
                m_delUnlinked -= value;
            }
        }

        public event m_objMoneyMarketInstrumentName m_eventGetMoneyMarketInstrumentName
        {
            add
            {
                m_delGetMoneyMarketInstrumentName += value;
            }
            remove
            {
                m_delGetMoneyMarketInstrumentName -= value;
            }
        }

        public event m_objPivotPointCalculator m_eventPivotPointCalculator
        {
            add
            {
                m_delPivotPointCalculator += value;
            }
            remove
            {
                m_delPivotPointCalculator -= value;
            }
        }

        public event m_objBond m_eventBond
        {
            add
            {
                m_delBond += value;
            }
            remove
            {
                m_delBond -= value;
            }
        }

        public event m_objProcessPortfolioWithoutBCast m_eventProcessPortfolioWithoutBCast
        {
            add
            {
                m_delProcessPortfolioWithoutBCast += value;
            }
            remove
            {
                m_delProcessPortfolioWithoutBCast -= value;
            }
        }

        public event m_DelReadExcelProfile m_EventReadExcelProfile
        {
            add
            {
                m_delReadExcelProfile += value;
            }
            remove
            {
                m_delReadExcelProfile -= value;
            }
        }

        public event m_objAddPriceAndYield m_eventAddPriceAndYield
        {
            add
            {
                m_delAddPriceAndYield += value;
            }
            remove
            {
                m_delAddPriceAndYield -= value;
            }
        }

        public event m_objDefaultColumnProfile m_eventDefaultColumnProfile
        {
            add
            {
                m_delDefaultColumnProfile += value;
            }
            remove
            {
                m_delDefaultColumnProfile -= value;
            }
        }

        public event m_objUserDefinedColumnProfile m_eventUserDefinedColumnProfile
        {
            add
            {
                m_delUserDefinedColumnProfile += value;
            }
            remove
            {
                m_delUserDefinedColumnProfile -= value;
            }
        }

        public event m_objDelegateMarketWatchBulkDealProfileProcessFromMarketWatch m_objEventMarketWatchBulkDealProfileProcessFromMarketWatch
        {
            add
            {
                m_delMarketWatchBulkDealProfileProcessFromMarketWatch += value;
            }
            remove
            {
                m_delMarketWatchBulkDealProfileProcessFromMarketWatch -= value;
            }
        }

        public event m_DelOpenSpreadConfig m_eventOpenSpreadConfig
        {
            add
            {
                m_delOpenSpreadConfig += value;
            }
            remove
            {
                m_delOpenSpreadConfig -= value;
            }
        }

        public event m_DelProcessCustomChartForSpread m_eventProcessCustomChartForSpread
        {
            add
            {
                m_delProcessCustomChartForSpread += value;
            }
            remove
            {
                m_delProcessCustomChartForSpread -= value;
            }
        }

        public event m_DelProcessCustomChartForLink m_eventProcessCustomChartForLink
        {
            add
            {
                m_delProcessCustomChartForLink += value;
            }
            remove
            {
                m_delProcessCustomChartForLink -= value;
            }
        }

        public event m_objProcessNewsConfig m_eventProcessNewsConfig
        {
            add
            {
                m_delProcessNewsConfig += value;
            }
            remove
            {
                m_delProcessNewsConfig -= value;
            }
        }

        public event m_DelegateFillBseNse m_EventFillBseNse
        {
            add
            {
                m_delFillBseNse += value;
            }
            remove
            {
                m_delFillBseNse -= value;
            }
        }

        /// <summary>
        /// Like the other plain properties up to IsTopWindow, this reads and writes its backing
        /// field with no check, no repaint and no event. Any visible effect comes from code that
        /// reads the field later.
        /// </summary>
        public bool Scrollable
        {
            get
            {
                return m_bScrollable;
            }
            set
            {
                m_bScrollable = value;
            }
        }

        public bool IsAddingFutureScrip
        {
            get
            {
                return m_bAddingFutureScrip;
            }
            set
            {
                m_bAddingFutureScrip = value;
            }
        }

        /// <summary>
        /// This is only a flag. Setting it does not raise m_eventLinked or m_eventUnlinked.
        /// </summary>
        public bool IsLinkMktWatch
        {
            get
            {
                return m_bIsLinkMktWatch;
            }
            set
            {
                m_bIsLinkMktWatch = value;
            }
        }

        /// <summary>
        /// This flag is kept apart from the real visibility. WndProc hides
        /// m_objTickerPlantPanelSymblSearch.SymbolSearchListView directly and does not update this
        /// flag, so the two can differ.
        /// </summary>
        public bool IsSymblSrchPanelVisible
        {
            get
            {
                return m_bIsSymblSrchPanelVisible;
            }
            set
            {
                m_bIsSymblSrchPanelVisible = value;
            }
        }

        /// <summary>
        /// The property is static, so one value is shared by every CfrmMarketWatch instance.
        /// Setting it through any caller changes it for all of them at once.
        /// </summary>
        public static int InstanceCount
        {
            get
            {
                return m_nInstanceCount;
            }
            set
            {
                m_nInstanceCount = value;
            }
        }

        /// <summary>
        /// The name is stored as given, and null or empty values are accepted.
        /// </summary>
        public string PortfolioName
        {
            get
            {
                return m_strPortfolioName;
            }
            set
            {
                m_strPortfolioName = value;
            }
        }

        /// <summary>
        /// Backed by m_strColumnProfileName. The setter only stores the name and does not apply the
        /// profile to the list.
        /// </summary>
        public string ColumnProfile
        {
            get
            {
                return m_strColumnProfileName;
            }
            set
            {
                m_strColumnProfileName = value;
            }
        }
        
        public bool AutoFitChanged
        {
            get
            {
                return m_bAutoFitChanged;
            }
            set
            {
                m_bAutoFitChanged = value;
            }
        }

        /// <summary>
        /// The value is stored as given with no range check, so zero and negative values pass
        /// through.
        /// </summary>
        public int ChangeSize
        {
            get
            {
                return (m_nChangeSize);
            }
            set
            {
                m_nChangeSize = value;
            }
        }

        /// <summary>
        /// IsSortApply and IsAscending only record the sort choice. Setting either one does not
        /// re-sort the list.
        /// </summary>
        public bool IsSortApply
        {
            get
            {
                return m_bIsSortApply;
            }
            set
            {
                m_bIsSortApply = value;
            }
        }

        public bool IsAscending
        {
            get
            {
                return m_bIsAscending;
            }
            set
            {
                m_bIsAscending = value;
            }
        }

        public bool IsExcelWatch
        {
            get
            {
                return m_bIsExcelWatch;
            }
            set
            {
                m_bIsExcelWatch = value;
            }
        }
        /// <summary>
        /// IsHeaderVisible and ColumnHeaderVisible use separate fields, m_bIsHeaderVisible and
        /// m_bColumnHeaderVisible, so setting one does not change the other.
        /// </summary>
        public bool IsHeaderVisible
        {
            get
            {
                return m_bIsHeaderVisible;
            }
            set
            {
                m_bIsHeaderVisible = value;
            }
        }

        public bool IsTitleVisible
        {
            get
            {
                return m_bIsTitileVisible;
            }
            set
            {
                m_bIsTitileVisible = value;
            }
        }

        /// <summary>
        /// WindowStateMaximised reads this flag and returns early while it is true. A floating
        /// window therefore keeps its old m_bIsMDIMaximised value when the parent's maximize state
        /// changes.
        /// </summary>
        public bool IsFloat
        {
            get
            {
                return m_bIsFloat;
            }
            set
            {
                m_bIsFloat = value;
            }
        }

        public bool IsLabelVisible
        {
            get
            {
                return m_bIsLabelVisible;
            }
            set
            {
                m_bIsLabelVisible = value;
            }
        }

        public bool TickColorForBackGround
        {
            get
            {
                return m_bTickColorForBackground;
            }
            set
            {
                m_bTickColorForBackground = value;
            }
        }

        public bool ColumnHeaderVisible
        {

            get
            {
                return m_bColumnHeaderVisible;
            }
            set
            {
                m_bColumnHeaderVisible = value;
            }
        }

        public bool ZoomSelectedRow
        {
            get
            {
                return m_bZoomSelectedRow;
            }
            set
            {
                m_bZoomSelectedRow = value;
            }
        }

        /// <summary>
        /// These four properties expose the dock and restore geometry fields. m_objRestoreSize and
        /// m_objLocation, behind m_bRestoreSize and m_bLocation, are the same fields that WndProc
        /// saves before a move or resize and applies on restore or on leaving the emulated
        /// maximize. Setting them from outside therefore changes where the window goes back to.
        /// </summary>
        public Point m_bDockLocation
        {
            get
            {
                return m_objDockLocation;
            }
            set
            {
                m_objDockLocation = value;
            }
        }

        public Size m_bDockSize
        {
            get
            {
                return (m_objDockSize);
            }
            set
            {
                m_objDockSize = value;
            }
        }

        public Point m_bLocation
        {
            get
            {
                return (m_objLocation);
            }
            set
            {
                m_objLocation = value;
            }
        }

        public Size m_bRestoreSize
        {
            get
            {
                return (m_objRestoreSize);
            }
            set
            {
                m_objRestoreSize = value;
            }
        }

        /// <summary>
        /// The value is only stored. Setting it does not change the window's z-order.
        /// </summary>
        public bool IsTopWindow
        {
            get
            {
                return (m_bIsTopWindow);
            }
            set
            {
                m_bIsTopWindow = value;
            }
        }

        /// <summary>
        /// The method does nothing unless both CUIFunctions.ExportToExcelRTD and
        /// CUIFunctions.UseTPExcelRTDUtil are true. It also does nothing, and leaves
        /// m_bIsMDIMaximised unchanged, while the window is minimized or floating. Passing false
        /// only records the flag, and passing true also sends the keys.
        /// </summary>
        public void WindowStateMaximised(bool IsMaximized)
        {
            if (CUIFunctions.ExportToExcelRTD == true && CUIFunctions.UseTPExcelRTDUtil == true)
            {
                if (this.WindowState == FormWindowState.Minimized || IsFloat == true)
                    return;

                m_bIsMDIMaximised = IsMaximized;

                // On maximize, the keys of the owner-drawn market picture table are copied into a
                // new list and given message codes by InsertMsgCode before being passed to m_delGetTouchLine. The
                // table itself is never handed out.
                if (IsMaximized == true)
                {
                    // With no m_delGetTouchLine handler attached, only the flag is updated.
                    if (m_delGetTouchLine != null)
                    {
                        ArrayList alRealKeys = new ArrayList();
                        // AddRange copies the keys present at this moment. Keys added to or
                        // removed from the table afterwards do not affect the list the handler
                        // receives.
                        alRealKeys.AddRange(this.m_objMarketPictureHashforOwnerDraw.Keys);
                        // alRealKeys is passed by ref, so InsertMsgCode may replace the list
                        // itself. The handler gets whatever list InsertMsgCode leaves in
                        // alRealKeys.
                        InsertMsgCode(ref alRealKeys);
                        // The handler runs synchronously on the calling thread and receives this
                        // form as the sender.
                        this.m_delGetTouchLine(this, alRealKeys);
                    }
                }
            }
        }

        /// <summary>
        /// This returns a fixed string rather than this.Name or the title, so every instance
        /// reports the same value. It matches what the static GetMarketWatchString returns.
        /// </summary>
        public string GetWindowName()
        {
            return "CfrmMarketWatch";
        }

        /// <summary>
        /// The property is read-only, but callers get the form's own list control object. They can
        /// change its items and settings directly.
        /// </summary>
        public CListViewControl MarketWatchListView
        {
            get
            {
                return m_ListViewControl;
            }
        }

        /// <summary>
        /// Only an MDI child gets the emulated maximize. There, WM_SYSCOMMAND updates the state
        /// flags and saved bounds and sometimes returns before base.WndProc. The non-client mouse
        /// messages show or remove a caption tooltip for a minimized child. A top-level form only
        /// hides the symbol search list on some system commands.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // These are standard Win32 message, system command, size-type and hit-test values,
            // matched against m.Msg and m.WParam below.
            const int WM_SIZE = 0x0005;
            const int WM_CLOSE = 0x0010;
            const int WM_NCMOUSEMOVE = 0x00A0;
            const int WM_SYSCOMMAND = 0x0112;
            const int WM_NCMOUSELEAVE = 0x02A2;
            const int HTCAPTION = 2;
            const int SIZE_RESTORED = 0;
            const int SC_SIZE_LEFT = 0xF001;
            const int SC_SIZE_RIGHT = 0xF002;
            const int SC_SIZE_TOP = 0xF003;
            const int SC_SIZE_TOPLEFT = 0xF004;
            const int SC_SIZE_TOPRIGHT = 0xF005;
            const int SC_SIZE_BOTTOM = 0xF006;
            const int SC_SIZE_BOTTOMLEFT = 0xF007;
            const int SC_SIZE_BOTTOMRIGHT = 0xF008;
            const int SC_DRAGMOVE = 0xF012;
            const int SC_MINIMIZE = 0xF020;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_MAXIMIZE_CAPTION = 0xF032;
            const int SC_RESTORE = 0xF120;
            const int SC_RESTORE_CAPTION = 0xF122;

            if (this.IsMdiChild == true)
            {
                if (m.Msg == WM_SYSCOMMAND)
                {
                    // The shared tool timer is stopped for every system command, including ones
                    // the switch does not handle.
                    CCommonFunctions.m_tool.stopToolTimer();

                    // The whole WParam is compared, so SC_DRAGMOVE, SC_MAXIMIZE_CAPTION and
                    // SC_RESTORE_CAPTION are matched as their own cases. They are not folded into
                    // the plain size, maximize and restore commands.
                    int nWmSysCommand = (int)m.WParam;

                    switch (nWmSysCommand)
                    {
                        case SC_SIZE_LEFT:
                        case SC_SIZE_RIGHT:
                        case SC_SIZE_TOP:
                        case SC_SIZE_TOPLEFT:
                        case SC_SIZE_TOPRIGHT:
                        case SC_SIZE_BOTTOM:
                        case SC_SIZE_BOTTOMLEFT:
                        case SC_SIZE_BOTTOMRIGHT:
                        case SC_DRAGMOVE:
                            // While the emulated maximize is on, moves and resizes are swallowed
                            // by returning before base.WndProc, so the window keeps its current
                            // bounds. The search list is hidden first, so even a swallowed drag
                            // closes it.
                            if (this.m_bMaximize == true)
                            {
                                if (this.m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible == true)
                                    this.m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                                return;
                            }
                            // When coming out of minimize, m_bMaximize is set back from
                            // m_bIsMaximized, which SC_MINIMIZE leaves untouched. In this branch
                            // the saved bounds are not overwritten with the minimized ones.
                            if (this.m_bMinimize == true)
                            {
                                if (this.m_bIsMaximized == true)
                                {
                                    this.m_bMaximize = true;
                                }
                                this.m_bMinimize = false;
                            }
                            else
                            {
                                // The snapshot is taken before base.WndProc carries out the move
                                // or resize, so it holds the bounds from before this drag. For
                                // example, a 400 by 300 window at (20, 20) dragged to (200, 50)
                                // still has (20, 20) and 400 by 300 saved until the next move or
                                // resize starts.
                                this.m_objRestoreSize = this.Size;
                                this.m_objLocation = this.Location;
                            }

                            if (this.m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible == true)
                                this.m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            break;

                        // Only the flags change here, and the break lets Windows minimize the
                        // window. m_bIsMaximized is kept so that the sizing case above can turn
                        // m_bMaximize back on afterwards.
                        case SC_MINIMIZE:
                            if (this.m_bMinimize == false)
                            {
                                this.m_bMinimize = true;
                            }

                            this.m_bMaximize = false;
                            if (this.m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible == true)
                                this.m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            break;

                        case SC_MAXIMIZE:
                            {
                                // A maximize flagged as coming from the workspace sets every flag
                                // even when no m_delMaximizeWindow handler is attached. It also
                                // replaces the saved bounds with m_objDefaultSize and
                                // m_objDefaultLocation, so the next toggle or restore returns to
                                // those defaults rather than to the size the window had.
                                if (this.m_bIscomingFromWorkSpace == true)
                                {
                                    if (null != m_delMaximizeWindow)
                                    {
                                        m_delMaximizeWindow(this);
                                    }
                                    this.m_bIscomingFromWorkSpace = false;
                                    this.m_bMaximize = true;
                                    this.m_bIsMaximized = true;
                                    this.m_bIsRestored = false;
                                    this.m_objRestoreSize = this.m_objDefaultSize;
                                    this.m_objLocation = this.m_objDefaultLocation;
                                }
                                else
                                {
                                    // SC_MAXIMIZE toggles. When not maximized it asks the m_delMaximizeWindow
                                    // handler to fill the parent. When already maximized it goes
                                    // back to the saved bounds.
                                    if (this.m_bMaximize == false)
                                    {
                                        if (this.m_bMinimize == true)
                                        {
                                            this.m_bMinimize = false;
                                        }

                                        this.m_bMaximize = true;
                                        // m_bMaximize is set even when no handler is attached, but
                                        // m_bIsMaximized and m_bIsRestored change only once m_delMaximizeWindow has
                                        // been called.
                                        if (null != m_delMaximizeWindow)
                                        {
                                            m_delMaximizeWindow(this);
                                            this.m_bIsMaximized = true;
                                            this.m_bIsRestored = false;
                                        }
                                    }
                                    else
                                    {
                                        // Leaving the emulated maximize applies the saved size and
                                        // then the saved location, and raises the window above its
                                        // siblings. With the saved values from the drag example,
                                        // the window goes back to 400 by 300 at (20, 20).
                                        this.Size = this.m_objRestoreSize;
                                        this.Location = this.m_objLocation;
                                        this.m_bMaximize = false;
                                        this.m_bIsRestored = true;
                                        this.m_bIsMaximized = false;
                                        this.BringToFront();
                                    }
                                }

                                // The workspace flag is cleared on both paths. Only the first
                                // SC_MAXIMIZE after the flag is set takes the default-bounds path.
                                this.m_bIscomingFromWorkSpace = false;
                                if (this.m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible == true)
                                    this.m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            }
                            // Returning here skips base.WndProc, so Windows never sees the
                            // maximize. The window stays in Normal state and its bounds are
                            // handled only through m_delMaximizeWindow and the saved size and location.
                            return;

                        // This is the same toggle as SC_MAXIMIZE but without the workspace branch.
                        // It does not call BringToFront, does not hide the symbol search list, and
                        // also returns before base.WndProc.
                        case SC_MAXIMIZE_CAPTION:
                            {
                                if (this.m_bMaximize == false)
                                {
                                    if (this.m_bMinimize == true)
                                    {
                                        this.m_bMinimize = false;
                                    }

                                    this.m_bMaximize = true;
                                    if (null != m_delMaximizeWindow)
                                    {
                                        m_delMaximizeWindow(this);
                                        this.m_bIsMaximized = true;
                                        this.m_bIsRestored = false;
                                    }
                                }
                                else
                                {
                                    // m_bMinimize is cleared on the way out of the maximize here
                                    // as well, which the restore branch of SC_MAXIMIZE does not
                                    // do.
                                    if (this.m_bMinimize == true)
                                    {
                                        this.m_bMinimize = false;
                                    }
                                    this.Size = this.m_objRestoreSize;
                                    this.Location = this.m_objLocation;
                                    this.m_bMaximize = false;
                                    this.m_bIsMaximized = false;
                                    this.m_bIsRestored = true;
                                }
                            }
                            return;

                        case SC_RESTORE_CAPTION:
                        case SC_RESTORE:
                            {
                                // A restore is swallowed while the emulated maximize is on. Other
                                // ways out of that state are SC_MAXIMIZE, SC_MAXIMIZE_CAPTION and
                                // SC_MINIMIZE, which clears m_bMaximize.
                                if (this.m_bMaximize == true)
                                {
                                    return;
                                }
                                this.m_bMinimize = false;
                                // The saved bounds are applied before the break lets base.WndProc
                                // carry out the restore itself. Unlike the maximize and sizing
                                // cases, this case does not hide the symbol search list.
                                this.Size = this.m_objRestoreSize;
                                this.Location = this.m_objLocation;
                                this.m_bIsMaximized = false;
                                this.m_bIsRestored = true;
                            }
                            break;
                    }
                }
                else if (m.Msg == WM_NCMOUSEMOVE)
                {
                    // A tooltip is shown only for a hover over the caption of a minimized child,
                    // and only while CCommonFunctions.m_tool reports that it is inactive.
                    if (m.WParam == new IntPtr(HTCAPTION) && this.WindowState == FormWindowState.Minimized)
                    {
                        if (CCommonFunctions.m_tool.Active == false)
                        {
                            // m_tip is created once and reused for later hovers until the leave
                            // branch disposes of it.
                            if (m_tip == null)
                                m_tip = new ExToolTip();
                            // BeginInvoke starts the handler asynchronously and returns at once,
                            // so this message is not held while the title text is handed over. The
                            // returned IAsyncResult is discarded.
                            CCommonFunctions.m_Tooltiphandler.BeginInvoke(this.Text, 3000, this.MdiParent, m_tip, null, null);
                        }
                    }
                }
                else if (m.Msg == WM_NCMOUSELEAVE)
                {
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        if (CCommonFunctions.m_tool.Active == true && m_tip != null)
                        {
                            // m_tip is null once disposed here, until the mouse-move branch above
                            // creates the next one.
                            m_tip.Active = false;
                            // The shared tool's tips are removed and the tool is switched off
                            // before m_tip is disposed, so the tool holds no tips when m_tip goes
                            // away.
                            CCommonFunctions.m_tool.RemoveAll();
                            CCommonFunctions.m_tool.Active = false;
                            m_tip.Dispose();
                            m_tip = null;
                        }
                    }
                }
                else if (m.Msg == WM_SIZE)
                {
                    // SIZE_RESTORED arrives for ordinary resizes as well as for restores from
                    // minimized. In either case the shared tool is switched off here.
                    if (m.WParam == new IntPtr(SIZE_RESTORED))
                    {
                        if (CCommonFunctions.m_tool.Active == true)
                        {
                            CCommonFunctions.m_tool.Active = false;
                        }
                    }
                }
                else if (m.Msg == WM_CLOSE)
                {
                    // Closing the form switches the shared tool off but does not dispose of m_tip.
                    CCommonFunctions.m_tool.Active = false;
                }
            }
            else
            {
                // A form that is not an MDI child keeps no maximize or minimize flags. It only
                // hides the symbol search list on the commands listed here, and every message goes
                // on to base.WndProc.
                if (m.Msg == WM_SYSCOMMAND)
                {
                    int nWndSysCommand = (int)m.WParam;
                    switch (nWndSysCommand)
                    {
                        case SC_SIZE_LEFT:
                        case SC_SIZE_RIGHT:
                        case SC_SIZE_TOP:
                        case SC_SIZE_TOPLEFT:
                        case SC_SIZE_TOPRIGHT:
                        case SC_SIZE_BOTTOM:
                        case SC_SIZE_BOTTOMLEFT:
                        case SC_SIZE_BOTTOMRIGHT:
                        case SC_DRAGMOVE:
                        case SC_MINIMIZE:
                        case SC_MAXIMIZE:
                        case SC_RESTORE_CAPTION:
                            if (this.m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible == true)
                                this.m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Visible = false;
                            break;
                    }
                }

            }

            // This line is reached by every message that did not return above, including the
            // sizing, minimize and restore commands after their flags have been updated.
            base.WndProc(ref m);
        }

        /// <summary>
        /// For an MDI child, Bounds is in the coordinates of the parent's client area. Otherwise it
        /// is in screen coordinates.
        /// </summary>
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public static uint InitializeExcelApplication()
        {
            return 0;
        }

        public static void SetExcelProperties()
        {
        }

        /// <summary>
        /// The value comes from Windows, so a child in the emulated maximize reports Normal. Only
        /// m_bMaximize and m_bIsMaximized record that emulated state.
        /// </summary>
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        /// <summary>
        /// The method is static, so a caller without an instance gets the same string that
        /// GetWindowName returns.
        /// </summary>
        public static string GetMarketWatchString()
        {
            return ("CfrmMarketWatch");
        }
    }
}
