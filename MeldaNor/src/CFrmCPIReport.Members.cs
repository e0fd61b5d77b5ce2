using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    /// <summary>
    /// Members the pieces of the Global (CPI) window use and none declares.
    /// </summary>
    public partial class CFrmCPIReport : frmUIBase
    {
        // The period combos of the country CPI reports (Monthly/Yearly) and of US-GDP (Quarterly/Yearly) that
        // InitializeComponent creates and places in the header panel.
        private CTickerPlantComboBox m_TPComboBoxReportMY;
        private CTickerPlantComboBox m_TPComboBoxReportGDP;

        // The column profiles of the two-grid reports (US-CPI and the country CPIs monthly, their yearly form, US-GDP
        // quarterly, US-PPI), as the ColumnInfoMulti* properties hand them to the main window.
        private CUIColumnInfo m_objColumnInfoMulti;
        private CUIColumnInfo m_objColumnInfoMultiCAYrly;
        private CUIColumnInfo m_objColumnInfoMultiGDP;
        private CUIColumnInfo m_objColumnInfoMultiPPI;

        // Monthly or Yearly: the period of the country report shown (CountryReportType).
        private string m_strCountryReportType = "";

        private CFrmCalender m_objFrmCalenderFrom;
        private CFrmCalender m_objFrmCalenderTo;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private CFrmUIVisualSettings m_objVisualSettings;
        private Timer m_objRefreshTimer = new Timer();
        private Size m_objWindowTitleSize;
        private Color m_SplitContainerDefaultBackColor;

        // The time stamp handler the main window hands through m_eventGetTimeStamp (its IST time stamp): the
        // calendar buttons read today's date from it.
        private m_objGetTimeStamp m_pfnGetCurrentServerTime;

        // The user logged on, whose folder holds UISettings.xml.
        private string m_strUserId
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }

        // The report types of the report combo (FillReportTypeComboBox), and the nodes of UISettings.xml their column
        // profiles are saved under (with "CPI" and "GDP" that ReadECOINDUISettings writes itself).
        private const string DEF_US_CPI = "US-CPI";
        private const string DEF_US_GDP = "US-GDP";
        private const string DEF_US_FEDRATE = "US-FedRate";
        private const string DEF_US_PPI = "US-PPI";
        private const string DEF_GERMANY_CPI = "GERMANY-CPI";
        private const string DEF_FRANCE_CPI = "FRANCE-CPI";
        private const string DEF_ITALY_CPI = "ITALY-CPI";
        private const string DEF_CA_CPI = "CA-CPI";
        private const string DEF_UK_CPI = "UK-CPI";
        private const string DEF_JAPAN_CPI = "JAPAN-CPI";
        private const string DEF_US_FED = "FED";
        private const string DEF_US_PPINODE = "PPI";
        private const string DEF_COLUMNINFO = "ColumnInfo";

        // As the WPI window's: the month-on-month chart title, the select-all entry and the message when no index is
        // selected.
        private const string TERMINAL_CHART_TITLE_MONTH = "ChgMoM(%)";
        private const string TERMINAL_DESCR_COMBOBOX_SELECT_ALL = "All";
        private const string TERMINAL_DESCR_SELECTION_MESSAGE = "Please select atleast one Index";
    }
}
