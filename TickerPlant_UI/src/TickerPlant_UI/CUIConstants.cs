/*
 * Holds shared settings for the ticker plant UI as fields of one partial class: numeric codes, key
 * values, identifier strings, a message and default colours. There are no methods and no required
 * call order. Most fields are static and read straight off the type, while the five market-watch
 * positions are instance fields and need an object. The readonly and const values are fixed, but
 * the plain static fields can be reassigned by any code, and every later reader in the process
 * sees the change.
 */
using System;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CUIConstants
    {
        // Request parameters of the bond calculator's bond request (its ADD_REQUEST_PARAMETER, 1): a bond added
        // from the list, or picked with the search button, is asked for as an add.
        public enum Action_Type { ADD = 1 }
        public enum Search_Request_Type { BUTTON = 1 }

        /// <summary>
        /// Being static readonly rather than const, these two are read at run time, so callers pick
        /// up a changed value without being rebuilt.
        /// </summary>
        public static readonly int TICKERPLANT_VARIABLE_HIGHVOLUME = 50000;
        public static readonly int TICKERPLANT_VARIABLE_LOWPRICE = 10;
        // POSITIONS FOR THE GETQUOTE PANELS
        public int MARKETWATCH_RESIDUAL_DAYS_TO_MATURITY_POS = -1;
        /// <summary>
        /// Like the field above, these positions are per-instance and start at -1, which is not a
        /// valid zero-based index, so each must be set on its object before it is used as one.
        /// </summary>
        public int MARKETWATCH_WAP_POS = -1;
        public int MARKETWATCH_WAY_POS = -1;
        public int MARKETWATCH_SPREAD_OVER_GSEC_POS = -1;
        public int MARKETWATCH_GSEC_BASE_YIELD_POS = -1;
        /// <summary>
        /// Four distinct selectors, 1 to 4. They are plain statics, so any code can reassign them
        /// at run time.
        /// </summary>
        public static int CALL_PUT_REPORT_UNDERLYING = 1;
        public static int CALL_PUT_REPORT_EXPIRY = 2;
        public static int CALL_PUT_REPORT_INSTRUMENT = 3;
        public static int CALL_PUT_REPORT_UNDERLYING_DETAIL = 4;
        public static string TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_INDEX = "FUTIDX";
        public static string TICKERPLANT_INSTRUMENT_FIELD_ID_OPTIONS_INDEX = "OPTIDX";
        public static string TICKERPLANT_INSTRUMENT_FIELD_ID_OPTIONS_STOCK = "OPTSTK";
        public static string TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_STOCK = "FUTSTK";

        //VAL_ASCII constants
        public static int VAL_ASCII_A = 65;
        /// <summary>
        /// The letter and digit pairs are inclusive bounds: 'A'–'Z' is 65–90 (26 codes), 'a'–'z' is
        /// 97–122 and '0'–'9' is 48–57. For example, 'M' is 77, which lies within 65–90.
        /// </summary>
        public static int VAL_ASCII_Z = 90;
        public static int VAL_ASCII_a = 97;
        public static int VAL_ASCII_z = 122;
        public static int VAL_ASCII_0 = 48;
        public static int VAL_ASCII_9 = 57;

        //to delete characters in the textbox
        public static int VAL_ASCII_BACKSPACE = 8;
        /// <summary>
        /// Enter (13) and backspace (8) have the same value as a typed character and as a Windows
        /// key code, so they match in either kind of key event.
        /// </summary>
        public static int VAL_ASCII_ENTER = 13;
        public static int VAL_ASCII_OPEN_ARROW = 60;
        public static int VAL_ASCII_CLOSE_ARROW = 62;

        public static int VAL_ASCII_COLON = 58;
        /// <summary>
        /// Shift 16, Ctrl 17, Alt 18 and the other modifier values are Windows key codes with no
        /// printable character. They only match key codes from key-down style events, not
        /// characters from key presses.
        /// </summary>
        public static int VAL_ASCII_Shift = 16;
        public static int VAL_ASCII_Ctrl = 17;
        public static int VAL_ASCII_Space = 32;
        public static int VAL_ASCII_Capsloc = 20;
        public static int VAL_ASCII_Ampersand = 38;
        public static int VAL_ASCII_Hifen = 45;

        /// <summary>
        /// 190 is the Windows key code of the main-keyboard period key. As a typed character, '.'
        /// is 46 (VAL_ASCII_Point), and the numeric-pad decimal key's code is 110.
        /// </summary>
        public static int VAL_ASCII_DOT = 190;
        public static int VAL_ASCII_Alt = 18;
        public static int VAL_ASCII_PauseBreak = 19;
        /// <summary>
        /// This is the same value, 20, as VAL_ASCII_Capsloc above, so either name matches the same
        /// key.
        /// </summary>
        public static int VAL_ASCII_CapsLock = 20;
        public static int VAL_ASCII_Window = 91;
        public static int VAL_ASCII_RightClick = 93;
        public static int VAL_ASCII_NumLock = 144;
        public static int VAL_ASCII_ScrollLockKey = 145;
        public static int VAL_ASCII_DOT_NUM_PAD = 110;
        public static int VAL_ASCII_MINUS_NUM_PAD = 45;
        public static int VAL_ASCII_PageUp = 33;
        public static int VAL_ASCII_DownArrow = 40;
        public static int VAL_ASCII_Point = 46;
        public static int VAL_ASCII_Carot = 94;

        /// <summary>
        /// 255 is the largest value one 8-bit IPv4 octet can hold.
        /// </summary>
        public static int IP_MAX_VALUE = 255;

        public static System.Drawing.Color Terminal_MarketWatch_Default_BackColor = System.Drawing.Color.Black;
        public static System.Drawing.Color Terminal_MarketWatch_Default_ForeColor = System.Drawing.Color.White;
        public static System.Drawing.Color Terminal_MarketWatch_Default_DownTickColor = System.Drawing.Color.Red;
        public static System.Drawing.Color Terminal_MarketWatch_Default_UpTickColor = System.Drawing.Color.Green;
        /// <summary>
        /// FromArgb with three arguments makes an opaque colour, so (0, 0, 0) equals black. Odd
        /// rows are black and even rows a dark grey of 40.
        /// </summary>
        public static System.Drawing.Color Terminal_MarketWatch_Default_OddRowColor = System.Drawing.Color.FromArgb(0, 0, 0);
        public static System.Drawing.Color Terminal_MarketWatch_Default_EvenRowColor = System.Drawing.Color.FromArgb(40, 40, 40);
        public static System.Drawing.Color Terminal_MarketWatch_Default_GridColor = System.Drawing.Color.FromArgb(80, 80, 80);

        /// <summary>
        /// FromName with a system colour name gives a colour that follows the current Windows
        /// theme, not a fixed RGB value.
        /// </summary>
        public static System.Drawing.Color Terminal_MarketWatch_Default_LblBackColor = System.Drawing.Color.FromName("Highlight");
        public static System.Drawing.Color Terminal_MarketWatch_Default_LblForeColor = System.Drawing.Color.FromName("ActiveCaptionText");

        /*Begin frmBase */
        public static System.Drawing.Color Terminal_frmUIBase_EvenRowColor = System.Drawing.Color.Black;
        /// <summary>
        /// These defaults swap the market-watch parity: here even rows are black and odd rows are
        /// grey 40.
        /// </summary>
        public static System.Drawing.Color Terminal_frmUIBase_OddRowColor = System.Drawing.Color.FromArgb(40, 40, 40);
        public static System.Drawing.Color Terminal_frmUIBase_GridColor = System.Drawing.Color.FromArgb(80, 80, 80);
        /*End frmBase */

        /*Begin Window MarketDepth*/
        public static System.Drawing.Color Terminal_MarketDepth_Buy_ForeColor = System.Drawing.Color.Blue;
        public static System.Drawing.Color Terminal_MarketDepth_Sell_ForeColor = System.Drawing.Color.Red;

        /// <summary>
        /// SystemColors values track the user's theme, so column headers match other controls.
        /// </summary>
        public static System.Drawing.Color Terminal_MarketWatch_Default_Column_BackColor = System.Drawing.SystemColors.Control;
        public static System.Drawing.Color Terminal_MarketWatch_Default_Column_ForeColor = System.Drawing.SystemColors.ControlText;
        /*End Window MarketDepth*/

        /*Begin BidAsk String*/
        public static System.Drawing.Color Terminal_MarketDepth_Default_BidAskBackColor = System.Drawing.Color.FromName("Yellow");
        public static System.Drawing.Color Terminal_MarketDepth_Default_BidAskForeColor = System.Drawing.Color.FromName("Black");
        /*End BidAsk String*/


        public static int VISUALSETTINGS_IMAGELIST_SIZE = 15;
        public static int VISUALSETTINGS_IMAGELIST_WIDTH = 16;
        public static int VISUALSETTINGS_IMAGELIST_HEIGHT = 10;

        #region Web Application Common Constants
        /// <summary>
        /// Page Constants
        /// </summary>
        public static readonly int TICKERPLANT_VARIABLE_CLIENTTYPE_WEB = 1;
        /// <summary>
        /// Client type codes (1 and 2) and segment type codes (2 and 3) are separate sets, so the
        /// value 2 means different things depending on which set it is compared against.
        /// </summary>
        public static readonly int TICKERPLANT_VARIABLE_CLIENTTYPE_TERMINAL = 2;
        public static readonly int TICKERPLANT_COMMODITIES_SEGMENTTYPE = 3;
        public static readonly int TICKERPLANT_DERIVATIVES_SEGMENTTYPE = 2;
        /// <summary>
        /// The text shown when a lookup yields no rows; it is readonly, so it is fixed once the
        /// type is loaded.
        /// </summary>
        public static readonly string TICKERPLANT_DATA_NOT_FOUND_MESSAGE = "Data not Found.";


        /// <summary>
        /// Textbox Constants
        /// </summary>
        public static readonly string TICKERPLANT_HIDDEN_TEXTBOX_ID = "m_HiddenTxtBox";

        /// <summary>
        /// Quick Watch Constants
        /// </summary>
        public static int TICKERPLANT_QUICK_WATCH_PANEL_WIDTH = 950;
        #endregion


        //Constants for Web/Terminal PreferenceScreen
        public static System.Drawing.Color TERMINAL_PREFERENCES_DEFAULT_CHART_COLOR = System.Drawing.SystemColors.Control;

        /// <summary>
        /// Constants for getquote user control.
        /// </summary>
        public static System.Drawing.Color TERMINAL_GETQUOTE_BLACK = System.Drawing.Color.Black;
        /// <summary>
        /// Plain named colours rather than system colours, so they stay the same whatever the
        /// Windows theme.
        /// </summary>
        public static System.Drawing.Color TERMINAL_GETQUOTE_DARKGREEN = System.Drawing.Color.DarkGreen;
        public static System.Drawing.Color TERMINAL_GETQUOTE_RED = System.Drawing.Color.Red;
        public static System.Drawing.Color TERMINAL_GETQUOTE_GRAY = System.Drawing.Color.Gray;
        public static System.Drawing.Color TERMINAL_GETQUOTE_WHITE = System.Drawing.Color.White;
        public static System.Drawing.Color TERMINAL_GETQUOTE_LIGHTGRAY = System.Drawing.Color.LightGray;

        #region  Filtered Newsbuzz default colors
        //Begin Filtered Newsbuzz.
        public static System.Drawing.Color TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_EVEN_COLOR = System.Drawing.Color.Black;
        public static System.Drawing.Color TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_ODD_COLOR = System.Drawing.Color.Black;
        public static System.Drawing.Color TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_BACKGROUND_EVEN_COLOR = System.Drawing.Color.White;
        /// <summary>
        /// Backgrounds alternate between white and whitesmoke, while headline text is black for
        /// both parities.
        /// </summary>
        public static System.Drawing.Color TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_DBACKGROUND_ODD_COLOR = System.Drawing.Color.WhiteSmoke;
        /// <summary>
        /// Flash news uses red on powder blue and special news uses blue on lemon chiffon, each a
        /// font and back colour pair.
        /// </summary>
        public static System.Drawing.Color TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_FONT_COLOR = System.Drawing.Color.Red;
        public static System.Drawing.Color TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_BACK_COLOR = System.Drawing.Color.PowderBlue;
        public static System.Drawing.Color TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_FONT_COLOR = System.Drawing.Color.Blue;
        public static System.Drawing.Color TICKERPLANT_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_BACK_COLOR = System.Drawing.Color.LemonChiffon;
        #endregion
        #region DowJonesNews Constants
        /// <summary>
        /// The values are not in declaration order (all 0, commodity 1, equity 2, bankers 3), so
        /// match them by value, not by position.
        /// </summary>
        public static  readonly int TERMINAL_VARIABLE_DOWJONES_NEWS_ALL_VALUE = 0;
        public static  readonly int TERMINAL_VARIABLE_DOWJONES_NEWS_EQUITY_VALUE = 2;
        public static  readonly int TERMINAL_VARIABLE_DOWJONES_NEWS_COMMODITY_VALUE = 1;
        public static  readonly int TERMINAL_VARIABLE_DOWJONES_NEWS_BANKERS_VALUE = 3;
        /// <summary>
        /// The option chain's rate tables: it names each rate table it gets from the web service with one of these
        /// and then picks its look-up rule by that name; the days column is the one 046's filters read ("nNoOfDays").
        /// The expiry format is the one the chain's expiry combo box shows.
        /// </summary>
        public const string INFOFEED_TABLE_NAME_FIMMDARATE = "FIMMDARATE";
        /// <summary>
        /// Being const, these strings are compiled into every assembly that uses them, so changing
        /// one means rebuilding those callers as well.
        /// </summary>
        public const string INFOFEED_TABLE_NAME_LIBORRATE = "LIBORRATE";
        public const string INFOFEED_COLUMN_NAME_NOOFDAYS = "nNoOfDays";
        /// <summary>
        /// This is a .NET custom pattern: a two-digit day, the current culture's abbreviated month
        /// name and a four-digit year, separated by spaces.
        /// </summary>
        public const string INFOFEED_EXPIRY_DATE_FORMAT = "dd MMM yyyy";
        #endregion

    }
}
