/*
 * Holds the delegate storage and public events of the market watch form, through which it hands
 * work to whatever subscribes. Private fields of each delegate type hold the invocation lists. The
 * first fourteen public events use written-out add and remove accessors that combine or remove a
 * handler on their matching field, so a raise has to invoke that field and not the event name. The
 * last seven events are field-like, so the compiler keeps their lists in hidden fields. Every list
 * field starts null and becomes null again once its last handler is removed, so a raise needs a
 * null check.
 */
namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch
    {
        // The events of CfrmMarketWatch.cs add and remove their handlers on these fields, and the bodies raise them
        // through those fields: they are declared here with the events' delegate types.
        private m_objChartBroadCastKey m_delChartBroadCastKey;
        private AddPredefinedMktWatch m_delAddPredefinedMktWatch;
        private ProcessContractTypeAndGetKeyForUniqueSymbol m_delProcessContractTypeAndGetKeyForUniqueSymbol;
        private AddOptionScripInSymbolSearch m_delAddOptionScripInSymbolSearch;
        private CheckMaxLimitInMktWatch m_delCheckMaxLimitInMktWatch;
        /// <summary>
        /// m_delPaste and m_delCopy share the SendPasteInfoToParent type but are separate fields
        /// with separate invocation lists, so a handler combined onto one is never called through
        /// the other.
        /// </summary>
        private SendPasteInfoToParent m_delPaste;
        private SendPasteInfoToParent m_delCopy;
        private m_objProcessAlerts m_delProcessAlerts;
        private m_objCallSelectChart m_delCallSelectChart;
        private m_objCallTimeSales m_delCallTimeSales;
        private m_objApplyProfile m_delApplyProfile;
        private m_objCopyObject m_delCopyObject;
        private m_objCutObject m_delCutObject;
        private m_objDelegateCompanyProfileProcessFromMarketWatch m_delCompanyProfileProcessFromMarketWatch;
        private SendExcelKeyToExcelServer m_delSendKeyToExcel;
        private m_objDelegateGetNewsFromMarketWatch m_delGetNewsFromMarketWatch;
        private m_objNewsDetailFromMarketWatch m_delNewsDetailFromMarketWatch;
        private SendTPNewsDelBCastRequest m_delSendTPNewsDelBCastRequest;
        private SendDJNewsDelBCastRequest m_delSendDJNewsDelBCastRequest;
        private m_objAddFAOScrip m_delAddFAOScrip;
        private m_objAddOptionsScrip m_delAddOptionsScrip;
        private m_DelRowDoubleClick m_delRowDoubleClick;
        private m_DelLinked m_delLinked;
        private m_DelUnlinked m_delUnlinked;
        private m_objMoneyMarketInstrumentName m_delGetMoneyMarketInstrumentName;
        private m_objPivotPointCalculator m_delPivotPointCalculator;
        private m_objBond m_delBond;
        private m_objProcessPortfolioWithoutBCast m_delProcessPortfolioWithoutBCast;
        private m_DelReadExcelProfile m_delReadExcelProfile;
        private m_objAddPriceAndYield m_delAddPriceAndYield;
        private m_objDefaultColumnProfile m_delDefaultColumnProfile;
        private m_objUserDefinedColumnProfile m_delUserDefinedColumnProfile;
        private m_objDelegateMarketWatchBulkDealProfileProcessFromMarketWatch m_delMarketWatchBulkDealProfileProcessFromMarketWatch;
        private m_DelOpenSpreadConfig m_delOpenSpreadConfig;
        private m_DelProcessCustomChartForSpread m_delProcessCustomChartForSpread;
        private m_DelProcessCustomChartForLink m_delProcessCustomChartForLink;
        private m_objProcessNewsConfig m_delProcessNewsConfig;
        private m_DelegateFillBseNse m_delFillBseNse;

        // The events 046 (AttachMarketWatchEvents, m_MenuItemMarketDepth_Click) attaches.
        // Those the bodies raise go through the field named for the event, matched by the call's arguments
        // and place (m_delMDIChildrenZOrderChange on closing, as the market depth raises MDIChildrenZOrderChangeEvent; m_delProcessMenuItemSaveWorkSpace "Save the Work Space").
        private m_objColumnProfileProcess m_delColumnProfileProcess;
        /// <summary>
        /// Adding follows Delegate.Combine: on a null field the result is just the new handler.
        /// Adding the same handler twice puts it in the list twice, so it runs twice for each
        /// raise.
        /// </summary>
        public event m_objColumnProfileProcess m_eventColumnProfileProcess { add { m_delColumnProfileProcess += value; } remove { m_delColumnProfileProcess -= value; } }
        private BcastDeleteRequest m_delBcastDeleteRequest;
        /// <summary>
        /// Removal drops the last matching occurrence of the handler. Removing a handler that is
        /// not in the list leaves the field as it was, and removing the only handler sets the field
        /// back to null.
        /// </summary>
        public event BcastDeleteRequest BcastDeleteRequestevent { add { m_delBcastDeleteRequest += value; } remove { m_delBcastDeleteRequest -= value; } }
        private IndicesBcastDeleteRequest m_delIndicesBcastDeleteRequest;
        public event IndicesBcastDeleteRequest IndicesBcastDeleteRequestevent { add { m_delIndicesBcastDeleteRequest += value; } remove { m_delIndicesBcastDeleteRequest -= value; } }
        private m_objCallMarketDepth m_delCallMarketDepth;
        /// <summary>
        /// Because these accessors are written out, m_eventCallMarketDepth cannot be invoked inside
        /// the class. A raise reads m_delCallMarketDepth instead, which stays null until a handler
        /// is added.
        /// </summary>
        public event m_objCallMarketDepth m_eventCallMarketDepth { add { m_delCallMarketDepth += value; } remove { m_delCallMarketDepth -= value; } }
        private m_objCallBondCalcView m_delBondCalcView;
        public event m_objCallBondCalcView m_eventBondCalcView { add { m_delBondCalcView += value; } remove { m_delBondCalcView -= value; } }
        private m_objCallMarketDepthFromMDI m_delCallMarketDepthFromMDI;
        public event m_objCallMarketDepthFromMDI m_eventCallMarketDepthFromMDI { add { m_delCallMarketDepthFromMDI += value; } remove { m_delCallMarketDepthFromMDI -= value; } }
        private m_objCallGetQuoteFromMDI m_delCallGetQuoteFromMDI;
        public event m_objCallGetQuoteFromMDI m_eventCallGetQuoteFromMDI { add { m_delCallGetQuoteFromMDI += value; } remove { m_delCallGetQuoteFromMDI -= value; } }
        private MDIChildrenZOrderChange m_delMDIChildrenZOrderChange;
        /// <summary>
        /// Here the event name carries an Event suffix that its field lacks. A search for where
        /// this event is raised should look for m_delMDIChildrenZOrderChange.
        /// </summary>
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent { add { m_delMDIChildrenZOrderChange += value; } remove { m_delMDIChildrenZOrderChange -= value; } }
        private MaximizeWindow m_delMaximizeWindow;
        public event MaximizeWindow MaximizeWindowEvent { add { m_delMaximizeWindow += value; } remove { m_delMaximizeWindow -= value; } }
        private m_objMarketWatchSelectFieldsProcess m_delMarketWatchSelectFieldsProcess;
        public event m_objMarketWatchSelectFieldsProcess m_eventMarketWatchSelectFieldsProcess { add { m_delMarketWatchSelectFieldsProcess += value; } remove { m_delMarketWatchSelectFieldsProcess -= value; } }
        private m_objProcessMenuItemWindow m_delProcessMenutItemWindow;
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow { add { m_delProcessMenutItemWindow += value; } remove { m_delProcessMenutItemWindow -= value; } }
        private m_objProcessMenuItemSaveWorkSpace m_delProcessMenuItemSaveWorkSpace;
        public event m_objProcessMenuItemSaveWorkSpace m_eventProcessMenuItemSaveWorkSpace { add { m_delProcessMenuItemSaveWorkSpace += value; } remove { m_delProcessMenuItemSaveWorkSpace -= value; } }
        private m_objMarketWatchVisualSettingsProcess m_delMarketWatchVisualSettingsProcess;
        public event m_objMarketWatchVisualSettingsProcess m_eventMarketWatchVisualSettingsProcess { add { m_delMarketWatchVisualSettingsProcess += value; } remove { m_delMarketWatchVisualSettingsProcess -= value; } }
        private m_objGetTouchLine m_delGetTouchLine;
        /// <summary>
        /// Each accessor does a plain read, combine and write on its field. Subscribers outside the
        /// class go through add and remove, while code inside it may also assign the field
        /// directly, replacing the whole list.
        /// </summary>
        public event m_objGetTouchLine m_eventGetTouchLine { add { m_delGetTouchLine += value; } remove { m_delGetTouchLine -= value; } }
        // Attached by 046; raised under these names (DataNeededEvent, m_eventGetUserId, m_eventFilteredScripPortfolioProcess,
        // m_eventFloatWindow, m_eventUnFloatWindow, OnUIPictureChangeEvent) where the bodies named them onDataNeeded,
        // onGetUserID, onInvokeMarketWatch, m_CallBackPredefinedMarketWatch, m_CallBackWindowFloated/Docked, m_CallBackNetIndication.
        public event DataNeeded DataNeededEvent;
        public event m_objFilteredScripPortfolioProcess m_eventFilteredScripPortfolioProcess;
        public event UIPictureChange OnUIPictureChangeEvent;
        public event m_objFloatWindow m_eventFloatWindow;
        public event m_objUnFloatWindow m_eventUnFloatWindow;
        public event m_objGetTimeStamp m_eventGetTimeStamp;
        /// <summary>
        /// Code outside CfrmMarketWatch can only add or remove handlers on these events. Only the
        /// class itself can raise them or read their current list.
        /// </summary>
        public event m_objGetUserId m_eventGetUserId;
    }
}
