/*
 * Plain data holders for a grid-based UI: column layout records, row colours and fonts, and the
 * threshold settings of several screeners, trackers and bulk-deal filters. The column types nest:
 * CUIColumnInfo owns 210 CUIColumnAttributes entries plus one CUIColumnProperties and one
 * CUIColumnPos. Only its constructor, and the one in CUIColumnAttributes, run any code, and they
 * only allocate storage. Every other field keeps its type's default until a caller assigns it:
 * null strings and Font, zero numbers, false flags and empty Color values.
 */
using System; 
using System.Runtime.InteropServices ;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using System.Drawing;

namespace TickerPlant_UI
{
    public partial class CUIConstants
    {
        /// <summary>
        /// The first member is set to 1 and the second follows implicitly at 2. No member has the
        /// value 0, which is the default for a field of this enum type.
        /// </summary>
        public enum TimeZone
        {
            TERMINAL_TIME_ZONE_GMT_STRING =  1,
            TERMINAL_TIME_ZONE_IST_STRING
        };

        /// <summary>
        /// The log flag the option calculator hands for a failure, under its two names: the UI log (flag 3).
        /// </summary>
        public static class OPTIONS_CONSTANTS { public const short ERROR_TYPE_3_CLEAN_ERROR_QUE = 3; }
        public static class TERMINAL_CONSTANTS { public const short ERROR_TYPE_3_CLEAN_ERROR_QUE = 3; }

        
    }

    /// <summary>
    /// Display settings for a grid. Even and odd colours are held apart so alternate rows can
    /// differ. Every Color field starts as Color.Empty and m_objFont starts null, so a reader must
    /// check for these before use.
    /// </summary>
    public class CUIVisualSettings
    {
        public Color m_objEvenColor;

        public Color m_objOddColor;

        public Color m_objForeColor;

        public bool m_bGridAllowed;

        public Color m_objGridColor;

        public int m_nExtraSpace;

        public Font m_objFont;
    }

    /// <summary>
    /// Aggregates the whole column layout of one grid.
    /// </summary>
    public class CUIColumnInfo
    {
        /// <summary>
        /// Fills every slot at once, so code can index any of the 210 entries without a null check.
        /// The sub-objects are also created here, so a new instance never holds a null member.
        /// </summary>
        public CUIColumnInfo()
        {
            m_objColumnAttr = new CUIColumnAttributes[210];
            for (int nLoopVar = 0; nLoopVar < 210; nLoopVar++)
            {
                m_objColumnAttr[nLoopVar] = new CUIColumnAttributes();
            }
            ColumnProperites = new CUIColumnProperties();
            m_objColumnPos =  new CUIColumnPos();
        }

