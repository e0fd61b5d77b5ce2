using System;
using System.Drawing;
using System.Runtime.InteropServices;
using FennoRel;
using System.Windows.Forms;

using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_Common;
using TickerPlant_CSE;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_Insurance;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NYMEX;
using TickerPlant_NSEL;
using TickerPlant_SGX;
using TickerPlant_SMX;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_GeneralFeed;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_FIMMDA;
using TickerPlant_Tullett;
using TickerPlant_FBIL;
using TickerPlant_COMEX;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_MutualFund;
using TickerPlant_BURSAMALAYSIA;

namespace TickerPlant_UI
{
    #region Delegates

    /// <summary>
    /// CrossThreadDeleGate is defined to invoke MarketWatch Asynchronous call
    /// </summary>
    public delegate void CrossThreadDeleGate();

    /// <summary>
    /// delegate will be used to pass the functions to cross thread for update and then to callback from cross thread (from MarketWatch form) to LorvaDex
    /// </summary>
    /// <param name="f_objForm">Form for which the call back is generated</param>
    /// <param name="f_objArr">Object Array</param>
    public delegate void ThreadCallback(Form f_objForm, object[] f_objArr);

    /// <summary>
    /// delegate will be used to pass the functions to cross thread for update and then to callback from cross thread (from MarketWatch form) to LorvaDex
    /// </summary>
    /// <param name="f_objForm">Form for which the call back is generated</param>
    /// <param name="f_objArr">Object Array</param>
    public delegate void ThreadCallbackMarketWatch(Form f_objForm, object[] f_objArr);


    /// <summary>
    /// Takes no arguments and returns nothing. Any state the work needs must be captured by the
    /// target method.
    /// </summary>
    public delegate void ExecuteFunctionAsync();

    #endregion 

    /// <summary>
    /// Indomit Window 
    /// </summary>
    public interface IGeneralUIWindow
    {
        /// <summary>
        /// Method to get WindowName
        /// </summary>
        /// <returns></returns>
        string GetWindowName();

        /// <summary>
        /// Method to get Window Rectangle
        /// </summary>
        /// <returns></returns>
        Rectangle GetWindowRectangle();

        /// <summary>
        /// Method to get Window State
        /// </summary>
        /// <returns>FormWindowState</returns>
        FormWindowState GetWindowState();

        /// <summary>
        /// The flag the main program (046) hands a window's ProcessMessage with a touchline it sends to that window
        /// alone (a scrip being added): 0, the flag under which the windows take a key they do not show yet.
        /// </summary>
        enum eMessageProcessIndicator
        {
            EXTERNAL_PROCESS = 0
        }
    }



    /// <summary>
    /// MarketWatchProperties struct will be used to store and retrieve market watch properties
    /// </summary>
    public struct MarketWatchProperties
    {
        /// <summary>
        /// m_ObjUpTickColor will hold color value for up tick
        /// </summary>
        public Color m_ObjUpTickColor;

        /// <summary>
        /// m_ObjDownTickColor will hold color value for down tick
        /// </summary>
        public Color m_ObjDownTickColor;

        /// <summary>
        /// m_ObjForeColor will hold color value for ore Grid ForeColor
        /// </summary>
        public Color m_ObjForeColor;

        /// <summary>
        /// m_ObjBackColor will hold color value for ore Grid BackColor
        /// </summary>
        public Color m_ObjBackColor;

        /// <summary>
        /// m_bGridAllowed will store last row is to be acompanied by grid or not
        /// </summary>
        public bool m_bGridAllowed;

        /// <summary>
        /// m_nExtraSpace will hold 
        /// </summary>
        public int m_nExtraSpace;

        /// <summary>
        /// Grid Font 
        /// </summary>
        public Font m_ObjFont;

        /// <summary>
        /// m_ObjLblForeColor will hold color value for Symbol Label ForeColor
        /// </summary>
        public Color m_ObjLblForeColor;

        /// <summary>
        /// m_ObjLblBackColor will hold color value for Symbol Label BackColor
        /// </summary>
        public Color m_ObjLblBackColor;

        /// <summary>
        /// Symbol Label Font
        /// </summary>
        public Font m_ObjLblFont;

        /// <summary>
        /// Even Rows Color
        /// </summary>
        public Color m_objEvenRowColor;

        /// <summary>
        /// Odd Rows Color
        /// </summary>
        public Color m_objOddRowColor;

        /// <summary>
        /// Grid Color
        /// </summary>
        public Color m_objGridColor;

