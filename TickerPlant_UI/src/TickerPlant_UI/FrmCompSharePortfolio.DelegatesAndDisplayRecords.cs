/*
 * The form part declares the delegate types its other code uses to reach exchange masters,
 * sectors, profiles, alerts and the custom-index web service, and it finishes an asynchronous
 * custom-index request. CallBackAsync ends the delegate call that fills m_objDataSet and hands
 * control to DisplayData on the UI thread. DisplayData accepts the result only if every listed
 * scrip came back; it then writes the index XML, raises the fill or update delegate, reloads the
 * profile and may close the form. EnableDisableControl locks the editing controls while a request
 * runs and unlocks them afterwards. The remaining handlers filter numeric keys, export the listed
 * scrips as a market-watch .pf file, and tie the Remove and Save buttons to the list's item count.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Resources;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Xml.XPath;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_Global;
using TickerPlant_MCX;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using FennoRel;

namespace TickerPlant_UI {
	public partial class FrmCompSharePortfolio : Form, IGeneralUIWindow {
		public delegate void MDIChildrenZOrderChange(object f_objMarketWatch);

		public delegate void UIPictureChange(object f_objWindow);

		public delegate void m_objCheckIntegrity(ref bool f_bStatus);

		public delegate bool m_objCustomIndexApplied(string f_strCustomIndex);

		public delegate void m_objEventPortfolioProcess(object sender, string f_strProfileName, EventArgs e, string f_strProfileType);

		public delegate void m_objFillCustomIndex(string f_strCustomIndex);

		public delegate void m_objGetBSEGroupSeries(ref ArrayList f_objBSEGroupSeriesArrayList);

		public delegate void m_objGetGarnoTecMasterRecord(string f_strSymbol, ref CTerminalGarnoTecMasterInfo f_objTerminalGarnoTecMasterInfo);

		public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);

		/// <summary>
		/// CallBackAsync completes calls of this delegate type, and the DataSet passed by ref is
		/// how the web-service result gets back to the form.
		/// </summary>
		public delegate void m_objGetCustomIndexWebService(Object f_objWindow, tagInfoFeedRequestStructure f_stWebRequestStructure, ref DataSet f_dsCustomIndex);

		public delegate void m_objGetMCXSEEQGroupSeries(ref ArrayList f_objMCXSEEQGroupSeriesArrayList);

		public delegate void m_objGetMCXSEEQIndexMasterRecord(string f_strSymbol, ref TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo f_objTerminalMCXSEEQIndexMasterInfo);

		public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);

		public delegate void m_objGetNSEEQGroupSeries(ref ArrayList f_objNSEEQGroupSeriesArrayList);

		public delegate void m_objGetNSEEQIndexMasterRecord(string f_strSymbol, ref CTickerPlantNSEEQIndexMasterInfo f_objTerminalNSEEQIndexMasterInfo);

		public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);

		public delegate void m_objGetProfileData(ArrayList f_objArraySearhKey);

		public delegate void m_objGetSectorCode(string f_strSectorName, ref int f_nSectorCode);

		public delegate void m_objGetSectorName(ref Hashtable f_objSectorMasterHashTable);

		public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);

		public delegate void m_objProcessAlertProfile(string f_strKey, bool f_bActive);

		public delegate void m_objProcessMenuItemWindow(bool f_bActive);

		public delegate void m_objProcessRecordData(Hashtable f_objHashRecords, bool f_bIsIntegrityCheck);

		public delegate void m_objProfileSearch(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, EventArgs e);

		public delegate void m_objUpdateCustomIndex(string f_strCustomIndex);

		public delegate void m_objWriteAlertData();

		#region InActive Events

		private void m_TxtBoxBaseIdx_KeyPress(object sender, KeyPressEventArgs e) {
			int nKeyChar = (int)e.KeyChar;
			// Digits, backspace and 46 (ASCII '.') reach the text box; any other key is marked
			// handled, so it is swallowed.
			if ((nKeyChar >= FennoRel.CUICommonConstants.VAL_ASCII_0 && nKeyChar <= FennoRel.CUICommonConstants.VAL_ASCII_9) || nKeyChar == FennoRel.CUICommonConstants.VAL_ASCII_BACKSPACE || nKeyChar == 46) {
				e.Handled = false;
			}
			else {
				e.Handled = true;
			}
		}

		/// <summary>
		///  Method is used to  Call Back Async
		/// </summary>
		/// <param name="IAR">Represents methods for start handling and ending asynchronous calls </param>
		/// <returns>Void </returns>
		public void CallBackAsync(IAsyncResult IAR) {
			AsyncResult ar;
			try {
				// The cast works only when the call was started with BeginInvoke on a delegate;
				// AsyncDelegate returns that delegate so that EndInvoke can be called on the same
				// instance.
				ar = (AsyncResult)IAR;
				m_objGetCustomIndexWebService objDelegate = (m_objGetCustomIndexWebService)ar.AsyncDelegate;

				// EndInvoke copies the ref DataSet into m_objDataSet and rethrows any exception
				// raised by the web-service call, so that exception lands in the catch below.
				objDelegate.EndInvoke(ref m_objDataSet, IAR);
				// The callback runs on a pool thread, so Invoke runs DisplayData on the UI thread
				// and waits for it to finish.
				this.Invoke(new MethodInvoker(DisplayData));
			} catch (Exception e) {
				CErrorLog.WriteLog("FrmCompSharePortfolio", "CallBackAsync", e.Message, 1);
				try {
					// Even after a failure the controls must be unlocked and the loading picture
					// hidden; BeginInvoke throws InvalidOperationException when the form has no
					// window handle, for example once it has been closed.
					this.BeginInvoke(new MethodInvoker(delegate {
						EnableDisableControl((int)WELNORIXEnableDisableControlFlag.DEF_LOADING_INDICATOR_STOP);
						m_picBoxLoading.Visible = false;
					}));
				} catch (InvalidOperationException ex) {
					CErrorLog.WriteLog("FrmCompSharePortfolio", "CallBackAsync", ex.Message, 1);
				}
			}
		}

		/// <summary>
		///  Method Use to Display Request Data in List View
		/// </summary>
		/// <returns>Void </returns>
		private void DisplayData() {
			try {

				// The controls are unlocked first, whatever the outcome of the checks below.
				EnableDisableControl((int)WELNORIXEnableDisableControlFlag.DEF_LOADING_INDICATOR_STOP);

				if (m_objDataSet.Tables.Count > 0) {
					// The row count of the first table must equal the number of list items; with 5
					// scrips and 4 returned rows the warning is shown and Save is disabled.
					if (m_objDataSet.Tables[0].Rows.Count == m_ListViewCreatePortfolio.Items.Count ) {
						if (WriteCustomIndexFileXML() != -1) {
							// m_bUpdate chooses between the fill delegate and the update delegate,
							// and each delegate is called only if it is set.
							if (m_bUpdate == false) {
								if (m_delFillCustomIndex != null) {
									m_delFillCustomIndex(m_strProfileName);
								}
							}
							else {
								if (m_delUpdateCustomIndex != null) {
									m_delUpdateCustomIndex(m_strProfileName);
								}
							}

							// The combo is refilled before the profile name is selected, so that a
							// newly saved name is among its items.
							if (FillProfileCombo() == -1) {
								CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "CallBackAsync()", "FillProfileCombo() Failed.", 3);
								return;
							}
							m_ComboProfile.SelectedItem = m_strProfileName;
							if (LoadProfileData(m_strProfileName) == -1) {
								return;
							}

							m_ComboProfile.Focus();
							if (m_bSaveAndFormCloseClick) {
								// The closing handler is detached first so that
								// CfrmPortfolioSearch_FormClosing does not run for this close.
								FormClosing -= new FormClosingEventHandler(CfrmPortfolioSearch_FormClosing);
								Close();
							}
						}
					}
					else {
						m_picBoxLoading.Visible = false;
						CTopMostMessageBox.Show("Some of the added scrips does not contain data.Please select some suitable scrips! ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						m_BtnSave.Enabled = false;
					}
				}
				else {
					m_picBoxLoading.Visible = false;
					CTopMostMessageBox.Show("Some of the added scrips does not contain data.Please select some suitable scrips! ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					m_BtnSave.Enabled = false;
				}
			} catch (Exception e) {
				CErrorLog.WriteLog("FrmCompSharePortfolio", "DisplayData", e.Message, 1);
			}
			// Reached after the try block ends or an exception is logged; the returns after a
			// failed combo fill or profile load leave the method before this line.
			m_picBoxLoading.Visible = false;
		}

		private void DisplayRecords() {
			// The denominator is the literal 50; with 12 items the label reads "Records : 12/50".
			m_LblRecordsValue.Text = "Records : " + m_ListViewCreatePortfolio.Items.Count + "/" + "50";
		}

		/// <summary>
		/// Method Use to Enable and Disable COntrols
		/// </summary>
		/// <returns>Void</returns>
		private void EnableDisableControl(int f_strSender) {
			// A flag other than START or STOP leaves every control as it was.
			switch (f_strSender) {
				case (int)WELNORIXEnableDisableControlFlag.DEF_LOADING_INDICATOR_START:
					m_BtnAdd.Enabled = false;
					m_BtnAddAll.Enabled = false;
					m_BtnSave.Enabled = false;
					m_BtnRemove.Enabled = false;
					m_BtnRemoveAll.Enabled = false;

					m_BtnPortFolioSearch.Enabled = false;
					m_ComboExchange.Enabled = false;
					m_ListViewCreatePortfolio.Enabled = false;					
					break;

				case (int)WELNORIXEnableDisableControlFlag.DEF_LOADING_INDICATOR_STOP:
					m_BtnAdd.Enabled = true;
					m_BtnAddAll.Enabled = true;
					m_BtnSave.Enabled = true;
					m_BtnRemove.Enabled = true;
					m_BtnRemoveAll.Enabled = true;

					m_BtnPortFolioSearch.Enabled = true;
					m_ComboExchange.Enabled = true;
					m_ListViewCreatePortfolio.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Saves the listed scrips under the name in the profile combo as a market-watch portfolio
		/// file, after asking the user to confirm a save or an overwrite.
		/// </summary>
		private void m_butMarketWatchPortfolio_Click(object sender, EventArgs e) {
			int ncount = m_ListViewCreatePortfolio.Items.Count;
			ArrayList m_AryToken = new ArrayList();

			string m_strPortfolioName = m_ComboProfile.Text;

			// "NEW" and an empty name are rejected as portfolio names.
			if (m_strPortfolioName == "NEW" || m_strPortfolioName == "") {
				CTopMostMessageBox.Show("Please Enter Profile Name", "PortFolio");
				m_ComboProfile.Focus();
				return;
			}
			if (ncount == 0) {
				CTopMostMessageBox.Show("No Scrips to Export!", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			DialogResult DlgResult;

			bool m_bcheck = false;

			string str_PF_MW_Path = m_strDefaultPath + @"\" + m_strUserId + @"\Portfolio\Market Watch" + @"\";

			// The trailing backslash is trimmed so that the path splits into the Portfolio folder
			// and a pattern of "Market Watch\*" under it; GetFiles throws if that folder does not
			// exist.
			string[] strpath = Directory.GetFiles(Path.GetDirectoryName(str_PF_MW_Path.TrimEnd('\\')), Path.GetFileName(str_PF_MW_Path.TrimEnd('\\')) + "\\*");
			string strFile;
			foreach (string path in strpath) {
				strFile = m_strPortfolioName + ".pf";
				// Only a file whose name equals the profile file name triggers the overwrite
				// prompt.
				if (path.EndsWith(@"\" + strFile, StringComparison.OrdinalIgnoreCase)) {
					m_bcheck = true;
				}
			}
			if (m_bcheck) {
				DlgResult = CTopMostMessageBox.Show("Do You Want To Over Write Portfolio ?", "PortFolio", MessageBoxButtons.YesNo);
			}
			else {
				DlgResult = CTopMostMessageBox.Show("Do You Want To Save Portfolio ?", "PortFolio", MessageBoxButtons.YesNo);
			}
			if (DlgResult == DialogResult.Yes) {
				for (int i = 0; i < ncount; i++) {
					ListViewItem item = m_ListViewCreatePortfolio.Items[i];
					string str = "";

					// A Tag that converts to a positive integer becomes a prefix, so Tag "3" with
					// Name "ABC" gives "3@@ABC"; a null or non-positive Tag leaves the Name alone,
					// and a non-numeric Tag makes Convert.ToInt32 throw.
					if (item.Tag != null && Convert.ToInt32(item.Tag.ToString()) > 0) {
						str = item.Tag.ToString() + "@@" + item.Name;
					}
					else {
						str = item.Name;
					}
					m_AryToken.Add(str);
				}
				// The file is named after the portfolio inside the Market Watch folder, for
				// example ...\Market Watch\MyPf.pf.
				str_PF_MW_Path = str_PF_MW_Path + m_strPortfolioName + ".pf";

				// A failed save is logged and reported, and the export button stays enabled.
				if (-1 == CUIFunctions.SaveProfileData(m_strPortfolioName, str_PF_MW_Path, m_strDefaultColumnProfile, m_AryToken)) {
					CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_butMarketWatchPortfolio_Click()", "SaveProfileData() Failed.", 3);
					CTopMostMessageBox.Show("Unable to save Portfolio!", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// A successful export disables the button, while answering No leaves it enabled.
				m_butMarketWatchPortfolio.Enabled = false;
				return;
			}
			else {
				m_butMarketWatchPortfolio.Enabled = true;
				return;
			}
		}

		/// <summary>
		/// Method Use to Change State of Remove and Save Button if ListView Tem Found
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		/// <returns>Void</returns>
		private void m_ChkBoxAllowUserInpuMCap_CheckedChanged(object sender, EventArgs e) {
			// The check box enables the market-cap text box; Remove and Save then follow whether
			// the list has items, m_nPortfolioCheck is set to 1 only when it does, and Add is
			// always disabled.
			if (m_ChkBoxAllowUserInpuMCap.Checked == true) {
				m_TxtBoxBaseCapMkt.Enabled = true;
			}
			else {
				m_TxtBoxBaseCapMkt.Enabled = false;
			}
			if (m_ListViewCreatePortfolio.Items.Count > 0) {
				m_BtnRemove.Enabled = true;
				m_BtnSave.Enabled = true;
				m_nPortfolioCheck = 1;
			}
			else {
				m_BtnRemove.Enabled = false;
				m_BtnSave.Enabled = false;
			}
			m_BtnAdd.Enabled = false;
		}

		/// <summary>
		/// Method Use to Change State of Remove and Save Button if ListView Items Found
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">EventArgs</param>
		/// <returns>Void</returns>
		private void m_TxtBoxBaseCapMkt_TextChanged(object sender, EventArgs e) {
			// While user input is off, text changes leave the buttons untouched.
			if (m_ChkBoxAllowUserInpuMCap.Checked == true) {
				if (m_ListViewCreatePortfolio.Items.Count > 0) {
					m_BtnRemove.Enabled = true;
					m_BtnSave.Enabled = true;
					m_nPortfolioCheck = 1;
				}
				else {
					m_BtnRemove.Enabled = false;
					m_BtnSave.Enabled = false;
				}
				m_BtnAdd.Enabled = false;
			}
		}

		/// <summary>
		/// Event is used to Filter Key Strokes
		/// </summary>
		/// <param name="sender">Sender Object </param>
		/// <param name="e">KeyPressEventArgs </param>
		/// <returns>Void</returns>
		private void m_TxtBoxBaseCapMkt_KeyPress(object sender, KeyPressEventArgs e) {
			int nKeyChar = (int)e.KeyChar;
			// The same filter as the base index box: digits, backspace and '.' only.
			if ((nKeyChar >= FennoRel.CUICommonConstants.VAL_ASCII_0 && nKeyChar <= FennoRel.CUICommonConstants.VAL_ASCII_9) || nKeyChar == FennoRel.CUICommonConstants.VAL_ASCII_BACKSPACE || nKeyChar == 46) {
				e.Handled = false;
			}
			else {
				e.Handled = true;
			}
		}

		private string GetPreferredTargetExchange() {
			// The order of preference is NSE, then BSE, then MCX-SX; an empty string is returned
			// when the combo holds none of them, and Contains matches items by Equals, so only
			// string items with exactly these texts count.
			if (m_ComboBoxTargetExchange.Items.Contains("NSE")) {
				return "NSE";
			}
			else if (m_ComboBoxTargetExchange.Items.Contains("BSE")) {
				return "BSE";
			}
			else if (m_ComboBoxTargetExchange.Items.Contains("MCX-SX")) {
				return "MCX-SX";
			}
			return "";
		}

		#endregion InActive Events
	}
}
