/*
 * Restores one child window from its saved workspace XML: string flags set header, title, float,
 * label and scroll bars, then one pass over the child nodes copies each pipe-separated node into
 * columns, filters, visual settings or tracker settings. The window's Name picks the column
 * branch: FEDAI, WPI and CPI report forms build a column set per grid and receive each through its
 * own property, while other windows fill one shared list. After the loop, pivot-point forms gain
 * fixed columns, calculators receive collected strings, and bulk-deal or market-eye windows with a
 * '#' portfolio load a predefined index portfolio.
 */
namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// f_objWindow must be a TickerPlant_UI.frmUIBase, and several branches also cast it to a
		/// concrete form chosen by its Name. f_strScrollBars must be a number. f_strFormTitle is
		/// passed to GetColumnInfo for every saved column, so it must be the title the column
		/// catalogue knows. f_objChildNodes are the window's saved child elements and are read in
		/// document order.
		/// </summary>
		private void SetUIFormAttributes(object  f_objWindow,string  f_strIsHeaderVisible,string  f_strIsTitleVisible,string  f_strIsFloat,string  f_strScrollBars,string f_strIsLabelVisible,System.Xml.XmlNodeList  f_objChildNodes,string  f_strFormTitle)
		{
			// The outer catch logs any exception that escapes and ends the method at that point.
			// Settings already applied stay on the window, later ones are not applied, and
			// CheckWorkSpaceLoad stays unset.
			try
			{
				// If the object is not a frmUIBase this cast throws InvalidCastException and
				// nothing is applied. All later typed casts start from this reference.
				TickerPlant_UI.frmUIBase  l_objWindow=(TickerPlant_UI.frmUIBase ) f_objWindow;
				#region Bond Calc
				// Holds the last child named "Portfolio" of a bulk-deal or market-eye window. Only
				// the market-eye path uses it, and only when the saved portfolio does not start
				// with '#'.
				System.Xml.XmlNode l_objPortFolioNode=null;
				// Filled from filter field 53 for bulk-deal and market-eye windows. It starts
				// empty, so with no filter info StartsWith("#") is false and no predefined
				// portfolio is opened.
				string l_strChangedPortFolio="";
				#endregion
				// Only the exact text "0" hides the header. Any other value, such as "1", "" or
				// "false", shows it.
				if (f_strIsHeaderVisible==0.ToString())
				{
					l_objWindow.IsHeaderVisible=false;
				}
				else
				{
					l_objWindow.IsHeaderVisible=true;
				}
				// The title follows the same rule as the header: "0" hides it, anything else shows
				// it.
				if (f_strIsTitleVisible==0.ToString())
				{
					l_objWindow.IsTitleVisible=false;
				}
				else
				{
					l_objWindow.IsTitleVisible=true;
				}
				// "0" docks the window and any other text floats it.
				if (f_strIsFloat==0.ToString())
				{
					l_objWindow.IsFloat=false;
				}
				else
				{
					l_objWindow.IsFloat=true;
				}
				// Unlike the three flags above, the label is also hidden when the saved value is
				// empty, so older workspaces without this field open with no label.
				if(f_strIsLabelVisible == "" || f_strIsLabelVisible == 0.ToString())
				{
					l_objWindow.IsLabelVisible=false;
				}
				else
				{
					l_objWindow.IsLabelVisible=true;
				}
				// The numeric text is cast straight to the ScrollBars enum (0 None, 1 Horizontal,
				// 2 Vertical, 3 Both). Non-numeric text throws FormatException here, before any
				// column or filter data is read.
				l_objWindow.ScrollBars=(System.Windows.Forms.ScrollBars)System.Convert.ToInt32(f_strScrollBars);
				// One visual-settings object gathers both the grid node and the label node. It is
				// assigned to the window again after the loop, so label values read after the grid
				// node also reach the window.
				TickerPlant_UI.CVisualSettingStructure	l_objVisualSettings=new TickerPlant_UI.CVisualSettingStructure();
				// Generic windows fill this one list across every ColumnInfo node. Report branches
				// replace it with a fresh object for each grid group, so after the loop it holds
				// whatever the last branch built.
				TickerPlant_UI.CUIColumnInfo				l_objColumnInfo=new TickerPlant_UI.CUIColumnInfo();
				#region BOND_CALC
				// BondData strings collected in document order and handed to the bond calculator
				// or bond view after the loop.
				System.Collections.ArrayList l_objBondCalcArrayList=new System.Collections.ArrayList();
				#endregion
				#region FWDCALC
				// The month-end and month-wise date strings for both forward-rate calculator forms
				// are gathered here and assigned after the loop.
				System.Collections.ArrayList l_objFwdFwdsCalcMonthEndDateArrayList=new System.Collections.ArrayList();
				System.Collections.ArrayList l_objFwdFwdsCalcMonthWiseDateArrayList=new System.Collections.ArrayList();
				#endregion

				#region FEDAI
				//Fedai Report 
				TickerPlant_UI.CUIColumnInfo	l_objGridViewAvgATMVolColumnInfo		= new TickerPlant_UI.CUIColumnInfo();
				// The six FEDAI grid holders start as empty column sets. Each one is replaced when
				// its named group is parsed, then pushed to the FEDAI form by the block at the end
				// of each iteration.
				TickerPlant_UI.CUIColumnInfo	l_objGridViewMidATMVolColumnInfo		= new TickerPlant_UI.CUIColumnInfo();
				TickerPlant_UI.CUIColumnInfo	l_objGridViewFEDAIFixingColumnInfo		= new TickerPlant_UI.CUIColumnInfo();
				TickerPlant_UI.CUIColumnInfo	l_objGridViewVarRateColumnInfo			= new TickerPlant_UI.CUIColumnInfo();
				TickerPlant_UI.CUIColumnInfo	l_objGridViewIndicativeRateColumnInfo	= new TickerPlant_UI.CUIColumnInfo();
				TickerPlant_UI.CUIColumnInfo	l_objGridViewCalculateUSDColumnInfo		= new TickerPlant_UI.CUIColumnInfo();
				#endregion

				
				//Eco Ind Reports 
				TickerPlant_UI.CUIColumnInfo	l_objColumnInfoDefault				= new TickerPlant_UI.CUIColumnInfo();
				// These two serve as working variables in the WPI and CPI branches. The report
				// form's own properties keep the results, not these locals.
				TickerPlant_UI.CUIColumnInfo	l_objColumnInfoMulti				= new TickerPlant_UI.CUIColumnInfo();

				//Forex Quote Report

				TickerPlant_UI.CColumnInfo						l_objColumnInfoForexQuote			= new TickerPlant_UI.CColumnInfo();

				// Filled from the strategy tracker filter node and assigned to the query-module
				// window cast from f_objWindow.
				TickerPlant_UI.CStrategyTrackerConfig				l_objStrategyTrackerConfig				=	 new TickerPlant_UI.CStrategyTrackerConfig();
				
				//Event Tracker
				TickerPlant_UI.CEventTrackerConfig					l_objEventTrackerConfig					=	new TickerPlant_UI.CEventTrackerConfig();
				// Separate configs for the general, EQ, FAO and EQIDX event tracker nodes, so each
				// node type fills its own object and window property.
				TickerPlant_UI.CEventTrackerConfig					l_objEventTrackerConfigEQ				=	new TickerPlant_UI.CEventTrackerConfig();
				TickerPlant_UI.CEventTrackerConfig					l_objEventTrackerConfigFAO				=	new TickerPlant_UI.CEventTrackerConfig();
				TickerPlant_UI.CEventTrackerConfig					l_objEventTrackerConfigEQIDX			=	new TickerPlant_UI.CEventTrackerConfig();
				// Volume and value thresholds read from the bulk deal config node.
				TickerPlant_UI.CBulkDealConfig						l_objBulkDealConfig						=	new TickerPlant_UI.CBulkDealConfig();
				
				// These typed references stay null unless the window's Name matches below. Code
				// that dereferences one while the Name differs throws NullReferenceException,
				// which is caught by the nearest enclosing try.
				TickerPlant_UI.CFrmFEDAIReport						l_objFrmFEDAIReport						=	null;
				MeldaNor.CFrmWPIReport					l_objFrmWPIReport						=	null;
				MeldaNor.CFrmCPIReport					l_objFrmCPIReport						=	null;
				TickerPlant_UI.FrmForexQuote l_objFrmForex =	null;
				TickerPlant_UI.CFrmAdvanceDeclines l_objFrmAdvanceDeclines = null;
				// Event tracker filter values. The code hands these to the window cast as
				// CFrmEventTrackerEquityIndex.
				TickerPlant_UI.CEventTrackerConfiguration l_objEventTrackerConfigChecked =	new TickerPlant_UI.CEventTrackerConfiguration();
				TickerPlant_UI.CFrmLMEFuturesAndOptionReport l_objLMEFuturesAndOption = null;
				TickerPlant_UI.CFrmRolloverReport l_objRollover = null ;
				// Form type is chosen by the control's Name string, not by its runtime type. A
				// form whose Name matches but whose class differs makes the cast throw, and the
				// outer catch handles it.
				if(l_objWindow.Name == "CFrmFEDAIReport")
				{
					l_objFrmFEDAIReport= (TickerPlant_UI.CFrmFEDAIReport) l_objWindow;
				}
				if(l_objWindow.Name == "CFrmWPIReport")
				{
					l_objFrmWPIReport= (MeldaNor.CFrmWPIReport) l_objWindow;
				}
				if(l_objWindow.Name == "CFrmCPIReport")
				{
					l_objFrmCPIReport = (MeldaNor.CFrmCPIReport)l_objWindow;
				}
				if(l_objWindow.Name == "FrmForexQuote")
				{
					l_objFrmForex = (TickerPlant_UI.FrmForexQuote) l_objWindow;
				}
				if(l_objWindow.Name == "CFrmAdvanceDeclines")
				{
					l_objFrmAdvanceDeclines = (TickerPlant_UI.CFrmAdvanceDeclines) l_objWindow;
				}
				if(l_objWindow.Name == "CFrmLMEFuturesAndOptionReport")
				{
					l_objLMEFuturesAndOption = (TickerPlant_UI.CFrmLMEFuturesAndOptionReport ) l_objWindow;
				}
				if(l_objWindow.Name == "CFrmRolloverReport")
				{
					l_objRollover = (TickerPlant_UI.CFrmRolloverReport) l_objWindow;
				}

				
				// With no child nodes the whole loop is skipped, including the commodity pivot
				// append and the final column count. The EQ pivot append and the column-info
				// hand-off below still run.
				if(f_objChildNodes.Count > 0)
				{
					// Counter and slot index in one: the n-th column parsed into the current set
					// goes to m_objColumnAttr[n-1]. Report branches reset it per grid group, while
					// generic, Forex and AdvanceDeclines windows keep adding to it across nodes.
					int l_nColoumCount = 0;
					// Each child node is first routed by window Name for columns, then checked
					// against every other node kind. A node can therefore match both a column
					// branch and a later block.
					foreach(System.Xml.XmlNode l_objChildNode in  f_objChildNodes) 
					{
						// Each FEDAI grid is saved as a named group whose ColumnInfo children are
						// parsed into its own column set. Failures are logged per node, so one bad
						// group does not stop the others.
						if(l_objWindow.Name == "CFrmFEDAIReport")
						{
							try
							{
								// Only these six group names build columns. Other children of the
								// FEDAI form fall through to the shared blocks below, such as
								// filter or visual settings.
								if(l_objChildNode.Name == "AvgATMVol" ||l_objChildNode.Name == "MidATMVol" ||l_objChildNode.Name == "FEDAIFixingRate" ||l_objChildNode.Name == "VarRateRate" ||  l_objChildNode.Name == "IndicativeRate" ||  l_objChildNode.Name == "CalculateUSD" )
								{
									// A fresh count and object per group keeps one grid's columns
									// out of another's.
									l_nColoumCount = 0;
									l_objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
									foreach(System.Xml.XmlNode l_objNode in l_objChildNode)  
									{
										// Only ColumnInfo grandchildren count. Other elements
										// inside the group are ignored and use no slot.
										if(l_objNode.Name == WORKSPACE_XMLNODE_COLUMNINFO)
										{
											System.Collections.ArrayList  l_objColumnId = new System.Collections.ArrayList();
											string m_strColumnInfoDetails = l_objNode.InnerText;
											// Saved column text is pipe-separated: field 0 is the
											// column id, 4 the width, 5 the sort value and 6 the
											// alignment. Fields 1 to 3 are not read here. For
											// example, "12|a|b|c|90|1|MiddleRight" gives id 12,
											// width 90, sort 1, right-aligned.
											string[] columnInfoDetails = m_strColumnInfoDetails.Split('|');
											// The code casts item 0 of the returned list to the
											// column's internal-name bytes and item 1 to its
											// display-name bytes. A list with fewer than two items
											// throws, and the group's catch logs it.
											l_objColumnId = l_objWindow.GetColumnInfo(f_strFormTitle,System.Convert.ToInt32(columnInfoDetails[0]));
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColoumnId = System.Convert.ToInt32(columnInfoDetails[0]);
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btName = (byte[])l_objColumnId[0];
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btDisplayName = (byte[])l_objColumnId[1];
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nWidth = System.Convert.ToInt32(columnInfoDetails[4]);
											// Sort is parsed as Int16, so a value outside
											// -32768..32767 throws OverflowException and abandons
											// the rest of this group.
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColumnSort = System.Convert.ToInt16(columnInfoDetails[5]);

											// This inner catch swallows a missing field 6
											// (IndexOutOfRangeException), so older column text
											// without alignment keeps the attribute's default
											// alignment.
											try
											{
												// Only the exact texts "MiddleRight" and
												// "MiddleLeft" are recognised here. Any other value
												// leaves the default alignment.
												if("MiddleRight" == columnInfoDetails[6] )
												{
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
												}
												else if("MiddleLeft" == columnInfoDetails[6] )
												{
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
												}
											}
											catch(System.Exception)
											{
											}

											// Advanced only after a column parses fully, so a
											// failure above ends the group without counting the
											// partial column.
											l_nColoumCount++;
										}
									}
									//For getting data about the visibility of columns from CMDITerminal.Xml
									if(l_objChildNode.Name == "AvgATMVol")
									{
										// The holder now points at this group's object, and the
										// number of parsed columns becomes its selected-column
										// count.
										l_objGridViewAvgATMVolColumnInfo = l_objColumnInfo;
										l_objGridViewAvgATMVolColumnInfo.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
									}
									else if(l_objChildNode.Name == "MidATMVol")
									{
										l_objGridViewMidATMVolColumnInfo = l_objColumnInfo;
										l_objGridViewMidATMVolColumnInfo.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
									}
									else if(l_objChildNode.Name == "FEDAIFixingRate")
									{
										l_objGridViewFEDAIFixingColumnInfo = l_objColumnInfo;
										l_objGridViewFEDAIFixingColumnInfo.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
									}
									else if(l_objChildNode.Name == "VarRateRate")
									{
										l_objGridViewVarRateColumnInfo = l_objColumnInfo;
										l_objGridViewVarRateColumnInfo.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
									}
									else if(l_objChildNode.Name == "IndicativeRate")
									{
										l_objGridViewIndicativeRateColumnInfo = l_objColumnInfo;
										l_objGridViewIndicativeRateColumnInfo.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
									}
									else if(l_objChildNode.Name == "CalculateUSD")
									{
										l_objGridViewCalculateUSDColumnInfo = l_objColumnInfo;
										l_objGridViewCalculateUSDColumnInfo.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
									}
								}
							}
							catch (System.Exception ex)
							{
								// The error is logged and the loop moves on to the next child node
								// with the counters as they were.
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP,"SetUIFormAttributes() - FEDAI REPORT",ex.Message,1);
							}
							//Eco Ind Domestic Reports
						}
						else if(l_objWindow.Name == "CFrmWPIReport")
						{
							try
							{
								// "Default" and "Multi" are the generic layouts. Default is also
								// copied to the GDP and GOI defaults, so those grids start with it
								// until a more specific group later in the file replaces them.
								if(l_objChildNode.Name == "Default"|| l_objChildNode.Name == "Multi")
								{
									l_nColoumCount = 0;
									l_objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
									foreach(System.Xml.XmlNode l_objNode in l_objChildNode)  
									{
										if(l_objNode.Name == WORKSPACE_XMLNODE_COLUMNINFO)
										{
											System.Collections.ArrayList  l_objColumnId = new System.Collections.ArrayList();
											string m_strColumnInfoDetails = l_objNode.InnerText;
											string[] columnInfoDetails = m_strColumnInfoDetails.Split('|');
											l_objColumnId = l_objWindow.GetColumnInfo(f_strFormTitle,System.Convert.ToInt32(columnInfoDetails[0]));
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColoumnId = System.Convert.ToInt32(columnInfoDetails[0]);
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btName = (byte[])l_objColumnId[0];
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btDisplayName = (byte[])l_objColumnId[1];
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nWidth = System.Convert.ToInt32(columnInfoDetails[4]);
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColumnSort = System.Convert.ToInt16(columnInfoDetails[5]);
											try
											{
												if("MiddleRight" == columnInfoDetails[6] )
												{
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
												}
												else if("MiddleLeft" == columnInfoDetails[6] )
												{
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
												}
											}
											catch(System.Exception)
											{
											}
											l_nColoumCount++;
										}
									}
									//For getting data about the visibility of columns from CMDITerminal.Xml
									if(l_objChildNode.Name == "Default")
									{
										l_objColumnInfoDefault = l_objColumnInfo;
										l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										// One object is assigned to three properties, so later
										// changes through any of them are seen by all three.
										l_objFrmWPIReport.ColumnInfoDefault=l_objColumnInfoDefault;
										l_objFrmWPIReport.ColumnInfoDefaultGDP = l_objColumnInfoDefault;
										l_objFrmWPIReport.ColumnInfoDefaultGOI = l_objColumnInfoDefault;
									}
									else if(l_objChildNode.Name == "Multi")
									{
										l_objColumnInfoMulti = l_objColumnInfo;
										l_objColumnInfoMulti.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmWPIReport.ColumnInfoMulti=l_objColumnInfoMulti;
									}
								}
								else if(l_objChildNode.Name == "WPI"
									||	l_objChildNode.Name == "IIP"
									||	l_objChildNode.Name == "RBI"
									||	l_objChildNode.Name == "CPI"
									||	l_objChildNode.Name == "CORE"
									||	l_objChildNode.Name == "IGCS"
									||	l_objChildNode.Name == "FDIMonthly"
									||  l_objChildNode.Name == "PTAD")
								{
									// For these single-grid groups, several names write to the
									// same report property. Document order decides which group's
									// columns remain.
									l_nColoumCount = 0;
									l_objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
									foreach(System.Xml.XmlNode l_objNode in l_objChildNode)  
									{
										if(l_objNode.Name == WORKSPACE_XMLNODE_COLUMNINFO)
										{
											System.Collections.ArrayList  l_objColumnId = new System.Collections.ArrayList();
											string m_strColumnInfoDetails = l_objNode.InnerText;
											string[] columnInfoDetails = m_strColumnInfoDetails.Split('|');
											l_objColumnId = l_objWindow.GetColumnInfo(f_strFormTitle,System.Convert.ToInt32(columnInfoDetails[0]));
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColoumnId = System.Convert.ToInt32(columnInfoDetails[0]);
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btName = (byte[])l_objColumnId[0];
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btDisplayName = (byte[])l_objColumnId[1];
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nWidth = System.Convert.ToInt32(columnInfoDetails[4]);
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColumnSort = System.Convert.ToInt16(columnInfoDetails[5]);
											try
											{
												if("MiddleRight" == columnInfoDetails[6] )
												{
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
												}
												else if("MiddleLeft" == columnInfoDetails[6] )
												{
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
												}
											}
											catch(System.Exception)
											{
											}
											l_nColoumCount++;
										}
									}
									// Mapping: WPI, IGCS, PTAD and FDIMonthly set
									// ColumnInfoDefault; IIP and CORE set ColumnInfoMulti and
									// ColumnInfoDefaultINCPI; CPI sets only
									// ColumnInfoDefaultINCPI; RBI sets ColumnInfoDefaultRBI. For
									// example, if both IIP and CORE are present, the later one is
									// left in ColumnInfoMulti.
									if(l_objChildNode.Name == "WPI")
									{
										l_objColumnInfoDefault = l_objColumnInfo;
										l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmWPIReport.ColumnInfoDefault=l_objColumnInfoDefault;
									}
									else if(l_objChildNode.Name == "IGCS" || l_objChildNode.Name == "PTAD")
									{
										l_objColumnInfoDefault = l_objColumnInfo;
										l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmWPIReport.ColumnInfoDefault=l_objColumnInfoDefault;
									}
									else if(l_objChildNode.Name == "GOI")
									{
										l_objColumnInfoDefault = l_objColumnInfo;
										l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmWPIReport.ColumnInfoDefaultGOI=l_objColumnInfoDefault;
									}
									else if(l_objChildNode.Name == "IIP")
									{
										// IIP is the one case in this chain that uses the Multi
										// temporary, and it sets two properties to the same
										// object.
										l_objColumnInfoMulti = l_objColumnInfo;
										l_objColumnInfoMulti.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmWPIReport.ColumnInfoMulti=l_objColumnInfoMulti;
										l_objFrmWPIReport.ColumnInfoDefaultINCPI = l_objColumnInfoMulti;
									}
									else if(l_objChildNode.Name == "CPI")
									{
										l_objColumnInfoDefault = l_objColumnInfo;
										l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmWPIReport.ColumnInfoDefaultINCPI=l_objColumnInfoDefault;
									}
									else if(l_objChildNode.Name == "RBI")
									{
										l_objColumnInfoDefault = l_objColumnInfo;
										l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmWPIReport.ColumnInfoDefaultRBI=l_objColumnInfoDefault;
									}
									else if(l_objChildNode.Name == "CORE")
									{
										// CORE columns go into both the multi layout and the INCPI
										// default, like IIP, so whichever comes later in the file
										// wins both properties.
										l_objColumnInfoDefault = l_objColumnInfo;
										l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmWPIReport.ColumnInfoMulti=l_objColumnInfoDefault;
										l_objFrmWPIReport.ColumnInfoDefaultINCPI = l_objColumnInfoDefault;
									}
									else if(l_objChildNode.Name == "FDIMonthly")
									{
										l_objColumnInfoDefault = l_objColumnInfo;
										l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmWPIReport.ColumnInfoDefault=l_objColumnInfoDefault;
									}
								}
								else
								{
									#region GDP
									// GDP and FTAnE each hold two grids as child elements. Both
									// names write the same two properties, so the later group in
									// the file wins.
									if(l_objChildNode.Name == "GDP" || l_objChildNode.Name == "FTAnE"	)
									{
										foreach(System.Xml.XmlNode l_objNodes in l_objChildNode)  
										{
											// Only the two grid element names are parsed here.
											// Other children of a GDP or FTAnE group are skipped.
											if(l_objNodes.Name == "CalculatedGridView" ||l_objNodes.Name == "MainGridView")
											{
												l_nColoumCount = 0;
												l_objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
												foreach(System.Xml.XmlNode l_objNode in l_objNodes)  
												{
													if(l_objNode.Name == WORKSPACE_XMLNODE_COLUMNINFO)
													{
														System.Collections.ArrayList  l_objColumnId = new System.Collections.ArrayList();
														string m_strColumnInfoDetails = l_objNode.InnerText;
														string[] columnInfoDetails = m_strColumnInfoDetails.Split('|');
														l_objColumnId = l_objWindow.GetColumnInfo(f_strFormTitle,System.Convert.ToInt32(columnInfoDetails[0]));
														l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColoumnId = System.Convert.ToInt32(columnInfoDetails[0]);
														l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btName = (byte[])l_objColumnId[0];
														l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btDisplayName = (byte[])l_objColumnId[1];
														l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nWidth = System.Convert.ToInt32(columnInfoDetails[4]);
														l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColumnSort = System.Convert.ToInt16(columnInfoDetails[5]);
														try
														{
															if("MiddleRight" == columnInfoDetails[6] )
															{
																l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
															}
															else if("MiddleLeft" == columnInfoDetails[6] )
															{
																l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
															}
														}
														catch(System.Exception)
														{
														}
														l_nColoumCount++;
													}
												}
												// CalculatedGridView goes to the calculated-grid
												// property. MainGridView, the only other name that
												// reaches here, goes to the GDP default.
												if(l_objNodes.Name == "CalculatedGridView")
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoGDPCalculatedGrid=l_objColumnInfoDefault;
												}
												else
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoDefaultGDP=l_objColumnInfoDefault;
												}
											}
										}
									}
									#endregion
									#region GOI/IFMT/ExportNImport/FDI/REERAndNEER36CurrencybasedMonthly
									else if(l_objChildNode.Name == "GOI" || l_objChildNode.Name == "IFMT"
										 || l_objChildNode.Name == "IMPORT" || l_objChildNode.Name == "EXPORT" 
										 || l_objChildNode.Name == "IEGJ" 
										 || l_objChildNode.Name == "FDI" 
										 || l_objChildNode.Name == "REERAndNEER36CurrencybasedMonthly"
										 || l_objChildNode.Name == "Telecom")
									{
										// Unlike the GDP case, every child element starts a new
										// column set, whatever its name.
										foreach(System.Xml.XmlNode l_objNodes in l_objChildNode)  
										{
											// Reset per grid child, so the calculated and main
											// grids of one group number their columns from slot 0.
											l_nColoumCount = 0;
											l_objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
											foreach(System.Xml.XmlNode l_objNode in l_objNodes)  
											{
												if(l_objNode.Name == WORKSPACE_XMLNODE_COLUMNINFO)
												{
													System.Collections.ArrayList  l_objColumnId = new System.Collections.ArrayList();
													string m_strColumnInfoDetails = l_objNode.InnerText;
													string[] columnInfoDetails = m_strColumnInfoDetails.Split('|');
													l_objColumnId = l_objWindow.GetColumnInfo(f_strFormTitle,System.Convert.ToInt32(columnInfoDetails[0]));
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColoumnId = System.Convert.ToInt32(columnInfoDetails[0]);
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btName = (byte[])l_objColumnId[0];
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btDisplayName = (byte[])l_objColumnId[1];
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nWidth = System.Convert.ToInt32(columnInfoDetails[4]);
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColumnSort = System.Convert.ToInt16(columnInfoDetails[5]);
													try
													{
														if("MiddleRight" == columnInfoDetails[6] )
														{
															l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
														}
														else if("MiddleLeft" == columnInfoDetails[6] )
														{
															l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
														}
													}
													catch(System.Exception)
													{
													}
													l_nColoumCount++;
												}
											}
											// In each group a CalculatedGridView child goes to the
											// calculated property and any other child to the main
											// one. A child with no ColumnInfo elements still
											// replaces that property with a zero-column set.
											if(l_objChildNode.Name == "GOI")
											{
												if(l_objNodes.Name == "CalculatedGridView")
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoGOICalculatedGrid=l_objColumnInfoDefault;
												}
												else
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoDefaultGOI=l_objColumnInfoDefault;
												}
											}
											else if(l_objChildNode.Name == "IFMT")
											{
												if(l_objNodes.Name == "CalculatedGridView")
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoIFMTCalculatedGrid=l_objColumnInfoDefault;
												}
												else
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoDefaultIFMT=l_objColumnInfoDefault;
												}
											}
											else if(l_objChildNode.Name == "FDI")
											{
												if(l_objNodes.Name == "CalculatedGridView")
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoFDIYearlyCalculatedGrid=l_objColumnInfoDefault;
												}
												else
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoFDIYearlyMainGrid=l_objColumnInfoDefault;
												}
											}
											else if(l_objChildNode.Name == "IMPORT")
											{
												if(l_objNodes.Name == "CalculatedGridView")
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoEdibleOilImportCalculatedGrid=l_objColumnInfoDefault;
												}
												else
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoDefaultEdibleOilImport=l_objColumnInfoDefault;
												}
											}
											else if(l_objChildNode.Name == "EXPORT")
											{
												if(l_objNodes.Name == "CalculatedGridView")
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoEdibleOilExportCalculatedGrid=l_objColumnInfoDefault;
												}
												else
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoDefaultEdibleOilExport=l_objColumnInfoDefault;
												}
											}
											else if(l_objChildNode.Name == "REERAndNEER36CurrencybasedMonthly")
											{
												// This group reuses the generic Multi and RBI
												// properties instead of dedicated ones, so it shares
												// them with the Multi, RBI and REER groups parsed
												// earlier or later.
												if(l_objNodes.Name == "CalculatedGridView")
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoMulti=l_objColumnInfoDefault;
												}
												else
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoDefaultRBI=l_objColumnInfoDefault;
												}
											}
											else if(l_objChildNode.Name == "Telecom")
											{
												if(l_objNodes.Name == "CalculatedGridView")
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoTelecomSubscribersCalculatedGrid=l_objColumnInfoDefault;
												}
												else
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoDefaultTelecomSubscribers=l_objColumnInfoDefault;

												}
											}
											else if(l_objChildNode.Name == "IEGJ")
											{
												if(l_objNodes.Name == "CalculatedGridView")
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoECOINDIndiaExportGemsAndJewelleryCumulative=l_objColumnInfoDefault;
												}
												else
												{
													l_objColumnInfoDefault = l_objColumnInfo;
													l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
													l_objFrmWPIReport.ColumnInfoECOINDIndiaExportGemsAndJewellery=l_objColumnInfoDefault;
												}
											}
										}
									}
									#endregion
								}
							}
							catch (System.Exception ex)
							{
								// One failing child is logged and the loop continues with the next
								// node.
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP,"SetUIFormAttributes() - ECOINDDomestic Report",ex.Message,1);
							}
						}
						//Eco Ind CPI Reports
						else if(l_objWindow.Name == "CFrmCPIReport")
						{
							try
							{
								// CPI, PPI and FedRate are per-grid groups. Their columns replace
								// ColumnInfoMulti, ColumnInfoMultiPPI and ColumnInfoDefault
								// respectively.
								if(l_objChildNode.Name == "CPI" || l_objChildNode.Name == "PPI"  || l_objChildNode.Name == "FedRate" )
								{
									l_nColoumCount = 0;
									l_objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
									foreach(System.Xml.XmlNode l_objNode in l_objChildNode)  
									{
										if(l_objNode.Name == WORKSPACE_XMLNODE_COLUMNINFO)
										{
											System.Collections.ArrayList  l_objColumnId = new System.Collections.ArrayList();
											string m_strColumnInfoDetails = l_objNode.InnerText;
											string[] columnInfoDetails = m_strColumnInfoDetails.Split('|');
											l_objColumnId = l_objWindow.GetColumnInfo(f_strFormTitle,System.Convert.ToInt32(columnInfoDetails[0]));
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColoumnId = System.Convert.ToInt32(columnInfoDetails[0]);
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btName = (byte[])l_objColumnId[0];
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btDisplayName = (byte[])l_objColumnId[1];
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nWidth = System.Convert.ToInt32(columnInfoDetails[4]);
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColumnSort = System.Convert.ToInt16(columnInfoDetails[5]);
											try
											{
												if("MiddleRight" == columnInfoDetails[6] )
												{
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
												}
												else if("MiddleLeft" == columnInfoDetails[6] )
												{
													l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
												}
											}
											catch(System.Exception)
											{
											}
											l_nColoumCount++;
										}
									}
									//For getting data about the visibility of columns from CMDITerminal.Xml
									if(l_objChildNode.Name == "CPI")
									{
										l_objColumnInfoMulti = l_objColumnInfo;
										l_objColumnInfoMulti.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmCPIReport.ColumnInfoMulti=l_objColumnInfoMulti;
									}
									else if(l_objChildNode.Name == "PPI")
									{
										l_objColumnInfoMulti = l_objColumnInfo;
										l_objColumnInfoMulti.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmCPIReport.ColumnInfoMultiPPI=l_objColumnInfoMulti;
									}
									else if(l_objChildNode.Name == "FedRate")
									{
										l_objColumnInfoDefault = l_objColumnInfo;
										l_objColumnInfoDefault.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
										l_objFrmCPIReport.ColumnInfoDefault=l_objColumnInfoDefault;
									}
								}
								else if(l_objChildNode.Name == WORKSPACE_XMLNODE_COLUMNINFO)
								{
									// A ColumnInfo directly under the CPI form is added to the
									// current set at the running count. Both multi properties then
									// point at that one object, so each direct column updates
									// both.
									System.Collections.ArrayList  l_objColumnId = new System.Collections.ArrayList();
									string m_strColumnInfoDetails = l_objChildNode.InnerText;
									string[] columnInfoDetails = m_strColumnInfoDetails.Split('|');
									l_objColumnId = l_objWindow.GetColumnInfo(f_strFormTitle,System.Convert.ToInt32(columnInfoDetails[0]));
									l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColoumnId = System.Convert.ToInt32(columnInfoDetails[0]);
									l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btName = (byte[])l_objColumnId[0];
									l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btDisplayName = (byte[])l_objColumnId[1];
									l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nWidth = System.Convert.ToInt32(columnInfoDetails[4]);
									l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColumnSort = System.Convert.ToInt16(columnInfoDetails[5]);
									try
									{
										if("MiddleRight" == columnInfoDetails[6] )
										{
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
										}
										else if("MiddleLeft" == columnInfoDetails[6] )
										{
											l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
										}
									}
									catch(System.Exception)
									{
									}
									l_nColoumCount++;
									// Runs after every direct column, so the selected-column count
									// keeps pace as columns are added one at a time.
									l_objColumnInfoMulti = l_objColumnInfo;
									l_objColumnInfoMulti.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;
									l_objFrmCPIReport.ColumnInfoMulti=l_objColumnInfoMulti;
									l_objFrmCPIReport.ColumnInfoMultiPPI=l_objColumnInfoMulti;
								}
							}
							catch (System.Exception ex)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP,"SetUIFormAttributes() - ECOINDDomestic Report",ex.Message,1);
							}
						}
						#region FOREXQUOTE
						
						else if(l_objWindow.Name == "FrmForexQuote")
						{
							// Forex quote columns use the CColumnInfo type and its own alignment
							// words, and the running count is never reset within this window.
							if(l_objChildNode.Name == WORKSPACE_XMLNODE_COLUMNINFO)
							{
								
								System.Collections.ArrayList  l_objColumnId = new System.Collections.ArrayList();
								string m_strColumnInfoDetails = l_objChildNode.InnerText;
								string[] columnInfoDetails = m_strColumnInfoDetails.Split('|');
								l_objColumnId = l_objWindow.GetColumnInfo(f_strFormTitle,System.Convert.ToInt32(columnInfoDetails[0]));
								l_objColumnInfoForexQuote.m_objColumnAttr[l_nColoumCount].m_nColoumnId = System.Convert.ToInt32(columnInfoDetails[0]);
								l_objColumnInfoForexQuote.m_objColumnAttr[l_nColoumCount].m_btName = (byte[])l_objColumnId[0];
								l_objColumnInfoForexQuote.m_objColumnAttr[l_nColoumCount].m_btDisplayName = (byte[])l_objColumnId[1];
								l_objColumnInfoForexQuote.m_objColumnAttr[l_nColoumCount].m_nWidth = System.Convert.ToInt32(columnInfoDetails[4]);
								l_objColumnInfoForexQuote.m_objColumnAttr[l_nColoumCount].m_nColumnSort = System.Convert.ToInt16(columnInfoDetails[5]);
								try
								{
									// Forex alignment is a HorizontalAlignment, written as
									// "Right", "Left" or "Center". DataGridView names like
									// "MiddleRight" are not recognised here and keep the default.
									if("Right" == columnInfoDetails[6] )
									{
										l_objColumnInfoForexQuote.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.HorizontalAlignment.Right;
									}
									else if("Left" == columnInfoDetails[6] )
									{
										l_objColumnInfoForexQuote.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.HorizontalAlignment.Left;
									}
									else if("Center" == columnInfoDetails[6] )
									{
										l_objColumnInfoForexQuote.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.HorizontalAlignment.Center;
									}
								}
								catch(System.Exception)
								{
								}
								l_nColoumCount++;
								// The window's column info is reassigned after each column, so the
								// form ends with the full set once the last ColumnInfo node is
								// read.
								l_objColumnInfoForexQuote.ColumnProperites.m_nNoOfSelectedColumns = l_nColoumCount;
								l_objFrmForex.ColumnInfo = l_objColumnInfoForexQuote;
							}
						}
						#endregion
						#region AdvanceDeclines
						else if(l_objWindow.Name == "CFrmAdvanceDeclines")
						{
							
							// read the xml data
							if(l_objChildNode.Name == WORKSPACE_XMLNODE_COLUMNINFO)
							{
								
								// Advance/declines columns go into the shared list, and the
								// window's own column info is replaced after each one.
								System.Collections.ArrayList  l_objColumnId = new System.Collections.ArrayList();
								string m_strColumnInfoDetails = l_objChildNode.InnerText;
								string[] columnInfoDetails = m_strColumnInfoDetails.Split('|');
								l_objColumnId = l_objWindow.GetColumnInfo(f_strFormTitle,System.Convert.ToInt32(columnInfoDetails[0]));
								l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColoumnId = System.Convert.ToInt32(columnInfoDetails[0]);
								l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btName = (byte[])l_objColumnId[0];
								l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btDisplayName = (byte[])l_objColumnId[1];
								l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nWidth = System.Convert.ToInt32(columnInfoDetails[4]);
								l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColumnSort = System.Convert.ToInt16(columnInfoDetails[5]);
								try
								{
									if("MiddleRight" == columnInfoDetails[6] )
									{
										l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
									}
									else if("MiddleLeft" == columnInfoDetails[6] )
									{
										l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
									}
									else if("MiddleCenter" == columnInfoDetails[6] )
									{
										// This branch also accepts "MiddleCenter", which the
										// report branches do not.
										l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
									}
								}
								catch(System.Exception)
								{
								}
								l_nColoumCount++;
								l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nColoumCount;
								// Whatever the window held before, the assignment below leaves it
								// pointing at the shared list now being built.
								if(l_objFrmAdvanceDeclines.m_objColumnInfo != null)
									l_objFrmAdvanceDeclines.m_objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
								l_objFrmAdvanceDeclines.m_objColumnInfo = l_objColumnInfo;
							}

						}
						#endregion
						else
						{
							
							
							
							//For getting the column Info
							if(l_objChildNode.Name == WORKSPACE_XMLNODE_COLUMNINFO)
							{
								// The generic path serves every window not handled above. Each
								// top-level ColumnInfo node adds one column to the shared list.
								System.Collections.ArrayList  l_objColumnId = new System.Collections.ArrayList();
								string m_strColumnInfoDetails = l_objChildNode.InnerText;
								string[] columnInfoDetails = m_strColumnInfoDetails.Split('|');
								l_objColumnId = l_objWindow.GetColumnInfo(f_strFormTitle,System.Convert.ToInt32(columnInfoDetails[0]));
								l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColoumnId = System.Convert.ToInt32(columnInfoDetails[0]);
								l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btName = (byte[])l_objColumnId[0];
								l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btDisplayName = (byte[])l_objColumnId[1];
								l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nWidth = System.Convert.ToInt32(columnInfoDetails[4]);
								l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColumnSort = System.Convert.ToInt16(columnInfoDetails[5]);
								try
								{
									if("MiddleRight" == columnInfoDetails[6] )
									{
										l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
									}
									else if("MiddleLeft" == columnInfoDetails[6] )
									{
										l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
									}
									else if("MiddleCenter" == columnInfoDetails[6] )
									{
										l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
									}
								}
								catch(System.Exception)
								{
								}
								// No reset here: for example, three ColumnInfo nodes fill slots 0,
								// 1 and 2 and leave the count at 3, which later becomes the
								// selected-column count.
								l_nColoumCount++;
							}
							#region Bond Calc
							// BondData nodes are collected only for the bond calculator and bond
							// view. Other windows ignore them.
							if(l_objWindow.Name == "CFrmBondCalculator")
							{
								if(l_objChildNode.Name == WORKSPACE_XMLNODE_BOND_DATA)
								{
									//For Bond Calculation
									string m_strBondCalcString = l_objChildNode.InnerText;
									l_objBondCalcArrayList.Add(m_strBondCalcString);
								}
							}
							if(l_objWindow.Name == "CFrmBondCalcView")
							{
								if(l_objChildNode.Name == WORKSPACE_XMLNODE_BOND_DATA)
								{
									//For Bond Calculation
									string m_strBondCalcView = l_objChildNode.InnerText;
									l_objBondCalcArrayList.Add(m_strBondCalcView);
								}
							}
							#endregion
							#region FwdFwdCalc
							// Both forward-rate calculator forms collect the two date-node kinds
							// into separate lists in file order.
							if(l_objWindow.Name == "CFrmFWDRateCalculator" || l_objWindow.Name == "CFrmFWDRateCalculatorHistorical")
							{
								if(l_objChildNode.Name == WORKSPACE_XMLNODE_FWD_FWD_MONTH_END_DATE)
								{
									string m_strFwdFwdCalcMonthEndDateString = l_objChildNode.InnerText;
									l_objFwdFwdsCalcMonthEndDateArrayList.Add(m_strFwdFwdCalcMonthEndDateString);
								}
								if(l_objChildNode.Name == WORKSPACE_XMLNODE_FWD_FWD_MONTH_WISE_DATE)
								{
									string m_strFwdFwdsCalcMonthWiseDateString = l_objChildNode.InnerText;
									l_objFwdFwdsCalcMonthWiseDateArrayList.Add(m_strFwdFwdsCalcMonthWiseDateString);
								}
							}
							#endregion
						}
						#region For Bulk Deal and Market Eye
						//added condition for child node to be Portfolio as there are other child nodes with the same name
						if(l_objWindow.Name == "CFrmOnlineBulkDeal" || l_objWindow.Name == "CFrmProfileBasedMarketEye")
						{
							// Each "Portfolio" child replaces the previous one, so the last one in
							// the file is kept.
							if(l_objChildNode.Name == "Portfolio")
							{
								l_objPortFolioNode = l_objChildNode;
							}
						}
						#endregion
						// FilterInfo is one pipe-separated string. Its fixed positions map to
						// window filter, layout and report properties.
						if(l_objChildNode.Name == WORKSPACE_XMLNODE_FILTERINFO)
						{
							string m_strFilterInfo = l_objChildNode.InnerText;
							// Blank filter text returns from the whole method, not just this node.
							// Later nodes, the column hand-off, the post-loop assignments and
							// CheckWorkSpaceLoad are all skipped.
							if(m_strFilterInfo.Trim() == "" || m_strFilterInfo == null)
							{
								return;
							}
							// Each position is checked against the array length, so a shorter
							// string from an older workspace sets only the leading fields and
							// leaves the rest at their current values. For example, "EX|5" sets
							// ExchangeName "EX" and IndexCode 5 only.
							string[] arrFilterInfo = m_strFilterInfo.Split('|');
							
							if(arrFilterInfo.Length > 0)
							{
								l_objWindow.ExchangeName = arrFilterInfo[0];
							}
							if(arrFilterInfo.Length > 1)
							{
								if(arrFilterInfo[1]!=null)
									l_objWindow.IndexCode = System.Convert.ToInt32(arrFilterInfo[1]);
							}
							if(arrFilterInfo.Length > 2)
							{
								if(arrFilterInfo[2]!=null)
									l_objWindow.SectorCode = System.Convert.ToInt32(arrFilterInfo[2]);
							}
							if(arrFilterInfo.Length > 3)
							{
								if(arrFilterInfo[3]!=null)
									l_objWindow.GroupName = arrFilterInfo[3];
							}
							if(arrFilterInfo.Length > 4)
							{
								// Unlike its neighbours this field has no element check, and a
								// non-numeric value throws and is handled by the outer catch.
								l_objWindow.NoOfRecords = System.Convert.ToInt32(arrFilterInfo[4]);
							}
							if(arrFilterInfo.Length > 5)
							{
								if(arrFilterInfo[5]!=null)
									l_objWindow.Volume = arrFilterInfo[5];
							}
							// Fields 80 to 92 were added later and are read between the lower
							// indices, not in order. Reading order does not matter because each
							// index goes to a different property.
							if(arrFilterInfo.Length > 84)	
							{
								if(arrFilterInfo[84] != null)
									l_objWindow.Series = arrFilterInfo[84];
							}
                            // The percent thresholds are skipped when empty. When present they are
                            // parsed with Convert.ToDecimal under the current culture, so "1.5"
                            // needs a culture whose decimal separator is a dot.
                            if (arrFilterInfo.Length > 85 && !string.IsNullOrEmpty(arrFilterInfo[85]))
                            {
                                l_objWindow.Xpercent = System.Convert.ToDecimal(arrFilterInfo[85]);
                            }
                            if (arrFilterInfo.Length > 86 && !string.IsNullOrEmpty(arrFilterInfo[86]))
                            {
                                l_objWindow.XpercentLow = System.Convert.ToDecimal(arrFilterInfo[86]);
                            }
                            if (arrFilterInfo.Length > 87 && !string.IsNullOrEmpty(arrFilterInfo[87]))
                            {
                                l_objWindow.XpercentHigh = System.Convert.ToDecimal(arrFilterInfo[87]);
                            }
                            if (arrFilterInfo.Length > 88 && arrFilterInfo[88] != null)
                            {
                                l_objWindow.ReversalValueLow = System.Convert.ToDecimal(arrFilterInfo[88]);
                            }
                            if (arrFilterInfo.Length > 89 && arrFilterInfo[89] != null)
                            {
                                l_objWindow.ReversalValueHigh = System.Convert.ToDecimal(arrFilterInfo[89]);
                            }
							if(arrFilterInfo.Length > 6)
							{
								if(arrFilterInfo[6]!=null)
									l_objWindow.InstrumentName = arrFilterInfo[6];
							}
							if(arrFilterInfo.Length > 7)
							{
								if(arrFilterInfo[7]!=null)
									l_objWindow.BuyerSeller = arrFilterInfo[7];
							}
							if(arrFilterInfo.Length > 8)
							{
								if(arrFilterInfo[8]!=null)
									l_objWindow.InstrumentType = arrFilterInfo[8];
							}
							if(arrFilterInfo.Length > 9)
							{
								if(arrFilterInfo[9]!=null)
									l_objWindow.TradingType = arrFilterInfo[9];
							}
							if(arrFilterInfo.Length > 10)
							{
								if(arrFilterInfo[10]!=null)
									l_objWindow.Symbol = arrFilterInfo[10];
							}
							if(arrFilterInfo.Length > 11)
							{
								if(arrFilterInfo[11]!=null)
									l_objWindow.Range = arrFilterInfo[11];
							}

							if(arrFilterInfo.Length > 12)
							{
								if(arrFilterInfo[12]!=null)
									l_objWindow.VolumeFrom = System.Convert.ToInt32(arrFilterInfo[12]);
							}
							if(arrFilterInfo.Length > 13)
							{
								if(arrFilterInfo[13]!=null)
									l_objWindow.VolumeTo = System.Convert.ToInt32(arrFilterInfo[13]);
							}
							if(arrFilterInfo.Length > 14)
							{
								if(arrFilterInfo[14]!=null)
									l_objWindow.LTPFrom = System.Convert.ToDecimal(arrFilterInfo[14]);
							}
							if(arrFilterInfo.Length > 15)
							{
								if(arrFilterInfo[15]!=null)
									l_objWindow.LTPTo = System.Convert.ToDecimal(arrFilterInfo[15]);
							}
							if(arrFilterInfo.Length > 16)
							{
								if(arrFilterInfo[16]!=null)
									l_objWindow.SymbolToCompare = arrFilterInfo[16];
							}
							if(arrFilterInfo.Length > 17)
							{
								if(arrFilterInfo[17]!=null)
									l_objWindow.MutualFundName = arrFilterInfo[17];
							}
							if(arrFilterInfo.Length > 18)
							{
								if(arrFilterInfo[18]!=null)
									l_objWindow.MutualFundSchemeName = arrFilterInfo[18];
							}
							if(arrFilterInfo.Length > 19)
							{
								if(arrFilterInfo[19]!=null)
									l_objWindow.MutualFundCategoryName = arrFilterInfo[19];
							}
							if(arrFilterInfo.Length > 20)
							{
								if(arrFilterInfo[20]!=null)
									l_objWindow.MutualFundPeriodValue = arrFilterInfo[20];
							}
							if(arrFilterInfo.Length > 81)
							{
								if(arrFilterInfo[81]!=null)
									l_objWindow.MonthName = arrFilterInfo[81];
							}
							if(arrFilterInfo.Length > 82)
							{
								if(arrFilterInfo[82]!=null)
									l_objWindow.YearValue= arrFilterInfo[82];
							}
							if(arrFilterInfo.Length > 21)
							{
								if(arrFilterInfo[21]!=null)
									l_objWindow.TabIndex = System.Convert.ToInt32(arrFilterInfo[21]);
							}
							if(arrFilterInfo.Length > 22)
							{
								if(arrFilterInfo[22]!=null)
									l_objWindow.Decimal = arrFilterInfo[22];
							}
							if(arrFilterInfo.Length > 23)
							{
								if(arrFilterInfo[23]!=null)
									l_objWindow.Units = arrFilterInfo[23];
							}
							if(arrFilterInfo.Length > 24)
							{
								// Flag fields must read "True" or "False" in any case.
								// Convert.ToBoolean throws FormatException for "1" or "0".
								if(arrFilterInfo[24]!=null)
									l_objWindow.UpSideGap = System.Convert.ToBoolean(arrFilterInfo[24]);
							}
							if(arrFilterInfo.Length > 25)
							{
								if(arrFilterInfo[25]!=null)
									l_objWindow.DownSideGap = System.Convert.ToBoolean(arrFilterInfo[25]);
							}
							if(arrFilterInfo.Length > 26)
							{
								if(arrFilterInfo[26]!=null)
									l_objWindow.DayHigh = System.Convert.ToBoolean(arrFilterInfo[26]);
							}
							if(arrFilterInfo.Length > 27)
							{
								if(arrFilterInfo[27]!=null)
									l_objWindow.DayLow = System.Convert.ToBoolean(arrFilterInfo[27]);
							}
							if(arrFilterInfo.Length > 28)
							{
								if(arrFilterInfo[28]!=null)
									l_objWindow.Week52High = System.Convert.ToBoolean(arrFilterInfo[28]);
							}
							if(arrFilterInfo.Length > 29)
							{
								if(arrFilterInfo[29]!=null)
									l_objWindow.Week52Low = System.Convert.ToBoolean(arrFilterInfo[29]);
							}
							if(arrFilterInfo.Length > 30)
							{
								if(arrFilterInfo[30]!=null)
									l_objWindow.MutualFundTypeScheme = arrFilterInfo[30];
							}
							if(arrFilterInfo.Length > 31)
							{
								if(arrFilterInfo[31]!=null)
									l_objWindow.Price = System.Convert.ToBoolean(arrFilterInfo[31]);
							}
							if(arrFilterInfo.Length > 90)
							{
								if(arrFilterInfo[90]!=null)
									l_objWindow.MutulFundMainCategoryName = arrFilterInfo[90];
							}
							if(arrFilterInfo.Length > 91)
							{
								if(arrFilterInfo[91]!=null)
									l_objWindow.MutulFundPlan = arrFilterInfo[91];
							}
							if(arrFilterInfo.Length > 32)
							{
								if(arrFilterInfo[32]!=null)
									l_objWindow.Yield = System.Convert.ToBoolean(arrFilterInfo[32]);
							}
							if(arrFilterInfo.Length > 33)
							{
								if(arrFilterInfo[33]!=null)
									l_objWindow.BookIndicator = arrFilterInfo[33];
							}
							if(arrFilterInfo.Length > 80)
							{
								if(arrFilterInfo[80]!=null)
									l_objWindow.REPOIndicator = arrFilterInfo[80];
							}
							if(arrFilterInfo.Length > 34)
							{
								if(arrFilterInfo[34]!=null)
									l_objWindow.IndexName = arrFilterInfo[34];
							}
							if(arrFilterInfo.Length > 35)
							{
								if(arrFilterInfo[35]!=null)
									l_objWindow.Currency = arrFilterInfo[35];
							}
							if(arrFilterInfo.Length > 36)
							{
								if(arrFilterInfo[36]!=null)
									l_objWindow.Value = arrFilterInfo[36];
							}
							if(arrFilterInfo.Length > 37)
							{
								if(arrFilterInfo[37]!=null)
									l_objWindow.UpSideGapValue = System.Convert.ToInt32(arrFilterInfo[37]);
							}
							if(arrFilterInfo.Length > 38)
							{
								if(arrFilterInfo[38]!=null)
									l_objWindow.DownSideGapValue = System.Convert.ToInt32(arrFilterInfo[38]);
							}
							if(arrFilterInfo.Length > 39)
							{
								if(arrFilterInfo[39]!=null)
									l_objWindow.SpotGroup = arrFilterInfo[39];
							}
							if(arrFilterInfo.Length > 40)
							{
								if(arrFilterInfo[40]!=null)
									l_objWindow.Grade = arrFilterInfo[40];
							}
							if(arrFilterInfo.Length > 41)
							{
								if(arrFilterInfo[41]!=null)
									l_objWindow.SpotLocation = arrFilterInfo[41];
							}
							if(arrFilterInfo.Length > 42)
							{
								if(arrFilterInfo[42]!=null)
									l_objWindow.m_strLabel = arrFilterInfo[42];
							}
							if(arrFilterInfo.Length > 43)
							{
								if(arrFilterInfo[43]!=null)
									l_objWindow.Period = arrFilterInfo[43];
							}

							if(arrFilterInfo.Length > 44)
							{
								if(arrFilterInfo[43]!=null)
									l_objWindow.FromDate = arrFilterInfo[44];
							}
							if(arrFilterInfo.Length > 45)
							{
								l_objWindow.ToDate = arrFilterInfo[45];
							}
							if(arrFilterInfo.Length > 46)
							{
								l_objWindow.ReportType = arrFilterInfo[46];
							}
							// Splitter distances are applied only when their field is non-empty,
							// so a blank slot keeps the window's own layout.
							if(arrFilterInfo.Length>47 && arrFilterInfo[47]!="")
							{
								l_objWindow.LeftSplitterDistance=System.Convert.ToInt32(arrFilterInfo[47]);
							}
							if(arrFilterInfo.Length>48 && arrFilterInfo[48]!="")
							{
								l_objWindow.RightSplitterDistance=System.Convert.ToInt32(arrFilterInfo[48]);
							}
							if(arrFilterInfo.Length>49 && arrFilterInfo[49]!="")
							{
								l_objWindow.MainSplitterDistance=System.Convert.ToInt32(arrFilterInfo[49]);
							}
							// The collapse flags have no empty check, so an empty field here
							// throws FormatException.
							if(arrFilterInfo.Length>50)
							{
								l_objWindow.LeftCollapsed=System.Convert.ToBoolean(arrFilterInfo[50]);
							}
							if(arrFilterInfo.Length>51)
							{
								l_objWindow.RightCollapsed=System.Convert.ToBoolean(arrFilterInfo[51]);
							}
							if(arrFilterInfo.Length>52)
							{
								l_objWindow.Report=arrFilterInfo[52];
							}
							if(arrFilterInfo.Length>53)
							{
								l_objWindow.Descr=arrFilterInfo[53];
							}
							if(arrFilterInfo.Length>54 && arrFilterInfo[54]!="")
							{
								l_objWindow.TopSplitterDistance=System.Convert.ToInt32(arrFilterInfo[54]);
							}
							if(arrFilterInfo.Length>55 && arrFilterInfo[55]!="")
							{
								l_objWindow.MiddleSplitterDistance=System.Convert.ToInt32(arrFilterInfo[55]);
							}
							if(arrFilterInfo.Length > 56 && arrFilterInfo[56]!="")
							{
								l_objWindow.MonthYear = arrFilterInfo[56];
							}
							// Board meeting type is copied even when empty, which clears any
							// earlier value.
							if(arrFilterInfo.Length > 57)
								l_objWindow.BoardMeetingType = arrFilterInfo[57];
							if(arrFilterInfo.Length>58 && arrFilterInfo[58]!="")
							{
								l_objWindow.BarReversal=arrFilterInfo[58];
							}
							if(arrFilterInfo.Length>59 && arrFilterInfo[59]!="")
							{
								l_objWindow.StockTrend=arrFilterInfo[59];
							}

							// Field 21 sets TabIndex a second time, this time only when the field
							// is non-empty.
							if(arrFilterInfo.Length>21 && arrFilterInfo[21]!="")
							{
								l_objWindow.TabIndex=System.Convert.ToInt32(arrFilterInfo[21]);
							}
							// Field 53 has two uses: it is the window's Descr, set above, and for
							// bulk-deal and market-eye windows it is also the saved portfolio code
							// checked for '#' after the loop.
							if(l_objWindow.Name == "CFrmOnlineBulkDeal" && arrFilterInfo.Length > 53)
							{
								l_strChangedPortFolio=arrFilterInfo[53];
							}
							if(l_objWindow.Name == "CFrmProfileBasedMarketEye" && arrFilterInfo.Length > 53)
							{
								l_strChangedPortFolio=arrFilterInfo[53];
							}
							if(arrFilterInfo.Length>64)
							{
								l_objWindow.IssuerName = arrFilterInfo[64];
							}
							if(arrFilterInfo.Length>65)
							{
								l_objWindow.IssuerType = arrFilterInfo[65];
							}
							// Empty and "~" both mean the code is absent, so FTCode is left
							// unchanged instead of being parsed.
							if(arrFilterInfo.Length>66 && System.Convert.ToString(arrFilterInfo[66]) != "" && System.Convert.ToString(arrFilterInfo[66]) != "~")
							{
								l_objWindow.FTCode = System.Convert.ToInt32(arrFilterInfo[66]);
							}
							if(arrFilterInfo.Length>67)
							{
								l_objWindow.Source = arrFilterInfo[67];
							}
							// Same absent markers as the FT code field: "" and "~" skip the parse.
							if(arrFilterInfo.Length>68 && System.Convert.ToString(arrFilterInfo[68]) != "" && System.Convert.ToString(arrFilterInfo[68]) != "~")
							{
								l_objWindow.ReportTypeCode = System.Convert.ToInt32(arrFilterInfo[68]);
							}
							if(arrFilterInfo.Length>69)
							{
								l_objWindow.GroupBy = arrFilterInfo[69];
							}
							// The insurer and premium codes and the fields after them up to 79 are
							// parsed without empty checks.
							if(arrFilterInfo.Length>70)
							{
								l_objWindow.InsurerSectorCode = System.Convert.ToInt32(arrFilterInfo[70]);
							}
							if(arrFilterInfo.Length>71)
							{
								l_objWindow.InsurerTypeCode = System.Convert.ToInt32(arrFilterInfo[71]);
							}
							if(arrFilterInfo.Length>72)
							{
								l_objWindow.PremiumTypeCode = System.Convert.ToInt32(arrFilterInfo[72]);
							}
							if(arrFilterInfo.Length>73)
							{
								l_objWindow.CommodityUnusualsCrashersReportByCode = System.Convert.ToInt32(arrFilterInfo[73]);
							}
							if(arrFilterInfo.Length>74)
							{
								l_objWindow.OpenGapFrom = System.Convert.ToDecimal(arrFilterInfo[74]);
							}
							if(arrFilterInfo.Length>75)
							{
								l_objWindow.OpenGapTo = System.Convert.ToDecimal(arrFilterInfo[75]);
							}
							if(arrFilterInfo.Length>76)
							{
								l_objWindow.OpenGap = System.Convert.ToDecimal(arrFilterInfo[76]);
							}
							if(arrFilterInfo.Length>77)
							{
								l_objWindow.BPLRSectorCode = System.Convert.ToInt32(arrFilterInfo[77]);
							}
							if(arrFilterInfo.Length>78)
							{
								l_objWindow.BPLRFTCode = System.Convert.ToInt32(arrFilterInfo[78]);
							}
							if(arrFilterInfo.Length>79)
							{
								l_objWindow.BPLRRate = System.Convert.ToDouble(arrFilterInfo[79]);
							}
							// CheckedColor is read only when field 92 exists and is non-empty, so
							// workspaces saved before this field keep the window's default.
							if(arrFilterInfo.Length > 92 && arrFilterInfo[92] != null &&arrFilterInfo[92] != "")
							{
								l_objWindow.CheckedColor = System.Convert.ToBoolean(arrFilterInfo[92]);
							}						
						}
						// Grid visual settings positions: 0 odd-row colour, 1 fore colour, 2 font
						// name, 3 font size, 4 font style, 5 cell border style, 6 grid colour, 7
						// even-row colour, 8 and 9 up/down tick colours, 10 and 11 column fore and
						// back colours.
						if(l_objChildNode.Name == WORKSPACE_XMLNODE_VISUALSETTINGINFO)
						{
							string m_strVisualSettingInfo = l_objChildNode.InnerText;
							string[] arrVisualSettingInfo = m_strVisualSettingInfo.Split('|');
							if(arrVisualSettingInfo.Length > 5)
								l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines									= (System.Windows.Forms.DataGridViewCellBorderStyle)System.Convert.ToInt32(arrVisualSettingInfo[5]);
							if(arrVisualSettingInfo.Length > 3)
								l_objVisualSettings.m_nFontSize												= System.Convert.ToSingle(arrVisualSettingInfo[3]);
							if(arrVisualSettingInfo.Length > 4)
								l_objVisualSettings.m_nFontStyle												= (System.Drawing.FontStyle)System.Convert.ToInt32(arrVisualSettingInfo[4]);
							if(arrVisualSettingInfo.Length > 7)
								l_objVisualSettings.m_stColorEvenColor											= System.Drawing.Color.FromArgb(System.Convert.ToInt32(arrVisualSettingInfo[7]));
							if(arrVisualSettingInfo.Length > 1)
								l_objVisualSettings.m_stColorForeColor											= System.Drawing.Color.FromArgb(System.Convert.ToInt32(arrVisualSettingInfo[1]));
							if(arrVisualSettingInfo.Length > 0)
								l_objVisualSettings.m_stColorOddColor											= System.Drawing.Color.FromArgb(System.Convert.ToInt32(arrVisualSettingInfo[0]));
							if(arrVisualSettingInfo.Length > 6)
								l_objVisualSettings.m_stGridColor												= System.Drawing.Color.FromArgb(System.Convert.ToInt32(arrVisualSettingInfo[6]));
							if(arrVisualSettingInfo.Length > 2)
								l_objVisualSettings.m_strFontName												= arrVisualSettingInfo[2];
							// Tick and column colours are optional and skipped when blank. The
							// base colours above have no blank check.
							if(arrVisualSettingInfo.Length > 8 && arrVisualSettingInfo[8].Trim() != "")
								l_objVisualSettings.m_stColorUpTick	= System.Drawing.Color.FromArgb(System.Convert.ToInt32(arrVisualSettingInfo[8]));
							if(arrVisualSettingInfo.Length > 9 && arrVisualSettingInfo[9].Trim() != "")
								l_objVisualSettings.m_stColorDownTick	= System.Drawing.Color.FromArgb(System.Convert.ToInt32(arrVisualSettingInfo[9]));
							if(arrVisualSettingInfo.Length > 11 && arrVisualSettingInfo[11].Trim() != "")
								l_objVisualSettings.m_objColumnBackColor	= System.Drawing.Color.FromArgb(System.Convert.ToInt32(arrVisualSettingInfo[11]));
							if(arrVisualSettingInfo.Length > 10 && arrVisualSettingInfo[10].Trim() != "")
								l_objVisualSettings.m_objColumnForeColor	= System.Drawing.Color.FromArgb(System.Convert.ToInt32(arrVisualSettingInfo[10]));
							// Assigned here as soon as the node is read, and again after the loop
							// so label settings read later are included.
							l_objWindow.VisualSettings														= l_objVisualSettings;
						}
						if(l_objChildNode.Name == WORKSPACE_XMLNODE_STRATEGY_TRACKER_CONFIG_INFO)
						{
							// A new table is created for each node, so only the last strategy
							// config node survives.
							// The strategy tracker's saved strategies and filter are the strategy tracker window's
							// (TickerPlant_QueryModule.CFrmQueryModuleOutput), the event tracker's filter the event
							// tracker's (CFrmEventTrackerEquityIndex): frmUIBase holds none of them.
							TickerPlant_QueryModule.CFrmQueryModuleOutput l_objStrategyWindow = (TickerPlant_QueryModule.CFrmQueryModuleOutput)f_objWindow;
							// Precondition: this node appears only for the query-module window;
							// for any other form the cast throws and the outer catch stops the
							// restore.
							l_objStrategyWindow.m_objStrategyHashForWorkspace = new System.Collections.Hashtable();
							string m_strStrategyInfo = l_objChildNode.InnerText;
							// The text is a list of '@'-separated entries, each "key^value". For
							// example, "A^x@B^y" gives A→x and B→y. An entry without '^', such as
							// a trailing empty one, is skipped.
							string[] arrStrategyString= m_strStrategyInfo.Split('@');
							foreach(string arrStrategies in arrStrategyString)
							{
								string[] arrStrategyDesc=arrStrategies.Split('^');
								if(arrStrategyDesc.Length > 1)
								{
									// Hashtable.Add throws ArgumentException on a repeated key, so
									// duplicate strategy names make the outer catch end the
									// restore.
									l_objStrategyWindow.m_objStrategyHashForWorkspace.Add(arrStrategyDesc[0],arrStrategyDesc[1]);
								}
							}


						}
						// Five positions: 0 volume, 1 LTP more than, 2 LTP less than, 3 percent
						// change more than, 4 percent change less than. All are kept as strings.
						if(l_objChildNode.Name == WORKSPACE_XMLNODE_STRATEGY_TRACKER_FILTER_INFO)
						{
							string m_strFilterInfo = l_objChildNode.InnerText;
							string[] arrFilterInfo = m_strFilterInfo.Split('|');
							if(arrFilterInfo.Length > 0)
							{
								l_objStrategyTrackerConfig.m_strVolume = System.Convert.ToString(arrFilterInfo[0]);
							}
							if(arrFilterInfo.Length > 1)
							{
								l_objStrategyTrackerConfig.m_strLTPMoreThan = System.Convert.ToString(arrFilterInfo[1]);
							}
							if(arrFilterInfo.Length > 2)
							{
								l_objStrategyTrackerConfig.m_strLTPLessThan = System.Convert.ToString(arrFilterInfo[2]);
							}
							if(arrFilterInfo.Length > 3)
							{
								l_objStrategyTrackerConfig.m_strPercentChangeMoreThan = System.Convert.ToString(arrFilterInfo[3]);
							}
							if(arrFilterInfo.Length > 4)
							{
								l_objStrategyTrackerConfig.m_strPercentChangeLessThan = System.Convert.ToString(arrFilterInfo[4]);
							}
							((TickerPlant_QueryModule.CFrmQueryModuleOutput)f_objWindow).m_objStrategyTrackerConfig = l_objStrategyTrackerConfig;
						}
						// Event tracker flags: 0 to 5 are the gap and day and 52-week high/low
						// flags, 6 and 7 the gap values, 8 and 9 the volume and OI crossovers, 10
						// to 14 the month and week extremes and the weekly volume crossover, 15 to
						// 18 the near-52-week and lifetime extremes.
						if(l_objChildNode.Name == WORKSPACE_XMLNODE_EVENT_TRACKER_CONFIG_INFO)
						{
							string m_strEventTrackerConfig = l_objChildNode.InnerText;
							string[] arrEventTrackerConfig = m_strEventTrackerConfig.Split('|');
							if(arrEventTrackerConfig.Length > 0)
							{
								l_objEventTrackerConfig.m_bUpSideGap = System.Convert.ToBoolean(arrEventTrackerConfig[0]);
							}
							if(arrEventTrackerConfig.Length > 1)
							{
								l_objEventTrackerConfig.m_bDownSideGap = System.Convert.ToBoolean(arrEventTrackerConfig[1]);
							}
							if(arrEventTrackerConfig.Length > 2)
							{
								l_objEventTrackerConfig.m_bDayHigh = System.Convert.ToBoolean(arrEventTrackerConfig[2]);
							}
							if(arrEventTrackerConfig.Length > 3)
							{
								l_objEventTrackerConfig.m_bDayLow = System.Convert.ToBoolean(arrEventTrackerConfig[3]);
							}
							if(arrEventTrackerConfig.Length > 4)
							{
								l_objEventTrackerConfig.m_bWeek52High = System.Convert.ToBoolean(arrEventTrackerConfig[4]);
							}
							if(arrEventTrackerConfig.Length > 5)
							{
								l_objEventTrackerConfig.m_bWeek52Low = System.Convert.ToBoolean(arrEventTrackerConfig[5]);
							}
							// Exactly seven fields marks the older layout. Both gap values become
							// 2 and field 6 is not read, so for example
							// "True|False|True|False|True|False|5" still ends with gap values 2.
							if(arrEventTrackerConfig.Length == 7) // backward comp
							{
								l_objEventTrackerConfig.m_nUpSideGapValue = 2;
								l_objEventTrackerConfig.m_nDownSideGapValue = 2;
							}
							/// upgrade.for backward compatibility
							if(arrEventTrackerConfig.Length > 10)
							{
								l_objEventTrackerConfig.m_bMonthHigh = System.Convert.ToBoolean(arrEventTrackerConfig[10]);
							}
							if(arrEventTrackerConfig.Length > 11)
							{
								l_objEventTrackerConfig.m_bMonthLow = System.Convert.ToBoolean(arrEventTrackerConfig[11]);
							}
							if(arrEventTrackerConfig.Length > 12)
							{
								l_objEventTrackerConfig.m_bWeekHigh = System.Convert.ToBoolean(arrEventTrackerConfig[12]);
							}
							if(arrEventTrackerConfig.Length > 13)
							{
								l_objEventTrackerConfig.m_bWeekLow = System.Convert.ToBoolean(arrEventTrackerConfig[13]);
							}
							if(arrEventTrackerConfig.Length > 14)
							{
								l_objEventTrackerConfig.m_bWeekVolumeCrossOver = System.Convert.ToBoolean(arrEventTrackerConfig[14]);
							}
							if(arrEventTrackerConfig.Length > 15)
							{
								l_objEventTrackerConfig.m_bNear52WeekHigh = System.Convert.ToBoolean(arrEventTrackerConfig[15]);
							}
							if(arrEventTrackerConfig.Length > 16)
							{
								l_objEventTrackerConfig.m_bNear52WeekLow = System.Convert.ToBoolean(arrEventTrackerConfig[16]);
							}
							if(arrEventTrackerConfig.Length > 17)
							{
								l_objEventTrackerConfig.m_bLifetimeHigh = System.Convert.ToBoolean(arrEventTrackerConfig[17]);
							}
							if(arrEventTrackerConfig.Length > 18)
							{
								l_objEventTrackerConfig.m_bLifetimeLow = System.Convert.ToBoolean(arrEventTrackerConfig[18]);
							}
							// Any other length reads the gap values from fields 6 and 7. An empty
							// field 6 keeps the config's default up-side value.
							if(arrEventTrackerConfig.Length != 7)
							{
                                if (arrEventTrackerConfig.Length > 6 && arrEventTrackerConfig[6] != "")
								{
									l_objEventTrackerConfig.m_nUpSideGapValue = System.Convert.ToInt32(arrEventTrackerConfig[6]);
								}
								if(arrEventTrackerConfig.Length > 7)
								{
									l_objEventTrackerConfig.m_nDownSideGapValue = System.Convert.ToInt32(arrEventTrackerConfig[7]);
								}

							}
							if(arrEventTrackerConfig.Length > 8)
							{
								l_objEventTrackerConfig.m_bVolumeCrossOver = System.Convert.ToBoolean(arrEventTrackerConfig[8]);
							}
							if(arrEventTrackerConfig.Length > 9)
							{
								l_objEventTrackerConfig.m_bOICrossOver = System.Convert.ToBoolean(arrEventTrackerConfig[9]);
							}

							// Assigned once per node, so a second node of this kind replaces the
							// first window setting.
							l_objWindow.EventTrackerConfig = l_objEventTrackerConfig;
						}
						// Same five-string layout as the strategy filter, but the code hands it to
						// the window cast as CFrmEventTrackerEquityIndex. Another form type makes
						// the cast throw.
						if(l_objChildNode.Name == WORKSPACE_XMLNODE_EVENT_TRACKER_FILTER_INFO)
						{
							string m_strFilterInfo = l_objChildNode.InnerText;
							string[] arrFilterInfo = m_strFilterInfo.Split('|');
							if(arrFilterInfo.Length > 0)
							{
								l_objEventTrackerConfigChecked.m_strVolume = System.Convert.ToString(arrFilterInfo[0]);
							}
							if(arrFilterInfo.Length > 1)
							{
								l_objEventTrackerConfigChecked.m_strLTPMoreThan = System.Convert.ToString(arrFilterInfo[1]);
							}
							if(arrFilterInfo.Length > 2)
							{
								l_objEventTrackerConfigChecked.m_strLTPLessThan = System.Convert.ToString(arrFilterInfo[2]);
							}
							if(arrFilterInfo.Length > 3)
							{
								l_objEventTrackerConfigChecked.m_strPercentChangeMoreThan = System.Convert.ToString(arrFilterInfo[3]);
							}
							if(arrFilterInfo.Length > 4)
							{
								l_objEventTrackerConfigChecked.m_strPercentChangeLessThan = System.Convert.ToString(arrFilterInfo[4]);
							}
							((TickerPlant_UI.CFrmEventTrackerEquityIndex)f_objWindow).m_objEventTrackerConfiguration = l_objEventTrackerConfigChecked;
						}
						// Same field layout and seven-field rule as the general event tracker,
						// written to the EQ config property.
						if(l_objChildNode.Name == WORKSPACE_XMLNODE_EVENT_TRACKER_CONFIG_INFO_EQ)
						{
							string m_strEventTrackerConfigEQ = l_objChildNode.InnerText;
							string[] arrEventTrackerConfigEQ = m_strEventTrackerConfigEQ.Split('|');
							if(arrEventTrackerConfigEQ.Length > 0)
							{
								l_objEventTrackerConfigEQ.m_bUpSideGap = System.Convert.ToBoolean(arrEventTrackerConfigEQ[0]);
							}
							if(arrEventTrackerConfigEQ.Length > 1)
							{
								l_objEventTrackerConfigEQ.m_bDownSideGap = System.Convert.ToBoolean(arrEventTrackerConfigEQ[1]);
							}
							if(arrEventTrackerConfigEQ.Length > 2)
							{
								l_objEventTrackerConfigEQ.m_bDayHigh = System.Convert.ToBoolean(arrEventTrackerConfigEQ[2]);
							}
							if(arrEventTrackerConfigEQ.Length > 3)
							{
								l_objEventTrackerConfigEQ.m_bDayLow = System.Convert.ToBoolean(arrEventTrackerConfigEQ[3]);
							}
							if(arrEventTrackerConfigEQ.Length > 4)
							{
								l_objEventTrackerConfigEQ.m_bWeek52High = System.Convert.ToBoolean(arrEventTrackerConfigEQ[4]);
							}
							if(arrEventTrackerConfigEQ.Length > 5)
							{
								l_objEventTrackerConfigEQ.m_bWeek52Low = System.Convert.ToBoolean(arrEventTrackerConfigEQ[5]);
							}
							// Here the legacy check and the gap-value read are one if/else, with
							// the same result as the general block.
							if(arrEventTrackerConfigEQ.Length == 7) // backward comp
							{
								l_objEventTrackerConfigEQ.m_nUpSideGapValue = 2;
								l_objEventTrackerConfigEQ.m_nDownSideGapValue = 2;
							}
							else
							{
								if(arrEventTrackerConfigEQ.Length > 6 && arrEventTrackerConfigEQ[6] != "")
								{
									l_objEventTrackerConfigEQ.m_nUpSideGapValue = System.Convert.ToInt32(arrEventTrackerConfigEQ[6]);
								}
								if(arrEventTrackerConfigEQ.Length > 7)
								{
									l_objEventTrackerConfigEQ.m_nDownSideGapValue = System.Convert.ToInt32(arrEventTrackerConfigEQ[7]);
								}
							}
							if(arrEventTrackerConfigEQ.Length > 8)
							{
								l_objEventTrackerConfigEQ.m_bVolumeCrossOver = System.Convert.ToBoolean(arrEventTrackerConfigEQ[8]);
							}
							if(arrEventTrackerConfigEQ.Length > 9)
							{
								l_objEventTrackerConfigEQ.m_bOICrossOver = System.Convert.ToBoolean(arrEventTrackerConfigEQ[9]);
							}
							/// upgrade.for backward compatibility
							if(arrEventTrackerConfigEQ.Length > 10)
							{
								l_objEventTrackerConfigEQ.m_bMonthHigh = System.Convert.ToBoolean(arrEventTrackerConfigEQ[10]);
							}
							if(arrEventTrackerConfigEQ.Length > 11)
							{
								l_objEventTrackerConfigEQ.m_bMonthLow = System.Convert.ToBoolean(arrEventTrackerConfigEQ[11]);
							}
							if(arrEventTrackerConfigEQ.Length > 12)
							{
								l_objEventTrackerConfigEQ.m_bWeekHigh = System.Convert.ToBoolean(arrEventTrackerConfigEQ[12]);
							}
							if(arrEventTrackerConfigEQ.Length > 13)
							{
								l_objEventTrackerConfigEQ.m_bWeekLow = System.Convert.ToBoolean(arrEventTrackerConfigEQ[13]);
							}
							if(arrEventTrackerConfigEQ.Length > 14)
							{
								l_objEventTrackerConfigEQ.m_bWeekVolumeCrossOver = System.Convert.ToBoolean(arrEventTrackerConfigEQ[14]);
							}
							if(arrEventTrackerConfigEQ.Length > 15)
							{
								l_objEventTrackerConfigEQ.m_bNear52WeekHigh = System.Convert.ToBoolean(arrEventTrackerConfigEQ[15]);
							}
							if(arrEventTrackerConfigEQ.Length > 16)
							{
								l_objEventTrackerConfigEQ.m_bNear52WeekLow = System.Convert.ToBoolean(arrEventTrackerConfigEQ[16]);
							}
							if(arrEventTrackerConfigEQ.Length > 17)
							{
								l_objEventTrackerConfigEQ.m_bLifetimeHigh = System.Convert.ToBoolean(arrEventTrackerConfigEQ[17]);
							}
								if(arrEventTrackerConfigEQ.Length > 18)
							{
								l_objEventTrackerConfigEQ.m_bLifetimeLow = System.Convert.ToBoolean(arrEventTrackerConfigEQ[18]);
							}
							l_objWindow.EventTrackerConfigEQ = l_objEventTrackerConfigEQ;
						}
						// The FAO config reads its extended flags before the gap values. Each
						// field has its own index, so the outcome matches the other trackers.
						if(l_objChildNode.Name == WORKSPACE_XMLNODE_EVENT_TRACKER_CONFIG_INFO_FAO)
						{
							string m_strEventTrackerConfigFAO = l_objChildNode.InnerText;
							string[] arrEventTrackerConfigFAO = m_strEventTrackerConfigFAO.Split('|');
							if(arrEventTrackerConfigFAO.Length > 0)
							{
								l_objEventTrackerConfigFAO.m_bUpSideGap = System.Convert.ToBoolean(arrEventTrackerConfigFAO[0]);
							}
							if(arrEventTrackerConfigFAO.Length > 1)
							{
								l_objEventTrackerConfigFAO.m_bDownSideGap = System.Convert.ToBoolean(arrEventTrackerConfigFAO[1]);
							}
							if(arrEventTrackerConfigFAO.Length > 2)
							{
								l_objEventTrackerConfigFAO.m_bDayHigh = System.Convert.ToBoolean(arrEventTrackerConfigFAO[2]);
							}
							if(arrEventTrackerConfigFAO.Length > 3)
							{
								l_objEventTrackerConfigFAO.m_bDayLow = System.Convert.ToBoolean(arrEventTrackerConfigFAO[3]);
							}
							if(arrEventTrackerConfigFAO.Length > 4)
							{
								l_objEventTrackerConfigFAO.m_bWeek52High = System.Convert.ToBoolean(arrEventTrackerConfigFAO[4]);
							}
							if(arrEventTrackerConfigFAO.Length > 5)
							{
								l_objEventTrackerConfigFAO.m_bWeek52Low = System.Convert.ToBoolean(arrEventTrackerConfigFAO[5]);
							}
							/// upgrade.for backward compatibility
							if(arrEventTrackerConfigFAO.Length > 10)
							{
								l_objEventTrackerConfigFAO.m_bMonthHigh = System.Convert.ToBoolean(arrEventTrackerConfigFAO[10]);
							}
							if(arrEventTrackerConfigFAO.Length > 11)
							{
								l_objEventTrackerConfigFAO.m_bMonthLow = System.Convert.ToBoolean(arrEventTrackerConfigFAO[11]);
							}
							if(arrEventTrackerConfigFAO.Length > 12)
							{
								l_objEventTrackerConfigFAO.m_bWeekHigh = System.Convert.ToBoolean(arrEventTrackerConfigFAO[12]);
							}
							if(arrEventTrackerConfigFAO.Length > 13)
							{
								l_objEventTrackerConfigFAO.m_bWeekLow = System.Convert.ToBoolean(arrEventTrackerConfigFAO[13]);
							}
							if(arrEventTrackerConfigFAO.Length > 14)
							{
								l_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver = System.Convert.ToBoolean(arrEventTrackerConfigFAO[14]);
							}
							if(arrEventTrackerConfigFAO.Length > 15)
							{
								l_objEventTrackerConfigFAO.m_bNear52WeekHigh = System.Convert.ToBoolean(arrEventTrackerConfigFAO[15]);
							}
							if(arrEventTrackerConfigFAO.Length > 16)
							{
								l_objEventTrackerConfigFAO.m_bNear52WeekLow = System.Convert.ToBoolean(arrEventTrackerConfigFAO[16]);
							}
							if(arrEventTrackerConfigFAO.Length > 17)
							{
								l_objEventTrackerConfigFAO.m_bLifetimeHigh = System.Convert.ToBoolean(arrEventTrackerConfigFAO[17]);
							}
							if(arrEventTrackerConfigFAO.Length > 18)
							{
								l_objEventTrackerConfigFAO.m_bLifetimeLow = System.Convert.ToBoolean(arrEventTrackerConfigFAO[18]);
							}
							if(arrEventTrackerConfigFAO.Length == 7) // backward comp
							{
								l_objEventTrackerConfigFAO.m_nUpSideGapValue = 2;
								l_objEventTrackerConfigFAO.m_nDownSideGapValue = 2;
							}
							else
							{
								if(arrEventTrackerConfigFAO.Length > 6 && arrEventTrackerConfigFAO[6] != "")
								{
									l_objEventTrackerConfigFAO.m_nUpSideGapValue = System.Convert.ToInt32(arrEventTrackerConfigFAO[6]);
								}
								if(arrEventTrackerConfigFAO.Length > 7)
								{
									l_objEventTrackerConfigFAO.m_nDownSideGapValue = System.Convert.ToInt32(arrEventTrackerConfigFAO[7]);
								}
							}
							if(arrEventTrackerConfigFAO.Length > 8)
							{
								l_objEventTrackerConfigFAO.m_bVolumeCrossOver = System.Convert.ToBoolean(arrEventTrackerConfigFAO[8]);
							}
							if(arrEventTrackerConfigFAO.Length > 9)
							{
								l_objEventTrackerConfigFAO.m_bOICrossOver = System.Convert.ToBoolean(arrEventTrackerConfigFAO[9]);
							}
							l_objWindow.EventTrackerConfigFAO = l_objEventTrackerConfigFAO;
						}
						// The EQIDX config uses the same layout, but positions 10 to 14 are not
						// read, so its month and week flags keep their defaults.
						if(l_objChildNode.Name == WORKSPACE_XMLNODE_EVENT_TRACKER_CONFIG_INFO_EQIDX)
						{
							string m_strEventTrackerConfigEQIDX = l_objChildNode.InnerText;
							string[] arrEventTrackerConfigEQIDX = m_strEventTrackerConfigEQIDX.Split('|');
							if(arrEventTrackerConfigEQIDX.Length > 0)
							{
								l_objEventTrackerConfigEQIDX.m_bUpSideGap = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[0]);
							}
							if(arrEventTrackerConfigEQIDX.Length > 1)
							{
								l_objEventTrackerConfigEQIDX.m_bDownSideGap = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[1]);
							}
							if(arrEventTrackerConfigEQIDX.Length > 2)
							{
								l_objEventTrackerConfigEQIDX.m_bDayHigh = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[2]);
							}
							if(arrEventTrackerConfigEQIDX.Length > 3)
							{
								l_objEventTrackerConfigEQIDX.m_bDayLow = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[3]);
							}
							if(arrEventTrackerConfigEQIDX.Length > 4)
							{
								l_objEventTrackerConfigEQIDX.m_bWeek52High = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[4]);
							}
							if(arrEventTrackerConfigEQIDX.Length > 5)
							{
								l_objEventTrackerConfigEQIDX.m_bWeek52Low = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[5]);
							}
							if(arrEventTrackerConfigEQIDX.Length == 7) // backward comp
							{
								l_objEventTrackerConfigEQIDX.m_nUpSideGapValue = 2;
								l_objEventTrackerConfigEQIDX.m_nDownSideGapValue = 2;
							}
							else
							{
								if(arrEventTrackerConfigEQIDX.Length > 6 && arrEventTrackerConfigEQIDX[6] != "")
								{
									l_objEventTrackerConfigEQIDX.m_nUpSideGapValue = System.Convert.ToInt32(arrEventTrackerConfigEQIDX[6]);
								}
								if(arrEventTrackerConfigEQIDX.Length > 7)
								{
									l_objEventTrackerConfigEQIDX.m_nDownSideGapValue = System.Convert.ToInt32(arrEventTrackerConfigEQIDX[7]);
								}
							}
							if(arrEventTrackerConfigEQIDX.Length > 8)
							{
								l_objEventTrackerConfigEQIDX.m_bVolumeCrossOver = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[8]);
							}
							if(arrEventTrackerConfigEQIDX.Length > 9)
							{
								l_objEventTrackerConfigEQIDX.m_bOICrossOver = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[9]);
							}
							if(arrEventTrackerConfigEQIDX.Length > 15)
							{
								l_objEventTrackerConfigEQIDX.m_bNear52WeekHigh = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[15]);
							}
							if(arrEventTrackerConfigEQIDX.Length > 16)
							{
								l_objEventTrackerConfigEQIDX.m_bNear52WeekLow = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[16]);
							}
							if(arrEventTrackerConfigEQIDX.Length > 17)
							{
								l_objEventTrackerConfigEQIDX.m_bLifetimeHigh = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[17]);
							}
							if(arrEventTrackerConfigEQIDX.Length > 18)
							{
								l_objEventTrackerConfigEQIDX.m_bLifetimeLow = System.Convert.ToBoolean(arrEventTrackerConfigEQIDX[18]);
							}
							l_objWindow.EventTrackerConfigEQIDX = l_objEventTrackerConfigEQIDX;
						}
						// Bulk deal thresholds come as pairs per segment: an even position is an
						// Int32 volume and the next odd position a Double value. For example,
						// "100|2.5" sets BSE EQ volume 100 and value 2.5.
						if(l_objChildNode.Name == WORKSPACE_XMLNODE_BULK_DEAL_CONFIG_INFO)
						{
							string m_strBulkDealConfig = l_objChildNode.InnerText;
							string[] arrBulkDealConfig = m_strBulkDealConfig.Split('|');
							if(arrBulkDealConfig.Length > 0)
							{
								l_objBulkDealConfig.m_nBSEEQVolume = System.Convert.ToInt32(arrBulkDealConfig[0]);
							}
							if(arrBulkDealConfig.Length > 1)
							{
								l_objBulkDealConfig.m_dBSEEQValue = System.Convert.ToDouble(arrBulkDealConfig[1]);
							}
							if(arrBulkDealConfig.Length > 2)
							{
								l_objBulkDealConfig.m_nNSEEQVolume = System.Convert.ToInt32(arrBulkDealConfig[2]);
							}
							if(arrBulkDealConfig.Length > 3)
							{
								l_objBulkDealConfig.m_dNSEEQValue = System.Convert.ToDouble(arrBulkDealConfig[3]);
							}
							if(arrBulkDealConfig.Length > 4)
							{
								l_objBulkDealConfig.m_nNSEFAOVolume = System.Convert.ToInt32(arrBulkDealConfig[4]);
							}
							if(arrBulkDealConfig.Length > 5)
							{
								l_objBulkDealConfig.m_dNSEFAOValue = System.Convert.ToDouble(arrBulkDealConfig[5]);
							}
							if(arrBulkDealConfig.Length > 6)
							{
								l_objBulkDealConfig.m_nMCXFAOVolume = System.Convert.ToInt32(arrBulkDealConfig[6]);
							}
							if(arrBulkDealConfig.Length > 7)
							{
								l_objBulkDealConfig.m_dMCXFAOValue = System.Convert.ToDouble(arrBulkDealConfig[7]);
							}
							if(arrBulkDealConfig.Length > 8)
							{
								l_objBulkDealConfig.m_nNCDEXFAOVolume = System.Convert.ToInt32(arrBulkDealConfig[8]);
							}
							if(arrBulkDealConfig.Length > 9)
							{
								l_objBulkDealConfig.m_dNCDEXFAOValue = System.Convert.ToDouble(arrBulkDealConfig[9]);
							}
							if(arrBulkDealConfig.Length > 10)
							{
								l_objBulkDealConfig.m_nMCXSXFAOVolume = System.Convert.ToInt32(arrBulkDealConfig[10]);
							}
							if(arrBulkDealConfig.Length > 11)
							{
								l_objBulkDealConfig.m_dMCXSXFAOValue = System.Convert.ToDouble(arrBulkDealConfig[11]);
							}
							if(arrBulkDealConfig.Length > 12)
							{
								l_objBulkDealConfig.m_nNSECURFAOVolume = System.Convert.ToInt32(arrBulkDealConfig[12]);
							}
							if(arrBulkDealConfig.Length > 13)
							{
								l_objBulkDealConfig.m_dNSECURFAOValue = System.Convert.ToDouble(arrBulkDealConfig[13]);
							}
							if(arrBulkDealConfig.Length > 14)
							{
								l_objBulkDealConfig.m_nMCXSXEQVolume = System.Convert.ToInt32(arrBulkDealConfig[14]);
							}
							if(arrBulkDealConfig.Length > 15)
							{
								l_objBulkDealConfig.m_dMCXSXEQValue = System.Convert.ToDouble(arrBulkDealConfig[15]);
							}
							if(arrBulkDealConfig.Length > 16)
							{
								l_objBulkDealConfig.m_nMCXSXDERVolume = System.Convert.ToInt32(arrBulkDealConfig[16]);
							}
							if(arrBulkDealConfig.Length > 17)
							{
								l_objBulkDealConfig.m_dMCXSXDERValue = System.Convert.ToDouble(arrBulkDealConfig[17]);
							}
							// Positions beyond the string's length keep the fresh config's
							// defaults.
							l_objWindow.BulkDealConfig = l_objBulkDealConfig;
						}
						// Label settings use the same first five positions as the grid settings: 0
						// back colour, 1 fore colour, 2 font name, 3 size, 4 style. They reach the
						// window through the shared settings object assigned after the loop.
						if(l_objChildNode.Name == WORKSPACE_XMLNODE_LABEL_VISUALSETTINGINFO)
						{
							string m_strVisualSettingInfo = l_objChildNode.InnerText;
							string[] arrVisualSettingInfo = m_strVisualSettingInfo.Split('|');
							if(arrVisualSettingInfo.Length > 3)
								l_objVisualSettings.m_nLblFontSize						= System.Convert.ToSingle(arrVisualSettingInfo[3]);
							if(arrVisualSettingInfo.Length > 4)
								l_objVisualSettings.m_nLblFontStyle						= (System.Drawing.FontStyle)System.Convert.ToInt32(arrVisualSettingInfo[4]);
							if(arrVisualSettingInfo.Length > 1)
								l_objVisualSettings.m_stLblForeColor					= System.Drawing.Color.FromArgb(System.Convert.ToInt32(arrVisualSettingInfo[1]));
							if(arrVisualSettingInfo.Length > 2)
								l_objVisualSettings.m_strLblFontName					= arrVisualSettingInfo[2];
							if(arrVisualSettingInfo.Length > 0)
								l_objVisualSettings.m_stLblBackColor					= System.Drawing.Color.FromArgb(System.Convert.ToInt32(arrVisualSettingInfo[0]));
						}
						#region FEDAI
						// Runs for every child node of every window. When a node carries one of
						// the six FEDAI grid names, the set built for it earlier in this iteration
						// is handed to the FEDAI form.
						try
						{
							
							//Fedai Report 
							if(l_objChildNode.Name == "AvgATMVol")
							{
								l_objFrmFEDAIReport.GridViewAvgATMVolColumnInfo = l_objGridViewAvgATMVolColumnInfo;
							}
							else if(l_objChildNode.Name == "MidATMVol")
							{
								l_objFrmFEDAIReport.GridViewMidATMVolColumnInfo = l_objGridViewMidATMVolColumnInfo;
							}
							else if(l_objChildNode.Name == "FEDAIFixingRate")
							{
								l_objFrmFEDAIReport.GridViewFEDAIFixingColumnInfo = l_objGridViewFEDAIFixingColumnInfo;
							}
							else if(l_objChildNode.Name == "VarRateRate")
							{
								l_objFrmFEDAIReport.GridViewVarRateColumnInfo = l_objGridViewVarRateColumnInfo;
							}
							else if(l_objChildNode.Name == "IndicativeRate")
							{
								l_objFrmFEDAIReport.GridViewIndicativeRateColumnInfo = l_objGridViewIndicativeRateColumnInfo;
							}
							else if(l_objChildNode.Name == "CalculateUSD")
							{
								l_objFrmFEDAIReport.GridViewCalculateUSDColumnInfo = l_objGridViewCalculateUSDColumnInfo;
							}
						}
						catch(System.Exception ex)
						{
							// Logged without stopping the loop.
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP,"SetUIFormAttributes() - FEDAI Report",ex.Message,1);
						}
						#endregion
					}
					// Final assignment after all nodes, so the window gets both grid and label
					// settings even when the label node came after the grid node.
					l_objWindow.VisualSettings														= l_objVisualSettings;
					// Both pivot-point forms get a fixed close-price column appended after the
					// saved ones. Its position is recorded as the LTP column index, and the count
					// grows by one.
					if(l_objWindow.Name == "CFrmCommodityPivotPoint" || l_objWindow.Name == "CFrmFAOPivotPointReport")
					{
						// The slot is the running count left by the loop. For example, with three
						// saved columns the Close column fills slot 3 and the count becomes 4.
						l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_DATASET_COLUMN_CLOSEPRICE_FEEDPLUGININTERFACE);
						l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nColoumnId = 1030;//Close Price
						l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Close");
						l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_LTP=l_nColoumCount;

						// Added Detail For Grid View
						l_objColumnInfo.m_objColumnAttr[l_nColoumCount].m_nWidth =80;
						l_nColoumCount = l_nColoumCount + 1;
					}
					// The shared list's selected-column count is fixed here from the running
					// count. The generic path never sets it while parsing.
					l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns=l_nColoumCount;

				}

				// This runs even when the node list is empty. The equity pivot form gets its price
				// columns only when neither LTP nor the open-price column is already in the saved
				// set.
				if(l_objWindow.Name == "CFrmEQPivotPointReport" )
				{
					bool bFieldAdd = true;
					// Starts after the saved columns. For example, with 3 saved columns the eleven
					// fixed columns fill slots 3 to 13 and the count becomes 14.
					int l_nNewColumn = l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
					for(int i = 0; i < l_nNewColumn; i++)
					{
						// Names are compared as ASCII text of the stored name bytes. Finding
						// either column counts as a set that already has the price columns, so
						// none of the eleven are added.
						if(System.Text.Encoding.ASCII.GetString(l_objColumnInfo.m_objColumnAttr[i].m_btName).Equals("LastTradedPrice") ||
							System.Text.Encoding.ASCII.GetString(l_objColumnInfo.m_objColumnAttr[i].m_btName).Equals(TERMINAL_DATASET_COLUMN_OPENPRICE_FEEDPLUGININTERFACE) )
						{
							bFieldAdd = false;
						}
					}
					if(bFieldAdd)
					{
						// Each appended column records its slot in m_objColumnPos, so the form can
						// find LTP, open, high, low, close and the previous values by index
						// regardless of how many saved columns come first.
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btName = System.Text.Encoding.ASCII.GetBytes("LastTradedPrice");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nColoumnId = 1014;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("LTP");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_LTP=l_nNewColumn;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nWidth =80;
						l_nNewColumn++;

						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_DATASET_COLUMN_OPENPRICE_FEEDPLUGININTERFACE);
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nColoumnId = 1017;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Open");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPEN_PRICE=l_nNewColumn;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nWidth =80;
						l_nNewColumn++;

						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_DATASET_COLUMN_HIGHPRICE_FEEDPLUGININTERFACE);
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nColoumnId = 1376;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("High");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_HIGH_PRICE=l_nNewColumn;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nWidth =80;
						l_nNewColumn++;

						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_DATASET_COLUMN_LOWPRICE_FEEDPLUGININTERFACE);
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nColoumnId = 1377;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Low");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_LOW_PRICE=l_nNewColumn;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nWidth =80;
						l_nNewColumn++;

						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_DATASET_COLUMN_CLOSEPRICE_FEEDPLUGININTERFACE);
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nColoumnId = 1030;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Close");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CLOSE_PRICE=l_nNewColumn;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nWidth =80;
						l_nNewColumn++;

						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btName = System.Text.Encoding.ASCII.GetBytes("PreviousHigh");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nColoumnId = 1372;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Prev.High");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PREVIOUS_HIGH=l_nNewColumn;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nWidth =80;
						l_nNewColumn++;

						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btName = System.Text.Encoding.ASCII.GetBytes("PreviousLow");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nColoumnId = 1373;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Prev.Low");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PREVIOUS_LOW=l_nNewColumn;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nWidth =80;
						l_nNewColumn++;

						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_DATASET_COLUMN_PREVIOUSCLOSE_FEEDPLUGININTERFACE);
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nColoumnId = 1059;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Prev.Close");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PREVIOUS_CLOSE=l_nNewColumn;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nWidth =80;
						l_nNewColumn++;

						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btName = System.Text.Encoding.ASCII.GetBytes("PercentChange");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nColoumnId = 1062;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("%Chg");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PERCENT_CHANGE=l_nNewColumn;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nWidth =80;
						l_nNewColumn++;

						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE);
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nColoumnId = 1027;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE);
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_VOLUME=l_nNewColumn;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nWidth =80;
						l_nNewColumn++;

						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btName = System.Text.Encoding.ASCII.GetBytes("PreviousVolume");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nColoumnId = 1078;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Prev.Volume");
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft ;
						l_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PREVIOUS_VOLUME=l_nNewColumn;
						l_objColumnInfo.m_objColumnAttr[l_nNewColumn].m_nWidth =80;
						l_nNewColumn++;
					}
					// Set whether or not columns were added, so the count stays the saved one when
					// nothing was appended.
					l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nNewColumn;
				}
				// FEDAI and WPI reports received their per-grid column sets through their own
				// properties, so their shared column info is not overwritten. Every other form,
				// including CPI, gets the shared list.
				if(l_objWindow.Name != "CFrmFEDAIReport" && l_objWindow.Name != "CFrmWPIReport")
				{
					l_objWindow.m_objColumnInfo = l_objColumnInfo;
				}

				// Calculators receive their lists only here, after every node is read, so the
				// lists keep the file order of their nodes.
				if(l_objWindow.Name == "CFrmBondCalculator")
				{
					TickerPlant_UI.CFrmBondCalculator l_objBondCalculator = (TickerPlant_UI.CFrmBondCalculator)l_objWindow;
					l_objBondCalculator.BondCalcArrayList = l_objBondCalcArrayList;
				}
				if(l_objWindow.Name == "CFrmBondCalcView")
				{
					TickerPlant_UI.CFrmBondCalcView l_objBondCalcView = (TickerPlant_UI.CFrmBondCalcView)l_objWindow;
					l_objBondCalcView.BondCalcArrayList = l_objBondCalcArrayList;
				}
				// Both forward-rate forms receive the same two list objects that the loop filled.
				if(l_objWindow.Name == "CFrmFWDRateCalculator")
				{
					TickerPlant_UI.CFrmFWDRateCalculator l_objFrmFWDCalci = (TickerPlant_UI.CFrmFWDRateCalculator)l_objWindow;
					l_objFrmFWDCalci.FwdFwdsCalcMonthEndDateArrayList = l_objFwdFwdsCalcMonthEndDateArrayList;
					l_objFrmFWDCalci.FwdFwdsCalcMonthWiseDateArrayList = l_objFwdFwdsCalcMonthWiseDateArrayList;
				}
				if(l_objWindow.Name == "CFrmFWDRateCalculatorHistorical")
				{
					TickerPlant_UI.CFrmFWDRateCalculatorHistorical l_objFrmFWDCalci = (TickerPlant_UI.CFrmFWDRateCalculatorHistorical)l_objWindow;
					l_objFrmFWDCalci.FwdFwdsCalcMonthEndDateArrayList = l_objFwdFwdsCalcMonthEndDateArrayList;
					l_objFrmFWDCalci.FwdFwdsCalcMonthWiseDateArrayList = l_objFwdFwdsCalcMonthWiseDateArrayList;
				}

				#region For Bulk Deal and Market Eye
				
				// A saved portfolio starting with '#' names a predefined index portfolio and is
				// rebuilt from index data. Other bulk-deal portfolios are not processed here.
				if(l_objWindow.Name == "CFrmOnlineBulkDeal" ) 
				{
					if(l_strChangedPortFolio.StartsWith("#"))
					{
						// Set before the lookups and kept even if the index code is then found in
						// neither list.
						m_nBulkDeal = 1;
						System.Collections.ArrayList l_objGarnoTecNames = new System.Collections.ArrayList();
						System.Collections.ArrayList l_objNSEIndexNames = new System.Collections.ArrayList();
						System.Collections.ArrayList l_objPortFolioInfo = new System.Collections.ArrayList();
						string l_strIndexCode = "";
						// Both exchange index-name lists are fetched up front. A failure is only
						// logged, which leaves that list empty so its branch cannot match.
						if(-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_objGarnoTecNames))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()","GetBSEEQIndexNames() Failed .",1);
						}
						if(-1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_objNSEIndexNames))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()","GetNSEEQIndexNames() Failed .",1);
						}
						if(l_strChangedPortFolio.StartsWith("#"))
						{
							// The code needs a '.' followed by one character after the name:
							// "#ABC.B" becomes "ABC.B", then removing two characters from the last
							// '.' gives "ABC". Without a '.', Remove throws and the outer catch
							// stops the restore.
							l_strIndexCode = l_strChangedPortFolio.Replace("#", "");
							l_strIndexCode = l_strIndexCode.Remove(l_strIndexCode.LastIndexOf('.'),2);
						}
						TickerPlant_UI.CFrmOnlineBulkDeal l_objFrmOnlineBulkDeal = (TickerPlant_UI.CFrmOnlineBulkDeal)f_objWindow;
						// The BSE list is checked first, so a code in both lists is treated as a
						// BSE index.
						if(l_objGarnoTecNames.Contains(l_strIndexCode))
						{
							string l_strPortfolioIndexCode = l_strIndexCode;
							
							TickerPlant_Common.CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
							TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objGarnoTecMaster = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();
							// The field keeps the window being restored before
							// OpenPredefinedBulkDeal runs.
							m_objFrmOnlineBulkDeal = l_objFrmOnlineBulkDeal;
							// The suffix ".B" marks the BSE form of the code. The window returned
							// through out replaces the local reference, but the portfolio below
							// goes to the window being restored.
							if(-1 == OpenPredefinedBulkDeal(out l_objFrmOnlineBulkDeal,"#"  + l_strPortfolioIndexCode +".B"))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()","OpenPredefinedBulkDeal() Failed.",1);
							}

							if(l_strPortfolioIndexCode.StartsWith("#"))
							{
								l_strPortfolioIndexCode = l_strPortfolioIndexCode.Replace("#","");
							}
							if(-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strPortfolioIndexCode,ref l_objGarnoTecMaster))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexMasterRecord() Failed .",1);
							}
							// Segment 3 and instrument type 1 describe the BSE index search. The
							// index FT code comes from the master record just read.
							l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId		= 3;
							l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType	= 1;
							l_objLorvaDexPortFolioInfo.m_nIndexFTCode								= l_objGarnoTecMaster.m_objTerminalGarnoTecMaster.m_nFTCode;
							// Fills l_objPortFolioInfo with the index's members. A -1 result is
							// logged and the list, possibly empty, is still processed.
							if(-1 == PredefinedPortFolioSearch(l_objLorvaDexPortFolioInfo,ref l_objPortFolioInfo))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.",1);
							}
							// The portfolio is applied to the restored window itself, through a
							// fresh cast of f_objWindow.
							if(-1 == ProcessBulkDealPortfolioInfo((TickerPlant_UI.CFrmOnlineBulkDeal)f_objWindow,l_objPortFolioInfo))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessBulkDealPortfolioInfo() Failed.",1);
							}
						}
						else
							if(l_objNSEIndexNames.Contains(l_strIndexCode))
						{
							// NSE path: same steps as BSE but with suffix ".N", the NSE index
							// master and segment 4.
							string l_strPortfolioIndexCode = l_strIndexCode;
							TickerPlant_Common.CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
							TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo l_objNSEIndexMaster = new TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo();
							
							// Returns -1 on failure, which is logged without skipping the steps
							// below.
							if(-1 == OpenPredefinedBulkDeal(out l_objFrmOnlineBulkDeal,"#"  + l_strPortfolioIndexCode +".N"))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedBulkDeal() Failed.",1);
							}

							if(l_strPortfolioIndexCode.StartsWith("#"))
							{
								l_strPortfolioIndexCode = l_strPortfolioIndexCode.Replace("#","");
							}
							if(-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strPortfolioIndexCode,ref l_objNSEIndexMaster))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .",1);
							}
							// Segment 4 marks the NSE index search.
							l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId		= 4;
							l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType	= 1;
							l_objLorvaDexPortFolioInfo.m_nIndexFTCode								= l_objNSEIndexMaster.m_objIndexMasterRecord.m_nFTCode;
							if(-1 == PredefinedPortFolioSearch(l_objLorvaDexPortFolioInfo,ref l_objPortFolioInfo))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.",1);
							}
							if(-1 == ProcessBulkDealPortfolioInfo((TickerPlant_UI.CFrmOnlineBulkDeal)f_objWindow,l_objPortFolioInfo))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessBulkDealPortfolioInfo() Failed.",1);
							}
						}
					}
				}
				// Market eye follows the bulk-deal steps but opens and processes through the
				// market-eye methods. It also falls back to the saved Portfolio node when the code
				// does not start with '#'.
				if(l_objWindow.Name == "CFrmProfileBasedMarketEye" ) 
				{
					if(l_strChangedPortFolio.StartsWith("#"))
					{
						// Set only on the '#' path, before it is known which exchange list holds
						// the code.
						m_nMarketEye = 1;
						System.Collections.ArrayList l_objGarnoTecNames = new System.Collections.ArrayList();
						System.Collections.ArrayList l_objNSEIndexNames = new System.Collections.ArrayList();
						System.Collections.ArrayList l_objPortFolioInfo = new System.Collections.ArrayList();
						string l_strIndexCode = "";
						if(-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_objGarnoTecNames))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()","GetBSEEQIndexNames() Failed .",1);
						}
						if(-1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_objNSEIndexNames))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()","GetNSEEQIndexNames() Failed .",1);
						}
						if(l_strChangedPortFolio.StartsWith("#"))
						{
							l_strIndexCode = l_strChangedPortFolio.Replace("#", "");
							l_strIndexCode = l_strIndexCode.Remove(l_strIndexCode.LastIndexOf('.'),2);
						}
						TickerPlant_UI.CFrmProfileBasedMarketEye l_objFrmProfileBasedMarketEye = (TickerPlant_UI.CFrmProfileBasedMarketEye)f_objWindow;
						if(l_objGarnoTecNames.Contains(l_strIndexCode))
						{
							string l_strPortfolioIndexCode = l_strIndexCode;
							
							TickerPlant_Common.CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
							TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objGarnoTecMaster = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();
							// The field keeps the restored market-eye window before the predefined
							// window is opened.
							m_objFrmProfileBasedMarketEye = l_objFrmProfileBasedMarketEye;
							if(-1 == OpenPredefinedMarketEye(out l_objFrmProfileBasedMarketEye,"#"  + l_strPortfolioIndexCode +".B"))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()","OpenProfileBasedMarketEye() Failed.",1);
							}

							if(l_strPortfolioIndexCode.StartsWith("#"))
							{
								l_strPortfolioIndexCode = l_strPortfolioIndexCode.Replace("#","");
							}
							if(-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strPortfolioIndexCode,ref  l_objGarnoTecMaster))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexMasterRecord() Failed .",1);
							}
							l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId		= 3;
							l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType	= 1;
							l_objLorvaDexPortFolioInfo.m_nIndexFTCode								= l_objGarnoTecMaster.m_objTerminalGarnoTecMaster.m_nFTCode;
							if(-1 == PredefinedPortFolioSearch(l_objLorvaDexPortFolioInfo,ref l_objPortFolioInfo))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.",1);
							}
							// As with bulk deal, the members go into the restored window, not the
							// one returned through out.
							if(-1 == ProcessMarketEyePortfolioInfo((TickerPlant_UI.CFrmProfileBasedMarketEye)f_objWindow,l_objPortFolioInfo))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessMarketEyePortfolioInfo() Failed.",1);
							}
						}
						else
							if(l_objNSEIndexNames.Contains(l_strIndexCode))
						{
							// NSE path for market eye, with suffix ".N" and segment 4.
							string l_strPortfolioIndexCode = l_strIndexCode;
							TickerPlant_Common.CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
							TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo l_objNSEIndexMaster = new TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo();
							
							if(-1 == OpenPredefinedMarketEye(out l_objFrmProfileBasedMarketEye,"#"  + l_strPortfolioIndexCode +".N"))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketEye() Failed.",1);
							}

							if(l_strPortfolioIndexCode.StartsWith("#"))
							{
								l_strPortfolioIndexCode = l_strPortfolioIndexCode.Replace("#","");
							}
							if(-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strPortfolioIndexCode,ref l_objNSEIndexMaster))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .",1);
							}
							l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId		= 4;
							l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType	= 1;
							l_objLorvaDexPortFolioInfo.m_nIndexFTCode								= l_objNSEIndexMaster.m_objIndexMasterRecord.m_nFTCode;
							if(-1 == PredefinedPortFolioSearch(l_objLorvaDexPortFolioInfo,ref l_objPortFolioInfo))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.",1);
							}
							if(-1 == ProcessMarketEyePortfolioInfo((TickerPlant_UI.CFrmProfileBasedMarketEye)f_objWindow,l_objPortFolioInfo))
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessMarketEyePortfolioInfo() Failed.",1);
							}
								
						}
					}
					else if(l_objPortFolioNode != null)
					{
						// Without a '#' code, the last saved Portfolio node, if any, is passed to
						// the node-based overload of ProcessMarketEyePortfolioInfo.
						if(-1 == ProcessMarketEyePortfolioInfo((TickerPlant_UI.CFrmProfileBasedMarketEye)f_objWindow,l_objPortFolioNode)) 
						{ 
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP,"ReadworkSpaceXml()","ProcessMarketEyePortfolioInfo() Failed .",1); 
						}
					}
					
				}
				
				// Reached only when no exception reached the outer catch and the blank-filter
				// return was not taken.
				l_objWindow.CheckWorkSpaceLoad = true;
				#endregion
			}
			catch(System.Exception ex)
			{
				// Exceptions from any step not caught by an inner handler end here, so the window
				// keeps whatever was applied before the failure.
				TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP,"SetUIFormAttributes()",ex.Message,1);
			}
		}
	}
}
