/*
 * Opens a new market watch window for the bond scrips linked to a company and tracks which forms
 * are linked. The bond handler parses a pipe-separated key and looks up related debt-market
 * scrips. It builds the window from the user's default column profile and hooks it into the shared
 * data, news and maximise delegates. It then subscribes the equity scrip and each bond scrip,
 * stopping at the broadcast subscription limit. The link and unlink handlers add or remove forms
 * in a shared hashtable keyed by the form itself.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_UI;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region "event procedures for market watch"

		/// <summary>
		/// f_strKey must hold at least four '|' separated fields: segment code, market type, FT
		/// code and series. For example, "4|1|500|AB" gives segment 4, type 1, FT code 500 and
		/// series bytes for "AB". f_strSymbol is used only in the window title. Any exception
		/// inside is logged and swallowed, so callers get no failure signal.
		/// </summary>
		public void f_objfrmMarketWatch_m_eventBond(string f_strKey,string f_strSymbol)
		{
			try
			{
				CfrmMarketWatch objfrmMarketWatch=null;

                // A key with fewer than four fields throws here and ends in the outer catch.
                string[] strSplittedMarketWatchKey=f_strKey.Split('|');
				int nMarketSegmentCode =Convert.ToInt32(strSplittedMarketWatchKey[0]);
				
				int nMarketType=Convert.ToInt32(strSplittedMarketWatchKey[1]);

				int nFTCode =Convert.ToInt32(strSplittedMarketWatchKey[2]);
				byte [] bSeries= new byte[2];
				bSeries=System.Text.Encoding.ASCII.GetBytes(strSplittedMarketWatchKey[3]);

				string strMarketWatchTitle=String.Concat(f_strSymbol," - BONDS");
				
				ArrayList alKeyValues = new ArrayList();

				string strKeyNSECurrency="";
				// Every request built below uses the ASCII code of 'N' as its market type,
				// whatever market type came in the key.
				byte bMarketType=Convert.ToByte('N');
				// Only segment 4 with market type 1 fills alKeyValues. Any other combination
				// leaves the list empty, so the method returns below without opening a window.
				switch(nMarketSegmentCode)
				{
					case 4 :
						switch(nMarketType)
						{
							case 1 ://NSEBonds 
								
								if (-1 == m_objNSEDataInfo.GetNSEWDMScripFromCompanyFTCode(nFTCode,ref alKeyValues))
								{	
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_eventBond()","f_objfrmMarketWatch_m_eventBond :NSE WDM  GetNSEWDMScripFromCompanyFTCode () Failed ."); 
								}
							
								break;

						}
					
						break;
				
				}
				// With no related scrips, nothing is opened or subscribed.
				if(alKeyValues.Count <= 0)
					return;

				if (null==objfrmMarketWatch)
				{
					// A return value of -1 means the worksheet already holds its maximum number of
					// windows.
					if (-1 == CheckMaxWindowsLimitInWorkSheet())
					{
						return;
					}

					XmlDocument ocfgProfileDOM=new XmlDocument();
					string strProfileName="";
					string strdefaultprofilename="";
					string configFileName = "";
							// The preferences and column profile files live in a per-user folder
							// under the startup path, named by the logon user id with trailing
							// nulls stripped.
							configFileName=CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\"+ CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId)+"\\Preferences.dat";
						string columnFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\"+ CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\COLUMNPROFILE";
					if(File.Exists(configFileName))
					{

						try
						{
							ocfgProfileDOM.LoadXml(File.ReadAllText(configFileName));
							XmlElement xmlDocumentElement=ocfgProfileDOM.DocumentElement;
							if (xmlDocumentElement.ChildNodes.Count>0)
							{
								foreach (XmlNode node2 in xmlDocumentElement.ChildNodes)
								{
									switch (node2.Name)
									{
										case "ColumnProfile":
										if (node2.HasChildNodes)
										{
											// Only the first child of ColumnProfile is read, and
											// only when it is named Setting. Its
											// DefaultColumnProfile attribute is required, or an
											// exception is thrown and caught below.
											if (node2.ChildNodes[0].Name == "Setting")
											{
												strdefaultprofilename=node2.ChildNodes[0].Attributes["DefaultColumnProfile"].Value ;
											}
										}
										break;
									}
								}
							}
						}	
						catch( Exception ex)
						{
							// A Preferences.dat that cannot be parsed is logged and deleted, so
							// the next window starts without a default profile.
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," f_objfrmMarketWatch_m_eventBond()",ex.Message);
							File.Delete(configFileName);
						}
					}
					// The default profile is adopted unless it is empty or the literal "NONE". In
					// those cases the empty profile name is passed to the column reader.
					if (strdefaultprofilename !="" && strdefaultprofilename !="NONE" && strProfileName=="")
					{
						strProfileName=strdefaultprofilename;
					}

					CMarketWatchAttribute objMarketWatchAttribute=new CMarketWatchAttribute();
					objMarketWatchAttribute.ColumnProfileName="";
			
					CColumnInfo ocfgProfileColumns=new CColumnInfo();
					CColumnProfileReader objclsColumnprofile=new CColumnProfileReader(m_stInfoFeedUserLogOnResponse,strProfileName);
					objclsColumnprofile.GetColumnInfo(strProfileName, ref ocfgProfileColumns);
					objMarketWatchAttribute.ColumnProfileName=strProfileName;
				
					objMarketWatchAttribute.ShowGrid = CUIFunctions.ShowGrid;

					objfrmMarketWatch=new CfrmMarketWatch(ocfgProfileColumns,objMarketWatchAttribute,(short)0,this.m_stMarketWatchProperties);
					objfrmMarketWatch.MdiParent = this;
					objfrmMarketWatch.TickColorForBackGround=CUIFunctions.MktWatchTickColorForBackGround ;
 
					// The first window creates each multicast delegate; later windows are
					// appended, so one broadcast reaches every open market watch.
					if (i == null)
					{
						this.i = new m_objDelegateToPumpDataToMWForMiniMaxi(objfrmMarketWatch.WindowStateMaximised);
					}
					else
					{
						this.i += new m_objDelegateToPumpDataToMWForMiniMaxi(objfrmMarketWatch.WindowStateMaximised);
					}

					if(null == m_objMasterDelegateToPumpData)
					{
						m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(objfrmMarketWatch.ProcessMessage);
					}
					else
					{
						m_objMasterDelegateToPumpData += new m_objDelegateToPumpData(objfrmMarketWatch.ProcessMessage);
					}

					if(null == m_objMasterDelegateToPumpNewsData)
					{
						m_objMasterDelegateToPumpNewsData = new m_objDelegateToPumpNewsData(objfrmMarketWatch.ProcessNewsMessage);
					}
					else
					{
						m_objMasterDelegateToPumpNewsData += new m_objDelegateToPumpNewsData(objfrmMarketWatch.ProcessNewsMessage);
					}

					//Send The News  and tp Control Bcast to infofeedServer
					this.SendDJNewsAddRequestToInfofeedServer(6,1);
					this.SendTPNewsAddRequestToInfofeedServer(11,1);

					AttachMarketWatchEvents(objfrmMarketWatch);
					objfrmMarketWatch.SetMarketWatchTitle(strMarketWatchTitle);
				
				}

				if (1 == objfrmMarketWatch.IsKeyExistsInMarketWatch(f_strKey))
				{
					CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_eventBond()","IsKeyExistsInMarketWatch() Failed during adding the EQ scrip ");
					return;
				}

				new CTickerPlantNSEEQTouchline();

				tagInfoFeedNSEEQProfileReq 	NSEEQProfileReq = new tagInfoFeedNSEEQProfileReq();

				NSEEQProfileReq.FTCode		=	nFTCode;

				NSEEQProfileReq.MarketType	=	bMarketType;

				NSEEQProfileReq.Series		=	new byte[3];

				// Series has room for three bytes. A series string longer than three ASCII
				// characters throws here and is logged by the outer catch.
				Buffer.BlockCopy(bSeries,0,NSEEQProfileReq.Series, 0, bSeries.Length);

				// The limit applies only to keys not already broadcast. For example, with 50 sent
				// and a limit of 50, 50 + 1 > 50 refuses the new key. The window is then detached
				// from all three delegates and disposed before returning.
				if (0 == this.m_objControlBCastMonitor.IsBCastKeyExist(f_strKey))
				{
					if(this.m_nBCastSentForMarketWatch + 1 > this.m_nMaxBCastLimitFoMarketwatch)
					{
						CTopMostMessageBox.Show (" Maximum subscription limit exceeded.","Ticker MVT™" ,
							MessageBoxButtons.OK , MessageBoxIcon.Exclamation);
						this.i -= new m_objDelegateToPumpDataToMWForMiniMaxi(objfrmMarketWatch.WindowStateMaximised);
						m_objMasterDelegateToPumpData -= new m_objDelegateToPumpData(objfrmMarketWatch.ProcessMessage);
						m_objMasterDelegateToPumpNewsData -= new m_objDelegateToPumpNewsData(objfrmMarketWatch.ProcessNewsMessage);
						objfrmMarketWatch.Dispose();
						return;
					}
				}
				
				ArrayList l_alNSEEQProfileReqList = new ArrayList();
				l_alNSEEQProfileReqList.Add(NSEEQProfileReq);


                // The touchline scrip is added to the window before the control broadcast request
                // is sent for it.
                if (-1 == this.ProcessNSEEQTouchlineScrip(objfrmMarketWatch, nFTCode, bSeries, bMarketType))
				{
					CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_eventBond()","ProcessNSEEQTouchlineScrip() Failed");
					return;
				}


				if(l_alNSEEQProfileReqList.Count>0)
				{
					// The second argument 1 is passed unchanged to the control broadcast sender.
					if(-1==this.ProcessNSEEQCntrlBCast(l_alNSEEQProfileReqList,1))				
					{
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_eventBond()","ProcessNSEEQCntrlBCast() Failed");
						return;
					}
					l_alNSEEQProfileReqList.Clear();
				}



				int nLoopCount=0;
				// Each related scrip entry is split on '|': field 2 is its FT code and field 3 its
				// symbol. Segment 4 is passed as the second argument to CreateKey.
				for(nLoopCount=0;nLoopCount<alKeyValues.Count;nLoopCount++)
				{
					
					string strSerializedKeyValue= alKeyValues[nLoopCount].ToString();
					string[] strSplittedKeyValue = strSerializedKeyValue.Split('|');
					int nFTCode1=Convert.ToInt32(strSplittedKeyValue[2]);
					string strKeyValue = strSplittedKeyValue[3];
                    byte[] bSymbol = new byte[26];
                    bSymbol = System.Text.Encoding.ASCII.GetBytes(strKeyValue);

					// strKeyNSECurrency is passed by ref and reused across iterations. A failed or
					// empty key skips only that scrip, not the remaining ones.
					if(-1 == CNSEWDMTouchlineDetail.CreateKey(nMarketSegmentCode ,4, nFTCode1, bSymbol, ref strKeyNSECurrency))
					{
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_eventBond()","CNSEFAOTouchlineDetail.CreateKey() Failed.");
						continue;
					}
					// Scrips already shown in this window are skipped, so duplicates in
					// alKeyValues add one row.
					if (strKeyNSECurrency =="" || 1 == objfrmMarketWatch.IsKeyExistsInMarketWatch(strKeyNSECurrency))
					{
						continue;
					}
					
					tagInfoFeedNSEWDMProfileReq NSEWDMProfileReq = new tagInfoFeedNSEWDMProfileReq();
					NSEWDMProfileReq.FTCode		=	nFTCode1;

					NSEWDMProfileReq.Symbol		=	new byte[26];

					NSEWDMProfileReq.Symbol =bSymbol;
					
					if (0 == this.m_objControlBCastMonitor.IsBCastKeyExist(strKeyNSECurrency))
					{
						// Unlike the equity check above, reaching the limit here returns at once.
						// Remaining bonds are not added and the window is not shown.
						if(this.m_nBCastSentForMarketWatch + 1 > this.m_nMaxBCastLimitFoMarketwatch)
						{
							CTopMostMessageBox.Show (" Maximum subscription limit exceeded.","Ticker MVT™" ,
								MessageBoxButtons.OK , MessageBoxIcon.Exclamation);
							return;
						}
					}
				
					ArrayList l_alNSEFAOProfileReqList = new ArrayList();
					l_alNSEFAOProfileReqList.Add(NSEWDMProfileReq);
					// A failure to add a bond row or send its broadcast skips that bond and
					// continues with the next.
					if (-1 == this.ProcessNSEWDMTouchlineScrip(objfrmMarketWatch,nFTCode1,bSymbol))
					{
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_eventBond()","ProcessNSEFAOTouchlineScrip() Failed");
						continue;
					}

					if(l_alNSEFAOProfileReqList.Count>0)
					{
						if(-1==this.ProcessNSEWDMCntrlBCast(l_alNSEFAOProfileReqList,1))				
						{
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_eventBond()","ProcessNSEFAOCntrlBCast() Failed");
							continue;
						}
						l_alNSEFAOProfileReqList.Clear();
					}

				}
				this.Refresh();		// Refreshing
				objfrmMarketWatch.Show();
				this.Refresh();
				objfrmMarketWatch.Show();
				objfrmMarketWatch.m_bPortfolioChanged=true;
			}
			catch(Exception)
			{
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"f_objfrmMarketWatch_m_eventBond()","f_objfrmMarketWatch_m_eventBond() Failed");
			}
			
		}

		#endregion

		#region " event procedures for link unlink forms "

		/// <summary>
		/// The form is both key and value. The ContainsKey guard stops Hashtable.Add from throwing
		/// on a form that is already linked.
		/// </summary>
		private void f_objfrm_m_eventBtnClickLinked(System.Windows.Forms.Form f_objForm)
		{
			if (!m_objhashtableLinkedFormsObj.ContainsKey(f_objForm))
			{
				m_objhashtableLinkedFormsObj.Add(f_objForm, f_objForm);
			}
		}

		/// <summary>
		/// Removing an unlinked form is guarded, so repeated unlink clicks leave the table
		/// unchanged.
		/// </summary>
		private void f_objfrm_m_eventBtnClickUnlinked(System.Windows.Forms.Form f_objForm)
		{
			if(m_objhashtableLinkedFormsObj.ContainsKey(f_objForm))
			{
				m_objhashtableLinkedFormsObj.Remove(f_objForm);
			}
		}

			#endregion
	}
}
