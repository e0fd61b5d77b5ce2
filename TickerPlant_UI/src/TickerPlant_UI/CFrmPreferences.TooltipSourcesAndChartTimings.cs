/*
 * Reads and writes the preference form's tooltip fields, news sources, asset classes, chart timing
 * and several reset-to-default buttons, converting between control states and the compact strings
 * the preferences are stored as. Tooltip fields are a string of letter codes, checked news sources
 * are '@'-joined numeric IDs, and chart timing is "start|end|days", with times in seconds from
 * midnight and day tags joined by '~'. Load methods take a stored string and set the checks. Get
 * methods read the checks back into a string through a ref parameter. FillMultipleSource must run
 * before FillMultipleSourceFromPreference or GetMultipleSource, because both work only on the menu
 * items it creates. Several handlers change check states in code, which raises their own events
 * again, so the asset-class and days-to-ignore handlers either guard against that re-entry or rely
 * on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_NSE;
using TickerPlant_BSE;
using Microsoft.Win32;
using TickerPlant_Global;

using Excel = Microsoft.Office.Interop.Excel;


using System.Threading;

#pragma warning disable 168  
#pragma warning disable 219
#pragma warning disable 162

namespace TickerPlant_UI
{
	/// <summary>
	/// Summary description for CFrmPreferences.
	/// </summary>
	public partial class CFrmPreferences : System.Windows.Forms.Form
	{

		#region  Tooltip 

		/// <summary>
		/// Rebuilds the tooltip field checks from m_strMktWatchToolTipFields, one letter per field,
		/// with W selecting Low. Every item is unchecked first, so letters missing from the string
		/// leave their field unchecked. Contains matches anywhere, so letter order does not matter:
		/// "LNP" and "PNL" both leave only LTP, NetChg and PercentChg checked. The method always
		/// returns 0.
		/// </summary>
		private short LoadTooltipFieldsListView()
		{
			int nCount;
			for(nCount = 0;nCount < m_ListViewTooltipFields.Items.Count;nCount++)
			{
				m_ListViewTooltipFields.Items[nCount].Checked = false;
			}
			//Load List View
			if(m_strMktWatchToolTipFields.Contains("L") == true)
				m_ListViewTooltipFields.Items["LTP"].Checked=true;
			if(m_strMktWatchToolTipFields.Contains("B") == true)
				m_ListViewTooltipFields.Items["Bid"].Checked=true;
			if(m_strMktWatchToolTipFields.Contains("A") == true)
				m_ListViewTooltipFields.Items["Ask"].Checked=true;
			if(m_strMktWatchToolTipFields.Contains("O") == true)
				m_ListViewTooltipFields.Items["Open"].Checked=true;
			if(m_strMktWatchToolTipFields.Contains("H") == true)
				m_ListViewTooltipFields.Items["High"].Checked=true;
			if(m_strMktWatchToolTipFields.Contains("W") == true)
				m_ListViewTooltipFields.Items["Low"].Checked=true;
			if(m_strMktWatchToolTipFields.Contains("C") == true)
				m_ListViewTooltipFields.Items["Close"].Checked=true;
			if(m_strMktWatchToolTipFields.Contains("N") == true)
				m_ListViewTooltipFields.Items["NetChg"].Checked=true;
			if(m_strMktWatchToolTipFields.Contains("P") == true)
				m_ListViewTooltipFields.Items["PercentChg"].Checked=true;

			return 0;
		}

		private void m_ListViewTooltipFields_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// When the user tries to uncheck an item that is the only checked one, NewValue is
			// forced back to Checked, so at least one tooltip field always stays selected.
			if(e.CurrentValue == System.Windows.Forms.CheckState.Checked)
			{
				if(m_ListViewTooltipFields.CheckedItems.Count == 1)
					e.NewValue = CheckState.Checked;
			}
		}

		#endregion

		#region MktWatchDefaultButton

		/// <summary>
		/// Resets the market-watch page controls to fixed default values.
		/// </summary>
		private void m_BtnMktWatchDefaults_Click(object sender, System.EventArgs e)
		{
			
				//Show Grid
				m_ChkShowGrid.Checked=false;
				//Show LTP Color
				m_TPCheckBoxLTPColorChange.Checked = false;
				//Time Format
				m_ComboTimeFormatInMktWatch.Text="HH:mm:ss";
				//Date Format
				m_ComboDateTime4MktWatch.Text="MM/dd/yyyy";
				//Show Tooltip
				m_ChkBoxShowMktWatchToolTip.Checked=false;
				// The list view is rebuilt from this string, so the string must be set before
				// LoadTooltipFieldsListView runs; "LNP" checks LTP, NetChg and PercentChg.
				m_strMktWatchToolTipFields = "LNP";
				LoadTooltipFieldsListView();
				//Trailing Zeros
				m_ChkBoxTrailinngZeros.Checked=true;
				//Tick-By-Tick
				m_RadioBtnTickColorCell.Checked = true;
				// TPPrecision
				m_ChkBoxTPPrecision.Checked = false;
				//NetChg / PerChg color
				m_ComboNetchgPerchgColor.Text="Prev.Close";
				//search combo
				m_ComboSearchMktWatch.Text = "Descr.";
		}

		#endregion

		#region ColorButton

		/// <summary>
		/// The shared dialog opens on the current column back colour. Only OK updates both the
		/// button swatch and ColBackColor; Cancel leaves both unchanged.
		/// </summary>
		private void m_BtnColBackColor_Click(object sender, System.EventArgs e)
		{

			
			l_objColorDialog.Color = ColBackColor;
			DialogResult lDlgResult = l_objColorDialog.ShowDialog(this);
			if( lDlgResult == DialogResult.OK )
			{
				m_BtnColBackColor.BackColor = l_objColorDialog.Color;
				ColBackColor = l_objColorDialog.Color;
			}
		}

		/// <summary>
		/// Follows the same pattern as the back colour button, for ColForeColor.
		/// </summary>
		private void m_BtnColForeColor_Click(object sender, System.EventArgs e)
		{
			l_objColorDialog.Color = ColForeColor;
			DialogResult lDlgResult = l_objColorDialog.ShowDialog( this );
			if( lDlgResult == DialogResult.OK )
			{
				m_BtnColForeColor.BackColor = l_objColorDialog.Color;
				ColForeColor = l_objColorDialog.Color;
			}
		}

		/// <summary>
		/// Follows the same pattern, for SymbolForeColor.
		/// </summary>
		private void m_BtnSymbolColor_Click(object sender, System.EventArgs e)
		{
			l_objColorDialog.Color = SymbolForeColor;
			DialogResult lDlgResult = l_objColorDialog.ShowDialog( this );
			if( lDlgResult == DialogResult.OK )
			{
				m_BtnSymbolColor.BackColor = l_objColorDialog.Color;
				SymbolForeColor = l_objColorDialog.Color;
			}
		}

		#endregion

    #region Fill FWD page
    /// <summary>
    /// Clears the list before adding, so repeated calls do not duplicate entries; "Standard"
    /// becomes index 0 and "True Decimal" index 1.
    /// </summary>
    private short FillFWDRateCalcQuoteFormatCombo()
    {
        m_TPQuoteFormatComboBox.Items.Clear();
        m_TPQuoteFormatComboBox.Items.Add("Standard");
        m_TPQuoteFormatComboBox.Items.Add("True Decimal");
        return 0;
    }
    #endregion

		#region Lock Toolbar

		private void m_ChkToolBarLocked_CheckedChanged(object sender, System.EventArgs e)
		{
            // Passes the new lock state, with the "ToolBar Locked" label, to the subscribers of
            // m_eventProcessToolBarProperties; the null check skips the call when no handler is
            // attached.
            if (m_eventProcessToolBarProperties != null)
			    m_eventProcessToolBarProperties(m_ChkToolBarLocked.Checked, "ToolBar Locked");
			this.Focus();
		}

		#endregion		

		#region Chart Settings

		/// <summary>
		/// Only sets the m_bChartDefaultSettings flag; no chart control is changed here.
		/// </summary>
		private void m_BtnChartDefaultSettings_Click(object sender, System.EventArgs e)
		{
            m_bChartDefaultSettings = true;
		}

		#endregion

		#region Button Multiple Source

		private void m_BtnMultipleSource_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if(e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					// A left click opens the source menu at the click point, relative to the
					// button. AutoClose is turned off so the menu stays open while several items
					// are toggled, because each item checks itself on click. The menu closes on
					// MouseLeave instead.
					m_ContextMenuMultipleSource.AutoClose = false;

					Point lPointLocation = new Point(e.X,e.Y);	
					m_ContextMenuMultipleSource.Visible = true;
					m_ContextMenuMultipleSource.Show(m_BtnMultipleSource,lPointLocation);

				}
			}
			catch(System.Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES,"m_BtnMultipleSource_MouseClick()",ex.Message,(short)ERROR_TYPE.ERROR_MAJOR);
			}

		}

		private void m_ContextMenuMultipleSource_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				// AutoClose is restored before closing, so the menu behaves normally the next time
				// it is shown; exceptions here are ignored.
				m_ContextMenuMultipleSource.AutoClose = true;
				m_ContextMenuMultipleSource.Close();
			}
			catch(System.Exception ex)
			{
			}
		}

		// fill multiple source context menu
		private short FillMultipleSource()
		{
			try
			{
				// Clears both the list and the menu, so repeated calls rebuild them from scratch.
				// m_objArrayListMultipleSources holds the allowed display names, which
				// FillMultipleSourceFromPreference later checks against.
				m_objArrayListMultipleSources.Clear();
				m_ContextMenuMultipleSource.Items.Clear();

				CLINKLIST lLinkListSegments = new CLINKLIST();
				// If the allowed segments cannot be read (-1), the method returns 0 with an empty
				// menu, the same code it returns on success.
				if( m_objLorvaDexSegmentAllowed.GetSegmentAllowed(lLinkListSegments) == -1 ) 
				{
					return 0;
				}

				for( int lIndex = 0; lIndex < lLinkListSegments.GetNoOfNodes(); lIndex++)
				{
					// Translates each segment code into a display name; codes not listed here add
					// nothing.
					switch(lLinkListSegments.GetNode(lIndex).ToString())
					{
						case"DJ":
							m_objArrayListMultipleSources.Add("DowJones");
							break;
						case"TICKERWIRE":
							m_objArrayListMultipleSources.Add("TickerNews");
							break;
						case"MONEYLIFE":
							m_objArrayListMultipleSources.Add("Moneylife");
							break;
						case"PTI":
							m_objArrayListMultipleSources.Add("PTI");
							break;
						case "AGRIWATCH":
							// AgriWatch is added only when the privilege check returns exactly 1;
							// continue moves the for loop on to the next segment without adding
							// it.
							if(1 != CUIFunctions.IsUserPrivilegesAllowed(29, (short)USER_PRIVILEGE_TYPE.ACCESS_PERMISSION))
								continue;           
							m_objArrayListMultipleSources.Add("AgriWatch");
							break;
						case"BSE":
							m_objArrayListMultipleSources.Add("BSE");
							break;
						// ELDANIA is added at most once, even if CMOTSNEWS appears several times
						// in the segment list.
						case"CMOTSNEWS":
							if (!m_objArrayListMultipleSources.Contains("ELDANIA"))
							{
								m_objArrayListMultipleSources.Add("ELDANIA");
							}
							break;
					}
				}


				// Menu items appear in the same order as the list.
				foreach(string lStrNewsSource in m_objArrayListMultipleSources)
				{
					m_ContextMenuMultipleSource.Items.Add(lStrNewsSource);
				}

				foreach(ToolStripMenuItem lToolStripMenuItem in m_ContextMenuMultipleSource.Items)
				{
					// CheckOnClick lets each item toggle its own check when clicked; those checks
					// are what GetMultipleSource reads.
					lToolStripMenuItem.CheckOnClick = true;
				}

				return 0;
			}
			catch(System.Exception ex)
			{
				// Any exception returns -1 without logging, leaving the list and menu as far as
				// they had been filled.
				return -1;
			}
		}

		/// <summary>
		/// Writes the IDs of the checked items, in menu order and joined by '@', into the ref
		/// parameter. For example, DowJones and PTI checked gives "1@3", and no items checked gives
		/// "".
		/// </summary>
		private void GetMultipleSource(ref string f_strMultipleSources)
		{
			try
			{
				f_strMultipleSources = "";
				int lNewsSourceID;

				foreach(ToolStripMenuItem lToolStripMenuItem in m_ContextMenuMultipleSource.Items)
				{
					if(lToolStripMenuItem.Checked == true)
					{
						// Reset to 0 before each lookup, because GetNewsSourceId leaves the value
						// unchanged for an unknown name; such a name therefore adds 0 to the
						// string.
						lNewsSourceID = 0;
						GetNewsSourceId(lToolStripMenuItem.Text, ref lNewsSourceID);
						
						// The first ID is written without a leading separator.
						if(f_strMultipleSources == "")
						{
							f_strMultipleSources = f_strMultipleSources + lNewsSourceID.ToString();
						}
						else
						{
							f_strMultipleSources = f_strMultipleSources + "@" + lNewsSourceID.ToString();
						}

					}
				}
			}
			catch(System.Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES,"GetMultipleSource()",ex.Message,(short)ERROR_TYPE.ERROR_MAJOR);
			}
		}

		/// <summary>
		/// Maps a display name to its numeric ID. An unmatched name leaves the ref value as it was.
		/// "ALL" maps to 5, although FillMultipleSource never adds an item with that name.
		/// </summary>
		private void GetNewsSourceId(string f_strNewsSource,ref int f_nNewsSourceID)
		{
			try
			{
				switch(f_strNewsSource)
				{
					case"ALL":
						f_nNewsSourceID = 5;
						break;
					case"DowJones":
						f_nNewsSourceID = 1;
						break;
					case"AgriWatch":
						f_nNewsSourceID = 4;
						break;
					case"PTI":
						f_nNewsSourceID = 3;
						break;
					case"TickerNews":
						f_nNewsSourceID = 2;
						break;
					case"Moneylife":
						f_nNewsSourceID = 7;
						break;
					case"BSE":
						f_nNewsSourceID = 6;
						break;
					case"ELDANIA":
						f_nNewsSourceID = 8;
						break;
				}
			}
			catch(System.Exception ex)
			{
				f_nNewsSourceID = 0;
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES,"GetNewsSourceId()",ex.Message,(short)ERROR_TYPE.ERROR_MAJOR);
			}
		}

		/// <summary>
		/// The reverse of GetNewsSourceId. An unmatched ID leaves the string unchanged rather than
		/// clearing it.
		/// </summary>
		private void GetNewsSourceName(int f_nNewsSourceID,ref string f_strNewsSource)
		{
			try
			{
				switch(f_nNewsSourceID)
				{
					case 5:
						f_strNewsSource = "ALL";
						break;
					case 1:
						f_strNewsSource = "DowJones";
						break;
					case 4:
						f_strNewsSource = "AgriWatch";
						break;
					case 3:
						f_strNewsSource = "PTI";
						break;
					case 2:
						f_strNewsSource = "TickerNews";
						break;
					case 7:
						f_strNewsSource = "Moneylife";
						break;
					case 6:
						f_strNewsSource = "BSE";
						break;
					case 8:
						f_strNewsSource = "ELDANIA";
						break;
				}
			}
			catch(System.Exception ex)
			{
				f_strNewsSource = "";
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES,"GetNewsSourceName()",ex.Message,(short)ERROR_TYPE.ERROR_MAJOR);
			}
		}

		/// <summary>
		/// Checks every source item, for the "-1" preference. Exceptions are swallowed, so the
		/// method always returns 0.
		/// </summary>
		private short SetDefaultForMultipleSource()
		{
			try
			{
				foreach(ToolStripMenuItem lToolStripMenuItem in m_ContextMenuMultipleSource.Items)
				{
					lToolStripMenuItem.Checked = true;
				}
			}
			catch(System.Exception ex)
			{
			}
			return 0;
		}

		/// <summary>
		/// Applies a stored source string to the menu. An empty string unchecks every item, and
		/// "-1" checks every item. Any other string unchecks all items and then checks the listed
		/// ones, so "1@3" checks DowJones and PTI if they are on offer. FillMultipleSource must
		/// have run first.
		/// </summary>
		private void FillMultipleSourceFromPreference(string f_strMultipleSources)
		{
			try
			{
				string lstrNewsSource = "";

				if(f_strMultipleSources != "")
				{
					if(f_strMultipleSources != "-1")
					{
						int lValue = -1;
						UncheckAllSources();

						// Empty pieces, such as those from "1@@3" or a trailing '@', are skipped
						// by the trim test below.
						string[] lstrNewsSources = f_strMultipleSources.Split(new Char[]{'@'});

						foreach(string lstr in lstrNewsSources)
						{
							if(lstr.Trim() != "")
							{
								// A piece that is not numeric makes Convert.ToInt32 throw; the
								// catch silently ends the loop, keeping the checks already
								// applied.
								GetNewsSourceName(Convert.ToInt32(lstr.Trim()),ref lstrNewsSource);
								// IDs whose source was not offered to this user are ignored, even
								// if they appear in the stored string.
								if( (lstrNewsSource.Trim() != "") && (m_objArrayListMultipleSources.Contains(lstrNewsSource) == true) )
								{
									foreach(ToolStripMenuItem lToolStripMenuItem in m_ContextMenuMultipleSource.Items)
									{
										if(lToolStripMenuItem.Text == lstrNewsSource)
										{
											lToolStripMenuItem.Checked = true;
										}
									}
								}
							}
						}
					}
					else
					{
						if(SetDefaultForMultipleSource() == -1)
						{
						}
					}
				}
				else
				{
					int lValue = -1;
					UncheckAllSources();
				}
			}
			catch(System.Exception ex)
			{
			}
		}

		private short UncheckAllSources()
		{
			try
			{
				foreach(ToolStripMenuItem lToolStripMenuItem in m_ContextMenuMultipleSource.Items)
				{
					lToolStripMenuItem.Checked = false;
				}
			}
			catch(System.Exception ex)
			{
			}
			return 0;
		}

		#endregion

        #region corporate information
        /// <summary>
        /// Converts the selected exchange text into a code: "NSE" gives 4, "BSE" gives 3, and any
        /// other text gives -1.
        /// </summary>
        private void m_ComboPreferredExchangeForCorpInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ComboPreferredExchangeForCorpInfo.Text == "NSE")
            {
                m_nPreferredExcForCorpInfo = 4;
            }
            else if (m_ComboPreferredExchangeForCorpInfo.Text == "BSE")
            {
                m_nPreferredExcForCorpInfo = 3;
            }
            else
            {
                m_nPreferredExcForCorpInfo = -1;
            }
        }
        #endregion corporate information

        #region Button Assetclass

		private void m_btnAssetClasses_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Opens the asset-class menu in the same way as the source menu, with AutoClose off
			// until the mouse leaves it.
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				m_ContextMenuAssetClasses.AutoClose = false;

				Point lPointLocation = new Point(e.X,e.Y);

				m_ContextMenuAssetClasses.Visible = true;

				m_ContextMenuAssetClasses.Show(m_btnAssetClasses,lPointLocation);
			}
		}

		private void m_ContextMenuAssetClasses_MouseLeave(object sender, System.EventArgs e)
		{
			// Restores AutoClose before closing, as the source menu does.
			m_ContextMenuAssetClasses.AutoClose = true;
			m_ContextMenuAssetClasses.Close();
		}

		/// <summary>
		/// Shared CheckedChanged logic for ALL and each asset class. It also runs when Checked is
		/// set in code, so setting Checked inside this method re-enters it for the other item.
		/// </summary>
		private void ClickToolStripMenu(object sender)
		{
			int nCountChecked = 0;
			int nCountUnChecked = 0;

			switch( ((ToolStripMenuItem)sender).Text )
			{
				case "ALL":
					// Checking ALL checks every item. Each change raises that item's handler,
					// which sets its class flag to true.
					if(((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
					{
						foreach(ToolStripMenuItem lToolStripMenuItem in m_ContextMenuAssetClasses.Items)
						{
							lToolStripMenuItem.Checked = true;
						}

						m_bIsAllSelected = true;
					}
					else
					{
						// When ALL is unchecked, the items are counted. If every other item is
						// still checked (Items.Count - 1), ALL is checked again, so ALL cannot be
						// cleared on its own while every class is selected. Otherwise ALL was
						// cleared because a class was unchecked, and the flag is set to false.
						foreach(ToolStripMenuItem lToolStripMenuItem in m_ContextMenuAssetClasses.Items)
						{
							if(lToolStripMenuItem.CheckState == CheckState.Unchecked)
							{
								nCountUnChecked++;
							}
							else
							{
								nCountChecked++;
							}
						}

						if(nCountChecked == (m_ContextMenuAssetClasses.Items.Count - 1))
						{
							((ToolStripMenuItem)sender).Checked = true;
							m_bIsAllSelected = true;
						}

						// Otherwise ALL stays unchecked, so the flag is cleared.
						else
						{
							m_bIsAllSelected = false;
						}
					}
					// Returns early, skipping the counting below, which serves the individual
					// classes only.
					return;
				// Each class copies its check state into its own flag.
				case "Equity":
					if(((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
						m_bIsEquity = true;
					else
						m_bIsEquity = false;
					break;
				case "Cmdty":
					if(((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
						m_bIsCommodity = true;
					else
						m_bIsCommodity = false;
					break;
				case "FX":
					if(((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
						m_bIsForex = true;
					else
						m_bIsForex = false;
					break;
				case "Insurance":
					if(((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
						m_bIsInsurance = true;
					else
						m_bIsInsurance = false;
					break;
				case "MF":
					if(((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
						m_bIsMutualFund = true;
					else
						m_bIsMutualFund = false;
					break;
			}			

			if(((ToolStripMenuItem)sender).Checked)
			{
				// After a class is checked, if every item except ALL is checked, ALL is checked as
				// well. That re-enters this method with ALL checked.
				foreach(ToolStripMenuItem lToolStripMenuItem in m_ContextMenuAssetClasses.Items)
				{
					if(lToolStripMenuItem.CheckState == CheckState.Unchecked)
					{
						nCountUnChecked++;
					}
					else
					{
						nCountChecked++;
					}
				}

				if (((nCountChecked == m_ContextMenuAssetClasses.Items.Count - 1) &&
					(m_ToolStripMenuItemAll.Checked == false)) )
				{
					m_ToolStripMenuItemAll.Checked = true;
				}
			}
			else
			{
				// After a class is unchecked, any unchecked item clears ALL. That re-enters with
				// ALL unchecked, and m_bIsAllSelected becomes false because a class is unchecked.
				foreach(ToolStripMenuItem lToolStripMenuItem in m_ContextMenuAssetClasses.Items)
				{
					if(lToolStripMenuItem.CheckState == CheckState.Unchecked)
					{
						nCountUnChecked++;
					}
					else
					{
						nCountChecked++;
					}
				}

				if(nCountUnChecked > 0)
				{
					if(m_ToolStripMenuItemAll.Checked == true)
					{
						m_ToolStripMenuItemAll.Checked = false;
					}
				}

				// If every item, ALL included, is now unchecked, the class just cleared is checked
				// again, so at least one class stays selected; the re-check re-enters and sets its
				// flag back to true.
				if(nCountUnChecked == m_ContextMenuAssetClasses.Items.Count)
				{
					((ToolStripMenuItem)sender).Checked = true;
				}
			}
		}

		private void m_ToolStripMenuItemAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each of the six handlers passes the item that changed to ClickToolStripMenu.
			ClickToolStripMenu(sender);
		}

		private void m_ToolStripMenuItemEquity_CheckedChanged(object sender, System.EventArgs e)
		{
			ClickToolStripMenu(sender);
		}

		private void m_ToolStripMenuItemCommodity_CheckedChanged(object sender, System.EventArgs e)
		{
			ClickToolStripMenu(sender);
		}

		private void m_ToolStripMenuItemForex_CheckedChanged(object sender, System.EventArgs e)
		{
			ClickToolStripMenu(sender);
		}

		private void m_ToolStripMenuItemInsurance_CheckedChanged(object sender, System.EventArgs e)
		{
			ClickToolStripMenu(sender);
		}

		private void m_ToolStripMenuItemMutualFund_CheckedChanged(object sender, System.EventArgs e)
		{
			ClickToolStripMenu(sender);
		}        

		#endregion

		#region Market Depth Settings

		/// <summary>
		/// Resets the depth options; SelectedIndex 0 selects the first entry of the depth combo.
		/// </summary>
		private void m_BtnMktDepthDefaults_Click(object sender, System.EventArgs e)
		{
			//Show Order
			m_ChkBoxShowOrder.Checked=false;

			//TP Precision
			m_ChkBoxMDepthTPPrecision.Checked = false;

			//HighLight Bid Ask
			m_ChkBoxHighlightBidAsk.Checked = false;

			//Depth Quotes
			m_ComboBoxMarketDepth.SelectedIndex=0;
		}		

		#endregion

		#region UserDefined Settings

		/// <summary>
		/// For each grid row, sets columns 1 and 3 to "0" and stores "&lt;column 0&gt;:0:0" in the
		/// shared static CUIFunctions.m_objHashTableUserDefinedPreferences, keyed by the column 2
		/// text. Existing keys are overwritten and new keys are added, so if several rows share a
		/// key, the last row wins.
		/// </summary>
		private void m_BtnUserDefinedDefaultSettings_Click(object sender, System.EventArgs e)
		{
			if(m_dgvUserDefined.Rows.Count > 0)
			{
				int lColmnIndex = 0;
				string l_strScripCode = "";
				string l_strHashValue = "";
				for( int lRowIndex = 0; lRowIndex < m_dgvUserDefined.RowCount; lRowIndex++ )
				{
					// For example, a column 0 value of "ABC" gives "ABC:0:0".
					l_strHashValue = m_dgvUserDefined[lColmnIndex, lRowIndex].Value.ToString() + ":" + "0" + ":" + "0";
					// Convert.ToString turns a null cell into "", so an empty code is used as the
					// key rather than causing a throw.
					l_strScripCode = Convert.ToString(m_dgvUserDefined[2, lRowIndex].Value);
					m_dgvUserDefined[(int)(lColmnIndex + 1), lRowIndex].Value = "0";
					m_dgvUserDefined[(int)(lColmnIndex + 3), lRowIndex].Value = "0";

					if(CUIFunctions.m_objHashTableUserDefinedPreferences.Contains(l_strScripCode) == true)
					{
						CUIFunctions.m_objHashTableUserDefinedPreferences[l_strScripCode] = l_strHashValue; 
					}
					else
					{
						CUIFunctions.m_objHashTableUserDefinedPreferences.Add(l_strScripCode, l_strHashValue);
					}
				}
			}
		}

		#endregion

		#region Daysignore & Chart timings

		/// <summary>
		/// Resets both chart time boxes to "00:00" and appends Sunday to Saturday in that order,
		/// without clearing the list first. Each item's second constructor argument is the item
		/// count before it was added, which is its position from 0 to 6. setDaysSelectedLable and
		/// GetDaysIgnoredSettings compare that value against CheckedIndices. Each tag holds the
		/// day's WeekDays value as a string.
		/// </summary>
		private void FillDaysToIgnoreComboBox()
		{
			m_TxtBoxChartEndTime.Text = "00:00";
			m_TxtBoxChartStartTime.Text = "00:00";

			CTPCheckComboBoxItemMVT lChkListDaysItem = new CTPCheckComboBoxItemMVT(WeekDays.Sunday.ToString(), m_CkhListBoxDaysToIgnor.Items.Count);
			lChkListDaysItem.Tag = Convert.ToInt32(WeekDays.Sunday).ToString();
			m_CkhListBoxDaysToIgnor.Items.Add(lChkListDaysItem);

			lChkListDaysItem = new CTPCheckComboBoxItemMVT(WeekDays.Monday.ToString(), m_CkhListBoxDaysToIgnor.Items.Count);
			lChkListDaysItem.Tag = Convert.ToInt32(WeekDays.Monday).ToString();
			m_CkhListBoxDaysToIgnor.Items.Add(lChkListDaysItem);

			lChkListDaysItem = new CTPCheckComboBoxItemMVT(WeekDays.Tuesday.ToString(), m_CkhListBoxDaysToIgnor.Items.Count);
			lChkListDaysItem.Tag = Convert.ToInt32(WeekDays.Tuesday).ToString();
			m_CkhListBoxDaysToIgnor.Items.Add(lChkListDaysItem);

			lChkListDaysItem = new CTPCheckComboBoxItemMVT(WeekDays.Wednesday.ToString(), m_CkhListBoxDaysToIgnor.Items.Count);
			lChkListDaysItem.Tag = Convert.ToInt32(WeekDays.Wednesday).ToString();
			m_CkhListBoxDaysToIgnor.Items.Add(lChkListDaysItem);

			lChkListDaysItem = new CTPCheckComboBoxItemMVT(WeekDays.Thursday.ToString(), m_CkhListBoxDaysToIgnor.Items.Count);
			lChkListDaysItem.Tag = Convert.ToInt32(WeekDays.Thursday).ToString();
			m_CkhListBoxDaysToIgnor.Items.Add(lChkListDaysItem);

			lChkListDaysItem = new CTPCheckComboBoxItemMVT(WeekDays.Friday.ToString(), m_CkhListBoxDaysToIgnor.Items.Count);
			lChkListDaysItem.Tag = Convert.ToInt32(WeekDays.Friday).ToString();
			m_CkhListBoxDaysToIgnor.Items.Add(lChkListDaysItem);

			lChkListDaysItem = new CTPCheckComboBoxItemMVT(WeekDays.Saturday.ToString(), m_CkhListBoxDaysToIgnor.Items.Count);
			lChkListDaysItem.Tag = Convert.ToInt32(WeekDays.Saturday).ToString();
			m_CkhListBoxDaysToIgnor.Items.Add(lChkListDaysItem);
		}
		
		private void m_CkhListBoxDaysToIgnor_CheckStateChanged(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			try
			{
				if(sender != null)
				{
					// The handler detaches itself before calling SetItemChecked, because that call
					// raises ItemCheck again. It is reattached at the end, and also in the catch,
					// so the list keeps responding after a failure.
					m_CkhListBoxDaysToIgnor.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_CkhListBoxDaysToIgnor_CheckStateChanged);
					CheckedListBox lChkListBox = (CheckedListBox)sender;

					if(lChkListBox.SelectedItem != null)
					{
						// The tag is taken from the selected item, while the check itself is
						// applied at e.Index.
						CTPCheckComboBoxItemMVT lItem = (CTPCheckComboBoxItemMVT)lChkListBox.SelectedItem;

						if(e.NewValue == CheckState.Checked )
						{
							// ItemCheck normally fires before the state changes. Applying the
							// check here means CheckedIndices already holds the new state when
							// setDaysSelectedLable runs.
							m_CkhListBoxDaysToIgnor.SetItemChecked(e.Index,true);
							m_ArrayListCheck.Add(lItem.Tag);
						}
						else if(e.NewValue == CheckState.Unchecked)
						{
							m_CkhListBoxDaysToIgnor.SetItemChecked(e.Index,false);
							m_ArrayListCheck.Add(lItem.Tag);
						}
					}

					setDaysSelectedLable();
					m_CkhListBoxDaysToIgnor.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_CkhListBoxDaysToIgnor_CheckStateChanged);
				}
			}
			catch(System.Exception ex)
			{
				m_CkhListBoxDaysToIgnor.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_CkhListBoxDaysToIgnor_CheckStateChanged);
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREFERENCES,"m_CkhListBoxDaysToIgnor_CheckStateChanged()",ex.Message,(short)ERROR_TYPE.ERROR_MAJOR);
			}
		}

		/// <summary>
		/// Builds the label from the first three letters of each checked day. For example, Sunday
		/// and Saturday give "(Sun,Sat)", and no checked days give "()".
		/// </summary>
		private void setDaysSelectedLable()
		{
			string lStrDayAbr = "";
			foreach(CTPCheckComboBoxItemMVT lItems in m_CkhListBoxDaysToIgnor.Items)
			{
				if(m_CkhListBoxDaysToIgnor.CheckedIndices.Contains(lItems.Value))
				{
					lStrDayAbr = lStrDayAbr + lItems.Name.Substring(0,3) + ",";
				}
			}

			// Removes the comma left after the last day.
			lStrDayAbr = lStrDayAbr.Trim(new[] { ',' });
			m_LabelDaysSelectedText.Text = "(" + lStrDayAbr + ")";
		}

		private void m_TxtBoxChartStartTime_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void m_TxtBoxChartEndTime_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Accepts only five characters with the colon at index 2, an hour of 0–23 and a minute of
		/// 0–59. "09:15" returns 0. "9:15" (length 4) and "24:00" show a warning and return -1.
		/// </summary>
		private short ValidateTime(string f_strTime)
		{
			string lStrTime = f_strTime;

			if(lStrTime.Length == 5)
			{

				if(lStrTime.Contains(":"))
				{
					if(lStrTime.IndexOf(':')!=2)
					{
                        CTopMostMessageBox.Show("Time should be in hh:mm format.",this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);						
						return -1;
					}
				}
				else
				{
                    CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);					
					return -1;
				}
				
				// Split yields the hour text before the colon and the minute text after it.
				string[] l_StrTime = lStrTime.Split(new Char[]{':'});

				int l_nHour = Convert.ToInt32(l_StrTime[0]);
				int l_nMint = Convert.ToInt32(l_StrTime[1]);

				if(l_nHour > 23 || l_nMint > 59)
				{
                    CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);												
					return -1;
				}

				return 0;

			}
            CTopMostMessageBox.Show("Time should be in hh:mm format.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);			
			return -1;

		}

		/// <summary>
		/// Builds "start|end|days", converting the times with GetTimeInSeconds and joining the
		/// checked day tags with '~'. For example, "09:15" and "15:30" give "33300|55800|" followed
		/// by the tags. An empty start box makes the string begin with '|', and an empty end box
		/// omits its field. The result also goes into CUIFunctions.ChartDaysIgnoredSetting.
		/// </summary>
		private void GetDaysIgnoredSettings(ref string f_strChartDaysIgnoredSettings)
		{
			f_strChartDaysIgnoredSettings = "";

			if(m_TxtBoxChartStartTime.Text != "")
			{
				f_strChartDaysIgnoredSettings = f_strChartDaysIgnoredSettings + GetTimeInSeconds(m_TxtBoxChartStartTime.Text.ToString());
			}

			if(m_TxtBoxChartEndTime.Text != "")
			{
				f_strChartDaysIgnoredSettings = f_strChartDaysIgnoredSettings + '|' + GetTimeInSeconds(m_TxtBoxChartEndTime.Text.ToString());
			}

			string l_strDaysIgnored = "";
			foreach(CTPCheckComboBoxItemMVT lItems in m_CkhListBoxDaysToIgnor.Items)
			{
				if(m_CkhListBoxDaysToIgnor.CheckedIndices.Contains(lItems.Value))
				{
					if(l_strDaysIgnored == "")
					{
						l_strDaysIgnored = l_strDaysIgnored + lItems.Tag;
					}
					else
					{
						l_strDaysIgnored = l_strDaysIgnored + '~' + Convert.ToString(lItems.Tag);
					}

				}
			}

			// The separator is always appended, so with no days checked the string ends in '|'.
			f_strChartDaysIgnoredSettings = f_strChartDaysIgnoredSettings + '|' + l_strDaysIgnored;
			CUIFunctions.ChartDaysIgnoredSetting = f_strChartDaysIgnoredSettings;
		}

		/// <summary>
		/// Expects "hh:mm" with two-digit fields at fixed positions; "09:15" gives 9*3600 + 15*60 =
		/// 33300. Text shorter than five characters makes Substring throw.
		/// </summary>
		private string GetTimeInSeconds(string f_strTime)
		{
			int l_nHour = Convert.ToInt32(f_strTime.Substring(0,2));
			int l_nMinute = Convert.ToInt32(f_strTime.Substring(3,2));

			int l_nTime = (l_nHour * 60  *60 ) + (l_nMinute * 60);

			return Convert.ToString(l_nTime) ;
		} 

		/// <summary>
		/// The reverse of GetTimeInSeconds: 33300 gives 9 hours with 900 seconds left, which is 15
		/// minutes, so the result is "09:15". Leftover seconds are dropped, and each field is
		/// padded to two digits.
		/// </summary>
		private string GetTimeFromSeconds(string f_strSeconds)
		{
			string lStrTime;
			int lnSeconds = Convert.ToInt32(f_strSeconds); 

			// get from seconds
			int lHours = lnSeconds / 3600; 
			int lRemainder = lnSeconds % 3600; 
			int lMinutes = lRemainder / 60;

			if(Convert.ToString(lHours).Length<2)
				lStrTime = "0"+Convert.ToString(lHours);
			else
				lStrTime = Convert.ToString(lHours) ;

			lStrTime = lStrTime + ":";

			if(Convert.ToString(lMinutes).Length<2)
				lStrTime = lStrTime+"0"+Convert.ToString(lMinutes);
			else
				lStrTime = lStrTime + Convert.ToString(lMinutes) ;
			
			return lStrTime;
		}

		private void m_TxtBoxChartEndTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int in_KeyCode = (int)e.KeyChar;
			
			// Allows digits and backspace, and allows ':' only while the box has no colon; every
			// other key is suppressed by setting Handled to true. Length and colon position are
			// not limited here; ValidateTime checks those.
			if((in_KeyCode>=CUIConstants.VAL_ASCII_0 && in_KeyCode<=CUIConstants.VAL_ASCII_9)||(in_KeyCode == CUIConstants.VAL_ASCII_BACKSPACE))
				e.Handled=false;
			else
			{
				//':'
				if(!m_TxtBoxChartEndTime.Text.Contains(":") && (e.KeyChar == ':'))
				{
					e.Handled=false;
				}
				else
				{
					e.Handled=true;
				}
			}
		}

		private void m_TxtBoxChartStartTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int in_KeyCode = (int)e.KeyChar;

			// Uses the same filter as the end-time box, applied to the start-time text.
			if((in_KeyCode>=CUIConstants.VAL_ASCII_0 && in_KeyCode<=CUIConstants.VAL_ASCII_9)||(in_KeyCode == CUIConstants.VAL_ASCII_BACKSPACE))
				e.Handled=false;
			else
			{
				//':'
				if(!m_TxtBoxChartStartTime.Text.Contains(":") && (e.KeyChar == ':'))
				{
					e.Handled=false;
				}
				else
				{
					e.Handled=true;
				}
			}
		}

		/// <summary>
		/// Compares the two times in seconds. A start or end of 00:00 converts to 0 and passes
		/// without any comparison. Otherwise the start must be strictly earlier, so a start of
		/// 15:30 with an end of 09:15 shows a warning and returns -1. Malformed text that throws
		/// returns -1 with no message.
		/// </summary>
		private short ValidateStartEndTime()
		{
			try
			{
				int lIntStartTime = Convert.ToInt32(GetTimeInSeconds(m_TxtBoxChartStartTime.Text.ToString()));
				int lIntEndTime = Convert.ToInt32(GetTimeInSeconds(m_TxtBoxChartEndTime.Text.ToString()));

				if(lIntStartTime == 0 || lIntEndTime == 0)
					return 0;

				if(lIntStartTime >= lIntEndTime)
				{
					//Start Time must be less than End Time.
                    CTopMostMessageBox.Show("Start Time must be less than End Time.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);									
					return -1;
				}
				else
					return 0;
			}
			catch(Exception ex)
			{
				return -1;
			}
		}

		#endregion Daysignore & Chart timings

		#region Chart Setting

		/// <summary>
		/// The dialog opens on the current buy colour. The fore and back colours
		/// of the button are both set, so the button shows as a solid swatch.
		/// </summary>
		private void m_butChartBuyColor_Click(object sender, System.EventArgs e)
		{
			l_objColorDialog.Color = ChartBuyColor;
			DialogResult lDlgResult = l_objColorDialog.ShowDialog(this);
			if( lDlgResult == DialogResult.OK )
			{
				m_butChartBuyColor.ForeColor = m_butChartBuyColor.BackColor = l_objColorDialog.Color;
				// On Cancel, ChartBuyColor and the button keep their previous colour.
				ChartBuyColor = l_objColorDialog.Color;
			}
		}
		#endregion	
	}
}
