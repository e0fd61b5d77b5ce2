using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class frmUIBase : System.Windows.Forms.Form
    {
        #region Delegates
        /// <summary>
        /// Callback that looks up a symbol's scrip code and group, writing both back through the
        /// ref arguments so the caller sees the values the handler sets.
        /// </summary>
        public delegate void m_DelGetScripCode(string f_strSymbol, ref int f_nScripCode, ref string f_strGroup);

        /// <summary>
        /// Raised with the window being linked, so the handler knows which form joined a link.
        /// </summary>
        public delegate void m_DelLinked(Form m_objForm);

        public delegate void m_DelRowDoubleClick(string f_strkey, string f_strForChart, string f_strDescription, string f_strTag);

        /// <summary>
        /// Counterpart of m_DelLinked, raised with the form that leaves the link.
        /// </summary>
        public delegate void m_DelUnlinked(Form m_objForm);

        public delegate void m_objApplyChart(int f_nMsgType, string f_strViewType, string f_strSelectedKey, string f_strChartTitle);

        /// <summary>
        /// The grid cell arguments are passed through unchanged, so the handler can read the
        /// clicked row and column of the source grid.
        /// </summary>
        public delegate void m_objApplyFilteredProfileToMarketWatch
         (string f_strIndexName, DataGridViewCellEventArgs e,
         string f_strViewType);

        public delegate void m_objApplyGetQuote(object f_objMarketWatch, string f_strKey, int f_ncontractType);

        public delegate void m_objApplyIndexWatchFilteredProfileToMarketWatch
            (string f_strIndexName, DataGridViewCellEventArgs e,
           string f_strViewType);

        public delegate void m_objApplyPerformanceChart(int f_nMsgType, string f_strSelectedKey,
           string f_strChartTitle, short f_nScripCount);

        public delegate void m_objApplyTimeNSell(string f_strKey, int f_nContractType);

        /// <summary>
        /// The ArrayList holds the keys chosen in the source window, passed to the bond view to
        /// load.
        /// </summary>
        public delegate void m_objApplyToBondView(ArrayList f_objArrayKeyCollection);

        /// <summary>
        /// Same shape as m_objApplyToBondView, but the keys are applied to a market watch.
        /// </summary>
        public delegate void m_objApplyToMarketWatch(ArrayList f_objArrayKeyCollection);

        /// <summary>
        /// The handler reports through f_nIsKeyExist whether the key is already present; the caller
        /// reads it after the call returns.
        /// </summary>
        public delegate void m_objCheckScripExistance(string f_strKeyForChecking, ref int f_nIsKeyExist, int f_nMessageType);

        public delegate void m_objCopyObject(object f_objWindow);

        public delegate void m_objCutObject(object f_objWindow);

        /// <summary>
        /// Takes no arguments, so the handler must already know which window's data to export.
        /// </summary>
        public delegate void m_objDelegateForExcel();

        public delegate void m_objFloatWindow(object f_objWindow);

        public delegate void m_objOpenForexReportDetail(object f_objForexReportDetail, string f_strInstrument, string f_strSymbol);

        public delegate void m_objProcessMenuItemSaveWorkSpace(object f_objthis);

        public delegate void m_objUnFloatWindow(object f_objWindow);

        /// <summary>
        /// The ZOrder callbacks receive the window itself, so the handler can reorder it when it is
        /// activated or closed.
        /// </summary>
        public delegate void m_objZOrderChangeOnActivate(object f_objWindow);

        public delegate void m_objZOrderChangeOnClose(object f_objWindow);

        #endregion Delegates

        #region tagFilterCriteria

        // filter structure
        public struct tagFilterCriteria
        {
            /// <summary>
            /// tagFilterCriteria is a value type: assigning it or passing it by value copies every
            /// field, so a handler that changes a copy leaves the caller's settings as they were.
            /// Unset fields hold their defaults: null strings, zero numbers and false flags.
            /// </summary>
            public string m_strSegmentName;  //For Segment name.  
            public string m_strGroupName; //For Group name.
            public int m_nSectorCode; //For Sector name.
            public int m_nIndexCode; //For Index name.
            public int m_nInstrumentCode; //For instrument name.
            public int m_nNoOfRecords; //For No of records.
            public string m_strVolume;   //For Volume(cumulative,ask,bid,any.)
            public string m_strInstrumentName;   //For instrument name(all,equity etc.)
            public string m_strSymbol;  //For symbol.
            public string m_strTradingType; // For trading type.(spot,forward,all)
            public string m_strInstrumentType; // For Instrument type.(indices,stocks)
            public string m_strBuyerSeller; // For Buyer-Seller.(Buyer,Seller,)
            public string m_strRange; // For Price Range.(above,below,in b/w)
            /// <summary>
            /// m_nVolumeFrom and m_nVolumeTo bound the volume range used with the "in between"
            /// choice.
            /// </summary>
            public int m_nVolumeFrom; // For volume in b/w from.
            public int m_nVolumeTo; // For volume in b/w to.
            /// <summary>
            /// The LTP bounds are decimal so prices keep their exact decimal digits.
            /// </summary>
            public decimal m_nLTPFrom; // For LTP in b/w from.
            public decimal m_nLTPTo; // For LTP in b/w to.
            public string m_strSymbolToCompare; // For comparing result.
            public string m_strMutulFundName; // For mutual fund category name.
            public string m_strMutulFundSchemeName; // For Scheme Name
            public string m_strMutulFundCategoryName; // For Category name
            public string m_strMutualFundPeriod; // For Mf Period
            public int m_nTabIndex; // For tab index of the control
            public string m_strDecimal; // For Decimal value
            public string m_strUnits; // For Units
            public bool m_bUpSideGap; // For Up Side Gap Check Box
            public bool m_bDownSideGap; // For Down Side Gap Check Box
            public bool m_bDayHigh; // For Day High Check Box
            public bool m_bDayLow; // For Day Low Check Box
            public bool m_bWeek52High; // For 52 Week High Check Box
            public bool m_bWeek52Low; // For 52 Week Low Check Box
            public string m_strMutulFundTypeScheme; // For Dividend and Growth Combobox
            public bool m_bPrice; // For Price Radio button checked of not
            public bool m_bYield; // For Yield Radio button checked of not
            public string m_strBookIndicator; // For Book Indicator
            public string m_strIndexName; // For Index Name
            public string m_strCurrency; // For Currency
            public string m_strValue; // For Index
            public int m_nUpSideGapValue; // For Up Side Gap Value
            public int m_nDownSideGapValue; // For Down Side Gap Value
            public string m_strSpotGroup; // For Spot Group Name
            public string m_strGrade; // For Grade
            public string m_strSpotLocation; // For Spot Location
            public string m_strPeriod; // Control Of Period In Corporate Information Reports
            public string m_strFromdate; // From Date In Corporate Information Reports
            public string m_strToDate; // To Date in Corporate Information Reports
            public string m_strReportType; // For Report Type
            /// <summary>
            /// The splitter distances and collapsed flags hold the window's layout, so it can be
            /// restored with the filter.
            /// </summary>
            public int m_nSplitterLeftSplitterDistance; // For LeftSplitter Distance             
            public int m_nSplitterRightSplitterDistance; // For RightSplitter Distance
            public int m_nSplitterMainSplitterDistance; // For MainSplitter Distance
            public bool m_bIsLeftCollapsed; // For Left Collapsed
            public bool m_bIsRightCollapsed; // For Right Collapsed
            public string m_strReport; // for FCRA reports
            public string m_strDescr; // for FCRA reports
            public int m_nSplitterTopSpliterDistance; // For TopSpliiter Distane
            public int m_nSplitterMiddleSpliterDistance; // For MiddleSpliiter Distane
            public string m_strMonthYear; // For Statistics reports
            public string m_strBoardMeetingType; // A1 Meeting,A2 Meeting,Both Meeting
            public string m_strBarReversal;// For Bar Reversal Report 
            public string m_strStockTrend;// For Stock Price Trend Report
            public int m_nUpSideGapValueFAO; // For Up Side Gap Value For FAO
            public int m_nDownSideGapValueFAO; // For Down Side Gap Value For FAO
            public int m_nUpSideGapValueEQIDX; // For Up Side Gapfor Equity Index
            public int m_nDownSideGapValueEQIDX; // For Down Side Gapfor Equity Index
            public string m_strIssuerName; // For Issuer Name 
            public string m_strIssuerType; // For Issuer Type    
            public int m_nFTCode; // For PhoneyScripsTrading Filter Type
            public string m_strSource;

            // Created For Insurance//
            /*  1.Life Insurance
                2.General Insurance  */
            // Report Type Code To Show The Reports On Different UI-For Insurance Monthly Compilation 	
            public int m_nReportTypeCode;

            // For Group By Filter For Insurance
            public string m_strGroupBy;

            // For Insurer Sector For Insurance
            /*	1.Life Insurance
                2.General Insurance
            */
            public int m_nInsurerSectorCode;

            // For Insurer Type ForInsurance 
            /*	
                LIFE-                               
                1.Private        
                2.Public               
             
                GENERAL-                                              
                1.Private                
                2.Public          
                3.Specialised                  
                4.Reinsurer
            */
            public int m_nInsurerTypeCode;

            // For Premium Code For Insurance
            /*	1.Life Insurance	
                2.General Insurance	
            */
            public int m_nPremiumTypeCode;

            // For Unusual Crashers Report By UnusualCrashers UI 
            /* Here Close Or LTP   */
            public int m_nUnusualCrashersReportByCode;

            //-- Created For Open Gap Scan UI-- 
            /* For Equity Index  And
               For Equity Stock
             */
            public decimal m_nOpenGapFrom;
            /// <summary>
            /// The open gap bounds are decimal, like the LTP bounds.
            /// </summary>
            public decimal m_nOpenGapTo;
            public decimal m_nOpenGap;

            // --Created For BPLR--
            /* Filter For Strip Sector In BPLR 
               Filter For Strip FT Code In BPLR
             */
            public int m_nBPLRSectorCode;
            /// <summary>
            /// BPLR filters keep sector and FT codes as integers and the rate as a double.
            /// </summary>
            public int m_nBPLRFTCode;

            // For Filter Rate Value For BPLR 
            public double m_nBPLRRate;

            // --Project For Price Band Scan--
            /* Minimun Circuit Range In Current Marekt Period In 
               Minimum Circuit Filter For PRice Band Scan UI 
             */
            public decimal m_nMinCircuitRange;

            /*  Selected or Changed  Circuit Filter Value 
                From The Textbox In Price Band Scan UI
            */
            public decimal m_nSelectedCircuitRange;

            // For Advance SearchAll,For Advance Search Repo,For Advance Search NonRepo  
            public string m_strREPOIndicator;      // "N" OR "Y"

            // Created For ContractWiseStatistics.
            public string m_strMonthName;
            public string m_strYear;
            public string m_strSeries;

            /// <summary>
            /// m_nXpercent is a decimal percentage threshold.
            /// </summary>
            public decimal m_nXpercent;

            /* ****** **** **** **  **** ******* 
               * Created For Spotpulse 
              ******** ** **** *** **** *****/
            /* for Reversal filter */
            public decimal m_nXpercentLow;
            /// <summary>
            /// The reversal filter keeps paired low and high bounds for both the percentage and the
            /// reversal value.
            /// </summary>
            public decimal m_nXpercentHigh;
            public decimal m_nReversalValueLow;
            public decimal m_nReversalValueHigh;

            // For Public Announcements.
            public string m_strEntity;

            // For Financial Results.
            public string m_strMethod;

            // For Forthcoming Offer Meeting
            public int m_nFromValue;

            // Till 31st Of March 2011
            /* m_strMethodType1:Equity/m_strMethodType2:NSDL/m_strMethodType3:Debt/m_strMethodType4:Offer */
            public string m_strMethodType;

            /*  Till 31st of March 2012
                m_strMethodType1:Mutual Fund/m_strMethodType2:Equity/
                m_strMethodType3:NSDL/m_strMethodType4:Debt/
                m_strMethodType5:Open Offer
            */

            // For Percentage Values
            public string m_strPercentValue;

            // For MutulFund Report
            public string m_strMutulFundMainCategoryName;
            /// <summary>
            /// m_strMutulFundPlan narrows the main category chosen in
            /// m_strMutulFundMainCategoryName.
            /// </summary>
            public string m_strMutulFundPlan;

            //For StockSummary_Repo
            public bool m_bColor;
        }

        #endregion tagFilterCriteria
    }
}
