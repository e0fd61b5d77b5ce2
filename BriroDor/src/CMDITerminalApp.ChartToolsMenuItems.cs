/*
 * Builds, and on later calls rebuilds, the main form's chart toolbar and the drop-down menus it
 * carries, and handles the toolbar's own small interactions. InitialiseChartToolBar clears or
 * creates the shared strip and creates each button. It fills the menus through the
 * Create...MenuItems helpers, adds the items in display order, and then applies font, icon size
 * and tooltip settings. Menu leaves send their clicks to a few shared handlers, so one handler
 * serves many captions. The apply-type button toggles its own tooltip and image, and the two
 * numeric text boxes filter keystrokes and, on Enter, replay the last clicked data-type child
 * item; neither handler acts before the app is initialised and logged in.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Resources;
using System.Windows.Forms;
using System.IO.IsolatedStorage;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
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
		#region Functions
		#region public functions
		/// <summary>
		/// Safe to call more than once: the existing strip object is kept and only its items are
		/// thrown away and rebuilt, so every button field is replaced with a fresh instance and any
		/// state those buttons held (captions, toggled image) returns to its default. Returns 0
		/// whether or not the build succeeded.
		/// </summary>
		public short InitialiseChartToolBar
			(
				DockStyle f_objDockStyle
			)
		{
			// Any exception anywhere in the build is swallowed and 0 is still returned, so a
			// failure part-way leaves the strip with whatever items were added before the throw
			// and the caller cannot tell.
			try
			{
				// These two fields point at menu items from the previous build, which are disposed
				// below; clearing them keeps stale items from being used. Until the user clicks a
				// data-type child again, the Enter path in the text-box handler passes null as its
				// sender.
				m_ToolStripStripLastClickedParentMenuItem=null;
				m_ToolStripStripLastClickedChiledMenuItem=null;

				if(m_ToolStripChartTools!=null)
				{
					// Walks from the last index down to 0 so the remaining indices stay valid even
					// if disposing an item shrinks the Items collection; Clear afterwards empties
					// whatever is left.
					for(int l_nIndex=m_ToolStripChartTools.Items.Count-1;l_nIndex>=0;l_nIndex--)
					{
						m_ToolStripChartTools.Items[l_nIndex].Dispose();
					}
					m_ToolStripChartTools.Items.Clear();
				}
				else
				{
					// Created only on the first call; every later call reuses this same strip
					// object.
					m_ToolStripChartTools		= new CLorvaDexToolStrip();
				}

				#region INITILIASE CHART TOOL ITEMS
				// The tooltip text of this button doubles as its state, which the click handler
				// reads; a new build always starts it in the "Active Window" state.
				m_ToolStripButtonChartToolMenuApplyType=new ToolStripButton();
				m_ToolStripButtonChartToolMenuApplyType.Name="m_ToolStripButtonChartToolMenuApplyType";
				m_ToolStripButtonChartToolMenuApplyType.ToolTipText="Active Window";
				m_ToolStripButtonChartToolMenuApplyType.Image=global::BriroDor.Properties.Resources.ChartActiveWindow;
				m_ToolStripButtonChartToolMenuApplyType.Click+=new System.EventHandler(m_ToolStripButtonChartToolMenuApplyType_Click);
				m_ToolStripButtonChartToolMenuApplyType.Padding=new Padding(0,0,4,0);//left,top,right,bottom
				
				
				this.m_ToolStripCharPeriodTxtBox = new ToolStripTextBox();
				this.m_ToolStripCharPeriodTxtBox.Name = "m_ToolStripCharPeriodTxtBox";
				this.m_ToolStripCharPeriodTxtBox.Size = new Size(30, 20);
				this.m_ToolStripCharPeriodTxtBox.KeyPress+=new KeyPressEventHandler(m_ToolStripCharPeriodTxtBox_KeyPress);
				// Hidden at creation; the KeyPress handler wired here accepts only digits and
				// backspace, and Enter triggers a replay of the data-type click.
				this.m_ToolStripCharPeriodTxtBox.Visible=false;
					
				
				m_ToolStripDropDownButtonChartDataType=new ToolStripDropDownButton();
				// Default caption shown until a data-type choice changes it.
				m_ToolStripDropDownButtonChartDataType.Text="Daily";
				m_ToolStripDropDownButtonChartDataType.ShowDropDownArrow=true;
				m_ToolStripDropDownButtonChartDataType.Margin=new Padding(0,0,6,0);//left,top,right,bottom
				CreateChartDataChildMenuItems(m_ToolStripDropDownButtonChartDataType);

				this.m_ToolStripCharDurationCustomTxtBox = new ToolStripTextBox();
				this.m_ToolStripCharDurationCustomTxtBox.Name = "m_ToolStripCharDurationCustomTxtBox";
				this.m_ToolStripCharDurationCustomTxtBox.Size = new Size(30,12);
				// Shares the same KeyPress handler as the period box, so both boxes follow the
				// same digit-only and Enter rules.
				this.m_ToolStripCharDurationCustomTxtBox.KeyPress+=new KeyPressEventHandler(m_ToolStripCharPeriodTxtBox_KeyPress);
				this.m_ToolStripCharDurationCustomTxtBox.Visible=false;
				
				m_ToolStripDropDownButtonChartDataDuration=new ToolStripDropDownButton();
				m_ToolStripDropDownButtonChartDataDuration.Text="1 Year";
				m_ToolStripDropDownButtonChartDataDuration.ShowDropDownArrow=true;
				CreateChartDataChildMenuItems(m_ToolStripDropDownButtonChartDataType.DropDownItems[0]);
					

				m_ToolStripDropDownButtonChartStudies=new ToolStripDropDownButton();
				m_ToolStripDropDownButtonChartStudies.Text="Studies";
				m_ToolStripDropDownButtonChartStudies.ShowDropDownArrow=true;
				m_ToolStripDropDownButtonChartStudies.Margin=new Padding(6,0,0,0);//left,top,right,bottom
				CreateChartStudiesMenuItems(m_ToolStripDropDownButtonChartStudies);

				m_ToolStripDropDownButtonChartIndicators=new ToolStripDropDownButton();
				m_ToolStripDropDownButtonChartIndicators.Text="Indicators";
				m_ToolStripDropDownButtonChartIndicators.ShowDropDownArrow=true;
				m_ToolStripDropDownButtonChartIndicators.Margin=new Padding(6,0,0,0);//left,top,right,bottom
				CreateChartIndicatorsMenuItems(m_ToolStripDropDownButtonChartIndicators);
				
				m_ToolStripDropDownButtonChartTools=new ToolStripDropDownButton();
				m_ToolStripDropDownButtonChartTools.Text="Tools";
				m_ToolStripDropDownButtonChartTools.ShowDropDownArrow=true;
				m_ToolStripDropDownButtonChartTools.Margin=new Padding(6,0,0,0);//left,top,right,bottom
				CreateChartToolsMenuItems(m_ToolStripDropDownButtonChartTools);

				m_ToolStripDropDownButtonChartScanner=new ToolStripDropDownButton();
				m_ToolStripDropDownButtonChartScanner.Text="Scanner";
				m_ToolStripDropDownButtonChartScanner.ShowDropDownArrow=true;
				m_ToolStripDropDownButtonChartScanner.Margin=new Padding(6,0,0,0);//left,top,right,bottom
				CreateChartScannerMenuItems(m_ToolStripDropDownButtonChartScanner);

				m_ToolStripDropDownButtonChartTickerIntelligence=new ToolStripDropDownButton();
				m_ToolStripDropDownButtonChartTickerIntelligence.Text="Ticker Intelligence";
				m_ToolStripDropDownButtonChartTickerIntelligence.ShowDropDownArrow=true;
				m_ToolStripDropDownButtonChartTickerIntelligence.Margin=new Padding(6,0,0,0);//left,top,right,bottom
				CreateChartTickerIntelligenceMenuItems
				(
					m_ToolStripDropDownButtonChartTickerIntelligence
				);
				
				m_ToolStripDropDownButtonChartOptions=new ToolStripDropDownButton();
				m_ToolStripDropDownButtonChartOptions.Text="Options";
				m_ToolStripDropDownButtonChartOptions.ShowDropDownArrow=true;
				m_ToolStripDropDownButtonChartOptions.Margin=new Padding(6,0,0,0);//left,top,right,bottom
				CreateChartOptionsMenuItems(m_ToolStripDropDownButtonChartOptions);

				m_ToolStripDropDownButtonChartType=new ToolStripDropDownButton();
				m_ToolStripDropDownButtonChartType.Text="ChartType";
				m_ToolStripDropDownButtonChartType.ShowDropDownArrow=true;
				m_ToolStripDropDownButtonChartType.Margin=new Padding(6,0,0,0);//left,top,right,bottom
				CreateChartTypeMenuItems(m_ToolStripDropDownButtonChartType);

				#endregion

				// StackWithOverflow moves items that do not fit into the strip's overflow menu
				// instead of clipping them.
				m_ToolStripChartTools.LayoutStyle = ToolStripLayoutStyle.StackWithOverflow;
				m_ToolStripChartTools.Margin=new Padding(4,0,4,0);
				// Replaces the font only when it differs from Tahoma 8.25 regular, so repeated
				// rebuilds do not allocate a new Font each time.
				if(m_ToolStripChartTools.Font.Name!="Tahoma" || m_ToolStripChartTools.Font.Size!=8.25F || m_ToolStripChartTools.Font.Style!=FontStyle.Regular)
				{
					m_ToolStripChartTools.Font=new Font("Tahoma",8.25F, FontStyle.Regular);
				}
					// The order of these Add calls is the left-to-right order on screen; Tools is
					// placed before Studies even though it is created after it.
					m_ToolStripChartTools.Items.Add(m_ToolStripButtonChartToolMenuApplyType);
					m_ToolStripChartTools.Items.Add(m_ToolStripCharPeriodTxtBox);
					m_ToolStripChartTools.Items.Add(m_ToolStripDropDownButtonChartDataType);
					m_ToolStripChartTools.Items.Add(m_ToolStripCharDurationCustomTxtBox);
					m_ToolStripChartTools.Items.Add(m_ToolStripDropDownButtonChartDataDuration);
					m_ToolStripChartTools.Items.Add(m_ToolStripDropDownButtonChartTools);
					m_ToolStripChartTools.Items.Add(m_ToolStripDropDownButtonChartStudies);
					m_ToolStripChartTools.Items.Add(m_ToolStripDropDownButtonChartIndicators);
					m_ToolStripChartTools.Items.Add(m_ToolStripDropDownButtonChartScanner);
					m_ToolStripChartTools.Items.Add(m_ToolStripDropDownButtonChartTickerIntelligence);
					m_ToolStripChartTools.Items.Add(m_ToolStripDropDownButtonChartOptions);
					m_ToolStripChartTools.Items.Add(m_ToolStripDropDownButtonChartType);

				// 22x22 for large icons, otherwise 16x16; this scales images such as the
				// apply-type button's.
				if(m_bUseLargeIcons==true)
				{
					m_ToolStripChartTools.ImageScalingSize = new Size(22, 22);
				}
				else
				{
					m_ToolStripChartTools.ImageScalingSize = new Size(16, 16);
				}
				
					// Tooltips are shown only when the user setting is on and DockingForm is null;
					// while DockingForm is set, they are turned off whatever the setting.
					if(((true==m_bShowToolBarToolTips)) && (null==m_ToolStripChartTools.DockingForm))	
				{
					m_ToolStripChartTools.ShowItemToolTips=true;
				}
				else
				{
					m_ToolStripChartTools.ShowItemToolTips=false;
				}
			}
			
			catch(Exception)
			{
			}
			
			return(0);
		}

		/// <summary>
		/// Flips between the two apply modes by comparing the tooltip text: "Active Window" becomes
		/// "All Window" with the all-window image, and any other text goes back to "Active Window".
		/// Renaming either caption here without the other breaks the toggle. Ignored until the app
		/// is initialised and the user is logged in.
		/// </summary>
		private void m_ToolStripButtonChartToolMenuApplyType_Click
			(
				object sender,
				EventArgs e
			)
		{
			if((0==m_nAppInitialised) || (0==m_nLoginStatus))
			{
				return ;
			}
			if(m_ToolStripButtonChartToolMenuApplyType.ToolTipText=="Active Window")
			{
				m_ToolStripButtonChartToolMenuApplyType.ToolTipText="All Window";
				m_ToolStripButtonChartToolMenuApplyType.Image=global::BriroDor.Properties.Resources.ChartAllWindow;
			}
			else 
			{
				m_ToolStripButtonChartToolMenuApplyType.ToolTipText="Active Window";
				m_ToolStripButtonChartToolMenuApplyType.Image=global::BriroDor.Properties.Resources.ChartActiveWindow;
			}

		}
		/// <summary>
		/// Key filter for both numeric text boxes. Before the app is initialised and logged in it
		/// returns at once, so no key is filtered and any character can be typed.
		/// </summary>
		private void m_ToolStripCharPeriodTxtBox_KeyPress
			(
				object sender,
				System.Windows.Forms.KeyPressEventArgs e
			)
		{

			if((0==m_nAppInitialised) || (0==m_nLoginStatus))
			{
				return;
			}
			
			// Character codes within the CUIConstants digit range, plus the backspace constant,
			// are passed through (Handled=false); every other key, Enter included, is swallowed
			// (Handled=true).
			int key=(int)e.KeyChar;
			if((key>=Convert.ToInt32(CUIConstants.VAL_ASCII_0) && key<=Convert.ToInt32(CUIConstants.VAL_ASCII_9))
			   ||(key==Convert.ToInt32(CUIConstants.VAL_ASCII_BACKSPACE)))
			{
				e.Handled=false;
			}
			else
			{
				e.Handled=true;		
			}
			// Enter on a non-empty box replays the data-type click with the last clicked child
			// item as sender; for example, typing 15 and pressing Enter after choosing a data-type
			// child re-runs that choice. After a rebuild that sender is null until a child is
			// clicked again. The cast assumes the sender is a ToolStripTextBox, which holds for
			// both boxes wired above.
			if(e.KeyChar=='\r' && ((ToolStripTextBox)sender).Text!="")
			{
				m_ToolStripDropDownItemChartDataType_Click(m_ToolStripStripLastClickedChiledMenuItem,new EventArgs());
			}
		}
		/// <summary>
		/// Fills the Tools drop-down with leaves, separators and nested submenus. Every leaf is
		/// wired to the same click handler, so the sender item is the only thing that tells them
		/// apart.
		/// </summary>
		private void CreateChartToolsMenuItems(ToolStripDropDownItem f_ToolStripItem)
		{
			f_ToolStripItem.DropDownItems.Add("Buy Signal",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add("Sell Signal",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			// Add(string) returns the newly created item, which is cast to a drop-down item so
			// that it can hold its own children. Submenu parents such as this one get no click
			// handler; only their leaves do.
			ToolStripDropDownItem l_SubToolStripItem=(ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Fibonacci");
			l_SubToolStripItem.DropDownItems.Add("Arc",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Fan",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Retrace",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem.DropDownItems.Add("Price Extension",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Time Extension",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Time Zones",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Ruler",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			f_ToolStripItem.DropDownItems.Add("Gann Fan",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add("Gann Line",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add("Gann Box",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			// The same local is reused for each submenu parent in turn; each later Add through it
			// goes to the most recently created parent.
			l_SubToolStripItem=(ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Line");
			l_SubToolStripItem.DropDownItems.Add("Segment",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("By Point",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("By Angle",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("By Percentage",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Arrow",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem.DropDownItems.Add("Horizontal",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Vertical",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem.DropDownItems.Add("Parallel",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Gibbes Median Line",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Regression",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Ray Line",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Tirone Levels",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Quadrant Lines",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem=(ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Geometric");
			l_SubToolStripItem.DropDownItems.Add("Rectangle",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Triangle",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Ellipse",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem.DropDownItems.Add("WolfWave",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Arch",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			// Channels follows Geometric directly, with no separator between them in the top-level
			// menu.
			l_SubToolStripItem=(ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Channels");
			l_SubToolStripItem.DropDownItems.Add("Regression Channel",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem.DropDownItems.Add("Raff Regression Channel",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem.DropDownItems.Add("Standard Deviation Channel",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem.DropDownItems.Add("Equi Distant Channel",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			f_ToolStripItem.DropDownItems.Add("Andrews/Schiff PitchFork",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add("Text",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			f_ToolStripItem.DropDownItems.Add("Speed Lines",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem=(ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Harmonics");
			l_SubToolStripItem.DropDownItems.Add("XABCD",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("ABCD",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Triangle Pattern",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("3 Drives Pattern",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Head And Shoulder",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Sine Pattern",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Elliott Impulse Wave",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Elliott Triangle Wave",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Elliott Triple Combo Wave",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Elliott Correction Wave",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Elliott Double Combo Wave",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			// This goes into the top-level menu, after the separator just above it.
			f_ToolStripItem.DropDownItems.Add("Time Cycle",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			// Range is a submenu parent with no handler; its three leaves share the common tools
			// handler.
			l_SubToolStripItem=(ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Range");
			l_SubToolStripItem.DropDownItems.Add("Price Range",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Date Range",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			l_SubToolStripItem.DropDownItems.Add("Date And Price Range",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			// This goes into the top-level menu, after the separator just above it.
			f_ToolStripItem.DropDownItems.Add("ForeCast",null,new EventHandler(m_ToolStripDropDownItemChartTools_Click));
			
				
		}
		/// <summary>
		/// Options holds a single entry with its own handler, separate from the tools handler.
		/// </summary>
		private void CreateChartOptionsMenuItems(ToolStripDropDownItem f_ToolStripItem)
		{
			f_ToolStripItem.DropDownItems.Add("Load Template",null,new EventHandler(m_ToolStripDropDownItemLoadChartOptions_Click));
		}
		/// <summary>
		/// Four pattern submenus, each with a bearish and a bullish leaf, then three direct leaves;
		/// every leaf goes to the one scanner handler, and separators split each group.
		/// </summary>
		private void CreateChartScannerMenuItems(ToolStripDropDownItem f_ToolStripItem)
		{
			ToolStripDropDownItem l_SubToolStripItem = (ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Bats Pattern");
			l_SubToolStripItem.DropDownItems.Add("Bats Bearish",null,new EventHandler(m_ToolStripDropDownItemChartScanner_Click));
			l_SubToolStripItem.DropDownItems.Add("Bats Bullish",null,new EventHandler(m_ToolStripDropDownItemChartScanner_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem = (ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Gartley Pattern");
			l_SubToolStripItem.DropDownItems.Add("Gartley Bearish",null,new EventHandler(m_ToolStripDropDownItemChartScanner_Click));
			l_SubToolStripItem.DropDownItems.Add("Gartley Bullish",null,new EventHandler(m_ToolStripDropDownItemChartScanner_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem = (ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Butterfly Pattern");
			l_SubToolStripItem.DropDownItems.Add("Butterfly Bearish",null,new EventHandler(m_ToolStripDropDownItemChartScanner_Click));
			l_SubToolStripItem.DropDownItems.Add("Butterfly Bullish",null,new EventHandler(m_ToolStripDropDownItemChartScanner_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			l_SubToolStripItem = (ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("Crab Pattern");
			l_SubToolStripItem.DropDownItems.Add("Crab Bearish",null,new EventHandler(m_ToolStripDropDownItemChartScanner_Click));
			l_SubToolStripItem.DropDownItems.Add("Crab Bullish",null,new EventHandler(m_ToolStripDropDownItemChartScanner_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			f_ToolStripItem.DropDownItems.Add("Double Top Double Bottom",null,new EventHandler(m_ToolStripDropDownItemChartScanner_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			f_ToolStripItem.DropDownItems.Add("Auto Trend Line",null,new EventHandler(m_ToolStripDropDownItemChartScanner_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			f_ToolStripItem.DropDownItems.Add("Head And Shoulder Pattern",null,new EventHandler(m_ToolStripDropDownItemChartScanner_Click));
		}
		/// <summary>
		/// Every leaf here, including the two under OI Analysis, goes to the same handler; the OI
		/// Analysis parent itself has none.
		/// </summary>
		private void CreateChartTickerIntelligenceMenuItems(ToolStripDropDownItem f_ToolStripItem)
		{
			f_ToolStripItem.DropDownItems.Add("Econometric Tool",null,new EventHandler(m_ToolStripDropDownItemEcnometricTool_Click));
			f_ToolStripItem.DropDownItems.Add("VWAPCumulative",null,new EventHandler(m_ToolStripDropDownItemEcnometricTool_Click));
			ToolStripDropDownItem l_SubMenuItem = (ToolStripDropDownItem)f_ToolStripItem.DropDownItems.Add("OI Analysis");
			l_SubMenuItem.DropDownItems.Add("Change In OI",null,new EventHandler(m_ToolStripDropDownItemEcnometricTool_Click));
			l_SubMenuItem.DropDownItems.Add("NetChange In OI",null,new EventHandler(m_ToolStripDropDownItemEcnometricTool_Click));
		}
		/// <summary>
		/// Chart-type choices; every leaf, including CLASSICAL CHART, shares one handler.
		/// </summary>
		private void CreateChartTypeMenuItems(ToolStripDropDownItem f_ToolStripItem)
		{
			f_ToolStripItem.DropDownItems.Add("CLASSICAL CHART",null,new EventHandler(m_ToolStripDropDownButtonChartType_Click));
			f_ToolStripItem.DropDownItems.Add(new ToolStripSeparator());
			f_ToolStripItem.DropDownItems.Add("Kagi",null,new EventHandler(m_ToolStripDropDownButtonChartType_Click));
			f_ToolStripItem.DropDownItems.Add("Renko",null,new EventHandler(m_ToolStripDropDownButtonChartType_Click));
			f_ToolStripItem.DropDownItems.Add("3LB",null,new EventHandler(m_ToolStripDropDownButtonChartType_Click));
			// In WinForms menu text a single & marks a mnemonic key, so && is needed to show a
			// literal ampersand; this item displays as P&F.
			f_ToolStripItem.DropDownItems.Add("P&&F",null,new EventHandler(m_ToolStripDropDownButtonChartType_Click));
			f_ToolStripItem.DropDownItems.Add("RangeBar",null,new EventHandler(m_ToolStripDropDownButtonChartType_Click));
		}
		#endregion
		#endregion
			
	}
}
