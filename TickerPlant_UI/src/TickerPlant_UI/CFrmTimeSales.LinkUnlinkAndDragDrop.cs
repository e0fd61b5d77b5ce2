/*
 * Handles the Time & Sales form's link toggle and the dragging and dropping of instruments onto
 * the form or its grid. On a drop, the code reads the first dragged list-view item from a static
 * held by CListViewControl. It parses the exchange, segment, instrument type and decimal precision
 * from that item. It then raises m_EvntProcessTimeSalesOnDragDrop, unless
 * CheckSegmentIDForTimeSales sets its flag. The link button flips IsLinkTimeSales, raises the
 * matching linked or unlinked event, and swaps the button's image and tooltip.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
	public partial class CFrmTimeSales : frmUIBaseAsync, IGeneralUIWindow
	{
		private void m_dgvGridView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only drags with the left button are forwarded; the bitwise test still passes
				// when other buttons are held as well.
				if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
				{
					m_DgvControl_MouseMove(sender, e);
				}
			}
			catch (System.Exception ex)
			{
				TickerPlant_Common.CErrorLog.WriteLog("CFrmTimeSales", "m_dgvGridView_MouseMove()", ex.Message, 1);
			}
		}

		public void m_ToolStripMenuItemLinkUnlink_Click(object sender, System.EventArgs e)
		{
			// Passes nulls because the button handler never reads its sender or arguments.
			m_ButtonLinkUnlink_Click(null, null);
		}

		private void m_ButtonLinkUnlink_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Each call toggles the state, so the image and tooltip always show the action the
				// next click will perform.
				if ((!IsLinkTimeSales))
				{
					IsLinkTimeSales = true;
					if (m_eventLinked != null) m_eventLinked(this);

					m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
					m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
					m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
				}
				else if ((IsLinkTimeSales))
				{
					IsLinkTimeSales = false;
					if (m_eventUnlinked != null) m_eventUnlinked(this);

					m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
					m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
					m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
				}
			}
			catch (System.Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ButtonLinkUnlink_Click()", ex.Message, (short)EnumLogLevel.LOG_ERROR);
			}
		}

		private void CFrmTimeSales_DragEnter(object sender, DragEventArgs e)
		{
			// Both drag-enter handlers accept any payload as a move, which lets the drop handlers
			// fire.
			e.Effect = DragDropEffects.Move;

		}
		private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}

		private void CFrmTimeSales_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				// Name is split on '|' into exchange and segment, so "1|2" gives exchange 1 and
				// segment 2; Tag is split on ':' into type and precision, so "3:2" gives type 3
				// and precision 2.
				System.String m_strSearchString = ((System.Windows.Forms.ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Name;
				// Clears the shared handle before any early return below.
				CListViewControl.m_objHandle = System.IntPtr.Zero;

				if (m_strSearchString == null || m_strSearchString == "") return;
				System.Int32 m_iDecimalPrecision = 0;
				string m_strInstrument = ((System.Windows.Forms.ListViewItem)CListViewControl.m_objDragItemData.DragItems[0]).Tag.ToString();
				string[] m_astrSearchString = m_strSearchString.Split('|');
				int m_iInstrumemtType = System.Convert.ToInt32(m_strInstrument.Split(':')[0].ToString());
				int m_iExchange = System.Convert.ToInt32(m_astrSearchString[0].ToString());
				int m_iSegment = System.Convert.ToInt32(m_astrSearchString[1].ToString());
				bool m_isExist = false;
				CheckSegmentIDForTimeSales(m_iExchange, m_iSegment, m_iInstrumemtType, ref m_isExist);
				// When the check sets the flag, the drop is abandoned and no event is raised.
				if (m_isExist) return;

				string m_strTest = (string)(e.Data.GetData(typeof(System.String).ToString()));
				string m_strNeed = m_strTest.Split(';')[3];


				// The precision stays 0 when Tag has no colon.
				if (m_strInstrument.ToString().Contains(':'.ToString()))
				{
					m_iDecimalPrecision = System.Convert.ToInt32(m_strInstrument.Split(':')[1].ToString());
				}

				///send the data for processing 
				if (m_EvntProcessTimeSalesOnDragDrop != null) m_EvntProcessTimeSalesOnDragDrop(this, m_strSearchString, m_iDecimalPrecision);

				this.BringToFront();
			}
			catch (System.Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "CFrmTimeSales_DragDrop()", ex.Message, (short)EnumLogLevel.LOG_ERROR);
			}
		}



		private void m_dgvGridView_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				// Drops on the grid reuse the form's logic, which logs its own errors.
				CFrmTimeSales_DragDrop(sender, e);
			}
			catch (System.Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DragDrop()", ex.Message, (short)EnumLogLevel.LOG_ERROR);
			}
		}

	}



}
