/*
 * Drives the search and profile side of the portfolio form. It fills the exchange, index and
 * sector combos from an allowed-segment list and from delegates, and shows or hides search
 * controls by segment and instrument type. It checks group/series text before a search runs, and
 * it saves or reloads the built portfolio as an XML profile file. Changes to the built list or its
 * base settings set m_nPortfolioCheck to 1 and enable Save, and FormClosing reads that flag to
 * pass through the close-button handler. Saving runs an optional integrity delegate first, then
 * rewrites the file and hands a name-to-checked table to m_delProcessRecordData.
 */
using System;
using System.ComponentModel;
using System.Drawing ;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Xml;

using TickerPlant_Common;

using FennoRel;


namespace TickerPlant_UI
{
	public partial class FrmCompSharePortfolio : System.Windows.Forms.Form, IGeneralUIWindow
	{
		#region FillComboBox
		/// <summary>
		/// Rebuilds both exchange combos from the segments the user may use. Of those segments only
		/// "NSE" and "MCX-SX" are added, and any other segment, "BSE" included, is skipped. Returns
		/// -1 after logging if the allowed list can't be read, and returns 0 otherwise.
		/// </summary>
		private short FillExchangeComboBox()
		{
			// Both lists are cleared first so that a repeat call, as from ClearControl, doesn't
			// add each exchange twice.
			m_ComboExchange.Items.Clear();
			m_ComboBoxTargetExchange.Items.Clear();
			CLINKLIST lstTemp = new CLINKLIST();
			// GetSegmentAllowed signals failure with -1. In that case the combos stay empty and
			// the preferred exchange is not applied.
			if(-1 == m_objLorvaDexSegmentAllowed.GetSegmentAllowed(lstTemp))
			{
				CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"FillExchangeComboBox()","GetSegmentAllowed() Failed.", 3); 
				return -1;
			}
			for(int i=0; i<lstTemp.GetNoOfNodes(); i++)
			{
				switch(lstTemp.GetNode(i).ToString())
				{
					case "NSE":
					{
						m_ComboExchange.Items.Add(lstTemp.GetNode(i)) ;
						m_ComboBoxTargetExchange.Items.Add(lstTemp.GetNode(i));
						break;
					}
					case "MCX-SX":
					{
						m_ComboExchange.Items.Add(lstTemp.GetNode(i)) ;
						m_ComboBoxTargetExchange.Items.Add(lstTemp.GetNode(i));
						break;
					}
				}
			}
			//Get Preffered Exchange for USER
			m_strPreferredExchange = CUIFunctions.GetPreferredExchange(m_strUserId);
			// The preferred exchange is read and kept in m_strPreferredExchange each time this
			// method runs, so a change to that setting shows up on the next fill.
			m_ComboExchange.Text = m_strPreferredExchange;

			m_ComboBoxTargetExchange.Text = GetPreferredTargetExchange();

			return 0;
		}
		
