namespace TickerPlant_UI
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using FennoRel;

	public partial class CFrmMarketDepth : System.Windows.Forms.Form, IGeneralUIWindow
	{
		#region "Member Functions"
		#region "Private Function"
		#endregion "Private Function"
			private void m_objTickerPlantPanelSymblSearch_m_EventDataProcess(string f_strKey, string f_strSymbol)
			{
				int l_nInstrumentType           = 0;
				int l_nBoardLotQty              = 0;

				if (f_strKey == "" || !f_strKey.Contains("|"))
				{
					return;
				}       

				var lValues = f_strKey.Split('|');
				l_nInstrumentType               = Convert.ToInt32(lValues[0]);
				l_nBoardLotQty                  = Convert.ToInt32(lValues[1]);

				if (l_nInstrumentType == 4 && l_nBoardLotQty == 1)
				{
					m_LabelLifeTimeHigh.Visible=true;
					m_LabelLifeTimeLow.Visible=true;

					m_LabelLifeTimeHighValue.Visible = true;
					m_LabelLifeTimeLowValue.Visible = true;

					m_LabelTrendOrOIText.Text=TERMINAL_LABEL_Trend;
					m_LabelDPROrNetChgOIText.Text=TERMINAL_LABEL_DPR;
					m_LabelWAPOrPerChgInOI.Text=TERMINAL_LABEL_ATP;
					m_LabelATPOrWARText.Text=TERMINAL_LABEL_LTA;

				}
				else if (l_nInstrumentType == 4 && l_nBoardLotQty == 2)
				{
					m_LabelLifeTimeHigh.Visible=false;
					m_LabelLifeTimeLow.Visible=false;

					m_LabelLifeTimeHighValue.Visible = false;
					m_LabelLifeTimeLowValue.Visible = false;

					m_LabelTrendOrOIText.Text=TERMINAL_LABEL_OI;
					m_LabelDPROrNetChgOIText.Text=TERMINAL_LABEL_NetChgInOI;
					m_LabelWAPOrPerChgInOI.Text=TERMINAL_LABEL_PerChgInOI;
					m_LabelATPOrWARText.Text=TERMINAL_LABEL_WAP;
				}

				if (CUIFunctions.IsUserPrivilegesAllowed(l_nInstrumentType, l_nBoardLotQty) == 0) return;

				if (m_eventProcessMktDepthOnSymbolSearch != null)
					m_eventProcessMktDepthOnSymbolSearch(this, f_strKey);
			}
			private void m_ListViewAsk_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
			{
				try
				{
				    if (m_SingleListViewAsk.Visible && m_MenuItemBidAskLabel.Checked)
				    {
						e.Item = (System.Windows.Forms.ListViewItem)m_objMarketDepthAskHashforVirtualMode[e.ItemIndex + 1];
				    }
				    else
				    {
						e.Item = (System.Windows.Forms.ListViewItem)m_objMarketDepthAskHashforVirtualMode[e.ItemIndex];
				    }
				}
				catch(Exception)
				{
				}
			}

			private void m_ListViewBid_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
			{
				try
				{
				    if (m_SingleListViewBid.Visible && m_MenuItemBidAskLabel.Checked)
				    {
				        e.Item = (System.Windows.Forms.ListViewItem)m_objMarketDepthBidHashforVirtualMode[e.ItemIndex + 1];
				    }
				    else
				    {
				        e.Item = (System.Windows.Forms.ListViewItem) m_objMarketDepthBidHashforVirtualMode[e.ItemIndex];
				    }
				}
				catch(Exception)
				{
				}

			
			}
		#endregion "Member Functions"

			public void AddItem(string f_strText)
			{
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();

				for (int i = 1; i <= 3; i++)
				{
					lvi.SubItems.Add(" ");
				}

				lvi.Text =f_strText;

				((CFrmMarketDepth)this.FindForm()).m_objMarketDepthAskHashforVirtualMode.Add(m_ListViewAsk.VirtualListSize, lvi);
				m_ListViewAsk.VirtualListSize= m_ListViewAsk.VirtualListSize + 1;
				m_ListViewAsk.Invalidate();


				System.Windows.Forms.ListViewItem lvi2 = new System.Windows.Forms.ListViewItem();

				for (int i = 1; i <= 3; i++)
				{
					lvi2.SubItems.Add(" ");
				}

				lvi2.Text = f_strText;
				((CFrmMarketDepth)this.FindForm()).m_objMarketDepthBidHashforVirtualMode.Add(m_ListViewBid.VirtualListSize, lvi2);
				m_ListViewBid.VirtualListSize = m_ListViewBid.VirtualListSize + 1;
				m_ListViewBid.Invalidate();
			}

			private void m_MenuItemBidAskLabel_CheckedChanged(object sender, System.EventArgs e)
			{
				if(m_MenuItemBidAskLabel.Checked==true)
				{
					m_SingleListViewAsk.Visible=true;
					m_SingleListViewBid.Visible=true;
					m_bIsMarketDepthHighlightBidAsk=true;

					if (m_nSegmentId==5 || m_nSegmentId==8)
					{
					    if (m_nMarketDepthLevels==m_ListViewBid.VirtualListSize  
							&& m_nMarketDepthLevels==m_ListViewAsk.VirtualListSize)
						{
							this.m_ListViewBid.VirtualListSize = m_ListViewBid.VirtualListSize-1;
							this.m_ListViewAsk.VirtualListSize = m_ListViewAsk.VirtualListSize-1;
						}

					}
					else
					{
					    if (5 == m_ListViewBid.VirtualListSize
					        && 5 == m_ListViewAsk.VirtualListSize)
					    {
					        this.m_ListViewBid.VirtualListSize = m_ListViewBid.VirtualListSize-1;
					        this.m_ListViewAsk.VirtualListSize = m_ListViewAsk.VirtualListSize-1;
					    }
					
					}

				}
				else
				{
					m_SingleListViewAsk.Visible=false;
					m_SingleListViewBid.Visible=false;
					m_bIsMarketDepthHighlightBidAsk=false;

					if (5 == m_nSegmentId || 8 == m_nSegmentId)
					{
					    if ((m_nMarketDepthLevels-1)==m_ListViewBid.VirtualListSize && 
							(m_nMarketDepthLevels-1)==m_ListViewAsk.VirtualListSize)
						{
							this.m_ListViewBid.VirtualListSize = m_ListViewBid.VirtualListSize+1;
							this.m_ListViewAsk.VirtualListSize = m_ListViewAsk.VirtualListSize+1;
						}

					}
					else
					{
					    if (4 == m_ListViewBid.VirtualListSize && 4 == m_ListViewAsk.VirtualListSize)
					    {
					        this.m_ListViewBid.VirtualListSize = m_ListViewBid.VirtualListSize+1;
					        this.m_ListViewAsk.VirtualListSize = m_ListViewAsk.VirtualListSize+1;
					    }
					}
						
				} 
			}

			private void m_PanelTBQ20TAQ20_SizeChanged(object sender, System.EventArgs e)
			{
				m_PanelTAQ20.Width = m_PanelTBQ20TAQ20.Width/2;
				m_PanelTBQ20.Width = m_PanelTBQ20TAQ20.Width/2;
			}

			private void m_PanelWABPWASP_SizeChanged(object sender, System.EventArgs e)
			{
				m_PanelWABP.Width = m_PanelWABPWASP.Width/2;
				m_PanelWASP.Width = m_PanelWABPWASP.Width/2;
			}

			private void m_PanelTBQ20_SizeChanged(object sender, System.EventArgs e)
			{
				m_PanelTBQ20Text.Width = m_PanelTBQ20.Width/2;
				m_PanelTBQ20Val.Width = m_PanelTBQ20.Width/2;
			}

			private void m_PanelTAQ20_SizeChanged(object sender, System.EventArgs e)
			{
				m_PanelTAQ20Text.Width = m_PanelTAQ20.Width/2;
				m_PanelTAQ20Val.Width = m_PanelTAQ20.Width/2;
			}

			private void m_PanelWABP_SizeChanged(object sender, System.EventArgs e)
			{
				m_PanelWABPText.Width = m_PanelWABP.Width/2;
				m_PanelWABPVal.Width = m_PanelWABP.Width/2;
			}

			private void m_PanelWASP_SizeChanged(object sender, System.EventArgs e)
			{
				m_PanelWASPText.Width = m_PanelWASP.Width/2;
				m_PanelWASPVal.Width = m_PanelWASP.Width/2;
			}

			private void m_PanelTAQ20Val_SizeChanged(object sender, System.EventArgs e)
			{
				m_PanelTAQ20Text.Width = m_PanelTAQ20.Width/2;
				m_PanelTAQ20Val.Width = m_PanelTAQ20.Width/2;
			}

			private void setPannelProperties(int f_nInstrumentType)
			{
				try
				{
				    switch(f_nInstrumentType)
				    {
				        case 1:
				            m_LabelLifeTimeHigh.Visible=true;
				            m_LabelLifeTimeLow.Visible=true;

				            m_LabelLifeTimeHighValue.Visible=true;
				            m_LabelLifeTimeLowValue.Visible=true;

				            m_LabelTrendOrOIText.Text=TERMINAL_LABEL_Trend;
				            m_LabelDPROrNetChgOIText.Text=TERMINAL_LABEL_DPR;
				            m_LabelWAPOrPerChgInOI.Text=TERMINAL_LABEL_ATP;
				            m_LabelATPOrWARText.Text=TERMINAL_LABEL_LTA;
				            break;						
				        case 2:
				            m_LabelLifeTimeHigh.Visible=false;
				            m_LabelLifeTimeLow.Visible=false;

				            m_LabelLifeTimeHighValue.Visible=false;
				            m_LabelLifeTimeLowValue.Visible=false;

				            m_LabelTrendOrOIText.Text=TERMINAL_LABEL_OI;
				            m_LabelDPROrNetChgOIText.Text=TERMINAL_LABEL_NetChgInOI;
				            m_LabelWAPOrPerChgInOI.Text=TERMINAL_LABEL_PerChgInOI;
				            m_LabelATPOrWARText.Text=TERMINAL_LABEL_WAP;
				            break;
				        default:
				            return;
				    }

				}
				catch(Exception ex)
				{
				    TickerPlant_Common.CErrorLog.WriteLog("CFrmMarketDepth", "setPannelProperties()" , ex.Message, 1);
				}
			}
		
		#region " Windows Form Designer generated code "

				protected override CreateParams CreateParams
				{
					get
					{
						CreateParams cp = base.CreateParams;
					
						cp.ExStyle = cp.ExStyle | 0x02000000; // WS_EX_COMPOSITED
						return cp;
					}
				}
    
				/// <summary>
				/// Clean up any resources being used.
				/// </summary>
				protected override void Dispose(bool disposing)
				{
					if (disposing)
					{
						if (components != null)
						{
							components.Dispose();
						}
					}
					base.Dispose( disposing );
				}

		#endregion
	}
}
