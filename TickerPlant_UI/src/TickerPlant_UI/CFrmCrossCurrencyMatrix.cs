/*
 * Shows a grid of live cross-currency spot rates. Rows are the codes in currencies, columns come
 * from the saved column profile, and each cell holds the last rate of the pair formed by the row
 * code followed by the column header. On load, SetAttributes builds the grid, turns each pair
 * found in the spot-symbol table into a subscription key, checks a limit obtained through
 * GetEventBCastRequestEvnt and asks for a broadcast through SendEventBCastRequestEvnt.
 * ProcessMessage then takes touchline messages for those keys and writes the scaled rate, a
 * tooltip and an up or down colour into the matching cell. Two header combo boxes choose the
 * colour basis and its target, and closing the form hands the keys back through
 * SendEventDelBCastRequestEvnt.
 */
using System;
using System.Text;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Excel = Microsoft.Office.Interop.Excel;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using Microsoft.Win32;

namespace TickerPlant_UI
{
    public partial class CFrmCrossCurrencyMatrix : frmUIBase, IGeneralUIWindow
    {
        /// <summary>
        /// Name passed as the source to every CErrorLog.WriteLog call in the form, except the
        /// key-down and copy/cut handlers, which pass the literal directly.
        /// </summary>
        public string m_strFormName = "CFrmCrossCurrencyMatrix";
        /// <summary>
        /// Eight currency codes that PopulateRows turns into row headers and PopulateColumns into
        /// column headers. Reordering this array reorders the matrix rows, and with them the
        /// even/odd striping used by every colouring routine.
        /// </summary>
        private string[] currencies = { "AUD", "CAD", "CHF", "EUR", "GBP", "INR", "JPY", "USD" };
        /// <summary>
        /// Subscription keys for this matrix, built by CreatKeyArrayList. The same list is sent to
        /// subscribe, matched in ProcessMessage, tested by IsKeyExist and sent to unsubscribe on
        /// close.
        /// </summary>
        ArrayList m_arrKeys = new ArrayList();
        /// <summary>
        /// Maps a six-letter pair such as "EURUSD" to its feed code. It is filled by
        /// CUIFunctions.GetIntlFOREXSpotSymbolAndFTCodeInfo and read only by CreatKeyArrayList.
        /// </summary>
        Hashtable m_objFOREXSpotSymbolAndFTCodeHashtable = new Hashtable();
        /// <summary>
        /// Three-element list returned by the GetEventBCastRequest handler: [0] is the maximum
        /// subscription count (parsed from its string form), [1] the current count as an int, [2] a
        /// Hashtable of keys already subscribed. IsHashKeyExist reads it by position.
        /// </summary>
        ArrayList m_objArrayListKeyCheck = new ArrayList();
        /// <summary>
        /// Last percent change per pair symbol (for example "EURUSD"), written by ProcessMessage
        /// and read by ColorApplyOnComboBoxColorChange to recolour cells when the colour basis
        /// switches to %Change.
        /// </summary>
        Hashtable m_objPercentChangeHashtable = new Hashtable();
        CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Default size and location that Load applies to the restore state when a workspace
        /// reopens the form maximized. The constructor overwrites the size with the actual form
        /// size.
        /// </summary>
        public Size m_objDefaultSize = new Size(550, 268);
        public Point m_objDefaultLocation = new Point(0, 0);
        /// <summary>
        /// Tick colours and stripe colours copied out of the visual settings by SetVisualSetting
        /// and m_objVisualSettings_SetNewVisualSettings. Every colouring routine compares cell
        /// styles against these values, so they must be set before any cell is painted.
        /// </summary>
        Color m_UpTickColor;
        Color m_DownTickColor;
        Color m_RowBackColor;
        Color m_AlternatingBackColor;
        Color m_RowForeColor;
        Color m_AlternatingForeColor;
        /// <summary>
        /// Current target of the colour ("Font" or "Cell"), stored only by the apply-on combo
        /// handler. While it is still empty, ProcessMessage writes only the tooltip and leaves cell
        /// values unchanged.
        /// </summary>
        private string m_strColorApplyOn = "";
        /// <summary>
        /// Time of the latest accepted touchline, formatted by ProcessMessage as day, full month
        /// name, year, hours and minutes.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Whole-point font size used by the zoom handlers. It is re-read from the grid's cell font
        /// before each step.
        /// </summary>
        int m_nCurrentFont;
        /// <summary>
        /// Gate for ProcessMessage. SendBCastRequest sets it true and clears it when the
        /// subscription limit would be exceeded, after which incoming messages are ignored.
        /// </summary>
        bool m_bCheckMaxLimit;
        Size l_ObjRestoreSize;
        /// <summary>
        /// Location to return to when the maximize or restore menu items leave the maximized state.
        /// Load sets it to m_objDefaultLocation for maximized workspace windows.
        /// </summary>
        Point m_objLocation;

        /// <summary>
        /// Multicast delegate behind SendEventBCastRequestEvnt. SendBCastRequest invokes it once
        /// with this form and m_arrKeys.
        /// </summary>
        private SendEventBCastRequest m_objSendBCastRequest;

        public event SendEventBCastRequest SendEventBCastRequestEvnt
        {
            // Synchronized accessors take a lock on the instance, so subscribers added or removed
            // from other threads cannot lose each other's updates to the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_objSendBCastRequest = (SendEventBCastRequest)Delegate.Combine(m_objSendBCastRequest, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_objSendBCastRequest = (SendEventBCastRequest)Delegate.Remove(m_objSendBCastRequest, value);
            }
        }
        /// <summary>
        /// Signature for the subscribe request: the requesting form and its list of keys.
        /// </summary>
        public delegate void SendEventBCastRequest(CFrmCrossCurrencyMatrix f_objFrmCrossCurrencyMatrix, ArrayList f_arrKeys);

