/*
 * Builds and manages the news filter form's controls: it fills the period, news type and news
 * source combo boxes, loads the lookup lists for each news source, and shows that source's group
 * box. It also lists and deletes saved filters held as children of a DJNews element in
 * m_objXmldoc, and creates the per-user filter file when it is missing. A chosen period becomes a
 * pair of whole-second counts since the 1980 start, and typed From/To dates are checked against a
 * rolling window. SelectFilterOption dispatches on m_strNewsSource to one Filters* method, which
 * chains its fill calls and stops at the first -1. Most helpers return 0 on success and -1 on
 * failure, and they share the form's fields rather than passing data between them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;


using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_BSE;


namespace NorviNor
{
  public partial class CFrmNewsFiltersTab : Form
  {
    #region FillControlsForCurrentFilter
    private short FillAllControls(string f_strAttributes)
    {
      f_strAttributes.Remove(f_strAttributes.LastIndexOf('|'), 1);
      return 0;
    }
    #endregion FillControlsForCurrentFilter

    #region GetAllFiltersName
    /// <summary>
    /// Returns the element name of every child of the DJNews element, so each saved filter is
    /// identified by its own element name. It returns 0 with the filled array, or -1 with a null
    /// array when any step throws, including when m_objXmldoc or its root is null.
    /// </summary>
    private short GetAllFiltersName(out string[] f_strArrFilterName)
    {
      try
      {
        XmlElement root = m_objXmldoc.DocumentElement;
        string strNode = "DJNews";
        XmlNodeList nodeList = root.GetElementsByTagName(strNode);
        XmlNode node;
        // When no DJNews element exists, a new node is created but never attached to the document,
        // so it has no children and the caller gets an empty array, not null.
        if (0 == nodeList.Count)
        {
          node = m_objXmldoc.CreateNode(XmlNodeType.Element, strNode, "");

        }
        else
        {
          // GetElementsByTagName counts DJNews at any depth, but SelectSingleNode only looks at
          // direct children of the root; a DJNews that exists only deeper gives null here, the
          // next line throws, and the catch returns -1.
          node = root.SelectSingleNode(strNode);
        }
        int nCount = node.ChildNodes.Count;
        f_strArrFilterName = new string[nCount];
        for (int i = 0; i < nCount; i++)
        {
          // Every child node is listed, so a text or comment child under DJNews would show up as a
          // name such as "#text".
          f_strArrFilterName[i] = node.ChildNodes[i].Name;
        }
        return 0;
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " GetAllFiltersName()", ex.Message, (short)LOG_LEVEL.ERROR);
        // Assigned because an out parameter must be set on every path, including this one.
        f_strArrFilterName = null;
        return -1;
      }
    }
    #endregion GetAllFiltersName

    #region DeleteNode
    /// <summary>
    /// Removes the named filter element from under DJNews in the in-memory document and returns 0,
    /// including when there is no DJNews element or no such filter. Nothing is written to disk
    /// here.
    /// </summary>
    private short DeleteNode(string f_strFilterName)
    {

      try
      {
        XmlElement root = m_objXmldoc.DocumentElement;
        string strNode = "DJNews";
        XmlNodeList nodeList = root.GetElementsByTagName(strNode);
        if (0 == nodeList.Count)
        {
          return 0;
        }
        XmlNode node = root.SelectSingleNode(strNode);
        // The filter name is used as an XPath expression, so a name that is not valid XPath throws
        // here and the method returns -1 through the catch. Only the first matching child is
        // removed.
        XmlNode childnode = node.SelectSingleNode(f_strFilterName);
        if (null != childnode)
        {
          node.RemoveChild(childnode);
        }

        return 0;
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " DeleteNode()", ex.Message, (short)LOG_LEVEL.ERROR);
        return -1;
      }
    }
    #endregion DeleteNode

    #region CheckIfFileExist
    /// <summary>
    /// Ensures the filter file exists. A missing file is created with a single empty root element
    /// named after m_strUserID, and an existing file is left as it is. It returns -1 if any file
    /// operation throws.
    /// </summary>
    private short CheckIfFileExist()
    {
      try
      {
        if (false == File.Exists(m_strNewsFilterFilePath))
        {
          // The stream is opened and closed at once only to create the empty file; the
          // StreamWriter below then overwrites it. For user ID U1 the file holds "<U1></U1>".
          FileStream fs = new FileStream(m_strNewsFilterFilePath, FileMode.Create, FileAccess.Write, FileShare.Write);
          fs.Close();
          StreamWriter sw = new StreamWriter(m_strNewsFilterFilePath);
          sw.Write("<" + m_strUserID + "></" + m_strUserID + ">");
          sw.Close();
        }
        return 0;
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " CheckIfFileExists()", ex.Message, (short)LOG_LEVEL.ERROR);
        return -1;
      }
    }
    #endregion CheckIfFileExist

    #region Filling all combobox first time 
    /// <summary>
    /// The period strings added here must match the case labels in GetFromAndToDateTime exactly,
    /// because the selected text is what that method switches on.
    /// </summary>
    private short FillComboSelectPeriod()
    {
      m_ComboSelectPeriod.Items.Add("Current");
      m_ComboSelectPeriod.Items.Add("Previous Day");
      m_ComboSelectPeriod.Items.Add("Last 7 Days");
      m_ComboSelectPeriod.Items.Add("Last 15 Days");
      m_ComboSelectPeriod.Items.Add("Last 30 Days");
      m_ComboSelectPeriod.Items.Add("Last 45 Days");
      m_ComboSelectPeriod.Items.Add("Last 60 Days");
      // m_strNewsSource must already be set before this runs. The longer ranges, up to 180 days,
      // are offered only for TickerNews, which matches the 180-day window in ValidateLorvaDexDate.
      if (m_strNewsSource == "TickerNews")
      {
        m_ComboSelectPeriod.Items.Add("Last 90 Days");
        m_ComboSelectPeriod.Items.Add("Last 120 Days");
        m_ComboSelectPeriod.Items.Add("Last 150 Days");
        m_ComboSelectPeriod.Items.Add("Last 180 Days");
      }
      // Items[0] is always "Current", because it is added first on every call.
      m_ComboSelectPeriod.SelectedItem = m_ComboSelectPeriod.Items[0];
      return 0;
    }
    /// <summary>
    /// "ALL" is always offered. The other types are added only when the privilege check for group 6
    /// returns 1 for sub-privileges 1 to 3. No item is selected here.
    /// </summary>
    private short FillComboNewsType()
    {
      m_ComboDJNewsType.Items.Add("ALL");
      if( 1 == CUIFunctions.IsUserPrivilegesAllowed(6, 1))
        m_ComboDJNewsType.Items.Add("COMMODITY");
      if( 1 == CUIFunctions.IsUserPrivilegesAllowed(6, 2))
        m_ComboDJNewsType.Items.Add("EQUITY");
      if( 1 == CUIFunctions.IsUserPrivilegesAllowed(6, 3))
        m_ComboDJNewsType.Items.Add("BANKERS");
      return 0;
    }
    /// <summary>
    /// The list holds six sources. "ALL" and "CMOTS", which SelectFilterOption also handles, are
    /// not among them.
    /// </summary>
    private short FillComboNewsSource()
    {
      m_ComboNewsSource.Items.Add("DowJones");
      m_ComboNewsSource.Items.Add("TickerNews");
      m_ComboNewsSource.Items.Add("Moneylife");
      m_ComboNewsSource.Items.Add("PTI");
      m_ComboNewsSource.Items.Add("AgriWatch");
      m_ComboNewsSource.Items.Add("BSE");
      // A stored source preselects both SelectedItem and Text. A null or empty source falls back
      // to the first item, DowJones.
      if ((null != m_strNewsSource) && ("" != m_strNewsSource))
      {
        m_ComboNewsSource.SelectedItem = m_strNewsSource;
        m_ComboNewsSource.Text = m_strNewsSource;
      }
      else
      {
        m_ComboNewsSource.SelectedItem = m_ComboNewsSource.Items[0];
      }
      return 0;
    }
    #endregion
    #region FillDatesInNumeric
    /// <summary>
    /// Turns a period choice into from/to timestamps in seconds through
    /// ConvertDateTimeToMsgTimeStamp and always returns 0. The to value is midnight after the last
    /// day, so it is an exclusive end.
    /// </summary>
    private short GetFromAndToDateTime(string f_strForWhatNoOfNewsDays, ref int f_nFromDate, ref int f_nToDate)
    {
      DateTime dtFromDate = new DateTime();
      DateTime dtToDate = new DateTime();
      // Custom ranges come as "FromToDateNews|from|to". Fields 1 and 2 are parsed with
      // Convert.ToDateTime, which throws on text it cannot parse, and nothing here catches that.
      if (f_strForWhatNoOfNewsDays.Contains("FromToDateNews"))
      {
        String[] strFromAndToDate = null;
        strFromAndToDate = f_strForWhatNoOfNewsDays.Split('|');
        dtFromDate = Convert.ToDateTime(strFromAndToDate[1]);
        dtToDate = Convert.ToDateTime(strFromAndToDate[2]);
      }
      else
      {
        // A named period of N days starts N-1 days before today and ends at tomorrow's midnight,
        // so today counts as one of the N days. On day D, "Last 7 Days" gives D-6 to D+1, and
        // "Previous Day" covers both yesterday and today.
        switch (f_strForWhatNoOfNewsDays)
        {
          case "Current":
            dtFromDate = DateTime.Today;
            dtToDate = DateTime.Today.AddDays(1);
            break;
          case "Previous Day":
            dtFromDate = DateTime.Today.AddDays(-1);
            dtToDate = DateTime.Today.AddDays(1);
            break;
          case "Last 7 Days":
            dtFromDate = DateTime.Today.AddDays(-6);
            dtToDate = DateTime.Today.AddDays(1);
            break;
          case "Last 15 Days":
            dtFromDate = DateTime.Today.AddDays(-14);
            dtToDate = DateTime.Today.AddDays(1);
            break;
          case "Last 30 Days":
            dtFromDate = DateTime.Today.AddDays(-29);
            dtToDate = DateTime.Today.AddDays(1);
            break;
          case "Last 45 Days":
            dtFromDate = DateTime.Today.AddDays(-44);
            dtToDate = DateTime.Today.AddDays(1);
            break;
          case "Last 60 Days":
            dtFromDate = DateTime.Today.AddDays(-59);
            dtToDate = DateTime.Today.AddDays(1);
            break;
          case "Last 90 Days":
            dtFromDate = DateTime.Today.AddDays(-89);
            dtToDate = DateTime.Today.AddDays(1);
            break;
          case "Last 120 Days":
            dtFromDate = DateTime.Today.AddDays(-119);
            dtToDate = DateTime.Today.AddDays(1);
            break;
          case "Last 150 Days":
            dtFromDate = DateTime.Today.AddDays(-149);
            dtToDate = DateTime.Today.AddDays(1);
            break;
          case "Last 180 Days":
            dtFromDate = DateTime.Today.AddDays(-179);
            dtToDate = DateTime.Today.AddDays(1);
            break;
          // An unknown string leaves both dates at DateTime's default (year 1), which is before
          // 1980, so both outputs become -1.
          default:
            break;
        }
      }
      // Only the date part is converted, so any time of day in a parsed custom date is dropped.
      f_nFromDate = ConvertDateTimeToMsgTimeStamp(dtFromDate);
      f_nToDate = ConvertDateTimeToMsgTimeStamp(dtToDate);
      return 0;
    }

    /// <summary>
    /// Returns the whole seconds from the 1980 start to midnight of the given date, or -1 for
    /// earlier dates.
    /// </summary>
    private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
    {
      DateTime dtStart = new DateTime(1980, 1, 1, 0, 0, 0);
      long ticksSince1980 = 0;
      // The check compares dates only, so any time on the start day itself still counts as valid
      // and yields 0.
      if (f_dtDateTime.Date < dtStart.Date)
      {
        return -1;
      }
      // A DateTime tick is 100 ns, so dividing by 10,000,000 gives seconds. One day after the
      // start gives 86,400. A date about 68 years or more past the start exceeds Int32, and
      // Convert.ToInt32 then throws OverflowException.
      ticksSince1980 = (f_dtDateTime.Date.Ticks - dtStart.Ticks) / 10000000;
      return Convert.ToInt32(ticksSince1980);
    }
    #endregion FillDatesInNumeric
    
    #region FillComboNewsSubject and Category Code
    /// <summary>
    /// Reads the six Dow Jones code lists in a fixed order and returns -1 at the first reader that
    /// fails. The combo defaults are set only when every reader has succeeded.
    /// </summary>
    private short FiltersDJNews()
    {
      if (-1 == ReadDJNewsIndustryCodeFile())
      {
        return -1;
      }
      if (-1 == ReadDJNewsSubjectCodeFile())
      {
        return -1;
      }
      if (-1 == ReadDJNewsSubjectCategoryFile())
      {
        return -1;
      }
      if (-1 == ReadDJNewsRegionalCodeFile())
      {
        return -1;
      }
      if (-1 == ReadDJNewsStatisticsCodeFile())
      {
        return -1;
      }
      if (-1 == ReadDJNewsCompanyCodeFile())
      {
        return -1;
      }
      // Each default selection is guarded, because Items[0] on an empty combo would throw.
      if (m_ComboDJIndustryCode.Items.Count > 0)
      {
        m_ComboDJIndustryCode.SelectedItem = m_ComboDJIndustryCode.Items[0];
      }
      if (m_ComboDJNewsSubjectCode.Items.Count > 0)
      {
        m_ComboDJNewsSubjectCode.SelectedItem = m_ComboDJNewsSubjectCode.Items[0];
      }
      if (m_ComboDJRegion.Items.Count > 0)
      {
        m_ComboDJRegion.SelectedItem = m_ComboDJRegion.Items[0];
      }
      if (m_ComboDJStatisticCode.Items.Count > 0)
      {
        m_ComboDJStatisticCode.SelectedItem = m_ComboDJStatisticCode.Items[0];
      }
      if (m_ComboDJNewsSubjectCategory.Items.Count > 0)
      {
        m_ComboDJNewsSubjectCategory.SelectedItem = m_ComboDJNewsSubjectCategory.Items[0];
      }
      if (m_ComboDJNewsCompanyCode.Items.Count > 0)
      {
        m_ComboDJNewsCompanyCode.SelectedItem = m_ComboDJNewsCompanyCode.Items[0];
      }
      return 0;
    }
    #endregion

    #region FillAll Instrument Mapping
    private short FiltersAllNews()
    {
      if (-1 == FillAllNewsInstrumentMaping())
      {
        return -1;
      }
      return 0;
    }
    #endregion

    #region FillNorviNor Controls
    /// <summary>
    /// Runs the eight ticker-wire fillers in order and stops at the first -1. On success it resets
    /// four of the combos to their first item and clears the fixed story number box.
    /// </summary>
    private short FiltersNorviNor()
    {
      if (-1 == FillComboTickerWireNewsType())
      {
        return -1;
      }
      if (-1 == FillComboTickerWireCategoryInstrumentMapping())
      {
        return -1;
      }
      if (-1 == FillComboTickerWireNewsCategory())
      {
        return -1;
      }
      if (-1 == FillComboTickerWireSubCategory())
      {
        return -1;
      }
      if (-1 == FillComboTickerWireSectorCode())
      {
        return -1;
      }
      if (-1 == FillComboTickerWireHouseCode())
      {
        return -1;
      }
      if (-1 == FillComboTickerWireStateCode())
      {
        return -1;
      }
      if (-1 == FillComboTickerWireCompany())
      {
        return -1;
      }

      if (m_ComboTickerSectorCode.Items.Count > 0)
      {
        m_ComboTickerSectorCode.SelectedItem = m_ComboTickerSectorCode.Items[0];
      }
      if (m_ComboTickerHouseCode.Items.Count > 0)
      {
        m_ComboTickerHouseCode.SelectedItem = m_ComboTickerHouseCode.Items[0];
      }
      // Clearing this box means a story number left from an earlier filter does not carry over.
      m_TextBoxFixedStoryNumber.Text = "";
      if (m_ComboTickerStateCode.Items.Count > 0)
      {
        m_ComboTickerStateCode.SelectedItem = m_ComboTickerStateCode.Items[0];
      }
      if (m_ComboTickerCompany.Items.Count > 0)
      {
        m_ComboTickerCompany.SelectedItem = m_ComboTickerCompany.Items[0];
      }
      return 0;
    }
    #endregion

    #region FillCMOTS Related Combo
    /// <summary>
    /// Runs the same category, category-to-instrument and sub-category fillers as FiltersNorviNor,
    /// but none of the other lists and no default selections.
    /// </summary>
    private short FiltersCMOTSNews()
    {
      if (-1 == FillComboTickerWireCategoryInstrumentMapping())
      {
        return -1;
      }
      if (-1 == FillComboTickerWireNewsCategory())
      {
        return -1;
      }
      if (-1 == FillComboTickerWireSubCategory())
      {
        return -1;
      }
      return 0;
    }
    #endregion CMOTSNews Filter Controls
    #region FillPTINews Related Combo
    /// <summary>
    /// Passes on the result of the single PTI category reader, so -1 from it reaches the caller.
    /// </summary>
    private short FiltersPTINews()
    {
      if (-1 == ReadPTINewsCategories())
      {
        return -1;
      }
      return 0;
    }
    #endregion PTINews Filter Controls

    #region FillAgriWatch Related Combo
    /// <summary>
    /// Passes on the result of the Agriwatch category filler unchanged.
    /// </summary>
    private short FiltersAgriWatchNews()
    {
      if (-1 == FillComboAgriwatchCategory())
      {
        return -1;
      }
      return 0;
    }
    #endregion Agriwatch Filter Controls
    #region FillBSE Related Combo
    /// <summary>
    /// Passes on the result of the BSE category filler unchanged.
    /// </summary>
    private short FiltersBSENews()
    {
      if (-1 == FillComboBSENewsCategory())
      {
        return -1;
      }
      return 0;
    }
    #endregion BSE Filter Controls

    #region FillTPContents Related Combo
    /// <summary>
    /// Fill Categories and SubCategories
    /// </summary>
    /// <returns></returns>
    private short FiltersTPContentsNews()
    {
      // Categories are filled before sub-categories, and the sub-categories are skipped when the
      // category fill returns -1.
      if (-1 == FillTPContentsCategoryMaster())
      {
        return -1;
      }
      if (-1 == FillTPContentsSubCategoryMaster())
      {
        return -1;
      }
      return 0;
    }
    #endregion TPContents Filter Controls

    #region SelectFilterOption
    /// <summary>
    /// Fills the lookup lists for m_strNewsSource and shows only that source's group box at (1,1),
    /// hiding and sending back the others. The Filters* return codes are not checked, so the box is
    /// shown even when a fill fails.
    /// </summary>
    private short SelectFilterOption()
    {
      // An empty source changes nothing. A null source passes this test but matches no case, so it
      // also changes nothing.
      if (m_strNewsSource != ""  )
      {
        switch (m_strNewsSource)
        {
          // Added for selecting all news sources
          case "ALL":
            // Only m_GroupBoxAll is shown; every other source group box is hidden.
            FiltersAllNews();
            m_GroupBoxAll.Visible = true;
            m_GroupBoxAll.BringToFront();
            m_GroupBoxAll.Location = new Point(1, 1);
            m_GroupBoxDJNewsFilter.Visible = false;
            m_GroupBoxPTINewsFilter.Visible = false;
            m_GroupBoxNorviNor.Visible = false;
            m_GroupBoxAgriNewsFilter.Visible = false;
            m_GroupBoxBSENewsFilter.Visible = false;
            m_GroupBoxMoneyLife.Visible = false;
            m_GroupBoxDJNewsFilter.SendToBack();
            m_GroupBoxBSENewsFilter.SendToBack();
            m_GroupBoxAgriNewsFilter.SendToBack();
            m_GroupBoxNorviNor.SendToBack();
            m_GroupBoxPTINewsFilter.SendToBack();
            m_GroupBoxMoneyLife.SendToBack();
            break;
          case "DowJones":
            FiltersDJNews();
            m_GroupBoxDJNewsFilter.Visible = true;
            m_GroupBoxDJNewsFilter.BringToFront();
            m_GroupBoxDJNewsFilter.Location = new Point(1, 1);
            m_GroupBoxPTINewsFilter.Visible = false;
            m_GroupBoxNorviNor.Visible = false;
            m_GroupBoxAgriNewsFilter.Visible = false;
            m_GroupBoxBSENewsFilter.Visible = false;
            m_GroupBoxMoneyLife.Visible = false;
            m_GroupBoxAll.Visible = false;
            m_GroupBoxAll.SendToBack();
            m_GroupBoxBSENewsFilter.SendToBack();
            m_GroupBoxAgriNewsFilter.SendToBack();
            m_GroupBoxNorviNor.SendToBack();
            m_GroupBoxPTINewsFilter.SendToBack();
            m_GroupBoxMoneyLife.SendToBack(); 
            break;
          case "TickerNews":
            FiltersNorviNor();
            m_GroupBoxPTINewsFilter.Visible = false;
            m_GroupBoxDJNewsFilter.Visible = false;
            m_GroupBoxMoneyLife.Visible = false;
            m_GroupBoxPTINewsFilter.SendToBack();
            m_GroupBoxDJNewsFilter.SendToBack();
            m_GroupBoxMoneyLife.SendToBack();
            m_GroupBoxAgriNewsFilter.Visible = false;
            m_GroupBoxAgriNewsFilter.SendToBack();
            m_GroupBoxBSENewsFilter.Visible = false;
            m_GroupBoxBSENewsFilter.SendToBack();
            m_GroupBoxAll.Visible = false;
            m_GroupBoxAll.SendToBack();
            m_GroupBoxNorviNor.Visible = true;
            m_GroupBoxNorviNor.Location = new Point(1, 1);
            m_GroupBoxNorviNor.BringToFront();
            break;
          case "PTI":
            FiltersPTINews();
            m_GroupBoxPTINewsFilter.Visible = true;
            m_GroupBoxPTINewsFilter.BringToFront();
            m_GroupBoxPTINewsFilter.Location = new Point(1, 1);
            m_GroupBoxDJNewsFilter.Visible = false;
            m_GroupBoxNorviNor.Visible = false;
            m_GroupBoxAgriNewsFilter.Visible = false;
            m_GroupBoxBSENewsFilter.Visible = false;
            m_GroupBoxMoneyLife.Visible = false;
            m_GroupBoxAll.Visible = false;
            m_GroupBoxAll.SendToBack();
            m_GroupBoxBSENewsFilter.SendToBack();
            m_GroupBoxNorviNor.SendToBack();
            m_GroupBoxDJNewsFilter.SendToBack();
            m_GroupBoxMoneyLife.SendToBack();
            m_GroupBoxAgriNewsFilter.BringToFront();
            break;
          case "AgriWatch":
            FiltersAgriWatchNews();
            m_GroupBoxDJNewsFilter.Visible = false;
            m_GroupBoxNorviNor.Visible = false;
            m_GroupBoxPTINewsFilter.Visible = false;
            m_GroupBoxBSENewsFilter.Visible = false;
            m_GroupBoxMoneyLife.Visible = false;
            m_GroupBoxAll.Visible = false;
            m_GroupBoxAll.SendToBack();
            m_GroupBoxNorviNor.SendToBack();
            m_GroupBoxDJNewsFilter.SendToBack();
            m_GroupBoxPTINewsFilter.SendToBack();
            m_GroupBoxBSENewsFilter.SendToBack();
            m_GroupBoxMoneyLife.SendToBack();
            m_GroupBoxAgriNewsFilter.Visible = true;
            m_GroupBoxAgriNewsFilter.Location = new Point(1, 1);
            m_GroupBoxAgriNewsFilter.BringToFront();
            break;
          case "BSE":
            FiltersBSENews();
            m_GroupBoxDJNewsFilter.Visible = false;
            m_GroupBoxNorviNor.Visible = false;
            m_GroupBoxPTINewsFilter.Visible = false;
            m_GroupBoxAgriNewsFilter.Visible = false;
            m_GroupBoxMoneyLife.Visible = false;
            m_GroupBoxAll.Visible = false;
            m_GroupBoxAll.SendToBack();
            m_GroupBoxNorviNor.SendToBack();
            m_GroupBoxDJNewsFilter.SendToBack();
            m_GroupBoxPTINewsFilter.SendToBack();
            m_GroupBoxAgriNewsFilter.SendToBack();
            m_GroupBoxMoneyLife.SendToBack();
            m_GroupBoxBSENewsFilter.Visible = true;
            m_GroupBoxBSENewsFilter.Location = new Point(1, 1);
            m_GroupBoxBSENewsFilter.BringToFront();
            break;
          case "Moneylife":
            FiltersTPContentsNews();
            m_GroupBoxDJNewsFilter.Visible = false;
            m_GroupBoxNorviNor.Visible = false;
            m_GroupBoxPTINewsFilter.Visible = false;
            m_GroupBoxAgriNewsFilter.Visible = false;
            m_GroupBoxBSENewsFilter.Visible = false;
            m_GroupBoxAll.Visible = false;
            m_GroupBoxAll.SendToBack();
            m_GroupBoxNorviNor.SendToBack();
            m_GroupBoxDJNewsFilter.SendToBack();
            m_GroupBoxPTINewsFilter.SendToBack();
            m_GroupBoxAgriNewsFilter.SendToBack();
            m_GroupBoxBSENewsFilter.SendToBack();
            m_GroupBoxMoneyLife.Visible = true;
            m_GroupBoxMoneyLife.Location = new Point(1, 1);
            m_GroupBoxMoneyLife.BringToFront();
            break;
          // CMOTS has no group box of its own here. It shows m_GroupBoxAll without moving it, and
          // unlike the other cases leaves m_GroupBoxNorviNor's z-order as it is.
          case "CMOTS":
            {
              FiltersCMOTSNews();
              m_GroupBoxPTINewsFilter.Visible = false;
              m_GroupBoxDJNewsFilter.Visible = false;
              m_GroupBoxMoneyLife.Visible = false;
              m_GroupBoxPTINewsFilter.SendToBack();
              m_GroupBoxDJNewsFilter.SendToBack();
              m_GroupBoxMoneyLife.SendToBack();
              m_GroupBoxAgriNewsFilter.Visible = false;
              m_GroupBoxAgriNewsFilter.SendToBack();
              m_GroupBoxBSENewsFilter.Visible = false;
              m_GroupBoxBSENewsFilter.SendToBack();
              m_GroupBoxAll.Visible = true;
              m_GroupBoxAll.BringToFront();
              m_GroupBoxNorviNor.Visible = false;
              
            }
            break;
          // Sources not listed, including names that differ only in case, leave the controls as
          // they were.
          default:
            break;
        }
      }
      // The result is 0 on every path, so callers cannot detect a failed fill from it.
      return 0;
    }
    #endregion SelectFilterOption

    #region m_TxtBoxFilterName_TextChanged
    /// <summary>
    /// OK is enabled only when the filter name is non-empty and m_nFilterViewFlag is not 1, so with
    /// that flag set, typing a name never enables OK.
    /// </summary>
    private void m_TxtBoxFilterName_TextChanged(object sender, EventArgs e)
    {
      if (0 == m_TxtBoxFilterName.Text.Length)
      {
        m_BtnOk.Enabled = false;
      }
      else
      {
        if (1 == m_nFilterViewFlag)
        {
          m_BtnOk.Enabled = false;
        }
        else
        {
          m_BtnOk.Enabled = true;
        }
      }
    }
    #endregion m_TxtBoxFilterName_TextChanged
    #region Validate Date LorvaDex
    /// <summary>
    /// Checks a From/To pair against a window of the last 180 days. It returns 0 when the pair is
    /// accepted. On rejection it shows a message, clears the offending box or boxes, moves focus
    /// there and returns -1.
    /// </summary>
    private short ValidateLorvaDexDate(DateTime f_dtFromDate, DateTime f_dtToDate,ref int f_nDays)
    {
      //Validations Related to the Date
      DateTime dtFixedDate;
      // The window start is fixed from today's date on each call, so the allowed range moves
      // forward by one day every day.
      dtFixedDate = (DateTime.Now.Date).AddDays(-180);          // 6 months
      // To is an exclusive end, one day past the last day, so the span is (To-1)-From. "Last 180
      // Days" from GetFromAndToDateTime gives D-179 to D+1, a span of 179. f_nDays is set before
      // any check, so the caller gets it even on rejection.
      TimeSpan ts = (((f_dtToDate.Date).AddDays(-1))) - ((f_dtFromDate.Date));
      f_nDays = ts.Days;
      // This branch applies when both dates lie inside the window and To-1 is not after today.
      // Only the span and the date order are then tested.
      if ((f_dtToDate >= dtFixedDate.Date) && (((f_dtToDate.AddDays(-1)) <= (DateTime.Today)))
        && (f_dtFromDate.Date >= dtFixedDate.Date)&& (f_dtFromDate.Date <= DateTime.Today))
      {
        if ((ts.Days) > 180)
        {
          CTopMostMessageBox.Show("Date Range Cannot Exceed 3 Months", this.Text);
          m_TxtBoxFromDate.Text = "";
          m_TxtBoxToDate.Text = "";
          m_TxtBoxFromDate.Focus();
          return -1;
        }
        else if ((ts.Days) < 0)
        {
          CTopMostMessageBox.Show("From date cannot be greater than To date", this.Text);
          m_TxtBoxFromDate.Text = "";
          m_TxtBoxToDate.Text = "";
          m_TxtBoxFromDate.Focus();
          return -1;
        }
      }
      else
      {
        // Outside the window, only the first failing check is reported, in this order: From in the
        // future, From before the window, To-1 after today, To before the window.
        if (f_dtFromDate.Date > DateTime.Today)
        {
          m_TxtBoxFromDate.Text = "";
          CTopMostMessageBox.Show("Selected Option is to View Historical News Only", this.Text);
          m_TxtBoxFromDate.Focus();
          return -1;
        }
        else if (f_dtFromDate < dtFixedDate.Date)
        {
          m_TxtBoxFromDate.Text = "";
          CTopMostMessageBox.Show("News Available From " + (dtFixedDate.Date).ToString("ddMMMyyyy"), this.Text);
          m_TxtBoxFromDate.Focus();
          return -1;
        }
        else if ((f_dtToDate.Date).AddDays(-1) > (DateTime.Today))
        {
          m_TxtBoxToDate.Text = "";
          CTopMostMessageBox.Show("News Available Till " + (DateTime.Now.Date).ToString("ddMMMyyyy"), this.Text);
          m_TxtBoxToDate.Focus();
          return -1;
        }
        else if (f_dtToDate < dtFixedDate.Date)
        {
          m_TxtBoxToDate.Text = "";
          CTopMostMessageBox.Show("News Available For Last 180 Days", this.Text);
          m_TxtBoxToDate.Focus();
          return -1;
        }
      }
      return 0;
    }
    #endregion Validate Date LorvaDex
    #region Validate Date
    /// <summary>
    /// Same rules as ValidateLorvaDexDate, but the window and the span limit are both 60 days.
    /// </summary>
    private short ValidateDate(DateTime f_dtFromDate, DateTime f_dtToDate, ref int f_nDays)
    {
      //Validations Related to the Date
      DateTime dtFixedDate;
      // With a 60-day window, "Last 60 Days" (D-59 to D+1) gives a span of 59 with From inside the
      // window, so it passes.
      dtFixedDate = (DateTime.Now.Date).AddDays(-60);
      // The span rule is the same as in ValidateLorvaDexDate. For From D-3 and To D+1, the span is
      // (D)-(D-3) = 3 days.
      TimeSpan ts = (((f_dtToDate.Date).AddDays(-1))) - ((f_dtFromDate.Date));
      f_nDays = ts.Days;
      if ((f_dtToDate >= dtFixedDate.Date) && (((f_dtToDate.AddDays(-1)) <= (DateTime.Today)))
        && (f_dtFromDate.Date >= dtFixedDate.Date) && (f_dtFromDate.Date <= DateTime.Today))
      {
        if ((ts.Days) > 60)
        {
          CTopMostMessageBox.Show("Date Range Cannot Exceed 2 Months", this.Text);
          m_TxtBoxFromDate.Text = "";
          m_TxtBoxToDate.Text = "";
          m_TxtBoxFromDate.Focus();
          return -1;
        }
        else if ((ts.Days) < 0)
        {
          CTopMostMessageBox.Show("From date cannot be greater than To date", this.Text);
          m_TxtBoxFromDate.Text = "";
          m_TxtBoxToDate.Text = "";
          m_TxtBoxFromDate.Focus();
          return -1;
        }
      }
      else
      {
        if (f_dtFromDate.Date > DateTime.Today)
        {
          m_TxtBoxFromDate.Text = "";
          CTopMostMessageBox.Show("Selected Option is to View Historical News Only", this.Text);
          m_TxtBoxFromDate.Focus();
          return -1;
        }
        else if (f_dtFromDate < dtFixedDate.Date)
        {
          m_TxtBoxFromDate.Text = "";
          CTopMostMessageBox.Show("News Available From " + (dtFixedDate.Date).ToString("ddMMMyyyy"), this.Text);
          m_TxtBoxFromDate.Focus();
          return -1;
        }
        else if ((f_dtToDate.Date).AddDays(-1) > (DateTime.Today))
        {
          m_TxtBoxToDate.Text = "";
          CTopMostMessageBox.Show("News Available Till " + (DateTime.Now.Date).ToString("ddMMMyyyy"), this.Text);
          m_TxtBoxToDate.Focus();
          return -1;
        }
        else if (f_dtToDate < dtFixedDate.Date)
        {
          m_TxtBoxToDate.Text = "";
          CTopMostMessageBox.Show("News Available For Last 60 Days", this.Text);
          m_TxtBoxToDate.Focus();
          return -1;
        }
      }
      return 0;
    }
    #endregion Validate Date
  }
}
