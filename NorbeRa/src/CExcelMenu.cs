/*
 * Adds caption-only buttons and popups to the worksheet menu bar of a running Excel instance and
 * enables or disables them by caption. CreateExcelMenu looks up the bar, inserts a QuickWatch
 * button ahead of any Help entry, records it in c_CustomMenuItem and then enables it according to
 * CCommonFunctions.ExcelAllowed. Each bar-level creation helper first calls FoundHelpButton to
 * choose where the control goes. COM failures are shown in a message box, or swallowed silently
 * for popups, and the helper returns null when Add itself fails.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using Microsoft.Office.Core;
using System.Collections.Generic;
using TickerPlant_Common;
namespace NorbeRa
{
	public class CExcelMenu
	{
		Excel.Application c_ExcelApp;
		/// <summary>
		/// Cached by CreateExcelMenu; null until that method runs.
		/// </summary>
		CommandBar c_MainMenuBar;

		/// <summary>
		/// Buttons created through CreateExcelMenu; ButtonVisible searches only this list, never
		/// the live menu bar.
		/// </summary>
		public List<CommandBarButton> c_CustomMenuItem = new List<CommandBarButton>();
        public List<TextFrame> c_CustomMenuItemText = new List<TextFrame>();

		public CExcelMenu(Excel.Application c_ExcelApp)
		{
			this.c_ExcelApp = c_ExcelApp;			
		}

		//Create Excel Menus
		public void CreateExcelMenu()
		{
			//Attach to the Worksheet Toolbar
			c_MainMenuBar = c_ExcelApp.CommandBars["Worksheet Menu Bar"];
			CErrorLog.WriteLog("CExcelMenu.cs", "CreateExcelMenu", "CreateExcelMenu called", (int)CErrorLog.dbglvls.DBGLVL_INFO);

			//Create QuickWatch Menu
            c_CustomMenuItem.Add(CreateMenuButtonWithoutAddingHandler(c_MainMenuBar, "QuickWatch", "QuickWatch"));
			// Must follow the Add above, because ButtonVisible finds the button only through
			// c_CustomMenuItem.
			ButtonVisible("QuickWatch", CCommonFunctions.ExcelAllowed);
		}

		/// <summary>
		/// Captions are compared after ToUpper, so "quickwatch" matches "QuickWatch". Every match
		/// is changed, and no match does nothing. It sets Enabled rather than Visible, so a
		/// disabled button stays on the bar but greyed out.
		/// </summary>
		public void ButtonVisible( string Name, bool f_bVisibility)
		{
			for (int i = 0; i < c_CustomMenuItem.Count; i++)
			{
                if (c_CustomMenuItem[i].Caption.ToUpper() == Name.ToUpper())
				{
                    c_CustomMenuItem[i].Enabled = f_bVisibility;
				}
			}//for
		}//ButtonVisible

		/// <summary>
		/// CommandBar controls are indexed from 1, so a hit is 1 or more and -1 means none. The
		/// test is a case-sensitive substring check, so a caption such as "&amp;Help" also counts.
		/// </summary>
		int FoundHelpButton( CommandBar cBar)
		{
			for ( int i=1; i<=cBar.Controls.Count; i++)
			{
				if (cBar.Controls[i].Caption.IndexOf("Help")>=0)
					return i;
			}

			return -1;
		}

		CommandBarButton CreateMenuButton(CommandBar Parent, string Caption, string Tag, _CommandBarButtonEvents_ClickEventHandler clickHandler)
		{
			int ButtonPosition = FoundHelpButton(Parent);
            CommandBarButton CBarButton = null;

			try
			{	
				// The Help index is passed as the Before argument, which places the button just
				// ahead of Help; with no Help entry the control is appended at the end. The final
				// true makes the control temporary, so Excel deletes it when it closes.
				if (ButtonPosition>=0)
				{
					CBarButton = (CommandBarButton)Parent.Controls.Add(MsoControlType.msoControlButton, System.Type.Missing, System.Type.Missing, ButtonPosition, true);;
				}
				else
				{
					CBarButton = (CommandBarButton)Parent.Controls.Add(MsoControlType.msoControlButton, System.Type.Missing, System.Type.Missing, System.Type.Missing, true);;
				}

				CBarButton.Style = MsoButtonStyle.msoButtonCaption;		
				CBarButton.Caption = Caption;
				CBarButton.Tag = Tag;
				CBarButton.Visible = true;	
				CBarButton.Click += clickHandler;
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Null if Add threw; if a later property assignment threw, the partly configured
			// button is still returned.
			return CBarButton;
		}

        /// <summary>
        /// Same placement and setup as CreateMenuButton, but no Click handler is attached; the
        /// caller must wire one if needed.
        /// </summary>
        CommandBarButton CreateMenuButtonWithoutAddingHandler(CommandBar Parent, string Caption, string Tag)
        {
            int ButtonPosition = FoundHelpButton(Parent);
            CommandBarButton CBarButton = null;

            try
            {
                if (ButtonPosition >= 0)
                {
                    CBarButton = (CommandBarButton)Parent.Controls.Add(MsoControlType.msoControlButton, System.Type.Missing, System.Type.Missing, ButtonPosition, true); ;
                }
                else
                {
                    CBarButton = (CommandBarButton)Parent.Controls.Add(MsoControlType.msoControlButton, System.Type.Missing, System.Type.Missing, System.Type.Missing, true); ;
                }

                CBarButton.Style = MsoButtonStyle.msoButtonCaption;
                CBarButton.Caption = Caption;
                CBarButton.Tag = Tag;
                CBarButton.Visible = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return CBarButton;
        }


        CommandBarControl CreatePulldownItem( CommandBar parent, string Caption)
		{
			int ButtonPosition = FoundHelpButton(parent);
			CommandBarControl Cbut = null;

			try
			{
				if (ButtonPosition>=0)
				{
					Cbut   = parent.Controls.Add(MsoControlType.msoControlPopup, System.Type.Missing, System.Type.Missing, ButtonPosition, true);
				}
				else
				{
					Cbut = parent.Controls.Add(MsoControlType.msoControlPopup, System.Type.Missing, System.Type.Missing, System.Type.Missing, true);					
				}
				Cbut.Caption = Caption;	
				Cbut.Tag     = Caption;
			}
			catch{}
			return Cbut;
		}


        /// <summary>
        /// Appends to the end of the popup's own controls; unlike the bar-level helpers, it does
        /// not look for Help.
        /// </summary>
        CommandBarButton CreatePulldownMenuButtonWithoutHandler(CommandBarPopup Parent, string Caption)
        {
            CommandBarButton b = null;

            try
            {
                b = (CommandBarButton)Parent.Controls.Add(MsoControlType.msoControlButton, System.Type.Missing, System.Type.Missing, System.Type.Missing, true);
                b.Caption = Caption;
                b.Tag = Caption;
                b.Style = MsoButtonStyle.msoButtonCaption;
                b.Visible = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return b;
        }

        /// <summary>
        /// Exact, case-sensitive Name comparison over every bar; returns false for an empty
        /// collection.
        /// </summary>
        bool IsCommandBarPresent(CommandBars cBars, string cBarName)
		{
			
			foreach(CommandBar cBar in cBars)
			{
				if (cBar.Name == cBarName)
				{
					return true;
				}
			}
            
			return false;
		}

		/// <summary>
		/// The Tag comparison uses string ==, so case matters. Returns true when no control on the
		/// bar carries bTag, including when the bar is empty.
		/// </summary>
		bool IsButtonMissing(CommandBar parent, string bTag)
		{
			for (int i =1; i<=parent.Controls.Count; i++)
			{
				if (parent.Controls[i].Tag == bTag)					
					return false;
			}
			return true;
		}
	}
}
