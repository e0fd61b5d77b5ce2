/*
 * Shows one day's FII investment figures in a grid and refreshes them through the async request
 * cycle of the frmUIBaseAsync base. SetAttributes builds the columns from the column profile,
 * applies the visual settings and calls FormAndProcessRequest, which stores a request in
 * m_stRequestStructure and starts the base async process. ProcessFunctionAsync fills m_objDataSet
 * under a lock on that data set, and CallBackOnMainThread then runs ValidateDate, binds table 0,
 * sets the headers and restyles the grid. Table 0 holds the rows, row 0 of table 1 carries
 * nIndicatorDate and nReleaseTimeStamp, and row 0 of table 2 carries nLastUpdatedDate, the latest
 * date with data. A double-click on an Equity or Debt current-value cell, or the Chart menu item,
 * builds a pipe-separated key for each row and raises the chart event with the selected row's key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace SelveLor
{
	public partial class CFrmFIIInvestments : frmUIBaseAsync
	{
		/// <summary>
		/// Appended as the last field of every chart key that CreateChartKey builds, so each key
		/// ends in "|1".
		/// </summary>
		private const int TERMINAL_KEY_CONSTANT_FOR_INDEX = 1;
		/// <summary>
		/// Returns a fixed name that is the same as the initial value of m_strFormName.
		/// </summary>
		public string GetWindowName()
		{
			return "CFrmFIIInvestments";
		}

		/// <summary>
		/// Passed as the source name to most of the CErrorLog.WriteLog calls in this class.
		/// </summary>
		public string m_strFormName = "CFrmFIIInvestments";

		/// <summary>
		/// Rebuilt by every FormAndProcessRequest call and read later by ProcessFunctionAsync when
		/// it raises the base event. Only the most recent request built here is the one sent.
		/// </summary>
		private tagInfoFeedRequestStructure m_stRequestStructure;
		/// <summary>
		/// Assigned in m_BtnSelectDate_Click from the picker text when that text is not empty.
		/// </summary>
		private CFrmCalender m_objFrmCalender;
		/// <summary>
		/// Holds the select-fields dialog while it is shown modally, so that its apply event can
		/// reach m_objFrmUISelectFields_m_eventApplySelectFields.
		/// </summary>
		private CFrmUISelectFields m_objFrmUISelectFields;

		private Size  l_ObjRestoreSize;
		private Point  l_objLocation;

		/// <summary>
		/// An empty value means that no checked date has been chosen yet. m_BtnApply_Click returns
		/// early in that case, and GetSelectedDate returns this value to callers.
		/// </summary>
		private string m_strSelectedDate = "";
		private string m_strLUT = "";

		/// <summary>
		/// Set to true only while the refresh timer's request is being formed and started.
		/// </summary>
		private bool m_bIsBinded = false;

		/// <summary>
		/// Base title text. It is used for Tag, for the window text and as the caption of the date
		/// message boxes, with the LUT suffix added once data arrives.
		/// </summary>
		private string m_strTitle = "FII Investments";

		/// <summary>
		/// Set to true in SetAttributes when a column profile already exists, meaning a workspace
		/// supplied it. It is reset to false once the visual settings have been applied.
		/// </summary>
		private bool m_bIsComingFromWorkSpace = false;

		/// <summary>
		/// Set to false after a chart is launched, so the next grid MouseUp does not call
		/// BringToFront. The MouseUp handler then sets it back to true.
		/// </summary>
		private bool m_bGridViewBringToFront = true;

		#region GlobalVariables

		/// <summary>
		/// Filled by reference in ProcessFunctionAsync and read in CallBackOnMainThread. Both lock
		/// on this object, so the tables are never read while they are being filled.
		/// </summary>
		public DataSet m_objDataSet = new DataSet();

		/// <summary>
		/// Passed unchanged, together with m_nMsgType, to fireApplychartevent by both chart entry
		/// points.
		/// </summary>
		private string m_strViewType = "CompactChart";
		private int m_nMsgType = 1;

		/// <summary>
		/// Font size of the grid cells, truncated to a whole number, as used by the zoom buttons.
		/// </summary>
		private int m_nCurrentFont = 0;


		/// <summary>
		/// Release timestamp from table 1, formatted as "dd-MMMM-yyyy" and shown after "LUT" in the
		/// title and in Tag.
		/// </summary>
		private string m_strLastUpdateTime = "";
		/// <summary>
		/// Set only once, by the callback's fallback that fills an empty picker with
		/// nLastUpdatedDate.
		/// </summary>
		public string m_strLastUpdateDateTime = "";
		/// <summary>
		/// Becomes true after the first callback that is not a workspace load, so the empty-picker
		/// fallback in CallBackOnMainThread runs at most once.
		/// </summary>
		private bool m_bDateValue = false;
		/// <summary>
		/// Font size that SetGridViewStyle uses for the two current-value columns. The visual
		/// settings and both zoom buttons keep it in step with the grid.
		/// </summary>
		private float m_nFontSizePainting = 0;

		/// <summary>
		/// Both styles are copied from the grid font whenever visual settings are applied. Only the
		/// header style is read back here, by SetGridViewStyle for the current-value column
		/// headers.
		/// </summary>
		FontStyle l_objFontStyle = FontStyle.Regular;
		FontStyle l_objFontStyleHeader = FontStyle.Regular;
		/// <summary>
		/// Set in Load for a fresh open. It tells ValidateDate to take the first response's latest
		/// date without range checks.
		/// </summary>
		private bool m_bFirstTime = false;
		/// <summary>
		/// nLastUpdatedDate formatted as "ddMMMyyyy" and cached after the first response that
		/// includes table 2. Selected dates are checked against it.
		/// </summary>
		private string m_strLatestDate = "";

		#endregion

		/// <summary>
		/// Sizes the form from the base width and height, sets the picker to today and configures
		/// the grid. It also records the grid's top Y and the window size for later layout. An
		/// exception after InitializeComponent is logged and the form is still created.
		/// </summary>
		public CFrmFIIInvestments()
		{
			InitializeComponent();

			try
			{
				Size = new Size(m_nWidth, m_nHeight);
				// Uses the same "ddMMMyyyy" pattern as the picker's CustomFormat, so the text
				// parses back into the picker's value.
				m_DTPSelectDate.Text = DateTime.Now.ToString("ddMMMyyyy");
				SetGridProperties(m_dgvGridView,false);
				SetUIChartAndMarketWatchProperties(true, false, false, false);
				m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
				m_objWindowTitleSize = Size;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "CFrmFIIInvestments()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		#region Form Specific Events

		/// <summary>
		/// A fresh open runs SetAttributes, which sends the first request. A workspace load skips
		/// it here.
		/// </summary>
		private void CFrmFIIInvestments_Load(object sender, EventArgs e)
		{
			try
			{
				m_objWindowTitleSize = Size;

				if (!CheckWorkSpaceLoad)
				{
					m_bFirstTime = true;
					SetAttributes();
				}
				else
				{
					// For a maximised workspace window, the restore size and location fall back to
					// the defaults, so a later Restore has real values to return to.
					if (m_bMaximize)
					{
						m_objRestoreSize = m_objDefaultSize;
						m_objLocation = m_objDefaultLocation;
					}
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "CFrmFIIInvestments_Load()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Stops m_objRefreshTimer so that no refresh tick sends a request for a closed form.
		/// </summary>
		public void CFrmFIIInvestments_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				m_objRefreshTimer.Stop();
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "CFrmFIIInvestments_FormClosed()", ex.Message, (Int16)CErrorLog.WARNING_LOG);

			}
		}

		/// <summary>
		/// The designer sets KeyPreview, so these keys reach the form even while the grid has
		/// focus.
		/// </summary>
		private void CFrmFIIInvestments_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Escape)
				{
					Close();
				}

				// Ctrl with either the numeric-keypad or the main-row plus and minus keys acts
				// like the A+ and A- buttons.
				if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
				{
					m_BtnZoomIn_Click(sender, e);
				}
				else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
				{
					m_BtnZoomOut_Click(sender, e);
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog("CFrmFIIInvestments", "CFrmFIIInvestments_KeyDown()", ex.Message, (Int16)CErrorLog.INFORMATION_LOG);
			}
		}

		#endregion

		#region SetAttributes

		/// <summary>
		/// The order matters here. The columns must exist before the helper columns can be hidden.
		/// The visual settings must be set before SetGridViewStyle can use
		/// m_objVisualSettingWorkSpace. The request is sent before m_strSelectedDate is recorded,
		/// and its result arrives later in CallBackOnMainThread.
		/// </summary>
		public void SetAttributes()
		{
			try
			{
				m_objLabelFormDetails.Text = "FII Investments - daily updates (in rupees billion)";

				//Reported date label
				m_LabelReportedDate.Text = "Reported Date :";
				//Reported date value Label
				m_LableReportedDateValue.Text = "";

				Tag = m_strTitle;
				// A null profile means a fresh open, so the saved web UI settings for this form's
				// Name are read. A non-null profile came from a workspace and is used as it is.
				if (m_objColumnInfo == null)
				{
					m_objColumnInfo = new CUIColumnInfo();					
					ReadWebUISettings(Name, ref m_objColumnInfo);
				}
				else
				{
					m_bIsComingFromWorkSpace = true;
				}
				// Clears and rebuilds every grid column, so any earlier column layout on the grid
				// is discarded.
				UpdateColumnProfileInGridView(m_objColumnInfo);
				
				ContextMenuStrip = m_ContextMenuStrip;
				m_ToolStripHeaderMenuItem.Checked = m_bIsHeaderVisible;
				m_ToolStripTitleMenuItem.Checked = m_bIsTitileVisible;
				m_ToolStripFloatMenuItem.Checked = m_bIsFloatWindow;				

				// The else branch also stores the settings in m_objVisualSettingWorkSpace. The
				// label LostFocus handler and SetGridViewStyle read that field, so it must not be
				// left null.
				if (VisualSettings != null)
				{
					SetVisualSetting(m_objVisualSettingWorkSpace);
				}
				else
				{
					m_objVisualSetting = new CVisualSettingStructure();
					ReadWebVisualSettings(Name, ref m_objVisualSetting);					
					m_objVisualSettingWorkSpace	=	m_objVisualSetting;
					SetVisualSetting(m_objVisualSetting);
				}
				m_bIsComingFromWorkSpace = false;
				SetScrollBars(ScrollBars);

				m_TxtBoxLabel.Text = m_strLabel;
				m_ToolStripLabelMenuItem.Checked = m_bIsLabelVisible;
				// Key and SymbolForChart are helper columns that CreateChartKey adds for charting.
				// They are hidden whenever they exist.
				if (m_dgvGridView.Columns.Contains("Key"))
				{
					m_dgvGridView.Columns["Key"].Visible = false;
				}
				if (m_dgvGridView.Columns.Contains("SymbolForChart"))
				{
					m_dgvGridView.Columns["SymbolForChart"].Visible = false;
				}
				if (m_bCheckWorkSpaceLoad == true)
				{
					m_stFilterCriteria.m_strMonthYear = DateTime.Now.ToString("ddMMMyyyy");
				}
				// A MonthYear of "~" or null counts as no date, so the picker text and the
				// reported-date label are cleared. Otherwise the picker is set to today.
				if (MonthYear != "~" && MonthYear != null)
				{
					m_DTPSelectDate.Value = DateTime.Now;
					m_DTPSelectDate.Text = DateTime.Now.ToString("ddMMMyyyy");
				}
				else
				{
					m_DTPSelectDate.Text = "";
					m_LableReportedDateValue.Text = "";
				}
				FormAndProcessRequest();

				// Records the picker's date in m_strSelectedDate, which is the value
				// m_BtnApply_Click checks.
				if (Convert.ToDateTime(m_DTPSelectDate.Value).ToString("ddMMMyyyy") != "")
				{
					m_stFilterCriteria.m_strMonthYear = DateTime.Now.ToString("ddMMMyyyy");
					m_strSelectedDate = Convert.ToDateTime(m_DTPSelectDate.Value).ToString("ddMMMyyyy");
				}
				else
				{
					m_stFilterCriteria.m_strMonthYear = "";
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Builds one unbound column per profile entry, up to m_nNoOfSelectedColumns. Each column's
		/// name and header text are decoded from ASCII byte arrays. The name also becomes
		/// DataPropertyName, so binding table 0 fills only the columns whose names match table
		/// columns. AutoGenerateColumns is turned off so that columns outside the profile do not
		/// appear. For example, an entry whose name decodes to "nYearlyValueEQ" binds to that
		/// column of table 0, with the entry's width and alignment.
		/// </summary>
		private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
		{
			try
			{
				m_dgvGridView.Columns.Clear();
				m_dgvGridView.AutoGenerateColumns = false;

				for (int l_nIndex = 0; l_nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nIndex++)
				{
					m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName));
					m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName);
					m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth;
					m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;
					m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;

					if (m_bIsSortingAllowed == false)
					{
						// Indexing by l_nIndex is valid because the columns were cleared first, so
						// position l_nIndex is the column just added.
						m_dgvGridView.Columns[l_nIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
					}
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Writes the choice to both the grid and the ScrollBars property, so it is kept with the
		/// form's settings. All four submenu checks are cleared and then only the matching one is
		/// set.
		/// </summary>
		private void SetScrollBars(ScrollBars f_objScrollBar)
		{
			try
			{
				m_dgvGridView.ScrollBars = f_objScrollBar;
				// The cast in the loop depends on the submenu holding only ToolStripMenuItem
				// entries, which is how the designer fills it.
				foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripScrollBarsMenuItem.DropDownItems)
				{
					l_objToolStripMenuItem.Checked = false;
				}

				ScrollBars = f_objScrollBar;

				switch (f_objScrollBar)
				{
					case ScrollBars.Both:
						m_ToolStripBothMenuItem.Checked = true;
						break;
					case ScrollBars.None:
						m_ToolStripNoneMenuItem.Checked = true;
						break;
					case ScrollBars.Horizontal:
						m_ToolStripHorizontalMenuItem.Checked = true;
						break;
					case ScrollBars.Vertical:
						m_ToolStripVerticalMenuItem.Checked = true;
						break;
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

	
		/// <summary>
		/// Opens the visual settings dialog modally, prefilled by FillSettingStructure. Changes
		/// come back through IntializeNewVisualSettings, and the dialog is disposed once ShowDialog
		/// returns.
		/// </summary>
		private void m_ToolStripVisualSettingsMenuItem_Click(object sender, EventArgs e)
		{
			try
			{

				if (m_dgvGridView != null)
				{
					m_objVisualSettings = new CFrmUIVisualSettings();
					m_objVisualSettings.Owner = this;

					m_objVisualSettings.SetVisualSettings(FillSettingStructure());
					m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_IntializeNewVisualSettings);
					m_objVisualSettings.TopMost = true;
					m_objVisualSettings.ShowDialog();
					m_objVisualSettings.Dispose();
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripVisualSettingsMenuItem_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		
		/// <summary>
		/// Applies the chosen settings to the grid, the label box and the footnote box. It then
		/// closes the dialog and saves to XML only when f_bSave is set. SetGridViewStyle runs last,
		/// because the two current-value columns have their own fonts and would otherwise keep the
		/// old size and style.
		/// </summary>
		private void m_objVisualSettings_IntializeNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
		{
			try
			{
				//Set All color from visual setting
				m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
				m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
				m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
				m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
				m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
				m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
				m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
				// Separate Font instances are made for the grid, its cells and its headers, so
				// that the zoom buttons can later replace the cell and header fonts one at a time.
				Font m_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
				m_dgvGridView.Font = m_objFont;

				m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
				m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
				// Stores the new size for SetGridViewStyle, which sizes the current-value columns
				// from it rather than from the grid font.
				m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
				l_objFontStyle = m_dgvGridView.Font.Style;
				l_objFontStyleHeader = m_dgvGridView.Font.Style;

				//Label Font
				m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
				m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
				m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

				m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
				m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;
	
				
				//keep the visual setting alive for applying it when the window is repacked
				m_objVisualSettingWorkSpace = f_objVisualSettings;
				// Keeps the settings in m_objVisualSettingWorkSpace so that a later LostFocus or
				// SetGridViewStyle call reuses them.
				m_objVisualSettings.Close();
				if (f_bSave)
				{
					WriteXMLVisualSettings(Name, f_objVisualSettings);
				}
				SetGridViewStyle();
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Applies stored settings without a dialog. It falls back to defaults where a label colour
		/// is empty or no label font is stored, and keeps the current header colours where the
		/// stored ones are empty.
		/// </summary>
		private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
		{
			try
			{

				//Set All color from visual setting
				m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
				m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
				m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
				m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
				m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
				m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

				Font m_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
				m_dgvGridView.Font = m_objFont;
			

				//Label Font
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

				
				// A missing label font name or a size of 0 gives Tahoma 12 with style value 1,
				// which is FontStyle.Bold. This matches the label font set in the designer.
				if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
				{
					Font m_objFontTextBoxLabel = new Font("Tahoma",
														  Convert.ToSingle("12"),
														  (FontStyle)Convert.ToInt32("1"));
					m_TxtBoxLabel.Font = m_objFontTextBoxLabel;
				}
				else
				{
					Font m_objFontTextBoxLabel = new Font(f_objVisualSettings.m_strLblFontName,
														  f_objVisualSettings.m_nLblFontSize,
														  f_objVisualSettings.m_nLblFontStyle);
					m_TxtBoxLabel.Font = m_objFontTextBoxLabel;
				}

				if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
				{
					m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
				}
				if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
				{
					m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
				}

				m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
				m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;

				// Updates the font state that SetGridViewStyle reads. The current-value columns
				// pick up the new size on its next run.
				l_objFontStyle = m_dgvGridView.Font.Style;
				l_objFontStyleHeader = m_dgvGridView.Font.Style;
				m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		
		/// <summary>
		/// Takes a snapshot of the current grid and label appearance for the settings dialog. The
		/// font size comes from DefaultCellStyle, which the zoom buttons change, while the font
		/// name and style come from the grid font. If an exception is thrown, the partly filled
		/// structure is still returned.
		/// </summary>
		private CVisualSettingStructure FillSettingStructure()
		{
			//Filling the Visual Setting Structure so as to 
			//use it in openining the visual settings
			CVisualSettingStructure l_objVisualSettingStructure = new CVisualSettingStructure();

			try
			{
				l_objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
				l_objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
				l_objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
				l_objVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
				l_objVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
				l_objVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
				l_objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
				l_objVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
				l_objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
				l_objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
				l_objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
				l_objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
				l_objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
				l_objVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
				l_objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;


			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}

			return l_objVisualSettingStructure;
		}
		
		
		/// <summary>
		/// The interval is 1000 × 60 × 1.5 = 90000 ms, which gives one refresh every 90 seconds.
		/// </summary>
		private void StartRefreshTimer()
		{
			try
			{
				m_objRefreshTimer.Tick += new System.EventHandler(m_objRefreshTimer_Tick);
				m_objRefreshTimer.Interval = Convert.ToInt32(1000*60*1.5);
				m_objRefreshTimer.Start();
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}

		}
		
		/// <summary>
		/// Each tick sends the request again, for the date the picker holds at that moment.
		/// </summary>
		private void  m_objRefreshTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				m_bIsBinded = true;
				FormAndProcessRequest();

				m_bIsBinded = false;

			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		
		/// <summary>
		/// m_bIsLabelVisible keeps the state of the editable heading box so that SetAttributes can
		/// restore it.
		/// </summary>
		private void m_ToolStripLabelMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_ToolStripLabelMenuItem.Checked)
				{
					m_bIsLabelVisible = true;
					m_TxtBoxLabel.Visible = true;
				}
				else
				{
					m_TxtBoxLabel.Visible = false;
					m_bIsLabelVisible = false;
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_objToolStripLabelMenuItem_CheckedChanged()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		
		/// <summary>
		/// Before leaving the MDI parent, the docked location is saved. Unchecking returns the form
		/// to that location and to the size captured when the context menu last opened.
		/// </summary>
		private void m_ToolStripFloatMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_ToolStripFloatMenuItem.Checked)
				{
					m_objDockLocation = this.Location;
					MdiParent = null;
					m_bIsFloatWindow = true;
					FloatChildWindow(true);
				}
				else
				{
					this.Location = m_objDockLocation;
					m_bIsFloatWindow = false;
					FloatChildWindow(false);
				    Size = m_objWindowTitleSize;
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripFloatMenuItem_CheckedChanged()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		
		
		/// <summary>
		/// Tag holds the title text, including the LUT suffix once data has arrived, so showing the
		/// title again restores the full text. The size is reset to the value captured when the
		/// menu opened.
		/// </summary>
		private void m_ToolStripTitleMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_ToolStripTitleMenuItem.Checked)
				{
					this.ControlBox = true;
					this.Text = Tag.ToString();
					m_bIsTitileVisible = true;
				}
				else
				{
					this.Text = "";
					this.ControlBox = false;
					m_bIsTitileVisible = false;
				}
				Size = m_objWindowTitleSize;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripTitleMenuItem_CheckedChanged()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		
		/// <summary>
		/// Hides or shows the whole panel holding the date controls, the zoom buttons and the
		/// caption strip, and keeps the choice in m_bIsHeaderVisible.
		/// </summary>
		private void m_ToolStripHeaderMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_ToolStripHeaderMenuItem.Checked)
				{
					m_PanelFIIHeader.Visible = true;
					m_bIsHeaderVisible = true;
				}
				else
				{
					m_PanelFIIHeader.Visible = false;
					m_bIsHeaderVisible = false;
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripHeaderMenuItem_CheckedChanged()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		#endregion

		#region Date

		/// <summary>
		/// Decides which date the picker shows after a response and fills the reported-date label.
		/// The first response of a fresh open takes the latest date from table 2 without checks.
		/// Later responses cache that latest date and compare the picked date with it. A weekend on
		/// or before it becomes table 1's nIndicatorDate. A weekday on or before it also takes
		/// nIndicatorDate. A date after it shows a message and falls back to the latest date. For
		/// example, if the latest date is a Friday and the next Monday is picked, the user is told
		/// data exists only up to that Friday, and the picker moves back to it.
		/// </summary>
		private void ValidateDate()
		{
			try
			{
				// Cleared first, so a response without a release timestamp does not leave the
				// previous date showing.
				m_LableReportedDateValue.Text = "";
				string l_strMonthYear = "";
				string l_strReleaseDate = "";
				if (m_bFirstTime)
				{
					if (m_objDataSet.Tables.Count > 2)
					{
						// This expects table 2 to have at least one row. An empty table throws,
						// and the exception is logged below, leaving the picker as it was.
						if ((m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != System.DBNull.Value) && (m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != ""))
						{
							m_strLatestDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
							l_strMonthYear = m_strLatestDate;
							m_bFirstTime = false;
						}
					}
				}
				else
				{
					if (m_strLatestDate == "")
					{
						if (m_objDataSet.Tables.Count > 2)
						{
							if ((m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != System.DBNull.Value) && (m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != ""))
							{
								m_strLatestDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
							}
						}

					}

					if (m_strLatestDate != "")
					{
						if (Convert.ToDateTime(m_DTPSelectDate.Value) <= Convert.ToDateTime(m_strLatestDate))
						{
							if (Convert.ToDateTime(m_DTPSelectDate.Value).DayOfWeek == DayOfWeek.Saturday || Convert.ToDateTime(m_DTPSelectDate.Value).DayOfWeek == DayOfWeek.Sunday)
							{
								if (m_objDataSet.Tables.Count > 1)
								{
									if (m_objDataSet.Tables[1].Rows.Count > 0)
									{
										if ((m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != System.DBNull.Value) && (m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != ""))
										{
											l_strMonthYear = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("ddMMMyyyy");

										}
									}

								}
								m_DTPSelectDate.Text = l_strMonthYear.ToUpper();
								// if date selected on saturday or sunday 
								// release date should be adjusted to nIndicatorDate
								// and label should be reset to nIndicator Label
								if (m_objDataSet.Tables[1].Rows.Count > 0)
								{
									if ((m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != System.DBNull.Value) && (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != ""))
									{
										l_strReleaseDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");

									}
								}
								//Reported date value
								if (l_strReleaseDate != "") m_LableReportedDateValue.Text = Convert.ToDateTime(l_strReleaseDate).ToString("dd-MMM-yyyy");
								// Returns here because the weekend branch has already set both the
								// picker and the label, and the shared tail below would only set
								// them again.
								return;
							}
							else
							{
								if (m_objDataSet.Tables.Count > 1)
								{
									if (m_objDataSet.Tables[1].Rows.Count > 0)
									{
										if ((m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != System.DBNull.Value) && (m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != ""))
										{
											l_strMonthYear = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("ddMMMyyyy");
										}
									}

								}
							}
						}
						else
						{
							// During a workspace load the message box is not shown, and the latest
							// date is used without it.
							if (m_bCheckWorkSpaceLoad)
							{
								l_strMonthYear = m_strLatestDate;
							}
							else
							{
								CTopMostMessageBox.Show("Data available till " + m_strLatestDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								l_strMonthYear = m_strLatestDate;
							}
						}
					}

					m_bFirstTime = false;

				}
				// A workspace load always ends on the latest date, whatever the branches above
				// chose.
				if (m_bCheckWorkSpaceLoad == true)
				{
					l_strMonthYear = m_strLatestDate;
				}
				if ((l_strMonthYear != ""))
				{
				   // nIndicatorDate formatted to DateTime object l_strMonthYear and then m_DTPSelectDate.Text

					m_DTPSelectDate.Text = l_strMonthYear.ToUpper();
				}

				// Table 1 is read here without a count check. CallBackOnMainThread calls this
				// method only when at least two tables exist.
				if (m_objDataSet.Tables[1].Rows.Count > 0)
				{
					if ((m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != System.DBNull.Value) && (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != ""))
					{
						l_strReleaseDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");

					}
				}
				//Reported date value
				if (l_strReleaseDate != "")
				{
					m_LableReportedDateValue.Text = Convert.ToDateTime(l_strReleaseDate).ToString("dd-MMM-yyyy");
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "ValidateDate()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Checks the picker date against table 2's latest date before it is accepted.
		/// m_strSelectedDate is cleared first and set only for a weekday on or before that date. A
		/// weekend, a later date or a response without table 2 leaves it empty, so a following
		/// Apply does nothing. The button is hidden in the designer.
		/// </summary>
		private void m_BtnSelectDate_Click(object sender, EventArgs e)
		{
			try
			{
				string l_strDataUptoDate = "";
				if (m_objDataSet.Tables.Count > 2)
				{
					// The guard checks that table 2 exists before reading it.
					l_strDataUptoDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
				}

				// A new calendar form is created only when the picker has text, because
				// Convert.ToDateTime cannot parse empty text.
				if (m_DTPSelectDate.Text != "")
				{
					m_objFrmCalender = new CFrmCalender(Convert.ToDateTime(m_DTPSelectDate.Text));
				}
				m_strSelectedDate = "";

				if (l_strDataUptoDate != "")
				{
					if (Convert.ToDateTime(m_DTPSelectDate.Text) <= Convert.ToDateTime(l_strDataUptoDate))
					{
						if (Convert.ToDateTime(m_DTPSelectDate.Text).DayOfWeek == DayOfWeek.Saturday || Convert.ToDateTime(m_DTPSelectDate.Text).DayOfWeek == DayOfWeek.Sunday)
						{
							CTopMostMessageBox.Show("Selected Date is a Holiday", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
						if (m_DTPSelectDate.Text != "")
						{
							m_strSelectedDate = m_DTPSelectDate.Text;
						}
					}
					else
					{
						CTopMostMessageBox.Show("Data available till " + l_strDataUptoDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					}
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_BtnSelectDate_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		#endregion

		#region ScrollBarSelection

		/// <summary>
		/// Each scroll-bar item passes its choice to SetScrollBars, which updates the grid and the
		/// checks on all four items.
		/// </summary>
		private void m_ToolStripNoneMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetScrollBars(ScrollBars.None);
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripNoneMenuItem_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		private void m_ToolStripHorizontalMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetScrollBars(ScrollBars.Horizontal);
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripHorizontalMenuItem_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		private void m_ToolStripVerticalMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetScrollBars(ScrollBars.Vertical);
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripVerticalMenuItem_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		private void m_ToolStripBothMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetScrollBars(ScrollBars.Both);
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripBothMenuItem_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		#endregion

		#region PrintPreviewPrintExportToExcel

		/// <summary>
		/// Refresh repaints the form before the print parameters are taken. The header uses Tag,
		/// which includes the LUT text once data has been bound, and the picker's current text. The
		/// footnote comes from the shared value that BindGridView sets.
		/// </summary>
		private void m_ToolStripPrintPreviewMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				this.Refresh();
				string l_strHeaderText = "";

				l_strHeaderText = " Corp Info. >> " + Tag.ToString() + " >>Report Date :" + m_DTPSelectDate.Text;
				SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strHeaderText,frmUIBase.m_strFIIInvestmentsFootNotes);
				PrintPreview();
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripPrintPreviewMenuItem_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Builds the same header as Print Preview, but without the leading space, and sends it
		/// straight to the printer.
		/// </summary>
		private void m_ToolStripPrintMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				this.Refresh();
				string l_strHeaderText = "";
				l_strHeaderText = "Corp Info. >> " + Tag.ToString() + " >>Report Date :" + m_DTPSelectDate.Text;
				SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strHeaderText, frmUIBase.m_strFIIInvestmentsFootNotes);
				Print();
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripPrintMenuItem_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// The exported title line takes the reported date from the label, so it stays blank until
		/// a response has filled that label. The shared export title is set to this form's name
		/// before the export helper is called.
		/// </summary>
		private void m_ToolStripExportToExcelMenuItem_Click(object sender, EventArgs e)
		{
			string l_strDate = Convert.ToString(m_LableReportedDateValue.Text);
			string l_strExportToExcelTitle = "";
			try
			{
				l_strExportToExcelTitle = "Corp Info. >>" + m_strTitle;
				frmUIBase.m_strExportToExcelTitle = "CFrmFIIInvestments";
				OpenExcelForCsvvString(m_dgvGridView, this, l_strExportToExcelTitle, "Corp Info. >> FII Investments - daily updates (in rupees billion)  Reported Date ::" + l_strDate, m_RichTextBoxFootNotes.Text);

			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripExportToExcelMenuItem_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);

			}
		}

		#endregion

		#region DateApply,For Calender and edit box

		/// <summary>
		/// Only runs after m_BtnSelectDate_Click has accepted a date. Without one, it clears the
		/// reported-date label and sends nothing. The request filter itself is built from the
		/// picker's Value in FillFilterCriteria.
		/// </summary>
		private void m_BtnApply_Click(object sender, EventArgs e)
		{
			try
			{
				if (m_strSelectedDate == "")
				{
					m_LableReportedDateValue.Text = "";
					return;
				}
				m_strSelectedDate = m_DTPSelectDate.Text;
				m_stFilterCriteria.m_strMonthYear = System.DateTime.Now.ToString("ddMMMyyyy");
				FormAndProcessRequest();
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		#endregion

		#region FormRequestAndProcessWebRequest

		/// <summary>
		/// Builds a new request each time, with null user id and key, the message code from
		/// WebServiceConstant, segment id 38 and instrument type 1. The filter string is encoded as
		/// ASCII bytes. ProcessWebRequest only starts the base async process, and
		/// ProcessFunctionAsync reads m_stRequestStructure, so this field must be fully set before
		/// the call.
		/// </summary>
		public void FormAndProcessRequest()
		{
			try
			{
				string l_strFilter = "";

				m_stRequestStructure = new tagInfoFeedRequestStructure();

				m_stRequestStructure.l_btUserId = null;
				m_stRequestStructure.l_btUserKey = null;

				m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.HBASEMSG_SEGMENT_INDICATOR_SEARCH);
				m_stRequestStructure.l_nSegmentId = 38;
				m_stRequestStructure.l_nInstrumentType = 1;
				//FilterCriteria
				if ((-1) == FillFilterCriteria(ref l_strFilter))
				{
					return;
				}

				m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
				
				ProcessWebRequest(this, m_stRequestStructure);
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// The filter has the form "1114=" followed by the picker's Value as Convert.ToString
		/// writes it under the current culture. The workspace branch builds the same string again.
		/// The method returns 0 on every path, including after a logged exception, so the caller
		/// always goes on to send the request.
		/// </summary>
		private Int16 FillFilterCriteria(ref string f_strFilter)
		{
			try
			{
				string l_strFilter = "";
				string m_strSearchStr = Convert.ToString(m_DTPSelectDate.Value);
				l_strFilter = Convert.ToString(1114) + "=" + m_strSearchStr;

				if (m_bCheckWorkSpaceLoad == true)
				{
					m_strSearchStr = Convert.ToString(m_DTPSelectDate.Value);
					l_strFilter = Convert.ToString(1114) + "=" + m_strSearchStr;
				}
				f_strFilter = l_strFilter;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, (Int16)CErrorLog.INFORMATION_LOG);
			}
			return 0;  
		}

		/// <summary>
		/// Both arguments are ignored. The base async process picks up the request from
		/// m_stRequestStructure.
		/// </summary>
		private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
		{
			try
			{
				base.StartAsyncProcess();
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (Int16)CErrorLog.INFORMATION_LOG);
			}
		}
		#endregion

		#region BindGrid

		/// <summary>
		/// Binds table 0 when it has rows, hides the helper columns and blanks zero cells. It then
		/// names the value columns after table 1's nIndicatorDate. If the indicator date is D, in
		/// month M of year Y, the current-value headers become D+"Equity" and D+"Debt", the monthly
		/// ones M-Y+"Equity" and M-Y+"Debt", and the yearly ones "Total-"+Y+"Equity" and
		/// "Total-"+Y+"Debt". The date part and the suffix are joined with no separator.
		/// </summary>
		private void BindGridView()
		{
			try
			{
				// The footnote is also stored in the shared frmUIBase field, which both print
				// handlers pass as the footer.
				m_RichTextBoxFootNotes.Text = "Source : Securities Exchange Board of India";
				frmUIBase.m_strFIIInvestmentsFootNotes = "Source : Securities Exchange Board of India";

				if (m_objDataSet.Tables.Count > 0)
				{
					if (m_objDataSet.Tables[0].Rows.Count > 0)
					{
						m_dgvGridView.DataSource = null;
						m_dgvGridView.DataSource = m_objDataSet.Tables[0];

						if (m_dgvGridView.Columns.Contains("Key"))
						{
							m_dgvGridView.Columns["Key"].Visible = false;
						}
						if (m_dgvGridView.Columns.Contains("SymbolForChart"))
						{
							m_dgvGridView.Columns["SymbolForChart"].Visible = false;
						}

						SetZeroToBlank();
					}

					if (m_objDataSet.Tables.Count > 1)
					{
						if (m_objDataSet.Tables[1].Rows.Count > 0)
						{
							if (m_objDataSet.Tables[1].Columns.Contains("nIndicatorDate"))
							{
								if ((m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != null) && (m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"].ToString() != ""))
								{
									string l_strDateHeader = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("dd-MMM-yyyy").ToString();
									string l_strMOnthYear = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("MMM-yyyy");
									string l_strYear = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("yyyy");
									// Each header line indexes a column by name. If the profile
									// left one out, the exception is logged and the headers after
									// it are not set.
									m_dgvGridView.Columns["sSymbolDescription"].HeaderText = "Particulars";
									m_dgvGridView.Columns["nCurrentIndexValueEQ"].HeaderText = l_strDateHeader + "Equity";
									m_dgvGridView.Columns["nCurrentIndexValueDB"].HeaderText = l_strDateHeader + "Debt";
									m_dgvGridView.Columns["nMonthlyValueEQ"].HeaderText = l_strMOnthYear + "Equity";
									m_dgvGridView.Columns["nMonthlyValueDB"].HeaderText = l_strMOnthYear + "Debt";
									m_dgvGridView.Columns["nYearlyValueEQ"].HeaderText = "Total-" + l_strYear + "Equity";
									m_dgvGridView.Columns["nYearlyValueDB"].HeaderText = "Total-" + l_strYear + "Debt";

								}
								else
								{
									//Headers show static
									m_dgvGridView.Columns["sSymbolDescription"].HeaderText = "Particulars";
									// Without an indicator date, the raw column names are used as
									// headers and the grid is unbound.
									m_dgvGridView.Columns["nCurrentIndexValueEQ"].HeaderText = "nCurrentIndexValueEQ";
									m_dgvGridView.Columns["nCurrentIndexValueDB"].HeaderText = "nCurrentIndexValueDB";
									m_dgvGridView.Columns["nMonthlyValueEQ"].HeaderText = "nMonthlyValueEQ";
									m_dgvGridView.Columns["nMonthlyValueDB"].HeaderText = "nMonthlyValueDB";
									m_dgvGridView.Columns["nYearlyValueEQ"].HeaderText = "nYearlyValueEQ";
									m_dgvGridView.Columns["nYearlyValueDB"].HeaderText = "nYearlyValueDB";
									m_dgvGridView.DataSource = null;
								}
							}
							if (m_objDataSet.Tables[1].Columns.Contains("nReleaseTimeStamp"))
							{
								if ((m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != null) && (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"].ToString() != ""))
								{
									// Sets the title suffix as "    LUT : " plus the release date.
									// This runs after CallBackOnMainThread's own title line, so
									// when a timestamp exists, this format is the one shown.
									m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("dd-MMMM-yyyy");
									if (IsTitleVisible)
									{
										this.Text = m_strTitle + "    LUT : " + m_strLastUpdateTime;
									}
									Tag = m_strTitle + "    LUT : " + m_strLastUpdateTime;

								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "BindGridView()", ex.Message, (int)CErrorLog.WARNING_LOG);
			}
		}
		#endregion

		#region SetgridStyle

		/// <summary>
		/// Replaces every cell that converts to decimal 0 with DBNull, so the grid shows it as
		/// empty. The two current-value columns are skipped and keep their zeros. Cells that cannot
		/// convert, such as the description text, throw inside the try and are left as they are.
		/// Convert.ToDecimal turns a null value into 0, so null cells are blanked as well.
		/// </summary>
		private void SetZeroToBlank()
		{
			for (Int32 i = 0; i < m_dgvGridView.Rows.Count; i++)
			{
				for (Int32 j = 0; j < m_dgvGridView.Columns.Count; j++)
				{

					try
					{
						if (m_dgvGridView.Columns[j].Name.Equals("nCurrentIndexValueEQ") || m_dgvGridView.Columns[j].Name.Equals("nCurrentIndexValueDB"))
						{
							continue;
						}
						if (Convert.ToDecimal(m_dgvGridView.Rows[i].Cells[j].Value) == 0)
						{
							m_dgvGridView.Rows[i].Cells[j].Value = System.DBNull.Value;
						}
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Adds the hidden Key and SymbolForChart columns to table 0 and to the grid when missing,
		/// then fills them for every row. The column of the first selected cell chooses the symbol:
		/// index 1 uses sSymbolEQ and index 2 uses sSymbolDB. Rows with segment 38 get the key
		/// "segment|1|nFTCode|symbol|1", so nFTCode 7 with symbol X gives "38|1|7|X|1". Grid rows
		/// and table rows share the index l_nRows, so the grid's row order must match the table's.
		/// With no selected cell, SelectedCells[0] throws and the exception is logged.
		/// </summary>
		private void CreateChartKey()
		{
			try
			{
				if (m_objDataSet.Tables.Count > 0)
				{
					Int32 l_nSegmentId = 0;
					Int32 l_nScripId = 1;
					Int32 l_nFtCode = 0;
					Int32 l_nColumnIndex = 0;
					string l_strChartKey = "";
					string l_strSymbolNames = "";
					string l_strID = "";
					string l_strSymbol = "";
					string l_strSymbolForChart = "";

					// Read once, before the loop, so every row uses the same Equity or Debt
					// choice.
					l_nColumnIndex = ((DataGridView)m_dgvGridView).SelectedCells[0].ColumnIndex;

					if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
					{
						m_objDataSet.Tables[0].Columns.Add("Key");
					}
					if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
					{
						m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
					}

					if (!m_dgvGridView.Columns.Contains("Key"))
					{
						m_dgvGridView.Columns.Add("Key", "Key");
					}
					if (!m_dgvGridView.Columns.Contains("SymbolForChart"))
					{
						m_dgvGridView.Columns.Add("SymbolForChart","SymbolForChart");
					}
						
					if (m_dgvGridView.Columns.Contains("Key"))
					{
						m_dgvGridView.Columns["Key"].Visible = false;
					}
					if (m_dgvGridView.Columns.Contains("SymbolForChart"))
					{
						m_dgvGridView.Columns["SymbolForChart"].Visible = false;
					}
					for (int l_nRows = 0; l_nRows < m_objDataSet.Tables[0].Rows.Count; l_nRows++)
					{
						switch (l_nColumnIndex)
						{
							case 1:
								if (m_objDataSet.Tables[0].Columns.Contains("sSymbolEQ"))
								{
									l_strSymbol = m_objDataSet.Tables[0].Rows[l_nRows]["sSymbolEQ"].ToString();
									// The display text is the description, " - Equity " and the
									// current Equity value. It becomes the chart title later.
									l_strSymbolForChart = m_objDataSet.Tables[0].Rows[l_nRows]["sSymbolDescription"].ToString() + " - Equity " + m_objDataSet.Tables[0].Rows[l_nRows]["nCurrentIndexValueEQ"].ToString();
									m_objDataSet.Tables[0].Rows[l_nRows]["SymbolForChart"] = l_strSymbolForChart;
									m_dgvGridView.Rows[l_nRows].Cells["SymbolForChart"].Value = l_strSymbolForChart;
								}
								break;
							case 2:
								if (m_objDataSet.Tables[0].Columns.Contains("sSymbolDB"))
								{
									l_strSymbol = m_objDataSet.Tables[0].Rows[l_nRows]["sSymbolDB"].ToString();
									l_strSymbolForChart = m_objDataSet.Tables[0].Rows[l_nRows]["sSymbolDescription"].ToString() + " - Debt " + m_objDataSet.Tables[0].Rows[l_nRows]["nCurrentIndexValueDB"].ToString();
									m_objDataSet.Tables[0].Rows[l_nRows]["SymbolForChart"] = l_strSymbolForChart;
									m_dgvGridView.Rows[l_nRows].Cells["SymbolForChart"].Value = l_strSymbolForChart;
								}
								break;
						}

						if (m_objDataSet.Tables[0].Columns.Contains("CompanyName"))
						{
							l_strID = m_objDataSet.Tables[0].Rows[l_nRows]["CompanyName"].ToString();
						}
						

						if (l_strSymbol.Equals(l_strSymbol) || l_strID.Equals(l_strSymbol))
						{
							if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
							{
								l_nSegmentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRows]["nSegmentId"]);
							}
							if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
							{
								l_nFtCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRows]["nFTCode"]);
							}
							// Keys are written only for rows whose nSegmentId is 38. Rows from
							// other segments keep an empty Key.
							if (l_nSegmentId == 38)
							{
								l_strChartKey = l_nSegmentId.ToString() + '|' + l_nScripId.ToString() + '|' + l_nFtCode.ToString() + '|' + l_strSymbol + '|' + TERMINAL_KEY_CONSTANT_FOR_INDEX;

								m_objDataSet.Tables[0].Rows[l_nRows]["Key"] = l_strChartKey;
								m_dgvGridView.Rows[l_nRows].Cells["Key"].Value = l_strChartKey;

								l_strSymbolNames = l_strSymbolForChart.Trim();
								m_objDataSet.Tables[0].Rows[l_nRows]["SymbolForChart"] = l_strSymbolNames;
							}
						}

					}
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", ex.Message, (int)CErrorLog.INFORMATION_LOG);
			}
		}

		/// <summary>
		/// Gives the cells of the two current-value columns an underlined font, since these are the
		/// only columns the double-click and Chart handlers accept. Their headers get the same size
		/// without underline. The size comes from m_nFontSizePainting. While it is still 0, new
		/// Font throws and the exception is logged, leaving the styles unchanged. Nothing happens
		/// while table 0 has no rows.
		/// </summary>
		private void SetGridViewStyle()
		{
			try
			{
				if (m_objDataSet.Tables.Count > 0)
				{
					if (m_objDataSet.Tables[0].Rows.Count > 0)
					{
						FontStyle l_objUnderlineFontStyle = m_dgvGridView.Font.Style;
						// FontStyle.ToString lists the flags by name. For example, Bold with
						// Underline gives "Bold, Underline", so the text test finds out whether
						// Underline is already set.
						if (!Convert.ToString(l_objUnderlineFontStyle).Contains("Underline"))
						{
							l_objUnderlineFontStyle = m_dgvGridView.Font.Style | FontStyle.Underline;
						}
						int l_nSegmentId = 0;
						if (m_objDataSet.Tables[0].Columns.Contains("nCurrentIndexValueEQ") && m_objDataSet.Tables[0].Columns.Contains("nCurrentIndexValueDB"))
						{
							l_nSegmentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nSegmentId"]);
						}


						if (m_dgvGridView.Columns.Contains("nCurrentIndexValueEQ") && m_dgvGridView.Columns.Contains("nCurrentIndexValueDB"))
						{
							if (m_objVisualSettingWorkSpace != null)
							{
								m_dgvGridView.Columns["nCurrentIndexValueEQ"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, (Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline")) ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
								m_dgvGridView.Columns["nCurrentIndexValueDB"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, (Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline")) ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);

							}
						}

						if (m_dgvGridView.Columns.Contains("nCurrentIndexValueEQ"))
						{
							m_dgvGridView.Columns["nCurrentIndexValueEQ"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, l_objFontStyleHeader);
							m_dgvGridView.Columns["nCurrentIndexValueEQ"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, l_objUnderlineFontStyle);
						}
						if (m_dgvGridView.Columns.Contains("nCurrentIndexValueDB"))
						{
							m_dgvGridView.Columns["nCurrentIndexValueDB"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, l_objFontStyleHeader);
							m_dgvGridView.Columns["nCurrentIndexValueDB"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, l_objUnderlineFontStyle);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "SetGridViewStyle()", ex.Message, (Int16)CErrorLog.INFORMATION_LOG);
			}
		}
		#endregion

		#region HeaderEvents

		/// <summary>
		/// Enter moves focus to the header panel, which ends editing, and LostFocus then restores
		/// the label colours. The first other key clears the placeholder text. The placeholder is
		/// compared in upper case because the box forces upper-case input.
		/// </summary>
		private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyData == Keys.Return)
				{
					m_PanelFIIHeader.Focus();
					return;
				}
				if (m_TxtBoxLabel.Text == "Enter Heading Here".ToUpper())
					m_TxtBoxLabel.Text = "";
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}

		}

		/// <summary>
		/// Selecting the whole placeholder lets the first keystroke replace it. The menu colours
		/// mark the box as being edited until LostFocus restores the workspace colours.
		/// </summary>
		private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (m_TxtBoxLabel.Text.Trim() == ("Enter Heading Here".ToUpper()))
					m_TxtBoxLabel.SelectAll();
				m_TxtBoxLabel.BackColor = SystemColors.Menu;
				m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Reads m_objVisualSettingWorkSpace directly. If no settings were applied and it is null,
		/// the exception is logged and the editing colours remain.
		/// </summary>
		private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
		{
			try
			{
				m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
				m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Mirrors the text into m_strLabel, which SetAttributes copies back into the box.
		/// </summary>
		private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
		{
			try
			{
				m_strLabel = m_TxtBoxLabel.Text;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		#endregion

		#region Select FieldsMenu
		/// <summary>
		/// Captures the grid's current layout as the profile and loads the default profile for this
		/// form's Name. Both are handed to the dialog, and its apply event rebuilds the columns.
		/// The menu item is disabled in the designer.
		/// </summary>
		private void m_ToolStripSelectFieldsMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
				FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
				m_objColumnInfo = l_objColumnInfo;

				CUIColumnInfo l_objColumnInfoTemp = new CUIColumnInfo();
				ReturnDefaultProfile(ref l_objColumnInfoTemp, Name);

				m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnInfoTemp, m_objColumnInfo);
				m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
				m_objFrmUISelectFields.TopMost = true;
				m_objFrmUISelectFields.ShowDialog();
				m_objFrmUISelectFields.Dispose();
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripSelectFieldsMenuItem_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Unbinds before the columns are rebuilt, then sends a new request. The rebind below uses
		/// the data already in table 0. The new response arrives later, through
		/// CallBackOnMainThread.
		/// </summary>
		private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
		{
			try
			{
				m_dgvGridView.DataSource = null;
				m_objColumnInfo = f_objColumnInfo;
				UpdateColumnProfileInGridView(m_objColumnInfo);
				if (m_objDataSet.Tables.Count > 0)
				{
					FormAndProcessRequest();
					m_dgvGridView.DataSource = m_objDataSet.Tables[0];
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Saves the layout as it is now on screen, not a stored profile. The menu item is hidden
		/// in the designer.
		/// </summary>
		private void m_ToolStripSaveColumnProfileMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
				FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
				m_objColumnInfo = l_objColumnInfo;

				WriteXmlUISettings(Name, m_objColumnInfo);
				CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripSaveColumnProfileMenuItem_Click()", ex.Message, (Int16)CErrorLog.INFORMATION_LOG);
			}
		}
		#endregion

		#region GridEvents
		/// <summary>
		/// Skips BringToFront once right after a chart is launched, so the chart window is not
		/// pushed behind this form, and then resets the flag.
		/// </summary>
		private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (m_bGridViewBringToFront == true)
				{
					BringToFront();
				}
				m_bGridViewBringToFront = true;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		/// <summary>
		/// Writes the width into the profile entry at the column's DisplayIndex, so entries are
		/// expected in display order. A null profile or an index past the array throws, and the
		/// exception is logged.
		/// </summary>
		private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			try
			{
				m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}

		}

		/// <summary>
		/// Rebuilds the whole profile from the grid after any reorder, so that the widths stored by
		/// display position stay in line.
		/// </summary>
		private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			try
			{
				CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
				FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
				m_objColumnInfo = l_objColumnInfo;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}

		}

		/// <summary>
		/// On right-click, the export item's enabled state is refreshed first, then the cell under
		/// the pointer is selected so the Chart menu item acts on it. Clicks on the column header
		/// (row index below 0) only refresh the menu.
		/// </summary>
		private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{

				if (e.Button == MouseButtons.Right)
				{
					//context menu opened when mouse right click
					m_ContextMenuStrip_Opening(null, null);

					DataGridView.HitTestInfo l_hittestInfo = m_dgvGridView.HitTest(e.X, e.Y);

					if (l_hittestInfo.RowIndex < 0)
					{
						return;
					}
					m_dgvGridView[l_hittestInfo.ColumnIndex, l_hittestInfo.RowIndex].Selected = true;

				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				BringToFront();
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		private void m_objPanelFooter_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				BringToFront();
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_objPanelFooter_MouseUp()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}


		/// <summary>
		/// Only data rows are handled. CreateChartKey runs first, so the Key and SymbolForChart
		/// cells are filled for the column of the selected cell. Cells outside the two
		/// current-value columns are ignored. The chart key is read from the clicked row, and the
		/// title from the first selected cell's row.
		/// </summary>
		private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.RowIndex > -1)
				{
					CreateChartKey();

					string l_strTitle="";
					string l_strChartSymbolforChart="";
					string l_strChartKey1 = "";
					string l_strSymbolType = "";
					Int32 l_nRow = 0;
					Int32 l_nColumn = 0;
					l_strSymbolType = "ECOIND";
					if ((int)((DataGridView)m_dgvGridView).RowCount == 0)
					{
						return;
					}
					if (m_objDataSet.Tables.Count > 0)
					{
						if (((DataGridView)m_dgvGridView).SelectedCells.Count > 0)
						{
							l_nRow = ((DataGridView)m_dgvGridView).SelectedCells[0].RowIndex;
							l_nColumn = e.ColumnIndex;
							if (m_dgvGridView.Columns.Contains("Key") && m_dgvGridView.Columns.Contains("SymbolForChart"))
							{
								if (l_nColumn != m_dgvGridView.Columns["nCurrentIndexValueEQ"].Index && l_nColumn != m_dgvGridView.Columns["nCurrentIndexValueDB"].Index)
								{
									return;
								}
								if (m_dgvGridView.Rows[l_nRow].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nRow].Cells["Key"].Value != "")
								{
									l_strChartKey1 = m_dgvGridView.Rows[l_nRow].Cells["Key"].Value.ToString();
								}
								if (m_dgvGridView.Rows[l_nRow].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[l_nRow].Cells["SymbolForChart"].Value != "")
								{
									l_strChartSymbolforChart = m_dgvGridView.Rows[l_nRow].Cells["SymbolForChart"].Value.ToString();
								}
								
							}
						}
						// l_strSymbolType is fixed at "ECOIND", so the title is always the
						// SymbolForChart text.
						switch (l_strSymbolType)
						{
							case "ECOIND":
								l_strTitle = l_strChartSymbolforChart;
								break;
						}
						// Suppresses the next BringToFront on MouseUp, so the chart opened here
						// stays in front.
						fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", e.RowIndex].Value), l_strTitle);
						m_bGridViewBringToFront = false;
					}
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		#endregion

		#region Context Menu Opening and font dec. inc.
		/// <summary>
		/// Records the window size that the Float and Title toggles return to. Export is enabled
		/// only when the privilege check returns non-zero, the grid has rows and
		/// CUIFunctions.ExportToExcel is true. The right-click handler also calls this method with
		/// null arguments.
		/// </summary>
		private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				m_objWindowTitleSize = Size;

				#region privilege
				if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
				{
					m_ToolStripExportToExcelMenuItem.Enabled = false;
				}
				else
				{
					if (((DataGridView)m_dgvGridView).RowCount == 0)
					{
						m_ToolStripExportToExcelMenuItem.Enabled = false;
					}
					else
					{
						if (CUIFunctions.ExportToExcel)
						{
							m_ToolStripExportToExcelMenuItem.Enabled = true;
						}
						else
						{
							m_ToolStripExportToExcelMenuItem.Enabled = false;
						}
					}
				}
				#endregion
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Reads the cell font size truncated to a whole number and adds 2 when it is 20 or less,
		/// so the largest size is 22. For example, 8.25 becomes 8 and then 10. The new size is
		/// stored in the workspace settings so a later reapply keeps it. SetGridViewStyle then
		/// resizes the two current-value columns, which keep their own fonts.
		/// </summary>
		private void m_BtnZoomIn_Click(object sender, EventArgs e)
		{
			try
			{
				BringToFront();
				m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
				if (m_nCurrentFont <= 20)
				{
					//increase the font  size for all cells
					m_nCurrentFont = m_nCurrentFont + 2;
					m_nFontSizePainting = m_nCurrentFont;
					m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
					//set the same font size to headers also
					m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
					if (null != m_objVisualSettingWorkSpace)
					{
						m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
					}

					SetGridViewStyle();

				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (int)CErrorLog.WARNING_LOG);
			}
		}

		/// <summary>
		/// Subtracts 2 when the truncated size is 10 or more, so the smallest size reached is 8.
		/// For example, 10 becomes 8, while the designer's 8.25 truncates to 8 and stays unchanged.
		/// </summary>
		private void m_BtnZoomOut_Click(object sender, EventArgs e)
		{
			try
			{
				BringToFront();
				m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

				if (m_nCurrentFont >= 10)
				{
					//decrease the font size for all cells
					m_nCurrentFont = m_nCurrentFont - 2;
					m_nFontSizePainting = m_nCurrentFont;
					m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
					//set the same font size to headers also
					m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
					if (null != m_objVisualSettingWorkSpace)
					{
						m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
					}

					SetGridViewStyle();

				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (int)CErrorLog.WARNING_LOG);
			}
		}
		#endregion

		#region MenuItemClicked

		/// <summary>
		/// Copy and Cut each hand this form to the matching base event, and that event acts on it.
		/// </summary>
		private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
		{
			try
			{
				fireEventCopyObject(this);
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog("CFrmFIIInvestments", "m_MenuItemCopyObject_Click()", ex.Message, (Int16)CErrorLog.INFORMATION_LOG);
			}
		}

		private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
		{
			try
			{
				fireEventCutObject(this);
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog("CFrmFIIInvestments", "m_ToolStripMenuItemCutObjet_Click()", ex.Message, (Int16)CErrorLog.INFORMATION_LOG);
			}
		}
		#endregion

		#region GetSelectedDate
		/// <summary>
		/// Returns the date accepted by the select-date check. It is empty until a valid date has
		/// been chosen.
		/// </summary>
		public string GetSelectedDate()
		{
			return m_strSelectedDate;
		}
		#endregion

		#region Close,Restore,Maximise,Minimize
		private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Marks the window as minimised and clears the maximised flag. The Restore handler reads
		/// these flags.
		/// </summary>
		private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
			if (m_bMinimize == false)
			{
				m_bMinimize = true;
			}
			m_bMaximize = false;
		}
		/// <summary>
		/// Clears the minimised flag, marks the window as maximised and calls the base Maximise on
		/// this form.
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
				Size = m_objRestoreSize;
				Location = m_objLocation;
				m_bMaximize = false;
			}
		}

		/// <summary>
		/// The first Restore after a workspace load goes to the default size and location and
		/// clears the workspace flag. After that, restoring a minimised, non-maximised window
		/// maximises it, and restoring a maximised one returns it to the saved size and location.
		/// </summary>
		private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
		{
			if (m_bCheckWorkSpaceLoad == true)
			{
				Size = m_objDefaultSize;
				Location = m_objDefaultLocation;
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
					Size = m_objRestoreSize;
					Location = m_objLocation;
					m_bMaximize = false;
				}
			}
		}
		#endregion

		#region ChartMenu
		/// <summary>
		/// Does the same work as the cell double-click, and is also reached with F6. Here the
		/// column comes from CurrentCell and the key from the first selected cell's row. Without a
		/// selection, an empty key and title are passed to the chart event.
		/// </summary>
		private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
		{
			try
			{
				CreateChartKey();
				string l_strTitle = "";
				string l_strChartSymbolforChart = "";
				string l_strChartKey1 = "";
				string l_strSymbolType = "";
				Int32 l_nRow = 0;
				Int32 l_nColumn = 0;
				l_strSymbolType = "ECOIND";
				if ((int)((DataGridView)m_dgvGridView).RowCount == 0)
				{
					return;
				}
				if (m_objDataSet.Tables.Count > 0)
				{
					if (((DataGridView)m_dgvGridView).SelectedCells.Count > 0)
					{
						l_nRow = ((DataGridView)m_dgvGridView).SelectedCells[0].RowIndex;
						l_nColumn = ((DataGridView)m_dgvGridView).CurrentCell.ColumnIndex;
						if (m_dgvGridView.Columns.Contains("Key") && m_dgvGridView.Columns.Contains("SymbolForChart"))
						{
							if (l_nColumn != m_dgvGridView.Columns["nCurrentIndexValueEQ"].Index && l_nColumn != m_dgvGridView.Columns["nCurrentIndexValueDB"].Index)
							{
								return;
							}
							if (m_dgvGridView.Rows[l_nRow].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nRow].Cells["Key"].Value != "")
							{
								l_strChartKey1 = m_dgvGridView.Rows[l_nRow].Cells["Key"].Value.ToString();
							}
							if (m_dgvGridView.Rows[l_nRow].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[l_nRow].Cells["SymbolForChart"].Value != "")
							{
								l_strChartSymbolforChart = m_dgvGridView.Rows[l_nRow].Cells["SymbolForChart"].Value.ToString();
							}

						}
					}
					switch (l_strSymbolType)
					{
						case "ECOIND":
							l_strTitle = l_strChartSymbolforChart;
							break;
					}

					fireApplychartevent(m_nMsgType, m_strViewType, l_strChartKey1, l_strTitle);
					m_bGridViewBringToFront = false;
				}
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
			}
		}
		#endregion

		#region thread
		/// <summary>
		/// Locks m_objDataSet for the whole fill, and CallBackOnMainThread takes the same lock. The
		/// data set is passed by reference together with the request built last by
		/// FormAndProcessRequest.
		/// </summary>
		public override void ProcessFunctionAsync()
		{
			lock (m_objDataSet)
			{
				RaiseBaseEvent(this,m_stRequestStructure, ref m_objDataSet);
			}
		}

		/// <summary>
		/// Runs on the UI thread after the async fetch. The order matters. The grid is detached
		/// first. ValidateDate runs before binding so the picker and the reported-date label follow
		/// the new tables. BindGridView sets the headers, and SetGridViewStyle then styles the
		/// columns they produced. Any exception here is logged and m_PanelFront is hidden.
		/// </summary>
		public override void CallBackOnMainThread()
		{
			try
			{
				lock (m_objDataSet)
				{
					m_dgvGridView.DataSource = null;
					string l_strDate = "";
					// With fewer than two tables, date checks and the reported-date update are
					// skipped, and only the title and binding steps below run.
					if (m_objDataSet.Tables.Count > 1)
					{
						ValidateDate();
						m_dgvGridView.DataSource = m_objDataSet.Tables[0];
						if (m_objDataSet.Tables[1].Columns.Contains("nReleaseTimeStamp"))
						{
							if (m_objDataSet.Tables[1].Rows.Count > 0)
							{
								m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("dd-MMMM-yyyy");
							}
							
						}
						// When the picker is empty after the first non-workspace response, it is
						// filled with table 2's latest date. m_bDateValue makes this happen only
						// once.
						if (m_bDateValue == false && m_bCheckWorkSpaceLoad == false)
						{
							if (m_DTPSelectDate.Text == "")
							{
								if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"].ToString() != "")
								{
									m_strLastUpdateDateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
									m_DTPSelectDate.Text = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
								}
							}
							m_bDateValue = true;
						}

						// Reads row 0 of table 0. An empty table 0 throws here, the exception is
						// logged and the loading panel is hidden by the catch block.
						l_strDate = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");
						m_LableReportedDateValue.Text = Convert.ToDateTime(l_strDate).ToString("dd-MMM-yyyy");
					}
					// Sets the title with " LUT ". BindGridView, called next, replaces it with its
					// own "    LUT : " format when table 1 has a release timestamp.
					if (IsTitleVisible)
					{
						this.Text = m_strTitle +" LUT " + m_strLastUpdateTime;
					}
					Tag = m_strTitle + " LUT " + m_strLastUpdateTime;
					BindGridView();
					SetGridViewStyle();

					if (m_objDataSet.Tables.Count > 0)
					{
						//rebind for bar chart to work
						m_dgvGridView.DataSource = null;
						m_dgvGridView.DataSource = m_objDataSet.Tables[0];
					}
				}
				// Clears the workspace flag, so later ValidateDate runs and the Restore handler
				// use the normal paths. m_PanelFront is hidden on both the success and the error
				// path.
				CheckWorkSpaceLoad = false;
				m_PanelFront.Visible = false;
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (Int16)CErrorLog.WARNING_LOG);
				m_PanelFront.Visible = false;
			}
		}
		#endregion
	}
}