		/// <summary>
		/// A new exchange resets the search inputs and the result list, so results from one segment
		/// never stay on screen under another segment. The index combo is refilled for the new
		/// segment, and the sector combo only for the three named exchanges.
		/// </summary>
		private void m_ComboExchange_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string strSegment = m_ComboExchange.Text;
			m_TxtBoxGroupSeries.Text="";
			m_TxtBoxSymbol.Text="";
			m_ComboSector.Enabled=true;
			m_ComboIndex.Enabled=true;
			m_PanelCustomIndex.Visible=true;
			if(m_ComboIndex.Enabled)
			{
				FillIndexCombo(strSegment);
			}
			if(m_ComboExchange.Text == "BSE" || 
				m_ComboExchange.Text == "NSE" ||
				m_ComboExchange.Text == "MCX-SX" )
			{
				FillSectorCombo();
			}
			m_ListViewPortfolio.Items.Clear();
		}

		private void m_ComboProfile_Leave(object sender, System.EventArgs e)
		{
		}
		#endregion FillComboBox
		/// <summary>
		/// Tells the owner through m_delProcessMenuItemWindow that this window has closed. The
		/// owner is told only when a delegate was supplied.
		/// </summary>
		private void CfrmPortfolioSearch_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (m_delProcessMenuItemWindow != null)
			{
				m_delProcessMenuItemWindow(false);
			}
		}
		#region Functions To Enable Or Disable Combo & TextBox

		/// <summary>
		/// Sets the visibility, enabled state and tooltips of the search controls for a segment and
		/// instrument type. It starts by removing all tooltips, so only the tooltips set on the
		/// chosen path stay in place. Any segment that doesn't match a case leaves the controls as
		/// they were.
		/// </summary>
		private short EnableDisableSearchOptions(string f_strSegmentId,string f_strInstrumentType)
		{
			m_PortfoliotoolTip.RemoveAll();
			m_PortfoliotoolTip.SetToolTip(m_ComboExchange, "Exchange");
			switch(f_strSegmentId)
			{
				case "BSE":
				{
					m_LabelGroup.Visible=true;
					m_ComboSector.Enabled=true;
					m_ComboIndex.Enabled=true;
					m_PortfoliotoolTip.SetToolTip(m_ComboIndex, "Index");
					m_PortfoliotoolTip.SetToolTip(m_ComboSector, "Sector");
					m_ComboExchange.Enabled=true;
					m_TxtBoxSymbol.Visible=true;
					m_TxtBoxSymbol.Enabled=true;
					m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
					m_LabelSector.Visible=true;
					m_ComboSector.Visible=true;
					m_TxtBoxSymbol.Visible=true;
					m_TxtBoxGroupSeries.Visible=true;
					m_TxtBoxGroupSeries.BringToFront();
					m_TxtBoxGroupSeries.Enabled=true;
					m_PortfoliotoolTip.SetToolTip(m_TxtBoxGroupSeries, "Group/Series");
					break;
				}
				case "NSE":
				{
					m_LabelGroup.Visible=true;
					m_TxtBoxSymbol.Visible=true;
					m_TxtBoxSymbol.Enabled=true;
					m_TxtBoxGroupSeries.Visible=true;
					m_ComboIndex.Enabled=true;
					// For NSE only "EQUITY" turns on the sector combo and the group/series box.
					// Other instrument types keep whatever state those controls already had.
					switch(f_strInstrumentType)
					{
						case "EQUITY":
						{
							m_ComboExchange.Enabled=true;
							m_TxtBoxSymbol.Enabled=true;
							m_ComboSector.Visible=true;
							m_ComboSector.Enabled=true;
							m_TxtBoxSymbol.Visible=true;
							m_TxtBoxGroupSeries.BringToFront();
							m_TxtBoxGroupSeries.Enabled=true;
							break;
						}
					}
					break;
				}
				case "MCX-SX":
				{
					// MCX-SX equity also refills the index and sector combos here. Any other
					// MCX-SX instrument turns off sector, index and group/series, so only the
					// symbol box is left for searching.
					switch(f_strInstrumentType)
					{
						case "EQUITY":
						{
							m_LabelGroup.Visible=true;
							m_TxtBoxSymbol.Visible=true;
							m_TxtBoxSymbol.Enabled=true;
							m_TxtBoxGroupSeries.Visible=true;
							m_ComboIndex.Enabled=true;
							m_ComboExchange.Enabled=true;
							m_TxtBoxSymbol.Enabled=true;
							m_LabelSector.Visible=true;
							m_ComboSector.Visible=true;
							m_ComboSector.Enabled=true;
							m_TxtBoxSymbol.Visible=true;
							m_TxtBoxGroupSeries.BringToFront();
							m_TxtBoxGroupSeries.Enabled=true;
							FillIndexCombo(f_strSegmentId);
							FillSectorCombo();
							break;
						}
						default:
						{
							m_PortfoliotoolTip.SetToolTip(m_TxtBoxSymbol, "Symbol");
							m_ComboExchange.Enabled=true;
							m_ComboSector.Enabled=false;
							m_ComboIndex.Enabled=false;
							m_TxtBoxSymbol.Enabled=true;
							m_TxtBoxGroupSeries.Enabled=false;
							m_LabelSector.Visible=true;
							m_ComboSector.Visible=true;
							m_ComboSector.Enabled=false;
							m_TxtBoxSymbol.Visible=true;
							break;
						}
					}
					break;
				}
				default:
				{
					break;
				}					
			}
			// Runs after the switch, so any combo that ended up disabled on any path loses its
			// items. This stops a stale index or sector choice from feeding a later search.
			if (false == m_ComboIndex.Enabled)
			{ 
				m_ComboIndex.Items.Clear();
			}
			if(false==m_ComboSector.Enabled)
			{
				m_ComboSector.Items.Clear();
			}

			return 0;
		}
		#endregion 
		#region Functions To Clear Controls 
		
		/// <summary>
		/// Resets the form for a new portfolio. It refills the exchanges, clears both list views
		/// and the base values, and turns off every action button until rows are added again. If
		/// the exchange fill fails, it logs and stops before any other control is reset.
		/// </summary>
		private short ClearControl()
		{
			m_ComboExchange.Items.Clear();
			if(-1==FillExchangeComboBox())
			{
				CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"ClearControl()","FillExchangeComboBox() Failed.", 3); 
				return 0;
			}
			if(m_ComboExchange.Items.Count>0 && m_ComboExchange.Text!="")
			{
				string strSegment = m_ComboExchange.Text;
			}
			// With no exchange chosen, the index list is cleared even when the combo is enabled.
			// The sector list is cleared for any exchange other than the three named ones.
			if(false==m_ComboIndex.Enabled || m_ComboExchange.Text=="")
			{
				m_ComboIndex.Items.Clear();
			}
			if(m_ComboExchange.Text!= "BSE" && 
				m_ComboExchange.Text != "NSE" && 
				m_ComboExchange.Text != "MCX-SX" )
			{
				m_ComboSector.Items.Clear();
			}
			m_LabelSector.Visible=true;
			m_ComboSector.Visible=true;
			m_ComboIndex.Visible=true;
			m_TxtBoxGroupSeries.Text="";
			m_TxtBoxSymbol.Text="";
			m_ComboExchange.Enabled=true;
			
			//Clear All ListView for Check List

			m_ListViewPortfolio.Items.Clear();
			m_ListViewCreatePortfolio.Items.Clear();
			
			m_BtnAdd.Enabled = false;
			m_BtnAddAll.Enabled = false;
			m_BtnSave.Enabled = false;
			m_BtnRemove.Enabled = false;
			m_BtnRemoveAll.Enabled = false;
			m_TxtBoxBaseCapMkt.Text = "";
			m_TxtBoxBaseIdx.Text = "";
			m_butMarketWatchPortfolio.Enabled = false;
			// TimeSpan(23,60,60) is 23 hours plus 60 minutes plus 60 seconds, which is 24 hours 1
			// minute. Run at 10:00 on some day, the default base date is the day before, shown in
			// "dd MMM yyyy" form.
			m_dtBaseDate.Text = System.DateTime.Now.Subtract(new System.TimeSpan(23,60,60)).ToString("dd MMM yyyy");
			m_ChkBoxAllowUserInpuMCap.Checked = false;
			m_ChkBoxAllowUserInpuMCap.Enabled = true;
			// The checkbox was just set to false, so the market-cap text box always ends up
			// disabled here.
			m_TxtBoxBaseCapMkt.Enabled = ((m_ChkBoxAllowUserInpuMCap.Checked)?true:false);

			return 0;
		}
		/// <summary>
		/// Locks the form into view mode. Every editing button and base-setting input is turned
		/// off, and only the market-watch button is left enabled.
		/// </summary>
		private short DisableControl()
		{
			m_BtnAdd.Enabled = false;
			m_BtnAddAll.Enabled = false;
			m_BtnSave.Enabled = false;
			m_BtnRemove.Enabled = false;
			m_BtnRemoveAll.Enabled = false;
			m_BtnPortFolioSearch.Enabled = false;
			
			//Read Only..
			m_ComboExchange.Enabled = false;
			
			// The base index box is made read-only rather than disabled, so its value can still be
			// selected and copied.
			m_TxtBoxBaseIdx.ReadOnly = true;
			m_TxtBoxBaseCapMkt.Enabled = false;
			m_ChkBoxAllowUserInpuMCap.Enabled = false;
			m_ComboBoxTargetExchange.Enabled = false;
			m_dtBaseDate.Enabled =false;
			m_ComboBoxMCapOn.Enabled = false;


			m_butMarketWatchPortfolio.Enabled = true;
			return 0;
		}
		#endregion
		/// <summary>
		/// Enter adds the selected search rows through the Add button handler, which is passed null
		/// sender and args. Any key press enables Save while the built list has rows.
		/// </summary>
		private void m_ListViewPortfolio_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				m_BtnAdd_Click(null,null);
			}
			if(m_ListViewCreatePortfolio.Items.Count>0)
			{
				m_BtnSave.Enabled=true;
			}
		}

		private void CfrmPortfolioSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
				this.Close();
		}

		private void m_TxtBoxSymbol_Leave(object sender, System.EventArgs e)
		{
		}

		#region IGeneralUIWindow
		public string GetWindowName()
		{
			return "CfrmPortfolioSearch";
		}

		public Rectangle GetWindowRectangle()
		{
			return this.Bounds;
		}
		public FormWindowState GetWindowState()
		{
			return this.WindowState;
		}
		#endregion IGeneralUIWindow

		private void CfrmPortfolioSearch_Activated(object sender, System.EventArgs e)
		{
			m_delUIPictureChange(this);
		}

		/// <summary>
		/// Closing with unsaved changes (m_nPortfolioCheck equal to 1) runs the close-button
		/// handler first, so its save handling happens before the form goes away.
		/// </summary>
		private void CfrmPortfolioSearch_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(m_nPortfolioCheck==1)
			{
				m_BtnClose_Click(sender,e);
			}
		}

		/// <summary>
		/// Does nothing when the search results are empty. If AddSelectedRow returns -1, it logs
		/// and returns without turning on the Remove and Save buttons.
		/// </summary>
		private void m_BtnAddAll_Click(object sender, System.EventArgs e)
		{
			short iSelect =1;
			if(m_ListViewPortfolio.Items.Count>0)
			{
				if(-1==AddSelectedRow(iSelect))
				{
					CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"m_BtnAddAll_Click()","AddSelectedRow() Failed.", 3); 
					return;
				}					
			}
			else
			{
				return;
			}
			if(m_ListViewCreatePortfolio.Items.Count>0)
			{
				m_BtnRemoveAll.Enabled=true;
				m_BtnRemove.Enabled=true;
				m_BtnSave.Enabled=true;
			}
		}
		/// <summary>
		/// Empties the built list and turns off Remove, Remove All and Save. For an "Alerts"
		/// profile, Save is turned back on and the form is marked changed, so the emptied list can
		/// be saved. Embedded controls in the rows are removed as well. DisplayRecords then
		/// refreshes the view.
		/// </summary>
		private void m_BtnRemoveAll_Click(object sender, System.EventArgs e)
		{
			if(m_ListViewCreatePortfolio.Items.Count>0)
			{
				m_ListViewCreatePortfolio.Items.Clear();
			}
			if(m_ListViewCreatePortfolio.Items.Count==0)
			{
				m_BtnRemoveAll.Enabled=false;
				m_BtnRemove.Enabled=false;
				m_BtnSave.Enabled=false;
			}

			if(m_strProfileType=="Alerts")
			{
				m_BtnSave.Enabled=true;
				m_nPortfolioCheck=1;
				m_ListViewCreatePortfolio.RemoveAllEmbeddedControl();
			}
			DisplayRecords();					
		}

		/// <summary>
		/// Writes the built list to the profile file and returns 0 on success or when the integrity
		/// check vetoes the save, and -1 after logging any exception during the file work. The
		/// steps must run in this order: optional integrity pass, delete the old file, create a
		/// file holding only the root element, reload it, append one DATA node per row, save, then
		/// call the record delegate.
		/// </summary>
		public short SaveProfileData(string f_strPortfolioFilePath)
		{
			//Perform update of all book trades from lorvadex			
			bool bResult = true;
			if(m_delCheckIntegrity!=null)
			{				
				// Hashtable.Add throws on a duplicate key, so two rows with the same Name would
				// throw here. This block sits outside the try, so that exception is not caught by
				// this method.
				Hashtable htbleChkList = new Hashtable();
				for(int iIndex = 0; iIndex < m_ListViewCreatePortfolio.Items.Count ; iIndex++)
				{
					htbleChkList.Add(m_ListViewCreatePortfolio.Items[iIndex].Name,m_ListViewCreatePortfolio.Items[iIndex].Checked);
				}
				//Perform the book trades write			
				if(m_delProcessRecordData!=null)m_delProcessRecordData(htbleChkList,true);
				// The integrity delegate can set bResult to false through the ref parameter. When
				// it does, the method returns 0 and the existing file is left untouched.
				m_delCheckIntegrity(ref bResult);				
			}
			if(false == bResult)
			{
				return 0;
			}
			//Update prf file..
			Hashtable htbleClientCheckList = new Hashtable();
			XmlDocument xmlProfileDoc = new XmlDocument();
			// Setting XmlResolver to null stops the document from fetching external DTDs or
			// entities while it loads.
			xmlProfileDoc.XmlResolver = null;
			try
			{
				if(true==File.Exists(f_strPortfolioFilePath))
				{
					File.Delete(f_strPortfolioFilePath);
				}
				//this has to create the xml file
				XmlWriter xmlPortfolioData = new XmlTextWriter(f_strPortfolioFilePath,null);
				try
				{
					// The root element takes its name from m_strProfileName, so that name must be
					// a valid XML element name. Otherwise the writer throws and the save fails
					// with -1.
					xmlPortfolioData.WriteStartElement(m_strProfileName);
					xmlPortfolioData.WriteEndElement();
				}
				finally
				{
					xmlPortfolioData.Close();
				}
				//Load created xml file
				xmlProfileDoc.LoadXml(File.ReadAllText(f_strPortfolioFilePath));
				XmlNodeList xmlNdelstProfileElement = xmlProfileDoc.GetElementsByTagName(m_strProfileName);
				XmlNode xmlRootNode = xmlNdelstProfileElement.Item(0);		
				// Each row becomes <DATA Active="Yes|No">name</DATA> under the root, in list
				// order. CheckActiveItems depends on that order when it reads the file back.
				if((xmlProfileDoc.HasChildNodes == true)&&(xmlNdelstProfileElement.Count>0)&&(m_strProfileName==xmlRootNode.Name))
				{
					for(int iIndex = 0; iIndex < m_ListViewCreatePortfolio.Items.Count ; iIndex++)
					{
						XmlNode xmlClient = xmlProfileDoc.CreateNode(XmlNodeType.Element,"DATA","");
						xmlClient.InnerText = m_ListViewCreatePortfolio.Items[iIndex].Name;
						XmlAttribute xmlChecked = xmlProfileDoc.CreateAttribute("Active");
						if(m_ListViewCreatePortfolio.Items[iIndex].Checked==true)
						{
							xmlChecked.Value = "Yes";
						}
						else
						{
							xmlChecked.Value = "No";
						}
						xmlClient.Attributes.Append(xmlChecked);
						xmlRootNode.AppendChild(xmlClient);
						htbleClientCheckList.Add(m_ListViewCreatePortfolio.Items[iIndex].Name,m_ListViewCreatePortfolio.Items[iIndex].Checked);
					}
				}			
				// The record delegate is called with false here, after the file is saved. The
				// integrity pass earlier called it with true before anything was written.
				xmlProfileDoc.Save(f_strPortfolioFilePath);				
				//Perform applicable operation.
				if(m_delProcessRecordData!=null)m_delProcessRecordData(htbleClientCheckList,false);				
			}
			catch(Exception e)
			{
				CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"SaveProfileData()",e.Message, 3); 
				return -1;
			}
			return 0;
		}
		//CALLED WHILE PROFILING USED TO CHECK ALREADY PROFILED CLIENTS
		public short CheckActiveItems()
		{
			XmlDocument xmlProfileDoc = new XmlDocument();
			xmlProfileDoc.XmlResolver = null;
			try
			{
				string strProfileName = m_TxtBoxProfileName.Text;
				// The file is read only when a user id is set. With an empty id the method returns
				// 0 and changes nothing.
				if(m_strUserId != "")
				{
					string strProfilePath = this.m_strPortFolioFolderPath + strProfileName +  ".pf" ;
					if(!File.Exists(strProfilePath) )
					{
						CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"CheckActiveItems()","Portfolio File Not Exist.", 3); 
						return -1;
					}
					xmlProfileDoc.LoadXml(File.ReadAllText(strProfilePath));
					if(xmlProfileDoc.HasChildNodes == true)
					{
						XmlNodeList xmlNdelstProfileElement = xmlProfileDoc.GetElementsByTagName(strProfileName);
						// The file is read only when exactly one element carries the profile name.
						// Otherwise no rows are changed and the method still returns 0.
						if(xmlNdelstProfileElement.Count==1)
						{
							XmlNode xmlRootNode = xmlNdelstProfileElement[0];		
							for(int iIndex = 0; iIndex < m_ListViewCreatePortfolio.Items.Count ; iIndex++)
							{
								// Attributes[0] is taken to be "Active" as written by
								// SaveProfileData. This step only checks rows and never unchecks
								// them.
								if((xmlRootNode.ChildNodes[iIndex].Name == "DATA")&&(xmlRootNode.ChildNodes[iIndex].Attributes[0].Value=="Yes"))
								{
									m_ListViewCreatePortfolio.Items[iIndex].Checked=true;
								}
							}
						}							
					}	
				}
			}
			catch(Exception e)
			{
				CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME,"CheckActiveItems()",e.Message, 3); 
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Caps the checked rows at 100. A check that would make 101 is undone with a warning.
		/// Undoing it raises this event again, now at 100, so the alert delegate sees the item as
		/// unchecked. Rows with an empty Name are not passed to the delegate.
		/// </summary>
		private void m_ListViewCreatePortfolio_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			if (m_ListViewCreatePortfolio.CheckedItems.Count > 100)
			{
				CTopMostMessageBox.Show("Maximum Limit for Enabled Records Exceeded","Alerts Portfolio",MessageBoxButtons.OK ,MessageBoxIcon.Warning);
				e.Item.Checked = false;
				return;
			}
			if(m_delProcessAlertProfile!=null && e.Item.Name!="")
			{
				m_delProcessAlertProfile(e.Item.Name,e.Item.Checked);
			}
			m_BtnSave.Enabled = true;
		}

		private void m_ListViewPortfolio_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Filters typed characters. Only those in the letter and digit ranges, or equal to the
		/// single CUIConstants values listed, pass to the box. Setting Handled to true drops any
		/// other key.
		/// </summary>
		private void m_TxtBoxSymbol_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{		
			int TxtBoxKeyAsciiVal = e.KeyChar;
			if( ((TxtBoxKeyAsciiVal >= CUIConstants.VAL_ASCII_A) && (TxtBoxKeyAsciiVal <= CUIConstants.VAL_ASCII_Z))
				||((TxtBoxKeyAsciiVal >= CUIConstants.VAL_ASCII_a) && (TxtBoxKeyAsciiVal <= CUIConstants.VAL_ASCII_z))
				||((TxtBoxKeyAsciiVal >= CUIConstants.VAL_ASCII_0) && (TxtBoxKeyAsciiVal <= CUIConstants.VAL_ASCII_9))
				|| TxtBoxKeyAsciiVal==CUIConstants.VAL_ASCII_BACKSPACE
				|| TxtBoxKeyAsciiVal==CUIConstants.VAL_ASCII_Ampersand
				|| TxtBoxKeyAsciiVal==CUIConstants.VAL_ASCII_Hifen
				|| TxtBoxKeyAsciiVal==CUIConstants.VAL_ASCII_Space
				|| TxtBoxKeyAsciiVal==CUIConstants.VAL_ASCII_Carot)			
			{
				e.Handled=false;
				return;
			}
			e.Handled=true;
			return;
		}

		/// <summary>
		/// A column click or a drag is counted as a change to row order only when at least two rows
		/// exist, since one row can't be reordered.
		/// </summary>
		private void m_ListViewCreatePortfolio_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if(m_ListViewCreatePortfolio.Items.Count>1)
			{
				m_nPortfolioCheck=1;
				m_BtnSave.Enabled=true;
			}
		}

		private void m_ListViewCreatePortfolio_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			if(m_ListViewCreatePortfolio.Items.Count>1)
			{
				m_nPortfolioCheck=1;
				m_BtnSave.Enabled=true;
			}
		}

		#region FillCombos
		/// <summary>
		/// Fills the index combo from the delegate for the segment and sorts the names. "ALL" is
		/// put at position 0 and selected. A segment with no case, or a null delegate, leaves the
		/// current items in place.
		/// </summary>
		private short FillIndexCombo(string f_strSegment)
		{
			switch(f_strSegment)
			{
				case "BSE":
					if(m_delGetGarnoTecNames!=null)
					{
						m_ComboIndex.Items.Clear();
						ArrayList alstIndexList = new ArrayList();
						m_delGetGarnoTecNames(alstIndexList);
						alstIndexList.Sort();
						m_ComboIndex.Items.AddRange(alstIndexList.ToArray());
						m_ComboIndex.Items.Insert(0,"ALL");
						m_ComboIndex.SelectedIndex=0;
					}
					break;
				case "NSE":
					if(m_delGetNSEIndexNames!=null)
					{
						m_ComboIndex.Items.Clear();
						ArrayList alstIndexList = new ArrayList();
						m_delGetNSEIndexNames(alstIndexList);
						alstIndexList.Sort();
						m_ComboIndex.Items.AddRange(alstIndexList.ToArray());
						m_ComboIndex.Items.Insert(0,"ALL");
						m_ComboIndex.SelectedIndex=0;
					}
					break;				
				case "MCX-SX":
					if(m_delGetMCXSEIndexNames!=null)
					{
						m_ComboIndex.Items.Clear();	
						ArrayList alstIndexList = new ArrayList();
						m_delGetMCXSEIndexNames(alstIndexList);
						alstIndexList.Sort();
						m_ComboIndex.Items.AddRange(alstIndexList.ToArray());
						m_ComboIndex.Items.Insert(0,"ALL");
						m_ComboIndex.SelectedIndex=0;
					}
					break;	
			}
			return 0;
		}
		
		/// <summary>
		/// Sector names are taken from the values of the table the delegate fills, so its keys are
		/// ignored. The names are sorted, with "ALL" first and selected.
		/// </summary>
		private short FillSectorCombo()
		{			
			if(m_delGetSectorName!=null)
			{
				m_ComboSector.Items.Clear();	
				Hashtable hstblSector = new Hashtable();
				ArrayList alstSectorList = new ArrayList();
				m_delGetSectorName(ref hstblSector);
				System.Collections.ICollection baseCollection = hstblSector.Values;
				alstSectorList.AddRange(baseCollection);
				alstSectorList.Sort();
				m_ComboSector.Items.AddRange(alstSectorList.ToArray());
				m_ComboSector.Items.Insert(0,"ALL");
				m_ComboSector.SelectedIndex=0;
			}
			return 0;
		}
		#endregion FillCombos

		#region CheckGroupSeries
		/// <summary>
		/// Returns -1 only when the trimmed group/series text is not empty and is not in the
		/// delegate's list. The match is exact and case-sensitive. Empty text, or a null delegate,
		/// counts as valid.
		/// </summary>
		private short CheckBSEGroupSeries()
		{
			if(m_delGetBSEGroupSeries!=null)
			{
				ArrayList alstTempGroupSeries = new ArrayList();
				m_delGetBSEGroupSeries(ref alstTempGroupSeries);
				alstTempGroupSeries.Sort();
				if(!m_TxtBoxGroupSeries.Text.Trim().Equals("")&&!alstTempGroupSeries.Contains(m_TxtBoxGroupSeries.Text.Trim()))
					return -1;
			}
			return 0;
		}
		private short CheckNSEEQGroupSeries()
		{
			if(m_delGetNSEEQGroupSeries!=null)
			{
				ArrayList alstTempGroupSeries = new ArrayList();
				m_delGetNSEEQGroupSeries(ref alstTempGroupSeries);
				alstTempGroupSeries.Sort();
				if(!m_TxtBoxGroupSeries.Text.Trim().Equals("")&&!alstTempGroupSeries.Contains(m_TxtBoxGroupSeries.Text.Trim()))
					return -1;
			}
			return 0;
		}
		private short CheckMCXSEEQGroupSeries()
		{
			if(m_delGetMCXSEEQGroupSeries!=null)
			{
				ArrayList alstTempGroupSeries = new ArrayList();
				m_delGetMCXSEEQGroupSeries(ref alstTempGroupSeries);
				alstTempGroupSeries.Sort();
				if(!m_TxtBoxGroupSeries.Text.Trim().Equals("")&&!alstTempGroupSeries.Contains(m_TxtBoxGroupSeries.Text.Trim()))
					return -1;
			}
			return 0;

		}
		
		#endregion

		/// <summary>
		/// Index and sector filters exclude each other: choosing a real index resets sector to
		/// "ALL". That reset reaches the "ALL" branch of the sector handler, so the two handlers
		/// don't keep calling each other.
		/// </summary>
		private void m_ComboIndex_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_ComboIndex.Text!="ALL")
			{
				m_ComboSector.Text="ALL";
				m_TxtBoxSymbol.Enabled=true;
			}
			else
			{
				m_TxtBoxSymbol.Enabled=true;
			}
		}

		private void m_ComboSector_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_ComboSector.Text!="ALL")
			{
				m_ComboIndex.Text="ALL";
				m_TxtBoxSymbol.Enabled=true;
			}
			else
			{
				m_TxtBoxSymbol.Enabled=true;
			}
		}

		private void m_ComboIndex_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData==Keys.Return)
			{
				m_BtnPortFolioSearch_Click(null,null);
			}
		}

		private void m_ComboSector_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData==Keys.Return)
			{
				m_BtnPortFolioSearch_Click(null,null);
			}
		}

		/// <summary>
		/// On Enter with BSE or NSE, non-empty text is checked against that exchange's list before
		/// searching, and a failed check shows a warning instead of searching. Empty text searches
		/// straight away in the second block. For MCX-SX, Enter here does nothing.
		/// </summary>
		private void m_TxtBoxGroupSeries_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if(m_ComboExchange.Text=="BSE")
				{
					if(m_TxtBoxGroupSeries.Text!="")
					{
						if(-1==CheckBSEGroupSeries())
						{
							CTopMostMessageBox.Show("No Record(s) Found","PortFolio",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return;
						}
						m_BtnPortFolioSearch_Click(null,null);
					}
				}
				else if(m_ComboExchange.Text=="NSE")
				{
					if(m_TxtBoxGroupSeries.Text!="")
					{
						if(-1==CheckNSEEQGroupSeries())
						{
							CTopMostMessageBox.Show("No Record(s) Found","PortFolio",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return;
						}
						m_BtnPortFolioSearch_Click(null,null);
					}
				}
			}
			if(e.KeyCode==Keys.Return)
			{
				if(m_ComboExchange.Text=="NSE" || 
					m_ComboExchange.Text=="BSE")
				{
					if(m_TxtBoxGroupSeries.Text=="")
					{
						m_BtnPortFolioSearch_Click(null,null);
					}
				}
			}
		}

		private void m_TxtBoxGroupSeries_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// A change to a base setting counts as unsaved only when the built list has rows. Add is
		/// turned off in every case. The next three handlers follow the same rule.
		/// </summary>
		private void m_TxtBoxBaseIdx_TextChanged(object sender, System.EventArgs e)
		{
			if(m_ListViewCreatePortfolio.Items.Count>0)
			{
				m_BtnRemove.Enabled=true;
				m_BtnSave.Enabled = true;
				m_nPortfolioCheck=1;
			}
			else
			{
				m_BtnRemove.Enabled=false;
				m_BtnSave.Enabled=false;

			}
			m_BtnAdd.Enabled = false;
		}

		private void m_dtBaseDate_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_ListViewCreatePortfolio.Items.Count>0)
			{
				m_BtnRemove.Enabled=true;
				m_BtnSave.Enabled = true;
				m_nPortfolioCheck=1;
			}
			else
			{
				m_BtnRemove.Enabled=false;
				m_BtnSave.Enabled=false;

			}
			m_BtnAdd.Enabled = false;
		}

		/// <summary>
		/// This handler wraps the same button updates in a try whose catch swallows any exception.
		/// </summary>
		private void m_ComboBoxTargetExchange_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(m_ListViewCreatePortfolio.Items.Count>0)
				{
					m_BtnRemove.Enabled=true;
					m_BtnSave.Enabled = true;
					m_nPortfolioCheck=1;
				}
				else
				{
					m_BtnRemove.Enabled=false;
					m_BtnSave.Enabled=false;

				}
				m_BtnAdd.Enabled = false;
			}
			catch(Exception){}
		}

		private void m_ComboBoxMCapOn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_ListViewCreatePortfolio.Items.Count>0)
			{
				m_BtnRemove.Enabled=true;
				m_BtnSave.Enabled = true;
				m_nPortfolioCheck=1;
			}
			else
			{
				m_BtnRemove.Enabled=false;
				m_BtnSave.Enabled=false;

			}
			m_BtnAdd.Enabled = false;
		}
			
	}
}
