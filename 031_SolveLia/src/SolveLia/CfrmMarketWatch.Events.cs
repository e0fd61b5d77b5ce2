namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch
    {
        // The events of CfrmMarketWatch.cs add and remove their handlers on fields (nu ... pi) that no piece declared,
        // and the bodies raise them through those fields: they are declared here with the events' delegate types.
        private m_objChartBroadCastKey nu;
        private AddPredefinedMktWatch nv;
        private ProcessContractTypeAndGetKeyForUniqueSymbol nw;
        private AddOptionScripInSymbolSearch nx;
        private CheckMaxLimitInMktWatch ny;
        private SendPasteInfoToParent oa;
        private SendPasteInfoToParent ob;
        private m_objProcessAlerts oc;
        private m_objCallSelectChart od;
        private m_objCallTimeSales oe;
        private m_objApplyProfile of;
        private m_objCopyObject og;
        private m_objCutObject oh;
        private m_objDelegateCompanyProfileProcessFromMarketWatch oi;
        private SendExcelKeyToExcelServer oj;
        private m_objDelegateGetNewsFromMarketWatch ok;
        private m_objNewsDetailFromMarketWatch ol;
        private SendTPNewsDelBCastRequest om;
        private SendDJNewsDelBCastRequest oo;
        private m_objAddFAOScrip op;
        private m_objAddOptionsScrip oq;
        private m_DelRowDoubleClick os;
        private m_DelLinked ot;
        private m_DelUnlinked ou;
        private m_objMoneyMarketInstrumentName ov;
        private m_objPivotPointCalculator ow;
        private m_objBond ox;
        private m_objProcessPortfolioWithoutBCast oy;
        private m_DelReadExcelProfile oz;
        private m_objAddPriceAndYield pa;
        private m_objDefaultColumnProfile pb;
        private m_objUserDefinedColumnProfile pc;
        private m_objDelegateMarketWatchBulkDealProfileProcessFromMarketWatch pd;
        private m_DelOpenSpreadConfig pe;
        private m_DelProcessCustomChartForSpread pf;
        private m_DelProcessCustomChartForLink pg;
        private m_objProcessNewsConfig ph;
        private m_DelegateFillBseNse pi;

        // The events 046 (AttachMarketWatchEvents, m_MenuItemMarketDepth_Click) attaches that no piece declared.
        // Those the bodies raise go through the field the body names (mz ... nr), matched by the call's arguments
        // and place (nh on closing, as the market depth raises MDIChildrenZOrderChangeEvent; nm "Save the Work Space").
        private m_objColumnProfileProcess mz;
        public event m_objColumnProfileProcess m_eventColumnProfileProcess { add { mz += value; } remove { mz -= value; } }
        private BcastDeleteRequest nb;
        public event BcastDeleteRequest BcastDeleteRequestevent { add { nb += value; } remove { nb -= value; } }
        private IndicesBcastDeleteRequest nc;
        public event IndicesBcastDeleteRequest IndicesBcastDeleteRequestevent { add { nc += value; } remove { nc -= value; } }
        private m_objCallMarketDepth nd;
        public event m_objCallMarketDepth m_eventCallMarketDepth { add { nd += value; } remove { nd -= value; } }
        private m_objCallBondCalcView ne;
        public event m_objCallBondCalcView m_eventBondCalcView { add { ne += value; } remove { ne -= value; } }
        private m_objCallMarketDepthFromMDI nf;
        public event m_objCallMarketDepthFromMDI m_eventCallMarketDepthFromMDI { add { nf += value; } remove { nf -= value; } }
        private m_objCallGetQuoteFromMDI ng;
        public event m_objCallGetQuoteFromMDI m_eventCallGetQuoteFromMDI { add { ng += value; } remove { ng -= value; } }
        private MDIChildrenZOrderChange nh;
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent { add { nh += value; } remove { nh -= value; } }
        private MaximizeWindow nj;
        public event MaximizeWindow MaximizeWindowEvent { add { nj += value; } remove { nj -= value; } }
        private m_objMarketWatchSelectFieldsProcess nk;
        public event m_objMarketWatchSelectFieldsProcess m_eventMarketWatchSelectFieldsProcess { add { nk += value; } remove { nk -= value; } }
        private m_objProcessMenuItemWindow nl;
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow { add { nl += value; } remove { nl -= value; } }
        private m_objProcessMenuItemSaveWorkSpace nm;
        public event m_objProcessMenuItemSaveWorkSpace m_eventProcessMenuItemSaveWorkSpace { add { nm += value; } remove { nm -= value; } }
        private m_objMarketWatchVisualSettingsProcess np;
        public event m_objMarketWatchVisualSettingsProcess m_eventMarketWatchVisualSettingsProcess { add { np += value; } remove { np -= value; } }
        private m_objGetTouchLine nr;
        public event m_objGetTouchLine m_eventGetTouchLine { add { nr += value; } remove { nr -= value; } }
        // Attached by 046; raised under these names (DataNeededEvent, m_eventGetUserId, m_eventFilteredScripPortfolioProcess,
        // m_eventFloatWindow, m_eventUnFloatWindow, OnUIPictureChangeEvent) where the bodies named them onDataNeeded,
        // onGetUserID, onInvokeMarketWatch, m_CallBackPredefinedMarketWatch, m_CallBackWindowFloated/Docked, m_CallBackNetIndication.
        public event DataNeeded DataNeededEvent;
        public event m_objFilteredScripPortfolioProcess m_eventFilteredScripPortfolioProcess;
        public event UIPictureChange OnUIPictureChangeEvent;
        public event m_objFloatWindow m_eventFloatWindow;
        public event m_objUnFloatWindow m_eventUnFloatWindow;
        public event m_objGetTimeStamp m_eventGetTimeStamp;
        public event m_objGetUserId m_eventGetUserId;
    }
}
