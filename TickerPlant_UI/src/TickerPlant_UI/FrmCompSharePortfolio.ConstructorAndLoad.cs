/*
 * Sets up the portfolio window that searches equity scrips and builds a profile from them. The
 * constructor stores the logon response, the profile name and the profile type, builds the segment
 * privilege helper and, for a named profile, loads its data. Portfolio_Load then prepares the
 * lists and fills the exchange, profile and market-cap combos, creating the user's portfolio
 * folder on the way. A search request is filled by FillPortfolioInfo from the exchange, symbol,
 * series, index and sector fields. The reply comes back through FillData, whose ViewType picks the
 * list and whose segment and instrument type pick the display method.
 */
namespace TickerPlant_UI
{
	using System;
	using System.IO;
	using System.Text;
	using System.Data;
	using System.Drawing;
	using System.Resources;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data.OleDb;
	using System.Windows.Forms;
	using System.IO.IsolatedStorage;
	using FennoRel;
	using TickerPlant_NSE;
    using TickerPlant_BSE;
    using TickerPlant_MCX_SE;
	using TickerPlant_Common;
	using TickerPlant_Global;

	public partial class FrmCompSharePortfolio : System.Windows.Forms.Form , IGeneralUIWindow
	{
		#region Global Variables Declaration

		public System.Data.DataSet m_objDataSet = new DataSet();
		private string m_strPortFolioFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH;
		private string m_strPortFolioFolderPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH;
		private string m_strDefaultPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH;
		
		public string		m_strPreferredExchange	= "";

		TickerPlant_Common.CTickerPlantPortFolioInfo m_objTickerPlantPortFolioInfo 
							= new CTickerPlantPortFolioInfo ();

		System.Collections.ArrayList m_nArrSymbol = new System.Collections.ArrayList();

        #endregion
		#region Delegates Declaration

		// another form of m_objProcessMenuItemWindow of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objProcessMenuItemWindow	(bool IsChild);
		public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow
		{
			// Each event's add and remove only forward to a private m_del* field. The form calls
			// its handlers through those fields after a null check, so an event with no handler
			// bound is skipped rather than failing.
			add { m_delProcessMenuItemWindow += value; }
			remove { m_delProcessMenuItemWindow -= value; }
		}

		// another form of m_objProfileSearch of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate int m_objProfileSearch(CProfileSearchInfo f_objProfileSearchInfo);
		public event m_objProfileSearch m_eventProfileSearch
		{
			add { m_delProfileSearch += value; }
			remove { m_delProfileSearch -= value; }
		}

		// another form of m_objGetProfileData of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate string m_objGetProfileData(string m_strProfileName);
		public event m_objGetProfileData m_objEventGetProfileData
		{
			add { m_delGetProfileData += value; }
			remove { m_delGetProfileData -= value; }
		}

		// another form of m_objGetTimeStamp of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate string m_objGetTimeStamp();
		public event m_objGetTimeStamp m_eventGetTimeStamp
		{
			add { m_delGetTimeStamp += value; }
			remove { m_delGetTimeStamp -= value; }
		}

		// another form of m_objGetGarnoTecNames of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetGarnoTecNames();
		public event m_objGetGarnoTecNames m_eventGetGarnoTecNames
		{
			add { m_delGetGarnoTecNames += value; }
			remove { m_delGetGarnoTecNames -= value; }
		}
   
		// another form of m_objGetNSEIndexNames of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetNSEIndexNames();
		public event m_objGetNSEIndexNames m_eventGetNSEIndexNames
		{
			add { m_delGetNSEIndexNames += value; }
			remove { m_delGetNSEIndexNames -= value; }
		}
   
		// another form of m_objGetMCXSEIndexNames of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetMCXSEIndexNames();
		public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames
		{
			add { m_delGetMCXSEIndexNames += value; }
			remove { m_delGetMCXSEIndexNames -= value; }
		}
   
		// another form of m_objGetSectorName of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetSectorName();
		public event m_objGetSectorName m_eventGetSectorName
		{
			add { m_delGetSectorName += value; }
			remove { m_delGetSectorName -= value; }
		}

		// another form of m_objGetBSEGroupSeries of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetBSEGroupSeries();
		public event m_objGetBSEGroupSeries m_eventGetBSEGroupSeries
		{
			add { m_delGetBSEGroupSeries += value; }
			remove { m_delGetBSEGroupSeries -= value; }
		}
   
