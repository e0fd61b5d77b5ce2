/*
 * Shared constants for the custom controls: character codes their KeyPress filters compare
 * against, plus message texts, about-box strings, key codes and length limits.
 */
using System;
using FennoRel.Properties;
namespace FennoRel
{
    public class CUICommonConstants
    {
        #region --Defining UI Common Constants--

        /// <summary>
        /// Log flag the mandi spot report hands to CErrorLog.WriteLog (uncast); no file gives it: the UI log
        /// (flag 3), as CErrorLog.enmErrorType.
        /// </summary>
        public const short ERROR = 3;

        /// <summary>
        /// Static fields rather than const, so a runtime change to one alters every filter that
        /// reads it; the letter and digit values are the ASCII codes of 'A' to 'Z', 'a' to 'z' and
        /// '0' to '9'.
        /// </summary>
        public static int VAL_ASCII_A = 65;
        public static int VAL_ASCII_Z = 90;
        public static int VAL_ASCII_a = 97;
        public static int VAL_ASCII_z = 122;
        public static int VAL_ASCII_0 = 48;
        public static int VAL_ASCII_1 = 49;
        public static int VAL_ASCII_2 = 50;
        public static int VAL_ASCII_3 = 51;
        public static int VAL_ASCII_4 = 52;
        public static int VAL_ASCII_5 = 53;
        public static int VAL_ASCII_6 = 54;
        public static int VAL_ASCII_7 = 55;
        public static int VAL_ASCII_8 = 56;
        public static int VAL_ASCII_9 = 57;
        /// <summary>
        /// Backspace arrives in KeyPress as character 8, which is why the filters list it beside
        /// the printable codes.
        /// </summary>
        public static int VAL_ASCII_BACKSPACE = 8;
        /// <summary>
        /// The password box rejects the characters with these codes, '&lt;' and '&gt;', and, below,
        /// '&amp;' and space.
        /// </summary>
        public static int VAL_ASCII_OPEN_ARROW = 60;
        public static int VAL_ASCII_CLOSE_ARROW = 62;
        public static int VAL_ASCII_COLON = 58;
        public static int VAL_ASCII_Shift = 16;
        public static int VAL_ASCII_Ctrl = 17;
        public static int VAL_ASCII_Space = 32;
        public static int VAL_ASCII_Capsloc = 20;
        public static int VAL_ASCII_Ampersand = 38;
        public static int VAL_ASCII_Hifen = 45;
        public static int VAL_ASCII_DOT =  190;
        public static int VAL_ASCII_DOT_NUM_PAD = 110;
        public static int VAL_ASCII_MINUS_NUM_PAD = 45;
        public static int VAL_ASCII_PageUp = 33;
        /// <summary>
        /// Code of '.', the single point CLorvaDexTextBoxDecimal accepts.
        /// </summary>
        public static int VAL_ASCII_Point = 46;
        public static int VAL_ASCII_Carot = 94;
        #endregion

        #region --Terminal General COMMON Constants--
        public const string TERMINAL_DEFAULT_FONT_FAMILY = "Tahoma";

        public const string LORVADEX_ALERT_ENTER_SYMBOL = "Please Enter Symbol";
        #endregion

        #region --Terminal About CONSTANTS--
        public const string TERMINAL_VERSION_STRING = "Terminal Version";
        public const string TERMINAL_VERSION_NO = "  9.0.1.0";
        public const string TERMINAL_COMPANY_NAME = "LorvaDex Ltd";
        #endregion

        #region --Terminal KEYBOARD CONSTANTS--
        /// <summary>
        /// Const rather than static, so these values are compiled into the code that uses them.
        /// </summary>
        public const int VAL_ASCII_ENTER = 13;
        public const int VAL_ASCII_DownArrow = 40;
        public const int VAL_ASCII_UpArrow = 38;
        public const int VAL_ASCII_ESC = 27;
        #endregion
        #region -TGN SUBSCRIPTION CONSTANTS -
        public const string LORVADEX_POINT = ".";
        public const string LORVADEX_MINUS = "-";
        /// <summary>
        /// Equals the MaxLength of 10 that CLorvaDexTextBoxDecimal sets.
        /// </summary>
        public const int LORVADEX_STRIKE_PRICE_LENGTH = 10;
        #endregion
        #region -- WORKSPACE CONSTANTS--
       /// <summary>
       /// Prompt CLorvaDexTabControl shows before closing a worksheet whose close icon was clicked.
       /// </summary>
       public const string LORVADEX_WORKSPACE_WORKSHEET_CLOSE_MESSAGE = "Are You Sure, You Want to Close This WorkSheet?";        
        #endregion              
        public const string LORVADEX_ALERT_MAX_LIMIT_255 = "IP Value Must Be Between 0 and 255";
        public const string LORVADEX_OUT_OF_RANGE = "Out of Excel.Range";
        /// <summary>
        /// Upper bound for one IP octet, matching the 0 to 255 range quoted in
        /// LORVADEX_ALERT_MAX_LIMIT_255.
        /// </summary>
        public static int IP_MAX_VALUE = 255;             
    }
}
