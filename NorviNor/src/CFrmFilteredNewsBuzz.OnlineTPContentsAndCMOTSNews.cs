/*
 * Decides whether live news items from several feeds pass the user's saved filters, and adds rows
 * for the items that pass to the form's news grid. AddOnlineData and AddOnlineCMOTSData are the
 * entry points. Each sets the news table's key column once, rewrites a '#'-prefixed FilterName to
 * its '_predef' form and checks NewsSource. It then runs a test that reports through a ref flag
 * (CheckCategory, a company-code match or CheckCMOTSNews) and gathers headline, date, type and
 * company name for AddNewsInGridView. CheckNorviNor and CheckCMOTSNews reread the filter XML at
 * m_strNewsFilterFilePath on every call and walk the names in m_ArrayListCheck.
 */
#region Using
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Xml;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
#endregion Using

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region Private Methods


        /// <summary>
        /// Sets l_nAddFlag to say whether one record passes the active filter. The return value
        /// only reports trouble: 0 normally, FUNCTION_ERROR when a needed filter section is
        /// missing, and -1 after an exception. "NA" means no saved filter, so only the quick search
        /// and, for the ticker feed, the keyword test apply. Otherwise each name in
        /// m_ArrayListCheck is tried with the flag reset to ON. In the named-filter path the first
        /// filter that leaves it ON ends the method; without such a return, the flag left is the
        /// one the last filter set.
        /// </summary>
        private short CheckNorviNor(CCommonNorviNorData f_objCommonNorviNorData, ref short l_nAddFlag, string f_strFilterName)
        {
            try
            {
                // The byte fields are turned into strings with trailing null characters removed;
                // the caption is the text every search test in this method is matched against.
                string strCaption = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCaption);
                string strISINCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btISINCode);
                string strKeyWordCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btKeyWordCode);
                // The serial number is only needed as text for the keyword lookup below.
                string strSerialNo = Convert.ToString(f_objCommonNorviNorData.m_nSerialNo);
                short nKeywordSearchTextCnt = 0;
                // The "NA" case never opens the filter file, so it works even when
                // m_strNewsFilterFilePath does not exist.
                if (f_strFilterName == "NA")
                {
                    // An empty quick search passes everything; otherwise ProcessSearchText decides
                    // the flag from the caption.
                    if (QuickSearchText == "")
                    {
                        l_nAddFlag = CBSEConstants.ON;
                    }
                    else
                    {
                        ProcessSearchText(strCaption, QuickSearchText, ref l_nAddFlag);
                    }
                    // Only the "TickerNews" source adds the keyword test. A KeywordSearchText of
                    // "-1" or empty disables it just as an unchecked KeyWordSearchCheck does.
                    if (NewsSource == "TickerNews")
                    {
                        if (KeyWordSearchCheck && KeywordSearchText != "-1" && KeywordSearchText != "")
                        {
                            CheckKeyWordISINSearchtext(strISINCode, strSerialNo, strKeyWordCode, ref nKeywordSearchTextCnt);

                        }
                        // The flag is cleared when the keyword lookup found no hit, even if the
                        // quick search passed, so both tests must pass. Example: quick search
                        // matches, nKeywordSearchTextCnt stays 0, and the flag ends as 0.
                        if (KeyWordSearchCheck && KeywordSearchText != "-1" && KeywordSearchText != "" && nKeywordSearchTextCnt == 0)
                        {
                            l_nAddFlag = 0;
                        }

                    }
                    return 0;
                }
                // With NewsSource "ALL" only the "AllNews" section is consulted, whatever the
                // filter name. This branch comes before the named-filter one, so under "ALL" user
                // filters in the "NorviNor" section are never read.
                if (NewsSource == "ALL")
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    // A missing file returns 0 without touching the flag, so the caller's starting
                    // value stands.
                    if (!File.Exists(m_strNewsFilterFilePath))
                    {
                        return 0;
                    }
                    xmlDocument.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                    XmlElement objElement = xmlDocument.DocumentElement;// Root Element , Document element which is element of surrounding tag
                    string strXmlNode = "AllNews";
                    // Each filter starts from ON. A filter whose node is absent, or one that
                    // passes its category and has no Search text, leaves the flag ON but does not
                    // end the loop. Without an early return, the outcome is therefore that of the
                    // last filter. An empty m_ArrayListCheck leaves the flag unchanged.
                    foreach(string strFilter in m_ArrayListCheck )
                    {
                        l_nAddFlag = CBSEConstants.ON;
                        XmlNode objElement2 = null;
                        // If the root has no "AllNews" element, the method returns 0 with the flag
                        // still ON from the reset just above.
                        XmlNodeList objNodeFilterList = objElement.GetElementsByTagName(strXmlNode);
                        if (objNodeFilterList.Count == 0)
                        {
                            return 0;
                        }
                        XmlNode objFilterNode = objElement.SelectSingleNode(strXmlNode);
                        // Example: "#Results" is looked up as the child element "Results_predef".
                        // Replace strips every '#', not only the leading one, and the result is
                        // used as an XPath expression, so it must form a valid element name.
                        if (strFilter.StartsWith('#'.ToString()))
                        {
                            objElement2 = objFilterNode.SelectSingleNode(strFilter.Replace('#'.ToString(), "") + "_predef");

                        }
                        else
                        {
                            objElement2 = objFilterNode.SelectSingleNode(strFilter);
                        }

                        if (objElement2 != null)
                        {
                            // The OuterXml test matches the word anywhere in the element's markup,
                            // child nodes included. The attribute checks that follow are what
                            // confirm the attribute itself exists.
                            if (objElement2.OuterXml.Contains("Category") && objElement2.Attributes["Category"] != null && objElement2.Attributes["Category"].Value != null)
                            {
                                // In this path the category list is
                                // m_objTPMappedCategoryArrayList, shared by all filters; the
                                // filter's own Category value only switches the test on or off.
                                // Matching is by substring, so an entry "4" passes a record
                                // category of "45".
                                string strGroupId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCategory);
                                string strCategoryFilter = objElement2.Attributes["Category"].Value;
                                if (strCategoryFilter != "-1" && strCategoryFilter != "")
                                {
                                    bool bCategoryFlag = false;
                                    // An empty mapped list leaves bCategoryFlag false, so every
                                    // record fails a filter whose category test is active.
                                    if (m_objTPMappedCategoryArrayList.Count > 0)
                                    {
                                        foreach (string strRecord in m_objTPMappedCategoryArrayList)
                                        {
                                            if (strRecord != "" && strGroupId.Contains(strRecord))
                                            {
                                                bCategoryFlag = true;
                                                break;
                                            }
                                        }
                                    }
                                    // A failed category skips the Search test and moves to the
                                    // next filter with the flag at 0.
                                    if (!bCategoryFlag)
                                    {
                                        l_nAddFlag = 0;
                                        continue;
                                    }
                                }
                            }
                            // Only a non-empty Search that ProcessSearchText turns ON ends the
                            // method here. A filter with no search text passes, but the loop goes
                            // on to the next filter.
                            if (objElement2.Attributes["Search"] != null)
                            {
                                string strSearchText = objElement2.Attributes["Search"].Value;
                                if (strSearchText != "")
                                {
                                    ProcessSearchText(strCaption, strSearchText, ref l_nAddFlag);
                                    if (l_nAddFlag == CBSEConstants.ON)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (f_strFilterName != "")
                {
                    // Named-filter path. Predefined filters ('#' prefix or "_predef" suffix) live
                    // under "AllNews", and the user's own filters live under "NorviNor".
                    XmlDocument xmlDocument = new XmlDocument();
                    string strXmlNode = "";
                    if (!File.Exists(m_strNewsFilterFilePath))
                    {
                        return 0;
                    }
                    xmlDocument.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                    XmlElement objElement = xmlDocument.DocumentElement;// Root Element , Document element which is element of surrounding tag
                    // The flag is reset to ON for each filter, and every failing test below sets
                    // it to 0 and continues. The tests inside one filter therefore combine as
                    // all-of, and separate filters as any-of.
                    foreach (string strFilter in m_ArrayListCheck)
                    {
                        l_nAddFlag = CBSEConstants.ON;
                        if (strFilter.StartsWith('#'.ToString()) || strFilter.EndsWith("_predef"))
                        {
                            strXmlNode = "AllNews";
                        }
                        else
                        {
                            strXmlNode = "NorviNor";
                        }
                        // Unlike the "ALL" path, a missing section returns FUNCTION_ERROR, with
                        // the flag left ON from the reset above.
                        XmlNodeList objNodeFilterList = objElement.GetElementsByTagName(strXmlNode);
                        if (objNodeFilterList.Count == 0)
                        {
                            return CBSEConstants.FUNCTION_ERROR;
                        }
                        XmlNode objFilterNode = objElement.SelectSingleNode(strXmlNode);
                        XmlNode objFilterNode2 = null;
                        // A name that already ends in "_predef" is looked up as it stands; only
                        // the '#' form is rewritten.
                        if (strFilter.StartsWith('#'.ToString()))
                        {
                            objFilterNode2 = objFilterNode.SelectSingleNode(strFilter.Replace('#'.ToString(), "") + "_predef");

                        }
                        else
                        {
                            objFilterNode2 = objFilterNode.SelectSingleNode(strFilter);
                        }

                        // If no child has that name, the flag stays ON but the method does not
                        // return. The next filter decides, and if this was the last one the record
                        // passes.
                        if (objFilterNode2 != null)
                        {
                            // Predefined filters get only the category test in this path; their
                            // Search and code attributes are not read here.
                            if (strFilter.StartsWith('#'.ToString()) || strFilter.EndsWith("_predef"))
                            {
                                if (objFilterNode2.Attributes["Category"] != null && objFilterNode2.Attributes["Category"].Value != null)
                                {

                                    string strGroupId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCategory);
                                    string strCategoryFilter = objFilterNode2.Attributes["Category"].Value;
                                    if (strCategoryFilter != "-1" && strCategoryFilter != "")
                                    {
                                        bool bCategoryFlag = false;
                                        // Category entries for a predefined filter come from
                                        // m_hashMappedCategoryForMultiFilter, keyed by the filter
                                        // name exactly as it appears in m_ArrayListCheck, '#'
                                        // included. With no entry, or an empty list, the record
                                        // fails this filter.
                                        if (m_hashMappedCategoryForMultiFilter.Contains(strFilter) && ((ArrayList)m_hashMappedCategoryForMultiFilter[strFilter]).Count > 0)
                                        {
                                            foreach (string strRecord in (ArrayList)m_hashMappedCategoryForMultiFilter[strFilter])
                                            {
                                                if (strRecord != "" && strGroupId.Contains(strRecord))
                                                {
                                                    bCategoryFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!bCategoryFlag)
                                        {
                                            l_nAddFlag = 0;
                                            continue;
                                        }
                                    }
                                }
                            }
                            else
                            {

                                // User filters hold their categories as space-separated tokens in
                                // the Category attribute, and any token found as a substring of
                                // the record's category passes. Example: "12 45" against "|45|"
                                // passes through "45". The attribute is read without a null check,
                                // so the word appearing without the attribute ends in the catch
                                // with -1.
                                if (objFilterNode2.OuterXml.Contains("Category"))
                                {
                                    string strGroupId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCategory);
                                    string strCategoryFilter = objFilterNode2.Attributes["Category"].Value;
                                    if (strCategoryFilter != "-1" && strCategoryFilter != "")
                                    {
                                        string[] strGroup = strCategoryFilter.Split(' ');
                                        bool bCategoryFlag = false;
                                        foreach (string strRecord in strGroup)
                                        {
                                            if (strRecord != "" && strGroupId.Contains(strRecord))
                                            {
                                                bCategoryFlag = true;
                                                break;
                                            }
                                        }
                                        if (!bCategoryFlag)
                                        {
                                            l_nAddFlag = 0;
                                            continue;
                                        }
                                    }
                                }

                                // NewsType is wrapped in pipes so it matches one whole entry of
                                // the pipe-delimited instrument list. Example: 7 becomes "|7|",
                                // which passes "|3|7|" but not "|17|". A raw value of "-1" skips
                                // the test.
                                if (objFilterNode2.OuterXml.Contains("NewsType") && objFilterNode2.Attributes["NewsType"] != null && objFilterNode2.Attributes["NewsType"].Value != null)
                                {
                                    string strInstrumentlist = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btInstrumentList);
                                    string strNewsType = '|' + objFilterNode2.Attributes["NewsType"].Value + '|';
                                    if (strNewsType != "-1")
                                    {
                                        if (objFilterNode2.Attributes["NewsType"].Value != Convert.ToString(-1))
                                        {
                                            if (!strInstrumentlist.Contains(strNewsType))
                                            {
                                                l_nAddFlag = 0;
                                                continue;
                                            }
                                        }
                                    }

                                }
                                // Company, SectorCode, HouseCode, SchemeCode and StateCode are
                                // plain substring tests against the matching record field, with
                                // "-1" disabling each one. Unlike NewsType they are not
                                // pipe-wrapped, so a filter "12" also passes a record code "3120".
                                if ((objFilterNode2.OuterXml.Contains("Company")) && objFilterNode2.Attributes["Company"] != null)
                                {
                                    string strFTCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btFTCode);
                                    string strCompanyFilter = objFilterNode2.Attributes["Company"].Value;
                                    if (strCompanyFilter != "-1")
                                    {
                                        if (!strFTCode.Contains(strCompanyFilter))
                                        {
                                            l_nAddFlag = 0;
                                            continue;
                                        }
                                    }
                                }
                                // From here on the attribute is read without a null check, so the
                                // name appearing anywhere in the markup without the attribute ends
                                // in the catch.
                                if ((objFilterNode2.OuterXml.Contains("SectorCode")))
                                {
                                    string strSectorCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btSectorCode);
                                    string strSectorFilter = objFilterNode2.Attributes["SectorCode"].Value;
                                    if (strSectorFilter != "-1")
                                    {
                                        if (!strSectorCode.Contains(strSectorFilter))
                                        {
                                            l_nAddFlag = 0;
                                            continue;
                                        }
                                    }
                                }

                                if ((objFilterNode2.OuterXml.Contains("HouseCode")))
                                {
                                    string strHouseCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btHouseCode);
                                    string strHouseFilter = objFilterNode2.Attributes["HouseCode"].Value;
                                    if (strHouseFilter != "-1")
                                    {
                                        if (!strHouseCode.Contains(strHouseFilter))
                                        {
                                            l_nAddFlag = 0;
                                            continue;
                                        }
                                    }
                                }

                                if ((objFilterNode2.OuterXml.Contains("SchemeCode")))
                                {
                                    string strSchemeCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btSchemeCode);
                                    string strSchemeFilter = objFilterNode2.Attributes["SchemeCode"].Value;
                                    if (strSchemeFilter != "-1")
                                    {
                                        if (!strSchemeCode.Contains(strSchemeFilter))
                                        {
                                            l_nAddFlag = 0;
                                            continue;
                                        }
                                    }
                                }

                                if (objFilterNode2.OuterXml.Contains("StateCode"))
                                {
                                    string strStateCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btStateCode);
                                    string strStateFilter = objFilterNode2.Attributes["StateCode"].Value;
                                    if (strStateFilter != "-1")
                                    {
                                        if (!strStateCode.Contains(strStateFilter))
                                        {
                                            l_nAddFlag = 0;
                                            continue;
                                        }
                                    }
                                }

                                //Code to check search string of Predefined Filter
                                if (objFilterNode2.OuterXml.Contains("Search"))
                                {
                                    string strSearchText = objFilterNode2.Attributes["Search"].Value;
                                    // Search runs last, only after every code test passed. It is
                                    // skipped when either the search text or the caption is empty,
                                    // leaving the flag ON.
                                    if (strSearchText != "" && strCaption != "")
                                    {
                                        ProcessSearchText(strCaption, strSearchText, ref l_nAddFlag);

                                    }
                                }
                            }

                            // The first filter whose tests all pass ends the method with the flag
                            // ON.
                            if (l_nAddFlag == CBSEConstants.ON)
                            {
                                return 0;
                            }
                        }

                    }
                }
                else
                {
                    // Reached only when NewsSource is not "ALL" and the filter name is empty; the
                    // flag is turned OFF, so nothing passes.
                    l_nAddFlag = CBSEConstants.OFF;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an invalid XPath name or unreadable XML, is logged and
                // returns -1, with the flag holding whatever value it had at the throw.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " CheckNorviNor()", ex.Message, 3);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same rules as CheckNorviNor, applied to the other feed. The category is read from
        /// m_btReserved6, the heading takes the place of the caption, and there is no ticker
        /// keyword step.
        /// </summary>
        private short CheckCMOTSNews(CCommonCMOTSNewsData f_objCommonCMOTSNewsData, ref short l_nAddFlag, string f_strFilterName)
        {
            try
            {
                string strHeading = CCommonFunctions.RemoveTrailingNullChar(f_objCommonCMOTSNewsData.m_btHeading);
                // As in CheckNorviNor, the "NA" name skips the filter file, so the quick search
                // alone sets the flag.
                if (f_strFilterName == "NA")
                {
                    if (QuickSearchText == "")
                    {
                        l_nAddFlag = CBSEConstants.ON;
                    }
                    else
                    {
                        ProcessSearchText(strHeading, QuickSearchText, ref l_nAddFlag);
                    }

                    // Returns FUNCTION_SUCCESS here, where the matching point in CheckNorviNor
                    // returns 0.
                    return (CBSEConstants.FUNCTION_SUCCESS);
                }
                // As in CheckNorviNor, "ALL" consults only the "AllNews" section and uses the
                // shared m_objTPMappedCategoryArrayList for categories. Only a matching Search
                // returns early; otherwise the last filter's outcome stands.
                if (NewsSource == "ALL")
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    if (!File.Exists(m_strNewsFilterFilePath))
                    {
                        return 0;
                    }
                    xmlDocument.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                    XmlElement objElement = xmlDocument.DocumentElement;// Root Element , Document element which is element of surrounding tag
                    string strXmlNode = "AllNews";
                    foreach (string strFilter in m_ArrayListCheck)
                    {
                        l_nAddFlag = CBSEConstants.ON;
                        XmlNode objElement2 = null;
                        XmlNodeList objNodeFilterList = objElement.GetElementsByTagName(strXmlNode);
                        if (objNodeFilterList.Count == 0)
                        {
                            return 0;
                        }
                        XmlNode objFilterNode = objElement.SelectSingleNode(strXmlNode);
                        if (strFilter.StartsWith('#'.ToString()))
                        {
                            objElement2 = objFilterNode.SelectSingleNode(strFilter.Replace('#'.ToString(), "") + "_predef");

                        }
                        else
                        {
                            objElement2 = objFilterNode.SelectSingleNode(strFilter);
                        }

                        if (objElement2 != null)
                        {
                            if (objElement2.OuterXml.Contains("Category") && objElement2.Attributes["Category"] != null && objElement2.Attributes["Category"].Value != null)
                            {
                                // A record whose m_btReserved6 field is empty fails any filter
                                // whose category test is active, since no non-empty entry is a
                                // substring of an empty string.
                                string strGroupId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonCMOTSNewsData.m_btReserved6);
                                string strCategoryFilter = objElement2.Attributes["Category"].Value;
                                if (strCategoryFilter != "-1" && strCategoryFilter != "")
                                {
                                    bool bCategoryFlag = false;
                                    if (m_objTPMappedCategoryArrayList.Count > 0)
                                    {
                                        foreach (string strRecord in m_objTPMappedCategoryArrayList)
                                        {
                                            if (strRecord != "" && strGroupId.Contains(strRecord))
                                            {
                                                bCategoryFlag = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (!bCategoryFlag)
                                    {
                                        l_nAddFlag = 0;
                                        continue;
                                    }
                                }
                            }
                            if (objElement2.Attributes["Search"] != null)
                            {
                                string strSearchText = objElement2.Attributes["Search"].Value;
                                if (strSearchText != "")
                                {
                                    ProcessSearchText(strHeading, strSearchText, ref l_nAddFlag);
                                    if (l_nAddFlag == CBSEConstants.ON)
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (f_strFilterName != "")
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    string strXmlNode = "";
                    if (!File.Exists(m_strNewsFilterFilePath))
                    {
                        return 0;
                    }
                    xmlDocument.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                    XmlElement objElement = xmlDocument.DocumentElement;// Root Element , Document element which is element of surrounding tag
                    foreach (string strFilter in m_ArrayListCheck)
                    {
                        l_nAddFlag = CBSEConstants.ON;
                        if (strFilter.StartsWith('#'.ToString()) || strFilter.EndsWith("_predef"))
                        {
                            strXmlNode = "AllNews";
                        }
                        else
                        {
                            // User filters for this feed are read from the "CMOTSNews" section; a
                            // missing section returns FUNCTION_ERROR.
                            strXmlNode = "CMOTSNews";
                        }
                        XmlNodeList objNodeFilterList = objElement.GetElementsByTagName(strXmlNode);
                        if (objNodeFilterList.Count == 0)
                        {
                            return CBSEConstants.FUNCTION_ERROR;
                        }
                        XmlNode objFilterNode = objElement.SelectSingleNode(strXmlNode);
                        XmlNode objFilterNode2 = null;
                        if (strFilter.StartsWith('#'.ToString()))
                        {
                            objFilterNode2 = objFilterNode.SelectSingleNode(strFilter.Replace('#'.ToString(), "") + "_predef");

                        }
                        else
                        {
                            objFilterNode2 = objFilterNode.SelectSingleNode(strFilter);
                        }

                        if (objFilterNode2 != null)
                        {
                            // Predefined filters again get only the category test, keyed into
                            // m_hashMappedCategoryForMultiFilter by the name as listed.
                            if (strFilter.StartsWith('#'.ToString()) || strFilter.EndsWith("_predef"))
                            {
                                if (objFilterNode2.Attributes["Category"] != null && objFilterNode2.Attributes["Category"].Value != null)
                                {

                                    string strGroupId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonCMOTSNewsData.m_btReserved6);
                                    string strCategoryFilter = objFilterNode2.Attributes["Category"].Value;
                                    if (strCategoryFilter != "-1" && strCategoryFilter != "")
                                    {
                                        bool bCategoryFlag = false;
                                        if (m_hashMappedCategoryForMultiFilter.Contains(strFilter) && ((ArrayList)m_hashMappedCategoryForMultiFilter[strFilter]).Count > 0)
                                        {
                                            foreach (string strRecord in (ArrayList)m_hashMappedCategoryForMultiFilter[strFilter])
                                            {
                                                if (strRecord != "" && strGroupId.Contains(strRecord))
                                                {
                                                    bCategoryFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (!bCategoryFlag)
                                        {
                                            l_nAddFlag = 0;
                                            continue;
                                        }
                                    }
                                }
                            }
                            else
                            {


                                // For this feed's user filters only Category and Search are
                                // tested; the company, sector and other code tests of
                                // CheckNorviNor have no counterpart here.
                                if (objFilterNode2.OuterXml.Contains("Category"))
                                {
                                    string strGroupId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonCMOTSNewsData.m_btReserved6);
                                    string strCategoryFilter = objFilterNode2.Attributes["Category"].Value;
                                    if (strCategoryFilter != "-1" && strCategoryFilter != "")
                                    {
                                        string[] strGroup = strCategoryFilter.Split(' ');
                                        bool bCategoryFlag = false;
                                        foreach (string strRecord in strGroup)
                                        {
                                            if (strRecord != "" && strGroupId.Contains(strRecord))
                                            {
                                                bCategoryFlag = true;
                                                break;
                                            }
                                        }
                                        if (!bCategoryFlag)
                                        {
                                            l_nAddFlag = 0;
                                            continue;
                                        }
                                    }
                                }

                                //Code to check search string of Predefined Filter
                                if (objFilterNode2.OuterXml.Contains("Search"))
                                {
                                    string strSearchText = objFilterNode2.Attributes["Search"].Value;
                                    if (strSearchText != "" && strHeading != "")
                                    {
                                        ProcessSearchText(strHeading, strSearchText, ref l_nAddFlag);
                                    }
                                }
                            }

                            // The first filter whose tests all pass ends the method with the flag
                            // ON.
                            if (l_nAddFlag == CBSEConstants.ON)
                            {
                                return 0;
                            }
                        }

                    }
                }
                else
                {
                    // An empty filter name outside "ALL" turns the flag OFF.
                    l_nAddFlag = CBSEConstants.OFF;
                }
            }
            catch (Exception ex)
            {
                // This writes the same method name as CheckNorviNor, so the log alone does not
                // show which feed failed.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " CheckNorviNor()", ex.Message, 3);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Walks the child filter elements of f_objNodeTPContentsNFilter in order. At the first
        /// child whose Category and Search tests the item passes, it loads that child's
        /// FontSettings and returns FUNCTION_SUCCESS. If the last child fails, LoadPrefrences is
        /// called instead. Both font steps are skipped when the form was loaded from a workspace
        /// whose news source equals NewsSource. The XML comes from the caller's node; the file
        /// check only gates the work.
        /// </summary>
        private short AllFiltersTPContents(string f_strCategoryId, string f_strRowKey, string f_strHeadLine, XmlNode f_objNodeTPContentsNFilter)
        {
            try
            {
                // Without the filter file nothing is done and FUNCTION_SUCCESS is returned.
                if (File.Exists(m_strNewsFilterFilePath))
                {
                    XmlNode objTPContentsNFilter = f_objNodeTPContentsNFilter;
                    // nFlag starts ON, so a null node or one without children changes no fonts and
                    // skips LoadPrefrences.
                    short nFlag = CBSEConstants.ON;
                    if (objTPContentsNFilter != null)
                    {

                        for (int i = 0; i < objTPContentsNFilter.ChildNodes.Count; i++)
                        {
                            XmlNode objSubNode2 = objTPContentsNFilter.ChildNodes[i];
                            if (objSubNode2 != null)
                            {
                                nFlag = CBSEConstants.ON;
                                // A Category of "-1" turns the test off. Otherwise tokens split on
                                // spaces are matched as substrings of f_strCategoryId, so "5"
                                // passes a category "15". The attribute must exist whenever the
                                // word appears in the child's markup, or the read throws and
                                // FUNCTION_ERROR is returned.
                                if (objSubNode2.OuterXml.Contains("Category"))
                                {
                                    string strCategoryId = objSubNode2.Attributes["Category"].Value;
                                    if (strCategoryId != "-1")
                                    {
                                        string[] strCategory = strCategoryId.Split(' ');
                                        bool bCategoryFlag = false;
                                        foreach (string strCId in strCategory)
                                        {
                                            if (strCId != "" && f_strCategoryId.Contains(strCId))
                                            {
                                                bCategoryFlag = true;
                                                break;
                                            }
                                        }
                                        if (!bCategoryFlag)
                                            nFlag = CBSEConstants.OFF;
                                    }
                                }
                                // Search runs even after a category miss, with nFlag passed by ref
                                // into ProcessSearchText, and is skipped when the search text or
                                // headline is empty.
                                if (objSubNode2.OuterXml.Contains("Search"))
                                {
                                    string strSearchText = objSubNode2.Attributes["Search"].Value;
                                    if (strSearchText != "" && f_strHeadLine != "")
                                    {
                                        ProcessSearchText(f_strHeadLine, strSearchText, ref nFlag);
                                    }
                                }
                                if (nFlag == CBSEConstants.ON)
                                {
                                    // The empty branch leaves fonts untouched when the form came
                                    // from a workspace of the same news source.
                                    if (IsLoadFromWorkSpace && WorkSpaceNewsSource == NewsSource)
                                    { }
                                    else
                                    {
                                        XmlNode objNode2 = objSubNode2.SelectSingleNode("FontSettings");
                                        ReadFilterXMLNodeFontSetting(objNode2);

                                    }
                                    return (CBSEConstants.FUNCTION_SUCCESS);
                                }

                            }
                        }
                    }
                    // This is OFF only when the last child failed, because the reset at the top of
                    // each pass overwrites earlier failures.
                    if (nFlag == CBSEConstants.OFF)
                    {
                        if (IsLoadFromWorkSpace && WorkSpaceNewsSource == NewsSource)
                        { }

                        else
                        {
                            LoadPrefrences();

                        }



                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " AllFiltersTPContents()", ex.Message, 3);
                return (CBSEConstants.FUNCTION_ERROR);
            }
            return (CBSEConstants.FUNCTION_SUCCESS);
        }

        /// <summary>
        /// Unpacks one record into display strings through the ref parameters. m_nPublishTime
        /// counts seconds from midnight on 1 January 1980. Example: 120600 is one day, nine hours
        /// and thirty minutes, which gives "02-Jan-1980" and "09:30".
        /// </summary>
        private short GetTPContentsHeadline(CCommonNorviNorData f_objCommonNorviNorData, ref string f_strNewsType, ref string f_strCategoryId, ref string f_strNewsTime, ref string f_strNewsDate, ref string f_strHeadline, ref string f_strRowKey, ref string f_strActiveFlag, ref string f_strUpdateFlag)
        {
            try
            {
                int nTime = f_objCommonNorviNorData.m_nPublishTime;
                // "01/01/1980" parses to the same date whether the current culture reads day or
                // month first. The month abbreviation from "MMM" follows the current culture.
                DateTime dtFromDate = Convert.ToDateTime("01/01/1980");
                dtFromDate = dtFromDate.AddSeconds(nTime);
                f_strNewsDate = dtFromDate.ToString("dd-MMM-yyyy");
                f_strNewsTime = (dtFromDate.ToString("HH:mm"));
                f_strHeadline = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btNewsCaption);
                // The story id becomes the row key string.
                f_strRowKey = Convert.ToString(f_objCommonNorviNorData.m_nStoryId);
                f_strCategoryId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCategory);
                f_strActiveFlag = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btActiveFlag);
                f_strUpdateFlag = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btUpdateFlag);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "GetTPContentsHeadline()", ex.Message, 3);
                return (CBSEConstants.FUNCTION_ERROR);
            }
            return (CBSEConstants.FUNCTION_SUCCESS);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Handles one live item from the "DowJones" feed: it decides whether the item passes and,
        /// if so, builds its headline fields and hands them to AddNewsInGridView. It returns 0
        /// whenever no exception occurs, so the return does not say whether a row was added; an
        /// exception gives -1.
        /// </summary>
        private short AddOnlineData(CCommonNewsData f_objCommonNewsData)
        {
            try
            {
                // Items are dropped until the news dataset exists.
                if (m_objDataSetNews == null)
                {
                    return 0;
                }
                // sKey is made the primary key of the first table once, and m_bSetPrimaryKey keeps
                // it from being reassigned on every item. If the table holds duplicate or null
                // sKey values at that moment, the assignment throws. The item is then logged and
                // dropped, and the key is tried again on the next call.
                if (!m_bSetPrimaryKey)
                {
                    if (m_objDataSetNews != null && m_objDataSetNews.Tables.Count > 0)
                    {
                        DataColumn[] colsSecondary = new DataColumn[1];
                        colsSecondary[0] = m_objDataSetNews.Tables[0].Columns["sKey"];
                        m_objDataSetNews.Tables[0].PrimaryKey = colsSecondary;
                        m_bSetPrimaryKey = true;
                    }
                }
                int nNewsSourceFlag = 0;
                string strHeadline = "";
                string strNewsDate = "";
                string strNewsTime = "";
                string strNewsType = "";
                string strCompanyCode = "";
                string strCompanyName = "";
                short nAddFlag = CBSEConstants.OFF;
                short nCheckMultiusedFlag = CBSEConstants.OFF;
                // FilterName itself is rewritten, not a local copy. Later calls and other code
                // therefore see "Results_predef" for "#Results", and this branch runs only once
                // per '#' name.
                if (FilterName.StartsWith('#'.ToString()))
                {
                    FilterName = FilterName.Replace('#'.ToString(), "") + "_predef";
                }

                string strFiltername = FilterName;

                // Only the "DowJones" and "ALL" sources are handled; any other NewsSource drops
                // the item.
                if (NewsSource == "DowJones" || NewsSource == "ALL")
                {
                    if (NewsSource == "ALL")
                    {
                        // Under "ALL", CheckMultipleSouces decides whether the "DowJones" feed is
                        // among the chosen sources. If it leaves the flag OFF, the item is
                        // dropped, because the DowJones-only branch below does not match "ALL".
                        CheckMultipleSouces(ref nCheckMultiusedFlag, "DowJones", -1);
                    }
                    if (NewsSource == "ALL" && nCheckMultiusedFlag == CBSEConstants.ON)
                    {
                        // m_strIndexName picks the test: the filter form runs CheckCategory, and
                        // the profile form matches company codes. Any other value leaves nAddFlag
                        // OFF, so nothing is added.
                        if (m_strIndexName == "FrmFilterNewsBuzz")
                        {
                            CheckCategory(f_objCommonNewsData, ref nAddFlag, strFiltername);
                        }
                        else if (m_strIndexName == "FrmFilterNewsBuzzProfile")
                        {
                            string strFTCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btFTCode);
                            // FT codes are pipe-separated, and empty pieces from leading or
                            // trailing pipes are skipped. Example: "|101|202|" checks 101, then
                            // 202, against m_objArrayList and stops at the first hit.
                            // m_objArrayList must hold boxed int values for Contains to match. A
                            // non-numeric piece makes Convert.ToInt32 throw, so the item is logged
                            // and dropped.
                            string[] strCode = strFTCode.Split('|');
                            int nCompCode = 0;
                            if (strFTCode != "")
                            {
                                for (int nIndex = 0; nIndex < strCode.Length; nIndex++)
                                {
                                    if (strCode[nIndex].ToString() != "")
                                    {
                                        nCompCode = Convert.ToInt32(strCode[nIndex]);
                                        if (m_objArrayList.Contains(nCompCode))
                                        {
                                            nAddFlag = CBSEConstants.ON;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (nAddFlag == CBSEConstants.ON)
                        {
                            // m_bLiveTick is set before the row is built and passed to
                            // AddNewsInGridView; nothing here sets it back.
                            m_bLiveTick = true;
                            GetNewsHeadlines(f_objCommonNewsData, ref strHeadline, ref strNewsDate, ref strNewsType, ref strNewsTime);
                            int nNewsType = 0;
                            GetNewsType(strNewsType, "", out nNewsType);
                            // News type 2 is dropped unless m_IsOneLineFlashNews is set; this exit
                            // comes after m_bLiveTick was already set.
                            if (nNewsType == 2 && !m_IsOneLineFlashNews)
                            {
                                return 0;
                            }
                            // In the "ALL" path the pipe-separated code string goes to the
                            // company-name lookup as it is, whereas the DowJones-only path
                            // replaces the pipes first.
                            strCompanyCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btFTCode);
                            if (strCompanyCode != "")
                            {
                                m_eventGetCompanyName(strCompanyCode, ref strCompanyName);
                            }
                            GetNewsSourceId("DowJones", ref nNewsSourceFlag);
                            // nAddFlag is always ON at this point; the empty strings, false and
                            // trailing 0 are the same in every call this file makes.
                            AddNewsInGridView(strNewsDate, strHeadline, strNewsType, strCompanyName, strNewsTime, nNewsSourceFlag, m_bLiveTick,
                                String.Empty, String.Empty, String.Empty, String.Empty, false, nAddFlag, 0);
                        }
                    }
                    else if (NewsSource == "DowJones")
                    {
                        // The same tests as the "ALL" path, but CheckMultipleSouces is not
                        // consulted.
                        if (m_strIndexName == "FrmFilterNewsBuzz")
                        {
                            CheckCategory(f_objCommonNewsData, ref nAddFlag, strFiltername);
                        }
                        else if (m_strIndexName == "FrmFilterNewsBuzzProfile")
                        {
                            string strFTCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btFTCode);
                            string[] strCode = strFTCode.Split('|');
                            int nCompCode = 0;
                            if (strFTCode != "")
                            {
                                for (int nIndex = 0; nIndex < strCode.Length; nIndex++)
                                {
                                    if (strCode[nIndex].ToString() != "")
                                    {
                                        nCompCode = Convert.ToInt32(strCode[nIndex]);
                                        if (m_objArrayList.Contains(nCompCode))
                                        {
                                            nAddFlag = CBSEConstants.ON;
                                            break;
                                        }
                                    }
                                }

                            }
                        }
                        if (nAddFlag == CBSEConstants.ON)
                        {
                            m_bLiveTick = true;
                            GetNewsHeadlines(f_objCommonNewsData, ref strHeadline, ref strNewsDate, ref strNewsType, ref strNewsTime);
                            int nNewsType = 0;
                            GetNewsType(strNewsType, "", out nNewsType);
                            if (nNewsType == 2 && !m_IsOneLineFlashNews)
                            {
                                return 0;
                            }
                            strCompanyCode = CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btFTCode);
                            // Example: "101|202" becomes "101,202" before the company-name lookup.
                            strCompanyCode = strCompanyCode.Replace('|', ',');
                            if (strCompanyCode != "")
                            {
                                m_eventGetCompanyName(strCompanyCode, ref strCompanyName);
                            }

                            GetNewsSourceId("DowJones", ref nNewsSourceFlag);
                            AddNewsInGridView(strNewsDate, strHeadline, strNewsType, strCompanyName, strNewsTime, nNewsSourceFlag, m_bLiveTick,
                                String.Empty, String.Empty, String.Empty, String.Empty, false, nAddFlag, 0);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception message is logged, and -1 tells the caller the item was not
                // processed.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "AddOnlineData()", ex.Message, 3);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Handles one live item from the "CMOTS" feed in the same order as AddOnlineData, with
        /// CheckCMOTSNews as the filter test and GetCMOTSNewsHeadlines supplying the fields. The
        /// return is 0 whether or not a row was added, and -1 after an exception, which is logged
        /// under the name AddOnlineData().
        /// </summary>
        private short AddOnlineCMOTSData(CCommonCMOTSNewsData f_objCommonNewsData)
        {
            try
            {
                if (m_objDataSetNews == null)
                {
                    return 0;
                }
                if (!m_bSetPrimaryKey)
                {
                    if (m_objDataSetNews != null && m_objDataSetNews.Tables.Count > 0)
                    {
                        DataColumn[] colsSecondary = new DataColumn[1];
                        colsSecondary[0] = m_objDataSetNews.Tables[0].Columns["sKey"];
                        m_objDataSetNews.Tables[0].PrimaryKey = colsSecondary;
                        m_bSetPrimaryKey = true;
                    }
                }
                int nNewsSourceFlag = 0;

                string strHeadline = "";
                string strNewsDate = "";
                string strNewsTime = "";
                string strNewsType = "";
                string strCompanyCode = "";
                string strCompanyName = "";
                string strHouseCode = "";
                short nAddFlag = CBSEConstants.OFF;
                short nCheckMultiusedFlag = CBSEConstants.OFF;
                if (FilterName.StartsWith('#'.ToString()))
                {
                    FilterName = FilterName.Replace('#'.ToString(), "") + "_predef";
                }

                string strFiltername = FilterName;

                // Only the "CMOTS" and "ALL" sources are handled; any other NewsSource drops the
                // item.
                if (NewsSource == "CMOTS" || NewsSource == "ALL")
                {
                    if (NewsSource == "ALL")
                    {
                        CheckMultipleSouces(ref nCheckMultiusedFlag, "CMOTS", -1);

                    }
                    // Under "ALL", once CheckMultipleSouces selects this feed, the item is added
                    // without testing nAddFlag. The flag from CheckCMOTSNews is only passed on to
                    // AddNewsInGridView.
                    if (NewsSource == "ALL" && nCheckMultiusedFlag == CBSEConstants.ON)
                    {
                        CheckCMOTSNews(f_objCommonNewsData, ref nAddFlag,  strFiltername);
                        m_bLiveTick = true;
                        GetCMOTSNewsHeadlines(f_objCommonNewsData, ref strHeadline, ref strNewsDate, ref strNewsType, ref strNewsTime, ref strHouseCode);
                        int nNewsType = 0;
                        GetNewsType(strNewsType, "", out nNewsType);

                        // As with the other feed, news type 2 is dropped unless
                        // m_IsOneLineFlashNews is set.
                        if (nNewsType == 2 && !m_IsOneLineFlashNews)
                        {
                            return 0;
                        }
                        // The company code here comes from m_nFTCode through ToString, not from a
                        // byte field, so no null trimming is applied.
                        strCompanyCode = f_objCommonNewsData.m_nFTCode.ToString();
                        if (strCompanyCode != "")
                        {
                            m_eventGetCompanyName(strCompanyCode, ref strCompanyName);
                        }

                        GetNewsSourceId("CMOTS", ref nNewsSourceFlag);
                        AddNewsInGridView(strNewsDate, strHeadline, strNewsType, strCompanyName, strNewsTime, nNewsSourceFlag, m_bLiveTick,
                            String.Empty, String.Empty, String.Empty, String.Empty, false, nAddFlag, 0);
                    }
                    else if (NewsSource == "CMOTS")
                    {
                        // In the CMOTS-only path, only a flag of 1 after CheckCMOTSNews lets the
                        // item through.
                        CheckCMOTSNews(f_objCommonNewsData, ref nAddFlag,  strFiltername);
                        if (nAddFlag == 1)
                        {

                            m_bLiveTick = true;
                            GetCMOTSNewsHeadlines(f_objCommonNewsData, ref strHeadline, ref strNewsDate, ref strNewsType, ref strNewsTime, ref strHouseCode);

                            int nNewsType = 0;
                            GetNewsType(strNewsType, "", out nNewsType);
                            if (nNewsType == 2 && !m_IsOneLineFlashNews)
                            {
                                return 0;
                            }

                            strCompanyCode = f_objCommonNewsData.m_nFTCode.ToString();

                            // The pipe-to-comma step appears only in this path; the "ALL" path
                            // above passes the code text unchanged.
                            strCompanyCode = strCompanyCode.Replace('|', ',');
                            if (strCompanyCode != "")
                            {
                                m_eventGetCompanyName(strCompanyCode, ref strCompanyName);
                            }
                            // The source id for "CMOTS" is looked up for each added row and passed
                            // to AddNewsInGridView with the other fields.
                            GetNewsSourceId("CMOTS", ref nNewsSourceFlag);
                            AddNewsInGridView(strNewsDate, strHeadline, strNewsType, strCompanyName, strNewsTime, nNewsSourceFlag, m_bLiveTick,
                                String.Empty, String.Empty, String.Empty, String.Empty, false, nAddFlag, 0);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "AddOnlineData()", ex.Message, 3);
                return -1;
            }
            return 0;
        }
        #endregion
    }

}