		// another form of m_objGetGarnoTecMasterRecord of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetGarnoTecMasterRecord(string f_strIndex,ref CTerminalGarnoTecMasterInfo f_objGarnoTecMasterRecord);
		public event m_objGetGarnoTecMasterRecord m_eventGetGarnoTecMasterRecord
		{
			// For a BSE index filter, FillPortfolioInfo hands a fresh master record to this
			// handler and reads the FT code from what comes back. The NSE and MCX-SX lookups below
			// play the same part for their own exchanges.
			add { m_delGetGarnoTecMasterRecord += value; }
			remove { m_delGetGarnoTecMasterRecord -= value; }
		}
   
		// another form of m_objGetNSEEQIndexMasterRecord of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetNSEEQIndexMasterRecord(string f_strIndex,ref TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo f_objBSEEQIndexMasterRecord);
		public event m_objGetNSEEQIndexMasterRecord m_eventGetNSEEQIndexMasterRecord
		{
			add { m_delGetNSEEQIndexMasterRecord += value; }
			remove { m_delGetNSEEQIndexMasterRecord -= value; }
		}
   
		// another form of m_objGetMCXSEEQIndexMasterRecord of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetMCXSEEQIndexMasterRecord(string f_strIndex,ref TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo f_objMCXSEEQIndexMasterRecord);
		public event m_objGetMCXSEEQIndexMasterRecord m_eventGetMCXSEEQIndexMasterRecord
		{
			add { m_delGetMCXSEEQIndexMasterRecord += value; }
			remove { m_delGetMCXSEEQIndexMasterRecord -= value; }
		}
   
		// another form of m_objGetNSEEQGroupSeries of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetNSEEQGroupSeries();
		public event m_objGetNSEEQGroupSeries m_eventGetNSEEQGroupSeries
		{
			add { m_delGetNSEEQGroupSeries += value; }
			remove { m_delGetNSEEQGroupSeries -= value; }
		}
   
		// another form of m_objGetMCXSEEQGroupSeries of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetMCXSEEQGroupSeries();
		public event m_objGetMCXSEEQGroupSeries m_eventGetMCXSEEQGroupSeries
		{
			add { m_delGetMCXSEEQGroupSeries += value; }
			remove { m_delGetMCXSEEQGroupSeries -= value; }
		}
   
		// another form of m_objGetSectorCode of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetSectorCode(string f_strSectorName,ref int f_nSecCode);
		public event m_objGetSectorCode m_eventGetSectorCode
		{
			// The handler writes the sector code into its ref argument. FillPortfolioInfo starts
			// that argument at -1, so a sector name the handler leaves unresolved is sent as -1.
			add { m_delGetSectorCode += value; }
			remove { m_delGetSectorCode -= value; }
		}

		// another form of UIPictureChange of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void	UIPictureChange (System.Windows.Forms.Form f_objSender);
		public event UIPictureChange OnUIPictureChangeEvent
		{
			add { m_delUIPictureChange += value; }
			remove { m_delUIPictureChange -= value; }
		}

		// another form of MDIChildrenZOrderChange of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void	MDIChildrenZOrderChange (FennoRel.CTickerPlantForm f_objMDIChild);
		public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent
		{
			add { m_delMDIChildrenZOrderChange += value; }
			remove { m_delMDIChildrenZOrderChange -= value; }
		}

		// another form of m_objProcessAlertProfile of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objProcessAlertProfile(CProfileSearchInfo f_objProfileSearchInfo);
		public event m_objProcessAlertProfile m_eventProcessAlertProfile
		{
			add { m_delProcessAlertProfile += value; }
			remove { m_delProcessAlertProfile -= value; }
		}

		// another form of m_objProcessRecordData of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objProcessRecordData (CRecordData f_objAlertData);
		public event m_objProcessRecordData m_eventProcessRecordData
		{
			add { m_delProcessRecordData += value; }
			remove { m_delProcessRecordData -= value; }
		}

		// another form of m_objWriteAlertData of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void	m_objWriteAlertData	(CAlertProfile f_AlertProfile);
		public event m_objWriteAlertData m_eventWriteAlertData
		{
			add { m_delWriteAlertData += value; }
			remove { m_delWriteAlertData -= value; }
		}

