/*
 * Closes the current workspace, checks which arbitrage exchange pairs the user may configure, and
 * runs the periodic news refresh. Each refresh-timer tick turns the per-source last-update
 * timestamps into a "30=" filter and collects the user's news privileges. It then calls the news
 * web service through FillNewsRequestStructure and GetMessageFromNewsService, which sets an
 * optional HTTP proxy from registry values and deflates the reply into a DataSet. New rows are
 * merged into m_objDataSetNews and move each source's timestamp forward, so later ticks ask only
 * for newer items. When no window object is passed, the service call instead downloads an
 * attachment, inflates it and saves it under the user's Attachments folder.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using System.IO;
using System.Security;

using System.Threading;
using System.Runtime.CompilerServices;
using System.Text;
using System.Diagnostics;
using System.Data;

using System.Net;

using DialogResult = System.Windows.Forms.DialogResult;
using System.Collections.Generic;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_UI.TPNTTerminalNews;
using SelveLor;
using DalvaRix;
// keyboard support

using System.Runtime.InteropServices.ComTypes;
#region UICLASSREFERENCE
using CCommFnd = TickerPlant_UI.CUIFunctions;																  

using TPCommFnd = TickerPlant_Common.CCommonFunctions;														  
using TorveZo;
#endregion UICLASSREFERENCE

namespace BriroDor
{
		public partial class CMDITerminalApp : Form
		{
				private void m_MenuItemCloseWorkSpace_Click(object sender, EventArgs e)
				{
						bool bTPDefaultFlag = false;
				  
						// Both sides are upper-cased, so any workspace whose name starts with
						// "TPDefault" in any letter case closes without the save prompt.
						if (m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper().Trim()))
						{
								bTPDefaultFlag = true;
						}

						if (!bTPDefaultFlag)
						{
								// Yes saves and then closes, No closes without saving, and Cancel
								// returns at once with every window and tab left open.
								DialogResult oDRResult = CTopMostMessageBox.Show("Do You Want to Save WorkSpace?", "WorkSpace Manager", MessageBoxButtons.YesNoCancel);

						  
								if (oDRResult == DialogResult.Yes)
								{
										// If SaveWorkSpace returns -1 the failure is logged and
										// the method returns, so nothing is closed after a failed
										// save.
										if (-1 == SaveWorkSpace(m_MenuItemTextBoxWrkSpaceName.Text))
										{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemNewWorkSpace_Click()", " SaveWorkSpace() Failed.", 1);
												return;
										}
								} 
								else if (oDRResult == DialogResult.Cancel)
								{
										return;
								}
						}


						// The first tab survives the close, so its caption is reset to the default
						// worksheet name and recorded as the previous worksheet.
						m_TabControlWorkSheet.TabPages[0].Text = WORKSPACE_WORKSHEET_ONE_STRING;
						m_strPreviousWorkSheet = m_TabControlWorkSheet.TabPages[0].Text;

						m_MenuItemWorkSpace1.Checked = false;

				  
						m_statWorkSpaceName.Text = "";
						m_strSelectedWorkSpace = "";

					   

						// nMdiCount tracks the index of the last MDI child, so children close from
						// last to first, and the loop ends only when MdiChildren is empty.
						int nMdiCount = MdiChildren.Length;

						while (MdiChildren.Length != 0)
						{
								Form oMdiForm = MdiChildren[nMdiCount - 1];
						  
								// m_bClosingWorkSpace stays false while child and floating windows
								// close, and is set true only before the extra tabs are removed,
								// so handlers that read it can tell the two phases apart.
								m_bClosingWorkSpace = false;
																								 
								// A hidden child's closing logic is run explicitly before Close is
								// called on it.
								if (!oMdiForm.Visible)
								{
										CallFormClosingEventArtificially(oMdiForm);
								}
								
						  
								oMdiForm.Close();
								nMdiCount--;
						}

						// The loop walks a shallow clone of the Hashtable, because a Hashtable
						// enumerator throws if the table changes while a window is being closed.
						Hashtable oTemFloatWindowsCollection =(Hashtable)m_objFloatWindowsCollection.Clone();

						foreach (DictionaryEntry oDictionaryEntry in oTemFloatWindowsCollection)
						{
								Form oTemForm = (Form)oDictionaryEntry.Value;
								oTemForm.Close();
						}

						EnableWorkSpaceConfiguration(true);  

						m_bClosingWorkSpace = true;
						 
						// Counting down from the last tab keeps the remaining indices valid and
						// never reaches index 0. For example, TabCount 4 closes tabs 3, 2 and 1.
						for (int i = m_TabControlWorkSheet.TabCount; i > 1; i--)
						{
								m_TabControlWorkSheet.CloseTab(i - 1, m_TabControlWorkSheet.TabPages[i - 1].Text);
						}
						// Worksheet info is cleared only when the tab control is hidden.
						if (!m_bTabCotrolVisible)
						{
								m_objHashTableWorkSheetInfo.Clear();
						}

				}


				private void m_RotationToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
				{
						if (m_RotationToolStripMenuItem.Checked == true)
						{


						}
				}

				private void m_objWorkspaceRotationTimer_Tick(object sender, EventArgs e)
				{
						

				}
				/// <summary>
				/// Returns -1 when any missing privilege blocks the given pair string, otherwise 0.
				/// Each IsUserPrivilegesAllowed call that returns 0 rejects its own list of exact,
				/// case-sensitive pair strings. For example, "NSE/BSE" is rejected if either the
				/// (3,1) or the (4,1) check returns 0, and "MCX FAO/NCDEX FAO" is rejected by the
				/// (2,1) or the (9,1) check. A string in no list always gets 0.
				/// </summary>
				private short CheckArbitrageConfigurationPrivilege(string f_strArbitrageConfiguration)
				{

						if (CCommFnd.IsUserPrivilegesAllowed(3, 1) == 0)
						{
								if (f_strArbitrageConfiguration == "NSE/BSE" || f_strArbitrageConfiguration == "BSE/NSE"
										|| f_strArbitrageConfiguration == "BSE/NSE FAO" || f_strArbitrageConfiguration == "NSE FAO/BSE")
								{
										return -1;
								}
						}
						if (CCommFnd.IsUserPrivilegesAllowed(4, 1) == 0)
						{
								if (f_strArbitrageConfiguration == "NSE/BSE" || f_strArbitrageConfiguration == "BSE/NSE"
										|| f_strArbitrageConfiguration == "NSE/NSE FAO" || f_strArbitrageConfiguration == "NSE FAO/NSE")
								{
										return -1;
								}
						}
						if (CCommFnd.IsUserPrivilegesAllowed(4, 2) == 0)
						{
								if (f_strArbitrageConfiguration == "NSE/NSE FAO" || f_strArbitrageConfiguration == "BSE/NSE FAO"
										|| f_strArbitrageConfiguration == "NSE FAO/NSE" || f_strArbitrageConfiguration == "NSE FAO/BSE" ||f_strArbitrageConfiguration == "NSE FAO/NSE FAO")
								{
										return -1;
								}
						}
						if (CCommFnd.IsUserPrivilegesAllowed(2, 1) == 0)
						{
								if (f_strArbitrageConfiguration == "MCX FAO/MCX FAO" || f_strArbitrageConfiguration == "MCX FAO/NCDEX FAO" || f_strArbitrageConfiguration == "NCDEX FAO/MCX FAO")
								{
										return -1;
								}
						}
						if (CCommFnd.IsUserPrivilegesAllowed(9, 1) == 0)
						{
								if (f_strArbitrageConfiguration == "NCDEX FAO/NCDEX FAO" || f_strArbitrageConfiguration == "MCX FAO/NCDEX FAO" || f_strArbitrageConfiguration == "NCDEX FAO/MCX FAO" )
								{
										return -1;
								}
						}
					   
						return 0;
				}


				/// <summary>
				/// Holds the composite "source:time" string that the refresh tick sends as the
				/// value of the "30=" filter.
				/// </summary>
				public string LastUpdateTime
				{
						get
						{
								return (m_strLastUpdateTime);
						}
						set
						{
								m_strLastUpdateTime = value;
						}
				}

				/// <summary>
				/// This and the next four int properties hold the newest news time per source. The
				/// refresh tick writes them into LastUpdateTime as sources 1, 2, 3, 4 and 6, in
				/// that order.
				/// </summary>
				public int LastUpdateTimeDJ
				{
						get
						{
								return (m_nLastUpdateTimeDJ);
						}
						set
						{
								m_nLastUpdateTimeDJ = value;
						}
				}

				public int LastUpdateTimeTW
				{
						get
						{
								return (m_nLastUpdateTimeTW);
						}
						set
						{
								m_nLastUpdateTimeTW = value;
						}
				}

				public int LastUpdateTimePTI
				{
						get
						{
								return (m_nLastUpdateTimePTI);
						}
						set
						{
								m_nLastUpdateTimePTI = value;
						}
				}

				public int LastUpdateTimeAW
				{
						get
						{
								return (m_nLastUpdateTimeAW);
						}
						set
						{
								m_nLastUpdateTimeAW = value;
						}
				}

				public int LastUpdateTimeBseNews
				{
						get
						{
								return (m_nLastUpdateTimeBSENews);
						}
						set
						{
								m_nLastUpdateTimeBSENews = value;
						}
				}


				/// <summary>
				/// Builds the path relative to a folder named after the login id and stores it in
				/// m_strDJNewsFilePath, which AppendDJNewsInFile reads. Any old file is deleted
				/// first because FileMode.CreateNew throws IOException when the file already
				/// exists, so each call leaves an empty file.
				/// </summary>
				private short CreateDJNewsFile(string f_strLoginId)
				{
					
						m_strDJNewsFilePath = f_strLoginId + "\\DJNews.dat";
					  
						if (File.Exists(m_strDJNewsFilePath))
						{
								File.Delete(m_strDJNewsFilePath);
						}
			  

						FileStream oFS = new FileStream(m_strDJNewsFilePath, FileMode.CreateNew);

						BinaryWriter oBWriter = new BinaryWriter(oFS);

						oBWriter.Close();
						oFS.Close();

						return 0;

				}

				/// <summary>
				/// Appends one fixed-size record only if the file created by CreateDJNewsFile
				/// exists; otherwise nothing is written and 0 is still returned.
				/// </summary>
				private short AppendDJNewsInFile(TickerPlant_DowJonesNews.CTickerPlantDJNewsMsg f_objTickerPlantDJNewsMsg)
				{

						CCommonNewsData objCommonNewsData = new CCommonNewsData();

						objCommonNewsData.CopyFrom(f_objTickerPlantDJNewsMsg);

						if (File.Exists(m_strDJNewsFilePath))
						{
								TickerPlant_DowJonesNews.tagTerminalDisplayDJNews stTerminalDisplayNB;
								stTerminalDisplayNB.GmtDate = objCommonNewsData.m_btGmtDate;
								stTerminalDisplayNB.GmtTime = objCommonNewsData.m_btGmtTime;
								stTerminalDisplayNB.Headline = objCommonNewsData.m_btHeadline;
								stTerminalDisplayNB.ProductID = objCommonNewsData.m_btProductID;
								stTerminalDisplayNB.ServiceID = objCommonNewsData.m_btServiceID;
								stTerminalDisplayNB.MsgDate = objCommonNewsData.m_btMsgDate;
								stTerminalDisplayNB.MsgSequenceNo = objCommonNewsData.m_btMsgSequenceNo;

								FileStream oFileStreamDJForAppend = new FileStream(m_strDJNewsFilePath, FileMode.Append);

								BinaryWriter oBinaryWriter = new BinaryWriter(oFileStreamDJForAppend); 
								IntPtr ptrTerminalDisplayNb;
								// The struct is converted into bytes by marshalling it into a
								// CoTaskMem buffer of Marshal.SizeOf bytes and copying those bytes
								// back into a managed array. The buffer is then freed.
								int size = Marshal.SizeOf(stTerminalDisplayNB);
								byte[] arr = new byte[size];

								ptrTerminalDisplayNb = Marshal.AllocCoTaskMem(arr.Length);
								Marshal.StructureToPtr(stTerminalDisplayNB, ptrTerminalDisplayNb, true);
								Marshal.Copy(ptrTerminalDisplayNb, arr, 0, arr.Length);
								Marshal.FreeCoTaskMem(ptrTerminalDisplayNb);

								// Every record has the same length, so the file is a plain
								// sequence of equal-size structs.
								oBinaryWriter.Write(arr);  

								oBinaryWriter.Close();
								oFileStreamDJForAppend.Close();
						}

						return 0;
				}

				/// <summary>
				/// Creates an empty file; FileMode.CreateNew makes this throw if the path already
				/// exists, so callers must remove any old file first.
				/// </summary>
				public short CreateFile(string f_strFilePath)
				{
						FileStream oFS = new FileStream(f_strFilePath, FileMode.CreateNew);

						BinaryWriter oBWriter = new BinaryWriter(oFS);

						oBWriter.Close();
						oFS.Close();

						return 0;

				}


				/// <summary>
				/// Does nothing, not even replacing f_DataSetResponse, while m_nLoginStatus is 0. A
				/// null f_objWindow selects attachment download to disk; any other value selects a
				/// news query whose reply becomes f_DataSetResponse.
				/// </summary>
				public void GetMessageFromNewsService(object f_objWindow, tagTerminalNewsRequest f_stTerminalNewsRequest, ref DataSet f_DataSetResponse)
				{
						if (m_nLoginStatus == 0)
						{
								return;
						}
						try
						{
								byte[] arrbyProxyBytesReceived = null;


								BriroDorNews objNews =
										new BriroDorNews();
								TickerPlant_UI.TPNTTerminalNews.tagInfofeedNewsRequest stInfoFEedNewsrq = new tagInfofeedNewsRequest();

								string strProxyUserIdg = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();
								string strProxyPasswordRegistryValue = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();


								if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
								{
																								
									int indexOfSemiColon = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');
									string strServerAddress = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, indexOfSemiColon);
									string strProxyUrlOfProxyServer = "http://" + strServerAddress + "/";

									try
									{
										WebProxy objWebProxy = new WebProxy(strProxyUrlOfProxyServer, true);
										objNews.Proxy = objWebProxy;

										// With domain login enabled, the proxy gets the current
										// Windows credentials; otherwise it gets the trimmed user
										// and password from the registry.
										if (CCommonFunctions.m_bDomainLoginEnabled)
										{
											objWebProxy.Credentials = CredentialCache.DefaultCredentials;
										}
										else
										{
											objWebProxy.Credentials = new NetworkCredential(strProxyUserIdg, strProxyPasswordRegistryValue);
										}
										objNews.Proxy = objWebProxy;
									}
									catch(Exception e)
									{
										// A proxy setup error is logged and the call returns with
										// the response left as it was.
										CErrorLog.WriteLog(TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetMessageFromNewsService  --- 2222 failed", e.Message, 1);
										return;
									}
								
							   }
							
								// The service URL is read from the "NewsServiceURL" configuration
								// setting on every call.
								objNews.Url = CCommonFunctions.ConfigurationSettings("NewsServiceURL");

								stInfoFEedNewsrq.UserId = f_stTerminalNewsRequest.UserId;
								stInfoFEedNewsrq.UserKey = f_stTerminalNewsRequest.UserKey;
								stInfoFEedNewsrq.InstrumentType = f_stTerminalNewsRequest.InstrumentType;
								stInfoFEedNewsrq.MsgCode = f_stTerminalNewsRequest.MsgCode;
								stInfoFEedNewsrq.SegmentId = f_stTerminalNewsRequest.SegmentId;
								stInfoFEedNewsrq.FilterCriteria = f_stTerminalNewsRequest.FilterCriteria;
								stInfoFEedNewsrq.UserPrivileges = f_stTerminalNewsRequest.UserPrivileges;
							   
							   
							   if (f_objWindow == null)
							   {
									string strDecodedUserId;
									strDecodedUserId = CCommonFunctions.RemoveTrailingNullChar(stInfoFEedNewsrq.UserId);
									// The folder is the startup path, then the user id with
									// trailing nulls removed, then "\Attachments\". The file name
									// is the text after the last backslash of FilterCriteria
									// decoded as ASCII; for example "a\b\report.pdf" gives
									// "report.pdf". Text without a backslash is used whole because
									// LastIndexOf returns -1.
									string m_strTmpSendMailPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + strDecodedUserId + @"\Attachments\";
									string filterCrit = System.Text.Encoding.ASCII.GetString(stInfoFEedNewsrq.FilterCriteria); 
									objNews.GetTPILNewsAttachment(stInfoFEedNewsrq, ref arrbyProxyBytesReceived);
									f_DataSetResponse = new DataSet();
									byte[] arrbyProxyBytes = null;

									if (arrbyProxyBytesReceived != null)
									{
										arrbyProxyBytes = DecompressNewsData(arrbyProxyBytesReceived);
									}

									// The folder is created if missing so that GetFiles and the
									// FileStream below have a directory to work in.
									if (!System.IO.Directory.Exists(m_strTmpSendMailPath))
									{
										System.IO.Directory.CreateDirectory(m_strTmpSendMailPath);
									}
									DirectoryInfo di = new DirectoryInfo(m_strTmpSendMailPath);
									FileInfo[] fi = di.GetFiles();
									filterCrit = filterCrit.Substring((filterCrit.LastIndexOf('\\'))+1);
									
									// Removes any existing file whose ToString() equals the
									// attachment name, so the CreateNew open below does not fail
									// on a leftover copy.
									foreach (FileInfo tempfi in fi)
									{
										if (tempfi.ToString() == filterCrit)
										{
											tempfi.Delete();
										}
									}
									// The folder path ends with its separator: the file is the one the checks below and the mail sender
									// (MailSenderApp, "<user>\Attachments\<name>") name; a second separator made another name under Mono.
									FileStream oFileStreamSendMail = new FileStream(m_strTmpSendMailPath + filterCrit, FileMode.CreateNew);
									// BinaryWriter.Write throws ArgumentNullException when
									// arrbyProxyBytes is null (no reply or a failed inflate). That
									// error is caught and logged, which leaves an empty file on
									// disk.
									BinaryWriter oBinaryWriterPreFilteredNews = new BinaryWriter(oFileStreamSendMail, Encoding.UTF8);
									try
									{
										oBinaryWriterPreFilteredNews.Write(arrbyProxyBytes);
									}
									catch (Exception ex) 
									{
										CErrorLog.WriteLog(TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetMessageFromNewsService  --- 1  failed", ex.Message, 1);
									}
									finally
									{
										oBinaryWriterPreFilteredNews.Close();
										oFileStreamSendMail.Close();
									}
									
									try
									{
										// An empty attachment name ends the call here, without
										// opening anything.
										if (filterCrit == "")
											return;
										// A true m_isSendMailDetail forces m_isSendMail to true.
										// The saved file is opened with its associated program
										// through Process.Start only when m_isSendMail ends up
										// false.
										if (m_isSendMailDetail)
										{
											m_isSendMail = m_isSendMailDetail;

										}
										if (m_isSendMail == false)
										{
											if (File.Exists(m_strTmpSendMailPath + filterCrit))
											{
												Process.Start(m_strTmpSendMailPath + filterCrit);
											}										 
										}
										
									}
									catch (Exception ex)
									{
										CErrorLog.WriteLog(TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetMessageFromNewsService  --- 2 failed", ex.Message, 1);
									}
									
							   }
							   else
							   {
							   

								 
										 // A null reply leaves f_DataSetResponse as a new, empty
										 // DataSet; otherwise the DataSet is rebuilt from the
										 // compressed bytes.
										 objNews.GetTPILNewsData(stInfoFEedNewsrq, ref arrbyProxyBytesReceived);
										 int nDataSetDecompresed = 0;
										 f_DataSetResponse = new DataSet();
										 if (arrbyProxyBytesReceived != null)
										 {
												f_DataSetResponse=DecompressDataSet(arrbyProxyBytesReceived, out nDataSetDecompresed);
										 }
							  }
										   
						}
						catch (Exception e)
						{
								// Off the thread named "MAIN STA UI THRD", including threads with
								// no name, the error is rethrown wrapped with the thread name; on
								// that thread it is swallowed.
								if (Thread.CurrentThread.Name != "MAIN STA UI THRD")
								{
									throw new Exception("WebSrvc Call Fail Msg " + e.Message + " Thread Name " + Thread.CurrentThread.Name);
								}
						} 


				}

				/// <summary>
				/// Inflates raw deflate bytes by reading the whole DeflateStream through
				/// ReadFullStream. Any exception, including a null input rejected by the
				/// MemoryStream constructor, is logged and null is returned.
				/// </summary>
				public byte[] DecompressNewsData(byte[] f_btcompressedData)
				{
					byte[] bytes = null;
					try
					{
						MemoryStream ms = new MemoryStream(f_btcompressedData);
						ms.Seek(0, SeekOrigin.Begin);

						using (System.IO.Compression.DeflateStream decompressedStream = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Decompress, true))
						{
							bytes = ReadFullStream(decompressedStream);

							decompressedStream.Flush();
							decompressedStream.Close();
						}

						ms.Flush();
						ms.Close();
					}
					catch (Exception e)
					{
						CErrorLog.WriteLog("web service interface.cs", "DecompressData", e.Message, 1);
					}
					return bytes;

				}
				/// <summary>
				/// Unlike the other overload, this one always queries news data whatever
				/// f_objWindow is, always uses the registry user and password for the proxy, and
				/// only logs errors off the main UI thread instead of rethrowing them.
				/// </summary>
				public void GetMessageFromNewsService(object f_objWindow, tagTerminalNewsRequest f_stTerminalNewsRequest, ref tagTerminalNewsRequest f_stTerminalNewsResponse, ref DataSet f_DataSetResponse)
				{
						if (m_nLoginStatus == 0)
						{
								return;
						}
						
						try
						{

								byte[] arrbyProxyBytesReceived = null;

								
								BriroDorNews objNews = new BriroDorNews();

								TickerPlant_UI.TPNTTerminalNews.tagInfofeedNewsRequest stInfoFEedNewsrq = new tagInfofeedNewsRequest();
								TickerPlant_UI.TPNTTerminalNews.tagInfofeedNewsRequest stInfoFEedNewsResponse = new tagInfofeedNewsRequest();
								
								string strProxyUserIdg = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();
								string strProxyPasswordRegistryValue = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();


								if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
								{

									int indexOfSemiColon = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');
									string strServerAddress = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, indexOfSemiColon);
									string strProxyUrlOfProxyServer = "http://" + strServerAddress + "/";

									try
									{
										WebProxy objWebProxy = new WebProxy(strProxyUrlOfProxyServer, true);

										objWebProxy.Credentials = new NetworkCredential(strProxyUserIdg, strProxyPasswordRegistryValue);
										objNews.Proxy = objWebProxy;
									}
									catch (Exception e)
									{
										CErrorLog.WriteLog(TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetMessageFromNewsService  --- 2222 failed", e.Message, 1);
										return;
									}
								}
							  
								objNews.Url = CCommonFunctions.ConfigurationSettings("NewsServiceURL");
								
								stInfoFEedNewsrq.UserId = f_stTerminalNewsRequest.UserId;
								stInfoFEedNewsrq.UserKey =  f_stTerminalNewsRequest.UserKey;
								stInfoFEedNewsrq.InstrumentType = f_stTerminalNewsRequest.InstrumentType;
								stInfoFEedNewsrq.MsgCode = f_stTerminalNewsRequest.MsgCode;
								stInfoFEedNewsrq.SegmentId = f_stTerminalNewsRequest.SegmentId;
								stInfoFEedNewsrq.FilterCriteria = f_stTerminalNewsRequest.FilterCriteria;
								stInfoFEedNewsrq.UserPrivileges = f_stTerminalNewsRequest.UserPrivileges;

								// After the call, the response struct's fields are copied from
								// stInfoFEedNewsResponse, a fresh struct that the code here never
								// passes to the service.
								objNews.GetTPILNewsData(stInfoFEedNewsrq, ref arrbyProxyBytesReceived);
								f_stTerminalNewsResponse.SegmentId = stInfoFEedNewsResponse.SegmentId;
								f_stTerminalNewsResponse.UserId = stInfoFEedNewsResponse.UserId;
								f_stTerminalNewsResponse.InstrumentType = stInfoFEedNewsResponse.InstrumentType;
								f_stTerminalNewsResponse.MsgCode = stInfoFEedNewsResponse.MsgCode;
								f_stTerminalNewsResponse.UserKey = stInfoFEedNewsResponse.UserKey;
								f_stTerminalNewsResponse.FilterCriteria = stInfoFEedNewsResponse.FilterCriteria;
								f_stTerminalNewsResponse.UserPrivileges = stInfoFEedNewsResponse.UserPrivileges;

								int nDataSetDecompresed = 0;
								f_DataSetResponse = new DataSet();
								if (arrbyProxyBytesReceived != null)
								{
									f_DataSetResponse = DecompressDataSet(arrbyProxyBytesReceived, out nDataSetDecompresed);
								}
						}
						catch (Exception e)
						{
								if (Thread.CurrentThread.Name != "MAIN STA UI THRD")
								{
										CErrorLog.WriteLog("NewsApp", "CallBackAsync()", e.Message, 1);
								}
						} 
				}

				/// <summary>
				/// Only stops the timer; the Tick handler stays subscribed, so StartRefreshTimer
				/// can resume it.
				/// </summary>
				public void CloseRefreshTimer()
				{
						m_objRefreshTimer.Stop();
				}

				/// <summary>
				/// Each call adds m_objRefreshTimer_Tick to the Tick event. The interval comes from
				/// TICKERPLANT_REFRESH_TIMER_FREQUENCY, and the news data sets are prepared before
				/// Start so the first tick finds them in place.
				/// </summary>
				public void StartRefreshTimer()
				{

						m_objRefreshTimer.Tick += new System.EventHandler(m_objRefreshTimer_Tick);
						m_objRefreshTimer.Interval = Convert.ToInt32(TICKERPLANT_REFRESH_TIMER_FREQUENCY);
						CheckAndCreateDowJonesDataSet();
						CheckAndCreateLorvaDexDataSet(); // the TickerPlant news table is built by CheckAndCreateLorvaDexDataSet (CMDITerminalApp.NewsDataSetsAndHeadlineConfig.cs)
						CheckAndCreateTPContentsDataSet();
						m_objRefreshTimer.Start();
				}


				/// <summary>
				/// Skips all work when there is no consumer, meaning no delegate is registered and
				/// the news popup is off.
				/// </summary>
				private void m_objRefreshTimer_Tick(object sender, System.EventArgs e)
				{

						if (m_objNewsDelegateToPumpDataSetEvent == null && !m_bShowNewsPopup)
						{
								return;
						}

						// Until the first reply has been stored, every source's time is seeded
						// from the logon response timestamp. A timestamp of 1000 gives
						// "1:1000~2:1000~3:1000~4:1000~6:1000", which FilterNewsCriteria turns
						// into "30=1:1000~2:1000~3:1000~4:1000~6:1000".
						if (m_objDataSetNews == null)
						{
								LastUpdateTimeDJ = m_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp;
								LastUpdateTimeTW = m_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp;
								LastUpdateTimePTI = m_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp;
								LastUpdateTimeAW = m_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp;
								LastUpdateTimeBseNews = m_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp;
								LastUpdateTime = "1:" + LastUpdateTimeDJ.ToString() + "~"
								+ "2:" + LastUpdateTimeTW.ToString() + "~"
								+ "3:" + LastUpdateTimePTI.ToString() + "~"
								+ "4:" + LastUpdateTimeAW.ToString() + "~"
								+ "6:" + LastUpdateTimeBseNews.ToString() ;
						}


						string strTemp ="", strTempUserPrivileges="" ;

						FilterNewsCriteria(LastUpdateTime, ref strTemp);
		  
						DataSet oDataSetTemp = new DataSet();
						// If the user has no privilege for any news source, the timer is stopped
						// and stays stopped until StartRefreshTimer runs again.
						if (-1 == CheckUserPrivileges(TICKERPLANT_ANY_NEWS, ref strTempUserPrivileges))
						{
							m_objRefreshTimer.Stop();
							return;
						}
		  
						// Asks for every source with instrument type 0 and message code 501. The
						// first argument after the user id fills f_strUserKey, which the overload
						// ignores, and the overload passes this as the window, so the reply
						// arrives as a DataSet.
						FillNewsRequestStructure(m_strUserId, null, TICKERPLANT_ANY_NEWS, 0, 501, strTempUserPrivileges, strTemp, ref oDataSetTemp);

						 
						if (oDataSetTemp != null)
						{
								if (oDataSetTemp.Tables.Count > 0)
								{

										// New rows are merged only into a dataset that already
										// exists. Its primary key on sKey makes Merge update rows
										// that share a key instead of adding duplicates.
										if (oDataSetTemp.Tables[0].Rows.Count > 0 && m_objDataSetNews != null)
										{
												m_objDataSetNews.Merge(oDataSetTemp);

												// For each source, the view is filtered to that
												// NewsSourceId and sorted by nNewsTime descending,
												// so the first row holds the newest time. A source
												// with no rows keeps its old value.
												DataView oDowjonesView = m_objDataSetNews.Tables[0].DefaultView;
												
												oDowjonesView.RowFilter = "NewsSourceId =1";
												oDowjonesView.Sort = "nNewsTime Desc";
												if (oDowjonesView.ToTable().Rows.Count > 0)
												LastUpdateTimeDJ = int.Parse(oDowjonesView.ToTable().Rows[0]["nNewsTime"].ToString());

												DataView oDataView = m_objDataSetNews.Tables[0].DefaultView;
												oDataView.RowFilter = "NewsSourceId =2";
												oDataView.Sort = "nNewsTime Desc";
												if (oDataView.ToTable().Rows.Count > 0)
												LastUpdateTimeTW = int.Parse(oDataView.ToTable().Rows[0]["nNewsTime"].ToString());

												oDataView = m_objDataSetNews.Tables[0].DefaultView;
												oDataView.RowFilter = "NewsSourceId =3";
												oDataView.Sort = "nNewsTime Desc";
												if (oDataView.ToTable().Rows.Count > 0)
												LastUpdateTimePTI = int.Parse(oDataView.ToTable().Rows[0]["nNewsTime"].ToString());

												oDataView = m_objDataSetNews.Tables[0].DefaultView;
												oDataView.RowFilter = "NewsSourceId =4";
												oDataView.Sort = "nNewsTime Desc";
												if (oDataView.ToTable().Rows.Count > 0)
												LastUpdateTimeAW = int.Parse(oDataView.ToTable().Rows[0]["nNewsTime"].ToString());

												// DefaultView is one shared object, so after these
												// steps the table's default view is left filtered to
												// NewsSourceId 6 and sorted by time.
												oDataView = m_objDataSetNews.Tables[0].DefaultView;
												oDataView.RowFilter = "NewsSourceId =6";
												oDataView.Sort = "nNewsTime Desc";
												if (oDataView.ToTable().Rows.Count > 0)
												LastUpdateTimeBseNews = int.Parse(oDataView.ToTable().Rows[0]["nNewsTime"].ToString());
											

												LastUpdateTime = "1:" + LastUpdateTimeDJ.ToString() + "~"
												+ "2:" + LastUpdateTimeTW.ToString() + "~"
												+ "3:" + LastUpdateTimePTI.ToString() + "~"
												+ "4:" + LastUpdateTimeAW.ToString() + "~"
												+ "6:" + LastUpdateTimeBseNews.ToString();
										}

										// The first reply that has a table becomes the base: a
										// copy of table 0 keyed on sKey. The per-source times are
										// not recomputed here, so the next tick still sends the
										// logon-based filter.
										if (m_objDataSetNews == null)
										{
											
												m_objDataSetNews = new DataSet();
												if (oDataSetTemp.Tables.Count > 0)
												{
                                                    m_objDataSetNews.Tables.Add(oDataSetTemp.Tables[0].Copy());
                                                    m_objDataSetNews.Tables[0].PrimaryKey = new DataColumn[1] { m_objDataSetNews.Tables[0].Columns["sKey"] };
                                                }
										}
								}
						}
                       

						// The delegate receives only this tick's new batch, not the merged
						// m_objDataSetNews.
						if (m_objNewsDelegateToPumpDataSetEvent != null)
						{
							    m_objNewsDelegateToPumpDataSetEvent(oDataSetTemp);
						}

						// The popup is checked only when popups are on and this batch has at least
						// one row.
						if (m_bShowNewsPopup && oDataSetTemp != null && oDataSetTemp.Tables.Count > 0 && oDataSetTemp.Tables[0].Rows.Count > 0)
						{
								CheckPopUpTimer(oDataSetTemp);
						}
				}


				/// <summary>
				/// Builds a pipe-separated key=value string. For example, page 2, from 100, to 200,
				/// total 50, search "abc" and 25 per page give
				/// "29=50|33=25|30=100|31=200|32=abc|34=2".
				/// </summary>
				private short FillFilterALLNews(int f_nCurrentPage, int f_nFromDateMsgTimeStamp, int f_nToDateMsgTimeStamp, int f_nTotalRecordRequired, string f_strSearchText, int f_nNewsPerPage, ref string f_strFilterString)
				{
						StringBuilder objFilterAllNews = new StringBuilder();


						objFilterAllNews.Append("29=" + f_nTotalRecordRequired.ToString() + "|");
						objFilterAllNews.Append("33=" + f_nNewsPerPage.ToString() + "|");
						objFilterAllNews.Append("30=" + f_nFromDateMsgTimeStamp.ToString() + "|");
						objFilterAllNews.Append("31=" + f_nToDateMsgTimeStamp.ToString() + "|");
						objFilterAllNews.Append("32=" + f_strSearchText + "|");
						objFilterAllNews.Append("34=" + f_nCurrentPage.ToString() );
						f_strFilterString = objFilterAllNews.ToString();
			
						return 0;
				}

				private short FilterNewsCriteria(string f_strLastUpdateTime, ref string f_strFilterString)
				{
						StringBuilder objFilterAllNews = new StringBuilder();

						objFilterAllNews.Append("30=" +f_strLastUpdateTime);

						f_strFilterString = objFilterAllNews.ToString();


						return 0;
				}

				/// <summary>
				/// Strings are ASCII-encoded, so any non-ASCII character becomes '?'. The this
				/// argument makes GetMessageFromNewsService return a DataSet instead of saving an
				/// attachment.
				/// </summary>
				private short FillNewsRequestStructure(string f_strUserId, string f_strUserKey, int f_nNewsSourceId,
						short f_nInstrumentType, short f_nNewsMsgCode, string f_strUserPrivileges, string f_strFilterCriteria, ref DataSet f_DataSetNews)
				{
						
						tagTerminalNewsRequest stNewsMessageVariables;

						stNewsMessageVariables = new tagTerminalNewsRequest();

					 
						stNewsMessageVariables.UserId = Encoding.ASCII.GetBytes(f_strUserId);
						stNewsMessageVariables.UserKey = null;  //strUserKey = null For B Client UserKey Will Not Be Used.
						stNewsMessageVariables.SegmentId = f_nNewsSourceId;
						stNewsMessageVariables.InstrumentType = (int)f_nInstrumentType;
						stNewsMessageVariables.MsgCode = f_nNewsMsgCode;
						stNewsMessageVariables.UserPrivileges = System.Text.Encoding.ASCII.GetBytes(f_strUserPrivileges);
						stNewsMessageVariables.FilterCriteria = System.Text.Encoding.ASCII.GetBytes(f_strFilterCriteria);
						

						GetMessageFromNewsService(this, stNewsMessageVariables, ref f_DataSetNews);

						return 0;
				}


				/// <summary>
				/// The same as the overload above, except that UserPrivileges is left at its
				/// default because no privilege string is taken.
				/// </summary>
				private short FillNewsRequestStructure(string f_strUserId, string f_strUserKey, int f_nNewsSourceId,
						short f_nInstrumentType, short f_nNewsMsgCode, string f_strFilterCriteria, ref DataSet f_DataSetNews)
				{

						tagTerminalNewsRequest stNewsMessageVariables;

						stNewsMessageVariables = new tagTerminalNewsRequest();

						stNewsMessageVariables.UserId = Encoding.ASCII.GetBytes(f_strUserId);
						stNewsMessageVariables.UserKey = null;  //strUserKey = null For B Client UserKey Will Not Be Used.
						stNewsMessageVariables.SegmentId = f_nNewsSourceId;
						stNewsMessageVariables.InstrumentType = (int)f_nInstrumentType;
						stNewsMessageVariables.MsgCode = f_nNewsMsgCode;
						stNewsMessageVariables.FilterCriteria = System.Text.Encoding.ASCII.GetBytes(f_strFilterCriteria);


						GetMessageFromNewsService(this, stNewsMessageVariables, ref f_DataSetNews);

						return 0;
				}

				/// <summary>
				/// For TICKERPLANT_ANY_NEWS, the non-empty per-source privilege strings are joined
				/// with "|" and the trailing pipe is removed, so Dow "a" and PTI "b" give "a|b". If
				/// every string is empty, the method returns -1 with f_strUserPrivileges set to "".
				/// Single-source ids and unlisted ids always return 0, and unlisted ids leave the
				/// string unchanged.
				/// </summary>
				private short CheckUserPrivileges(int f_nNewsSourceId, ref string f_strUserPrivileges)
				{
						switch (f_nNewsSourceId)
						{
								case TICKERPLANT_ANY_NEWS:
								string strUserPrivilegesDow = "", strUserPrivilegesTpn = "", strUserPrivilegesPTI = "", strUserPrivilegesAW = "", strUserPrivilegesBSENews="",strUserPrivilegesTPC = "";
										CheckDJPrivileges(ref strUserPrivilegesDow);
										CheckTPNPrivileges(ref strUserPrivilegesTpn);
										CheckPTIPrivileges(ref strUserPrivilegesPTI);
										CheckAWPrivileges(ref strUserPrivilegesAW);
										CheckBSENewsPrivileges(ref strUserPrivilegesBSENews);
										CheckTPContentsPrivileges(ref strUserPrivilegesTPC);
										StringBuilder objUserPrivileges = new StringBuilder();
										if (strUserPrivilegesDow != "")
										{
												objUserPrivileges.Append(strUserPrivilegesDow + "|");
										}
										if (strUserPrivilegesTpn != "")
										{
												objUserPrivileges.Append(strUserPrivilegesTpn + "|");
										}
										if (strUserPrivilegesPTI != "")
										{
												objUserPrivileges.Append(strUserPrivilegesPTI + "|");
										}
										if (strUserPrivilegesAW != "")
										{
												objUserPrivileges.Append(strUserPrivilegesAW + "|");
										}
										if (strUserPrivilegesBSENews != "")
										{
												objUserPrivileges.Append(strUserPrivilegesBSENews + "|");
										}
										if (strUserPrivilegesTPC != "")
										{
											objUserPrivileges.Append(strUserPrivilegesTPC + "|");
										}
										
										f_strUserPrivileges = objUserPrivileges.ToString();
										if (f_strUserPrivileges !="")
										{
												if (f_strUserPrivileges.Contains("|"))
												{
													f_strUserPrivileges = f_strUserPrivileges.Remove(f_strUserPrivileges.LastIndexOf("|"));
												}
												break;
										}
										return -1;
								case TICKERPLANT_DOW_JONES:
									CheckDJPrivileges(ref f_strUserPrivileges);
									break;
								case TICKERPLANT_AW:
									CheckAWPrivileges(ref f_strUserPrivileges);
									break;
								case TICKERPLANT_PTI:
									CheckPTIPrivileges(ref f_strUserPrivileges);
									break;
								case TICKERPLANT_THOMSON_WIRE:
									CheckTPNPrivileges(ref f_strUserPrivileges);
									break;
								case TICKERPLANT_BSE_NEWS:
									CheckBSENewsPrivileges(ref f_strUserPrivileges);
									break;
								case INFOFEED_TP_CONTENTS:
									CheckTPContentsPrivileges(ref f_strUserPrivileges);
									break;
							
						}
						
						return 0;
				}
		}
}
