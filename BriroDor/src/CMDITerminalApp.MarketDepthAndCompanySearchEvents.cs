/*
 * Opens secondary windows of the MDI terminal form when market watch, market depth, symbol lookup
 * and company search windows raise events, and answers the small data requests those windows make:
 * time stamp, symbol, broadcast limits and search keys. Bond calculator and market depth windows
 * open from a '|'-separated key. The key is recorded in a hash table for that window type, the
 * form is created and its events attached, and only then is the key processed before the form is
 * shown as an MDI child. Bond calculator and bulk deal forms also join multicast delegates, so one
 * invocation pumps incoming data to every open form of that type. Company profile and bulk deal
 * windows get a company name from the FT code's master records before asking the form to display
 * it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Text;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using SelveLor;

namespace BriroDor
{
  public partial class CMDITerminalApp : System.Windows.Forms.Form
  {
   
    #region Methods
    
    #region MarketWatchMethods
    
    #region Method: l_objfrmMarketWatch_m_eventBondCalcView
    /// <summary>
    /// This method creates the BondCalc view when the user double clicks on a Fimmda symbol in the marketwatch window.
    /// </summary>
    private void l_objfrmMarketWatch_m_eventBondCalcView(object f_objMarketWatch,string f_strKey,int f_nContarctType)
		{
			// Symbol and ISIN stay empty when the key is null or empty; the form then opens blank
			// further down.
			string l_strSymbol=string.Empty;
			string l_strIsin=string.Empty;
      
			if(f_strKey!=null && f_strKey!="")
			{
				// The first two fields must parse as integers. Convert.ToInt32 throws a
				// FormatException otherwise, so a malformed key ends the handler here.
				string[] l_strTokens = f_strKey.Split('|');
				int l_nScripToken = Convert.ToInt32(l_strTokens[0]) ; 
				int l_nInstrumentToken = Convert.ToInt32(l_strTokens[1]) ; 
     
				// Longer keys carry both values: the symbol in field 6 and the ISIN in field 3. In
				// a short key, field 3 is the symbol and the ISIN is looked up as the FIMMDA
				// benchmark ISIN for it. For example, "a|b|c|ISIN1|d|e|SYM1" gives symbol SYM1 and
				// ISIN ISIN1, while "a|b|c|SYM1" gives symbol SYM1 and the ISIN from the lookup.
				if(l_strTokens.Length>4)
				{
					l_strSymbol = l_strTokens[6];
				}
				else
				{
					l_strSymbol = l_strTokens[3];
				}
				if(l_strTokens.Length>4)
				{
					l_strIsin=l_strTokens[3];
				}
				else
				{
					m_objFIMMDADataInfo.GetFIMMDABenchmarkISINForSymbolData(l_strTokens[3],ref l_strIsin); 
				}
        
			}

			// The worksheet window limit is checked before anything is registered, so a refused
			// request leaves no key, delegate or form behind.
			if(-1 == CheckMaxWindowsLimitInWorkSheet())
      {
        return;
      }
			// A key the broadcast monitor already holds reuses its subscription and is never
			// refused. A new key is refused when one more subscription would pass the maximum;
			// with a limit of 100 and 100 already sent, 101 > 100 blocks the window.
			if(m_objControlBCastMonitor.IsBCastKeyExist(f_strKey)==0 && ( m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)) 
			{
				CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				f_strKey ="";	
				return;
			}
			m_objFrmBondCalcView =   null;
			m_objfrmMarketWatch = (CfrmMarketWatch) f_objMarketWatch;
			string l_strFormKey = f_strKey;
			// Records whether this call added the key, so the failure path removes only its own
			// entry and not one belonging to another open window with the same key.
			bool l_bKeyAdded = false;
			if(!m_objFrmBondCalcViewKeyInfoHashTable.ContainsKey(f_strKey))
			{
				m_objFrmBondCalcViewKeyInfoHashTable.Add(l_strFormKey,l_strFormKey);
				l_bKeyAdded = true;
			}
			m_objFrmBondCalcView = new CFrmBondCalcView(l_strFormKey);
			AttachUIFormEvents(m_objFrmBondCalcView);
			// The first bond calc view starts the multicast delegate and later views are appended
			// to it. Each invocation of the master delegate therefore delivers a message to every
			// registered view.
			if( m_objMasterDelegateToPumpDataToBondCalcView == null)
			{
				m_objMasterDelegateToPumpDataToBondCalcView = new m_objDelegateToPumpDataToBondCalcView(m_objFrmBondCalcView.ProcessMessage);
			}
			else
			{
				m_objDelegateToPumpDataToBondCalcView l_objTempDelegate=new m_objDelegateToPumpDataToBondCalcView(m_objFrmBondCalcView.ProcessMessage);
				m_objMasterDelegateToPumpDataToBondCalcView+= l_objTempDelegate ;
			}
			m_objFrmBondCalcView.m_strSymbol = l_strSymbol;
			m_objFrmBondCalcView.m_strISIN =l_strIsin;
			m_objFrmBondCalcView.m_bIsBondFromOtherWindow = true;
			// These handlers route the form's broadcast requests and cancellations, schedule
			// queries, time stamp, search window and link state back to methods of this class.
			m_objFrmBondCalcView.SendEventBCastRequestEvnt += new TickerPlant_UI.CFrmBondCalcView.SendEventBCastRequest(this.SendBondCalculatorViewRequestToInfoFeedServer);
			m_objFrmBondCalcView.GetEventBondScheduleInfoEvnt += new TickerPlant_UI.CFrmBondCalcView.GetEventBondScheduleInfo(this.l_objFrmBondCalculator_GetEventBondScheduleInfoEvnt);
			m_objFrmBondCalcView.SendEventDelBCastRequestEvnt +=new TickerPlant_UI.CFrmBondCalcView.SendEventDelBCastRequest (this.SendDelBondCalcViewRequest);
			m_objFrmBondCalcView.EventScheduleDateInfoformShowEvnt +=new TickerPlant_UI.CFrmBondCalcView.EventScheduleDateInfoformShow(this.l_objFrmBondCalcview_EventScheduleDateInfoformShowEvnt);
			m_objFrmBondCalcView.GetEventBCastRequestEvnt +=new TickerPlant_UI.CFrmBondCalcView.GetEventBCastRequest(this.l_objfrm_GetEventBCastRequestEvnt);
			m_objFrmBondCalcView.m_eventGetTimeStamp +=new CFrmBondCalcView.m_objGetTimeStamp(this.m_objform_m_eventGetTimeStamp);
			m_objFrmBondCalcView.GetEventIsBondScheduleKeyExistEvnt +=new TickerPlant_UI.CFrmBondCalcView.GetEventIsBondScheduleKeyExist(this.IsBondSensitivityKeyExist);
			m_objFrmBondCalcView.m_eventGetBondViewSearchWindow +=new CFrmBondCalcView.GetBondViewSearchWindow(this.l_objBondViewSearch_GetSearchWindow);
			m_objFrmBondCalcView .m_eventLinked +=new CFrmBondCalcView.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
			m_objFrmBondCalcView .m_eventUnlinked +=new CFrmBondCalcView.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
			// An empty key shows the form blank and skips ProcessBondCalcViewInfo.
			if(f_strKey=="")
			{
				m_objFrmBondCalcView.MdiParent = this ;
				m_objFrmBondCalcView.Show();
				
				return;
			}
			else
			{
        
				// If processing fails, the window is never shown; its delegate and the key added
				// here are removed and the window is disposed.
				if(-1 == ProcessBondCalcViewInfo(m_objFrmBondCalcView,f_strKey))
				{
					CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objfrmMarketWatch_m_eventCallMarketDepth()","ProcessMarketDepthInfo() Failed.",1);
					// Removing a freshly built delegate works because delegates compare equal when
					// they share the same target object and method. This detaches exactly the
					// entry added above.
					m_objMasterDelegateToPumpDataToBondCalcView -= new m_objDelegateToPumpDataToBondCalcView(m_objFrmBondCalcView.ProcessMessage);
					if(l_bKeyAdded)
					{
						m_objFrmBondCalcViewKeyInfoHashTable.Remove(l_strFormKey);
					}
					m_objFrmBondCalcView.Dispose();
					return;
				}
				
				m_objFrmBondCalcView.MdiParent = this ;
				m_objFrmBondCalcView.Show();
				return;
			}
     


		}
		#endregion
		
		#region Method: CheckMarketDepthOpenStatus
		/// <summary>
		/// This method is to check wether marketdepth with f_strKey field ie scriptoken and instrument token is already opened or not
		/// </summary>
		/// <returns>
  	///returns 0 if market depth with same keyinfo is alreay open,otherwise returns 1
  	/// </returns>
		private Int16 CheckMarketDepthOpenStatus(string f_strKey)
		{
			// Returns 0 only when the key is registered. In that case, every market depth form
			// whose KeyInfo equals the stored value is restored if minimized and brought to the
			// front, whether it is an MDI child or held in m_objFloatWindowsCollection.
			if(m_objMarketDepthKeyInfoHashTable.Count>0)
			{
				if(m_objMarketDepthKeyInfoHashTable.Contains(f_strKey))
				{
					for(int i=0;i<this.MdiChildren.Length;i++)
					{
						// Children are matched by form Name against
						// CFrmMarketDepth.GetMarketDepthString() before the cast, so other child
						// window types are skipped.
						if(MdiChildren[i].Name==CFrmMarketDepth.GetMarketDepthString())
						{
							CFrmMarketDepth l_MdiFrmMarketDepth=(CFrmMarketDepth)MdiChildren[i];
							if(l_MdiFrmMarketDepth.KeyInfo==m_objMarketDepthKeyInfoHashTable[f_strKey].ToString())
							{
								if(l_MdiFrmMarketDepth.WindowState==System.Windows.Forms.FormWindowState.Minimized)
								{
									l_MdiFrmMarketDepth.WindowState=System.Windows.Forms.FormWindowState.Normal;
								}
								l_MdiFrmMarketDepth.Focus();
								l_MdiFrmMarketDepth.BringToFront();
							}
						}
					}
          
					foreach(DictionaryEntry l_objDictinaryEntry in m_objFloatWindowsCollection)
					{
						Form l_objForm=(Form)l_objDictinaryEntry.Value;
						if(l_objForm.Name==CFrmMarketDepth.GetMarketDepthString())
						{
							CFrmMarketDepth l_objMarketDepth=(CFrmMarketDepth)l_objForm;
							if(l_objMarketDepth.KeyInfo==m_objMarketDepthKeyInfoHashTable[f_strKey].ToString())
							{
								if(l_objMarketDepth.WindowState==System.Windows.Forms.FormWindowState.Minimized)
								{
									l_objMarketDepth.WindowState=System.Windows.Forms.FormWindowState.Normal;
								}
								l_objMarketDepth.Focus();
								l_objMarketDepth.BringToFront();
							}
						}
					}
					if(m_objfrmMarketWatch != null)
					{
						// Every return path detaches
						// l_objfrmMarketWatch_m_eventCallMarketDepthFromMDI from the current
						// market watch's m_eventCallMarketDepthFromMDI event, whether a window was
						// found or not.
						m_objfrmMarketWatch.m_eventCallMarketDepthFromMDI -= new CfrmMarketWatch.m_objCallMarketDepthFromMDI(l_objfrmMarketWatch_m_eventCallMarketDepthFromMDI);
					}
					return 0;
				}
				else
				{
					
					if(m_objfrmMarketWatch != null)
					{
						m_objfrmMarketWatch.m_eventCallMarketDepthFromMDI -= new CfrmMarketWatch.m_objCallMarketDepthFromMDI(l_objfrmMarketWatch_m_eventCallMarketDepthFromMDI);
					}
					return 1;
				}
			}
    
			else
			{
				if(m_objfrmMarketWatch != null)
				{
					m_objfrmMarketWatch.m_eventCallMarketDepthFromMDI -= new CfrmMarketWatch.m_objCallMarketDepthFromMDI(l_objfrmMarketWatch_m_eventCallMarketDepthFromMDI);
				}
        
				// An empty key table returns 1 without searching any window.
				return 1;
			}

		}//end of method CheckMarketDepthOpenStatus
		#endregion

		#region Method: l_objfrmMarketDepth_m_eventMarketDepthProfileSearch
		/// <summary>
		/// Handles a new symbol search typed into a market depth window. The sender's old key is
		/// dropped from the key table and its KeyInfo cleared before MarketDepthSymbolSearch fills
		/// the same form with the new instrument. Nothing happens until the application is
		/// initialized.
		/// </summary>
		private void l_objfrmMarketDepth_m_eventMarketDepthProfileSearch(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo,object sender)
		{
			if(m_nAppInitialised ==0)
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objfrmMarketDepth_m_eventMarketDepthProfileSearch()","Application is not initialized.",1);
				return;
			}

			// The sender is cast to CFrmMarketDepth, which throws InvalidCastException for any
			// other form type.
			if(m_objMarketDepthKeyInfoHashTable.Count>0)
			{
				CFrmMarketDepth l_objFrmMarketDepth=(CFrmMarketDepth)sender;
				m_objMarketDepthKeyInfoHashTable.Remove(l_objFrmMarketDepth.KeyInfo);
				l_objFrmMarketDepth.KeyInfo="";
			}
			if(-1 == MarketDepthSymbolSearch(f_objLorvaDexPortFolioInfo,sender))
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objfrmMarketDepth_m_eventMarketDepthProfileSearch()","MarketDepthSymbolSearch() Failed.",1);
				return;
			}
		}
		#endregion
		#region Method: m_objfrmSymbolLookup_m_objEventSymbolLookupProfileSearch
		/// <summary>
		/// Handles a selection made in the symbol lookup window. When the lookup came from a market
		/// depth window, SymbolLookupSearch runs on m_objfrmMarketDepth first. For event type 1,
		/// that form's key and contract type are then reset and MarketDepthSymbolSearch reloads it.
		/// The lookup window is closed for event type 1 whatever its parent.
		/// </summary>
		private void m_objfrmSymbolLookup_m_objEventSymbolLookupProfileSearch(CTickerPlantPortFolioInfo f_objLorvaDexMarketDepthInfo,int f_nEventType,string f_strParentForm)
		{
			if(m_nAppInitialised ==0)
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmSymbolLookup_m_objEventSymbolLookupProfileSearch()","Application is not initialized.",1);
				return;
			}

			// The parent is recognised only by the exact string "Market Depth"; any other parent
			// skips both searches.
			if(f_strParentForm == "Market Depth")
			{
				if(-1 == SymbolLookupSearch(f_objLorvaDexMarketDepthInfo,m_objfrmMarketDepth))
				{
					CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmSymbolLookup_m_objEventSymbolLookupProfileSearch()","SymbolLookupSearch() Failed.",1);
					return;
				}
			}

    
			if(f_nEventType==1)
			{
				if(m_nAppInitialised ==0)
				{
					CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmSymbolLookup_m_objEventSymbolLookupProfileSearch()","Application is not initialized.",1);
					return;
				}

				if(f_strParentForm == "Market Depth")
				{

					if(m_objMarketDepthKeyInfoHashTable.Count>0)
					{
						CFrmMarketDepth l_objFrmMarketDepth=m_objfrmMarketDepth;
  
						m_objMarketDepthKeyInfoHashTable.Remove(l_objFrmMarketDepth.KeyInfo);
						l_objFrmMarketDepth.KeyInfo="";
  
						// Clearing KeyInfo and ContractTypeInfo leaves the form with no instrument
						// until MarketDepthSymbolSearch sets the new one.
						l_objFrmMarketDepth.ContractTypeInfo=0;
					}
					if(-1 == MarketDepthSymbolSearch(f_objLorvaDexMarketDepthInfo,m_objfrmMarketDepth))
					{
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objfrmSymbolLookup_m_objEventSymbolLookupProfileSearch()","MarketDepthSymbolSearch() Failed.",1);
						return;
					}
				}
          
				if(m_objfrmSymbolLookup!=null)
				{
					m_objfrmSymbolLookup.Close();
				}
			}
		}
		#endregion

		#region Method: l_objfrmMarketWatch_m_eventCallMarketDepthFromMDI
		/// <summary>
		/// Opens a new market depth window for a market watch row. The key is registered, and the
		/// form is created with the logon response and copies of the current depth display
		/// preferences. Its events are attached and its columns set for the scrip token. It is then
		/// either shown blank or filled by ProcessMarketDepthInfo before being shown.
		/// </summary>
		private void l_objfrmMarketWatch_m_eventCallMarketDepthFromMDI(object f_objMarketWatch,string f_strKey)
		{
			int l_nScripToken=0,l_nInstrumentToken=0;
			if(f_strKey!=null && f_strKey!="")
			{
				string[] l_strTokens = f_strKey.Split('|');
				l_nScripToken = Convert.ToInt32(l_strTokens[0]) ; 
				l_nInstrumentToken = Convert.ToInt32(l_strTokens[1]) ; 
				// With scrip token 34 and instrument token 3, a fifth field of "MB" or "IV" blanks
				// the key, so the window opens empty instead of on that row. Both tokens stay 0
				// for an empty key.
				if(l_nScripToken == 34 && l_nInstrumentToken == 3)
				{
					if(l_strTokens[4]=="MB" || l_strTokens[4] == "IV")
					{
						f_strKey = "";
					}
				}
			}

			// Same subscription rule as the bond calculator: refused only when the key is not
			// already monitored and one more would exceed m_nMaxBCastLimitFoMarketwatch.
			if(m_objControlBCastMonitor.IsBCastKeyExist(f_strKey)==0 && ( m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)) 
			{
				CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				f_strKey ="";	
				return;
			}
			m_objfrmMarketWatch = (CfrmMarketWatch) f_objMarketWatch;
			string l_strFormKey = f_strKey;
			if(!m_objMarketDepthKeyInfoHashTable.ContainsKey(f_strKey))
			{
				m_objMarketDepthKeyInfoHashTable.Add(l_strFormKey,l_strFormKey);
			}
			m_objfrmMarketDepth = new CFrmMarketDepth(m_stInfoFeedUserLogOnResponse);
			m_objfrmMarketDepth.MarketDepthLevels = CUIFunctions.MarketDepthLevels;
			m_objfrmMarketDepth.IsShowOrder = CUIFunctions.ShowOrder;
			m_objfrmMarketDepth.IsMarketDepthPrecision = CUIFunctions.MarketDepthPrecision;
			m_objfrmMarketDepth.IsMarketDepthHighlightBidAsk = CUIFunctions.MarketDepthHighlightBidAsk;
			// Hashtable.Clone makes a shallow copy. Entries added or removed by this window do not
			// change CUIFunctions.m_objHashTableUserDefinedPreferences, but the value objects
			// themselves are shared.
			m_objfrmMarketDepth.m_objHashTableUserDefinedPreferences =(Hashtable)CUIFunctions.m_objHashTableUserDefinedPreferences.Clone() ;


			// The key is stored in TempKeyInfo; CheckMarketDepthOpenStatus compares against
			// KeyInfo, not this field.
			m_objfrmMarketDepth.TempKeyInfo=f_strKey;
			AttachMarketDepthEvents(m_objfrmMarketDepth);
			//added for mcx se
			m_objfrmMarketDepth.AddColumnsInListView(l_nScripToken); 
			if( l_nScripToken == 34)
			{
				m_objfrmMarketDepth.EnableSearchCriteriaForMCXSE(l_nScripToken,l_nInstrumentToken);
			}
			if(l_strFormKey=="" || l_strFormKey.StartsWith("Blank"))//modified for getting 34|1 marketdepth on search.
			{

				m_objfrmMarketDepth.MdiParent = (Form)this;
				m_objfrmMarketDepth.m_bIsKeyBlank = true;
				m_objfrmMarketDepth.Show();
				return;
			}
			else
			{
				// On failure the error is logged and the form is never shown.
				if(-1 == ProcessMarketDepthInfo(m_objfrmMarketDepth,l_strFormKey))
				{
					CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objfrmMarketWatch_m_eventCallMarketDepthFromMDI()","ProcessMarketDepthInfo() Failed.",1);
					return;
				}
				m_objfrmMarketDepth.MdiParent = (Form)this;
				m_objfrmMarketDepth.Show();
				return;
			}

		}
		#endregion

			#region Method: l_objfrm_GetEventBCastRequestEvnt
			/// <summary>
			/// Packs the market watch broadcast limits for a form in a fixed order: index 0 is the
			/// maximum subscription count, index 1 the count already sent, and index 2 the
			/// broadcast monitor's hash table.
			/// </summary>
			public ArrayList l_objfrm_GetEventBCastRequestEvnt()
			{
				ArrayList l_objArrayList = new ArrayList();
				l_objArrayList.Add(m_nMaxBCastLimitFoMarketwatch);
				l_objArrayList.Add(m_nBCastSentForMarketWatch);
				l_objArrayList.Add(m_objControlBCastMonitor.m_objHashControlBCastMonitor);
				return l_objArrayList;
			}
			#endregion

    #region Method: m_objQuickWatch_m_eventGetTimeStamp
    /// <summary>
    /// Hands the terminal's current m_nTimeStamp to the quick watch through the ref parameter.
    /// </summary>
    private void m_objQuickWatch_m_eventGetTimeStamp(ref int f_nTimeStamp)
    {
      f_nTimeStamp = m_nTimeStamp;
    }
    #endregion
    #region Method: m_objfrmMarketDepth_m_eventGetSymbolFromQuickWatch
    /// <summary>
    /// Returns whatever was last stored in m_strMarketDepthSymbol through the ref parameter.
    /// </summary>
    private void m_objfrmMarketDepth_m_eventGetSymbolFromQuickWatch(ref string f_strSymbol)
    {
      f_strSymbol = m_strMarketDepthSymbol;
    }
    #endregion
    #region Method: l_objfrmMarketDepth_m_eventGetSymbolFromQuickWatch
    /// <summary>
    /// Identical to m_objfrmMarketDepth_m_eventGetSymbolFromQuickWatch; both read
    /// m_strMarketDepthSymbol.
    /// </summary>
    private void l_objfrmMarketDepth_m_eventGetSymbolFromQuickWatch(ref string f_strSymbol)
    {
      f_strSymbol = m_strMarketDepthSymbol;
    }

    /// <summary>
    /// Fills the open corporate info window with the chosen company. The search window closes only
    /// when ShowCompanyProfileInfo succeeds, so after a failure it stays open. Nothing happens when
    /// no corporate info window exists.
    /// </summary>
    private void m_objFrmCorpSearchWindow_m_objEventCompanyProfileProcess(int f_nFTCode,string f_strCompanyName)
    {

      if (m_objFrmCorporateInfo != null)
      {
        if(-1 == m_objFrmCorporateInfo.ShowCompanyProfileInfo(f_nFTCode,f_strCompanyName))
        {
          CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objFrmCorpSearchWindow_m_objEventCompanyProfileProcess()","ShowCompanyProfileInfo() Failed.",1);
          return;
        }
        m_objFrmCorpSearchWindow.Close();
      }
    }
    #region Method: m_objFrmCorpSearchWindow_m_objEventGetKey
    /// <summary>
    /// This method gets the MarketPictureKey
    /// </summary>
    private string m_objFrmCorpSearchWindow_m_objEventGetKey(int f_nFTCode)
    {
      // Builds the market picture key for an FT code on the preferred exchange and confirms the
      // scrip exists. The result is the exchange key followed by ":" and operation code 1, so a
      // created key K becomes "K:1". An empty string means no key: a failed step, a missing scrip,
      // an exception, or a preference other than 3 or 4.
      try
      {

        int l_nFTCode = f_nFTCode;
        int l_nSegmenntID = 0;
        int l_nInstrumentType = 0;
        int l_nOperationCode = 0;
        string l_strKey = "";

        if (3 == CUIFunctions.PreferedExchForCorpInfo)//BSE
        {
          l_nSegmenntID = 3;
          l_nInstrumentType = 1;
          l_nOperationCode = 1;

          if (CBSEEQMarketPictureInfo.CreateKey(l_nSegmenntID, l_nInstrumentType, l_nFTCode, ref l_strKey)
            == -1)
          {
            return "";
          }

          // Starts as "exists", so the scrip is accepted unless
          // l_objWindow_m_eventCheckScripExistance sets it to 0.
          int l_nIsScripExist = 1;

          if (l_strKey == "")
              return "";

          l_objWindow_m_eventCheckScripExistance(l_strKey, ref l_nIsScripExist, l_nOperationCode);

          if (l_nIsScripExist == 0)
              return "";

          l_strKey = l_strKey + ":" + l_nOperationCode;

          return l_strKey;
        }
        else if (4 == CUIFunctions.PreferedExchForCorpInfo)//NSE
        {
          l_nSegmenntID = 4;
          l_nInstrumentType = 1;
          l_nOperationCode = 1;

          string l_strScripSeries = "";
          // The NSE key needs the scrip's equity series, so a failed lookup or an empty series
          // yields no key.
          if (m_objNSEDataInfo.GetNSEEquitySeries(l_nFTCode, ref l_strScripSeries) == -1)
          {
            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objFrmCorpSearchWindow_m_objEventGetKey()","GetNSEEquitySeries() Failed.",1);
            return "";
          }

          if (l_strScripSeries == null || l_strScripSeries == "")
              return "";

          // The series is passed to CNSEEQTouchlineDetail.CreateKey as ASCII bytes, followed by
          // the byte of 'N'.
          byte[] l_btSeries = Encoding.ASCII.GetBytes(l_strScripSeries);

          if (CNSEEQTouchlineDetail.CreateKey(l_nSegmenntID, l_nInstrumentType, l_nFTCode, l_btSeries, Convert.ToByte('N'), ref l_strKey)
            == -1)
          {
            return "";
          }

          int l_nIsScripExist = 1;

          if (l_strKey == "")
              return "";

          l_objWindow_m_eventCheckScripExistance(l_strKey, ref l_nIsScripExist, l_nOperationCode);

          if (l_nIsScripExist == 0)
              return "";

          l_strKey = l_strKey + ":" + l_nOperationCode;

          return l_strKey;
        }

        // Reached only when the preferred exchange is neither 3 nor 4; l_strKey is still "".
        return l_strKey;
      }
      catch (Exception l_objExp)
      {
        // Exceptions are logged and turned into an empty key instead of reaching the search
        // window.
        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmCorpSearchWindow_m_objEventGetKey()", "Get key for Corporate Search window Failed ." + l_objExp.Message, 1);
        return "";
      }
    }
    #endregion
    #endregion

    #region Method: m_objFrmCompanySearchWindow_m_objEventCompanyProfileProcess
    /// <summary>
    /// Same flow as the corporate search handler, but for the credit rating and search windows
    /// passed in. The search window closes only if ShowCompanyProfileInfo succeeds, and a null
    /// credit rating form does nothing.
    /// </summary>
    private void m_objFrmCompanySearchWindow_m_objEventCompanyProfileProcess(CFrmCreditRating l_objCreditRating, CFrmCompanySearchWindow l_objCompanySearchWindow, Int32 f_nFTCode, string f_strCompanyName)
    {
      if (l_objCreditRating != null)
      {
        if (-1 == l_objCreditRating.ShowCompanyProfileInfo(f_nFTCode, f_strCompanyName))
        {
          CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"m_objFrmCompanySearchWindow_m_objEventCompanyProfileProcess()","ShowCompanyProfileInfo() Failed.",1);
          return;
        }
        l_objCompanySearchWindow.Close();
      }
    }
    #endregion

    #region Method: f_objfrmMarketWatch_m_objEventCompanyProfileProcessFromMarketWatch
    /// <summary>
    /// Opens a new corporate info window for an FT code from the market watch. The window is shown
    /// before the name lookup and stored in m_objFrmCorporateInfo, so later corporate search events
    /// fill this window.
    /// </summary>
    private void f_objfrmMarketWatch_m_objEventCompanyProfileProcessFromMarketWatch(int f_nFTCode)
		{
			CFrmCorporateInfo l_objCorporateInfo = new CFrmCorporateInfo () ;
			string l_strCompanyName="";
			l_objCorporateInfo.StartPosition = FormStartPosition.CenterScreen;
			AttachUIFormEvents(l_objCorporateInfo);
			l_objCorporateInfo.m_objEventCorpInfoSearch += new CFrmCorporateInfo.m_objDelegateCorpInfoSearch(m_objFrmCorporateInfo_m_objEventCorpInfoSearch); 
			l_objCorporateInfo.MdiParent = this;
			m_objFrmCorporateInfo = l_objCorporateInfo;
			l_objCorporateInfo.Show();
			

      TickerPlant_Common.CLINKLIST l_objLinkList=new TickerPlant_Common.CLINKLIST ();
      // If the FT description cannot be read, the window stays open without a profile.
      if(-1 == m_objGlobalDataInfo.GetFTDescription(f_nFTCode,l_objLinkList))
      {
        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_objEventCompanyProfileProcessFromMarketWatch()","m_objGlobalDataInfo.GetFTDescription() Failed.",1);
        return;
      }
      // The company name comes from the first master record with a non-zero FT code, with trailing
      // null characters stripped from its byte description. With no such record the name stays
      // empty and the profile is still requested.
      for(int i=0;i<l_objLinkList.GetNoOfNodes();i++)
      { 
        object l_objTemp = l_objLinkList.GetNode(i);
        CTickerPlantFTMasterRecord l_objCLorvaDexFTMasterRecord= new CTickerPlantFTMasterRecord();
        l_objCLorvaDexFTMasterRecord = (CTickerPlantFTMasterRecord)l_objTemp;
        if(l_objCLorvaDexFTMasterRecord.m_nFTCode!=0)
        {
          l_strCompanyName=CCommonFunctions.RemoveTrailingNullChar(l_objCLorvaDexFTMasterRecord.m_btFTDescription);
          break;
        }
      }

      if(-1 == l_objCorporateInfo.ShowCompanyProfileInfo(f_nFTCode,l_strCompanyName))
			{
        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_objEventCompanyProfileProcessFromMarketWatch()","ShowCompanyProfileInfo() Failed.",1);
        return;
			}
    }
    #endregion
 
#region Method: f_objfrmMarketWatch_m_objEventMarketWatchBulkDealProfileProcessFromMarketWatch
    /// <summary>
    /// Opens a new bulk deal window for a market watch row after the worksheet window limit check.
    /// The form is wired for FAO and equity broadcast requests and cancellations, drag and drop,
    /// linking and scrip code lookup. It then joins the bulk deal pump delegate, is shown, and is
    /// filled with the company profile.
    /// </summary>
    private void f_objfrmMarketWatch_m_objEventMarketWatchBulkDealProfileProcessFromMarketWatch(int f_nSegmentID, int f_nInstrumentType, int f_nFTCode, string f_strInstrument, int f_nUnderlyingUniqueIdentifier, int f_nExpiryDate, double f_nStrikePrice, Byte[] f_btOptionType, string f_strExchangeSymbol, int f_nOprationCode, string f_strFormName, string l_strKey, ref CFrmMarketWatchBulkDeal f_objMarketWatchBulkDeal,int f_nContractType)
    {
      if (-1 == CheckMaxWindowsLimitInWorkSheet())
      {
        return;
      }
      CFrmMarketWatchBulkDeal l_objCorporateBulkDeal = new CFrmMarketWatchBulkDeal(f_strFormName);
      string l_strCompanyName="";
      l_objCorporateBulkDeal.StartPosition = FormStartPosition.CenterScreen;
      AttachUIFormEvents(l_objCorporateBulkDeal);
      l_objCorporateBulkDeal.MdiParent = this;
      // m_objFrmMarketWatchBulkDeal points to the new form even if the profile later fails; the
      // caller's ref parameter is set only at the end.
      m_objFrmMarketWatchBulkDeal = l_objCorporateBulkDeal;
      l_objCorporateBulkDeal.SendEventBCastRequestEvnt += new CFrmMarketWatchBulkDeal.SendEventBCastRequest(this.SendIntradDayFAOBlockDRequestToInfoFeedServer);
      l_objCorporateBulkDeal.SendEventDelBCastRequestEvnt +=new CFrmMarketWatchBulkDeal.SendEventDelBCastRequest (this.SendDelIntradDayFAOBlockDRequest );
      l_objCorporateBulkDeal.m_EvntProcessMarketWatchBulkDealOnDragDrop +=new CFrmMarketWatchBulkDeal.m_DelProcessMarketWatchBulkDealOnDragDrop (this.l_objFrmMarketWatchBulkDeal_m_EvntProcessMarketWatchBulkDealOnDragDrop) ;
      l_objCorporateBulkDeal .m_eventLinked +=new CFrmMarketWatchBulkDeal.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
      l_objCorporateBulkDeal .m_eventUnlinked +=new CFrmMarketWatchBulkDeal.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
      l_objCorporateBulkDeal.SendEventBCastRequestEvntForEQ += new CFrmMarketWatchBulkDeal.SendEventBCastRequestForEQ(this.SendIntradDayBlockDRequestToInfoFeedServer);
      l_objCorporateBulkDeal.SendEventDelBCastRequestEvntForEQ +=new CFrmMarketWatchBulkDeal.SendEventDelBCastRequestForEQ (this.SendDelIntradDayBlockDRequest );
      l_objCorporateBulkDeal.m_eventGetScripCode += new TickerPlant_UI.frmUIBase.m_DelGetScripCode(GetScripCode);
      // As with bond calc views, each bulk deal form appends its ProcessMessage, so one invocation
      // of m_objMasterDelegateToPumpDataToBulkDeal reaches all of them.
      if(m_objMasterDelegateToPumpDataToBulkDeal == null)
      {
        m_objMasterDelegateToPumpDataToBulkDeal = new m_objDelegateToPumpDataToBulkDeal(l_objCorporateBulkDeal.ProcessMessage);
      }
      else
      {
        m_objDelegateToPumpDataToBulkDeal l_objTempDelegate=new m_objDelegateToPumpDataToBulkDeal(l_objCorporateBulkDeal.ProcessMessage);
        m_objMasterDelegateToPumpDataToBulkDeal+= l_objTempDelegate ;
      }


      l_objCorporateBulkDeal.Show();


      TickerPlant_Common.CLINKLIST l_objLinkList=new TickerPlant_Common.CLINKLIST ();
      if(-1 == m_objGlobalDataInfo.GetFTDescription(f_nFTCode,l_objLinkList))
      {
        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_objEventCompanyProfileProcessFromMarketWatch()","m_objGlobalDataInfo.GetFTDescription() Failed.",1);
        return;
      }
      for(int i=0;i<l_objLinkList.GetNoOfNodes();i++)
      { 
        object l_objTemp = l_objLinkList.GetNode(i);
        CTickerPlantFTMasterRecord l_objCLorvaDexFTMasterRecord= new CTickerPlantFTMasterRecord();
        l_objCLorvaDexFTMasterRecord = (CTickerPlantFTMasterRecord)l_objTemp;
        if(l_objCLorvaDexFTMasterRecord.m_nFTCode!=0)
        {
			
						l_strCompanyName=CCommonFunctions.RemoveTrailingNullChar(l_objCLorvaDexFTMasterRecord.m_btFTDescription);
          break;
        }
      }
      if(-1==l_objCorporateBulkDeal.ShowCompanyProfileInfo(f_nSegmentID, f_nInstrumentType, f_nFTCode, l_strCompanyName, f_strInstrument, f_nUnderlyingUniqueIdentifier,f_nExpiryDate,f_nStrikePrice,f_btOptionType,f_strExchangeSymbol,f_nOprationCode,f_strFormName, l_strKey, f_nContractType))
      {
        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_objEventMarketWatchBulkDealProfileProcessFromMarketWatch()","ShowCompanyProfileInfo() Failed.",1);
        return;
      }

      // Reached only when the profile loaded. On earlier returns, f_objMarketWatchBulkDeal keeps
      // the value the caller passed.
      f_objMarketWatchBulkDeal = l_objCorporateBulkDeal;

    }



      /// <summary>
      /// This method processes bulkdeal for drag and drop
      /// </summary>
    private void l_objFrmMarketWatchBulkDeal_m_EvntProcessMarketWatchBulkDealOnDragDrop(int f_nSegmentID, int f_nInstrumentType, int f_nFTCode, string f_strInstrument, int f_nUnderlyingUniqueIdentifier, int f_nExpiryDate, double f_nStrikePrice, Byte[] f_btOptionType, string f_strExchangeSymbol, int f_nOprationCode, string f_strFormName, string f_strKey, ref CFrmMarketWatchBulkDeal f_objForm,int l_nContractType)
    {
      // Reloads an existing bulk deal form after a drop. Segment, instrument type and FT code come
      // from the first three '|' fields of f_strKey instead of the matching parameters, so
      // "3|1|500|..." gives segment 3, instrument type 1 and FT code 500. The other parameters
      // pass through unchanged.
      try
      {
        string l_strCompanyName = "";
        string[] l_objSplit = f_strKey.Split('|') ;
        int l_nSegmentID = Convert.ToInt32(l_objSplit[0]);
        int l_nInstrumentType1 = Convert.ToInt32(l_objSplit[1]);
        int l_nFTCode1 = Convert.ToInt32(l_objSplit[2]);
        CFrmMarketWatchBulkDeal l_objCorporateBulkDeal = f_objForm;

        TickerPlant_Common.CLINKLIST l_objLinkList = new TickerPlant_Common.CLINKLIST();
        if (-1 == m_objGlobalDataInfo.GetFTDescription(l_nFTCode1, l_objLinkList))
        {
          CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_objEventCompanyProfileProcessFromMarketWatch()", "m_objGlobalDataInfo.GetFTDescription() Failed.", 1);
          return;
        }
        // Same name rule as above: the first record with a non-zero FT code.
        for (int i = 0; i < l_objLinkList.GetNoOfNodes(); i++)
        {
          object l_objTemp = l_objLinkList.GetNode(i);
          CTickerPlantFTMasterRecord l_objCLorvaDexFTMasterRecord = new CTickerPlantFTMasterRecord();
          l_objCLorvaDexFTMasterRecord = (CTickerPlantFTMasterRecord)l_objTemp;
          if (l_objCLorvaDexFTMasterRecord.m_nFTCode != 0)
          {

            l_strCompanyName = CCommonFunctions.RemoveTrailingNullChar(l_objCLorvaDexFTMasterRecord.m_btFTDescription);
            break;
          }
        }
        if (-1 == l_objCorporateBulkDeal.ShowCompanyProfileInfo(l_nSegmentID, l_nInstrumentType1, l_nFTCode1, l_strCompanyName, f_strInstrument, f_nUnderlyingUniqueIdentifier, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_strExchangeSymbol, f_nOprationCode, f_strFormName, f_strKey, l_nContractType))
        {
          CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_objEventMarketWatchBulkDealProfileProcessFromMarketWatch()", "ShowCompanyProfileInfo() Failed.", 1);
          return;
        }
      }
      catch (Exception)
      {
        // Unlike the key builder, this handler logs errors and rethrows them to the drag and drop
        // caller.
        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmMarketWatchBulkDeal_m_EvntProcessMarketWatchBulkDealOnDragDrop()","ShowCompanyProfileInfo() Failed.",1);
        throw;
      }
      }
#endregion
   
    
     #endregion//end of MarketWatchMethods
   
    #endregion// end of Methods
  }

}
