/*
 * Serves the market watch form's column auto-fit toggle and its link to Excel.
 * GetStringForExcelDragAndDrop reads the selected row's Name and Tag and rebuilds the key with a
 * message code as its third field. When the Tag carries a contract type it also rewrites the key
 * through GenerateExcelRowId, then turns one or more column keys into RTD or DDE cell formulas
 * joined by ';'. ExctractSystemkeyFromExcelKeywhiledeletion reverses that key layout.
 * m_bAllowExportingToExcel stops a second asynchronous export from starting until the previous
 * one's callback has run. In DDE mode, closing the last workbook ends the stored Excel process and
 * starts a new one.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using TorveZo;
namespace TickerPlant_UI
{
	/// <summary>
	/// Summary description for MarketWatch.
	/// </summary>
	public partial class CfrmMarketWatch : System.Windows.Forms.Form , IGeneralUIWindow
	{
		#region m_objMenuItemSizeToFit_CheckedChanged
		/// <summary>
		/// Copies the menu's check state into m_bAutoFitChanged and into the shared
		/// CUIFunctions.AllowSizeColumn flag. It does not resize anything itself; the new mode
		/// takes effect the next time SizeToFit runs.
		/// </summary>
		private void m_objMenuItemSizeToFit_CheckedChanged(object sender, EventArgs e)
		{
			if(m_ToolStripMenuItemSizeTofit.Checked)
			{
				m_bAutoFitChanged=true;
			}

			else
			{
				m_bAutoFitChanged=false;
			}
			CUIFunctions.AllowSizeColumn=m_bAutoFitChanged;
		}//end m_objMenuItemSizeToFit_CheckedChanged
		#endregion

		#region SizeToFit()
		/// <summary>
		/// Applies the current auto-fit mode to the list view. The toggle on sizes each column to
		/// its widest item. The toggle off sizes columns from the stored column info, keyed by this
		/// form's type name. It then re-syncs the shared flag and clears ColumnSettingsChanged, so
		/// callers can tell the layout is up to date. The return value is always 0.
		/// </summary>
		private short SizeToFit()
		{
			if (m_bAutoFitChanged==true) 
			{
				m_ListViewControl.AutofitLargestItem();
				
			}

			else
			{
				m_ListViewControl.AutofitNormal(m_objColumnInfo,this.GetType().Name);
			}
			CUIFunctions.AllowSizeColumn   = m_bAutoFitChanged;
			m_objMarketWatchAttribute.ColumnSettingsChanged = false;
			return 0;

		}//end SizeToFit
		#endregion

		/// <summary>
		/// The chart menu item has no handling of its own; it runs the compact chart handler with
		/// the same sender and arguments.
		/// </summary>
		private void m_MenuItemChart_Click(object sender, System.EventArgs e)
		{
			m_MenuItemCompactChart_Click(sender, e);
		}

		#region GetStringForExcelDragAndDrop
		/// <summary>
		/// Builds the text that is dropped into Excel for the selected row. With
		/// f_bSinglCellDropToExcel false, every selected column gives a formula. With it true, only
		/// the column whose ID equals f_nColumnID does. It returns an empty string for rows whose
		/// Name starts with "Blank", and when no formula flag is set or no column key is produced.
		/// </summary>
		public string GetStringForExcelDragAndDrop(bool f_bSinglCellDropToExcel, int f_nColumnID)
		{
			string l_strExcelKeyCurrency	= "";
			string l_strExcelKey			= "";
			string l_strReceivedKey			= "";
			string l_strCopiedKey			= "";
			string l_strColumnName			= "";
			System.Collections.ArrayList l_objArrayListForExcel  = new System.Collections.ArrayList();

			// Requires at least one selected item, because SelectedIndices[0] is read directly
			// here and again below.
			l_strReceivedKey	= m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
			l_strCopiedKey		= m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
			if(l_strReceivedKey.StartsWith("Blank"))
				return "";
			int l_nContractType	= 0;
			int l_nIndexOfItem	= 0;
			int l_nMsgCode		= 0;
			// The Tag has the form "index:contractType". Without a ':' the contract type stays 0
			// and the contract-type suffix step is skipped. Part 0 is still read as the index
			// further down.
			string l_strExcelTag = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString();
			char l_Char		= ':';
			if(l_strExcelTag.Contains(l_Char.ToString()))
			{
				l_nContractType = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[1].ToString());
			}
			CColumnInfo   l_objColumnInfo = new CColumnInfo();
			if(m_delReadExcelProfile!=null)
			{
				// The delegate, when one is set, fills l_objColumnInfo with the Excel column
				// profile. That profile, not the on-screen layout, decides which columns are
				// exported.
				m_delReadExcelProfile(ref l_objColumnInfo);
			}
			l_nIndexOfItem		= Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[0].ToString());
			string l_strReceivedKeyTemp	    = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
			string[] l_strSplittedValueTemp	= l_strReceivedKeyTemp.Split('|');

			string l_strTemp1			    = "";
			string l_strTemp2			    = "";
			string l_strTemp3			    = "";

			// Splits the row key into its first field, its second field, and the rest. The rest is
			// kept with a leading '|' on each part, so the later concatenation keeps every
			// separator.
			for(int i=0 ; i < l_strSplittedValueTemp.Length ; i++)
			{
				if(i==0)
				{
					l_strTemp1			= l_strSplittedValueTemp[i];
				}
				else if(i==1)
				{
					l_strTemp2			= l_strSplittedValueTemp[i];
				}
				else
				{
					l_strTemp3			= l_strTemp3 + "|" + l_strSplittedValueTemp[i];
				}
			}
			CUIFunctions.GetMsgCode(Convert.ToInt32(l_strTemp1),Convert.ToInt32(l_strTemp2), l_nIndexOfItem, ref l_nMsgCode);
			// Inserts the message code as the third field. For example, Name "3|1|X|Y" with
			// message code 40 gives l_strTemp1="3", l_strTemp2="1", l_strTemp3="|X|Y", and the
			// result is "3|1|40|X|Y".
			l_strCopiedKey		= l_strTemp1 + "|" + l_strTemp2 + "|" + Convert.ToString(l_nMsgCode) + l_strTemp3 ;
			if(l_nContractType > 0)
			{
				GenerateExcelRowId(l_nContractType,ref l_strCopiedKey);
			}
			// Excel keys use '#' instead of '|'. From the example above this gives "3#1#40#X#Y",
			// before GenerateExcelKey adds column-specific parts.
			l_strExcelKey		= l_strCopiedKey.Replace("|","#");
			for(int l_nMWColumnCounter=0; l_nMWColumnCounter < l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nMWColumnCounter++)
			{
				if(l_strReceivedKey.StartsWith("Blank"))
					break;

				l_strColumnName   = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objColumnInfo.m_objColumnAttr[l_nMWColumnCounter].m_btDisplayName);
				int l_nMWColumnID = l_objColumnInfo.m_objColumnAttr[l_nMWColumnCounter].m_nColoumnId;
				string l_strToken = l_objColumnInfo.m_objColumnAttr[l_nMWColumnCounter].m_objToken.RuleSyntax;

				// The column ID check only matters for a single-cell drop; otherwise every column
				// from the profile passes.
				if(f_bSinglCellDropToExcel == false || l_nMWColumnID == f_nColumnID)
				{
					m_stSubitem[] l_objMarketwatchSummaryMultipleLinesStructArray = (m_stSubitem[])this.m_objMarketPictureHashforOwnerDraw[l_strReceivedKey];
					GenerateExcelKey(l_strExcelKey,ref l_strExcelKeyCurrency,l_strColumnName, l_nMWColumnID, l_strToken);
                    // Only non-empty keys from GenerateExcelKey are collected, so columns it
                    // produces nothing for are left out of the formula.
                    if (l_strExcelKeyCurrency != "")
					{
						try
						{
							l_objArrayListForExcel.Add(l_strExcelKeyCurrency);
						}
						catch(Exception e)
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH,"m_MenuItemExcel_Click()","Error in Excel Key Writing. :"+e.Message,(short)TickerPlant_Common.CCommonConstants.LOGLEVEL.ERROR);
						}
					}
				}
			}
			string l_strFormulaToBeSent = ""; 
			if(l_objArrayListForExcel.Count > 0)
			{
				// The first key starts the formula and each later key is appended after a ';'.
				// With RTD and keys k1, k2 the result is
				// =RTD("LorvadexRTDServer",,"k1");=RTD("LorvadexRTDServer",,"k2").
				for(int i=0 ; i < l_objArrayListForExcel.Count ; i++)
				{
					try
					{
						string l_strExcelKeyforFormula = l_objArrayListForExcel[i].ToString();
						if (i==0)
						{
							// RTD is checked before DDE, so RTD wins when both flags are true. If
							// neither is true, the formula stays empty.
							if(CUIFunctions.WriteRTDFormulaForRealTimeData ==true)
							{
								l_strFormulaToBeSent = "=RTD(\"LorvadexRTDServer\",,\"" + l_strExcelKeyforFormula + "\")" ;
							}
							else if(CUIFunctions.WriteDDEFormulaForRealTimeData ==true)
							{
								l_strFormulaToBeSent = "=IF(ISERROR(LorvadexDDEServer|TPDDEService!'"+ l_strExcelKeyforFormula +"'), \" \",LorvadexDDEServer|TPDDEService!'"+ l_strExcelKeyforFormula +"')" ;
							}
						}		
						else if(CUIFunctions.WriteRTDFormulaForRealTimeData ==true)
						{
							l_strFormulaToBeSent = l_strFormulaToBeSent + ";=RTD(\"LorvadexRTDServer\",,\"" + l_strExcelKeyforFormula + "\")" ;
						}
						else if(CUIFunctions.WriteDDEFormulaForRealTimeData ==true)
						{
							l_strFormulaToBeSent = l_strFormulaToBeSent + ";=LorvadexDDEServer|TPDDEService!'"+ l_strExcelKeyforFormula +"'" ;
						}
					}
					catch(Exception e)
					{
						TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH,"m_MenuItemExcel_Click()","Error in Excel Key Writing. :"+e.Message,(short)TickerPlant_Common.CCommonConstants.LOGLEVEL.ERROR);
					}
				}
			}
			return l_strFormulaToBeSent;
		}
		#endregion GetStringForExcelDragAndDrop

		#region m_objWorkbook_BeforeClose
		// For Creating new Excel process if EXCEL is close from outside from the terminal.
		private void m_objWorkbook_BeforeClose(ref bool Cancel)
		{
			// Each workbook close lowers the shared workbook count. Only in DDE mode, once the
			// count reaches zero or below, is the Excel instance torn down.
			CUIFunctions.ExcelWorkbookCount -= 1;
			if(CUIFunctions.WriteDDEFormulaForRealTimeData == true && CUIFunctions.ExcelWorkbookCount <= 0)
			{
				((Excel._Workbook)(frmUIBase.m_objExcelApplication.Workbooks[1])).Close(Type.Missing,Type.Missing,Type.Missing);
				// If workbooks are still open after closing the first one, the count is left at
				// its current value and the process is kept.
				if(frmUIBase.m_objExcelApplication.Workbooks.Count <=0)
				{
					CUIFunctions.ExcelWorkbookCount = 0;
					// Only the process whose Id equals the stored m_nProcessID is killed, so other
					// Excel instances on the machine stay running. The application reference is
					// nulled before a new instance is started and its process ID stored.
					System.Diagnostics.Process[] Killpro = System.Diagnostics.Process.GetProcessesByName("EXCEL");
					foreach (System.Diagnostics.Process pro in Killpro)
					{
						if (frmUIBase.m_nProcessID == pro.Id)
						{
							pro.Kill();
							frmUIBase.m_objExcelApplication = null;
							break;
						}
					}
					frmUIBase.m_nProcessID = frmUIBase.InitializeExcelApplication();
				}
			}
		}
		#endregion

		#region ExctractSystemkeyFromExcelKeywhiledeletion
		/// This function is Used to extract
		/// ReceivedKey From ExcelKey
		/// Example.
		/// ReceivedKey is 1|1|238|NMCE#GOLD|2|16PSE
		/// ExcelKey StringBuilder Produce the following
		/// 1#1#238#NMCE#GOLD#2#16PSE#S
		/// This again then splitted
		/// and ReceivedKey copied from it.
		private string ExctractSystemkeyFromExcelKeywhiledeletion(string l_strReceivedKey)
		{
			// Drops everything from the last '#' onward, then a trailing "#S" if one is left, and
			// turns '#' back into '|'. For example, "3#1#40#X#Y#S#7" becomes "3#1#40#X#Y#S", then
			// "3#1#40#X#Y", then "3|1|40|X|Y".
			l_strReceivedKey = l_strReceivedKey.Remove(l_strReceivedKey.LastIndexOf("#"));
			if (l_strReceivedKey.EndsWith("#S"))
			{
				l_strReceivedKey = l_strReceivedKey.Remove(l_strReceivedKey.LastIndexOf("#S"));
			}
			l_strReceivedKey = l_strReceivedKey.Replace("#", "|");
			string[] l_strSplittedValueTemp   = l_strReceivedKey.Split('|');
			string l_strTemp1 = "";
			string l_strTemp2 = "";
			string l_strTemp3 = "";
			for(int i=0 ; i < l_strSplittedValueTemp.Length ; i++)
			{
				if(i == 0)
				{
					l_strTemp1			= l_strSplittedValueTemp[i];
				}
				else if(i == 1)
				{
					l_strTemp2			= l_strSplittedValueTemp[i];
				}
				else if( i == 2)
				{
					// Skips the third field, which is the message code that
					// GetStringForExcelDragAndDrop inserted. "3|1|40|X|Y" therefore comes back as
					// "3|1|X|Y".
					continue;
				}
				else
				{
					l_strTemp3			= l_strTemp3 + "|" + l_strSplittedValueTemp[i];
				}
			}
			l_strReceivedKey	= l_strTemp1 + "|" + l_strTemp2 + l_strTemp3 ;
			return l_strReceivedKey;
		}
		#endregion ExctractSystemkeyFromExcelKeywhiledeletion

		#region GenerateExcelRowId_New
		/// <summary>
		/// Prefixes the key with the integer value of the contract type followed by "@@", but only
		/// for the FAR_MONTH, NEAR_MONTH and OPTIONS_SINGLE types. For any other type the key is
		/// returned unchanged.
		/// </summary>
		private void GenerateExcelRowId_New(int f_nContractType,ref string f_strExcelRowId)
		{
			string strtemp2 = "";
			if(f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR_MONTH))
			{
				int ln1 = Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR_MONTH);
				strtemp2 = ln1.ToString() + "@@";
			}
			else if(f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_MONTH))
			{
				int ln2 = Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_MONTH);
				strtemp2 = ln2.ToString() + "@@";
			}
			else if(f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.OPTIONS_SINGLE))
			{
				strtemp2 = Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.OPTIONS_SINGLE).ToString() + "@@";
			}
			f_strExcelRowId  = strtemp2 + f_strExcelRowId;
		}
		#endregion GenerateExcelRowId_New

		/// <summary>
		/// Replaces one field of a '|'-separated key with a suffix chosen by contract type.
		/// FAR_MONTH gives "N1", NEAR_MONTH gives "N2", OPTIONS_SINGLE gives "N3", and any other
		/// type gives an empty suffix. The first two fields choose which field changes, and the two
		/// branches use different field positions depending on CUIFunctions.UseTPExcelRTDUtil. Any
		/// failure, such as a non-numeric first field or an index past the end of the key, is
		/// logged at INFO level. In that case the key is left as it came in, because it is only
		/// reassigned after the switch.
		/// </summary>
		private void GenerateExcelRowId(int f_nContractType,ref string f_strExcelRowId)
		{
			if(CUIFunctions.UseTPExcelRTDUtil)
			{
				try
				{
					string strSuffs = "";
					if(f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR_MONTH))
					{
						strSuffs = "N1";
					}
					else if(f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_MONTH))
					{
						strSuffs = "N2";
					}
					else if(f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.OPTIONS_SINGLE))
					{
						strSuffs = "N3";
					}
					string[] keyStrSplit = f_strExcelRowId.Split('|');
					int intNewMsgCode = Convert.ToInt32(keyStrSplit[0]);
					int ToknID = Convert.ToInt32(keyStrSplit[1]);
					// Combinations of first and second field that are not listed leave every field
					// untouched. The key is then rebuilt unchanged apart from the split and
					// rejoin.
					switch(intNewMsgCode)
					{
						case 66:
							if(ToknID == 1)
							{
								keyStrSplit[6] = strSuffs;
							}
							break;
						case 2:
							if(ToknID == 1)
							{
								keyStrSplit[5] = strSuffs;
							}
							break;
						case 9:
							if(ToknID == 1)
							{
								keyStrSplit[5] = strSuffs;
							}
							break;
						case 4:
							if(ToknID == 2)
							{
								keyStrSplit[5] = strSuffs;
							}
							break;
						case 68:
							if(ToknID == 1)
							{
								keyStrSplit[6] = strSuffs;
							}
							break;
						case 69:
							if(ToknID == 1)
							{
								keyStrSplit[7] = strSuffs;
							}
							break;
						case 35:
							switch(ToknID)
							{
								case 1:
									keyStrSplit[5] = strSuffs;
									break;

								case 2:
									keyStrSplit[5] = strSuffs;
									break;
							}
							break;
						case 34:
							switch(ToknID)
							{
								case 1:
									keyStrSplit[6] = strSuffs;
									break;
								case 4:
									keyStrSplit[6] = strSuffs;
									break;
								case 2:
									keyStrSplit[6] = strSuffs;
									break;
							}
							break;
						case 5:
							if(ToknID == 1)
							{
                                string strtemp1 = keyStrSplit[4].ToString();
								// Fields holding a backslash keep everything up to and including
								// the last backslash, then take the suffix. For example, "A\B"
								// with NEAR_MONTH becomes "A\N2". If the field has no backslash it
								// is left as is.
								int intlastindex = strtemp1.LastIndexOf(@"\");
								if(intlastindex!=-1)
								{
									strtemp1 = strtemp1.Substring(0 , strtemp1.LastIndexOf(@"\")+1);
									keyStrSplit[4]	= strtemp1 + strSuffs;
								}
							}
							break;
						case 8:
							if(ToknID == 1)
							{
								string strtemp1 = keyStrSplit[4].ToString();
								int intlastindex = strtemp1.LastIndexOf(@"\");
								if(intlastindex!=-1)
								{
									strtemp1 = strtemp1.Substring(0 , strtemp1.LastIndexOf(@"\")+1);
									keyStrSplit[4]	= strtemp1 + strSuffs;
								}
							}
							break;
						case 45:
							if(ToknID == 1)
							{
								string strtemp1 = keyStrSplit[3].ToString();
								int intlastindex = strtemp1.LastIndexOf(@"\");
								if(intlastindex!=-1)
								{
									strtemp1 = strtemp1.Substring(0 , strtemp1.LastIndexOf(@"\")+1);
									keyStrSplit[3]	= strtemp1 + strSuffs;
								}
							}
							break;
						case 15:
							if(ToknID == 1)
							{
								keyStrSplit[7] = strSuffs;
							}
							break;
						case 48:
							switch(ToknID)
							{
								case 1:
								case 2:
									string strtemp1 = keyStrSplit[4].ToString();
									int intlastindex = strtemp1.LastIndexOf(@"\");
									if(intlastindex!=-1)
									{
										strtemp1 = strtemp1.Substring(0 , strtemp1.LastIndexOf(@"\")+1);
										keyStrSplit[4]	= strtemp1 + strSuffs;
									}
									break;
							}
							break;
						case 46:
							switch(ToknID)
							{
								case 1:
								case 2:
									string strtemp1 = keyStrSplit[4].ToString();
									int intlastindex = strtemp1.LastIndexOf(@"\");
									if(intlastindex!=-1)
									{
										strtemp1 = strtemp1.Substring(0 , strtemp1.LastIndexOf(@"\")+1);
										keyStrSplit[4]	= strtemp1 + strSuffs;
									}
									break;
								case 3:
								case 4:
									// strresult is always empty here, so the second assignment
									// gives the same value as the first whenever the prefix is
									// non-empty.
									string strtemp2 = keyStrSplit[4].ToString();
									string strresult = "";
									intlastindex = strtemp2.LastIndexOf(@"\");
									if(intlastindex!=-1)
									{
										strtemp2 = strtemp2.Substring(0 , strtemp2.LastIndexOf(@"\")+1);
										keyStrSplit[4]	= strtemp2 + strSuffs;
									}
									if(strtemp2!="")
									{
										keyStrSplit[4]	= strtemp2 + strSuffs + strresult;
									}
									break;
							}
							break;
						case 49:
							switch(ToknID)
							{
								case 1:
									string strtemp1 = keyStrSplit[4].ToString();
									int intlastindex = strtemp1.LastIndexOf(@"\");
									if(intlastindex!=-1)
									{
										strtemp1 = strtemp1.Substring(0 , strtemp1.LastIndexOf(@"\")+1);
										keyStrSplit[4]	= strtemp1 + strSuffs;
									}
									break;
								case 2:
									string strtemp2 = keyStrSplit[4].ToString();
									intlastindex = strtemp2.LastIndexOf(@"\");
									if(intlastindex!=-1)
									{
										strtemp2 = strtemp2.Substring(0 , strtemp2.LastIndexOf(@"\")+1);
										keyStrSplit[4]	= strtemp2 + strSuffs;
									}
									break;
							}
							break;
						case 52:
							if(ToknID == 1)
							{
								keyStrSplit[5] = strSuffs;
							}
							break;
						case 10:
							switch(ToknID)
							{
								case 1:
									keyStrSplit[5] = strSuffs;
									break;
								case 2:
									keyStrSplit[4] = strSuffs;
									break;
							}
							break;
						case 54:
							if(ToknID == 1)
							{
								string strtemp1 = keyStrSplit[4].ToString();
								// Unlike the other backslash cases, this one appends a backslash
								// and the suffix to the whole field: "A" becomes "A\N1".
								keyStrSplit[4] = strtemp1 + @"\" + strSuffs;
							}
							break;
						case 55:
							if(ToknID == 1)
							{
								keyStrSplit[5] = strSuffs;
							}
							break;
						case 56:
							if(ToknID == 1)
							{
								keyStrSplit[5] = strSuffs;
							}
							break;
						case 36:
							if(ToknID == 1)
							{
								keyStrSplit[7] = strSuffs;
							}
							break;
						case 64:
							// This message code changes field 8 whatever the second field holds.
							keyStrSplit[8] = strSuffs;
							break;
						case 60:
							if(ToknID == 1)
							{
								keyStrSplit[4] = strSuffs;
							}
							break;
					}
					f_strExcelRowId = "";
					// Rejoins the fields with '|' and no trailing separator, which is the same
					// result as string.Join("|", keyStrSplit).
					for(int i = 0 ; i < keyStrSplit.Length - 1 ; i++)
					{
						f_strExcelRowId  = f_strExcelRowId + keyStrSplit[i].ToString() + '|'.ToString();
					}
					f_strExcelRowId = f_strExcelRowId + keyStrSplit[keyStrSplit.Length - 1].ToString();
				}
				catch(Exception e)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH,"GenerateExcelRowId()",e.Message,(short)TickerPlant_Common.CCommonConstants.LOGLEVEL.INFO);
				}
			}
			else
			{
				try
				{
					string l_strExcelSuffix = "";
					if(f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR_MONTH))
					{
						l_strExcelSuffix = "N1";
					}
					else if(f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_MONTH))
					{
						l_strExcelSuffix = "N2";
					}
					else if(f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.OPTIONS_SINGLE))
					{
						l_strExcelSuffix = "N3";
					}

					// The non-RTD-utility branch uses the same suffixes as the branch above, but
					// mostly puts them one field earlier. Code 15 sets three fields, and code 64
					// is not handled here.
					string[] l_strKeyStrSplit = f_strExcelRowId.Split('|');
					int l_nNewMsgCode = Convert.ToInt32(l_strKeyStrSplit[0]);

					int l_nToknID = Convert.ToInt32(l_strKeyStrSplit[1]);

					switch(l_nNewMsgCode)
					{
						case 66:
							if(l_nToknID == 1)
							{
								l_strKeyStrSplit[6] = l_strExcelSuffix;
							}
							break;
						case 2:
							if(l_nToknID == 1)
							{
								l_strKeyStrSplit[4] = l_strExcelSuffix;
							}
							break;
						case 9:
							if(l_nToknID == 1)
							{
								l_strKeyStrSplit[4] = l_strExcelSuffix;
							}
							break;
						case 4:
							if(l_nToknID == 2)
							{
								l_strKeyStrSplit[4] = l_strExcelSuffix;
							}
							break;
						case 68:
							if(l_nToknID == 1)
							{
								l_strKeyStrSplit[6] = l_strExcelSuffix;
							}
							break;
						case 69:
							if(l_nToknID == 1)
							{
								l_strKeyStrSplit[7] = l_strExcelSuffix;
							}
							break;
						case 35:
							switch(l_nToknID)
							{
								case 1:
									l_strKeyStrSplit[4] = l_strExcelSuffix;
									break;
								case 2:
									l_strKeyStrSplit[4] = l_strExcelSuffix;
									break;
							}
							break;
						case 34:
							switch(l_nToknID)
							{
								case 1:
									l_strKeyStrSplit[5] = l_strExcelSuffix;
									break;
								case 2:
									l_strKeyStrSplit[5] = l_strExcelSuffix;
									break;
							}
							break;
						case 5:
							if(l_nToknID == 1)
							{
								string l_strTemp				= l_strKeyStrSplit[3].ToString();
								int l_nIndexOfFilePath			= l_strTemp.LastIndexOf(@"\");
								if(l_nIndexOfFilePath!=-1)
								{
									l_strTemp					= l_strTemp.Substring(0 , l_strTemp.LastIndexOf(@"\") + 1);
									l_strKeyStrSplit[3]			= l_strTemp + l_strExcelSuffix;
								}
							}
							break;
						case 8:
							if(l_nToknID == 1)
							{
								string l_strTemp				= l_strKeyStrSplit[3].ToString();
								int l_nIndexOfFilePath			= l_strTemp.LastIndexOf(@"\");
								if(l_nIndexOfFilePath!=-1)
								{
									l_strTemp					= l_strTemp.Substring(0 , l_strTemp.LastIndexOf(@"\") + 1);
									l_strKeyStrSplit[3]			= l_strTemp + l_strExcelSuffix;
								}
							}
							break;
						case 45:
							if(l_nToknID == 1)
							{
								string l_strTemp				= l_strKeyStrSplit[3].ToString();
								int l_nIndexOfFilePath			= l_strTemp.LastIndexOf(@"\");
								if(l_nIndexOfFilePath!=-1)
								{
									l_strTemp					= l_strTemp.Substring(0 , l_strTemp.LastIndexOf(@"\") + 1);
									l_strKeyStrSplit[3]			= l_strTemp + l_strExcelSuffix;
								}
							}
							break;
						case 15:
							if(l_nToknID == 1)
							{
								l_strKeyStrSplit[4]				= l_strExcelSuffix;
								l_strKeyStrSplit[3]				= l_strExcelSuffix;
								l_strKeyStrSplit[6]				= l_strExcelSuffix;
							}
							break;
						case 48:
							switch(l_nToknID)
							{
								case 1:
								case 2:
								{
									string l_strTemp				= l_strKeyStrSplit[3].ToString();
									int l_nIndexOfFilePath			= l_strTemp.LastIndexOf(@"\");
									if(l_nIndexOfFilePath!=-1)
									{
										l_strTemp					= l_strTemp.Substring(0 , l_strTemp.LastIndexOf(@"\") + 1);
										l_strKeyStrSplit[3]			= l_strTemp + l_strExcelSuffix;
									}
									break;
								}
							}
							break;
						case 49:
							switch(l_nToknID)
							{
								case 1:
								{
									string l_strTemp				= l_strKeyStrSplit[3].ToString();
									int l_nIndexOfFilePath			= l_strTemp.LastIndexOf(@"\");
									if(l_nIndexOfFilePath!=-1)
									{
										l_strTemp					= l_strTemp.Substring(0 , l_strTemp.LastIndexOf(@"\") + 1);
										l_strKeyStrSplit[3]			= l_strTemp + l_strExcelSuffix;
									}
									break;
								}
								case 2:
								{
									string l_strTemp				= l_strKeyStrSplit[3].ToString();
									int l_nIndexOfFilePath			= l_strTemp.LastIndexOf(@"\");
									if(l_nIndexOfFilePath!=-1)
									{
										l_strTemp					= l_strTemp.Substring(0 , l_strTemp.LastIndexOf(@"\") + 1);
										l_strKeyStrSplit[3]			= l_strTemp + l_strExcelSuffix;
									}
									break;
								}
							}
							break;
						case 46:
							switch(l_nToknID)
							{
								case 1:
								case 2:
								{
									string l_strTemp				= l_strKeyStrSplit[3].ToString();
									int l_nIndexOfFilePath			= l_strTemp.LastIndexOf(@"\");
									if(l_nIndexOfFilePath!=-1)
									{
										l_strTemp					= l_strTemp.Substring(0 , l_strTemp.LastIndexOf(@"\") + 1);
										l_strKeyStrSplit[3]			= l_strTemp + l_strExcelSuffix;
									}
									break;
								}
								case 3:
								case 4:
								{
									string l_strTemp				= l_strKeyStrSplit[3].ToString();
									string l_strTemp1				= "";
									// This case uses the first backslash, not the last. It keeps
									// only the text before it, without the backslash, so "A\B\C"
									// with FAR_MONTH becomes "AN1". With no backslash, or an empty
									// prefix, the field stays unchanged.
									int l_nIndexOfFilePath			= l_strTemp.IndexOf(@"\");
									if(l_nIndexOfFilePath!=-1)
									{
										l_strTemp1					= l_strTemp.Substring(0 , l_nIndexOfFilePath);
									}
									if(l_strTemp1 != "")
									{
										l_strKeyStrSplit[3]			= l_strTemp1 + l_strExcelSuffix;
									}
									break;
								}
							}
							break;
						case 52:
							if(l_nToknID == 1)
							{
								l_strKeyStrSplit[4]				= l_strExcelSuffix;
							}
							break;
						case 10:
							switch(l_nToknID)
							{
								case 1:
									l_strKeyStrSplit[5]			= l_strExcelSuffix;
									break;
								case 2:
									l_strKeyStrSplit[4]			= l_strExcelSuffix;
									break;
							}
							break;
						case 54:
							if(l_nToknID == 1)
							{
								string l_strTemp				= l_strKeyStrSplit[3].ToString();
								// Removes the last two characters of the field before appending
								// the suffix. A field shorter than two characters throws, which
								// the catch below logs.
								l_strTemp						= l_strTemp.Substring(0 , l_strTemp.Length - 2);
								l_strKeyStrSplit[3]				= l_strTemp + l_strExcelSuffix;
							}
							break;
						case 55:
							if(l_nToknID == 1)
							{
								l_strKeyStrSplit[4]				= l_strExcelSuffix;
							}
							break;
						case 56:
							if(l_nToknID == 1)
							{
								l_strKeyStrSplit[4]				= l_strExcelSuffix;
							}
							break;
						case 36:
							if(l_nToknID == 1)
							{
								l_strKeyStrSplit[6]				= l_strExcelSuffix;
							}
							break;
					}
					f_strExcelRowId = "";
					for(int i = 0 ; i < l_strKeyStrSplit.Length - 1 ; i++)
					{
						f_strExcelRowId  = f_strExcelRowId + l_strKeyStrSplit[i].ToString() + '|'.ToString();
					}
					f_strExcelRowId = f_strExcelRowId + l_strKeyStrSplit[l_strKeyStrSplit.Length - 1].ToString();
				}
				catch(Exception e)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH,"GenerateExcelRowId()",e.Message,(short)TickerPlant_Common.CCommonConstants.LOGLEVEL.INFO);
				}
			}
		}

		#region m_MenuItemExcel_Click
		/// <summary>
		/// The flag blocks further exports until the running one finishes. The delegate runs
		/// asynchronously, and MyFunCtionForExcel is its completion callback with a state of 0.
		/// </summary>
		private void m_MenuItemExcel_Click(object sender, EventArgs e)
		{
			if(m_bAllowExportingToExcel)
			{
				m_bAllowExportingToExcel = false;
				m_objDelegateForExcelLocal.BeginInvoke(new AsyncCallback(MyFunCtionForExcel),0);
			}
		}

		/// <summary>
		/// Runs as the asynchronous completion callback, so it is not on the UI thread. It
		/// re-enables exporting once the call reports completion.
		/// </summary>
		public void MyFunCtionForExcel(IAsyncResult f_objAsyncResult)
		{
			if(f_objAsyncResult.IsCompleted)
			{
				m_bAllowExportingToExcel = true;
			}
		}

		#endregion m_MenuItemExcel_Click

		#region m_objWorkSheet_* 
		/// <summary>
		/// Both worksheet handlers return without touching Cancel, so Excel carries out its own
		/// right-click and double-click behaviour.
		/// </summary>
		private void m_objWorkSheet_BeforeRightClick(Excel.Range Target, ref bool Cancel)
		{
			return;
		}
		private void m_objWorkSheet_BeforeDoubleClick(Excel.Range Target, ref bool Cancel)
		{
			return;
		}
		#endregion m_objWorkSheet_* 
	}
}
