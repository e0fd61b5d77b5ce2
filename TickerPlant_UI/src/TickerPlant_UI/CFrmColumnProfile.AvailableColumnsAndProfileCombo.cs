/*
 * Fills the two pick lists of the column-profile form: the catalogue of columns a user can add to
 * a view, each shown by a caption and identified by a numeric code string, and the dropdown of
 * saved profiles read from the files in the profile folder. PopulateAvailableColumnListBox resets
 * the sort caption, loads the catalogue, and then calls FillColumnProfileComboBox, returning -1
 * after logging if that call reports failure. The dropdown is rebuilt from scratch on each call,
 * with a fixed "NEW" entry first and then one entry per profile file. It then preselects the
 * profile named by ProfileName when it is listed, or "NEW" otherwise. The code keeps
 * m_nProfileCount, m_strArrColumnProfiles and m_bFirstLoad up to date for the rest of the form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
	/// <summary>
	/// Summary description for Frm_Column_Profile.
	/// Implements the Window for Adding or Modifying the thw work space
	/// i.e. the columns to be viewed in cue
	/// </summary>

    public partial class CFrmColumnProfile : System.Windows.Forms.Form, IGeneralUIWindow
	{
		/// <summary>
		/// Function for Populating the ListBox with list of Available names which can be added to CUE
		/// </summary>
		/// <returns></returns>
		private short PopulateAvailableColumnListBox()
		{
			//Loading list of available columns to the available columns list box.
			//This list box is used for configuring the column profile.
            m_TxtBoxSortedOn.Text = "The sort column not set.";

            // Each call pairs the caption shown to the user with the code string that identifies
            // the column, so captions can change without changing which column is meant. The calls
            // run in display order, not code order. Nothing here empties the list first, so
            // calling this method twice would add every caption again unless AddItem prevents it.
            m_ListViewAvailableCols.AddItem("Exch.",			"100");
            m_ListViewAvailableCols.AddItem("Inst.",			"101");
            m_ListViewAvailableCols.AddItem("Descr.",			"102");
            m_ListViewAvailableCols.AddItem("Symbol",			"103");
            m_ListViewAvailableCols.AddItem("Time",				"104");
            m_ListViewAvailableCols.AddItem("Scrip Code",		"105");
            m_ListViewAvailableCols.AddItem("Group",			"106");
            m_ListViewAvailableCols.AddItem("Bid Qty",			"107");
            m_ListViewAvailableCols.AddItem("Bid",				"108");
            m_ListViewAvailableCols.AddItem("Ask",				"109");
			m_ListViewAvailableCols.AddItem("Ask Qty",			"110");
			m_ListViewAvailableCols.AddItem("LTP",				"111");
			// Codes are not assigned in caption order: "LTY" carries 135 but sits straight after
			// "LTP" (111), so a column's position in this list never tells you its code.
			m_ListViewAvailableCols.AddItem("LTY",			    "135");
			m_ListViewAvailableCols.AddItem("NetChg",			"112");
			m_ListViewAvailableCols.AddItem("%Chg",				"113");
            m_ListViewAvailableCols.AddItem("Volume",			"114");
            m_ListViewAvailableCols.AddItem("OI",				"115");
            m_ListViewAvailableCols.AddItem("Open",				"116");
            m_ListViewAvailableCols.AddItem("High",				"117");
            m_ListViewAvailableCols.AddItem("Low",				"118");
            m_ListViewAvailableCols.AddItem("Close",			"119");
            m_ListViewAvailableCols.AddItem("Expiry",			"120");
            m_ListViewAvailableCols.AddItem("Stk Price",		"121");
            m_ListViewAvailableCols.AddItem("Opt. Type",		"122");
            m_ListViewAvailableCols.AddItem("Last Traded Time", "125");
            m_ListViewAvailableCols.AddItem("PQU",				"126");
			m_ListViewAvailableCols.AddItem("Inst. Name",		"127");
			m_ListViewAvailableCols.AddItem("52WkHigh",			"136");
			m_ListViewAvailableCols.AddItem("52WkLow",			"137");
			m_ListViewAvailableCols.AddItem("Prev.OI",			"138");
			m_ListViewAvailableCols.AddItem("NetChgOI",			"139");
			m_ListViewAvailableCols.AddItem("%ChgOI",			"140");
			m_ListViewAvailableCols.AddItem("Date-Time",		"141");
			m_ListViewAvailableCols.AddItem("Coupon Rate",		"147"); 
			m_ListViewAvailableCols.AddItem("Maturity Date",	"148"); 
			m_ListViewAvailableCols.AddItem("Source",			"149");
			m_ListViewAvailableCols.AddItem("SSymbol",			"150");
			m_ListViewAvailableCols.AddItem("SSource",			"151");
			m_ListViewAvailableCols.AddItem("Yield Ask",		"152");
			m_ListViewAvailableCols.AddItem("Yield Bid",		"153");
			m_ListViewAvailableCols.AddItem("ATP",				"154");
			m_ListViewAvailableCols.AddItem("Value(Mln)",		"155");
			m_ListViewAvailableCols.AddItem("LTQ",				"156");
			m_ListViewAvailableCols.AddItem("Prev Open",		"157");
			m_ListViewAvailableCols.AddItem("Prev High",		"158");
			m_ListViewAvailableCols.AddItem("Prev Low",		    "159");
			m_ListViewAvailableCols.AddItem("Prev Vol",		    "160");
			m_ListViewAvailableCols.AddItem("Face Val(Rs.)",	"161");
			m_ListViewAvailableCols.AddItem("Issue Date",		"162");
			m_ListViewAvailableCols.AddItem("Last IP Date",	    "163");
			m_ListViewAvailableCols.AddItem("Next IP Date",		"164");
			m_ListViewAvailableCols.AddItem("ISIN",				"165");
			m_ListViewAvailableCols.AddItem("Ratings",		    "166");
			m_ListViewAvailableCols.AddItem("FREQ.",			"167");
			m_ListViewAvailableCols.AddItem("Weighted Close",	"168");
			m_ListViewAvailableCols.AddItem("Typical Price",	"169");
			m_ListViewAvailableCols.AddItem("Median Price",	    "170");
			m_ListViewAvailableCols.AddItem("EPS TTM",			"171");
			m_ListViewAvailableCols.AddItem("NetSales TTM(Crs)","172");
			m_ListViewAvailableCols.AddItem("No of Shares",	    "173");
			m_ListViewAvailableCols.AddItem("Book Val",			"174");
			m_ListViewAvailableCols.AddItem("52WkHigh Date",	"175");
			m_ListViewAvailableCols.AddItem("52WkLow Date",	    "176");
			m_ListViewAvailableCols.AddItem("P/E Ratio",		"177");
			m_ListViewAvailableCols.AddItem("P/S Ratio",		"178");
			m_ListViewAvailableCols.AddItem("P/B Ratio",		"179");
			m_ListViewAvailableCols.AddItem("M.Cap(Mln)",		"180");
            m_ListViewAvailableCols.AddItem("Tenor",            "182");
            // "Mid Price" (184) is added before "Mid Yield" (183), another place where list order
            // and numeric order differ; keep the code when moving a line.
            m_ListViewAvailableCols.AddItem("Mid Price",        "184");
			m_ListViewAvailableCols.AddItem("Mid Yield",	    "183");
			m_ListViewAvailableCols.AddItem("News Indicator",	"181");
			m_ListViewAvailableCols.AddItem("Settlement Date",	"185");
			m_ListViewAvailableCols.AddItem("Settlement Price","186");
            // "Prev Settlement Price" uses 200 while its neighbours use 186 and 187, which again
            // shows that code values are not contiguous and should be looked up, not computed from
            // a neighbour.
            m_ListViewAvailableCols.AddItem("Prev Settlement Price","200");
			m_ListViewAvailableCols.AddItem("Product Month",	"187");
            m_ListViewAvailableCols.AddItem("Market Lot",       "188");
            m_ListViewAvailableCols.AddItem("WAP",              "189");
            m_ListViewAvailableCols.AddItem("WAY",              "190");
            m_ListViewAvailableCols.AddItem("Spd Over GS",      "191");
            m_ListViewAvailableCols.AddItem("GS Base Yield",    "192");
            m_ListViewAvailableCols.AddItem("Country",                             "193");
			m_ListViewAvailableCols.AddItem("Forecast",                    "194");
			m_ListViewAvailableCols.AddItem("Event Time",                  "195");
			m_ListViewAvailableCols.AddItem("Effective Date",              "196");
			m_ListViewAvailableCols.AddItem("Company",                     "197");
			m_ListViewAvailableCols.AddItem("HeadLine",                    "199");
			m_ListViewAvailableCols.AddItem("Prev ATP",		     "201");
			m_ListViewAvailableCols.AddItem("Prev Value(Mln)",	     "202");
			m_ListViewAvailableCols.AddItem("PrevToPrevOI",	         "203");
			m_ListViewAvailableCols.AddItem("PrevNetChgOI",	         "204");
			m_ListViewAvailableCols.AddItem("Prev%ChgOI",	         "205");
			m_ListViewAvailableCols.AddItem("PrevNetChg",          	 "206");
			m_ListViewAvailableCols.AddItem("Prev%Chg",            	 "207");
			m_ListViewAvailableCols.AddItem("Sector",                "208");
			m_ListViewAvailableCols.AddItem("Last30MinsVolume",	     "209");
			m_ListViewAvailableCols.AddItem("Last30MinsATP",		 "210");
			m_ListViewAvailableCols.AddItem("Last30MinsOI",		     "211");
			m_ListViewAvailableCols.AddItem("Last1HrVolume",	     "212");
			m_ListViewAvailableCols.AddItem("Last1HrATP",		     "213");
			m_ListViewAvailableCols.AddItem("Last1HrOI",		     "214");
			m_ListViewAvailableCols.AddItem("TBQ",     		         "217");
			m_ListViewAvailableCols.AddItem("TAQ",                   "218");
			m_ListViewAvailableCols.AddItem("BuyVolume",             "223");
			m_ListViewAvailableCols.AddItem("SellVolume",            "224");
			m_ListViewAvailableCols.AddItem("Life Time High",       "219");
			m_ListViewAvailableCols.AddItem("Life Time Low",         "220");
			m_ListViewAvailableCols.AddItem("Life Time High Date",   "221");
			m_ListViewAvailableCols.AddItem("Life Time Low Date",    "222");
			m_ListViewAvailableCols.AddItem("PrevToPrevClose",       "225");
            m_ListViewAvailableCols.AddItem("Hist LTP",              "226");
            m_ListViewAvailableCols.AddItem("Hist OI",               "227");
            m_ListViewAvailableCols.AddItem("Div RecordDate",        "229");
            m_ListViewAvailableCols.AddItem("Div DeclaredDate",      "230");
            m_ListViewAvailableCols.AddItem("Div Ex.Date",           "228");
            m_ListViewAvailableCols.AddItem("Annual DPS",            "231");
            m_ListViewAvailableCols.AddItem("Last DPS",              "232");
            m_ListViewAvailableCols.AddItem("Next CorpType",         "233");
            m_ListViewAvailableCols.AddItem("Next CorpDate",         "234");
            m_ListViewAvailableCols.AddItem("N.Profit In Crs(Jan-Mar)", "235");
            m_ListViewAvailableCols.AddItem("N.Profit In Crs(Apr-Jun)", "236");
            m_ListViewAvailableCols.AddItem("N.Profit In Crs(Jul-Sep)", "237");
            m_ListViewAvailableCols.AddItem("N.Profit In Crs(Oct-Dec)", "238");
            m_ListViewAvailableCols.AddItem("GPM %(Jan-Mar)",        "239");
            m_ListViewAvailableCols.AddItem("GPM %(Apr-Jun)",        "240");
            m_ListViewAvailableCols.AddItem("GPM %(Jul-Sep)",        "241");
            m_ListViewAvailableCols.AddItem("GPM %(Oct-Dec)",        "242");
            m_ListViewAvailableCols.AddItem("NPM %(Jan-Mar)",        "243");
            m_ListViewAvailableCols.AddItem("NPM %(Apr-Jun)",        "244");
            m_ListViewAvailableCols.AddItem("NPM %(Jul-Sep)",        "245");
            m_ListViewAvailableCols.AddItem("NPM %(Oct-Dec)",        "246");
            m_ListViewAvailableCols.AddItem("N.Sales In Crs(Jan-Mar)", "247");
            m_ListViewAvailableCols.AddItem("N.Sales In Crs(Apr-Jun)", "248");
            m_ListViewAvailableCols.AddItem("N.Sales In Crs(Jul-Sep)", "249");
            m_ListViewAvailableCols.AddItem("N.Sales In Crs(Oct-Dec)", "250");
            m_ListViewAvailableCols.AddItem("EPS(Jan-Mar)",          "251");
            m_ListViewAvailableCols.AddItem("EPS(Apr-Jun)",          "252");
            m_ListViewAvailableCols.AddItem("EPS(Jul-Sep)",          "253");
            m_ListViewAvailableCols.AddItem("EPS(Oct-Dec)",          "254");
            m_ListViewAvailableCols.AddItem("SHP %(Promoter)",       "255");
            m_ListViewAvailableCols.AddItem("SHP %(Institutions)",   "256");
            m_ListViewAvailableCols.AddItem("SHP %(MF)",             "257");
            m_ListViewAvailableCols.AddItem("SHP %(Insurance)",      "258");
            m_ListViewAvailableCols.AddItem("SHP %(GOI)",            "259");
            m_ListViewAvailableCols.AddItem("SHP %(FII)",            "260");
            m_ListViewAvailableCols.AddItem("SHP %(Individual)",     "261");
            m_ListViewAvailableCols.AddItem("SHP %(Corporates)",     "262");
            m_ListViewAvailableCols.AddItem("SHP %(NRI/OCB)",        "263");
            m_ListViewAvailableCols.AddItem("SHP %(FDI)",            "264");
            m_ListViewAvailableCols.AddItem("SHP %(Custodians)",     "265");
            m_ListViewAvailableCols.AddItem("SHP %(Other)",          "266");
            m_ListViewAvailableCols.AddItem("Div Pay Date",          "267");
			m_ListViewAvailableCols.AddItem("WkOpen",                "268");
			m_ListViewAvailableCols.AddItem("WkHigh",                "269");
			m_ListViewAvailableCols.AddItem("WkLow",                 "270");
			m_ListViewAvailableCols.AddItem("Prev.WkClose",          "271");
			m_ListViewAvailableCols.AddItem("Mth.Open",              "272");
			m_ListViewAvailableCols.AddItem("Prev.Mth.Close",        "275");
			m_ListViewAvailableCols.AddItem("Mth.High",              "273");
			m_ListViewAvailableCols.AddItem("Mth.Low",               "274");
            m_ListViewAvailableCols.AddItem("P/C Ratio",             "276");
            m_ListViewAvailableCols.AddItem("P/C Ratio(Cum.)",       "277");
            m_ListViewAvailableCols.AddItem("Dated Column1",         "278");
            m_ListViewAvailableCols.AddItem("Dated Column2",         "279");
            m_ListViewAvailableCols.AddItem("Dated Column3",         "280");
            m_ListViewAvailableCols.AddItem("Dated Column4",         "281");
            m_ListViewAvailableCols.AddItem("Dated Column5",         "282");
            m_ListViewAvailableCols.AddItem("20DMA",                 "283");
            m_ListViewAvailableCols.AddItem("50DMA",                 "284");
            m_ListViewAvailableCols.AddItem("100DMA",                "285");
            m_ListViewAvailableCols.AddItem("200DMA",                "286");
            m_ListViewAvailableCols.AddItem("Var%",                  "287");
			// The generic "Col1" to "Col10" entries use two separate code ranges: 130 to 134 for
			// the first five and 296 to 300 for the last five. Code that maps a ColN caption to
			// its code has to handle both ranges.
			m_ListViewAvailableCols.AddItem("Col1",	                 "130");
			m_ListViewAvailableCols.AddItem("Col2",	                 "131");
			m_ListViewAvailableCols.AddItem("Col3",	                 "132");
			m_ListViewAvailableCols.AddItem("Col4",                  "133");
			m_ListViewAvailableCols.AddItem("Col5",                  "134");	
			m_ListViewAvailableCols.AddItem("Col6",                  "296");
			m_ListViewAvailableCols.AddItem("Col7",                  "297");
			m_ListViewAvailableCols.AddItem("Col8",                  "298");
            m_ListViewAvailableCols.AddItem("Col9",                  "299");
            m_ListViewAvailableCols.AddItem("Col10",                 "300");
			// The five separator entries use codes 142 to 146 and are offered in the same list as
			// data columns, so users pick them like any other column.
			m_ListViewAvailableCols.AddItem("SeparatorCol1",         "142");
			m_ListViewAvailableCols.AddItem("SeparatorCol2",         "143");
			m_ListViewAvailableCols.AddItem("SeparatorCol3",         "144");
			m_ListViewAvailableCols.AddItem("SeparatorCol4",         "145");
			m_ListViewAvailableCols.AddItem("SeparatorCol5",         "146");
            m_ListViewAvailableCols.AddItem("HighestCE OI",          "288");
            m_ListViewAvailableCols.AddItem("HighestCE Stk Price",   "289");
            m_ListViewAvailableCols.AddItem("Second HighestCE OI",   "290");
            m_ListViewAvailableCols.AddItem("Second HighestCE Stk Price", "291");
            m_ListViewAvailableCols.AddItem("HighestPE OI",          "292");
            m_ListViewAvailableCols.AddItem("HighestPE Stk Price",   "293");
            m_ListViewAvailableCols.AddItem("Second HighestPE OI",   "294");
            m_ListViewAvailableCols.AddItem("Second HighestPE Stk Price", "295");
            m_ListViewAvailableCols.AddItem("RSI 14",                "301");
            m_ListViewAvailableCols.AddItem("Prev.WkHigh",           "302");
            m_ListViewAvailableCols.AddItem("Prev.WkLow",            "303");
            m_ListViewAvailableCols.AddItem("Prev.MthHigh",          "304");
            m_ListViewAvailableCols.AddItem("Prev.MthLow",           "305");
            m_ListViewAvailableCols.AddItem("5 Days Volume Average", "306");

			// The profile dropdown is filled only after the column catalogue, so by the time
			// profile names appear the caption and code pairs are already available.
			if(-1 == FillColumnProfileComboBox())
			{
				// The log call records the calling method, a message and a level of 3 against
				// TERMINAL_COLUMN_PROFILE_FILENAME before the failure is passed on as -1.
				CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "PopulateAvailableColumnListBox()", "FillColumnProfileComboBox() Failed.", 3);
				return -1;
			}

			// 0 means both the catalogue and the profile dropdown were filled. Exceptions from the
			// directory calls in FillColumnProfileComboBox are not caught here and reach the
			// caller.
			return 0;
		}

		private short FillColumnProfileComboBox()
		{
			// The count is reset on every call so that it reflects only the files found in this
			// pass and never includes the fixed "NEW" entry.
			m_nProfileCount = 0;
			string [] strArrProfilePath = null;
			string strFileName = "";

			// Clearing before inserting keeps "NEW" at index 0 no matter how often the dropdown is
			// rebuilt. The fallback branch at the end depends on index 0 being "NEW".
			m_ComboProfileName.Items.Clear();
			m_ComboProfileName.Items.Insert(0, "NEW");

			// Creating a missing folder means the file search below works on a fresh install and
			// simply finds nothing, which leaves only "NEW" in the dropdown.
			if (false == Directory.Exists(m_strColumnProfileFolderPath))
				Directory.CreateDirectory(m_strColumnProfileFolderPath);

			// The folder path is split into its parent directory, used as the search root, and its
			// own last segment followed by \* as the pattern. For example, C:\App\Profiles
			// searches C:\App with the pattern Profiles\*.
			foreach (string ProfilePath in Directory.GetFiles(Path.GetDirectoryName(m_strColumnProfileFolderPath), Path.GetFileName(m_strColumnProfileFolderPath) + "\\*"))
			{
				string [] strArrDatabasePath2 = null;
				string strDatabaseFileName = "";

				strArrProfilePath = null;
				strFileName = "";
				// The full path is split on backslashes and the last piece is kept as the bare
				// file name. For example, C:\App\Profiles\Intraday.xml gives Intraday.xml.
				strArrProfilePath = ProfilePath.Split('\\');
				strFileName = strArrProfilePath[strArrProfilePath.Length - 1];
				// Only the part before the first dot is kept. Intraday.xml gives Intraday, and
				// Intraday.v2.xml also gives Intraday, so two files that differ only after their
				// first dot each add an entry with the same name.
				strArrDatabasePath2 = strFileName.Split('.');
				strDatabaseFileName = strArrDatabasePath2[0];

				// The same name goes into both the dropdown and m_strArrColumnProfiles, so the two
				// stay in step for the entries added in this pass.
				m_ComboProfileName.Items.Add(strDatabaseFileName);
				m_strArrColumnProfiles.Add(strDatabaseFileName);

				// After the loop, m_nProfileCount equals the number of files found. With three
				// profile files it ends at 3 while the dropdown holds 4 items, because "NEW" is
				// counted in the dropdown but not here.
				m_nProfileCount++;
			}

			// Contains compares the whole string exactly, including case, so "intraday" does not
			// match a file-derived "Intraday". Because "NEW" is always present, a ProfileName of
			// "NEW" also matches here.
			if (true == m_ComboProfileName.Items.Contains(ProfileName))
			{
				// The empty-name check only matters if some file name starts with a dot. That
				// gives an empty entry, so an empty ProfileName would match it, and in that case
				// neither branch sets a selection.
				if(ProfileName != "")
				{
					// Clearing m_bFirstLoad marks that an existing profile was found and selected.
					// It is set only on this path and is left as it was when "NEW" is chosen
					// below.
					m_bFirstLoad = false;
					m_ComboProfileName.Text = ProfileName;
				}
			}
			else
			{
				// When the requested profile has no file, for example after it was deleted, the
				// dropdown falls back to the "NEW" entry at index 0 instead of keeping a stale
				// name.
				m_ComboProfileName.SelectedIndex = 0;
			}

			// This method always returns 0 on its normal path. Any failure from the directory
			// calls appears as an exception, not as -1.
			return 0;
		}
	}
}