        /// <summary>
        /// Delegate behind SendEventDelBCastRequestEvnt. FormClosing invokes it with m_arrKeys and
        /// a control type of 1.
        /// </summary>
        private SendEventDelBCastRequest m_objSendDelBCastRequest;

        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_objSendDelBCastRequest = (SendEventDelBCastRequest)Delegate.Combine(m_objSendDelBCastRequest, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_objSendDelBCastRequest = (SendEventDelBCastRequest)Delegate.Remove(m_objSendDelBCastRequest, value);
            }
        }
        /// <summary>
        /// Signature for the unsubscribe request: the keys to drop and a short broadcast control
        /// type.
        /// </summary>
        public delegate void SendEventDelBCastRequest(ArrayList f_arrKeys, short f_nControlBCastType);


        /// <summary>
        /// Delegate behind GetEventBCastRequestEvnt. SendBCastRequest calls it to fetch the limit
        /// data stored in m_objArrayListKeyCheck.
        /// </summary>
        private GetEventBCastRequest m_objGetBCastRequest;

        public event GetEventBCastRequest GetEventBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_objGetBCastRequest = (GetEventBCastRequest)Delegate.Combine(m_objGetBCastRequest, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_objGetBCastRequest = (GetEventBCastRequest)Delegate.Remove(m_objGetBCastRequest, value);
            }
        }
        /// <summary>
        /// Returns the three-element limit list described at m_objArrayListKeyCheck. With several
        /// handlers attached, only the last handler's result is returned.
        /// </summary>
        public delegate ArrayList GetEventBCastRequest();


        /// <summary>
        /// Builds the designer controls first, because the rest of the constructor reads
        /// m_dgvGridView. It then fixes the initial size at 550 by 268 and records that size as
        /// both the default and the saved window size.
        /// </summary>
        public CFrmCrossCurrencyMatrix()
        {
            InitializeComponent();
            try
            {
                // Grid's initial Y position, kept in a base-form field.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                this.Size = new Size(550, 268);
                m_objDefaultSize = Size;
                m_objDefaultLocation = new Point(0, 0);
                m_objSavedWindowSize = Size;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCrossCurrencyMatrix()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }
        /// <summary>
        /// Returns the same identifier as the static GetCrossCurrencyMatrixString and the explicit
        /// IGeneralUIWindow.GetWindowName, so all three must change together.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmCrossCurrencyMatrix";
        }
        public static string GetCrossCurrencyMatrixString()
        {
            return "CFrmCrossCurrencyMatrix";
        }

        /// <summary>
        /// When no workspace is being restored, runs SetAttributes to build and subscribe the
        /// matrix. When a workspace is loading a maximized form, it sets the restore size and
        /// location back to the defaults instead. Either way the workspace flag is cleared
        /// afterwards, so only the first load is treated as a workspace load.
        /// </summary>
        private void CFrmCrossCurrencyMatrix_Load(System.Object sender, System.EventArgs e)
        {
            try
            {

                // Captures the size before any title or menu handler runs;
                // m_ToolStripMenuItemTitle_CheckedChanged resizes back to this value.
                m_objSavedWindowSize = Size;
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                CheckWorkSpaceLoad = false;
            }
            catch (System.Exception EL)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCrossCurrencyMatrix_Load()", EL.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Sets up the form in a fixed order. First the column profile, then the menu check states
        /// and visual settings, then the combo boxes, which need the colours already set because
        /// their selection repaints cells. After that come the rows, the pair lookup, the key list
        /// and finally the subscription. A failed pair lookup returns before any keys are built, so
        /// nothing is subscribed.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Tag keeps the caption text, which the title toggle and the print handlers read
                // back.
                this.Tag = "Forex - FX Matrix";
                // Without a profile, it reads the stored one for this form name. An existing
                // profile, supplied before load, marks the form as workspace-loaded, which changes
                // how Restore behaves.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bCheckWorkSpaceLoad = true;
                }
                // Clears and recreates every grid column from the profile, so this must run before
                // rows are added.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // Assigning Checked raises the CheckedChanged handlers, which apply the header,
                // title and float states as well as ticking the menu items.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // A workspace supplied visual settings, so the workspace copy is applied.
                // Otherwise they are read from storage and also kept as the workspace copy, which
                // the zoom and label handlers later read and update.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // ScrollBars is the base-form value, so a restored workspace reapplies its
                // scroll-bar choice and menu tick.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                // Selecting an item in each combo box raises its SelectedIndexChanged handler. At
                // this point the grid has no rows, so their repaint loops do nothing, but the
                // handlers still store the chosen modes.
                FillColorComboBox();
                FillColorApplyOnComboBox();

                if (m_objColumnInfo == null)
                {
                    PopulateColumns();
                }
                // Adds one row per entry in currencies, each with the code as its header value,
                // which CreatKeyArrayList and ProcessMessage match against.
                PopulateRows();

                // Fixed row-header width of 60 pixels, wide enough for the three-letter codes.
                m_dgvGridView.RowHeadersWidth = 60;

                // A result of -1 from the pair lookup leaves the matrix empty and unsubscribed;
                // the grid still shows its headers.
                if (CUIFunctions.GetIntlFOREXSpotSymbolAndFTCodeInfo(ref m_objFOREXSpotSymbolAndFTCodeHashtable) == -1)
                {
                    return;
                }

                CreatKeyArrayList();

                SendBCastRequest();

            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetAttributes()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Adds the two colour bases and selects the stored SymbolToCompare text when it is
        /// non-empty, otherwise "Tick". Returns 0, or -1 after logging a failure.
        /// </summary>
        private short FillColorComboBox()
        {
            try
            {
                m_TPComboBoxColor.Items.Add("Tick");
                m_TPComboBoxColor.Items.Add("%Change");
                if (SymbolToCompare != "" && SymbolToCompare != null)
                    m_TPComboBoxColor.Text = SymbolToCompare;
                else
                    m_TPComboBoxColor.SelectedIndex=0;
                return 0;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillColorComboBox()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
                return -1;
            }
        }

        /// <summary>
        /// Records the chosen basis in the filter criteria and repaints every cell for the new
        /// basis.
        /// </summary>
        private void m_TPComboBoxColor_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_strSymbolToCompare = m_TPComboBoxColor.Text;
                ColorApplyOnComboBoxColorChange();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxColor_SelectedIndexChanged()", ex.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Repaints every existing cell for the current colour basis without touching values. In
        /// %Change mode, each cell's pair key is the row header plus the column header text, for
        /// example "EUR" + "USD" = "EURUSD". That key is looked up in m_objPercentChangeHashtable
        /// and the sign picks the colour. In Tick mode, every cell is reset to neutral, because
        /// tick colours only come from later price moves in ProcessMessage.
        /// </summary>
        private void ColorApplyOnComboBoxColorChange()
        {
            try
            {
                string l_strCellValue = "";
                if (m_TPComboBoxColor.Text == "%Change")
                {
                    for (Int32 l_nRow = 0; l_nRow < m_dgvGridView.Rows.Count; l_nRow++)
                    {
                        for (Int32 l_nCol = 0; l_nCol < m_dgvGridView.Columns.Count; l_nCol++)
                        {
                            l_strCellValue = m_dgvGridView.Rows[l_nRow].HeaderCell.Value.ToString() + m_dgvGridView.Columns[l_nCol].HeaderText.ToString();

                            // Cells with no stored change, including the diagonal pairs such as
                            // "USDUSD" and any pair without a feed, fall through to the neutral
                            // stripe below.
                            if (m_objPercentChangeHashtable.ContainsKey(l_strCellValue))
                            {
                                if (Convert.ToDouble(m_objPercentChangeHashtable[l_strCellValue]) > 0)
                                {
                                    // Font target: restores the row stripe behind the cell and
                                    // puts the up colour on the text. Even rows use m_RowBackColor
                                    // and odd rows m_AlternatingBackColor, so row 3 gets the
                                    // alternating colour.
                                    if (m_TPComboBoxColorApplyOn.Text == "Font")
                                    {
                                        if (l_nRow % 2 == 0)
                                        {
                                            m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.BackColor = m_RowBackColor;
                                        }
                                        else
                                        {
                                            m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.BackColor = m_AlternatingBackColor;
                                        }
                                        m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (m_TPComboBoxColorApplyOn.Text == "Cell")
                                    {
                                        m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.BackColor = m_UpTickColor;
                                        m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.ForeColor = m_RowForeColor;
                                    }
                                }
                                else if (Convert.ToDouble(m_objPercentChangeHashtable[l_strCellValue]) < 0)
                                {
                                    if (m_TPComboBoxColorApplyOn.Text == "Font")
                                    {
                                        if (l_nRow % 2 == 0)
                                        {
                                            m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.BackColor = m_RowBackColor;
                                        }
                                        else
                                        {
                                            m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.BackColor = m_AlternatingBackColor;
                                        }
                                        m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.ForeColor = m_DownTickColor;
                                    }
                                    else if (m_TPComboBoxColorApplyOn.Text == "Cell")
                                    {
                                        m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.BackColor = m_DownTickColor;
                                        m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.ForeColor = m_RowForeColor;
                                    }
                                }
                                else
                                {
                                    if (l_nRow % 2 == 0)
                                    {
                                        m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.BackColor = m_RowBackColor;
                                        m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.ForeColor = m_RowForeColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.BackColor = m_AlternatingBackColor;
                                        m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.ForeColor = m_RowForeColor;
                                    }
                                }
                            }
                            else
                            {
                                if (l_nRow % 2 == 0)
                                {
                                    m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.BackColor = m_RowBackColor;
                                    m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.ForeColor = m_RowForeColor;
                                }
                                else
                                {
                                    m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.BackColor = m_AlternatingBackColor;
                                    m_dgvGridView.Rows[l_nRow].Cells[l_nCol].Style.ForeColor = m_RowForeColor;
                                }
                            }
                        }
                    }
                }
                else if (m_TPComboBoxColor.Text == "Tick")
                {
                    for (Int32 l_nColumn = 0; l_nColumn < m_dgvGridView.Columns.Count; l_nColumn++)
                    {
                        for (Int32 l_nRows = 0; l_nRows < m_dgvGridView.Rows.Count; l_nRows++)
                        {
                            if (l_nRows % 2 == 0)
                            {
                                m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.ForeColor = m_RowForeColor;
                                m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.BackColor = m_RowBackColor;
                            }
                            else
                            {
                                m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.BackColor = m_AlternatingBackColor;
                                m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.ForeColor = m_RowForeColor;
                            }
                        }
                    }
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ColorApplyOnComboBoxColorChange()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Adds the two colour targets and selects the stored Symbol text when it is non-empty,
        /// otherwise "Font". The selection raises the handler that fills m_strColorApplyOn. Returns
        /// 0, or -1 after logging.
        /// </summary>
        private short FillColorApplyOnComboBox()
        {
            try
            {
                m_TPComboBoxColorApplyOn.Items.Add("Font");
                m_TPComboBoxColorApplyOn.Items.Add("Cell");

                if (Symbol != "" && Symbol != null)
                {
                    m_TPComboBoxColorApplyOn.Text = Symbol;
                }
                else
                {
                    m_TPComboBoxColorApplyOn.SelectedIndex=0;
                }
                return 0;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillColorApplyOnComboBox()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
                return -1;
            }
        }

        /// <summary>
        /// Moves existing tick colours between text and background without recomputing them.
        /// Switching to Font takes any cell whose background equals a tick colour, restores its
        /// stripe and puts that colour on the text. Switching to Cell does the reverse for text
        /// coloured with a tick colour. Cells in neutral colours are left alone.
        /// </summary>
        private void m_TPComboBoxColorApplyOn_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {

                // Stores the choice in the filter criteria, the same way the colour combo stores
                // SymbolToCompare.
                m_stFilterCriteria.m_strSymbol = m_TPComboBoxColorApplyOn.Text;
                if (m_TPComboBoxColorApplyOn.Text == "Font")
                {
                    for (Int32 l_nColumn = 0; l_nColumn < m_dgvGridView.Columns.Count; l_nColumn++)
                    {
                        for (Int32 l_nRows = 0; l_nRows < m_dgvGridView.Rows.Count; l_nRows++)
                        {
                            // Detection is by colour equality, so it relies on m_UpTickColor and
                            // m_DownTickColor matching what was painted.
                            if (m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.BackColor == m_DownTickColor)
                            {
                                if (l_nRows % 2 == 0)
                                {
                                    m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.BackColor = m_RowBackColor;
                                }
                                else
                                {
                                    m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.BackColor = m_AlternatingBackColor;
                                }
                                m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.ForeColor = m_DownTickColor;
                            }
                            else if (m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.BackColor == m_UpTickColor)
                            {
                                if (l_nRows % 2 == 0)
                                {
                                    m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.BackColor = m_RowBackColor;
                                }
                                else
                                {
                                    m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.BackColor = m_AlternatingBackColor;
                                }
                                m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.ForeColor = m_UpTickColor;
                            }
                        }
                    }
                }
                else if (m_TPComboBoxColorApplyOn.Text == "Cell")
                {
                    for (Int32 l_nColumn = 0; l_nColumn < m_dgvGridView.Columns.Count; l_nColumn++)
                    {
                        for (Int32 l_nRows = 0; l_nRows < m_dgvGridView.Rows.Count; l_nRows++)
                        {
                            if (m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.ForeColor == m_DownTickColor)
                            {
                                m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.ForeColor = m_RowForeColor;
                                m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.BackColor = m_DownTickColor;
                            }
                            else if (m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.ForeColor == m_UpTickColor)
                            {
                                m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.ForeColor = m_RowForeColor;
                                m_dgvGridView.Rows[l_nRows].Cells[l_nColumn].Style.BackColor = m_UpTickColor;
                            }
                        }
                    }
                }
                // Saved only after conversion, so ProcessMessage switches to the new target once
                // existing cells already match it.
                m_strColorApplyOn = m_TPComboBoxColorApplyOn.Text;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxColorApplyOn_SelectedIndexChanged()", ex.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Builds one 60-pixel text column per currency code with a white cell template. Each
        /// column is added inside its own try, so one failing column is logged and the rest are
        /// still added.
        /// </summary>
        private void PopulateColumns()
        {
            // Cells are edited only from code; the designer also sets the grid read-only.
            m_dgvGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (string sValue in currencies)
            {
                try
                {
                    DataGridViewColumn col;
                    col = new DataGridViewColumn();
                    col.HeaderText = sValue;
                    col.Width = 60;
                    DataGridViewTextBoxCell dataGridViewCell = new DataGridViewTextBoxCell();
                    dataGridViewCell.Style.BackColor = Color.White;
                    col.CellTemplate = dataGridViewCell;
                    m_dgvGridView.Columns.Add(col);
                }
                catch (Exception objException)
                {
                    CErrorLog.WriteLog(m_strFormName, "PopulateColumns()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
                }
            }
        }

        /// <summary>
        /// Adds a row for each code in currencies, in array order. Row index parity drives the
        /// even/odd striping used by every colour routine.
        /// </summary>
        private void PopulateRows()
        {
            try
            {
                m_dgvGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
                DataGridViewRow row;
                foreach (string sValue in currencies)
                {
                    row = new DataGridViewRow();
                    row.HeaderCell.Value = sValue;
                    m_dgvGridView.Rows.Add(row);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "PopulateRows()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Builds a subscription key for every row/column pair found in the spot-symbol table. The
        /// pair is the row header value plus the column header value, for example "EUR" + "USD" =
        /// "EURUSD". If the table maps that pair to 12, the key is "12|SEURUSD". Pairs missing from
        /// the table, such as "USDUSD" when it is not listed, get no key.
        /// </summary>
        private void CreatKeyArrayList()
        {
            try
            {
                string strKey = "";
                string strSexKey = "";

                for (Int32 l_nRow = 0; l_nRow < m_dgvGridView.Rows.Count; l_nRow++)
                {
                    for (Int32 l_nCol = 0; l_nCol < m_dgvGridView.Columns.Count; l_nCol++)
                    {
                        // Uses HeaderCell.Value here, while the colour routines use HeaderText;
                        // both read the header set from the profile's display name.
                        strKey = m_dgvGridView.Rows[l_nRow].HeaderCell.Value.ToString() + m_dgvGridView.Columns[l_nCol].HeaderCell.Value.ToString();

                        if (m_objFOREXSpotSymbolAndFTCodeHashtable.ContainsKey(strKey))
                        {
                            strSexKey = m_objFOREXSpotSymbolAndFTCodeHashtable[strKey].ToString() + '|' + "S" + strKey;
                            // Appends without clearing, so calling this twice would add each key
                            // twice.
                            m_arrKeys.Add(strSexKey);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CreatKeyArrayList()", ex.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Arms message processing, fetches the current subscription limits and, if m_arrKeys is
        /// non-empty, either sends the subscribe request or warns the user. On refusal it disarms
        /// ProcessMessage and clears the key list, so later messages and the close-time unsubscribe
        /// carry no keys.
        /// </summary>
        private void SendBCastRequest()
        {
            try
            {
                // Set before the limit check so that an accepted subscription lets ProcessMessage
                // run; an empty key list leaves it true.
                m_bCheckMaxLimit = true;
                if (m_objGetBCastRequest != null)
                {
                    // Without a handler attached, m_objArrayListKeyCheck keeps whatever it held
                    // before.
                    m_objArrayListKeyCheck = m_objGetBCastRequest();
                }
                if (m_arrKeys.Count > 0)
                {
                    bool bLimitExeedFlag = IsHashKeyExist(m_arrKeys);
                    if (bLimitExeedFlag)
                    {
                        m_objSendBCastRequest(this, m_arrKeys);
                    }
                    else
                    {
                        m_bCheckMaxLimit = false;
                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_arrKeys.Clear();
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SendBCastRequest()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }


        /// <summary>
        /// This method check all the arraylist key exist in the hashtable.
        /// </summary>
        /// <param name="f_arrayKey">k_arrKeys.</param>
        /// <returns>bool </returns>
        public bool IsHashKeyExist(ArrayList f_arrayKey)
        {
            int nMaxLimit = Convert.ToInt32(m_objArrayListKeyCheck[0].ToString());
            int nCurrentKeyCount = (int)m_objArrayListKeyCheck[1];
            Hashtable objHashKey = new Hashtable();
            objHashKey = (Hashtable)m_objArrayListKeyCheck[2];
            int nNewKeyCout = 0;
            // Fast path: even if every requested key were new, current + requested would stay
            // within the maximum.
            if (nCurrentKeyCount > (nMaxLimit - f_arrayKey.Count))
            {
                foreach (string sKey in f_arrayKey)
                {
                    if (!(objHashKey.Contains(sKey)))
                    {
                        nNewKeyCout = nNewKeyCout + 1;
                    }
                }
            }
            else
            {
                return true;
            }
            if ((nMaxLimit - (nCurrentKeyCount + nNewKeyCout)) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns whether f_strKey is one of this matrix's subscription keys, with an empty list
        /// always giving false. The comparison uses the string equality of ArrayList.Contains.
        /// </summary>
        public bool IsKeyExist(string f_strKey)
        {
            bool bKeyExistFalg = false;
            if (m_arrKeys.Count > 0)
            {
                if (m_arrKeys.Contains(f_strKey))
                {
                    bKeyExistFalg = true;
                }
                else
                {
                    bKeyExistFalg = false;
                }
            }
            else
            {
                bKeyExistFalg = false;
            }
            return bKeyExistFalg;
        }

        /// <summary>
        /// Handles message code 1, a FOREX touchline. Every other code is ignored and still returns
        /// 0, and an exception returns -1 after logging. For a touchline whose key is in m_arrKeys,
        /// it scales the raw prices, derives the net and percent change and stores the percent
        /// change. It then locates the cell by base and quote code and writes the value, tooltip
        /// and colours according to the colour basis and target. While m_bCheckMaxLimit is false,
        /// nothing is processed.
        /// </summary>
        public short ProcessMessage(TickerPlant_Common.CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                string strSymbol = "";
                double ltp = 0, netChg = 0, per_Chg = 0;
                double Bid = 0, Ask = 0, Close = 0;
                string strFrmPairCode = "";
                string ToPairCode = "";
                int currencIndex = -1;
                int columnIndex = -1;

                double multiplier = 0;
                if (m_bCheckMaxLimit == true)
                {
                    int nSegmentId = f_objGeneralMessage.GetSegmentId();
                    int nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                    int nMsgCode = f_objGeneralMessage.GetMsgCode();
                    switch (nMsgCode)
                    {
                        case 1:
                            TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline l_objTickerPlantIntlFOREXTouchline = (TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;
                            string ls_strKey = "";
                            String ltp_strSymbolName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantIntlFOREXTouchline.m_btExchangeSymbol);
                            int l_nPairCode = l_objTickerPlantIntlFOREXTouchline.m_nFTCode;

                            // Builds the key from segment, instrument type, feed code and exchange
                            // symbol. Only messages whose key matches an entry built by
                            // CreatKeyArrayList are shown.
                            TickerPlant_INTL_FOREX.CINTL_FOREXSpotTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, l_nPairCode, ASCIIEncoding.ASCII.GetBytes(ltp_strSymbolName), ref ls_strKey);
                            if (m_arrKeys.Contains(ls_strKey))
                            {
                                // Drops the first character of the exchange symbol, so "SEURUSD"
                                // becomes "EURUSD", matching the "S" prefix added to the pair in
                                // the subscription key.
                                strSymbol = ltp_strSymbolName.Substring(1, ltp_strSymbolName.Length - 1);
                                // Prices arrive as integers scaled by a power of ten. With
                                // m_nPriceMultiplier 4 the factor is 0.0001, so a raw close rate
                                // of 10850 becomes 1.085, rounded to four decimals.
                                multiplier = 1 / System.Math.Pow(10, l_objTickerPlantIntlFOREXTouchline.m_nPriceMultiplier);
                                // The displayed last traded price is the OHLC close rate, while
                                // Close holds the previous close used as the change base.
                                ltp = System.Math.Round(l_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate * multiplier, 4);
                                Bid = System.Math.Round(l_objTickerPlantIntlFOREXTouchline.m_nBidRate * multiplier, 4);
                                Ask = System.Math.Round(l_objTickerPlantIntlFOREXTouchline.m_nAskRate * multiplier, 4);
                                Close = System.Math.Round(l_objTickerPlantIntlFOREXTouchline.m_nPreviousCloseRate * multiplier, 4);
                                // Changes stay 0 when either price is 0, which also prevents
                                // dividing by a zero previous close. Example: ltp 1.085 and Close
                                // 1.08 give netChg 0.005 and per_Chg 0.005 / 1.08 * 100 = 0.463.
                                if (ltp != 0 && Close != 0)
                                {
                                    netChg = ltp - Close;
                                    netChg = System.Math.Round(netChg, 4);
                                }
                                if (ltp != 0 && Close != 0)
                                {
                                    per_Chg = ((ltp - Close) / Close) * 100;
                                    per_Chg = System.Math.Round(per_Chg, 4);
                                }

                                // The timestamp counts seconds from 1 Jan 1980. With a zero
                                // time-zone offset the text is labelled " IST"; otherwise it
                                // carries no zone label.
                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                {
                                    m_strLastUpdateTime = DateTime.Parse("1-1-1980").AddSeconds(l_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                }
                                else
                                {
                                    m_strLastUpdateTime = DateTime.Parse("1-1-1980").AddSeconds(l_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp).ToString("dd-MMMM-yyyy HH:mm");
                                }
                                int i = 0, j = 0;

                                // The first three letters are the base currency, matched against
                                // row headers, and the remainder the quote currency, matched
                                // against column headers; "EURUSD" gives "EUR" and "USD".
                                strFrmPairCode = strSymbol.Substring(0, 3);
                                ToPairCode = strSymbol.Substring(3, strSymbol.Length - 3);

                                // Kept per pair so that switching the colour basis to %Change can
                                // repaint all cells from the latest values.
                                if (!(m_objPercentChangeHashtable.ContainsKey(strSymbol)))
                                {
                                    m_objPercentChangeHashtable.Add(strSymbol, per_Chg);
                                }
                                else
                                {
                                    m_objPercentChangeHashtable[strSymbol] = per_Chg;

                                }
                                // Tooltip text for the change: the value with a '%' suffix, or
                                // plain "0" when there is no change.
                                string strPer_Chg="";
                                if(per_Chg!=0)
                                {
                                    strPer_Chg = per_Chg.ToString() + '%';
                                }
                                else
                                {
                                    strPer_Chg="0";
                                }


                                #region<SearchRow and Column index>

                                // Headers are upper-cased before comparing, while the symbol parts
                                // are used as received. If either search fails, the index stays -1
                                // and the cell is skipped.
                                for (i = 0; i < m_dgvGridView.Rows.Count; i++)
                                {
                                    if (m_dgvGridView.Rows[i].HeaderCell.Value.ToString().ToUpper() == strFrmPairCode)
                                    {
                                        currencIndex = i;
                                        break;
                                    }
                                }
                                for (j = 0; j < m_dgvGridView.Columns.Count; j++)
                                {
                                    if (m_dgvGridView.Columns[j].HeaderText.ToString().ToUpper() == ToPairCode)
                                    {
                                        columnIndex = j;
                                        break;
                                    }
                                }
                                #endregion

                                try
                                {
                                    if (currencIndex != -1 && columnIndex != -1)
                                    {



                                    // Tooltip lists symbol, last price, bid, ask, net change,
                                    // percent change and previous close, one per line.
                                    m_dgvGridView.Rows[currencIndex].Cells[columnIndex].ToolTipText = strSymbol+"\n"+ "LTP           :" + ltp + "\n" + "Bid            :" + Bid + "\n" + "Ask           :" + Ask + "\n" + "NetChg     :" + netChg + "\n" + "%Chg       :" + strPer_Chg + "\n" + "Close        :" + Close;

                                    // Nothing below runs while m_strColorApplyOn is neither "Font"
                                    // nor "Cell", so only the tooltip changes then.
                                    if (m_strColorApplyOn == "Font")
                                    {

                                        if (m_TPComboBoxColor.Text == "Tick")
                                        {
                                            // Tick mode compares the new price with the value
                                            // already in the cell. A higher price paints the text
                                            // in the up colour, a lower one in the down colour,
                                            // and an equal price changes neither the value nor the
                                            // colour.
                                            if (m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value != null && Convert.ToDouble(m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value) != 0)
                                            {
                                                if (ltp > Convert.ToDouble(m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value))
                                                {
                                                    m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value = ltp;
                                                    m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.ForeColor = m_UpTickColor;
                                                }
                                                else if (ltp < Convert.ToDouble(m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value))
                                                {
                                                    m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value = ltp;
                                                    m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.ForeColor = m_DownTickColor;
                                                }
                                            }
                                            else
                                            {
                                                m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value = ltp;
                                                m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.ForeColor = m_RowForeColor;
                                            }

                                        }
                                        else if (m_TPComboBoxColor.Text == "%Change")
                                        {
                                            m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value = ltp;
                                            m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.ForeColor = m_RowForeColor;

                                            if (per_Chg > 0)
                                            {
                                                m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.ForeColor = m_UpTickColor;
                                            }
                                            else if (per_Chg < 0)
                                            {
                                                m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.ForeColor = m_DownTickColor;
                                            }
                                        }

                                        // In Font mode the background is always reset to the row's
                                        // stripe, which clears any colour left from Cell mode.
                                        if (currencIndex % 2 == 0)
                                        {
                                            m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.BackColor = m_RowBackColor;
                                        }
                                        else
                                        {
                                            m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.BackColor = m_AlternatingBackColor;
                                        }
                                    }
                                    else if (m_strColorApplyOn == "Cell")
                                    {
                                        // Cell mode mirrors Font mode but paints the background.
                                        // On equal prices the background keeps its previous
                                        // colour.
                                        if (m_TPComboBoxColor.Text == "Tick")
                                        {
                                            if (m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value != null && Convert.ToDouble(m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value) != 0)
                                            {
                                                if (ltp > Convert.ToDouble(m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value))
                                                {
                                                    m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value = ltp;
                                                    m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.BackColor = m_UpTickColor;
                                                }
                                                else if (ltp < Convert.ToDouble(m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value))
                                                {
                                                    m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value = ltp;
                                                    m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.BackColor = m_DownTickColor;
                                                }
                                            }
                                            else
                                            {
                                                m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value = ltp;
                                                if (currencIndex % 2 == 0)
                                                {
                                                    m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.BackColor = m_RowBackColor;
                                                }
                                                else
                                                {
                                                    m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.BackColor = m_AlternatingBackColor;
                                                }
                                            }
                                        }
                                        else if (m_TPComboBoxColor.Text == "%Change")
                                        {
                                            // The stripe is set first and overridden by a tick
                                            // colour when the change is non-zero, so a zero change
                                            // shows the plain stripe.
                                            m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Value = ltp;
                                            if (currencIndex % 2 == 0)
                                            {
                                                m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.BackColor = m_RowBackColor;
                                            }
                                            else
                                            {
                                                m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.BackColor = m_AlternatingBackColor;
                                            }
                                            if (per_Chg > 0)
                                            {
                                                m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.BackColor = m_UpTickColor;
                                            }
                                            else if (per_Chg < 0)
                                            {
                                                m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.BackColor = m_DownTickColor;
                                            }
                                        }
                                        // In Cell mode the text is always the normal fore colour,
                                        // whatever the background.
                                        m_dgvGridView.Rows[currencIndex].Cells[columnIndex].Style.ForeColor = m_RowForeColor;
                                    }
                                }
                                    }
                                catch (Exception)
                                {
                                }

                            }
                            // Breaks out of case 1 whether or not the key matched.
                            break;
                    }
                }
                return 0;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
                return -1;
            }
        }

        string IGeneralUIWindow.GetWindowName()
        {
            return "CFrmCrossCurrencyMatrix";
        }

        /// <summary>
        /// Window bounds, state and name let the host save and restore this window, for example in
        /// a workspace.
        /// </summary>
        Rectangle IGeneralUIWindow.GetWindowRectangle()
        {
            return (this.Bounds);
        }

        FormWindowState IGeneralUIWindow.GetWindowState()
        {
            return this.WindowState;
        }

        /// <summary>
        /// Hands this form's subscription keys back with control type 1 when the form closes; after
        /// a refused subscription the list is empty.
        /// </summary>
        public void CFrmCrossCurrencyMatrix_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            m_objSendDelBCastRequest(m_arrKeys, 1);
        }

        /// <summary>
        /// Grows the grid font by 2 points while the rounded size is 20 or less, so the largest
        /// reachable size is 22. The default 8.25 rounds to 8 and becomes 10. The same size is
        /// applied to cells and both header styles. The family comes from the grid's Font and the
        /// style from the current cell font. The new size is also written into the workspace visual
        /// settings.
        /// </summary>
        private void m_btnZoomIn_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);

                    m_dgvGridView.RowHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception ED)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ED.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Shrinks the grid font by 2 points while the rounded size is at least 10, so the smallest
        /// reachable size is 8. From the default 8.25, rounded to 8, nothing changes. Headers
        /// follow the cells, and the workspace settings record the new size.
        /// </summary>
        private void m_btnZoomOut_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                    m_dgvGridView.RowHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception ED)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ED.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Clears every column and adds the first m_nNoOfSelectedColumns entries of the profile.
        /// Each column is keyed by its ASCII-decoded name, headed by its display name, given its
        /// width and alignment and made not sortable, so user sorting cannot reorder the currency
        /// rows.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_dgvGridView.Columns.Clear();
                // Stops columns being generated automatically if a data source is bound.
                this.m_dgvGridView.AutoGenerateColumns = false;
                for (int n = 0; n < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; n++)
                {
                    this.m_dgvGridView.Columns.Add(
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btDisplayName)
                        );
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName)].DataPropertyName
                        = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName);
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName)].Width
                        = f_objColumnInfo.m_objColumnAttr[n].m_nWidth;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName)].DefaultCellStyle.Alignment
                        = f_objColumnInfo.m_objColumnAttr[n].m_Alignment;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName)].HeaderCell.Style.Alignment
                        = f_objColumnInfo.m_objColumnAttr[n].m_Alignment;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[n].m_btName)].SortMode
                        = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Snapshots the current column layout into m_objColumnInfo, then opens the field chooser
        /// modally with both the default profile and the current one. An applied selection arrives
        /// through m_objFrmUISelectFields_m_eventApplySelectFields before the dialog is disposed.
        /// </summary>
        private void m_MenuItemSelectFields_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                CUIColumnInfo objDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref objDefaultColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Saves the current column layout for this form name and confirms it with a top-most
        /// message box.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Drops any data source and rebuilds the columns from the chosen profile. The new columns
        /// hold no values until new ticks arrive.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Opens the visual settings dialog modally, pre-filled from the grid's current look.
        /// Changes come back through m_objVisualSettings_SetNewVisualSettings, which also closes
        /// the dialog.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Applies a stored visual-settings structure during setup. It sets grid stripes, text,
        /// grid lines, fonts and header colours, and copies the tick and stripe colours into the
        /// fields the colouring code compares against. Empty label colours fall back to the default
        /// label colours, and a missing label font name or zero size falls back to Tahoma 12 bold,
        /// the same as the designer's label.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The empty area of the grid takes the even-row colour so it blends with the rows.
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                System.Drawing.Font m_objNewFonts = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.DefaultCellStyle.Font = m_objNewFonts;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = m_objNewFonts;
                this.m_dgvGridView.RowHeadersDefaultCellStyle.Font = m_objNewFonts;

                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    System.Drawing.Font l_display = new Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)System.Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_display;
                }
                else
                {
                    System.Drawing.Font l_displayFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_displayFont;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Resizes the label panel to the text box, whose height follows its font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Builds a settings structure from the grid's and label's current look plus the tick
        /// colours, for the dialog to start from. On an exception it logs and returns whatever was
        /// filled so far.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSetting = new CVisualSettingStructure();
            try
            {
                objVisualSetting.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSetting.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSetting.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSetting.m_strFontName = this.m_dgvGridView.DefaultCellStyle.Font.Name;
                objVisualSetting.m_nFontSize = (Single)this.m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSetting.m_nFontStyle = this.m_dgvGridView.DefaultCellStyle.Font.Style;
                objVisualSetting.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                objVisualSetting.m_stGridColor = this.m_dgvGridView.GridColor;
                objVisualSetting.m_stColorDownTick = m_DownTickColor;
                objVisualSetting.m_stColorUpTick = m_UpTickColor;
                objVisualSetting.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSetting.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
            return objVisualSetting;
        }

        /// <summary>
        /// Applies settings chosen in the dialog. Unlike SetVisualSetting, label colours and font
        /// are applied as given, without fallbacks. Stored colours are updated before
        /// ColorApplyOnComboBoxColorChange, so existing cells are repainted in the new colours. The
        /// structure becomes the workspace copy, the dialog is closed and, when f_bSave is true,
        /// the settings are written to storage.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                ColorApplyOnComboBoxColorChange();


                this.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.RowHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;


                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// After the user drags a column, re-snapshots the layout into m_objColumnInfo so a later
        /// save or field selection sees the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (System.Exception E)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", E.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Copies the new width into the profile entry at the column's display position.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// Before the menu shows, Export Excel is enabled only when licensing allows it for the
        /// FOREX category, the grid has rows and CUIFunctions.ExportToExcel is set. The window size
        /// is also captured for the title toggle.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The below "if" checks whether the Export to excel option is available in licensing
            if (CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_LICENSING_CATAGORY.CATEGORY_INT_FOREX, CExcelConstant.VALUE_21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
            }
            m_objSavedWindowSize = Size;
        }

        /// <summary>
        /// Checking Float remembers the current location, detaches the form from its MDI parent and
        /// lets the base form float it. Unchecking returns it to the remembered location and
        /// re-docks it.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objLocationBeforeFloat = Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (System.Exception E)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", E.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Showing the title restores the caption from Tag along with the control box; hiding it
        /// clears both. The form is then resized to m_objSavedWindowSize, last captured on load and
        /// when the context menu opens.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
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
                this.Size = m_objSavedWindowSize;
            }
            catch (System.Exception E)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", E.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Shows or hides the zoom and colour panel and records the state in m_bIsHeaderVisible,
        /// which SetAttributes uses to restore the menu tick.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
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
            catch (System.Exception E)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", E.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Clicks on the header panel or the grid bring this window to the front.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Applies the scroll-bar mode to the grid, unticks all four menu entries and ticks the one
        /// matching the mode. It also stores the mode in the base-form ScrollBars, which
        /// SetAttributes reads back.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem l_objItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", objException.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Parent menu entry; the choices are handled by the four items below.
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        #region "Print and Export"

        /// <summary>
        /// Refreshes the form, then sets the grid as the print source with the caption from Tag as
        /// both title and heading, and opens the preview.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.Refresh();
                string strDetHead = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strDetHead);
                PrintPreview();
            }
            catch (System.Exception E)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", E.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Same setup as the preview, but prints directly.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                string strDetHead = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strDetHead);
                this.Print();
            }
            catch (System.Exception E)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", E.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Exports the grid through the base form with this form's identifier and a
        /// "Forex&gt;&gt;FX Matrix" heading.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenExcelForCsvvString(m_dgvGridView, this, "CFrmCrossCurrencyMatrix", "Forex>>FX Matrix", "");
            }
            catch (System.Exception E)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", E.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }
        #endregion

        /// <summary>
        /// When editing ends, restores the label colours from the workspace settings, undoing the
        /// menu colours set on mouse down.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// On click, selects the whole placeholder heading so typing replaces it, and switches to
        /// menu colours while editing. The designer upper-cases input, so the placeholder is
        /// compared in upper case.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {

            // Keeps the heading text in the base-form label field, which SetAttributes writes back
            // into the box.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Enter moves focus to the body panel, ending the edit and triggering the colour restore.
        /// Any other key while the placeholder is shown clears it first.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.Text = "";
            }


        }

        /// <summary>
        /// Shows or hides the heading panel and records the state in m_bIsLabelVisible for
        /// SetAttributes.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form receives these keys before its controls.
        /// Escape closes the form, and Ctrl with plus or minus on either keypad or main keyboard
        /// runs the zoom handlers.
        /// </summary>
        private void CFrmCrossCurrencyMatrix_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    this.Close();
                }
                else if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmCrossCurrencyMatrix", "CFrmCrossCurrencyMatrix_KeyDown()", ex.Message, (short)CFreeConstants.ERRORNO.frmCrossCurrencyMatrix);
            }
        }

        /// <summary>
        /// Raises the base-form copy event with this form; failures are logged under the
        /// market-watch error number.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmCrossCurrencyMatrix", "m_ToolStripMenuItemCopyObject_Click()", objException.Message, (short)CFreeConstants.ERRORNO.frmMarketWatch);
            }
        }

        /// <summary>
        /// Raises the base-form cut event with this form; failures are logged like the copy
        /// handler's.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmCrossCurrencyMatrix", "m_ToolStripMenuItemCutObject_Click()", objException.Message, (short)CFreeConstants.ERRORNO.frmMarketWatch);
            }
        }

        /// <summary>
        /// Closing runs FormClosing, which sends the unsubscribe request.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizes the form and records it as minimized and not maximized, which the restore
        /// handler reads.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Clears the minimized flag, marks the form as maximized and hands it to the base form's
        /// Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// For a workspace-loaded form, the first Restore sets a fixed 550 by 268 size at (235,
        /// 146) and clears the flag. After that, a minimized and not-maximized form is maximized,
        /// while a maximized form returns to m_objRestoreSize and m_objLocation and is marked not
        /// maximized.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = new System.Drawing.Size(550, 268);
                this.Location = new System.Drawing.Point(235, 146);
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
    }
}
