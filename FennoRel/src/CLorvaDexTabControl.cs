/*
 * Owner-drawn tab control that paints each tab with a close icon and its text and rotates left-
 * and right-aligned tabs. A confirmed click on a tab's icon closes that tab. OnMouseClick repeats
 * the geometry of OnDrawItem to map a click onto the icon, so the two must change together.
 * CloseTab asks the PreRemoveTabPage hook, which may veto. It then runs the close-forms callbacks
 * registered through the event, selects a neighbouring tab and removes the page.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel.Properties;
namespace FennoRel
{
    /// <summary>
    /// Veto hook of CLorvaDexTabControl.CloseTab: given the index of the tab to close, false keeps it.
    /// </summary>
    public delegate bool PreRemoveTab(int f_nTabPageIndex);
    /// <summary>
    /// LorvaDex TAB CONTROL 
    /// </summary>
    public class CLorvaDexTabControl : System.Windows.Forms.TabControl
    {
        #region --UTILITIES--
        /// <summary>
        /// Optional veto hook read by CloseTab; null lets every close go ahead.
        /// </summary>
        public PreRemoveTab PreRemoveTabPage;
         /// <summary>
         /// Parameterless callback type for the event below; CloseTab calls it before the page is
         /// removed.
         /// </summary>
         public delegate void m_objCloseFormsWithinWorkSheet();

        // OBJECT TO CLOSE FORM
        private m_objCloseFormsWithinWorkSheet m_fnCloseFormsWithinWorkSheet;
        #endregion
       public CLorvaDexTabControl()
        {
            PreRemoveTabPage = null;
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }
       /// <summary>
       /// Custom accessors store handlers in the private delegate field, which CloseTab invokes
       /// with no arguments.
       /// </summary>
       public event m_objCloseFormsWithinWorkSheet m_EventCloseFormsWithinWorkSheet
       {
           add
           {
               m_fnCloseFormsWithinWorkSheet  += value;
           }
           remove
           {
               m_fnCloseFormsWithinWorkSheet -= value;              
           }       
       }
       protected override void OnDrawItem(DrawItemEventArgs e)
       {
           TabPage tabPage = TabPages[e.Index];          
           //get the position of the tabpage header
           Rectangle tabhrect = GetTabRect(e.Index);

           // draw the background of the tab and the text
           SolidBrush tabBackgroundBrush = new SolidBrush(Color.FromArgb(236,233,216));           
           SolidBrush textBrush = new SolidBrush(Color.Black);
           StringFormat sf = new StringFormat();
           sf.Alignment = StringAlignment.Near;
           sf.LineAlignment = StringAlignment.Center;
          
           //set the background color based on selected and not
           if (Convert.ToBoolean(e.State & DrawItemState.Selected))
           {    tabBackgroundBrush.Color = Color.White;
                textBrush.Color = Color.Black;
                tabhrect.Inflate(2, 2);// on selected enlarges the tab page header area
           }
      

           // Side tabs are drawn in a frame rotated about the tab centre, 270 degrees for left and
           // 90 for right. The rectangle is rebuilt around the origin with width and height
           // swapped and the long side shortened by 10, so a 20 by 80 tab becomes (-40, -10, 70,
           // 20).
           if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
           {
               float fAngle = 90;
               if (Alignment == TabAlignment.Left)
                   fAngle = 270;

               System.Drawing.PointF pFoint = new PointF(tabhrect.Left + tabhrect.Width / 2, tabhrect.Top + tabhrect.Height / 2);
               e.Graphics.TranslateTransform(pFoint.X, pFoint.Y);
               e.Graphics.RotateTransform(fAngle);
               tabhrect = new Rectangle(-(tabhrect.Height / 2), -(tabhrect.Width / 2), tabhrect.Height - 10, tabhrect.Width);
           }         
      
           //TAB BACKGROUND COLOR
           e.Graphics.FillRectangle(tabBackgroundBrush, tabhrect);
           
           //IMAGE CLOSE ICON TO BE DISPLAYED
           tabhrect.Offset(2, 2);
           // The icon box sits 2 pixels in from the rectangle corner, sized to the close image;
           // the text starts 2 pixels to its right.
           tabhrect.Width = Resources.Close1.Width;
           tabhrect.Height = Resources.Close1.Height;
           e.Graphics.DrawImage(Resources.Close1, tabhrect.X, tabhrect.Y);
           using (Font tabFont = new Font("Tahoma", 9F, FontStyle.Regular))
           {
               e.Graphics.DrawString(TabPages[e.Index].Text, tabFont, textBrush, new PointF(tabhrect.X + tabhrect.Width + 2, tabhrect.Y));
           }
           // Undoes the rotation so later drawing on this Graphics is not turned.
           e.Graphics.ResetTransform();
           tabBackgroundBrush.Dispose();
           textBrush.Dispose();
       }
       protected override void OnMouseClick(MouseEventArgs e)
       {
           // PREVENTING FROM CLOSING OF THE ONLY REMAINING WORKSHEET
           if (this.TabCount != 1)
           {
               Point mouseLocation = e.Location;
               for (int nTabPageCount = 0; nTabPageCount < this.TabCount; nTabPageCount++)
               {
                   Rectangle tabrect = this.GetTabRect(nTabPageCount);
                   Point hitLocation = mouseLocation;
                   if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
                   {
                       float fAngle = 90;
                       if (Alignment == TabAlignment.Left)
                           fAngle = 270;
                       // The drawing transform is inverted and applied to the click point, moving
                       // it into the rotated tab frame where the icon rectangle is built.
                       using (Matrix rotation = new Matrix())
                       {
                           rotation.Translate(tabrect.Left + tabrect.Width / 2, tabrect.Top + tabrect.Height / 2);
                           rotation.Rotate(fAngle);
                           rotation.Invert();
                           Point[] hitPoints = { mouseLocation };
                           rotation.TransformPoints(hitPoints);
                           hitLocation = hitPoints[0];
                       }
                       tabrect = new Rectangle(-(tabrect.Height / 2), -(tabrect.Width / 2), tabrect.Height - 10, tabrect.Width);
                   }
                   // CROSS BUTTON LOCATION
                   tabrect.Offset(2, 2);
                   tabrect.Width = Resources.Close1.Width;
                   tabrect.Height = Resources.Close1.Height;                 
                   // clicking on close button
                   if (tabrect.Contains(hitLocation))
                   {
                      DialogResult nsymbolConfirmMessage = CTopMostMessageBox.Show(CUICommonConstants.LORVADEX_WORKSPACE_WORKSHEET_CLOSE_MESSAGE, "WorkSheet", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                      if (nsymbolConfirmMessage == DialogResult.Yes)
                         {
                           string strworkSheetName = this.TabPages[nTabPageCount].Text;
                           this.CloseTab(nTabPageCount, strworkSheetName);                        
                         }                     
                   }
               }
           }           
       }      
              // closing the tab page and the forms within the worksheet
       public void CloseTab(int f_nTabPageCount, string f_strWorkSheetName)
       {
           // A false result from the hook stops the close before any callback runs or the
           // selection changes.
           if (PreRemoveTabPage != null)
           {
               bool fInvoke = this.PreRemoveTabPage(f_nTabPageCount);
               if (!fInvoke)
               {
                   return;
               }
           }
           // Callbacks run while the page is still present and the selection unchanged.
           if (m_fnCloseFormsWithinWorkSheet != null)
           {
               m_fnCloseFormsWithinWorkSheet();
           }           
           //FIRST TAB IS CLOSED HENCE SELECTING THE TAB PAGE TO ITS RIGHT
           if (f_nTabPageCount == 0)
           {
               this.SelectedTab = this.TabPages[1];
           }
           // SELECTING THE PREVIOUS TAB PAGE BEFORE THE TAB IS REMOVED
           else
           {
               this.SelectedTab = this.TabPages[f_nTabPageCount - 1];
           }
           this.TabPages.Remove(this.TabPages[f_nTabPageCount]);          
       }    
    #region --DRAWING TAB LINES COLOR--
       /// <summary>
       /// Left empty without calling the base method, so handlers attached to the Selecting event
       /// are not raised by this control.
       /// </summary>
       protected override void OnSelecting(TabControlCancelEventArgs e)
       {
       }    
    #endregion
    }
}