		// another form of m_objUpdateCustomIndex of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate bool	m_objUpdateCustomIndex	(ref ArrayList f_arrCustomIndexInfo,CListViewControl f_objListViewPortfolio);
		public event m_objUpdateCustomIndex m_eventUpdateCustomIndex
		{
			add { m_delUpdateCustomIndex += value; }
			remove { m_delUpdateCustomIndex -= value; }
		}

		// another form of m_objCustomIndexApplied of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate short m_objCustomIndexApplied	(string f_strYear,TickerPlant_NSE.tagIndexMasterRecord f_objIndexMasterRecord,TickerPlant_NSE.CPortFolioInfo f_objNSEPortFolioInfo);
		public event m_objCustomIndexApplied m_eventCustomIndexApplied
		{
			add { m_delCustomIndexApplied += value; }
			remove { m_delCustomIndexApplied -= value; }
		}

		// another form of m_objFillCustomIndex of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void	m_objFillCustomIndex (
		// string			f_strCustomIndexName,
		// string			f_strBaseDate ,
		// string			f_strExchange ,
		// string			f_strSeries  ,
		// string			f_strIndustryTypeName ,
		// string			f_strMCapOn ,
		// ListViewControl		f_objPortfolioListView,
		// ArrayList		f_objArr,
		// TickerPlant_NSE.CPortFolioInfo f_objCNSEPortFolioInfo);
		public event m_objFillCustomIndex m_eventFillCustomIndex
		{
			add { m_delFillCustomIndex += value; }
			remove { m_delFillCustomIndex -= value; }
		}

		// another form of m_objCheckIntegrity of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate int m_objCheckIntegrity ();
		public event m_objCheckIntegrity m_eventCheckIntegrity
		{
			add { m_delCheckIntegrity += value; }
			remove { m_delCheckIntegrity -= value; }
		}

        // another form of m_objGetCustomIndexWebService of TickerPlant_UI/FrmCompSharePortfolio.DelegatesAndDisplayRecords.cs, the one 046 binds its handlers to: public delegate void m_objGetCustomIndexWebService(int f_nCustomIndexID, ref List<TickerPlant_ASP_CustomIndex.tagCIMasterResponse> f_stCIMasterResponse, out string f_strErrorDescription);
        public event m_objGetCustomIndexWebService m_eventGetCustomIndexWebService
        {
            add { m_delGetCustomIndexWebService += value; }
            remove { m_delGetCustomIndexWebService -= value; }
        }

		#endregion

		#region Constructor

		public FrmCompSharePortfolio(
							TickerPlant_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse,
							string f_strProfileName,
							short f_nCheck,
							string f_strProfileType)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The check value, profile type and logon response are stored before the null check
			// below, so they are set even when the constructor returns early.
			m_nCheck			= f_nCheck;
			m_strProfileType	= f_strProfileType;
			m_stInfoFeedLogOnResponse = f_stInfoFeedUserLogOnResponse;
			// Built from the segment privileges in the logon response before any check, so it
			// exists even when the constructor returns early.
			m_objLorvaDexSegmentAllowed = new CLorvaDexSegmentAllowed(m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed,m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);

			if(f_stInfoFeedUserLogOnResponse.UserId == null || 
				f_strProfileName == null)
			{
				// With no user id or no profile name, the rest is skipped. m_strUserId and the
				// profile name stay unset, no profile is loaded, and the custom index panel keeps
				// its designer visibility. The window also keeps its default icon and base-date
				// limit.
				return;
			}
			// Trailing null characters are stripped because the id becomes part of the portfolio
			// folder path.
			m_strUserId			= TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);
			m_strProfileName	= f_strProfileName;

			if(m_strProfileType == "Custom Index")
			{
				this.Text = "Custom Index Portfolio";
				m_strPortFolioFolderPath	= m_strPortFolioFolderPath+"\\"+m_strUserId+"\\"+"Custom Index";
			}
			// An empty or all-blank name means a new profile, so nothing is loaded.
			if(f_strProfileName.Trim().CompareTo("") != 0)
			{
				LoadProfileData(f_strProfileName);
			}
			// Hidden only between construction and Load, because Portfolio_Load shows the panel
			// again.
			m_PanelCustomIndex.Visible = false;
			m_strDefaultColumnProfile = "";

