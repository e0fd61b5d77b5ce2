/*
 * Builds a Bangladesh report request from the form's controls and sends it through
 * ProcessWebRequest. The selected index of the report combo box picks an operation code. The
 * filter string starts with that code and may add a date range, a fiscal-year range, a tenure, or
 * a month and year taken from other combo boxes or text boxes. The finished string is
 * ASCII-encoded into a fresh request structure in m_stRequestStructure, with fixed segment,
 * instrument and message codes. Any exception while parsing input or sending is logged, and no
 * request goes out.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;

namespace TickerPlant_UI
{
	public partial class CFrmBangladeshReport : frmUIBase
	{
		/// <summary>
		/// Reads the form's current control values and writes m_nOperationCode,
		/// m_stRequestStructure, l_Result and l_month, so it depends on the controls already being
		/// filled. For an index outside 0 to 30, no case runs: the filter string stays empty,
		/// m_nOperationCode keeps its earlier value, and a request is still sent.
		/// </summary>
		public void FormAndProcessRequest()
		{		
			// One try block covers building and sending, so a bad date, a bad year or a missing
			// "-" in a fiscal-year text stops the whole request at the catch.
			try
			{
				int segmentval=0;
				int insval=0;
				// Stays 0 unless a month-and-year case parses the year combo. It is used only
				// inside the same m_bIsSortApply branch that sets it.
				int l_iYearVal=0;
				// Every key=value pair is written with a trailing delimiter, and the string starts
				// with a delimiter. Later pairs can therefore be appended directly, giving the
				// pattern D OP=code D FROM=x D TO=y D, where D stands for
				// ENUM_FILTER_CRITERIA_DELIMITER.
				string varFilterStr="";
				string l_sFromDate="";
				string l_sToDate="";
				string[] arr;
				// Each case sets the operation code first, because the opening filter pair embeds
				// m_nOperationCode. An index can be listed out of order, as in 5, 6 and 7 before
				// 2, so match on the number and not the position.
				switch(m_TPComboBoxBangladeshReport.SelectedIndex)
				{
					case 0 :	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_DAILY;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;

						// A date range is added only when both text boxes are non-empty. The text
						// goes into the filter as typed, without parsing, so one empty box means
						// no dates are sent.
						if(m_TextboxFromDate.Text!="" && m_TextboxToDate.Text!="")
						{							
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+m_TextboxFromDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+m_TextboxToDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";									
						}
						break;
					// The money market report sends only the operation code, even when dates are
					// entered.
					case 1 :	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_MONEY_MARKET;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						break;
					case 5 :	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_DIRECT_AUCTION;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						
						if(m_TextboxFromDate.Text!="" && m_TextboxToDate.Text!="")
						{							
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+m_TextboxFromDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+m_TextboxToDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";									
						}

						// The tenure is picked by exact, case-sensitive text from the report
						// combo. Any other text, including an empty one, adds no tenure pair, and
						// the request keeps only the operation code and any dates.
						switch(m_TPComboBoxReport.Text)
						{
							// The tenure constant is cast to int, so its numeric value, not its
							// name, goes into the filter.
							case "91 Day" :	varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_FILTER_TENURE+"="+(int)THREE_MONTH_TREASURY_BILLS+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
								break;
							case "14 Day" :	varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_FILTER_TENURE+"="+(int)FOURTEEN_DAY_TREASURY_BILLS+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
								break;
							case "182 Day" :	varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_FILTER_TENURE+"="+(int)SIX_MONTH_TREASURY_BILLS+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
								break;
							case "364 Day" :	varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_FILTER_TENURE+"="+(int)TWELVE_MONTH_TREASURY_BILLS+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
								break;
				
							default:
								break;
						}
						break;

					case 6 : m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_MONTHLY;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;

						if(m_TextboxFromDate.Text!="" && m_TextboxToDate.Text!="")
						{							
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+m_TextboxFromDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+m_TextboxToDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";									
						}
						break;

					case 7 :	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_AUCTION;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;

						if(m_TextboxFromDate.Text!="" && m_TextboxToDate.Text!="")
						{							
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+m_TextboxFromDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+m_TextboxToDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";									
						}
						break;
						
					case 2:		m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_SECONDARY;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;

						if(m_TextboxFromDate.Text!="" && m_TextboxToDate.Text!="")
						{							
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+m_TextboxFromDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+m_TextboxToDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";									
						}
						break;
					// The annual report uses the fiscal-year combo instead of the date boxes. It
					// adds a range only when sorting applies and the combo has text.
					case 3 :	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_ANNUAL;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;

						if(m_bIsSortApply)
						{
							if(m_cmbFXReseves.Text!="")
							{
								// With combo text "2015-16", the split gives ["2015","16"]. From
								// becomes "2015-07-01" and To becomes "20"+"16"+"-06-01" =
								// "2016-06-01". Text without "-" makes strArray[1] throw, and the
								// catch ends the request.
								string[] strArray=m_cmbFXReseves.Text.Split('-');
								l_sFromDate=strArray[0]+"-07-01";
								l_sToDate="20"+strArray[1]+"-06-01";


								varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+l_sFromDate+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+l_sToDate+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";									
							}
						}
						break;
					// Month comes from ShowMonthName on the month combo text. It is stored in the
					// field l_Result, so any value ShowMonthName returns passes straight into the
					// MONTH pair.
					case 13 :	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_DS;
						l_Result=ShowMonthName(m_TPComboboxBDSEMonth.Text);
						// The year is parsed only when sorting applies; a non-numeric year then
						// throws, which skips the request and only writes a log entry.
						if(m_bIsSortApply)
							l_iYearVal=Convert.ToInt32(m_ComboboxBDSEYear.Text);
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						
						if(m_bIsSortApply)
						{
							// Month and year go together as MONTH=l_Result and YEAR=the parsed
							// year, each pair ending in the delimiter.
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_FILTER_MONTH+"="+l_Result+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_YEAR+"="+l_iYearVal+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
						}
						break;

					// Sector-wise data follows the same month/year pattern as case 13. The year
					// combo is parsed only when m_bIsSortApply is set.
					case 8 :	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_SECTOR_WISE;
						l_Result=ShowMonthName(m_TPComboboxBDSEMonth.Text);
						// Year is parsed only when sorting applies; a non-numeric year then aborts
						// the request through the catch.
						if(m_bIsSortApply)
							l_iYearVal=Convert.ToInt32(m_ComboboxBDSEYear.Text);
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						
						if(m_bIsSortApply)
						{
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_FILTER_MONTH+"="+l_Result+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_YEAR+"="+l_iYearVal+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
						}
						break;

					// Sector financing uses the same month/year handling as cases 8 and 13.
					case 4 :	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_SECTOR_FINANCING;
						l_Result=ShowMonthName(m_TPComboboxBDSEMonth.Text);
						// Year is parsed only when sorting applies; a non-numeric year then aborts
						// the request through the catch.
						if(m_bIsSortApply)
							l_iYearVal=Convert.ToInt32(m_ComboboxBDSEYear.Text);
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						
						if(m_bIsSortApply)
						{
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_FILTER_MONTH+"="+l_Result+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_YEAR+"="+l_iYearVal+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
						}
						break;

					// IIP monthly data uses the same month/year handling. Index 12 below handles
					// the quarterly IIP variant.
					case 9 :	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_IIP;
						l_Result=ShowMonthName(m_TPComboboxBDSEMonth.Text);
						// Year is parsed only when sorting applies; a non-numeric year then aborts
						// the request through the catch.
						if(m_bIsSortApply)
							l_iYearVal=Convert.ToInt32(m_ComboboxBDSEYear.Text);
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						
						if(m_bIsSortApply)
						{
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_FILTER_MONTH+"="+l_Result+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_YEAR+"="+l_iYearVal+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
						}
						break;

					case 12 :	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_IIP_QUARTER;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						if(m_bIsSortApply)
						{
							// Quarter names map to Q labels as shown. Jul-Sep is Q3 and Jan-Mar is
							// Q1. There is no default, so text that matches no case leaves the
							// field l_month at whatever it held before this call.
							switch(m_cmbIIPQuarter.Text)
							{
								case "Jul-Sep":	l_month="Q3";
									break;
								case "Oct-Dec" : l_month="Q4";
									break;
								case "Jan-Mar":	l_month="Q1";
									break;
								case "Apr-Jun":	l_month="Q2";
									break;
							}	
				
							// The year is converted inline here, so a non-numeric IIP year combo
							// throws inside the string build and the request is logged and
							// skipped.
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_FILTER_MONTH+"="+l_month+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_YEAR+"="+Convert.ToInt32(m_cmbIIPYear.Text)+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
						}
						break;

					case 10 :	
						m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_IMPORT;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						if(m_bIsSortApply)
						{
							// Import sends the quarter combo's raw text as the MONTH value, with
							// no Q mapping, together with the IIP year combo.
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_FILTER_MONTH+"="+m_cmbIIPQuarter.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_YEAR+"="+Convert.ToInt32(m_cmbIIPYear.Text)+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
						}
						break;
					case 11 :	
						m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_EXPORT;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						if(m_bIsSortApply)
						{
							// Export builds the same MONTH/YEAR pair as import, from the same
							// quarter and year combos.
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_FILTER_MONTH+"="+m_cmbIIPQuarter.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_YEAR+"="+Convert.ToInt32(m_cmbIIPYear.Text)+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
						}
						break;
					// CRR, SLR and balance of payments send only the operation code, with no date
					// or period filter.
					case 14:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_CRR;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						break;
					case 15:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_SLR;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						break;
					case 16:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_BALANCEOFPAYMENT;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						break;
					case 17:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_CALL_RATE;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						
						// Call rate adds a date range only when both date boxes have text, like
						// the daily report.
						if(m_TextboxFromDate.Text!="" && m_TextboxToDate.Text!="")
						{							
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+m_TextboxFromDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+m_TextboxToDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
						}
						break;
					case 18:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_FOREIGN_EXCHANGE;
						// Foreign exchange, OMO and local reports send only the operation code.
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						break;
					case 19:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_OMO;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						break;
					case 20:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_LOCAL;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						break;
					case 21:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_EXCHANGE_RATE;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						// Exchange rate needs only the from-date. The to-date box is ignored even
						// when it has text.
						if(m_TextboxFromDate.Text!="")
						{
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+m_TextboxFromDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
						}
						break;
					case 22:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_EXCHANGE;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						break;
					case 23:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_IMPORT_EXPORT;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						break;
					case 24:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_NETWORTH;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;						
						if(m_TextboxFromDate.Text!="" && m_TextboxToDate.Text!="")
						{							
							// Unlike other cases, net worth sends dates as numbers of seconds.
							// Convert.ToDateTime parses the text with the current culture, and
							// text it cannot parse throws into the catch.
							double l_d1=ConvertDateTimeToSeconds(Convert.ToDateTime(m_TextboxFromDate.Text));
							double l_d2=ConvertDateTimeToSeconds(Convert.ToDateTime(m_TextboxToDate.Text));
							// double.ToString() also uses the current culture, so the digits in
							// the filter follow the machine's number format.
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+l_d1.ToString()+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+l_d2.ToString()+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
						}
						break;
					case 25:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_NETWORTH_QUARTER;
						// The quarterly net worth report and the official reserves report send
						// only the operation code.
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;						
						break;
					case 26:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_OFFICIAL_RESRVS;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;						
						break;
					case 27:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_OFFICIAL_RESRVS_MONTH;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;						
						// The monthly official reserves report passes the date text unparsed,
						// unlike case 24.
						if(m_TextboxFromDate.Text!="" && m_TextboxToDate.Text!="")
						{							
							varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+m_TextboxFromDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+m_TextboxToDate.Text+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
						}
						break;

					case 28:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_TAKA_DEPRICIATION;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						// This case builds its fiscal-year range the same way as case 3: "YYYY-yy"
						// gives YYYY-07-01 to 20yy-06-01, and a text without "-" throws at arr[1].
						if(m_bIsSortApply)
						{
							if(m_cmbFXReseves.Text!="")
							{
								arr=m_cmbFXReseves.Text.Split('-');
								l_sFromDate=arr[0]+"-07-01";
								l_sToDate="20"+arr[1]+"-06-01";
								varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+l_sFromDate+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+l_sToDate+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
							}		
						}
						break;

					case 29:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_MPYEAREND;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						// Year-end data follows the same fiscal-year combo rule as cases 3 and 28.
						if(m_bIsSortApply)
						{
							if(m_cmbFXReseves.Text!="")
							{
								arr=m_cmbFXReseves.Text.Split('-');
								l_sFromDate=arr[0]+"-07-01";
								l_sToDate="20"+arr[1]+"-06-01";
								varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+l_sFromDate+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+l_sToDate+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
							}	
						}
						break;

					case 30:	m_nOperationCode=(int)CTPStreamOperationTypeConstant.ENUM_BD_MPMEDIAN;
						varFilterStr=CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_FILTER_OPERATION_TYPE+"="+m_nOperationCode+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"" ;
						// Median data also uses the fiscal-year combo, only when sorting applies
						// and the combo text is non-empty.
						if(m_bIsSortApply)
						{
							if(m_cmbFXReseves.Text!="")
							{
								arr=m_cmbFXReseves.Text.Split('-');
								l_sFromDate=arr[0]+"-07-01";
								l_sToDate="20"+arr[1]+"-06-01";
								varFilterStr = varFilterStr+""+CTPStreamFilterConstant.ENUM_DATE_FROM+"="+l_sFromDate+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +""+CTPStreamFilterConstant.ENUM_DATE_TO+"="+l_sToDate+CTPStreamOperationTypeConstant.ENUM_FILTER_CRITERIA_DELIMITER +"";
							}	
						}
						break;
				}

				// Segment and instrument are the same for every report. Only the operation code
				// and the filter string tell the requests apart.
				segmentval = CTPStreamSegmentConstant.ENUM_BANGLADESH;
				insval = CTPStreamInstrumentTypeConstant.ENUM_BANGLADESH_EQUITIES;
				

				// A fresh structure replaces the earlier one in the field on every call, so
				// nothing from an earlier request carries over into this one.
				m_stRequestStructure = new tagInfoFeedRequestStructure();
				m_stRequestStructure.l_btUserId=null;
				m_stRequestStructure.l_btUserKey=null;
				// Convert.ToInt16 throws an OverflowException if the message code is outside the
				// Int16 range, and the catch then logs it.
				m_stRequestStructure.l_nMsgCode=Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_BANGLADESH_REPORT_INFO);

				m_stRequestStructure.l_nSegmentId=segmentval;
				m_stRequestStructure.l_nInstrumentType=insval;
				// Encoding.ASCII turns each non-ASCII character from the text boxes or combos into
				// '?' in the sent bytes.
				m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(varFilterStr);
				
				// The request is sent only after the whole filter string has been built without an
				// exception.
				this.ProcessWebRequest(this,m_stRequestStructure);
			}
			catch(Exception ex)
			{
				// The exception message is logged under this class and method name. No message is
				// shown to the user, and m_stRequestStructure may still hold the earlier request.
				CErrorLog.WriteLog ("CFrmBangladeshReport","FormAndProcessRequest()",ex.Message,CErrorLog.ERR_FROM_PROGRAM);
			
			}
		}
	}
}