        /// <summary>
        /// Column Back Color
        /// </summary>
        public Color m_objColumnBackColor;

        /// <summary>
        /// Column Fore Color
        /// </summary>
        public Color m_objColumnForeColor;

        /// <summary>
        /// Symbol ForeColor
        /// </summary>
        public Color m_objSymbolForeColor;

        /// <summary>
        /// Symbol ForeColor1
        /// </summary>
        public Color m_objSymbolForeColor1;

        /// <summary>
        /// Symbol ForeColor2
        /// </summary>
        public Color m_objSymbolForeColor2;

        /// <summary>
        /// Symbol ForeColor3
        /// </summary>
        public Color m_objSymbolForeColor3;

        /// <summary>
        /// Symbol ForeColor4
        /// </summary>
        public Color m_objSymbolForeColor4;

        /// <summary>
        /// Symbol ForeColor5
        /// </summary>
        public Color m_objSymbolForeColor5;

        /// <summary>
        /// Symbol ForeColor6
        /// </summary>
        public Color m_objSymbolForeColor6;

        /// <summary>
        /// LTP Change
        /// </summary>
        public bool m_nLTPChange;

        /// <summary>
        /// m_nMax1 will hold Indices value 1
        /// </summary>
        public double m_nMax1;

        /// <summary>
        /// m_nMax2 will hold Indices value 2
        /// </summary>
        public double m_nMax2;

        /// <summary>
        /// m_nMax3 will hold Indices value 3
        /// </summary>
        public double m_nMax3;

        /// <summary>
        /// m_nMax4 will hold Indices value 4
        /// </summary>
        public double m_nMax4;

        /// <summary>
        /// m_nMax5 will hold Indices value 5
        /// </summary>
        public double m_nMax5;

        /// <summary>
        /// m_nMin1 will hold Indices value 1
        /// </summary>
        public double m_nMin1;

        /// <summary>
        /// m_nMin2 will hold Indices value 2
        /// </summary>
        public double m_nMin2;

        /// <summary>
        /// m_nMin3 will hold Indices value 3
        /// </summary>
        public double m_nMin3;

        /// <summary>
        /// m_nMin4 will hold Indices value 4
        /// </summary>
        public double m_nMin4;

        /// <summary>
        /// m_nMin5 will hold Indices value 5
        /// </summary>
        public double m_nMin5;
    }


    /// <summary>
    /// m_stSubitem will be used to get the structure for the subitems of ListViewItems
    /// </summary>
    public struct m_stSubitem
    {
        /// <summary>
        /// text will hold the string value
        /// </summary>
        public string text;

        /// <summary>
        /// value will hold the int value
        /// </summary>
        public int value;       // Holds the value , len, click size

        /// <summary>
        /// m_symbolColor will hold the symbol color value
        /// </summary>
        public int symbolColor;

        /// <summary>
        /// ltpChange will hold last traded price change to deside the font color
        /// </summary>
        public int ltpChange;
    }

    /// <summary>
    /// struct RECT will be used to store the Rectangle values lik left right pôp, bottom
    /// </summary>
    public struct RECT
    {
        /// <summary>
        /// left
        /// </summary>
        public int left;

        /// <summary>
        /// top
        /// </summary>
        public int top;

        /// <summary>
        /// right
        /// </summary>
        public int right;
       
        /// <summary>
        /// bottom
        /// </summary>
        public int bottom;
    }

    /// <summary>
    /// struct HDITEM will be used to perform the header control object operations
    /// </summary>
    public struct HDITEM
    {
        /// <summary>
        /// Mask
        /// </summary>
        public int m_nMask;

        /// <summary>
        /// Cxy
        /// </summary>
        public int m_nCxy;


        /// <summary>
        /// pszText
        /// </summary>
        [MarshalAs(UnmanagedType.LPTStr)]
        public string m_strPszText;

        /// <summary>
        /// The HBITMAP value
        /// </summary>
        public IntPtr m_PtrHbm;

        /// <summary>
        /// CchTextMax
        /// </summary>
        public int m_nCchTextMax;

        /// <summary>
        /// Fmt
        /// </summary>
        public int m_nFmt;

        /// <summary>
        /// LParam
        /// </summary>
        public int m_nLParam;

        /// <summary>
        /// Image
        /// </summary>
        public int m_nImage;

        /// <summary>
        /// Order
        /// </summary>
        public int m_nOrder;
    }
}