			// Caps the base-date picker at the time of construction. Portfolio_Load sets the cap
			// again, so it follows the moment the window actually opens.
			m_dtBaseDate.MaxDate = DateTime.Now;
			this.Icon		=  CCommonFunctions.GetIcon();
		}
        #endregion
	
		private void Portfolio_Load(object sender, System.EventArgs e)
		{
			// Read again here because the constructor sets the user id only when neither the logon
			// user id nor the profile name is null.
			m_strUserId			= TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);

            // Passes true to the host's menu handler when one is bound.
            if (m_delProcessMenuItemWindow != null)
            {
                m_delProcessMenuItemWindow(true);
            }

			this.StartPosition		= System.Windows.Forms.FormStartPosition.CenterScreen;
			m_ListViewPortfolio.Dock			= System.Windows.Forms.DockStyle.None;
			m_ListViewPortfolio.Name			= "PortfolioSearch";
			m_ListViewPortfolio.MultiSelect		= true;
			m_ListViewCreatePortfolio.MultiSelect	= true;
			
			m_PanelCustomIndex.Visible				= true;
            // Add, remove and save start disabled, since both lists are empty when the window
            // loads.
            m_BtnAdd.Enabled = false;
            m_BtnAddAll.Enabled = false;
            m_BtnRemove.Enabled = false;
            m_BtnRemoveAll.Enabled = false;
			m_BtnSave.Enabled						= false;
			m_picBoxLoading.Visible					= false;
			// Puts NEW into the profile combo's text. FillProfileCombo and the selection step
			// below then choose the actual entry.
			m_ComboProfile.SelectedText				= "NEW";

			// These are the exchange names the custom index panel works with. Each Load appends
			// all three to this list.
			m_arrCustomIndex.Add("NSE");
			m_arrCustomIndex.Add("BSE");
			m_arrCustomIndex.Add("MCXSX");

			//
			// Initialize ListView Control Columns
			//

			if(-1 == InitializeListViewControlColumns(m_ListViewPortfolio))
			{
				// Each set-up step logs to the UI log (flag 3) and ends Load on failure, leaving
				// every later combo unfilled.
				CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"Portfolio_Load()","InitializeListViewControlColumns() Failed.",3);
				return;
			}
			//
			// Check whether user is logged in or not
			//
			if(-1 == CheckUserLogin())
			{
				// CheckUserLogin fails only when m_strUserId is empty. Otherwise it makes sure the
				// portfolio folder exists.
				CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"Portfolio_Load()","CheckUserLogin() Failed.",3);
				return;
			}
            
			//
			//Fill the combo box with Exchanges.
			//
			if(-1 == FillExchangeComboBox())
			{
				CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"Portfolio_Load()","FillExchangeComboBox() Failed.",3);
				return;
			}

            if ((m_ComboExchange.Items.Count > 0) && (m_ComboExchange.Text != ""))
            {
                string strPreferredExchange = m_ComboExchange.Text;
            }

			if(-1 == FillProfileCombo())
			{
				CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"Portfolio_Load()","FillProfileCombo() Failed.",3);
				return;
			}
			// An empty PortfolioName selects the first profile entry; any other name selects the
			// entry with that name.
			if(PortfolioName == "")
				m_ComboProfile.SelectedIndex		= 0;
			else
				m_ComboProfile.SelectedItem		= PortfolioName;
			
			FillMCapOn();
			m_dtBaseDate.MaxDate = DateTime.Now;
			// MaxDate is set first so the default value lies within the picker's range. The
			// default is twenty-four hours before now, in dd MMM yyyy form.
			m_dtBaseDate.Text = DateTime.Now.Subtract(new TimeSpan(24,0,0)).ToString("dd MMM yyyy");
			
		}

		# region FillMCapOn
		/// <summary>
		/// Binds the market-cap basis combo to a two-row table: Issued Capital with Id 1 and
		/// FreeFloat Capital with Id 2. The columns are added without a type, so they hold strings.
		/// SelectedValue therefore gives the Id as the text "1" or "2", not as a short.
		/// </summary>
		private void FillMCapOn()
		{
			System.Data.DataTable dt = new DataTable();
			dt.Columns.Add("Id");
			dt.Columns.Add("Name");

			DataRow row = dt.NewRow();
			row["Id"] = ((short)1);
			row["Name"] = "Issued Capital";
			dt.Rows.Add(row);

			DataRow rowfref = dt.NewRow();
			rowfref["Id"] = ((short)2);
			rowfref["Name"] = "FreeFloat Capital";
			dt.Rows.Add(rowfref);

			m_ComboBoxMCapOn.DataSource = dt;
			m_ComboBoxMCapOn.DisplayMember = "Name";
			m_ComboBoxMCapOn.ValueMember = "Id";
		}
		#endregion

		#region CheckUserLogin

		/// <summary>
		/// Returns 0 when a user id is set, after creating the portfolio folder if it does not
		/// exist. Returns -1, with a UI-log entry, when the id is empty.
		/// </summary>
		short CheckUserLogin()
		{
			if(m_strUserId		!= "")
			{
				if(Directory.Exists(m_strPortFolioFolderPath) == false)
				{
					Directory.CreateDirectory(m_strPortFolioFolderPath);
				}
				return 0;
			}
			else
			{
				CErrorLog.WriteLog	(	TERMINAL_PORTFOLIO_FILENAME,
					"CheckUserLogin()",
					"User Login not exist.",
					3);
				return -1;
			}
		}
		#endregion

		#region FillPortfolioInfo

        /// <summary>
        /// Fills an equity search request from the form and always returns 0. The instrument type
        /// is fixed at EQUITY, so only the equity branch of each exchange runs. BSE sends segment 3
        /// with type 1, NSE sends 4 with 1, and MCX-SX sends 34 with 3. These are the same pairs
        /// FillData dispatches on. Any other exchange text leaves the header's segment and type as
        /// the request already held them.
        /// </summary>
        short FillPortfolioInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            string strExchange = m_ComboExchange.Text;
            string strInstrumentType = "Equity".ToUpper();
            bool bStartWith = m_ChkStartsWith.Checked;

			// Every request starts with the typed symbol and series, zero codes, zero expiry and
			// zero strike. m_nSearchOrRetrieve is -1, as the search form's own request sets it.
			f_objTickerPlantPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_TxtBoxSymbol.Text);
			f_objTickerPlantPortFolioInfo.m_nExpiryDate = 0;
			f_objTickerPlantPortFolioInfo.m_nFTCode = 0;
			f_objTickerPlantPortFolioInfo.m_nIdentifieroftheUnderlying = 0;
			f_objTickerPlantPortFolioInfo.m_nScripCode = 0;
			f_objTickerPlantPortFolioInfo.m_nSearchOrRetrieve = -1;
			f_objTickerPlantPortFolioInfo.m_btSeries = System.Text.Encoding.ASCII.GetBytes(m_TxtBoxGroupSeries.Text);
			f_objTickerPlantPortFolioInfo.m_nStrikePrice = 0;
			f_objTickerPlantPortFolioInfo.m_nInstrumentIdentifier = 0;
			f_objTickerPlantPortFolioInfo.m_bStartWith = bStartWith;
			f_objTickerPlantPortFolioInfo.m_nInstrumentId = 0;

			// The profile-kind flags are only set to true here. Other profile types leave them as
			// the request already holds them.
			if(m_strProfileType == "Bulk Deal")
			{
				f_objTickerPlantPortFolioInfo.m_bIsBulkDealProfile = true;
			}
			if(m_strProfileType == "Ticker")
			{
				f_objTickerPlantPortFolioInfo.m_bIsTickerProfile = true;
			}
            switch (strExchange)
            {
                case "BSE":
                    {
                        f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                        switch (strInstrumentType)
                        {
                            case "EQUITY":
                                {
                                    f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                                    // Any index text other than ALL, including an empty one, goes
                                    // to the host lookup. The returned record's FT code becomes
                                    // the index filter. With no handler bound, the filter is not
                                    // set.
                                    if (m_ComboIndex.Text != "ALL")
                                    {
                                        string		strIndex;
                                        strIndex = m_ComboIndex.Text;
                                        CTerminalGarnoTecMasterInfo	objGarnoTecMasterRecord;
                                        objGarnoTecMasterRecord = new CTerminalGarnoTecMasterInfo();
                                        if(m_delGetGarnoTecMasterRecord != null)
                                        {
                                            m_delGetGarnoTecMasterRecord(strIndex,ref objGarnoTecMasterRecord);
                                            int nIndexFTCode = objGarnoTecMasterRecord.m_objTerminalGarnoTecMaster.m_nFTCode;
                                            f_objTickerPlantPortFolioInfo.m_nIndexFTCode = nIndexFTCode;
                                        }
                                    }
                                    // The sector filter follows the same rule: any text other than
                                    // ALL goes to the host's sector lookup.
                                    if(m_ComboSector.Text != "ALL")
                                    {
                                        if(null != m_delGetSectorCode)
                                        {
                                            int nSecCode	= -1;
                                            m_delGetSectorCode(m_ComboSector.Text,ref nSecCode);
                                            f_objTickerPlantPortFolioInfo.m_nSecCode = nSecCode;
                                        }
                                    } 
                                    // A typed series is checked against the BSE groups. The series
                                    // is written into the request when the check returns -1.
                                    if(m_TxtBoxGroupSeries.Text != "" && CheckBSEGroupSeries() == -1)
                                    {
                                        f_objTickerPlantPortFolioInfo.m_btSeries = System.Text.Encoding.ASCII.GetBytes(m_TxtBoxGroupSeries.Text);
                        
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case "NSE":
                    {
                        f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                        switch (strInstrumentType)
                        {
                            case "EQUITY":
                                {
                                    f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                                    if (m_ComboIndex.Text != "ALL")
                                    {
                                        string		strIndex;
                                        strIndex = m_ComboIndex.Text;
                                        TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo objNSEEQIndexMasterRecord = new TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo();
                                        if(m_delGetNSEEQIndexMasterRecord != null)
                                        {
                                            m_delGetNSEEQIndexMasterRecord(strIndex,ref objNSEEQIndexMasterRecord);
                                            int nIndexFTCode = objNSEEQIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode;
                                            f_objTickerPlantPortFolioInfo.m_nIndexFTCode = nIndexFTCode;
                                        }
                                    }
                                    if(m_ComboSector.Text != "ALL")
                                    {
                                        if(null != m_delGetSectorCode)
                                        {
                                            int nSecCode	= -1;
                                            m_delGetSectorCode(m_ComboSector.Text,ref nSecCode);
                                            f_objTickerPlantPortFolioInfo.m_nSecCode = nSecCode;
                                        }
                                    } 
                                    if(m_TxtBoxGroupSeries.Text != "" && CheckNSEEQGroupSeries() == -1)
                                    {
                                        f_objTickerPlantPortFolioInfo.m_btSeries = System.Text.Encoding.ASCII.GetBytes(m_TxtBoxGroupSeries.Text);
                        
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case "MCX-SX":
                    {
                        f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                        switch (strInstrumentType)
                        {
                            case "EQUITY":
                                {
                                    // MCX-SX equity uses instrument type 3 rather than the 1 used
                                    // by BSE and NSE, and FillData's MCX-SX case matches on 3.
                                    f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                                    if (m_ComboIndex.Text != "ALL")
                                    {
                                        string		strIndex;
                                        strIndex = m_ComboIndex.Text;
                                        TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo objMCXEQIndexMasterRecord = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo();
                                        if(m_delGetMCXSEEQIndexMasterRecord != null)
                                        {
                                            m_delGetMCXSEEQIndexMasterRecord(strIndex,ref objMCXEQIndexMasterRecord);
                                            int nIndexFTCode = objMCXEQIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode;
                                            f_objTickerPlantPortFolioInfo.m_nIndexFTCode = nIndexFTCode;
                                        }
                                    }
                                    if(m_ComboSector.Text != "ALL")
                                    {
                                        if(null != m_delGetSectorCode)
                                        {
                                            int nSecCode	= -1;
                                            m_delGetSectorCode(m_ComboSector.Text,ref nSecCode);
                                            f_objTickerPlantPortFolioInfo.m_nSecCode = nSecCode;
                                        }
                                    } 
                                    if(m_TxtBoxGroupSeries.Text != "" && CheckMCXSEEQGroupSeries() == -1)
                                    {
                                        f_objTickerPlantPortFolioInfo.m_btSeries = System.Text.Encoding.ASCII.GetBytes(m_TxtBoxGroupSeries.Text);
                        
                                    }
                                }
                                break;
                        }
                    }
                    break;
            }
			return 0;
		}

		#endregion

		#region FillData

		/// <summary>
		/// Shows a search reply and always returns 0. In the Search view the search list is cleared
		/// first and then refilled. In any other view the rows are appended to the create list.
		/// Segment 3 with type 1 goes to the BSE display method, 4 with 1 to NSE, and 34 with 3 to
		/// MCX-SX. Any other pair adds no rows.
		/// </summary>
		short		FillData(int f_nSegmentId,
							 int f_nInstrumentType,
							 TickerPlant_Common.CLINKLIST f_objPortfolioInfo)
		{
			if(ViewType == "Search")
			{			   
				m_ListViewPortfolio.Items.Clear();
			}
			switch(f_nSegmentId)
			{
				#region BSE

				case 3:
					switch(f_nInstrumentType)
					{
						#region BSE Equity 

						case 1:
							if(ViewType == "Search")
							{
								DisplayBSEEQScripInfo(f_objPortfolioInfo ,m_ListViewPortfolio);
							}
							else
							{
								DisplayBSEEQScripInfo(f_objPortfolioInfo ,m_ListViewCreatePortfolio);

							}
							break;
							#endregion
					}
					break;
					#endregion

				#region NSE

				case 4:
					switch(f_nInstrumentType)
					{
						#region NSE Equity

						case 1:
							if(ViewType == "Search")
							{
								DisplayNSEEQScripInfo(f_objPortfolioInfo ,m_ListViewPortfolio);
							}
							else
							{
								DisplayNSEEQScripInfo(f_objPortfolioInfo ,m_ListViewCreatePortfolio);

							}
							break;
							#endregion
					}
					break;
					#endregion

				#region MCX_SE

                case 34:
					switch(f_nInstrumentType)
					{
                        #region MCXSE Equity 

                        case 3:
							if(ViewType == "Search")
							{
								DisplayMCXSEEQScripInfo(f_objPortfolioInfo ,m_ListViewPortfolio);
							}
							else
							{
								DisplayMCXSEEQScripInfo(f_objPortfolioInfo ,m_ListViewCreatePortfolio);

							}
							break;

							#endregion
					}
					break;
					#endregion
			}
			// For an alert profile being built, CheckActiveItems runs after the rows are added. A
			// failure is only logged, and 0 is still returned.
			if(m_strProfileType == "Alerts" && ViewType == "Create" && -1 == CheckActiveItems())
			{				
				CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"FillData()","CheckActiveItems() Failed.",3);
			}
			return 	0;
		}
		#endregion
		
		# region DisplayBlankItem()
		
		/// <summary>
		/// Appends a separator row to the create list: BLANK followed by six dashes, one for each
		/// remaining column. The row is keyed Blank0, Blank1 and so on from m_nBlankRowCount. The
		/// counter rises on every call, so each blank row gets a distinct Name. Always returns 0.
		/// </summary>
		public short DisplayBlankItem()
		{
			int nItemIndex		= m_ListViewCreatePortfolio.Items.Count;
			string strKeyValue	= "Blank"+m_nBlankRowCount.ToString();
			
			m_ListViewCreatePortfolio.Items.Add("BLANK");
			m_ListViewCreatePortfolio.Items[nItemIndex].SubItems.Add("-----");
			m_ListViewCreatePortfolio.Items[nItemIndex].SubItems.Add("-----");
			m_ListViewCreatePortfolio.Items[nItemIndex].SubItems.Add("-----");
			m_ListViewCreatePortfolio.Items[nItemIndex].SubItems.Add("-----");
			m_ListViewCreatePortfolio.Items[nItemIndex].SubItems.Add("-----");
			m_ListViewCreatePortfolio.Items[nItemIndex].SubItems.Add("-----");
			m_ListViewCreatePortfolio.Items[nItemIndex].Name	= strKeyValue;
			m_nBlankRowCount++;

			return 0;
		}
		#endregion

		#region Enumerations

		/// <summary>
		/// The value "Search" sends FillData's rows to the search list; any other value sends them
		/// to the create list.
		/// </summary>
		private string		ViewType
		{
			get
			{
				return m_strViewType;
			}
			set
			{
				m_strViewType = value;
			}
		}
		/// <summary>
		/// Backed by m_strProfileName, which the constructor sets. Portfolio_Load selects this name
		/// in the profile combo, or the first entry when the name is empty.
		/// </summary>
		public string PortfolioName
		{
			get
			{
				return m_strProfileName;
			}
			set
			{
				m_strProfileName = value;
			}
		}
		/// <summary>
		/// Backed by m_nContractType; nothing in this part of the form reads or changes it.
		/// </summary>
		public int ContractType
		{
			get
			{
				return m_nContractType;
			}
			set
			{
				m_nContractType = value;
			}
		}

		#endregion

		#region StructureGlobalVariables

		string	m_strDefaultColumnProfile				=	"";
		ArrayList								m_arrCustomIndex		=	new ArrayList();
		#endregion

	}
}
