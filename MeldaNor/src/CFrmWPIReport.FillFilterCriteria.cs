/*
 * Builds one request filter string for the report picked on the form: a run of key=value pairs,
 * each key a THDR header number, with the THDR.HDR_DELIMITER character before the first pair,
 * between pairs and after the last. FillFilterCriteria switches on the exact text of the
 * report-type combo and picks an EOpCode value. For some reports it also picks an index type, a
 * report-type number, a sub-type, a page number or a from/to range, then joins everything into the
 * string. The dates come from m_strSelectedDate and m_strRequestDate, which are read here but set
 * elsewhere, and from the from/to date boxes, so those must hold their values before the call. The
 * string is written through the ref parameter only when no exception occurs. Any exception is
 * logged and reported as -1, and 0 means the method finished, not that a filter was built.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        /// <summary>
        /// Builds the request filter for the report chosen on the form and stores it in
        /// f_strFilter. It returns 0, or -1 when either handler catches an exception. The inputs
        /// are the combo texts, the date boxes, m_strSelectedDate, m_strRequestDate and
        /// m_strSubReport.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            // The outer handler encloses the inner one. Since the inner handler catches every
            // Exception, this one is reached only by an exception thrown while the inner handler
            // itself runs, such as from its logging call.
            try
            {
                // Holds the report's EOpCode value as an int. Every matched report-type case sets
                // it before building the string, and it is written into the string as the
                // HDR_OPCODE pair.
                Int32 nRptOpCode = 0;
                // Stays 0 unless a WPI or CPI branch sets it. The CPI Labourwise branch writes
                // this 0 out explicitly as its index type.
                Int32 nIndOpCode = 0;
                // Starts empty. Any switch that matches no case label leaves it empty: the report
                // type, the CPI area type or the REER sub-report. The caller then gets an empty
                // filter with a return of 0, not an error.
                string strTempFilter = "";
                // Used only by the RBI default branch. Each end holds either whole seconds counted
                // from the base date or -1 for "no range".
                Int32 nFromDate = 0, nToDate = 0;
                // Reused by the first five RBI sub-reports for their single date text. In the
                // default branch they hold the raw box text before parsing.
                string strFromDate = "", strToDate = "";
                DateTime dtFrom, dtTo;
                TimeSpan vTFromDate, vTToDate;
                // Used only by the RBI default branch, where it becomes the
                // HDR_FORMFLAGFORDPLREPORTS value.
                Int32 nCurrentPage = 0;
                // Used only by the External Commercial Borrowings branch, which appends it
                // directly after the year digits.
                string strMonthOpCode="";

                // Any exception inside this block is caught by the handler below it. This includes
                // date or number text that does not parse, or a combo or field that throws on
                // access. The handler then returns -1 before f_strFilter is assigned.
                try
                {

                    // The match is ordinal and case-sensitive on the displayed combo text. If an
                    // item in the combo is renamed without renaming its case label here, that item
                    // matches no case and silently yields an empty filter.
                    switch (m_TPComboBoxReportType.Text)
                    {
                      

                        // Report = "Wholesale Price Index (WPI) - Monthly"
                        case "Wholesale Price Index (WPI) - Monthly":
                            // Both WPI cases use the same SEC_WPI opcode. Monthly and yearly
                            // differ only in the index type code sent with it.
                            nRptOpCode = (int)EOpCode.SEC_WPI;
                            // The base-year combo chooses among three index types. "2011-12" and
                            // "2004-05" pick their own codes, and any other text, including an
                            // empty one, falls to the plain WPIMonthly code.
                            if(m_TPComboBoxTypeforWPI.Text == "2011-12")
                            {
                                nIndOpCode = (int)EIndType.WPI11Monthly;
                            }                   
                            else
                            {
                                if(m_TPComboBoxTypeforWPI.Text == "2004-05")
                                    nIndOpCode = (int)EIndType.WPI04Monthly;
                                else
                                    nIndOpCode = (int)EIndType.WPIMonthly ;
                            }
                            // An empty selected date leaves out the date pair, so only the opcode
                            // and index type are sent. With D standing for the delimiter, the
                            // result has the shape D<opcode key>=<report code>D<index key>=<index
                            // code>D.
                            if (m_strSelectedDate == "")
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_INDTYPE).ToString() + "=" + nIndOpCode +
                                                ((char)THDR.HDR_DELIMITER);

                            }
                            else
                            {
                                // With a date, the pairs come in the order opcode, date, index
                                // type. The CPI branch below puts the index type before the date
                                // instead.
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strSelectedDate +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_INDTYPE).ToString() + "=" + nIndOpCode +
                                                ((char)THDR.HDR_DELIMITER) ;
                            }
                            break;

                        // Report = "Wholesale Price Index (WPI) - Yearly"
                        case "Wholesale Price Index (WPI) - Yearly":
                      
                            // The yearly case has the same structure as the monthly one: the same
                            // opcode, the same optional date, and the yearly index code for the
                            // chosen base year.
                            nRptOpCode = (int)EOpCode.SEC_WPI ;

                            // As in the monthly case, any base-year text other than the two listed
                            // ones, including an empty one, falls back to WPIYearly.
                            if (m_TPComboBoxTypeforWPI.Text == "2011-12")
                            {
                                nIndOpCode = (int)EIndType.WPI11Yearly;
                            }
                            else
                            {
                                if (m_TPComboBoxTypeforWPI.Text == "2004-05")
                                    nIndOpCode = (int)EIndType.WPI04Yearly;                            
                                else
                                    nIndOpCode = (int)EIndType.WPIYearly;                            
                            }

                            // The date pair is included only when the user has selected a date;
                            // otherwise opcode and index type alone are sent.
                            if (m_strSelectedDate == "")
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_INDTYPE).ToString() + "=" + nIndOpCode +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            else
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strSelectedDate +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_INDTYPE).ToString() + "=" + nIndOpCode +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            break;


                        // Report = "India GSM Cell Subscribers"
                        case "India GSM Cell Subscribers":
                       
                            // Reports without an index type send the opcode alone, plus the date
                            // pair when m_strSelectedDate is not empty.
                            nRptOpCode = (int)EOpCode.SEC_GSMSUBSC;
                            if (m_strSelectedDate == "")
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            else
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strSelectedDate +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            break;

                        // Report = "Foreign Tourist Arrivals & Earnings"
                        case "Foreign Tourist Arrivals & Earnings":
                     
                            // Same two shapes as the GSM case: the opcode alone, or the opcode
                            // plus the selected date.
                            nRptOpCode = (int)EOpCode.SEC_TOURISTARRIVALS  ;
                            if (m_strSelectedDate == "")
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            else
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strSelectedDate +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            break;

                        // Report = "Foreign Direct Investment(FDI) - Yearly"
                        case "Foreign Direct Investment(FDI) - Yearly":
                       
                            // The yearly FDI report uses SEC_FDI. The monthly FDI case further
                            // down uses SEC_FDIMONTH with the same optional-date shape.
                            nRptOpCode =(int)EOpCode.SEC_FDI ;
                            if (m_strSelectedDate == "")
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            else
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +                                                
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strSelectedDate +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            break;

                        // Report = "IIP Core Industry Output"
                        case "IIP Core Industry Output":

                            // The core-industry report shares the IIP type combo. "Monthly" sends
                            // no index type, and any other text, including an empty one, sends a
                            // literal index type of 1.
                            nRptOpCode = (int)EOpCode.SEC_CORECEM ;

                            // Inside each type, the date pair again depends on whether
                            // m_strSelectedDate is empty, giving four possible strings for this
                            // report.
                            if (m_TPComboBoxTypeForIIP.Text == "Monthly")
                            {
                                if (m_strSelectedDate == "")
                                {
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                    ((char)THDR.HDR_DELIMITER);
                                }
                                else
                                {
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strSelectedDate +
                                                    ((char)THDR.HDR_DELIMITER);
                                }
                            }
                            else
                            {
                                if (m_strSelectedDate == "")
                                {
                                    // The literal 1 is written as the index type value without an
                                    // EIndType name.
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_INDTYPE).ToString() + "=" + 1 +
                                                    ((char)THDR.HDR_DELIMITER);
                                }
                                else
                                {
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strSelectedDate +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_INDTYPE).ToString() + "=" + 1 +
                                                    ((char)THDR.HDR_DELIMITER);
                                }
                            }                           
                            break;

                        // Report = "India's Index of Industrial Production(IIP)"
                        case "India's Index of Industrial Production(IIP)":
                    
                            // Unlike the branches above, IIP always includes the date pair and
                            // reads m_strRequestDate with no empty check. An empty request date
                            // therefore produces a date pair with nothing after the equals sign.
                            nRptOpCode =(int) EOpCode.SEC_IIP ;
                            // As in the core-industry case, only the exact text "Monthly" leaves
                            // out the index type; every other text sends index type 1.
                            if (m_TPComboBoxTypeForIIP.Text == "Monthly")
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            else
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_INDTYPE).ToString() + "=" + 1 +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            break;

                        // Report = "Gross Domestic Products(GDP)"
                        case "Gross Domestic Products(GDP)":
                
                            // This case and the single-shape cases after it send only the opcode
                            // and m_strRequestDate, with no branching: government finances,
                            // merchandise trade, edible oil, oilmeal, gems, telecom and SIAM.
                            nRptOpCode = (int)EOpCode.SEC_GDP;
                            strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                            ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                            ((char)THDR.HDR_DELIMITER);
                            break;

                        // Report = "Indian government's finances"
                        case "Indian government's finances":
                      
                            // Same opcode-plus-request-date shape as GDP, differing only in the
                            // EOpCode value.
                            nRptOpCode = (int)EOpCode.SEC_DGOVTFIN;
                            strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                            ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                            ((char)THDR.HDR_DELIMITER);
                            break;

                        // Report = "Indian Foreign Merchandise Trade"
                        case "Indian Foreign Merchandise Trade":
                      
                            // Same opcode-plus-request-date shape, with no check that
                            // m_strRequestDate is filled.
                            nRptOpCode =(int) EOpCode.SEC_INDFRGNMERCHAND;
                            strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                            ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                            ((char)THDR.HDR_DELIMITER);
                            break;

                        // Report = "Import of Edible Oils - SEA"
                        case "Import of Edible Oils - SEA":

                            // Same opcode-plus-request-date shape as the reports above it.
                            nRptOpCode = (int)EOpCode.SEC_EDIBLEOILIMPORT;
                            strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                            ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                            ((char)THDR.HDR_DELIMITER);
                            break;

                        // Report = "Export of Oilmeals - SEA"
                        case "Export of Oilmeals - SEA":

                            // Same opcode-plus-request-date shape as the edible-oil case above.
                            nRptOpCode = (int)EOpCode.SEC_OILMEALEXPORT;
                            strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                            ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                            ((char)THDR.HDR_DELIMITER);
                            break;

                        // Report = "Consumer Price Index(CPI)"
                        case "Consumer Price Index(CPI)":
                            // Every CPI branch sends opcode, index type and request date, in that
                            // order.
                            nRptOpCode =(int)EOpCode.SEC_CPI;
                            // Labourwise is read from m_TPComboBoxAreawise, but the three area
                            // types are read from a second combo, m_TPComboBoxAreawiseType. The
                            // second combo is consulted only when the first is not "Labourwise".
                            if (m_TPComboBoxAreawise.Text == "Labourwise")
                            {
                                // Labourwise has no EIndType member here, so the index type is
                                // sent as a plain 0.
                                nIndOpCode = 0;
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_INDTYPE).ToString() + "=" + nIndOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            else if (m_TPComboBoxAreawiseType.Text == "Combined(Rural-Urban)")
                            {
                                    // The combined area type maps to EIndType.Combined. Its text
                                    // must match "Combined(Rural-Urban)" exactly, with no spaces
                                    // around the parentheses.
                                    nIndOpCode = (int)EIndType.Combined;
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_INDTYPE).ToString() + "=" + nIndOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                                    ((char)THDR.HDR_DELIMITER);
                            }
                            else if (m_TPComboBoxAreawiseType.Text == "Rural")
                            {
                                nIndOpCode = (int)EIndType.IndRural;
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_INDTYPE).ToString() + "=" + nIndOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            else if (m_TPComboBoxAreawiseType.Text == "Urban")
                            {
                                nIndOpCode = (int)EIndType.IndUrban;
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_INDTYPE).ToString() + "=" + nIndOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            // If the area-type combo holds none of the three texts, no branch runs
                            // and the filter stays empty, even though the CPI case itself matched.
                            break;

                        // Report = "Reserve Bank of India(RBI)"
                        case "Reserve Bank of India(RBI)":
                            // Every RBI sub-report uses the same SEC_RBIREPORTS opcode. They are
                            // told apart by the report-type number, or in the default branch by
                            // the group type.
                            switch (m_TPComboBoxRBICurrencyRates.Text)
                            {
                                // Report = "Foreign Exchange Reserves"
                                case "Foreign Exchange Reserves":
                                    // The first five sub-reports share one shape: opcode, a fixed
                                    // report-type number (1 to 5 in the order of the cases) and a
                                    // single date taken from the from-date box. The to-date box is
                                    // ignored.
                                    nRptOpCode =(int) EOpCode.SEC_RBIREPORTS ;
                                    // An empty from-date box is sent as the text "0". Otherwise
                                    // the text is parsed and reformatted with the "d" short-date
                                    // pattern of the current culture. The date text sent therefore
                                    // follows the machine's regional settings, and text that does
                                    // not parse throws into the handler and returns -1.
                                    if (m_TPTextBoxFromDate.Text == "")
                                    {
                                        strFromDate = "0";
                                    }
                                    else
                                    {
                                        strFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text).ToString("d");
                                    }
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_REPORTTYPE).ToString() + "=" + Convert.ToString(1) +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + strFromDate + 
                                                    ((char)THDR.HDR_DELIMITER);
                                    break;
                                // Report = "Reserve Money", Broad Money Stock (M3)"
                                case "Reserve Money":
                                    // Same shape as the reserves case, with report type 2.
                                    nRptOpCode = (int)EOpCode.SEC_RBIREPORTS;
                                    if (m_TPTextBoxFromDate.Text == "")
                                    {
                                        strFromDate = "0";
                                    }
                                    else
                                    {
                                        strFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text).ToString("d");
                                    }
                                    // Apart from the report-type value, this string has the same
                                    // layout as the one built for the previous sub-report.
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_REPORTTYPE).ToString() + "=" + Convert.ToString(2) +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + strFromDate +
                                                    ((char)THDR.HDR_DELIMITER);
                                    break;
                                // Same shape, with report type 3; the date handling is the same as
                                // in the two cases above.
                                case "Broad Money Stock (M3)":
                                    nRptOpCode = (int)EOpCode.SEC_RBIREPORTS;
                                    if (m_TPTextBoxFromDate.Text == "")
                                    {
                                        strFromDate = "0";
                                    }
                                    else
                                    {
                                        strFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text).ToString("d");
                                    }
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_REPORTTYPE).ToString() + "=" + Convert.ToString(3) +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + strFromDate +
                                                    ((char)THDR.HDR_DELIMITER);
                                    break;

                                // Report = "SCB Credit, Deposits & Investments"
                                case "SCB Credit, Deposits & Investments":
                                    // Same shape, with report type 4.
                                    nRptOpCode = (int)EOpCode.SEC_RBIREPORTS;
                                    if (m_TPTextBoxFromDate.Text == "")
                                    {
                                        strFromDate = "0";
                                    }
                                    else
                                    {
                                        strFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text).ToString("d");
                                    }
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_REPORTTYPE).ToString() + "=" + Convert.ToString(4) +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + strFromDate +
                                                    ((char)THDR.HDR_DELIMITER);
                                    break;
                                // Report = "LAF Repo & Reverse Repo"
                                case "LAF Repo & Reverse Repo":
                                    // Same shape, with report type 5; this is the last sub-report
                                    // that takes its date from the from-date box.
                                    nRptOpCode = (int)EOpCode.SEC_RBIREPORTS;
                                    if (m_TPTextBoxFromDate.Text == "")
                                    {
                                        strFromDate = "0";
                                    }
                                    else
                                    {
                                        strFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text).ToString("d");
                                    }
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_REPORTTYPE).ToString() + "=" + Convert.ToString(5) +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + strFromDate +
                                                    ((char)THDR.HDR_DELIMITER);
                                    break;

                                // Report = "External Commercial Borrowings"
                                case "External Commercial Borrowings":
                                   // External Commercial Borrowings is the only sub-report that
                                   // also sends a HDR_SUBTYPE pair, fixed at 2, alongside report
                                   // type 6.
                                   nRptOpCode = (int)EOpCode.SEC_RBIREPORTS;
                                   strMonthOpCode = "";
                                   // Convert.ToString returns an empty string for a null
                                   // SelectedValue. Both branches therefore leave strMonthOpCode
                                   // equal to the converted value, and no selection means no month
                                   // text.
                                   if (Convert.ToString(m_ComboBoxRBIMonth.SelectedValue) == "")
                                   {
                                       strMonthOpCode = "";
                                   }
                                   else
                                   {
                                       strMonthOpCode = Convert.ToString(m_ComboBoxRBIMonth.SelectedValue);
                                   }
                                   Int32 nYear;
                                   // An empty year becomes 0. Year text that is not a whole number
                                   // makes Convert.ToInt32 throw, which ends in the handler with
                                   // -1.
                                   if (m_ComboBoxRBIYear.Text == "")
                                   {
                                       nYear = 0;
                                   }
                                   else
                                   {
                                       nYear = Convert.ToInt32(m_ComboBoxRBIYear.Text);
                                   }
                                   
                                    // The date value is the year number followed directly by the
                                    // month text with no separator. Its width therefore depends on
                                    // the month combo's values, and with no year chosen it starts
                                    // with "0".
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                   ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_REPORTTYPE).ToString() + "=" + Convert.ToString(6) +
                                                   ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_SUBTYPE).ToString() + "=" + Convert.ToString(2) +
                                                   ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + Convert.ToString(nYear) + strMonthOpCode +
                                                   ((char)THDR.HDR_DELIMITER) ;
                                   break;
                                //REER & NEER – 6 Currency based
                                case "REER & NEER – 6 Currency based":
                                   // The case label uses an en dash, not a hyphen, so the combo
                                   // text must use the same character to match.
                                   nRptOpCode = (int)EOpCode.SEC_RBIREPORTS;
                                   // m_strSubReport selects report type 8 for "Yearly" and 7 for
                                   // "Monthly". Any other value, including empty, leaves
                                   // strTempFilter empty even though this outer case matched.
                                   switch (m_strSubReport)
                                   {
                                       case "Yearly":
                                           // Both REER shapes send opcode, report type and
                                           // m_strRequestDate, again without an empty check on the
                                           // request date.
                                           strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                          ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_REPORTTYPE).ToString() + "=" + Convert.ToString(8) +
                                                          ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                                          ((char)THDR.HDR_DELIMITER);
                                           break;
                                       case "Monthly":
                                           strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                         ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_REPORTTYPE).ToString() + "=" + Convert.ToString(7) +
                                                         ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                                         ((char)THDR.HDR_DELIMITER);
                                           break;
                                   }
                                   break;

                                // The 36-currency variant follows the same rules and en dash as
                                // the 6-currency one, using report type 10 for "Yearly" and 9 for
                                // "Monthly".
                                case "REER & NEER – 36 Currency based":
                                   nRptOpCode = (int)EOpCode.SEC_RBIREPORTS;
                                   // Any sub-report value other than the two listed leaves the
                                   // filter empty here as well.
                                   switch (m_strSubReport)
                                   {
                                       case "Yearly":
                                           strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                          ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_REPORTTYPE).ToString() + "=" + Convert.ToString(10) +
                                                          ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                                          ((char)THDR.HDR_DELIMITER);
                                           break;
                                       case "Monthly":
                                           strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                         ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_REPORTTYPE).ToString() + "=" + Convert.ToString(9) +
                                                         ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                                         ((char)THDR.HDR_DELIMITER);
                                           break;
                                   }
                                   break;
                                // Every RBI sub-report text not listed above ends up here,
                                // including an empty one. These are told apart only by
                                // m_nRBICurrencyRateOpCode, a field set elsewhere in the form and
                                // sent as the group type.
                                default:

                                    nRptOpCode = (int)EOpCode.SEC_RBIREPORTS;
                                    // If either box is empty, both ends become -1, so a
                                    // half-filled range is sent as no range at all.
                                    if (m_TPTextBoxFromDate.Text == "" || m_TPTextBoxToDate.Text == "")
                                    {
                                        nFromDate = -1;
                                        nToDate = -1;
                                    }
                                    else
                                    {
                                        strFromDate = m_TPTextBoxFromDate.Text;
                                        strToDate = m_TPTextBoxToDate.Text;
                                        // DateTime.Parse uses the current culture, so the box text
                                        // must be in that culture's date format. Text that does
                                        // not parse throws and the method returns -1.
                                        dtFrom = DateTime.Parse(strFromDate);
                                        dtTo = DateTime.Parse(strToDate);
                                        // Both ends are turned into whole seconds counted from the
                                        // base date parsed from this literal. The literal reads
                                        // the same under day-first and month-first cultures
                                        // because its day and month are both 01.
                                        DateTime vDefaultDate = DateTime.Parse("01/01/1980");
                                        vTFromDate = dtFrom.Date - vDefaultDate.Date;
                                        // Only the date part counts, so any time of day in the box
                                        // is dropped. A from-date one day after the base date
                                        // gives 1 * 86400 = 86400, and a from-date on the base
                                        // date gives 0.
                                        nFromDate = vTFromDate.Days * 24 * 60 * 60;
                                        vTToDate = dtTo.Date - vDefaultDate.Date;
                                        // The to-date is moved to the last second of its day so
                                        // the range covers that whole day. A to-date one day after
                                        // the base gives (1 + 1) * 86400 - 1 = 172799. Int32 holds
                                        // these products only up to about 24,855 days after the
                                        // base date.
                                        nToDate = (vTToDate.Days + 1) * 24 * 60 * 60 - 1;
                                    }
                                    // A hidden page box means page 1. A visible one must hold a
                                    // whole number; an empty or non-numeric box makes
                                    // Convert.ToInt32 throw and the method returns -1.
                                    if (!m_TPTextBoxCurrentPage.Visible)
                                    {
                                        nCurrentPage = 1;
                                    }
                                    else
                                    {
                                        nCurrentPage = Convert.ToInt32(m_TPTextBoxCurrentPage.Text);
                                    }


                                    // This is the only shape that sends separate from/to pairs, as
                                    // integers rather than date text, and the page number under
                                    // the HDR_FORMFLAGFORDPLREPORTS key. A missing range shows as
                                    // -1 on both ends.
                                    strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_GROUPTYPE).ToString() + "=" + m_nRBICurrencyRateOpCode +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_FROM_DATE).ToString() + "=" + nFromDate +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_TO_DATE).ToString() + "=" + nToDate +
                                                    ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_FORMFLAGFORDPLREPORTS).ToString() + "=" + nCurrentPage +
                                                    ((char)THDR.HDR_DELIMITER);
                                    break;
                            }

                            break;

                        // Report = "Foreign Direct Investment(FDI) - Monthly"
                        case "Foreign Direct Investment(FDI) - Monthly":
                       
                            // Monthly FDI uses its own opcode but the same optional-date shape as
                            // the yearly FDI report.
                            nRptOpCode = (int)EOpCode.SEC_FDIMONTH ;
                            if (m_strSelectedDate == "")
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            else
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                               ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strSelectedDate +
                                               ((char)THDR.HDR_DELIMITER);
                            }
                            break;

                        // Report = "India Exports of Gems & Jewellery"
                        case "India Exports of Gems & Jewellery":
                 
                            // Gems uses the fixed opcode-plus-request-date shape, like GDP.
                            nRptOpCode = (int)EOpCode.SEC_GEMS ;
                            strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                            ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                            ((char)THDR.HDR_DELIMITER);
                            break;

                        // Report = "Passengers Carried by Airlines on Domestic Route"
                        case "Passengers Carried by Airlines on Domestic Route":
                       
                            // Passengers carried uses the optional selected-date shape: the date
                            // pair is left out when m_strSelectedDate is empty.
                            nRptOpCode = (int)EOpCode.SEC_PSGRCARRIEDBYAIRLINES ;

                            if (m_strSelectedDate == "")
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            else
                            {
                                strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                                ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strSelectedDate +
                                                ((char)THDR.HDR_DELIMITER);
                            }
                            break;

                        // Report = "Telecom Subscribers in India"
                        case "Telecom Subscribers in India":
                    
                            // Telecom subscribers uses the fixed opcode-plus-request-date shape.
                            nRptOpCode = (int)EOpCode.SEC_WIRELESSTEL;
                            strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                            ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                            ((char)THDR.HDR_DELIMITER);
                            break;

                        // Report = "Auto Industry Output(SIAM)"
                        case "Auto Industry Output(SIAM)":
                       
                            // SIAM uses the fixed opcode-plus-request-date shape; it is the last
                            // case, and any report text not listed falls past the switch with an
                            // empty filter.
                            nRptOpCode = (int)EOpCode.SEC_SIAM;
                            strTempFilter = ((char)THDR.HDR_DELIMITER).ToString() + ((int)THDR.HDR_OPCODE).ToString() + "=" + nRptOpCode +
                                            ((char)THDR.HDR_DELIMITER) + ((int)THDR.HDR_DATE).ToString() + "=" + m_strRequestDate +
                                            ((char)THDR.HDR_DELIMITER);
                            break;


                    }
                    // Reached only when nothing above threw. The caller's string is replaced here
                    // even when strTempFilter is still empty.
                    f_strFilter = strTempFilter;
                }
                catch (Exception exp)
                {
                    // The inner handler logs the error and returns -1.
                    CErrorLog.WriteLog(m_strFormName, "CFrmCPIReport()", exp.Message, (short)(EErrorType.ERR_FATALERROR));
                    // The return happens before the assignment to f_strFilter, so the caller's
                    // string keeps the value it had before the call.
                    return (-1);
                }

            }
            catch (Exception exp)
            {
                // Logs under this method's name and returns -1. As with the inner handler,
                // f_strFilter is not assigned.
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", exp.Message, (short)(EErrorType.ERR_FATALERROR));
                return (-1);
            }
            // Every path that did not throw returns 0, including those that built an empty filter.
            // A result of 0 alone therefore does not show that the report type or sub-type was
            // recognised.
            return 0;
        }
        }
}
