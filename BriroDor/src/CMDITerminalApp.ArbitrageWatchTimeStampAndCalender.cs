/*
 * Handles events raised by the main form's child windows. The arbitrage watch path opens a
 * configuration dialog, then filters the watch's scrip keys against the chosen configuration,
 * rebuilds the watch and re-adds the keys that pass. Other handlers answer user-id and time-stamp
 * queries and open one shared calendar dialog at a time. The last handler pastes a copied or cut
 * market-watch row into a target window. Shared state ties these together: m_objfrmArbitrageWatch
 * is set when the dialog opens and read when it applies, m_objFrmCalender guards the calendar, and
 * m_ListViewCopiedItem holds the row being pasted.
 */
using System;
using System.IO;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using NorviNor;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_DowJonesNews;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Tullett;
using TickerPlant_CSE;
using System.Net.Sockets;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stores the watch window in m_objfrmArbitrageWatch before showing the dialog. The
		/// fields-process handler wired below reads that field instead of receiving the window as
		/// an argument, so this assignment must come first. ShowDialog blocks until the dialog
		/// closes, and only then is the dialog disposed.
		/// </summary>
		private void f_objfrmArbitrageWatch_m_eventArbitrageWatchConfiguration(CArbitrageWatchAttribute f_objMarketWatchAttribute,string f_strSelectedConfiguration,CColumnInfo f_objColumnInfo,object f_objfrmArbitrageWatch,short f_nArbitrageWatchType)
		{
            m_objfrmArbitrageWatch = (CfrmArbitrageWatch)f_objfrmArbitrageWatch;
            CFrmArbitrageWatchConfiguration l_objFrmArbitrageWatchConfiguration = new CFrmArbitrageWatchConfiguration(f_objMarketWatchAttribute, f_strSelectedConfiguration, f_objColumnInfo, f_nArbitrageWatchType);
            l_objFrmArbitrageWatchConfiguration.m_eventConfigurationFieldsProcess += new CFrmArbitrageWatchConfiguration.m_objConfigurationFieldsProcess(l_objFrmArbitrageWatchConfiguration_m_eventConfigurationFieldsProcess);
            l_objFrmArbitrageWatchConfiguration.TopMost = true;
            l_objFrmArbitrageWatchConfiguration.ShowDialog();
            l_objFrmArbitrageWatchConfiguration.Dispose();
            l_objFrmArbitrageWatchConfiguration=null;
		}
        /// <summary>
        /// Applies a configuration chosen in the dialog. It makes up to two passes over the watch's
        /// key table: an optional validation pass, then a pass that keeps each key for which
        /// CheckListingOnSelectedConfiguration returns 0. It then tears down and reinitializes the
        /// watch, checks portfolio integrity, sets the title and hands the kept keys to
        /// ProcessArbitrageWatchConfiguredScrip.
        /// </summary>
        private void l_objFrmArbitrageWatchConfiguration_m_eventConfigurationFieldsProcess(Object f_objArbitrageWatchConfiguration, CColumnInfo f_objColumnInfo, CArbitrageWatchAttribute f_objArbitrageWatchAttribute, string f_strSelectedConfiguration)
        {
            // An empty selection returns before anything changes, so the watch keeps its scrips
            // and the dialog is not closed, since the Close call further down is never reached.
            if (f_strSelectedConfiguration == "")
            {
                return;
            }
            // For these four configurations every key must contain at least one '|'. A single key
            // without one shows the message and aborts the whole apply, leaving the watch and the
            // dialog untouched. For example, key "1234" splits into one token and stops the apply,
            // while "1234|ABC" passes.
            if (f_strSelectedConfiguration == "MCX FAO/MCX FAO" || f_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO" || f_strSelectedConfiguration == "MCX FAO/NCDEX FAO" || f_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
            {
                if (m_objfrmArbitrageWatch.m_objFTCodeAndBroadCastKeyHash != null)
                {
                    foreach (DictionaryEntry l_objEntry in m_objfrmArbitrageWatch.m_objFTCodeAndBroadCastKeyHash)
                    {
                        string l_strKey = l_objEntry.Key.ToString();
                        string[] l_strInstrumentTokens = l_strKey.Split('|');
                        if (l_strInstrumentTokens.Length <= 1)
                        {
                            CTopMostMessageBox.Show("Select the Correct configuration according to applied Profile.");
                            return;
                        }
                    }
                }
            }


            // The sender is the configuration dialog itself; it is cast back so it can be closed
            // once the watch is rebuilt.
            CFrmArbitrageWatchConfiguration l_objFrmArbitrageWatchDepthScripAddition = (CFrmArbitrageWatchConfiguration)f_objArbitrageWatchConfiguration;
            // Collects the original key objects, not the prefixed strings, so that later calls see
            // keys in the same form the watch table holds them.
            ArrayList l_objArbitragableScripsKeys = new ArrayList();
            if (m_objfrmArbitrageWatch.m_objFTCodeAndBroadCastKeyHash != null)
            {
                foreach (DictionaryEntry l_objEntry in m_objfrmArbitrageWatch.m_objFTCodeAndBroadCastKeyHash)
                {
                    // Two fixed leading fields are prefixed, so the key's first part becomes token
                    // 2 and its second part becomes token 3. For example, key "500|1200" gives
                    // ["2","1","500","1200"], so the strike is 1200 and the expiry is "". Key
                    // "500|ABC" makes the Int32 conversion throw, so the expiry is "ABC" and the
                    // strike stays 0.
                    if (f_strSelectedConfiguration == "MCX FAO/MCX FAO" )
                    {
                        string l_strKey = l_objEntry.Key.ToString();
                        string l_str1 = "2" + "|" + "1" + "|" + l_strKey;
                        string[] l_strInstrumentTokens = l_str1.Split('|');
                        int l_nStrikePrice=0;
                        string l_strExpirayDate = "";
                        // A key with only one part yields three tokens and is skipped without
                        // being kept. A zero or negative numeric token 3 leaves both the strike
                        // and the expiry at their defaults.
                        if (l_strInstrumentTokens.Length > 3)
                        {
                            try
                            {
                                if (Convert.ToInt32(l_strInstrumentTokens[3]) > 0)
                                {
                                    l_nStrikePrice = Convert.ToInt32(l_strInstrumentTokens[3]);
                                }
                            }
                            catch
                            {
                                l_strExpirayDate = Convert.ToString(l_strInstrumentTokens[3]);
                            }
                            // Token 2 is converted outside the try block, so a non-numeric first
                            // key part throws out of this handler.
                            if (CheckListingOnSelectedConfiguration(Convert.ToInt32(l_strInstrumentTokens[0]), Convert.ToInt32(l_strInstrumentTokens[1]), Convert.ToInt32(l_strInstrumentTokens[2]), l_nStrikePrice, l_strExpirayDate, f_strSelectedConfiguration) == 0)
                            {
                                l_objArbitragableScripsKeys.Add(l_objEntry.Key);
                            }
                        }
                    }
                    else if (f_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO" || f_strSelectedConfiguration == "MCX FAO/NCDEX FAO" || f_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
                    {
                        int l_nStrikePrice = 0;
                        string l_strExpirayDate = "";
                        string l_strKey = l_objEntry.Key.ToString();
                        string l_str1 = "9" + "|" + "1" + "|" + l_strKey;
                        string[] l_strInstrumentTokens = l_str1.Split('|');
                        if (l_strInstrumentTokens.Length > 3)
                        {
                            try
                            {
                                if (Convert.ToInt32(l_strInstrumentTokens[3]) > 0)
                                {
                                    l_nStrikePrice = Convert.ToInt32(l_strInstrumentTokens[3]);
                                }
                            }
                            catch
                            {
                                l_strExpirayDate = Convert.ToString(l_strInstrumentTokens[3]);
                            }
                            if (CheckListingOnSelectedConfiguration(Convert.ToInt32(l_strInstrumentTokens[0]), Convert.ToInt32(l_strInstrumentTokens[1]), Convert.ToInt32(l_strInstrumentTokens[2]), l_nStrikePrice, l_strExpirayDate, f_strSelectedConfiguration) == 0)
                            {
                                l_objArbitragableScripsKeys.Add(l_objEntry.Key);
                            }
                        }
                    }
                    else if (f_strSelectedConfiguration == "MCX-SX/NSE-CUR" || f_strSelectedConfiguration == "NSE-CUR/MCX-SX")
                    {
                        int l_nStrikePrice = 0;
                        string l_strExpirayDate = "";
                        string l_strKey = l_objEntry.Key.ToString();
                        string l_strKeyInstrumentToken="";
                        // A key that starts with the "17|" segment has only that segment changed
                        // to "34|". Any other key gets "34|1|" prepended, as in
                        // "X|Y" becoming "34|1|X|Y".
                        if (l_strKey.StartsWith("17|"))
                        {
                            l_strKeyInstrumentToken = "34" + l_strKey.Substring(2);
                        }
                        else
                        {
                            l_strKeyInstrumentToken = "34" + "|" + "1" + "|" + l_strKey;
                        }
                        string[] l_strInstrumentTokens = l_strKeyInstrumentToken.Split('|');
                        if (l_strInstrumentTokens.Length > 3)
                        {
                            try
                            {
                                // The expiry is the first six characters of token 3. The full
                                // token is assigned before the Substring call, so a token shorter
                                // than six characters makes Substring throw, and the catch leaves
                                // the whole token as the expiry. The strike is always 0 in this
                                // branch.
                                l_strExpirayDate = Convert.ToString(l_strInstrumentTokens[3]);
                                l_strExpirayDate = l_strExpirayDate.Substring(0, 6);
                            }
                            catch
                            {

                            }
                            // Tokens 0 to 2 must be numeric here. After the rewrite above, token 2
                            // is the key's own first or second part, depending on whether the
                            // "17|" prefix was present.
                            if (CheckListingOnSelectedConfiguration(Convert.ToInt32(l_strInstrumentTokens[0]), Convert.ToInt32(l_strInstrumentTokens[1]), Convert.ToInt32(l_strInstrumentTokens[2]), l_nStrikePrice, l_strExpirayDate, f_strSelectedConfiguration) == 0)
                            {
                                l_objArbitragableScripsKeys.Add(l_objEntry.Key);
                            }
                        }
                    }
                    else if (f_strSelectedConfiguration == "FWD ME/MCX-SX" || f_strSelectedConfiguration == "MCX-SX/FWD ME")
                    {
                        int l_nStrikePrice = 0;
                        string l_strExpirayDate = "";
                        string l_strKey = l_objEntry.Key.ToString();
                        string l_strKeyInstrumentToken = "";
                        // Keys already starting with "17|" are used as they are. Others get "17|2|"
                        // prepended, so the scrip's own parts land in tokens 2 and 3.
                        if (l_strKey.StartsWith("17|"))
                        {
                            l_strKeyInstrumentToken = l_strKey;
                        }
                        else
                        {
                            l_strKeyInstrumentToken = "17" + "|" + "2" + "|" + l_strKey;
                        }
                        string[] l_strInstrumentTokens = l_strKeyInstrumentToken.Split('|');
                        if (l_strInstrumentTokens.Length > 3)
                        {
                            try
                            {
                                // The Int16 conversion acts only as a test. If token 2 does not
                                // fit a 16-bit integer, it throws before the expiry is set, so the
                                // expiry stays "". For example, "17|2|40000|X" leaves the expiry
                                // empty yet still reaches the check, because 40000 fits the Int32
                                // conversion used there.
                                Convert.ToInt16(l_strInstrumentTokens[2]);
                                l_strExpirayDate = Convert.ToString(l_strInstrumentTokens[3]);
                            }
                            catch
                            {
                                
                            }
                            // A non-numeric token 2 that was caught above throws again here,
                            // outside the try block.
                            if (CheckListingOnSelectedConfiguration(Convert.ToInt32(l_strInstrumentTokens[0]), Convert.ToInt32(l_strInstrumentTokens[1]), Convert.ToInt32(l_strInstrumentTokens[2]), l_nStrikePrice, l_strExpirayDate, f_strSelectedConfiguration) == 0)
                            {
                                l_objArbitragableScripsKeys.Add(l_objEntry.Key);
                            }
                        }
                    }
                    else if (f_strSelectedConfiguration == "FWD ME/NSE-CUR" || f_strSelectedConfiguration == "NSE-CUR/FWD ME")
                    {
                        int l_nStrikePrice = 0;
                        string l_strExpirayDate = "";
                        string l_strKey = l_objEntry.Key.ToString();
                        string l_strKeyInstrumentToken = "";
                        if (l_strKey.StartsWith("17|"))
                        {
                            l_strKeyInstrumentToken = l_strKey;
                        }
                        else
                        {
                            l_strKeyInstrumentToken = "17" + "|" + "2" + "|" + l_strKey;
                        }
                        string[] l_strInstrumentTokens = l_strKeyInstrumentToken.Split('|');
                        if (l_strInstrumentTokens.Length > 3)
                        {
                            try
                            {
                                Convert.ToInt16(l_strInstrumentTokens[2]);
                                l_strExpirayDate = Convert.ToString(l_strInstrumentTokens[3]);
                            }
                            catch
                            {
                                
                            }
                            if (CheckListingOnSelectedConfiguration(Convert.ToInt32(l_strInstrumentTokens[0]), Convert.ToInt32(l_strInstrumentTokens[1]), Convert.ToInt32(l_strInstrumentTokens[2]), l_nStrikePrice, l_strExpirayDate, f_strSelectedConfiguration) == 0)
                            {
                                l_objArbitragableScripsKeys.Add(l_objEntry.Key);
                            }
                        }
                    }
                    else
                    {
                        // Every other configuration treats the whole key as a single integer. The
                        // leading fields and the strike are passed as 0 and the expiry as "".
                        if (CheckListingOnSelectedConfiguration(0, 0, Convert.ToInt32(l_objEntry.Key), 0, "", f_strSelectedConfiguration) == 0)
                        {
                            l_objArbitragableScripsKeys.Add(l_objEntry.Key);
                        }
                    }
                }
            }
            // The watch is torn down before InitializeMarketWatch applies the new columns and
            // attributes. The kept keys live in a local list, so they survive the teardown.
            m_objfrmArbitrageWatch.DeInitializeMarketWatch(true);
            m_objfrmArbitrageWatch.SetMarketWatchTitle("");

            // Copies the window's portfolio name into the attribute before initialization, so the
            // rebuilt watch carries it.
            if (m_objfrmArbitrageWatch.PortfolioName == "")
            {
                f_objArbitrageWatchAttribute.PortFolioName = "";
            }
            else
            {
                f_objArbitrageWatchAttribute.PortFolioName = m_objfrmArbitrageWatch.PortfolioName;
            }
            m_objfrmArbitrageWatch.InitializeMarketWatch(f_objColumnInfo, f_objArbitrageWatchAttribute);
            m_objfrmArbitrageWatch.SetSelectedArbitrageConfiguration(f_strSelectedConfiguration);
            // The dialog is closed only after the watch has been rebuilt. The early returns above
            // skip this, leaving the dialog open.
            l_objFrmArbitrageWatchDepthScripAddition.Close();
            
            // The integrity check receives an empty portfolio name and the kept keys. If it
            // returns -1, the failure is logged and the method returns with the title still empty
            // from the earlier reset and no scrips added.
            if (-1 == CheckPortfolioIntegrity(m_objfrmArbitrageWatch, ""/* portfolio name, if any*/, l_objArbitragableScripsKeys, f_strSelectedConfiguration))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", " CheckPortfolioIntegrity() Failed.", 1);
                return;
            }
            // The title is restored from the window's portfolio name only after the integrity
            // check succeeds.
            if (m_objfrmArbitrageWatch.PortfolioName == "")
            {
                m_objfrmArbitrageWatch.SetMarketWatchTitle("");
            }
            else
            {
                m_objfrmArbitrageWatch.SetMarketWatchTitle(m_objfrmArbitrageWatch.PortfolioName);
            }

            // Scrips are re-added only when at least one key passed. With an empty list, the watch
            // stays reinitialized but empty.
            if (f_strSelectedConfiguration != "")
            {
                if (l_objArbitragableScripsKeys.Count > 0)
                {
                    ProcessArbitrageWatchConfiguredScrip(l_objArbitragableScripsKeys);
                }
            }
        }

        /// <summary>
        /// Returns the value through the ref parameter; the caller's string is overwritten with
        /// m_strUserId.
        /// </summary>
        private void f_objfrmArbitrageWatch_m_eventGetUserId(ref string f_strUserId)
        {
            f_strUserId = m_strUserId;
        }

        /// <summary>
        /// Sets m_nArbitrageWatch to 1 before OpenArbitrageWatch runs. A -1 result is only logged,
        /// and the flag is not reset.
        /// </summary>
        private void f_objfrmArbitrageWatch_m_eventApplyProfile(string f_strProfileName, object f_objMarketWatch)
        {
            m_nArbitrageWatch = 1;
            if (-1 == OpenArbitrageWatch(f_strProfileName, f_objMarketWatch))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmArbitrageWatch_m_eventApplyProfile()", "OpenArbitrageWatch() Failed.", 1);
            }
        }

        private void f_objfrmArbitrageWatch_m_eventArbitrageQuickWatch(object f_objfrmArbitrageWatch,int f_nFTCode, int f_nSegment1, int f_nInstrument1, int f_nSegment2, int f_nInstrument2)
        {
            
        }

		/// <summary>
		/// Keeps the sender in m_objfrmMarketWatch so it remains available after this method
		/// returns. Trailing null characters are removed from the logon response's user id before
		/// it is passed to the dialog. The dialog's picture-change and z-order events go to the
		/// main form's window bookkeeping, and the dialog is disposed once ShowDialog returns.
		/// </summary>
		private void l_objfrmMarketWatch_m_eventMarketWatchSelectFieldsProcess(object f_objMarketWatch,CColumnInfo f_objColumnInfo,CMarketWatchAttribute f_objMarketWatchAttribute)
		{
			m_objfrmMarketWatch =(CfrmMarketWatch) f_objMarketWatch;

            string l_strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId);
            CFrmSelectFields l_objFrmSelectFields = new CFrmSelectFields (f_objColumnInfo, f_objMarketWatchAttribute, l_strUserId);
            l_objFrmSelectFields.m_eventSelectFieldsProcess +=new CFrmSelectFields.m_objSelectFieldsProcess(m_objFrmSelectFields_m_eventSelectFieldsProcess);
            l_objFrmSelectFields.OnUIPictureChangeEvent += new CFrmSelectFields.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
            l_objFrmSelectFields.MDIChildrenZOrderChangeEvent += new CFrmSelectFields.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
            l_objFrmSelectFields.TopMost = true;
            l_objFrmSelectFields.ShowDialog ();
            l_objFrmSelectFields.Dispose ();
            l_objFrmSelectFields = null;
		}

		/// <summary>
		/// Time-stamp handlers answer in one of two ways. This one, and those for general forms and
		/// the trading window, return the m_nTimeStamp field. The others return the fixed
		/// TICKERPLANT_ACTUAL_SERVER_TIME_STAMP constant instead.
		/// </summary>
		private void f_objfrmMarketWatch_m_eventGetTimeStamp(ref int f_nTimeStamp)
		{
			f_nTimeStamp=m_nTimeStamp;
		}

		/// <summary>
		/// Uses the server time-stamp constant rather than m_nTimeStamp, so the result does not
		/// follow changes to that field.
		/// </summary>
		private void m_objfrmIntradayHistory_m_eventGetTimeStamp(ref int f_nTimeStamp)
		{
            f_nTimeStamp= CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
		}

		private void m_objform_m_eventGetTimeStamp(ref int f_nTimeStamp)
		{
            f_nTimeStamp = m_nTimeStamp;
		}
		private void m_objform_m_eventGetISTTimeStamp(ref int f_nTimeStamp)
		{
            f_nTimeStamp = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
		}

        private void l_objFrmCommodityWareHouseReport_m_eventGetTimeStamp(ref int f_nTimeStamp)
        {
            f_nTimeStamp = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
        }

        private void l_objFrmCommodityLMECashPriceReport_m_eventGetTimeStamp(ref int f_nTimeStamp)
        {
            f_nTimeStamp = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
        }

        private void m_objFrmDIITrading_m_eventCorpGetTimeStamp(ref int f_nTimeStamp)
        {
            f_nTimeStamp = m_nTimeStamp;
        }

		/// <summary>
		/// Re-enables the intraday history menu item and resets the window count to zero, so a new
		/// history window can be opened from the menu.
		/// </summary>
		private void m_objfrmIntradayHistory_m_eventEnableIntraDayHistoryToolStrip()
		{
            m_MenuItemIntraDayHistoryToolStrip.Enabled = true;
			m_nIntraDayHistoryWindowCount=0;
		}

        /// <summary>
        /// m_objFrmCalender doubles as an open-dialog guard. It is non-null while a calendar is
        /// shown, so a repeated request from any news window opens nothing. The FormClosed handler
        /// clears it. All six news handlers in this file share this body and the same field, so at
        /// most one calendar is open at a time.
        /// </summary>
        private void m_objFrmTickerWireNews_m_eventCalenderProcess()
        {
            if (m_objFrmCalender == null)
            {
                m_objFrmCalender = new CFrmCalender();
                m_objFrmCalender.FormClosed += new FormClosedEventHandler(m_objFrmCalender_FormClosed);
                m_objFrmCalender.Focus();
                m_objFrmCalender.TopMost = true;
                m_objFrmCalender.ShowDialog();
            }
        }

        private void m_objFrmDowJonesNews_m_eventCalenderProcess()
        {
            if (m_objFrmCalender == null)
            {
                m_objFrmCalender = new CFrmCalender();
                m_objFrmCalender.FormClosed += new FormClosedEventHandler(m_objFrmCalender_FormClosed);
                m_objFrmCalender.Focus();
                m_objFrmCalender.TopMost = true;
                m_objFrmCalender.ShowDialog();
            }
        }

        private void m_objFrmBusinessStandardNews_m_eventCalenderProcess()
        {
            if (m_objFrmCalender == null)
            {
                m_objFrmCalender = new CFrmCalender();
                m_objFrmCalender.FormClosed += new FormClosedEventHandler(m_objFrmCalender_FormClosed);
                m_objFrmCalender.Focus();
                m_objFrmCalender.TopMost = true;
                m_objFrmCalender.ShowDialog();
            }
        }

        private void m_objFrmReutersNews_m_eventCalenderProcess()
        {
            if (m_objFrmCalender == null)
            {
                m_objFrmCalender = new CFrmCalender();
                m_objFrmCalender.FormClosed += new FormClosedEventHandler(m_objFrmCalender_FormClosed);
                m_objFrmCalender.Focus();
                m_objFrmCalender.TopMost = true;
                m_objFrmCalender.ShowDialog();
            }
        }

        private void m_objFrmPTINews_m_eventCalenderProcess()
        {
            if (m_objFrmCalender == null)
            {
                m_objFrmCalender = new CFrmCalender();
                m_objFrmCalender.FormClosed += new FormClosedEventHandler(m_objFrmCalender_FormClosed);
                m_objFrmCalender.Focus();
                m_objFrmCalender.TopMost = true;
                m_objFrmCalender.ShowDialog();
            }
        }


        private void m_objFrmAgriWatchNews_m_eventCalenderProcess()
        {
            if (m_objFrmCalender == null)
            {
                m_objFrmCalender = new CFrmCalender();
                m_objFrmCalender.FormClosed += new FormClosedEventHandler(m_objFrmCalender_FormClosed);
                m_objFrmCalender.Focus();
                m_objFrmCalender.TopMost = true;
                m_objFrmCalender.ShowDialog();
            }
        }

        /// <summary>
        /// Clears the guard only once m_nAppInitialised is non-zero. While it is 0, the field stays
        /// set after the close, and later calendar requests open nothing.
        /// </summary>
        private void m_objFrmCalender_FormClosed(object sender,FormClosedEventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                return;
            }
            if (m_objFrmCalender != null)
            {
                m_objFrmCalender = null;
            }
        }


		/// <summary>
		/// Pastes m_ListViewCopiedItem into the target window. Pasting into the source window only
		/// resets paste state. If the source window has closed, the paste is dropped. Spread and
		/// custom-index rows must still have their files on disk. A new row is added only if its
		/// name is absent and the 600-item limit is not reached. A cut then deletes the source row,
		/// and the paste and cut state is reset on every market watch. Any exception ends the paste
		/// silently.
		/// </summary>
		private void f_objfrmMarketWatch_PasteEvent(object f_objWindow)
		{
			try	
			{
				if (m_ListViewCopiedItem != null)
				{
					// Pasting into the window the item came from adds nothing. It disables paste
					// and clears the cut flag on every open market watch, so a cut row is not
					// deleted.
					if (m_ListViewCopiedItem.ListView.FindForm() == f_objWindow)
					{
                        foreach (Form fm in Application.OpenForms)
                        {
                            if (fm.GetType().Name == "CfrmMarketWatch")
                            {
                                ((CfrmMarketWatch)fm).m_MenuItemPaste.Enabled = false;
                                ((CfrmMarketWatch)fm).m_bIsItemCut = false;
                            }
                        }
                        return;
					}

					// If the source form is no longer open, the method returns without resetting
					// any paste state.
					ArrayList l_objOpenWindow = new ArrayList(Application.OpenForms);
					if (!l_objOpenWindow.Contains(m_ListViewCopiedItem.ListView.FindForm()))
					{
						return;
					}

					if (f_objWindow.GetType().Name == "CfrmMarketWatch")
					{
						CfrmMarketWatch l_objMarketWatch = ((CfrmMarketWatch)(f_objWindow));
						CListViewControl l_objListViewControl = l_objMarketWatch.MarketWatchListView;

						ListViewItem l_objListViewItem = new ListViewItem();
						l_objListViewItem.Name = m_ListViewCopiedItem.Name;
						l_objListViewItem.Text = m_ListViewCopiedItem.Text;
						l_objListViewItem.Tag = m_ListViewCopiedItem.Tag;
						if (m_ListViewCopiedItem.Name != null && m_ListViewCopiedItem.Name != "")
						{
							// The first token of the copied name selects the extra checks, and
							// token 3 must exist for either check. For a spread row, the file
							// "<startup path>\<user id>\Spread\<token 3>.sp" must exist; otherwise
							// the paste is dropped.
							string[] l_strInstrumentTokens = m_ListViewCopiedItem.Name.Split('|');
							int l_nScripApplAppCode = Convert.ToInt32(l_strInstrumentTokens[0]);
							if (l_nScripApplAppCode == INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
							{
								
								string l_strSpreadName = l_strInstrumentTokens[3];
								string l_strSpreadFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\" + "Spread";
								if (l_strSpreadName == "" || l_strSpreadName == null)
								{
									return;
								}
								if (!Directory.Exists(l_strSpreadFolderPath))
								{
									return;
								}
								string l_strSpreadBaseFileName = l_strSpreadFolderPath + "\\" + l_strSpreadName + ".sp";
								if (!File.Exists(l_strSpreadBaseFileName))
								{
									return;
								}
							}
							else if (l_nScripApplAppCode == (Int32)enumExchangeId.eUIMF)
							{
								string l_strCustomIndexName = l_strInstrumentTokens[3];
								string l_strCustomIndexFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\" + "Custom Index";
								if (l_strCustomIndexName == "" || l_strCustomIndexName == null)
								{
									return;
								}
								if (!Directory.Exists(l_strCustomIndexFolderPath))
								{
									return;
								}
								// The custom index file name drops the first four characters of
								// token 3, so "XXXXMyIdx" looks for "MyIdx.idx". A token shorter
								// than four characters throws, and the outer catch ends the paste.
								string l_strCustomIndexBaseFileName = l_strCustomIndexFolderPath + "\\" + l_strCustomIndexName.Substring(4) + ".idx";
								if (!File.Exists(l_strCustomIndexBaseFileName))
								{
									return;
								}
							}
						}
						// Adds one blank subitem for each column after the first, so the row has a
						// cell for every column. A list with 8 columns gets 7 blanks.
						for (int sl_nColumnCounter = 1; sl_nColumnCounter < l_objListViewControl.Columns.Count; sl_nColumnCounter++)
						{
							l_objListViewItem.SubItems.Add(" ");
						}

						// With no selection, the row is appended through AddItem. With a
						// selection, it is inserted at the first selected index. In both cases a
						// name already present in the list adds nothing.
						if (l_objListViewControl.SelectedIndices.Count == 0)
						{
							if (!(l_objListViewControl.Items.ContainsKey(l_objListViewItem.Name)))
							{
							    // check 600 condition
                                if (l_objMarketWatch.GetNoOfItemsInMarketWatch() >= 600)
							    {
								    CTopMostMessageBox.Show("Maximum Limit Exceeded","Ticker MVT™",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    foreach (Form fm in MdiChildren)
                                    {
                                        if (fm.GetType().Name == "CfrmMarketWatch")
                                        {
                                            ((CfrmMarketWatch)fm).m_MenuItemPaste.Enabled = false;
                                            ((CfrmMarketWatch)fm).m_bIsItemCut = false;
                                        }
                                    }
                                    foreach (DictionaryEntry l_objFormEntry in m_objFloatWindowsCollection)
                                    {
                                        Form l_objFormWindow = (Form)l_objFormEntry.Value;
                                        if (l_objFormWindow.GetType().Name == "CfrmMarketWatch")
                                        {
                                            ((CfrmMarketWatch)l_objFormWindow).m_MenuItemPaste.Enabled = false;
                                            ((CfrmMarketWatch)l_objFormWindow).m_bIsItemCut = false;
                                        }
                                    }
								    return;
							    }

								int l_nApplAppCode = 0;
								// The tag holds a scrip code, optionally followed by ":" and an
								// application code. For example, "5:12" gives 5 and 12, while "5"
								// gives 5 and 0.
								int l_nTagScripApplAppCode = Convert.ToInt32(l_objListViewItem.Tag.ToString().Split(':')[0].ToString());
								if (l_objListViewItem.Tag.ToString().Contains(":"))
								{
									l_nApplAppCode = Convert.ToInt32(l_objListViewItem.Tag.ToString().Split(':')[1].ToString());
								}
								l_objListViewControl.AddItem(l_objListViewItem.Text, l_objListViewItem.Name, l_nTagScripApplAppCode, l_nApplAppCode);
								// Added to Create The Particular Subitem Into the Dictionary
								m_stSubitem[] l_objMarketPictureArray = new m_stSubitem[l_objListViewControl.Columns.Count];
                                l_objMarketWatch.m_objMarketPictureHashforOwnerDraw.Add(l_objListViewItem.Name, l_objMarketPictureArray);
								// Send This Subscribing scripts To LorvaDex in a seperate Queue o/g Queue
								l_objMarketWatch.DataNeededEventGenerator(l_objListViewItem.Name, l_nTagScripApplAppCode);
							}
						}
						else
						{
							if (!(l_objListViewControl.Items.ContainsKey(l_objListViewItem.Name)))
							{
							    // check 600 condition
                                if (l_objMarketWatch.GetNoOfItemsInMarketWatch() >= 600)
							    {
								    CTopMostMessageBox.Show("Maximum Limit Exceeded","Ticker MVT™",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    foreach (Form fm in MdiChildren)
                                    {
                                        if (fm.GetType().Name == "CfrmMarketWatch")
                                        {
                                            ((CfrmMarketWatch)fm).m_MenuItemPaste.Enabled = false;
                                            ((CfrmMarketWatch)fm).m_bIsItemCut = false;
                                        }
                                    }
                                    foreach (DictionaryEntry l_objFormEntry in m_objFloatWindowsCollection)
                                    {
                                        Form l_objFormWindow = (Form)l_objFormEntry.Value;
                                        if (l_objFormWindow.GetType().Name == "CfrmMarketWatch")
                                        {
                                            ((CfrmMarketWatch)l_objFormWindow).m_MenuItemPaste.Enabled = false;
                                            ((CfrmMarketWatch)l_objFormWindow).m_bIsItemCut = false;
                                        }
                                    }
								    return;
							    }
								l_objListViewControl.InsertItem(l_objListViewControl.SelectedIndices[0], l_objListViewItem);
								// Added to Create The Particular Subitem Into the Dictionary
								m_stSubitem[] l_objMarketPictureArray = new m_stSubitem[l_objListViewControl.Columns.Count];
								l_objMarketWatch.m_objMarketPictureHashforOwnerDraw.Add(l_objListViewItem.Name, l_objMarketPictureArray);
                                // The insert path reads only the tag's first part and passes it
                                // with the name to request data for the new row.
                                string[] ls_strInstrumentTokens = l_objListViewItem.Tag.ToString().Split(':');
								l_objMarketWatch.DataNeededEventGenerator(l_objListViewItem.Name, Convert.ToInt32(ls_strInstrumentTokens[0].ToString()));
							}
						}
					}

                    // Completes a cut in MDI children. Any market watch whose cut flag is set has
                    // the copied row found by name, selected and focused, and then passed to
                    // ProcessItemDeleteOperation. Every market watch then has paste disabled and
                    // its cut flag cleared.
                    foreach (Form fm in MdiChildren)
                    {
                        if (fm.GetType().Name == "CfrmMarketWatch")
                        {
                            if (((CfrmMarketWatch)fm).m_bIsItemCut == true)
    						{
    							CfrmMarketWatch l_objMarketWatch = ((CfrmMarketWatch)fm);
    							CListViewControl l_objListViewControl = l_objMarketWatch.MarketWatchListView;
    							if (l_objListViewControl.Items.IndexOfKey(m_ListViewCopiedItem.Name) >= 0)
    							{
    								l_objListViewControl.Items[l_objListViewControl.Items.IndexOfKey(m_ListViewCopiedItem.Name)].Selected = true;
    								l_objListViewControl.Items[l_objListViewControl.Items.IndexOfKey(m_ListViewCopiedItem.Name)].Focused = true;
    								l_objMarketWatch.ProcessItemDeleteOperation();
    							}
    						}
    						((CfrmMarketWatch)fm).m_MenuItemPaste.Enabled = false;
    						((CfrmMarketWatch)fm).m_bIsItemCut = false;
    					 }
                      }
					
					// Floating windows locate the cut row by their stored m_nCopiedItemIndex
					// rather than by name, then delete it and reset their paste and cut state in
					// the same way.
					foreach (DictionaryEntry l_objFormEntry in m_objFloatWindowsCollection)
					{
						Form l_objFormWindow = (Form)l_objFormEntry.Value;
						if (l_objFormWindow.GetType().Name == "CfrmMarketWatch")
						{
							if (((CfrmMarketWatch)l_objFormWindow).m_bIsItemCut == true)
							{
								CfrmMarketWatch l_objForm = ((CfrmMarketWatch)l_objFormWindow);
								CListViewControl l_objListView = l_objForm.MarketWatchListView;
								l_objListView.Items[l_objForm.m_nCopiedItemIndex].Selected = true;
								l_objListView.Items[l_objForm.m_nCopiedItemIndex].Focused = true;
								l_objForm.ProcessItemDeleteOperation();
							}
							((CfrmMarketWatch)l_objFormWindow).m_MenuItemPaste.Enabled = false;
							((CfrmMarketWatch)l_objFormWindow).m_bIsItemCut = false;
						}
					}
				}
			}
			catch (System.Exception)
			{

			}
		}
	}
}