        //Column Attributes array
        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 210,  ArraySubType  = UnmanagedType.U1  ) ]

        public CUIColumnAttributes[] m_objColumnAttr;

        //Column properties
        public CUIColumnProperties  ColumnProperites;


        //Column Position - Array storing the column position
        public CUIColumnPos m_objColumnPos;
    }

    /// <summary>
    /// Describes one grid column. Its name and display name are held as raw byte buffers, not
    /// strings.
    /// </summary>
    public class CUIColumnAttributes
    {
        //Constructor

        public CUIColumnAttributes()
        {
            m_btName = new byte[25];
            m_btDisplayName = new byte[25];
        }

        //Column Type
        public int m_nType;

        //Column width
        public int m_nWidth;
        
        //Column width in pixels
        public int m_nWidthinPixels;

        //Column Alignment
        public DataGridViewContentAlignment m_Alignment;
        //Column Name 
        public byte[] m_btName;

        //Column Index
        public int m_nColoumnId;

        //Column Sort
        public short m_nColumnSort;

        //Column Freezed 
        public short m_nColumnFreezed;

        //Column Display Name 
        public byte[] m_btDisplayName;

        
    }

    /// <summary>
    /// Counts that describe a column set. Nothing here keeps selected, mandatory or minimum counts
    /// within m_nNoOfColumns, so whoever fills them must keep them consistent.
    /// </summary>
    public class CUIColumnProperties
    {
        public int m_nNoOfColumns;

        public int m_nNoOfSelectedColumns;

        public int m_nNoOfMandatoryColumns;

        public int m_nMinNoOfColumnsToSelect;

        

    }

    /// <summary>
    /// On/off switches for the events to track. Only the two gap switches have numeric values
    /// beside them, and those values start at 0.
    /// </summary>
    public class CEventTrackerConfig
    {
        public bool m_bUpSideGap;
        public bool m_bDownSideGap ;
        public bool m_bDayHigh ;
        public bool m_bDayLow ;
        public bool m_bWeek52High ;
        public bool m_bWeek52Low ;
        public int m_nUpSideGapValue;
        public int m_nDownSideGapValue;
        public bool m_bVolumeCrossOver;
        public bool m_bOICrossOver;
        public bool m_bWeekHigh;
        public bool m_bWeekLow;
        public bool m_bMonthHigh;
        public bool m_bMonthLow;
        public bool m_bWeekVolumeCrossOver;
        public bool m_bNear52WeekHigh;
        public bool m_bNear52WeekLow;
        public bool m_bLifetimeHigh;
        public bool m_bLifetimeLow;
    }

    /// <summary>
    /// Lower and upper bounds for each screened measure, in From/To pairs. All of them are unparsed
    /// strings that start null. No code here parses them or checks that From does not exceed To.
    /// </summary>
    public class CMFScreenerConfig
    {
        public string m_strLatestNAVFrom;
        public string m_strLatestNAVTo;
        public string m_str1WRFrom;
        public string m_str1WRTo;
        public string m_str1MRFrom;
        public string m_str1MRTo;
        public string m_str3MRFrom;
        public string m_str3MRTo;
        public string m_str6MRFrom;
        public string m_str6MRTo;
        public string m_str1YRFrom;
        public string m_str1YRTo;
        public string m_str3YRFrom;
        public string m_str3YRTo;
        public string m_str5YRFrom;
        public string m_str5YRTo;
        public string m_str10YRFrom;
        public string m_str10YRTo;
        public string m_str15YRFrom;
        public string m_str15YRTo;
        public string m_str20YRFrom;
        public string m_str20YRTo;
        public string m_str1DRFrom;
        public string m_str1DRTo;
        public string m_str3DRFrom;
        public string m_str3DRTo;
        public string m_strAUMFrom;
        public string m_strAUMTo;
    }

    /// <summary>
    /// Min/Max bounds held as strings. From m_bIndFrgnInvst onward, each group has a bool beside
    /// its bound pair, and all the bools start false.
    /// </summary>
    public class CStockScreenerConfig
    {
        public string m_strLTPMin;
        public string m_strLTPMax;
        public string m_strMarketCapMin;
        public string m_strMarketCapMax;
        public string m_strNetSalesTTMMin ;
        public string m_strNetSalesTTMMax ;
        public string m_strESPMin ;
        public string m_strESPMax ;
        public string m_strPERatioMin ;
        public string m_strPERatioMax ;
        public string m_strPBRatioMin ;
        public string m_strPBRatioMax ;
        public string m_strPSRatioMin ;
        public string m_strPSRatioMax ;
        public string m_strFaceValueMin ;
        public string m_strFaceValueMax ;
        public string m_strBookValueMin ;
        public string m_strBookValueMax ;
        public string m_strDebtEquityRatioMin;
        public string m_strDebtEquityRatioMax;
        public string m_strOPMarginMin ;
        public string m_strOPMarginMax ;
        public string m_strNPMMin;
        public string m_strNPMMax;
        public string m_strRONWMin;
        public string m_strRONWMax;
        public string m_strNetSalesYOYMin;
        public string m_strNetSalesYOYMax;
        public string m_strNetProfitAfterTaxYOYMin ;
        public string m_strNetProfitAfterTaxYOYMax ;
        public string m_strPercentChangeMin ;
        public string m_strPercentChangeMax ;
        public string m_strNetSalesQOQMin ;
        public string m_strNetSalesQOQMax ;
        public string m_strNetProfitAfterTaxQOQMin ;
        public string m_strNetProfitAfterTaxQOQMax ;
        public bool m_bIndFrgnInvst ;
        public string m_strIndFrgnInvstMin;
        public string m_strIndFrgnInvstMax;
        public bool m_bFrgn;
        public string m_strFrgnMin;
        public string m_strFrgnMax;
        public bool m_bInst;
        public string m_strInstMin ;
        public string m_strInstMax ;
        public bool m_bGov;
        public string m_strGovMin ;
        public string m_strGovMax ;
        public bool m_bCorp ;
        public string m_strCorpMin ;
        public string m_strCorpMax ;
        public bool m_bPublic ;
        public string m_strPublicMin ;
        public string m_strPublicMax ;
        public bool m_bCurrent ;
        public string m_strCurrentMin ;
        public string m_strCurrentMax ;
        public bool m_b52WHigh ;
        public string m_str52WHighMin ;
        public string m_str52WHighMax ;
        public bool m_b52WLow;
        public string m_str52WLowMin;
        public string m_str52WLowMax;
    }

    /// <summary>
    /// String thresholds for strategy tracking. Each starts null, and nothing here converts or
    /// range-checks them.
    /// </summary>
    public class CStrategyTrackerConfig
    {
        public string m_strVolume;
        public string m_strLTPMoreThan;
        public string m_strLTPLessThan;
        public string m_strPercentChangeMoreThan;
        public string m_strPercentChangeLessThan;
        
    }
    /// <summary>
    /// Mirrors the strategy tracker thresholds and adds one contract-price filter. Despite its
    /// prefix, m_nFilterContractPriceMoreThan holds a string like its neighbours.
    /// </summary>
    public class CEventTrackerConfiguration
    {
        public string m_strVolume;
        public string m_strLTPMoreThan;
        public string m_strLTPLessThan;
        public string m_nFilterContractPriceMoreThan;
        public string m_strPercentChangeMoreThan;
        public string m_strPercentChangeLessThan;

    }

    /// <summary>
    /// Each segment has an int volume and a double value. All of them start at zero until a caller
    /// assigns them.
    /// </summary>
    public class CBulkDealConfig
    {
        public int m_nBSEEQVolume;
        public double m_dBSEEQValue;
        public int m_nNSEEQVolume;
        public double m_dNSEEQValue;
        public int m_nNSEFAOVolume;
        public double m_dNSEFAOValue;
        public int m_nMCXFAOVolume;
        public double m_dMCXFAOValue;
        public int m_nNCDEXFAOVolume;
        public double m_dNCDEXFAOValue;
        public int m_nMCXSXFAOVolume;
        public double m_dMCXSXFAOValue;
        public int m_nNSECURFAOVolume;
        public double m_dNSECURFAOValue;
        public int m_nMCXSXEQVolume;
        public double m_dMCXSXEQValue;
        public int m_nMCXSXDERVolume;
        public double m_dMCXSXDERValue;

    }
}
