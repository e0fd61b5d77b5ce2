/*
 * Handles the bulk-deal form's load and its view-menu toggles. On load, the form either applies
 * fresh attributes or restores a saved workspace: the colour option, the maximized geometry, the
 * link state and the volume and last-traded-price filter strings. It then hides helper grid
 * columns and, when restoring, reapplies the profile and filters. The float, title and header
 * handlers switch the window between states and record each choice in a flag field. Every handler
 * logs exceptions instead of rethrowing them.
 */
#region USING_DIRECTIVES
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using FennoRel;
using TickerPlant_UI.Properties;
using TorveZo;
using TickerPlant_Common;
#endregion

namespace TickerPlant_UI
{
    public partial class CFrmOnlineBulkDeal : frmUIBase
    {
        /// <summary>
        /// The size captured here is the one the title toggle later restores. CheckWorkSpaceLoad
        /// picks between the fresh path and the restore path, and it is cleared at the end.
        /// </summary>
        private void CFrmOnlineBulkDeal_Load(object sender, EventArgs e)
        {
            try
            {
                m_objSavedWindowSize = Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (CheckedColor)
                    {
                        m_chkSetForeColor.Checked = CheckedColor;
                    }
                    else
                    {
                        m_chkSetForeColor.Checked = false;
                    }

                    // A form saved as maximized gets its restore size and location from the
                    // defaults, not from saved values.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // The button shows the action that is available, so a linked form shows the Unlink
                // image. The m_delLinked callback receives this form and is invoked only when it
                // is set.
                if (IsLinkOnlineBulkDeal)
                {
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                    if (m_delLinked != null)
                    {
                        m_delLinked(this);
                    }
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                // Each filter falls back in a fixed order, and "~" and "" count as empty. For
                // example, a config volume of "~" with Volume set to "500" gives a filter of
                // "500", and that value is also written back into the config. If both sources are
                // empty, the filter becomes "0".
                if (CheckWorkSpaceLoad && m_objEventTrackerConfiguration != null)
                {
                    if (m_objEventTrackerConfiguration.m_strVolume != null && m_objEventTrackerConfiguration.m_strVolume != "0" && m_objEventTrackerConfiguration.m_strVolume != "" && m_objEventTrackerConfiguration.m_strVolume != "~")
                    {
                        m_strFilterVolume = m_objEventTrackerConfiguration.m_strVolume;
                    }
                    else if (Volume != null && Volume != "" && Volume != "~")
                    {
                        m_strFilterVolume = Volume;
                        m_objEventTrackerConfiguration.m_strVolume = Volume;
                    }
                    else
                    {
                        m_strFilterVolume = "0";
                    }
                    // This follows the same precedence as volume, but
                    // TERMINAL_QUERY_MODULE_PRECISION_TWO serves as both the empty marker and the
                    // default.
                    if (m_objEventTrackerConfiguration.m_strLTPMoreThan != null && m_objEventTrackerConfiguration.m_strLTPMoreThan != TERMINAL_QUERY_MODULE_PRECISION_TWO && m_objEventTrackerConfiguration.m_strLTPMoreThan != "" && m_objEventTrackerConfiguration.m_strLTPMoreThan != "~")
                    {
                        m_strFilterLTPMoreThan = m_objEventTrackerConfiguration.m_strLTPMoreThan;
                    }
                    else if (Value != null && Value != "" && Value != "~")
                    {
                        m_strFilterLTPMoreThan = Value;
                        m_objEventTrackerConfiguration.m_strLTPMoreThan = Value;
                    }
                    else
                    {
                        m_strFilterLTPMoreThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                    }
                    // The less-than bound has no property fallback, so it comes either from the
                    // config or from the precision constant.
                    if (m_objEventTrackerConfiguration.m_strLTPLessThan != null && m_objEventTrackerConfiguration.m_strLTPLessThan != TERMINAL_QUERY_MODULE_PRECISION_TWO && m_objEventTrackerConfiguration.m_strLTPLessThan != "" && m_objEventTrackerConfiguration.m_strLTPLessThan != "~")
                    {
                        m_strFilterLTPLessThan = m_objEventTrackerConfiguration.m_strLTPLessThan;
                    }
                    else
                    {
                        m_strFilterLTPLessThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                    }
                }
                // The Contains checks keep a grid without these columns from failing on a missing
                // column. Missing columns are simply skipped.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                // This runs after the helper columns are hidden and before any filtering.
                SetZeroToBlank();
                // vo is called only on a workspace restore that has at least one saved request
                // filter.
                if (CheckWorkSpaceLoad && m_ArrReqFilterList.Count > 0)
                {
                    vo(m_ComboBoxProfiles.Text, this);
                }
                if (CheckWorkSpaceLoad)
                {
                    // FilterData uses the filter strings restored above.
                    FilterData();
                }
                // Clearing the flag marks the restore as done, so any later code that reads
                // CheckWorkSpaceLoad sees false.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception Exp)
            {
                // When an exception is logged here, load stops at the failing step and keeps
                // whatever state was set before it.
                CErrorLog.WriteLog(m_strFormName, "CFrmOnlineBulkDeal_Load()", Exp.Message, Convert.ToInt16(CErrorLog.ERROR_LEVEL.HIGH));
            }
        }
        private void CFrmOnlineBulkDeal_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Location is captured before MdiParent is cleared because it is relative to the
                // MDI client while the form is docked. Unchecking puts that saved location back.
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objLocationBeforeFloat = Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception Exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", Exp.Message, Convert.ToInt16(CErrorLog.ERROR_LEVEL.HIGH));
            }
        }
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Tag supplies the title text, so a null Tag throws and the exception is logged.
                // Size is reset to the load-time size after the title bar changes.
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;

                }
                Size = m_objSavedWindowSize;
            }
            catch (Exception Exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", Exp.Message, Convert.ToInt16(CErrorLog.ERROR_LEVEL.HIGH));
            }
        }
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag mirrors the panel's visibility so the header choice can be read back.
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;

                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;

                }
            }
            catch (Exception Exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", Exp.Message, Convert.ToInt16(CErrorLog.ERROR_LEVEL.HIGH));
            }
        }
        private short FillVolumeCombo()
        {
            return 0;
        }
        private short FillValueCombo()
        {
            return 0;
        }
    }
}
