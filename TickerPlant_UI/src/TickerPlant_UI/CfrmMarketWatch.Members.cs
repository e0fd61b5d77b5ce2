using System.Drawing;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    // Members of the market watch; types from their uses (as the market depth and the other
    // windows declare the same names: m_objLocation, m_objRestoreSize, m_objWindowTitleSize, m_objDockLocation ...).
    public partial class CfrmMarketWatch
    {
        // The log file name CErrorLog.WriteLog is given, in the form CFrmMarketDepth gives TERMINAL_FILE_NAME_MARKET_DEPTH.
        public const string TERMINAL_FILE_NAME_MARKET_WATCH = "FrmMarketWatch.cs";

        // Column width floor and empty-selection count of CfrmMarketWatch.KeyTimerMenuAndNewsEvents.cs, by their names.
        private const int COUNT_THREE = 3;
        private const int ZERO_COUNT = 0;

        // The first field of a row's Tag: 1 for the rows whose deletes go to the ordinary broadcast delete
        // (ProcessItemDeleteOperation sends Tag 1 there and the others to the indices' delete).
        public enum enumNseExchanges
        {
            NONINDEX = 1
        }

        // Shared by every market watch (InstanceCount is static).
        private static int m_nInstanceCount;

        // Window state (WndProc, floating, workspace).
        public bool m_bMinimize;
        public bool m_bMaximize;
        public bool m_bIsMaximized;
        public bool m_bIsRestored;
        public bool m_bIsFloat;
        public bool m_bIsTopWindow;
        public bool m_bIsMarketWatchMinimised;
        public bool m_bIscomingFromWorkSpace;
        public bool m_bLoadedFromWorkSpace;
        public Size m_objRestoreSize;
        public Point m_objLocation;
        private Size m_objWindowTitleSize;
        private Point m_objDockLocation;

        // Rows and columns.
        private bool m_bTransparentSelection;
        private Brush m_objSelectionBackBrush;
        private Brush m_objSelectionForeBrush;
        private int m_nColumnPos;
        private int m_nColumnId;
        private bool m_bAutoFitChanged;
        private bool m_bAddingFutureScrip;
        private bool m_bIsLabelVisible;
        private bool m_bZoomSelectedRow;
        private bool m_bIsSymblSrchPanelVisible;
        private bool m_bIsSortApply;
        private bool m_bIsAscending;
        private bool m_bIsLinkMktWatch;
        private bool m_bIsExcelWatch;
        public bool m_bIsComingFromSymbolSearch;
        private bool m_bEnableTPPrecision;
        public int m_nCopiedItemIndex;
        public bool m_bIsItemCut;
        private int m_nBlankCounter;
        private System.Collections.Hashtable m_objFormulaHash;

        // Profiles and files.
        private CFrmProfileDetails m_objFrmProfileDetails;
        private string m_strColumnProfileFolderPath;
        private string m_strDefaultProfileFilePath;
        private string m_strUserID;
        private XmlDocument m_objXMLDocReadFormFile;

        // The Excel watch.
        private Excel.Worksheet m_objWorkSheet;
        private m_objDelegateForExcel m_objDelegateForExcelLocal;
        private System.AsyncCallback m_objCallBackObjectForExcel;
    }
}
