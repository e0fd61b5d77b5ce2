/*
 * Saves a form being cut into the terminal's shared copy fields, so that a later paste can work
 * from them. These fields hold the form itself, its z-order position, a delete flag set to true
 * and the title of the selected worksheet tab. Some window types are recognised by the form's
 * Name. For those, the form's keys are collected into a new ArrayList field, and for the market
 * watch its selected columns are saved as well. The paste menu item is then shown. Any exception
 * is logged rather than passed on to the caller.
 */
using System.Windows.Forms;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// The argument must be a Form. If the cast fails, control jumps to the catch before any
        /// field has been assigned.
        /// </summary>
        private void CutObject(System.Object f_objWindow)
		{
			try
			{
				System.Windows.Forms.Form l_objwnd = (System.Windows.Forms.Form) f_objWindow;
				// A new record replaces whatever was cut before, so only one object is held at a
				// time.
				m_stCopiedFormsInfo                 = new tagTerminalFormsInfo();

				m_stCopiedFormsInfo.m_ObjForm       = l_objwnd;
				m_stCopiedFormsInfo.l_nZOrder       = GetObjectPositionInZOrder(l_objwnd);
				m_stCopiedFormsInfo.l_bDeleteForm   = true;
				// If no tab is selected, SelectedTab is null and the exception is logged. By then
				// m_stCopiedFormsInfo has already been replaced.
				m_strCopiedObjectWorkSheetName      = m_TabControlWorkSheet.SelectedTab.Text;

				// The branches test the Name string, not the runtime type. A form that matches no
				// branch leaves m_objArrayListKeyCollection as an earlier cut set it.
				if (  l_objwnd.Name == "CfrmMarketWatch" )
				{
					// GetKeyCollection fills the list first, and InsertMsgCode then works on that
					// same list by ref, so the two calls must stay in this order.
					m_objArrayListKeyCollection       = new System.Collections.ArrayList();
					( ( TickerPlant_UI.CfrmMarketWatch ) l_objwnd ).GetKeyCollection( m_objArrayListKeyCollection );
					( ( TickerPlant_UI.CfrmMarketWatch ) l_objwnd ).InsertMsgCode( ref m_objArrayListKeyCollection);
					m_objColumnInfo                   = ( ( TickerPlant_UI.CfrmMarketWatch ) l_objwnd ).FillSelectFields();
				}
				else if ( l_objwnd.Name == "CFrmParityCalculator" )
				{
					m_objArrayListKeyCollection       = new System.Collections.ArrayList();
					( ( TickerPlant_UI.CFrmParityCalculator ) l_objwnd ).GetKeyCollection( ref m_objArrayListKeyCollection ) ;
				}
				else if ( l_objwnd.Name == "CFrmOnlineBulkDeal" )
				{
					m_objArrayListKeyCollection       = new System.Collections.ArrayList();
					( ( TickerPlant_UI.CFrmOnlineBulkDeal) l_objwnd ).GetKeyCollection( ref m_objArrayListKeyCollection ) ;
				}
				else if ( l_objwnd.Name == "CFrmProfileBasedMarketEye" )
				{
					m_objArrayListKeyCollection       = new System.Collections.ArrayList();
					( ( TickerPlant_UI.CFrmProfileBasedMarketEye) l_objwnd ).GetKeyCollection( ref m_objArrayListKeyCollection ) ;
				}
				else if ( l_objwnd.Name == "CFrmWPIReport" )
				{
					TickerPlant_UI.CUIColumnInfo l_ColumnInfo = new TickerPlant_UI.CUIColumnInfo();

					string l_strReportType = "";

					l_strReportType = ((MeldaNor.CFrmWPIReport)l_objwnd).m_stFilterCriteria.m_strReportType;

					if (l_strReportType == "Wholesale Price Index (WPI) - Weekly" || l_strReportType == "Wholesale Price Index (WPI) - Monthly" || l_strReportType == "Wholesale Price Index (WPI) - Yearly")
					{
						l_ColumnInfo = ((MeldaNor.CFrmWPIReport)l_objwnd).ColumnInfoDefault;
					}
					if (l_strReportType == "Gross Domestic Products(GDP)")
					{
						l_ColumnInfo = ((MeldaNor.CFrmWPIReport)l_objwnd).ColumnInfoDefaultGDP;
					}
					if (l_strReportType == "Indian government's finances")
					{
						l_ColumnInfo = ((MeldaNor.CFrmWPIReport)l_objwnd).ColumnInfoDefaultGOI;
					}
					if (l_strReportType == "Indian Foreign Merchandise Trade")
					{
						l_ColumnInfo = ((MeldaNor.CFrmWPIReport)l_objwnd).ColumnInfoDefaultIFMT;
					}
					if (l_strReportType == "India's Index of Industrial Production(IIP)")
					{
						l_ColumnInfo = ((MeldaNor.CFrmWPIReport)l_objwnd).ColumnInfoMulti;
					}
					if (l_strReportType == "Reserve Bank of India(RBI)")
					{
						l_ColumnInfo = ((MeldaNor.CFrmWPIReport)l_objwnd).ColumnInfoDefaultRBI;
					}
					if (l_strReportType == "Consumer Price Index(CPI)")
					{
						l_ColumnInfo = ((MeldaNor.CFrmWPIReport)l_objwnd).ColumnInfoDefaultINCPI;
					}
				}
				else if ( l_objwnd.Name == "CFrmCorporateInfo" )
				{
					TickerPlant_UI.CUIColumnInfo l_ColumnInfo = new TickerPlant_UI.CUIColumnInfo();
					l_ColumnInfo                              = ((SelveLor.CFrmCorporateInfo)l_objwnd).m_objColumnInfo;
					int l_nTabIndex  = ((SelveLor.CFrmCorporateInfo)l_objwnd).m_stFilterCriteria.m_nTabIndex;
				}
				// This line is reached only when every earlier step succeeded.
				m_ToolStripMenuItemPasteObject.Visible = true;

			}
			catch ( System.Exception e )
			{
				// The error is written at critical level and then swallowed. The caller receives
				// no signal that the cut failed.
				CErrorLog.WriteLog( TERMINAL_EVENTAPP_FILENAME, " CutObject()", e.Message, ( short ) ( CGlobalVariable.EnmTrace.CRITICAL ) );
			}
		}
	}	
}
