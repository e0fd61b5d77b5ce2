/*
 * Builds the request filter strings that ask for pages of news from each source. It also picks
 * which saved filter rule, if any, a news row matches so that rule's font settings can be applied,
 * and it handles two toggles on the form. Each FillFilter method first passes the search text
 * through CorrectSearchText, then appends key=value pairs joined by
 * CCommonConstants.FILTER_APPEND_CHARACTER, writes the result to its ref parameter and returns 0
 * or -1. Each AllFilters method walks the child nodes of a filter XML node, applies the
 * FontSettings of the first rule whose category and search tests pass, and calls LoadPrefrences
 * when rules exist but none of them pass. Font and preference changes are skipped when the form
 * was loaded from a workspace whose news source equals the current NewsSource. Exceptions inside
 * these methods are logged to CErrorLog under TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ instead of
 * being rethrown.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;
using System.Windows.Forms;


using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region FillFilterStringCommon
        /// <summary>
        /// Fills the filter string for all the selected categories
        /// </summary>
        /// <param name="f_nNewsType">News Type</param>
        /// <param name="f_strCategories">Selected Categories</param>
        /// <param name="f_nOperationCode">Operation Code</param>
        /// <param name="f_nCurrentPage">Current Page No.</param>
        /// <param name="f_nFromDateMsgTimeStamp">Start Date</param>
        /// <param name="f_nToDateMsgTimeStamp">End Date</param>
        /// <param name="f_nTotalRecordRequired">Total Record Required</param>
        /// <param name="f_strIndustry">Selected Industry</param>
        /// <param name="f_strNewSubjectCategory">Selected New Subject Category</param>
        /// <param name="f_strStatisticCode">Statistic Code</param>
        /// <param name="f_strRegion">Selected Region</param>
        /// <param name="f_strNewSubjectCode">New Subject Code</param>
        /// <param name="f_strSearchText">User Given Search Text</param>
        /// <param name="f_nNewsPerPage">News Required on a Page</param>
        /// <param name="f_strFilterString">Output Parameter containing News Filter String</param>
        /// <param name="f_strCompanyCode">Company Code</param>
        /// <param name="f_strISINCode">ISIN Code</param>
        /// <returns> 0 if function completes successfully else -1 on error</returns>
        private short FillFilterDJNews(int f_nNewsType, string f_strCategories, int f_nOperationCode, int f_nCurrentPage, int f_nFromDateMsgTimeStamp, int f_nToDateMsgTimeStamp, int f_nTotalRecordRequired, string f_strIndustry, string f_strNewSubjectCategory, string f_strStatisticCode, string f_strRegion, string f_strNewSubjectCode, string f_strSearchText, int f_nNewsPerPage, ref string f_strFilterString, string f_strCompanyCode, string f_strISINCode)
        {
            // The builder is created inside the try block, and the output parameter is assigned
            // only after every pair has been appended. A failure part way through therefore leaves
            // the caller's f_strFilterString as it was passed in.
            StringBuilder l_strBuilderFilter = null;
            // Starts at -1, so the method reports failure unless the try block runs to its end.
            short l_nRetVal = -1;
            try
            {
                // Because f_strSearchText is a by-value parameter of this method, the ref call
                // changes only the local copy. The keyword pair below gets the corrected text, and
                // the caller's own variable stays unchanged.
                CorrectSearchText(ref f_strSearchText);

                l_strBuilderFilter = new StringBuilder();
                // Each pair is a key, an equals sign, the value and then the separator constant.
                // For example, with f_nTotalRecordRequired = 50 this appends the
                // FIELD_ID_TOTAL_RECORD_REQUIRED text, then =50, then the separator. String
                // arguments are concatenated as given, and a null string concatenates as empty
                // text, so a null category or code gives an empty value rather than an exception.
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_TOTAL_RECORD_REQUIRED + "=" + f_nTotalRecordRequired.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_NEWS_TYPE_ALL_PREMIUM_FREE + "=" + f_nNewsType.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_CATEGORIES + "=" + f_strCategories + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_OPERATION_CODE + "=" + f_nOperationCode.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_INDUSTRY + "=" + f_strIndustry + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_NEW_SUBJECT_CATEGORY + "=" + f_strNewSubjectCategory + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_STATISTIC_CODE + "=" + f_strStatisticCode + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_REGION + "=" + f_strRegion + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_NEW_SUBJECT_CODE + "=" + f_strNewSubjectCode + CCommonConstants.FILTER_APPEND_CHARACTER);
                // Every FillFilter method in this file sends the corrected search text under this
                // same keyword key.
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_KEY_WORD_SEARCH + "=" + f_strSearchText + CCommonConstants.FILTER_APPEND_CHARACTER);

                // SearchType is neither a parameter nor a local, so the search mode comes from the
                // form's state at the moment of the call, not from the caller's arguments.
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_SEARCH_TYPE + "= " + SearchType.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);

                // The paging and date values are formatted with ToString and are not
                // range-checked. Zero or negative page numbers and timestamps are sent exactly as
                // received.
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_NEWS_PER_PAGE + "=" + f_nNewsPerPage.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_FROMDATE + "=" + f_nFromDateMsgTimeStamp.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_TODATE + "=" + f_nToDateMsgTimeStamp.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_CURRENT_PAGE + "=" + f_nCurrentPage.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);

                // Of the five builders in this file, only the DJ filter sends the company code and
                // ISIN pairs.
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_COMPANY_CODE + "=" + f_strCompanyCode + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_ISIN_CODE + "=" + f_strISINCode + CCommonConstants.FILTER_APPEND_CHARACTER);
                // This is the last pair and has no separator after it, so separators only ever sit
                // between pairs. The int literal 51 is turned into text by string concatenation,
                // which gives 51= followed by the LORVADEX_TIME_ZONE_OFFSET value. All five
                // builders end with this same pair.
                l_strBuilderFilter.Append(51 + "=" + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET.ToString());




                f_strFilterString = l_strBuilderFilter.ToString();
                l_nRetVal = 0;
            }
            catch (Exception l_ex)
            {
                // On any exception the message is logged with the method name and -1 is returned,
                // while f_strFilterString keeps the caller's value. Callers must check the return
                // code before they send the string.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillFilterDJNews()", l_ex.Message, CErrorLog.ERRORLOG_TYPE_CATCH);
                l_nRetVal = -1;
            }
            return (l_nRetVal);
        }

        /// <summary>
        /// Fills the filter string for all the selected PTI categories
        /// </summary>
        /// <param name="f_nOperationCode">Operation Code</param>
        /// <param name="f_nFromDateMsgTimeStamp">Start Date</param>
        /// <param name="f_nToDateMsgTimeStamp">End Date</param>
        /// <param name="f_strPTICategory">Selected PTI Category</param>
        /// <param name="f_strSearchText">User Given Search Text</param>
        /// <param name="f_nCurrentPage">Current Page No.</param>
        /// <param name="f_nTotalRecordRequired">Total Record Required</param>
        /// <param name="f_nNewsPerPage">News Required on a Page</param>
        /// <param name="f_strFilterString">Output Parameter containing News Filter String</param>
        /// <returns> 0 if function completes successfully else -1 on error</returns>
        private short FillFilterPTINews(int f_nOperationCode, int f_nFromDateMsgTimeStamp, int f_nToDateMsgTimeStamp, string f_strPTICategory, string f_strSearchText, int f_nCurrentPage, int f_nTotalRecordRequired, int f_nNewsPerPage, ref string f_strFilterString)
        {
            // The layout matches FillFilterDJNews but with fewer pairs: no industry, subject,
            // region, statistic, company or ISIN values are sent.
            StringBuilder l_strBuilderFilter = null;
            short l_nRetVal = -1;

            try
            {
                //Following code to process apostrophie issue in search text
                CorrectSearchText(ref f_strSearchText);

                // The pairs go in this order: total records, operation code, PTI category,
                // keyword, search type, news per page, from date, to date, current page and the
                // closing time-zone pair.
                l_strBuilderFilter = new StringBuilder();
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_TOTAL_RECORD_REQUIRED + "=" + f_nTotalRecordRequired.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                // The operation code goes under FIELD_ID_NEWS_OPERATION_CODE, which is a different
                // key constant from the FIELD_ID_OPERATION_CODE used by the DJ builder.
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_NEWS_OPERATION_CODE + "=" + f_nOperationCode.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                // The category string is sent unchanged. Any joining of several selected
                // categories into one value has to be done by the caller.
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_PTI_CATEGORY + "=" + f_strPTICategory + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_KEY_WORD_SEARCH + "=" + f_strSearchText + CCommonConstants.FILTER_APPEND_CHARACTER);

                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_SEARCH_TYPE + "= " + SearchType.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);

                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_NEWS_PER_PAGE + "=" + f_nNewsPerPage.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_FROMDATE + "=" + f_nFromDateMsgTimeStamp.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_TODATE + "=" + f_nToDateMsgTimeStamp.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_CURRENT_PAGE + "=" + f_nCurrentPage.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(51 + "=" + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET.ToString());


                // The result is published only once the full string, including the closing pair,
                // has been built.
                f_strFilterString = l_strBuilderFilter.ToString();
                l_nRetVal = 0;
            }
            catch (Exception l_ex)
            {
                // Logs the failure and returns -1, leaving the caller's filter string untouched.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillFilterPTINews()", l_ex.Message, CErrorLog.ERRORLOG_TYPE_CATCH);
                l_nRetVal = -1;
            }
            return (l_nRetVal);
        }

        /// <summary>
        /// Fills the filter string for all the selected AgriWatch categories
        /// </summary>
        /// <param name="f_nOperationCode">Operation Code</param>
        /// <param name="f_nCurrentPage">Current Page No.</param>
        /// <param name="f_nFromDateMsgTimeStamp">Start Date</param>
        /// <param name="f_nToDateMsgTimeStamp">End Date</param>
        /// <param name="f_nTotalRecordRequired">Total Record Required</param>
        /// <param name="f_strAgriWatchCategory">Selected Agriwatch Category</param>
        /// <param name="f_strAgriWatchSubCategory">Selected Agriwatch Subcategory</param>
        /// <param name="f_strSearchText">User Given Search Text</param>
        /// <param name="f_nNewsPerPage">News Required on a Page</param>
        /// <param name="f_strFilterString">Output Parameter containing News Filter String</param>
        /// <returns> 0 if function completes successfully else -1 on error</returns>
        private short FillFilterAgriWatchNews(int f_nOperationCode, int f_nCurrentPage, int f_nFromDateMsgTimeStamp, int f_nToDateMsgTimeStamp, int f_nTotalRecordRequired, string f_strAgriWatchCategory, string f_strAgriWatchSubCategory, string f_strSearchText, int f_nNewsPerPage, ref string f_strFilterString)
        {
            // The builder has the same structure as the other FillFilter methods. It is the only
            // one that sends both a category and a subcategory pair.
            StringBuilder l_strBuilderFilter = null;
            short l_nRetVal = -1;
            try
            {
                //Created to process apostrophie issue in search text
                CorrectSearchText(ref f_strSearchText);

                l_strBuilderFilter = new StringBuilder();
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_TOTAL_RECORD_REQUIRED + "=" + f_nTotalRecordRequired.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                // Here the operation code key is the int literal 26 rather than a named constant,
                // and concatenation turns it into the text 26=. Changing this literal changes the
                // key the operation code is sent under.
                l_strBuilderFilter.Append(26 + "=" + f_nOperationCode.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_AGRIWATCH_CATEGORY + "=" + f_strAgriWatchCategory + CCommonConstants.FILTER_APPEND_CHARACTER);
                // The category and subcategory go out as separate pairs. This matches the two
                // separate tests that AllFiltersAgriWatch applies to rows.
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_AGRIWATCH_SUBCATEGORY + "=" + f_strAgriWatchSubCategory + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_KEY_WORD_SEARCH + "=" + f_strSearchText + CCommonConstants.FILTER_APPEND_CHARACTER);

                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_SEARCH_TYPE + "= " + SearchType.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);

                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_NEWS_PER_PAGE + "=" + f_nNewsPerPage.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_FROMDATE + "=" + f_nFromDateMsgTimeStamp.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_TODATE + "=" + f_nToDateMsgTimeStamp.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_CURRENT_PAGE + "=" + f_nCurrentPage.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                // This is the same closing pair, with no separator after it, that the other
                // builders write.
                l_strBuilderFilter.Append(51 + "=" + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET.ToString());


                f_strFilterString = l_strBuilderFilter.ToString();
                l_nRetVal = 0;
            }
            catch (Exception l_ex)
            {
                // Logs the failure and returns -1 without assigning f_strFilterString.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillFilterAgriWatchNews()", l_ex.Message, CErrorLog.ERRORLOG_TYPE_CATCH);
                l_nRetVal = -1;
            }
            return (l_nRetVal);
        }

        /// <summary>
        /// Fills the filter string for all the selected BSE categories
        /// </summary>
        /// <param name="f_nOperationCode">Operation Code</param>
        /// <param name="f_nCurrentPage">Current Page No.</param>
        /// <param name="f_nFromDateMsgTimeStamp">Start Date</param>
        /// <param name="f_nToDateMsgTimeStamp">End Date</param>
        /// <param name="f_nTotalRecordRequired">Total Record Required</param>
        /// <param name="f_strBseNewsCategory">Selected BSE News Category</param>
        /// <param name="f_strSearchText">User Given Search Text</param>
        /// <param name="f_nNewsPerPage">News Required on a Page</param>
        /// <param name="f_strFilterString">Output Parameter containing News Filter String</param>
        /// <returns> 0 if function completes successfully else -1 on error</returns>
        private short FillFilterBSENews(int f_nOperationCode, int f_nCurrentPage, int f_nFromDateMsgTimeStamp, int f_nToDateMsgTimeStamp, int f_nTotalRecordRequired, string f_strBseNewsCategory, string f_strSearchText, int f_nNewsPerPage, ref string f_strFilterString)
        {
            // This builder sends a single BSE category pair plus the common keyword, paging and
            // date pairs.
            StringBuilder l_strBuilderFilter = null;
            short l_nRetVal = -1;
            try
            {
                //Created to process apostrophie issue in search text
                CorrectSearchText(ref f_strSearchText);

                l_strBuilderFilter = new StringBuilder();
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_TOTAL_RECORD_REQUIRED + "=" + f_nTotalRecordRequired.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                // For this source the operation code key is the literal 36, turned into text by
                // concatenation.
                l_strBuilderFilter.Append(36 + "=" + f_nOperationCode.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_BSENEWS_CATEGORY + "=" + f_strBseNewsCategory + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_KEY_WORD_SEARCH + "=" + f_strSearchText + CCommonConstants.FILTER_APPEND_CHARACTER);

                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_SEARCH_TYPE + "= " + SearchType.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);

                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_NEWS_PER_PAGE + "=" + f_nNewsPerPage.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_FROMDATE + "=" + f_nFromDateMsgTimeStamp.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_TODATE + "=" + f_nToDateMsgTimeStamp.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_CURRENT_PAGE + "=" + f_nCurrentPage.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                // The closing time-zone pair has no separator after it.
                l_strBuilderFilter.Append(51 + "=" + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET.ToString());


                f_strFilterString = l_strBuilderFilter.ToString();
                l_nRetVal = 0;
            }
            catch (Exception l_ex)
            {
                // Logs the failure and returns -1, leaving the output string unchanged.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillFilterBSENews()", l_ex.Message, CErrorLog.ERRORLOG_TYPE_CATCH);
                l_nRetVal = -1;
            }
            return (l_nRetVal);
        }

        /// <summary>
        /// Fills the filter string for all the selected CMOTS categories
        /// </summary>
        /// <param name="f_nOperationCode">Operation Code</param>
        /// <param name="f_nCurrentPage">Current Page No.</param>
        /// <param name="f_nFromDateMsgTimeStamp">Start Date</param>
        /// <param name="f_nToDateMsgTimeStamp">End Date</param>
        /// <param name="f_nTotalRecordRequired">Total Record Required</param>
        /// <param name="f_strSearchText">User Given Search Text</param>
        /// <param name="f_nNewsPerPage">News Required on a Page</param>
        /// <param name="f_strCMOTSNewsCategory">Selected CMOTS News Category</param>
        /// <param name="f_strFilterString">Output Parameter containing News Filter String</param>
        /// <returns> 0 if function completes successfully else -1 on error</returns>
        private short FillFilterCMOTSNews(int f_nOperationCode, int f_nCurrentPage, int f_nFromDateMsgTimeStamp, int f_nToDateMsgTimeStamp, int f_nTotalRecordRequired, string f_strSearchText, int f_nNewsPerPage, string f_strCMOTSNewsCategory, ref string f_strFilterString)
        {
            // In this method the CMOTS category parameter comes after f_nNewsPerPage, unlike the
            // category-first order of the other builders. Positional callers must follow that
            // order.
            StringBuilder l_strBuilderFilter = null;
            short l_nRetVal = -1;
            try
            {
                //Created to process apostrophie issue in search text
                CorrectSearchText(ref f_strSearchText);

                l_strBuilderFilter = new StringBuilder();
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_TOTAL_RECORD_REQUIRED + "=" + f_nTotalRecordRequired.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                // For this source the operation code key is the literal 52.
                l_strBuilderFilter.Append(52 + "=" + f_nOperationCode.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_KEY_WORD_SEARCH + "=" + f_strSearchText + CCommonConstants.FILTER_APPEND_CHARACTER);

                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_SEARCH_TYPE + "= " + SearchType.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);


                // Here the category pair is appended after the search type rather than straight
                // after the operation code, as in the other builders.
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_CMOTSNEWS_CATEGORY + "=" + f_strCMOTSNewsCategory + CCommonConstants.FILTER_APPEND_CHARACTER);

                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_NEWS_PER_PAGE + "=" + f_nNewsPerPage.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_FROMDATE + "=" + f_nFromDateMsgTimeStamp.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_TODATE + "=" + f_nToDateMsgTimeStamp.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(CCommonConstants.FIELD_ID_CURRENT_PAGE + "=" + f_nCurrentPage.ToString() + CCommonConstants.FILTER_APPEND_CHARACTER);
                l_strBuilderFilter.Append(51 + "=" + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET.ToString());


                f_strFilterString = l_strBuilderFilter.ToString();
                l_nRetVal = 0;
            }
            catch (Exception l_ex)
            {
                // Logs the failure and returns -1, leaving the output string unchanged.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillFilterCMOTSNews()", l_ex.Message, CErrorLog.ERRORLOG_TYPE_CATCH);
                l_nRetVal = -1;
            }
            return (l_nRetVal);
        }
        #endregion

        #region AllFilters
        /// <summary>
        /// Checks a PTI news row, given by category and headline, against the rules under
        /// f_objNodeDJFilter and applies the font settings of the first rule it passes. It returns
        /// SUCCESS when a rule matches and also when none does. FAILURE comes only from a caught
        /// exception, for example when a rule's outer XML contains the text Category or Search but
        /// the node has no attribute of that name, so reading .Value fails on null.
        /// </summary>
        private short AllFiltersPTI(string f_strCategory, string f_strRowKey, string f_strHeadLine, XmlNode f_objNodeDJFilter)
        {
            try
            {

                // Rules are evaluated only when the filter file exists on disk, even though the
                // rules arrive as an argument. With no file, the method returns SUCCESS without
                // touching fonts or preferences.
                if (File.Exists(m_strNewsFilterFilePath))
                {
                    XmlNode l_xmlNodePTIFilter = f_objNodeDJFilter;
                    // Match flag: 1 means the current rule still passes and 0 means it has failed.
                    // Because it starts at 1, a null node or a node with no children applies
                    // nothing and does not call LoadPrefrences.
                    short l_nflg = 1;
                    if (l_xmlNodePTIFilter != null)
                    {
                        for (int l_nCntr = 0; l_nCntr < l_xmlNodePTIFilter.ChildNodes.Count; l_nCntr++)
                        {
                            XmlNode l_xmlNodePTI = l_xmlNodePTIFilter.ChildNodes[l_nCntr];
                            if (l_xmlNodePTI != null)
                            {
                                // The flag is reset for each rule, so one rule's failure never
                                // carries over into the test of the next rule.
                                l_nflg = 1;
                                // This test searches the rule's whole outer XML, including
                                // attribute values and child elements such as FontSettings, for
                                // the text Category. It does not check for an attribute of that
                                // name.
                                if (l_xmlNodePTI.OuterXml.Contains("Category"))
                                {
                                    // Start Filter News by category
                                    String l_strStoredCategoryID = l_xmlNodePTI.Attributes["Category"].Value;
                                    // A stored category of -1 means the rule accepts every
                                    // category.
                                    if (l_strStoredCategoryID != "-1")
                                    {
                                        // This is a substring test, not an equality test. A stored
                                        // ID of 3 passes a row whose category text is 13. A stored
                                        // ID of 3 against a row category of 24 fails and sets the
                                        // flag to 0.
                                        if (!(f_strCategory.Contains(l_strStoredCategoryID)))
                                        {
                                            l_nflg = 0;
                                        }
                                    }

                                }
                                                                 
                                // The search test still runs after a failed category test. The
                                // flag is passed by ref, so the value it holds after the call is
                                // whatever ProcessSearchText leaves in it.
                                if (l_xmlNodePTI.OuterXml.Contains("Search"))
                                {
                                    String l_SearchText = l_xmlNodePTI.Attributes["Search"].Value;
                                    // If the stored search text or the row headline is empty, the
                                    // text test is skipped and the rule is decided by the category
                                    // test alone.
                                    if (l_SearchText != "" && f_strHeadLine != "")
                                    {
                                        ProcessSearchText(f_strHeadLine, l_SearchText , ref l_nflg);
                                    }
                                }
                                // The first passing rule wins: its fonts are applied and the
                                // method returns, so later rules are never read. The order of the
                                // child nodes in the filter XML therefore sets the priority
                                // between overlapping rules.
                                if (l_nflg == 1)
                                {
                                    // When the form was loaded from a workspace for this same news
                                    // source, the rule's fonts are not applied and the current
                                    // fonts stay as they are.
                                    if (!IsLoadFromWorkSpace ||
                                      (WorkSpaceNewsSource != NewsSource))
                                    {
                                        // SelectSingleNode returns null when the rule has no
                                        // FontSettings child, and that null is passed straight on
                                        // to ReadFilterXMLNodeFontSetting.
                                        XmlNode l_objFontsOption = l_xmlNodePTI.SelectSingleNode("FontSettings");
                                        ReadFilterXMLNodeFontSetting(l_objFontsOption);
                                    }
                                    return CCommonConstants.SUCCESS;
                                }
                            }
                        }
                    }
                    // Execution reaches this point only when no rule returned early. If at least
                    // one rule was tested, the flag holds the last rule's non-passing result, and
                    // a 0 there leads to reloading the general preferences under the same
                    // workspace condition used for fonts.
                    if (l_nflg == 0)
                    {
                        if (!IsLoadFromWorkSpace ||
                     (WorkSpaceNewsSource != NewsSource))
                        {
                            LoadPrefrences();
                        }
                    }
                }

                // SUCCESS also covers the no-file, no-rules and no-match cases, so a caller cannot
                // tell them apart from a match by the return value.
                return CCommonConstants.SUCCESS;
            }

            catch (Exception l_ex)
            {
                // Exceptions, such as a missing attribute, are logged and turned into FAILURE.
                // Fonts or preferences that were not yet reached stay as they were.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " AllFiltersPTI()", l_ex.Message, CErrorLog.ERRORLOG_TYPE_CATCH);
                return CCommonConstants.FAILURE;
            }

        }

        /// <summary>
        /// Runs the same first-match walk over rules as AllFiltersPTI, with two differences.
        /// Category and subcategory are compared for exact equality instead of by substring, and
        /// the any-value marker is the text ALL instead of -1. A row must pass the category,
        /// subcategory and search tests of a single rule for that rule's fonts to be applied.
        /// </summary>
        private short AllFiltersAgriWatch(string f_strCategory, string f_strSubCategory, string f_strRowKey, string f_strHeadLine, XmlNode f_objNodeDJFilter)
        {
            try
            {

                if (File.Exists(m_strNewsFilterFilePath))
                {
                    XmlNode l_xmlNodeagrFilter = f_objNodeDJFilter;
                    // The flag starts at 1, so a null node or an empty rule list ends with neither
                    // fonts nor preferences changed.
                    short l_nflg = 1;
                    if (l_xmlNodeagrFilter != null)
                    {
                        for (int l_nCntr = 0; l_nCntr < l_xmlNodeagrFilter.ChildNodes.Count; l_nCntr++)
                        {
                            XmlNode l_xmlNodeAgriWatch = l_xmlNodeagrFilter.ChildNodes[l_nCntr];
                            if (l_xmlNodeAgriWatch != null)
                            {
                                // The flag is reset for every rule so that each rule is judged on
                                // its own.
                                l_nflg = 1;
                                if (l_xmlNodeAgriWatch.OuterXml.Contains("Category"))
                                {
                                    // Start Filter News by category
                                    String l_strStoredCategoryID = l_xmlNodeAgriWatch.Attributes["Category"].Value;
                                    if (l_strStoredCategoryID != "ALL")
                                    {
                                        // This is an exact, case-sensitive comparison. A stored
                                        // value of Wheat matches only a row category of Wheat, not
                                        // wheat or Wheat Flour.
                                        if (!(f_strCategory == l_strStoredCategoryID))
                                        {
                                            l_nflg = 0;
                                        }
                                    }

                                }
                                // The subcategory is tested independently of the category. A rule
                                // with ALL as its category but a specific subcategory still
                                // rejects rows from other subcategories.
                                if (l_xmlNodeAgriWatch.OuterXml.Contains("SubCategory"))
                                {
                                    // Start Filter News by sub category
                                    String l_strStoredCategoryID = l_xmlNodeAgriWatch.Attributes["SubCategory"].Value;
                                    if (l_strStoredCategoryID != "ALL")
                                    {
                                        if (!(f_strSubCategory == l_strStoredCategoryID))
                                        {
                                            l_nflg = 0;
                                        }
                                    }

                                }
                                if (l_xmlNodeAgriWatch.OuterXml.Contains("Search"))
                                {
                                    String l_SearchText = l_xmlNodeAgriWatch.Attributes["Search"].Value;
                                    // With an empty stored search text or an empty headline, only
                                    // the category and subcategory tests decide the rule.
                                    if (l_SearchText != "" && f_strHeadLine != "")
                                    {
                                        ProcessSearchText(f_strHeadLine, l_SearchText, ref l_nflg);
                                    }
                                }
                                // The first rule that passes supplies the fonts and ends the walk,
                                // so later rules are not consulted.
                                if (l_nflg == 1)
                                {
                                    if (!IsLoadFromWorkSpace ||
                                        (WorkSpaceNewsSource != NewsSource))
                                    {
                                        XmlNode l_objFontsOption = l_xmlNodeAgriWatch.SelectSingleNode("FontSettings");
                                        ReadFilterXMLNodeFontSetting(l_objFontsOption);
                                    }
                                    return CCommonConstants.SUCCESS;
                                }
                            }
                        }
                    }
                    // This point is reached only when no rule matched. A last-rule flag of 0
                    // triggers the preference reload, except for a workspace load of the same news
                    // source.
                    if (l_nflg == 0)
                    {
                        if (!IsLoadFromWorkSpace ||
                     (WorkSpaceNewsSource != NewsSource))
                        {
                            LoadPrefrences();
                        }
                    }
                }
                // Returns SUCCESS for the matched, unmatched, empty and no-file cases alike.
                return CCommonConstants.SUCCESS;
            }

            catch (Exception l_ex)
            {
                // Logs the exception and returns FAILURE, leaving fonts and preferences as they
                // were before the failing step.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " AllFiltersAgriWatch()", l_ex.Message, CErrorLog.ERRORLOG_TYPE_CATCH);
                return CCommonConstants.FAILURE;
            }
        }
        /// <summary>
        /// The BSE version of the rule walk uses an exact category comparison with ALL as the
        /// wildcard, has no subcategory test, and reads its rules from f_objNodeBSENewsFilter.
        /// </summary>
        private short AllFiltersBSENEWS(string f_strCategory, string f_strRowKey, string f_strHeadLine, XmlNode f_objNodeBSENewsFilter)
        {
            try
            {

                if (File.Exists(m_strNewsFilterFilePath))
                {
                    XmlNode l_xmlNodeBSEFilter = f_objNodeBSENewsFilter;
                    // The flag starts at 1, so when there are no rules nothing is applied and no
                    // fallback runs.
                    short l_nflg = 1;
                    if (l_xmlNodeBSEFilter != null)
                    {
                        for (int l_nCntr = 0; l_nCntr < l_xmlNodeBSEFilter.ChildNodes.Count; l_nCntr++)
                        {
                            XmlNode l_xmlNodeBSENews = l_xmlNodeBSEFilter.ChildNodes[l_nCntr];
                            if (l_xmlNodeBSENews != null)
                            {
                                // The flag is reset for each rule before its tests run.
                                l_nflg = 1;
                                if (l_xmlNodeBSENews.OuterXml.Contains("Category"))
                                {
                                    // Start Filter News by category
                                    String l_strStoredCategoryID = l_xmlNodeBSENews.Attributes["Category"].Value;
                                    // A stored category of ALL accepts every row. Any other value
                                    // must equal the row's category exactly, or the rule fails.
                                    if (l_strStoredCategoryID != "ALL")
                                    {
                                        if (!(f_strCategory == l_strStoredCategoryID))
                                        {
                                            l_nflg = 0;
                                        }
                                    }

                                }
                                if (l_xmlNodeBSENews.OuterXml.Contains("Search"))
                                {
                                    String l_SearchText = l_xmlNodeBSENews.Attributes["Search"].Value;
                                    if (l_SearchText != "" && f_strHeadLine != "")
                                    {
                                        // ProcessSearchText receives the flag by ref, so the
                                        // headline test can change the outcome of the category
                                        // test before the check below.
                                        ProcessSearchText(f_strHeadLine, l_SearchText, ref l_nflg);
                                    }
                                }
                                // The first rule that passes applies its FontSettings, subject to
                                // the workspace condition, and returns straight away.
                                if (l_nflg == 1)
                                {
                                    if (!IsLoadFromWorkSpace ||
                                     (WorkSpaceNewsSource != NewsSource))
                                    {
                                        XmlNode l_objFontsOption = l_xmlNodeBSENews.SelectSingleNode("FontSettings");
                                        ReadFilterXMLNodeFontSetting(l_objFontsOption);
                                    }
                                    return CCommonConstants.SUCCESS;
                                }
                            }
                        }
                    }
                    // Reached with a 0 flag only when rules existed and none matched. The general
                    // preferences are then reloaded unless the form came from a workspace for the
                    // same source.
                    if (l_nflg == 0)
                    {
                        if (!IsLoadFromWorkSpace ||
                 (WorkSpaceNewsSource != NewsSource))
                        {
                            LoadPrefrences();
                        }
                    }
                }
                return CCommonConstants.SUCCESS;
            }

            catch (Exception l_ex)
            {
                // Logs the exception and returns FAILURE.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " AllFiltersBSENEWS()", l_ex.Message, CErrorLog.ERRORLOG_TYPE_CATCH);
                return CCommonConstants.FAILURE;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Switches cell word wrapping on both news grids to follow the menu item's check state and
        /// records the choice in AllowWrap as 1 or 0.
        /// </summary>
        void m_MenuItemAllowWrap_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MenuItemAllowWrap.Checked)
                {
                    AllowWrap = 1;

                    // Setting the wrap mode on RowsDefaultCellStyle affects rows that use the
                    // default style of each grid.
                    m_DataGridViewNews.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    m_DataGridViewStaticNews.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;

                    // The static panel splitter width is recalculated only when wrapping is turned
                    // on. Turning wrapping off does not call this method.
                    SetStaticPanelSplitterwidth();

                    // The static grid shows both scroll bars while wrapping is on and none while
                    // it is off.
                    m_DataGridViewStaticNews.ScrollBars = ScrollBars.Both;
                    // Refresh repaints both grids so the new wrap mode shows at once.
                    m_DataGridViewNews.Refresh();
                    m_DataGridViewStaticNews.Refresh();
                }
                else
                {
                    AllowWrap = 0;

                    m_DataGridViewNews.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                    m_DataGridViewStaticNews.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;

                    // With wrapping off, the scroll bars of the static grid are removed entirely.
                    m_DataGridViewStaticNews.ScrollBars = ScrollBars.None;
                    m_DataGridViewNews.Refresh();
                    m_DataGridViewStaticNews.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. Any settings applied before the exception stay
                // in place, and the grids keep their earlier state for the rest.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_MenuItemAllowWrap_CheckedChanged()", ex.Message, CErrorLog.ERRORLOG_TYPE_CATCH);
            }
        }
        /// <summary>
        /// Keeps the quick search controls and the filter profile combo in step with the quick
        /// search check box.
        /// </summary>
        void m_CheckQuickSearch_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The date panel is enabled whether quick search is turned on or off.
                m_PanelSelectDate.Enabled = true;
                if (m_CheckQuickSearch.Checked)
                {
                    // Copies the last stored quick search text back into the text box.
                    m_TxtBoxQuickSearch.Text = QuickSearchText;
                    QuickSearchCheck = true;
                    // QuickSearchCheck was set to true on the line before, so this condition
                    // always holds here and the profile combo is always disabled while quick
                    // search is on.
                    if (KeyWordSearchCheck || QuickSearchCheck)
                        m_ComboFilterProfile.Enabled = false;
                    else
                        m_ComboFilterProfile.Enabled = true;
                }
                else
                {
                    // Clearing the stored text means a later re-check copies an empty string into
                    // the box, unless QuickSearchText has been set again in between.
                    QuickSearchText = "";
                    QuickSearchCheck = false;
                    // With quick search off, the profile combo is enabled again only if keyword
                    // search is also off.
                    if (KeyWordSearchCheck || QuickSearchCheck)
                        m_ComboFilterProfile.Enabled = false;
                    else
                        m_ComboFilterProfile.Enabled = true;
                    // Saving a quick search is not allowed while quick search is off.
                    m_menuItemSaveQuickSearch.Enabled = false;

                    // The text box is hidden and the label is shown in its place.
                    m_TxtBoxQuickSearch.Visible = false;
                    m_lblQuickSearchText.Visible = true;
                }
                // This line runs in both branches, so the text box is enabled exactly when
                // QuickSearchCheck is true.
                m_TxtBoxQuickSearch.Enabled = QuickSearchCheck;
            }
            catch (Exception ex)
            {
                // Logs the exception. Control states set before the failing step are kept.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_CheckQuickSearch_CheckedChanged()", ex.Message, CErrorLog.ERRORLOG_TYPE_CATCH);
            }
        }

        #endregion
    }
}
