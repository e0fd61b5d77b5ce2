/*
 * Declares the market depth form's members that all its instances share, a static counter and one
 * tooltip, plus the delegate signatures for window, link, clipboard, floating, symbol-lookup and
 * visual-settings requests. Lookup delegates hand results back either through ref parameters or by
 * filling a collection the caller passes in. Visual settings travel as one struct value.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;


namespace TickerPlant_UI 
{ 
    public partial class CFrmMarketDepth : System.Windows.Forms.Form, IGeneralUIWindow
    {
        #region// Declaration Region

        #region// Member Variables

        /// <summary>
        /// Static, so a single count is held across all instances of the form, starting at zero.
        /// </summary>
        private static int m_nInstanceCount = 0;
        /// <summary>
        /// Created once when the class is first used, and shared by every instance rather than one
        /// per window.
        /// </summary>
        private static ExToolTip m_tip = new ExToolTip();

        #endregion

        #endregion
        #region// Delegates
        
        public delegate void MaximizeWindow(object f_objWindow);
        /// <summary>
        /// Carries a batch of keys plus a control broadcast type, whereas the market depth variant
        /// below takes only the keys.
        /// </summary>
        public delegate void BcastDeleteRequest(string[] f_strArrayKeyCollection, short f_nControlBCastType);
        public delegate void MarketDepthBcastDeleteRequest(string[] f_strArrayKeyCollection);
        public delegate void MDIChildrenZOrderChange(object f_objWindow);
        public delegate void UIPictureChange(object f_objWindow);

        #region// MarketDepth

        #region// ProcessOnDragDrop

        /// <summary>
        /// The handler receives the target form together with the dropped key and tag strings.
        /// </summary>
        public delegate void m_DelProcessMktDepthOnDragDrop(Form f_objForm, string f_strKey, string f_strTag);

        #endregion

        #region// Link

        public delegate void m_DelLinked(Form m_objForm);

        #endregion

        #region// UnLink

        public delegate void m_DelUnlinked(Form m_objForm);

        #endregion

        #region// SymbolSearch

        public delegate void m_ProcessMktDepthOnSymbolSearch(Form m_objForm, string f_strKey);

        #endregion

        #endregion
       
        #region// Operation on MarketDepth Window
      
        #region// Cutting from MarketDepth Window

        public delegate void m_objCutObject(object f_objWindow);
        
        #endregion

        #region// Copying from MarketDepth Window

        public delegate void m_objCopyObject(object f_objWindow);
        
        #endregion
      
        #region// Floating a MarketDepth Window

        public delegate void m_objFloatWindow(object f_objWindow);

        #endregion

        #region// UnFloating a MarketDepth Window

        public delegate void m_objUnFloatWindow(object f_objWindow);
        
        #endregion
      
        #endregion

        #region// Getting the Requests from MarketDepth
        
        #region// SymbolSearch
        
        public delegate void m_objMarketDepthProfileSearch(CTickerPlantPortFolioInfo f_objLorvaDexMarketDepthInfo, Object sender);
        
        #endregion    

        #region// Saving the WokrSpace

        public delegate void m_objProcessMenuItemSaveWorkSpace(Object f_objthis);

        #region// Used for Saving The WorkSpace
        
        public delegate void m_objProcessMenuItemWindow(bool f_bActive);
        
        #endregion

        #endregion

        #region// Getting the Symbol from QuickWatch

        /// <summary>
        /// The symbol is passed by ref, so the handler supplies it by assigning the caller's
        /// variable.
        /// </summary>
        public delegate void m_objGetSymbolFromQuickWatch(ref string f_strSymbol);

        #endregion

        #region// Get the MCX Symbol's ExpiryDate and Instrument Types
        
        /// <summary>
        /// The ArrayList goes by ref, so a handler may fill the given list or assign a new one, and
        /// the caller sees either result; the exact-match flag is passed through to the handler.
        /// </summary>
        public delegate void m_objMCXGetExpiryDate(string f_strSymbol,bool f_bExactmatch, ref ArrayList f_nArrayList);
        
        #endregion
        
        #region// Get the MCX-SX Symbol's ExpiryDate,Instrument and OptionType

        /// <summary>
        /// Follows the same ref-list pattern as the MCX lookup above, with instrument, option type
        /// and instrument type as extra inputs.
        /// </summary>
        public delegate void m_objMCXSEGetExpiryDate(string f_strSymbol, string f_strInstrument,
                                                string f_strOptionType, bool f_bExactmatch, string f_strInstrumentType,
                                                ref ArrayList f_nArrayList);
        
        #endregion

        #region// Getting the Settlement Type and Maturity Date For CCIL Gsec and Tbill Symbols.

        /// <summary>
        /// Settlement types and maturity dates use twin signatures that differ only in name, and
        /// each returns its list through the ref ArrayList.
        /// </summary>
        public delegate void m_objCCILGetSettlementTypeForMarketDepth(CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, string f_strSymbol, ref System.Collections.ArrayList f_nArraySymbol);
        public delegate void m_objCCILGetMaturityDateForMarketDepth(CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, string f_strSymbol, ref System.Collections.ArrayList f_nArraySymbol);

        #endregion

        #region// Getting the LME all Symbols and expiry dates.
        
        public delegate void m_objGetLMEExpiryDate(CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, ref ArrayList f_nArrayList);
        
        #endregion

        #region// Getting the LME Symbol's Unique Infomration to uniquely identify the symbol in the server.

        /// <summary>
        /// The Hashtable is not passed by ref, so a handler can read or add to the caller's table
        /// but cannot replace it.
        /// </summary>
        public delegate void m_objGetLMESymbolUniqueInfo(CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, Hashtable f_objSymbolHash);
        
        #endregion

        #endregion

        #region// Getting the Request from Popup Menu
        #region// Visual Settings
        /// <summary>
        /// The settings struct is passed by value, so a handler works on its own copy and changes
        /// it makes do not reach the sender.
        /// </summary>
        public delegate void m_objMarketDepthVisualSettingsProcess(tagMarketDepthVisualSetting f_stMarketDepthVisualSetting);

        /// <summary>
        /// Groups colours, fonts and flags by field prefix: main entries with buy, sell and tick
        /// colours, labels (Lbl), and the bid/ask area.
        /// </summary>
        public struct tagMarketDepthVisualSetting
        {
            public Color m_objBuyForeColor;
            public Color m_objSellForeColor;
            public string m_strFontName;
            public float m_nFontSize;
            public FontStyle m_nFontStyle;
            public Color m_objUpTick;
            public Color m_objDownTick;
            public Color m_objLblForeColor;
            public Color m_objLblBackColor;
            public string m_strLblFontName;
            public float m_nLblFontSize;
            public FontStyle m_nLblFontStyle;
            /// <summary>
            /// In a default struct these flags are false, the colours are Color.Empty and the font
            /// names are null.
            /// </summary>
            public bool m_bCheckUpTickDownTick;
            public bool m_bTickColorsOnFont;
            public bool m_bIsSaveTrue;
            public String m_strBidAskFontName;
            public float m_nBidAskFontSize;
            public FontStyle m_nBidAskFontStyle;
            public Color m_objBidAskBackColor;
            public Color m_objBidAskForeColor;
            // ListView Background Color
            public Color m_objListViewBackColor;
            // Font background color
            public Color m_objFontBackColor;
        }

        #endregion            

        #endregion

        #endregion
    }
} 
