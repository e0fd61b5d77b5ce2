using System;
using System.IO;
using System.Configuration;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Collections.Generic;


using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_NSE;

using TickerPlant_CCIL;
using TickerPlant_NCX;

using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;

using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;

using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using Tickerplant_SpreadSymbol;
using TickerPlant_MCX_SE;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_TPContributors;
using TickerPlant_NMCE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_AgriWatch;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;

using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
	public partial class CMDITerminalApp : Form
	{
		#region Public Methods

		#region Save Work Space

		#region ValidateWorkSpaceName

		/// <summary>
		/// This method is called for validating the Work Space name before saving
		/// -1 Exit on Cancel Button on Work Space Input Dialog or if the name is not valid or already exists
		///  0 Otherwise
		/// </summary>
		private short ValidateWorkSpaceName()
		{
			// Returns -1 to abort the save and 0 to let it go on. Any exception is logged and also
			// falls through to 0, so a failure during validation does not block saving.
			try
			{
				//Get the Text from Menu Item Text Box
				string strWrkSpaceName = m_MenuItemTextBoxWrkSpaceName.Text;
            
				//Saving of Workspace name with digits not allowed
				string strsubstr = "";

				//if No text in Menu Item Text Box
				if (strWrkSpaceName == "")
				{
					//Message Box wth String Work Space Name Can Not be Blank
					if (DialogResult.OK == CTopMostMessageBox.Show("Please Enter WorkSpace Name.", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning))
					{
						// An empty text box opens the save dialog. The name typed there replaces
						// the empty one, and cancelling or leaving it blank aborts with -1.
						m_objWorkSpace = new CFrmWorkSpaceSave();
						m_objWorkSpace.TopMost = true;
						m_objWorkSpace.ShowDialog();
						strWrkSpaceName = m_objWorkSpace.WorkSpaceName;
						if (strWrkSpaceName == "")
						{
							return -1;
						}

						// The dialog name gets the leading-digit check here because its path
						// returns before the general check below. A dialog name of one character
						// reaches this Substring safely, since it is not empty.
						strsubstr = strWrkSpaceName.Substring(0, 1);
						if (strsubstr.Equals("0") || strsubstr.Equals("1") || strsubstr.Equals("2") || strsubstr.Equals("3") || strsubstr.Equals("4") || strsubstr.Equals("5") || strsubstr.Equals("6") || strsubstr.Equals("7") || strsubstr.Equals("8") || strsubstr.Equals("9"))
						{
							CTopMostMessageBox.Show("WorkSpace Name Should Start With an Alphabet.", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return -1;
						}

						// The dialog name is copied back into the menu text box. The new-workspace
						// test at the end compares against that text box, not against the local
						// variable.
						m_MenuItemTextBoxWrkSpaceName.Text = m_objWorkSpace.WorkSpaceName;
					}
					else
					{
						return -1;
					}
				}
			
				//If Work Space Name Length is less than 2 Characters			
				if (strWrkSpaceName.Length < 2)
				{
					// The length is checked before the first-character Substring below, so that
					// Substring never sees an empty string. "A" is rejected here, while "Ab" goes
					// on.
					CTopMostMessageBox.Show("Profile Name Can Not be Less Than 2 Characters", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return -1;
				}

				//Workspace starting with digit, hence can not be saved
				strsubstr = strWrkSpaceName.Substring(0, 1);
				// Only the ASCII digits 0 to 9 are rejected. Other leading characters such as
				// punctuation or spaces pass this check.
				if (strsubstr.Equals("0") || strsubstr.Equals("1") || strsubstr.Equals("2") || strsubstr.Equals("3") || strsubstr.Equals("4") || strsubstr.Equals("5") || strsubstr.Equals("6") || strsubstr.Equals("7") || strsubstr.Equals("8") || strsubstr.Equals("9"))
				{
					CTopMostMessageBox.Show("WorkSpace Name Should Start With an Alphabet.", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                 
					//For reporting exceptions
					CErrorLog.WriteLog("WorkspaceApp", " WriteWorkspaceXMl()", "Workspace name contains Digits at first place", (short)1);
					return -1;
				}                       
            
				// i is the index of Separator1
				int i = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSepratorWorkSpace1);
				// j is the index of Separator2
				int j = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSeparatorWorkSpace2);

				// This stays empty when no workspace item between the two separators is checked. A
				// typed name then never matches the selection.
				string strSelectedText = "";

				#region Iterate Thru Menu to know which item is checked
				bool bFound = false;
				// The scan starts at the first separator itself, which is not a ToolStripMenuItem,
				// so the type test skips it. The first checked item wins.
				for (int k = i; k < j; k++)
				{
					if (m_MenuItemFile.DropDownItems[k] is ToolStripMenuItem)
					{
						ToolStripMenuItem objMenuItem = (ToolStripMenuItem) m_MenuItemFile.DropDownItems[k];
						if (objMenuItem.Checked == true)
						{
							strSelectedText = objMenuItem.Text;
							break;
						}
					}
				}
				#endregion Iterate Thru Menu to know which item is checked

				//If the work space name inserted starts with TPDefault then throwing an message
				if ((strSelectedText.ToUpper() != strWrkSpaceName.ToUpper())
					&& strWrkSpaceName.ToUpper().StartsWith("TPDefault".ToUpper()))
				{
					CTopMostMessageBox.Show("WorkSpace Name Can Not Start With TPDefault.", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return -1;
				}

				//Iterate thru the List to find whether the profile name is already saved 
				foreach (string strWrkSpce in m_objArrayListWorkSpaceFiles)
				{
					// Names are compared case-insensitively, so "Alpha" and "ALPHA" count as the
					// same workspace.
					if (strWrkSpce.ToUpper() == strWrkSpaceName.ToUpper())
					{
						bFound = true;
						// If The Work Space Name is not Same as the Last Selected From the Menu,
						// Message Box With Entry Already Exists
						if ((strWrkSpaceName.ToUpper() != strSelectedText.ToUpper()))
						{
							CTopMostMessageBox.Show("Entry Already Exists", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);					
							// The text box is reset to the selected workspace so that a rejected
							// duplicate does not stay in the box as the pending name.
							m_MenuItemTextBoxWrkSpaceName.Text = strSelectedText;
							return -1;
						}
						else
						{
							//To Resave with the same WorkSpace Name, already exists in the Menu List
							return -1;
						}
					}
				}
				//This part will be used only ie incase of creation of New Work Space
				if (bFound == false && m_MenuItemTextBoxWrkSpaceName.Text != "" && strSelectedText != m_MenuItemTextBoxWrkSpaceName.Text)
				{
					//Work Space Name can be Saved no more validation needed 
					return 0;
				}
			}
			catch(Exception objException)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP,"ValidateWorkSpaceName()",objException.Message,(short)1);
			}
			
			return 0;
		}

		#endregion ValidateWorkSpaceName

		#region SaveWorkSpace

		/// <summary>
		/// This method is called from the Save button in the menu and is used for saving the current work space.
		/// </summary>
		/// <param name="f_strWorkSpace"></param>
		private short SaveWorkSpace(string f_strWorkSpace)
		{    
			// Returns -1 when the save is refused or the XML write fails. Exceptions are logged
			// and also give -1.
			try
			{
				// Check if the directory exists else create it
				if (!Directory.Exists(m_strWorkSpaceFolderPath))
				{
					Directory.CreateDirectory(m_strWorkSpaceFolderPath);
				}

				//To restrict number of workspace saved to 15
				if (m_nWorkSpaceCount >= 15 && !(m_objArrayListWorkSpaceFiles.Contains(m_MenuItemTextBoxWrkSpaceName.Text)))
				{
					CTopMostMessageBox.Show("No. of WorkSpace Exceeding.", "WorkSpace", MessageBoxButtons.OK);
					return -1;
				}

				//Default WorkSpace can not be saved
				if (f_strWorkSpace.ToUpper().StartsWith("TPDefault".ToUpper()))
				{
					CTopMostMessageBox.Show("Default WorkSpace Can Not be Saved", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);                    
					return -1;
				}

				// A fresh table is made for each save, so the forms snapshot of an earlier save is
				// not reused for this tab.
				m_objHashTableFormsDetailInfo = new Hashtable();
				// One struct value is reused for every form. Adding it to the Hashtable boxes a
				// copy, so later assignments do not change entries already added.
				m_stFormsInfo = new tagTerminalFormsInfo();
                
				//This is used to store TP forms which are with in the Frame i.e container   
				#region Save Visible WorkSpace window's/Forms
				if (!m_objHashTableWorkSheetInfo.Contains(m_TabControlWorkSheet.SelectedTab.Text))
				{
					//Add Visible workspace's/Forms to Workspace Hash table
					foreach(Form objForm in MdiChildren)
					{
						if (objForm.Visible)
						{
							m_stFormsInfo.m_ObjForm = objForm;
							m_stFormsInfo.l_nZOrder = this.GetObjectPositionInZOrder(objForm);

							//Add to hash table 
							m_objHashTableFormsDetailInfo.Add(objForm.GetHashCode(), m_stFormsInfo);
						}
					}

					//This is used to store Free window forms which persist foe a work space
					#region Save Floating Forms
					// for saving the WorkSpace for the Forms which does not have the Parent
					foreach (DictionaryEntry objDictionaryEntry in m_objFloatWindowsCollection)
					{
						//Get Form Object
						Form objForm = (Form)objDictionaryEntry.Value;
                        
						// Save only the visible window/forms
						if (objForm.Visible)
						{
							//To get info for workspction hash table
							m_stFormsInfo.m_ObjForm = objForm;
							m_stFormsInfo.l_nZOrder = this.GetObjectPositionInZOrder(objForm);

							//Add to hash table 
							m_objHashTableFormsDetailInfo.Add(objForm.GetHashCode(), m_stFormsInfo);
						}
					}
					#endregion Save Floating Forms

					// Tab text is the key, so two tabs with the same text share one entry, and
					// this Add would throw if the text were already present.
					m_objHashTableWorkSheetInfo.Add(m_TabControlWorkSheet.SelectedTab.Text, m_objHashTableFormsDetailInfo);
				}
				else
				{
					// The tab is already recorded. Forms new to it are added, and the z-order of
					// forms already known is refreshed.
					Hashtable objHashFormsList = (Hashtable)m_objHashTableWorkSheetInfo[m_TabControlWorkSheet.SelectedTab.Text];
					foreach (Form objForm in MdiChildren)
					{
						if (objForm.Visible)
						{
							//Add Visible workspace's/Forms to Workspace Hash table
							if (!objHashFormsList.Contains(objForm.GetHashCode()))
							{

								m_stFormsInfo.m_ObjForm = objForm;
								m_stFormsInfo.l_nZOrder = this.GetObjectPositionInZOrder(objForm);

								//Add to hash table 
								objHashFormsList.Add(objForm.GetHashCode(), m_stFormsInfo);
							}
							else
							{
								// tagTerminalFormsInfo is a struct here, so the unboxed copy is
								// changed and then stored back. Without that store the new z-order
								// would be lost.
								tagTerminalFormsInfo l_stFormsInfo = (tagTerminalFormsInfo)objHashFormsList[objForm.GetHashCode()];
								l_stFormsInfo.l_nZOrder = this.GetObjectPositionInZOrder(objForm);
								objHashFormsList[objForm.GetHashCode()] = l_stFormsInfo;
							}
						}
					}

					//This is used to store Free window forms which persist foe a work space
					#region Save Floating Forms
					// for saving the WorkSpace for the Forms which does not have the Parent
					foreach (DictionaryEntry objDictionaryEntry in m_objFloatWindowsCollection)
					{
						//Get Form Object
						Form objForm = (Form)objDictionaryEntry.Value;
						
						// Save only the visible window/forms
						if (objForm.Visible)
						{
							//To get info for workspction hash table
							if (!objHashFormsList.Contains(objForm.GetHashCode()))
							{
								m_stFormsInfo.m_ObjForm = objForm;
								m_stFormsInfo.l_nZOrder = this.GetObjectPositionInZOrder(objForm);

								//Add to hash table 
								objHashFormsList.Add(objForm.GetHashCode(), m_stFormsInfo);
							}
							else
							{
								tagTerminalFormsInfo l_stFormsInfo = (tagTerminalFormsInfo)objHashFormsList[objForm.GetHashCode()];
								l_stFormsInfo.l_nZOrder = this.GetObjectPositionInZOrder(objForm);
								objHashFormsList[objForm.GetHashCode()] = l_stFormsInfo;
							}
						}
					}
					#endregion Save Floating Forms

					// These are forms flagged for deletion, collected from every tab and then
					// removed from each tab's table.
					Hashtable m_objHashDeleteFormsInfo = new Hashtable();
					if(objHashFormsList != null)
					{
						// This walks all tabs, not only the selected one, so a deleted form leaves
						// every worksheet's record.
						IDictionaryEnumerator dumyDictionaryEnumerator = m_objHashTableWorkSheetInfo.GetEnumerator();
		
						// Compare Form info
						while(dumyDictionaryEnumerator.MoveNext())
						{
							Hashtable objHashFormsList1 = new Hashtable(); 
							objHashFormsList1 = (Hashtable)dumyDictionaryEnumerator.Value;
			
							//Get the Hast Enumerator of dummy Hash							
							IDictionaryEnumerator l_objHashFormsListDictionaryEnumerator = objHashFormsList1.GetEnumerator();
			
							while(l_objHashFormsListDictionaryEnumerator.MoveNext())
							{
								// Key 0 is the placeholder entry an empty worksheet gets during
								// load. It holds no real form and is skipped.
								if(!((int)l_objHashFormsListDictionaryEnumerator.Key).Equals(0))
								{
									// Form Info
									tagTerminalFormsInfo l_stFormsInfo = (tagTerminalFormsInfo)l_objHashFormsListDictionaryEnumerator.Value;
									if(l_stFormsInfo.l_bDeleteForm)
									{
										// This Add throws if the same form is flagged in two tabs,
										// because the table keeps entries from earlier tabs in the
										// walk.
										m_objHashDeleteFormsInfo.Add(l_stFormsInfo.m_ObjForm.GetHashCode(), l_stFormsInfo);
									}
								}
							}
			
							IDictionaryEnumerator l_objHashDeleteFormsListDictionaryEnumerator = m_objHashDeleteFormsInfo.GetEnumerator();

							// Compare Form info
							while(l_objHashDeleteFormsListDictionaryEnumerator.MoveNext())
							{
								int l_nFormInfo = (int)l_objHashDeleteFormsListDictionaryEnumerator.Key;	
								if(objHashFormsList1.ContainsKey(l_nFormInfo))
								{
									objHashFormsList1.Remove(l_nFormInfo);
								}
							}	
						}			
					}
					else
					{
						return 0;
					}
				}

				//Save WorkSpace in XML
				if (WriteWorkSpaceXML(f_strWorkSpace) == -1)
				{
					return -1;
				}
				#endregion Save Visible WorkSpace window's/Forms

			}
			catch(Exception objException)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP,"SaveWorkSpace()",objException.Message,(short)1);
				return -1;
			}

			return 0;
		}

		#endregion SaveWorkSpace

		#endregion Save Work Space

		#region Apply WorkSpace

		/// <summary>
		/// This method is used for Applying saved WorkSpace
		/// </summary>
		/// <param name="f_strWorkSpaceName"></param>
		private short ApplyWorkSpace(string f_strWorkSpaceName, StringBuilder f_objWorkSheetInfo, string f_strWorkSheet)
		{
			// Returns 0 when the user cancels the close prompt, -1 on a load failure, and
			// otherwise 0. Exceptions are logged and also give 0.
			m_nWindowsCount = 0;

			// Repaints before the slow load begins, so the current layout does not show half-drawn
			// behind the dialogs.
			this.Refresh ();

			try
			{
				//Close all forms for the current work space and then apply new one
				if(f_strWorkSpaceName!="" && m_bTabCotrolVisible == true)
				{
					// The current layout is saved or discarded and all its forms closed before
					// anything new is loaded. A cancel leaves the current layout as it is.
					if(-1 == CloseSelectedWorkSpace(f_strWorkSpaceName))
					{
						return 0;
					}
					
				}

				//To show the tab control on Apply WorkSpace, if it is not visible. 
				if(!m_bTabCotrolVisible)
				{
					try
					{
						m_TabControlWorkSheet.Visible = true;
						m_bTabCotrolVisible = true;
						if (-1 == UpdateWorkSpaceHistory(f_strWorkSpaceName))
						{
							return -1;
						}

						//To disable Profile configuration in Create 
						EnableWorkSpaceConfiguration(false);

						#region To chk the Default WorkSpace Name in File Menu

						// i is the index of Separator1
						int i = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSepratorWorkSpace1);
						// j is the index of Separator2
						int j = m_MenuItemFile.DropDownItems.IndexOf(m_MenuItemSeparatorWorkSpace2);

						// The scan starts after the first separator, and only the item whose text
						// matches exactly (case matters) gets the check.
						for (int k = i+1; k < j; k++)
						{
							if (m_MenuItemFile.DropDownItems[k] is ToolStripMenuItem)
							{
								ToolStripMenuItem objMenuItem = (ToolStripMenuItem) m_MenuItemFile.DropDownItems[k];

								if (objMenuItem.Text == f_strWorkSpaceName)
									objMenuItem.Checked = true;
								else
									objMenuItem.Checked = false;
							}
						}
						#endregion To chk the Default WorkSpace Name in File Menu
					}
					catch(Exception objException)
					{
						CErrorLog.WriteLog("WorkspaceApp"," ApplyWorkSpace():<TabControl Visible True>",objException.Message.ToString(),(short)1);
					}
				}

				//Creats instance of Frm WorkSpace Loading Screen
				m_objFrmWorkSpaceLoadingScreen = new CFrmWorkSpaceLoadingScreen();
				// The loading screen is closed once the workspace folder is read, and on any
				// other way out of this method.
				m_objFrmWorkSpaceLoadingScreen.Show();

				//To Increment the progress bar of Loading Screen 
				m_objFrmWorkSpaceLoadingScreen.ProgressIncrement(false);

				//To reset Profile configuration
				EnableColumnProfile(false);

				m_strActiveWorkSheet = "";
				m_bIsactiveWorkSheetApplied = false;
				int nCount = 1;

                //Variables to Split strings of Worksheets
                string l_strLine;
                string[] l_strWorksheetArray = null;

                //Variable to store the worksheets
                ArrayList l_objListOfWorkSheetInfo = new ArrayList();

                // Both lists are rebuilt on each apply, so worksheets from the previous workspace
                // do not survive.
                m_objArrayListWorkSheetInfo.Clear();
                m_objArrayListWorkSheetFiles.Clear();
                
				m_bApplyWorkSpace = false;

                if (f_objWorkSheetInfo != null)
                {
                    l_strLine = f_objWorkSheetInfo.ToString();
                    // Worksheet names arrive '|'-separated. For example, "Alpha|Beta" gives two
                    // names. Empty segments are kept as entries.
                    l_strWorksheetArray = (l_strLine.Split('|'));

                    l_objListOfWorkSheetInfo.AddRange(l_strWorksheetArray);
                    m_objArrayListWorkSheetInfo = l_objListOfWorkSheetInfo;
                }

				#region Read Attributes of WorkSpace XML and Modify
				//Obtain the directories in path
				foreach(string strDirectories in Directory.GetDirectories(Path.GetDirectoryName(m_strWorkSpaceFolderPath), Path.GetFileName(m_strWorkSpaceFolderPath) + "\\*"))
				{
					//For reading a files in directory
					string [] l_strDirectoryArray = null;
					string l_strDirectoryName="";
					// The folder name is the last path part. It matches the workspace name
					// case-insensitively.
					l_strDirectoryArray = strDirectories.Split('\\');

					l_strDirectoryName = l_strDirectoryArray[l_strDirectoryArray.Length - 1];
					if (l_strDirectoryName.ToUpper() == f_strWorkSpaceName.ToUpper())
					{
						ArrayList lcl_strArrayListWorkSheetOrder = new ArrayList();
						// WorkSpaceInfo.dat holds the saved tab order. Every other file in the
						// folder is taken to be one worksheet.
						string [] l_strFilesInActiveDirectory = Directory.GetFiles(Path.GetDirectoryName(strDirectories), Path.GetFileName(strDirectories) + "\\WorkSpaceInfo.dat");

						string[] l_strFiles = Directory.GetFiles(Path.GetDirectoryName(strDirectories), Path.GetFileName(strDirectories) + "\\*");
						ArrayList objarraylist = new ArrayList();
						// Read order of the XML 
						if(l_strFilesInActiveDirectory.Length >0)
						{
							XmlDocument xmlWorkSpaceOrderDocument = new XmlDocument();
							// A null resolver stops external entity and DTD references from being
							// fetched while loading the files.
							xmlWorkSpaceOrderDocument.XmlResolver = null;
							try
							{
								xmlWorkSpaceOrderDocument.LoadXml(File.ReadAllText(l_strFilesInActiveDirectory[0]));
								XmlNode XMLWorkSpacOrderNode = xmlWorkSpaceOrderDocument.GetElementsByTagName("WORKSHEETORDER")[0];
								// The tab order is '~'-separated. For example, "Alpha~Beta" opens
								// Alpha first. A missing or unreadable order leaves this list
								// empty.
								lcl_strArrayListWorkSheetOrder.AddRange(XMLWorkSpacOrderNode.InnerText.Split('~'));
							}
							catch(Exception l_objException)
							{
								CErrorLog.WriteLog("WorkspaceApp"," ApplyWorkSpace():<WorkSpaceInfo File is containing Spaces only>",l_objException.Message.ToString(),(short)1);
							}

							// When the workspace is applied from the menu, every worksheet file on
							// disk is added to the allowed list, not just the ones the caller
							// passed in.
							if (m_bApplyByMenuItem)
							{
								foreach(string str in l_strFiles)
								{
									string l_strWorkSpce2 = (str.Substring(str.LastIndexOf('\\') + 1));
									l_strWorkSpce2 = Path.GetFileNameWithoutExtension(l_strWorkSpce2);
									// The order file is excluded so it is never loaded as a
									// worksheet.
									if (!m_objArrayListWorkSheetInfo.Contains(l_strWorkSpce2) && l_strWorkSpce2.ToUpper() !="WORKSPACEINFO") //stopped the file with name WorkSpaceInfo from being loaded as WSP.DAT on saving of WorkSpace
									{
										m_objArrayListWorkSheetInfo.Add(l_strWorkSpce2);
									}
								}
							}
						}
						

						for (int iCount = 0; iCount < l_strFiles.Length; iCount++)
						{
							if (l_strFilesInActiveDirectory.Length <= 0 || !(l_strFiles[iCount] == l_strFilesInActiveDirectory[0]))
							{
								// Only the first 21 directory entries (indexes 0 to 20) are read.
								// The index counts the order file too, so at most 21 worksheets
								// load.
								if (iCount <= 20)
								{
									string[] l_strFilePathArray = l_strFiles[iCount].Split('\\');
									string l_strFilename = l_strFilePathArray[l_strFilePathArray.Length - 1];
									// The name is cut at the last '.', as in the menu path above.
									// "A.b.wsp" therefore gives "A.b" in both places.
									string l_strFinalString = Path.GetFileNameWithoutExtension(l_strFilename);
									objarraylist.Add(l_strFinalString);
								}
							}
						}
						
						if (l_strFilesInActiveDirectory.Length == 0)
						{
							// With no order file, the tab order falls back to the order of the
							// directory listing.
							lcl_strArrayListWorkSheetOrder = (ArrayList)objarraylist.Clone();
						}
						
                       //Read the Order found from WorkspaceInfo File and Read according to it
						for (int iCount = 0; iCount < lcl_strArrayListWorkSheetOrder.Count; iCount++)
						{
							// An order entry whose file is not on disk is skipped silently.
							if (objarraylist.Contains(lcl_strArrayListWorkSheetOrder[iCount]))
							{
                                //Worksheet must not contain a digit in the first place, hence validating
                                string strName = lcl_strArrayListWorkSheetOrder[iCount].ToString().Substring(0, 1);
                                if (strName.Equals("0") || strName.Equals("1") || strName.Equals("2") || strName.Equals("3") || strName.Equals("4") || strName.Equals("5") || strName.Equals("6") || strName.Equals("7") || strName.Equals("8") || strName.Equals("9"))
                                {
                                    CErrorLog.WriteLog("WorkspaceApp", " ReadWorkspaceXMl()", "Worksheet name contains Digits at first place", (short)1);
                                    objarraylist.Remove(lcl_strArrayListWorkSheetOrder[iCount]);
                                    continue;
                                }  

								//If worksheet is present
								if (m_objArrayListWorkSheetInfo.Contains(lcl_strArrayListWorkSheetOrder[iCount]))
								{                                        
									//To Read Work space Attributes and set accordingly.
									XmlDocument objXmlWorkSpaceDocument = new XmlDocument();
									objXmlWorkSpaceDocument.XmlResolver = null;
									string l_strPath2 = strDirectories + @"\" +  lcl_strArrayListWorkSheetOrder[iCount] + ".wsp";
									objXmlWorkSpaceDocument.LoadXml(File.ReadAllText(l_strPath2));
									
									// This takes the first entry in the order list. Its name goes
									// on the existing first tab instead of a new tab being
									// created.
									if (iCount == 0)//active firstly for the first time
									{
										//To Set Tab Name
										if (m_TabControlWorkSheet.TabCount > 0 )
                                            m_TabControlWorkSheet.TabPages[0].Text = lcl_strArrayListWorkSheetOrder[iCount].ToString();
										//To Create Forms
										if(objXmlWorkSpaceDocument.DocumentElement.ChildNodes.Count > 0)
										{
											if(-1 == ReadworkSpaceXml(l_strPath2))
											{
												return -1;
											}
										}
										else
										{
											//TO HAVE INFORMATION AS TO STORE THE FILE NAME AGAINST THE DAT FILE IN CASE THE DAT FILE IS EMPTY
											// TO ENSURE WORKSHEET IS AVAILABLE ON THE TAB PAGE GENERATED DURING LOADING FOR ITS REMOVAL DURING CLOSING
											m_objHashTableFormsDetailInfo = new Hashtable();
											// An empty first worksheet still gets a table, with
											// the placeholder key 0, so that its tab is recorded
											// and later removed on close.
											m_objHashTableFormsDetailInfo.Add(0, m_stFormsInfo);

											if (!m_objHashTableWorkSheetInfo.Contains(lcl_strArrayListWorkSheetOrder[iCount]))
											{
                                                m_objHashTableWorkSheetInfo.Add(lcl_strArrayListWorkSheetOrder[iCount], m_objHashTableFormsDetailInfo);
											}
										}                                        
									}
									else
									{
										if(-1 == ReadworkSpaceXml(l_strPath2))
										{
											return -1;
										}
									}
                                    	
								}

                                // Each worksheet found is removed, so that only files missing from
                                // the order file are left for the pass below.
                                objarraylist.Remove(lcl_strArrayListWorkSheetOrder[iCount]);

								if (!m_objArrayListWorkSheetFiles.Contains(lcl_strArrayListWorkSheetOrder[iCount].ToString()))
								{
									m_objArrayListWorkSheetFiles.Add(lcl_strArrayListWorkSheetOrder[iCount]);
								}

                                continue;
							}
						}

						//Now read the remaining files in Arraylist not in dat file
						if (objarraylist.Count > 0)
						{
							foreach (string strRemainingFiles in (ArrayList)objarraylist.Clone())
							{

                                //Worksheet must not contain a digit in the first place, hence validating
                                string strName = strRemainingFiles.Substring(0, 1);
                                // The loop walks a copy of the list, so removing from the list
                                // is safe, and the files after a digit-named one are still
                                // loaded.
                                if (strName.Equals("0") || strName.Equals("1") || strName.Equals("2") || strName.Equals("3") || strName.Equals("4") || strName.Equals("5") || strName.Equals("6") || strName.Equals("7") || strName.Equals("8") || strName.Equals("9"))
                                {
                                    CErrorLog.WriteLog("WorkspaceApp", " ReadWorkspaceXMl()", "Worksheet name contains Digits at first place", (short)1);
                                    objarraylist.Remove(strRemainingFiles);
                                    continue;
                                }  

								if (m_objArrayListWorkSheetInfo.Contains(strRemainingFiles))
								{
									//To Read Work space Attributes and set accordingly.
									string l_strPathName = strDirectories + "\\" +  strRemainingFiles + ".wsp";
									
									if(-1 == ReadworkSpaceXml(l_strPathName))
									{
										return -1;
									}
                                    
								}

								if (!m_objArrayListWorkSheetFiles.Contains(strRemainingFiles))
								{
									m_objArrayListWorkSheetFiles.Add(strRemainingFiles);
								}

							}

						}

						//To close the Frm WorkSpace Loading Screen
						m_objFrmWorkSpaceLoadingScreen.ProgressIncrement(true);
						// The loading screen is closed before any tab is created, so selecting a
						// tab does not run behind it.
						m_objFrmWorkSpaceLoadingScreen.Close();
                        
						//TO CREATE WORKSHEETS WITH THE NAMES AVAILABLE IN f_objWorkSheetInfo from profile
						// Check whether response reached or not
						if(f_objWorkSheetInfo != null)
						{
                            bool bWrksheetOne = false;
							//To Create WorkSheet
							nCount = 0;
							for (; nCount < m_objArrayListWorkSheetFiles.Count; nCount ++)
							{
								if (l_objListOfWorkSheetInfo.Contains(m_objArrayListWorkSheetFiles[nCount]))
								{
									// Perfomr the operations only when the response for the createworkspace is recieved
									//CREATE WORKSHEETS WITH THE NAMES AVAILABLE IN f_objWorkSheetInfo from profile
                                    if (bWrksheetOne == false)
                                    {
                                        // The first requested worksheet reuses tab 0. Each later
                                        // one opens a new tab through the menu handler, with the
                                        // selection event muted.
                                        m_TabControlWorkSheet.TabPages[0].Text = m_objArrayListWorkSheetFiles[nCount].ToString();
                                        bWrksheetOne = true;
                                    }
                                    else
                                    {
                                        m_bTabSelectIndexChanged = false;
                                        m_ToolStripMenuItemNewWorkSheet_Click((object)m_objArrayListWorkSheetFiles[nCount].ToString(), null);
                                        m_bTabSelectIndexChanged = true;
                                    }
								}								
							}
														
							// "NONE" or an empty string means no tab was requested. A request for
							// a worksheet not in the list falls through to the later branches.
							if (f_strWorkSheet != "NONE" && f_strWorkSheet != ""  && l_objListOfWorkSheetInfo.Contains(f_strWorkSheet))
							{
								bool bShow = false;
								int j = 0;
								for (; j < m_TabControlWorkSheet.TabCount; j++)
								{
									if (m_TabControlWorkSheet.TabPages[j].Text == f_strWorkSheet)
									{
										// This flag is raised only for the selection change, so
										// the handler can tell an initial load from a user click.
										m_bActiveworkspaceLoadingFirstTime = true;
										m_TabControlWorkSheet.SelectedTab = m_TabControlWorkSheet.TabPages[j];
										m_bActiveworkspaceLoadingFirstTime = false;

										bShow = true;
										break;
									}
								}
								if (bShow)
								{
									if (-1 == ShowWorkSpace(f_strWorkSheet))
									{
										return -1;
									}
								}
								else
								{
									// The requested sheet was in the list but has no tab, so the
									// last tab is shown instead.
									if (-1 == ShowWorkSpace(m_TabControlWorkSheet.TabPages[m_TabControlWorkSheet.TabCount-1].Text))
									{	
										return -1;
									}
								}
							}
							else if (l_objListOfWorkSheetInfo.Contains(m_strActiveWorkSheet))
							{
								for (int i = 0; i < m_TabControlWorkSheet.TabCount; i++)
								{
									if (m_TabControlWorkSheet.TabPages[i].Text == m_strActiveWorkSheet)
									{
										m_bActiveworkspaceLoadingFirstTime = true;
										m_TabControlWorkSheet.SelectedTab = m_TabControlWorkSheet.TabPages[i];
										m_bActiveworkspaceLoadingFirstTime = false;
                                        
                                        break;  
									}
								}

								// The empty check is redundant on this path: an empty string could
								// only reach it if the caller's list held one.
								if(m_strActiveWorkSheet == "" || m_strActiveWorkSheet == null)
								{
									m_strActiveWorkSheet = m_TabControlWorkSheet.SelectedTab.Text;
								}

								if (-1 == ShowWorkSpace(m_strActiveWorkSheet))
								{
									return -1;
								}
							}
							else
							{
								if (-1 == ShowWorkSpace(m_TabControlWorkSheet.SelectedTab.Text))
								{
									return -1;
								}
							}
							//To Enable Profile Configuration i.e ColumnTitle in the Configuration Window
							m_bApplyWorkSpace = true;
						}

					}
				}
                // This is set even when no workspace folder matched, so the status bar can name a
                // workspace that loaded nothing.
                m_strSelectedWorkSpace = f_strWorkSpaceName;

                //if WorkSpace is Default Then Still Name should be Displayed. 
                m_statWorkSpaceName.Text = @" | Current WorkSpace: " + m_strSelectedWorkSpace;
                
                m_bApplyByMenuItem = false;

				#endregion Read Attributes of WorkSpace XML and Modify
			}
			catch(Exception l_objException)
			{
				CErrorLog.WriteLog("WorkspaceApp"," ApplyWorkSpace()",l_objException.Message.ToString(),(short)1);
			}
			finally
			{
				if (m_objFrmWorkSpaceLoadingScreen != null && !m_objFrmWorkSpaceLoadingScreen.IsDisposed)
				{
					m_objFrmWorkSpaceLoadingScreen.Close();
				}
			}

            // The menu item is enabled only while no intraday history window is open. This runs
            // even after an exception.
            if (m_nIntraDayHistoryWindowCount == 0)
                m_MenuItemIntraDayHistoryToolStrip.Enabled = true;
            else
                m_MenuItemIntraDayHistoryToolStrip.Enabled = false;

			return 0;
		}

		#endregion Apply WorkSpace

		#region Close selected workspace

        /// <summary>
        /// This method is called to close the selected workspace on the clicking of new menu option or applying some other workspace
        /// </summary>
        private short CloseSelectedWorkSpace(string f_strWorkSpaceName)
        {
            // Returns -1 on cancel or on a save or history failure. In that case no form is
            // closed. Otherwise 0.
            try
            {
                //Get the WorkSpace Name
                string strWorkSpaceName = m_MenuItemTextBoxWrkSpaceName.Text;

                #region To Save WorkSpace If Bool is on
                // With auto-save on, there is no prompt. TPDefault workspaces are never saved,
                // only recorded in history.
                if (m_bSaveWorkSpace)
                {
                    // save work space name
                    //If the work space name inserted starts with TPDefault then throwing an message
                    if ( !(m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper())))
                    {
                        if (-1 == SaveWorkSpace(strWorkSpaceName))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSaveWorkSpace_Click()", " SaveWorkSpace Failed.", (short)1);
                            return -1;
                        }
                        else
                        {
                            if (-1 == UpdateWorkSpaceHistory(f_strWorkSpaceName))
                            {
                                return -1;
                            }

                        }
                    }
                    else
                    {
                        //Error handling for worksheet tab pages
                        if (-1 == UpdateWorkSpaceHistory(f_strWorkSpaceName))
                        {
                            return -1;
                        }
                    }

                    //Reset Worksheet Name to WorkSheet 1 
                    m_TabControlWorkSheet.TabPages[0].Text = @"WorkSheet1";


                }
                #endregion To Save WorkSpace If Bool is on

                #region To Give Prompt If Not Saved
                else
                {
                    // if the textbox has default name no need to save (No prompt, Yes save, Cancel leave)
                    bool bTPDefaultWorkSpace = false;
					//If the work space name equals to TPDefault of the form TPDefault1/TPDefault2 etc then throwing an message
					if (m_MenuItemTextBoxWrkSpaceName.Text.ToUpper().StartsWith("TPDefault".ToUpper()))
                    {
                        bTPDefaultWorkSpace = true;
                    }

                    #region Message Box Prompting Save
                    if (!bTPDefaultWorkSpace)
                    {
                        // Cancel aborts the whole switch, and the caller then keeps the current
                        // workspace open.
                        DialogResult objDR = CTopMostMessageBox.Show("Do You Want to Save WorkSpace?", "WorkSpace", MessageBoxButtons.YesNoCancel);

                        if (objDR == DialogResult.Yes)
                        {
                            this.Refresh();
                            if (-1 == SaveWorkSpace(strWorkSpaceName))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemSaveWorkSpace_Click()", " SaveWorkSpace Failed.", (short)1);
                                return -1;
                            }						
                            else
                            {
                                if (-1 == UpdateWorkSpaceHistory(f_strWorkSpaceName))
                                {
                                    return -1;
                                }
                            }

                            //Reset Worksheet Name to WorkSheet 1 
                            m_TabControlWorkSheet.TabPages[0].Text = @"WorkSheet1";
                        }
                        else if (objDR == DialogResult.No)
                        {
                            // "No" is handled like a default workspace, so the name is recorded in
                            // history without saving.
                            bTPDefaultWorkSpace = true;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    #endregion Message Box Prompting Save

                    #region If TPDefault BoOL Is Set On then

                    //To Assure that  the file is added to the Menu Temporarily by that name
                    if (bTPDefaultWorkSpace)
                    {
                        //To Remove Duplication of Work Space in the Menu
                        //If the No. of WorkSpace is more then Take the Last and Seek First and Remove inorder to Remove Duplication and Add only Unique WorkSpace
                        // not in the Folder
                        if (!m_objArrayListWorkSpaceFiles.Contains(strWorkSpaceName))
                        {
                            //Remove the Enter
                            m_objWSPHistoryHash.Remove(1);

                            if (!m_objWSPHistoryHash.ContainsValue(f_strWorkSpaceName))
                            {
                                m_objWSPHistoryHash.Add(1, f_strWorkSpaceName);
                                ShowWorkSpaceInFileMenu(m_objWSPHistoryHash, false);
                            }
                            else
                            {
                                //Add to the 1st Position and Find the WorkSpace and Delete the Last Space Back
                                int count = m_objWSPHistoryHash.Count;
                                //If the WorkSpace Already Exist, i.e. it has Key Value ( This Key Value will Have Work Space Name)
                                for (int i = 1; i <= count; i++)
                                {
                                    if (m_objWSPHistoryHash.ContainsKey(i))
                                    {
                                        m_objWSPHistoryHash.Remove(i);
                                    }
                                    // This shifts entries down one key. The last pass reads
                                    // count+1, which is missing, so a null is stored there before
                                    // the key is removed below.
                                    m_objWSPHistoryHash.Add(i, m_objWSPHistoryHash[i + 1]);
                                }
                                m_objWSPHistoryHash.Remove(count + 1);
                                if (-1 == UpdateWorkSpaceHistory(f_strWorkSpaceName))
                                {
                                    return -1;
                                }
                            }
                            
                        }
                        else
                        {
                            if (-1 == UpdateWorkSpaceHistory(f_strWorkSpaceName))
                            {
                                return -1;
                            }
                        }
                    }
                    #endregion If TPDefault BoOL Is Set On then

                }
                #endregion To Give Prompt If Not Saved

                #region To Close all Existing Forms

                //Close all forms for the current work space
                foreach (Form objForm in MdiChildren)
                {
                    // The flag is lowered before each close and raised after both loops, so
                    // closing handlers can tell a workspace close apart.
                    m_bClosingWorkSpace = false;
                    if (!objForm.Visible)
                    {
                        // A hidden form gets its closing logic run directly, because closing it
                        // may not raise FormClosing.
                        CallFormClosingEventArtificially(objForm);
                    }
                    objForm.Close();

                    // To ensure that all the windows are relayed out properly
                    this.Refresh();
                }
                m_bClosingWorkSpace = true;
                //Close float forms
                Hashtable objHashFloatWindows = (Hashtable)m_objFloatWindowsCollection.Clone();
                foreach(DictionaryEntry l_objDictionaryEntry in objHashFloatWindows)
                {
                    Form objForm = (Form)l_objDictionaryEntry.Value;

                    m_bClosingWorkSpace = false;
                    if (!objForm.Visible)
                    {
                        CallFormClosingEventArtificially(objForm);
                    }
                    objForm.Close();
                }

                //Closing of Workspace on Change of profile
                m_objFloatWindowsCollection.Clear();
                m_objMDIChildrenInZOrder.Clear();

                m_bClosingWorkSpace = true;

                m_objMarketDepthKeyInfoHashTable.Clear();
                #endregion To Close all Existing Forms

                #region Close Worksheet and clear previous workspace details

                // Tabs are closed from the end down to index 1, so the indexes still to be used
                // stay valid. Tab 0 is kept and renamed.
                for (int i = m_TabControlWorkSheet.TabCount; i > 1; i--)
                {
                    m_TabControlWorkSheet.CloseTab(i - 1, m_TabControlWorkSheet.TabPages[i - 1].Text);
                }
                m_TabControlWorkSheet.TabPages[0].Text = @"WorkSheet1";
                m_nTabCount = 1;

                #endregion Close Worksheet and clear previous workspace details
                #region Clear WorkSpaceInfo hash
                if (m_objHashTableWorkSheetInfo != null)
                {
                    m_objHashTableWorkSheetInfo.Clear();
                }
                #endregion Clear WorkSpaceInfo hash
                #region Clear FormsInfo hash
                if (m_objHashTableFormsDetailInfo != null)
                {
                    m_objHashTableFormsDetailInfo.Clear();
                }
                #endregion Clear FormsInfo hash
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, " CloseSelectedWorkSpace()", objException.Message, (short)1);
            }

            return 0;
        }

		#endregion Close selected workspace

		#endregion Public Methods
	}//end of class - CMDITerminalApp

}
