/*
 * Windows Forms window for debt and money-market most-active data, built on an asynchronous UI
 * base form. FillExchangeComboBox lists only the exchanges the user's privileges allow and picks a
 * starting selection. FillInstrumentComboBox takes a segment id and refills the instrument list
 * for that segment, again filtered by privilege. Both methods clear their combo box first, log any
 * exception instead of rethrowing it, and return 0 on success or -1 on failure. The two custom
 * events keep their handlers in single-letter delegate fields, and adding or removing a handler
 * locks on the form instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TickerPlant_Common;

namespace DalvaRix
{
	public partial class CFrmDebtMoneyMostActive : TickerPlant_UI.frmUIBaseAsync
	{
		/// <summary>
		/// Raised to ask a subscriber to open a corporate bond detail view.
		/// MethodImplOptions.Synchronized takes a lock on this form for the whole accessor, so
		/// subscribe and unsubscribe calls from different threads cannot interleave on the delegate
		/// field.
		/// </summary>
		public event OpenCorporateBondDetail m_EventCorporateBondDetail
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				h += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				h -= value;
			}
		}

		/// <summary>
		/// Lets a subscriber supply a FIMMDA chart title. Its accessors use the same instance lock
		/// as the other event, so at most one handler list changes at a time.
		/// </summary>
		public event GetFIMMDAChartTitle m_EventFIMMDAGetChartTitle
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				i += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				i -= value;
			}
		}

		private IContainer components = null;

		private DataSet m_objGlobalDSForNSEWDM = new DataSet();

		private bool m_bIsFilter = false, m_bIsNSEWDMRequest = false;
		private string m_strExchangeComboText			= "";
		private string m_strInstrumentComboText			= "";

		/// <summary>
		/// Public and writable from outside the form; nothing in this class reads or sets it.
		/// </summary>
		public bool m_bIsCutCopyOperation = false;
		
		// Declared for Book_Type
		public string TICKERPLANT_BOOK_INDICATOR_REGULAR_VALUE = "RGLR";
		public string TICKERPLANT_BOOK_INDICATOR_ODDLOT_VALUE = "ODDX";
		public string TICKERPLANT_BOOK_INDICATOR_WIREGULAR_VALUE = "WI REGULAR";
		public string TICKERPLANT_BOOK_INDICATOR_WIODDLOT_VALUE = "WI ODDLOT";

		/// <summary>
		/// Used as the source name in every error-log entry this form writes.
		/// </summary>
		public string m_strFormName = "CFrmDebtMoneyMostActive";

		private DataSet m_objDataSet = new DataSet();
		private DataSet m_objDataSetNSEWDM = new DataSet();

		private int m_nCurrentFont = 0;
		private string m_strLastUpdateTime			= "";

		private bool m_bIsComingFromWorkSpace = false;
		private int m_nMsgType = 1;
		private string m_strViewType = "CompactChart";

		private System.Collections.ArrayList m_objKeyArrayList = new System.Collections.ArrayList();
		private System.Collections.ArrayList m_objArrayKeyCollection = new System.Collections.ArrayList();

		private DataSet m_objDataSetIssuerType = new DataSet();
		private bool m_bIssuerTypeFlag = false;
		
		private string m_strExchangeName = "";
		private string m_strInstrumentName = "";
		private string m_strInstrumentType = "";
		private string m_strTitle = " FI&MM - Most Active ";
		private bool m_bRefreshTimer = true;
		
		/// <summary>
		/// Size, grid settings and the grid's starting Y position are captured after
		/// InitializeComponent has created the controls they read. An exception is logged rather
		/// than rethrown, so the form is still constructed but may keep its designer size and
		/// layout.
		/// </summary>
		public CFrmDebtMoneyMostActive()
		{
			InitializeComponent();

			try
			{
				this.Size				= new System.Drawing.Size(m_nWidth, m_nHeight);
				SetGridProperties(m_dgvGridView, false);
				SetUIChartAndMarketWatchProperties(true, true, true, true);

				// Recorded after the grid is configured, so it holds the grid's designer Y offset
				// at construction time.
				m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
				m_objWindowTitleSize			= this.Size;
			}
			catch(Exception e)
			{
				CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyMostActive()", e.Message, (short)EnumTPErrorLogType.SHOW_ERROR_MESSAGE_LOG);
			}
		}

		/// <summary>
		/// Returns a literal rather than m_strFormName, so changing that field does not change the
		/// name reported here.
		/// </summary>
		public string GetWindowName()
		{
			return "CFrmDebtMoneyMostActive";
		}

		/// <summary>
		/// Any of five NSE book privileges (cash, futures, options, currency futures, volatility
		/// index) yields the same NSE segment string. The Contains checks therefore add NSE at most
		/// once; for example, a user with cash and futures rights sees a single NSE entry. The WDM,
		/// FIMMDA and BSE entries each come from one check, so they skip Contains. Only a failed
		/// privilege check leaves the list empty, which returns -1.
		/// </summary>
		private short FillExchangeComboBox()
		{
			try
			{
				m_TPComboBoxExchange.Items.Clear();
				// Stays -1 unless some added entry matched m_strPreferredExchange. The value
				// assigned on a match is never read in this method; only the -1 test uses it.
				int nPreferredSegmentID = -1;
				string strExchange = "";
				string strPreferredExchange = "";

				// A return value of 1 means the user holds the privilege for that exchange and
				// book. Any other value skips the entry.
				if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEExchangeBook.enumNSE_ExchangeBookID_CapMarket))) // Spot market
				{
					strExchange = CCommonFunctions.GetStringForSegment(Convert.ToInt16(EnumExchange.enumNSE));
					
					if(false == m_TPComboBoxExchange.Items.Contains(strExchange))
					{
						m_TPComboBoxExchange.Items.Add(strExchange);
						// CompareTo returns 0 only on an exact, case-sensitive match with the
						// preferred exchange string.
						if(0 == strExchange.CompareTo(m_strPreferredExchange))
						{
							strPreferredExchange = strExchange;
							nPreferredSegmentID = Convert.ToInt32(EnumExchange.enumNSE);
						}
					}
				}
				
				if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEExchangeBook.enumNSE_ExchangeBookID_FutureMarket))) // Futures market
				{
					strExchange = CCommonFunctions.GetStringForSegment(Convert.ToInt16(EnumExchange.enumNSE));
					
					if(false == m_TPComboBoxExchange.Items.Contains(strExchange))
					{
						m_TPComboBoxExchange.Items.Add(strExchange);

						if(0 == strExchange.CompareTo(m_strPreferredExchange))
						{
							strPreferredExchange = strExchange;
							nPreferredSegmentID = Convert.ToInt32(EnumExchange.enumNSE);
						}
					}
				}
		
				if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEExchangeBook.enumNSE_ExchangeBookID_OptionMarket))) // Option market
				{
					strExchange = CCommonFunctions.GetStringForSegment(Convert.ToInt16(EnumExchange.enumNSE));

					if(false == m_TPComboBoxExchange.Items.Contains(strExchange))
					{
						m_TPComboBoxExchange.Items.Add(strExchange);

						if(0 == strExchange.CompareTo(m_strPreferredExchange))
						{
							strPreferredExchange = strExchange;
							nPreferredSegmentID = Convert.ToInt32(EnumExchange.enumNSE);
						}
					}
				}
				
				if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEExchangeBook.enumNSE_ExchangeBookID_CurrencyFutureMarket))) // Currency Futures market
				{
					strExchange = CCommonFunctions.GetStringForSegment(Convert.ToInt16(EnumExchange.enumNSE));

					if(false == m_TPComboBoxExchange.Items.Contains(strExchange))
					{
						m_TPComboBoxExchange.Items.Add(strExchange);

						if(0 == strExchange.CompareTo(m_strPreferredExchange))
						{
							strPreferredExchange = strExchange;
							nPreferredSegmentID = Convert.ToInt32(EnumExchange.enumNSE);
						}
					}
				}

				if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEExchangeBook.enumNSE_ExchangeBookID_Volatilityindex))) // VIX
				{
					strExchange = CCommonFunctions.GetStringForSegment(Convert.ToInt16(EnumExchange.enumNSE));
					
					if(false == m_TPComboBoxExchange.Items.Contains(strExchange))
					{
						m_TPComboBoxExchange.Items.Add(strExchange);

						if(0 == strExchange.CompareTo(m_strPreferredExchange))
						{
							strPreferredExchange = strExchange;
							nPreferredSegmentID = Convert.ToInt32(EnumExchange.enumNSE);
						}
					}
				}
				
				if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumWDM), Convert.ToInt16(EnumWDMExchangeBook.enumWDM_ExchangeBookID_CorporateBond)) || 1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumWDM), Convert.ToInt16(EnumWDMExchangeBook.enumWDM_ExchangeBookID_WDMMarket))) // WDM
				{
					strExchange = CCommonFunctions.GetStringForSegment(Convert.ToInt16(EnumExchange.enumWDM));
					m_TPComboBoxExchange.Items.Add(strExchange);
						
					if(0 == strExchange.CompareTo(m_strPreferredExchange))
					{
						strPreferredExchange = strExchange;
						nPreferredSegmentID = Convert.ToInt32(EnumExchange.enumWDM);
					}
				}
				
				// FIMMDA appears when either CCIL's call-money book or its money-market dealt-level
				// book is allowed; FillInstrumentComboBox repeats these two checks to decide which
				// of its types (corporate bonds, CD and CP dealt level, which the request and the
				// columns name under FIMMDA) to list.
				if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumCCIL), Convert.ToInt16(EnumCCILExchangeBook2.enumCCIL_ExchangeBookId_CCILCallMoneyCurrentsateNormalSession)) || 1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumCCIL), Convert.ToInt16(EnumCCILExchangeBook2.enumCCIL_ExchangeBookId_CCILMoneyMarketDealtLevel))) // CCIL
				{
					strExchange = CCommonFunctions.GetStringForSegment(Convert.ToInt16(EnumExchange.FIMMDA));
					m_TPComboBoxExchange.Items.Add(strExchange);
						
					if(0 == strExchange.CompareTo(m_strPreferredExchange))
					{
						strPreferredExchange = strExchange;
						nPreferredSegmentID = Convert.ToInt32(EnumExchange.enumCCIL);
					}
				}
				
				if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumBSE), Convert.ToInt16(EnumBSEExchangeBook.enumBSE_ExchangeBookID_DebtMarket))) // BSE
				{
					strExchange = CCommonFunctions.GetStringForSegment(Convert.ToInt16(EnumExchange.enumBSE));
					m_TPComboBoxExchange.Items.Add(strExchange);
						
					if(0 == strExchange.CompareTo(m_strPreferredExchange))
					{
						strPreferredExchange = strExchange;
						nPreferredSegmentID = Convert.ToInt32(EnumExchange.enumBSE);
					}
				}
				
				// Selection order: a non-empty ExchangeName property wins. Otherwise the first
				// entry is chosen when nothing matched the preference or the preference is empty.
				// Otherwise the matched preferred exchange is chosen.
				if(m_TPComboBoxExchange.Items.Count > 0)
				{
					if (ExchangeName!=""&&ExchangeName!=null)
						m_TPComboBoxExchange.Text	    = ExchangeName;
                    else if(nPreferredSegmentID == -1)
						m_TPComboBoxExchange.SelectedIndex	= 0;
					else if(0 == m_strPreferredExchange.CompareTo(""))
						m_TPComboBoxExchange.SelectedIndex	= 0;
					else
						m_TPComboBoxExchange.Text = strPreferredExchange;
				}
				else
				{
					return -1;
				}
			}
			catch (Exception e)
			{
				CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", e.Message, (short)EnumTPErrorLogType.SHOW_ERROR_MESSAGE_LOG);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// The segment id must be an EnumExchange value. WDM, BSE and FIMMDA get debt instrument
		/// names at width 125, NSE gets its instrument names at width 81, and any other id adds
		/// nothing. With an empty list, setting SelectedIndex to 0 throws
		/// ArgumentOutOfRangeException. The catch logs it and returns -1, so an unknown segment or
		/// a user without any matching privilege ends in -1.
		/// </summary>
		private short FillInstrumentComboBox(int f_nSegmentId)
		{
			try
			{
				m_TPComboBoxInstrumentType.Items.Clear();
				string strInstrumentName = "";

				switch (f_nSegmentId)
				{
					case (int)EnumExchange.enumWDM:
						if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumWDM), Convert.ToInt16(EnumWDMExchangeBook.enumWDM_ExchangeBookID_CorporateBond)))
							m_TPComboBoxInstrumentType.Items.Add("CORPORATE BONDS");
						if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumWDM), Convert.ToInt16(EnumWDMExchangeBook.enumWDM_ExchangeBookID_WDMMarket)))
							m_TPComboBoxInstrumentType.Items.Add("WDM");
						// The wider box fits the longer debt labels, such as CORPORATE BONDS.
						m_TPComboBoxInstrumentType.Size = new System.Drawing.Size(125, 21);
						break;
					// BSE offers corporate bonds with no further privilege check here;
					// FillExchangeComboBox only lists BSE when its debt-market privilege is set.
					case (int)EnumExchange.enumBSE:
						m_TPComboBoxInstrumentType.Items.Add("CORPORATE BONDS");
						m_TPComboBoxInstrumentType.Size = new System.Drawing.Size(125, 21);
						break;
					// The call-money privilege controls the corporate bonds entry. The
					// money-market dealt-level privilege adds both the CD and the CP entries
					// together.
					case (int)EnumExchange.FIMMDA:
						if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumCCIL), Convert.ToInt16(EnumCCILExchangeBook2.enumCCIL_ExchangeBookId_CCILCallMoneyCurrentsateNormalSession)))
							m_TPComboBoxInstrumentType.Items.Add("CORPORATE BONDS");
						if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumCCIL), Convert.ToInt16(EnumCCILExchangeBook2.enumCCIL_ExchangeBookId_CCILMoneyMarketDealtLevel)))
						{
							m_TPComboBoxInstrumentType.Items.Add("CD DEALT LEVEL");
						    m_TPComboBoxInstrumentType.Items.Add("CP DEALT LEVEL");
						}
						
						m_TPComboBoxInstrumentType.Size = new System.Drawing.Size(125, 21);
						break;
					case (int)EnumExchange.enumNSE:
						if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEExchangeBook.enumNSE_ExchangeBookID_CapMarket)))
						{
							// strInstrumentName is passed by ref and reused for each instrument
							// type, so each Add stores the name most recently written into it. The
							// cash-market privilege adds two entries: equity and equity ETF.
							CCommonFunctions.GetStringForInstrument(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSECapMarketInstrumentType.enumNSECapMarketIT_Equity), ref strInstrumentName);
							m_TPComboBoxInstrumentType.Items.Add(strInstrumentName);
							CCommonFunctions.GetStringForInstrument(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSECapMarketInstrumentType.enumNSECapMarketIT_EquityETF), ref strInstrumentName);
							m_TPComboBoxInstrumentType.Items.Add(strInstrumentName);
						}
						if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEExchangeBook.enumNSE_ExchangeBookID_FutureMarket)))
						{
							CCommonFunctions.GetStringForInstrument(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumInstrumentType.enumNSENormalMktInstType_FUTIDX), ref strInstrumentName);
							m_TPComboBoxInstrumentType.Items.Add(strInstrumentName);
						}
						if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEExchangeBook.enumNSE_ExchangeBookID_OptionMarket)))
						{
							CCommonFunctions.GetStringForInstrument(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumInstrumentType.enumNSENormalMktInstType_OPTIDX), ref strInstrumentName);
							m_TPComboBoxInstrumentType.Items.Add(strInstrumentName);
						}
						if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEExchangeBook.enumNSE_ExchangeBookID_CurrencyFutureMarket)))
						{
							CCommonFunctions.GetStringForInstrument(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumInstrumentType.enumNSECurrencyMktInstType_FUTCUR), ref strInstrumentName);
							m_TPComboBoxInstrumentType.Items.Add(strInstrumentName);
						}
						if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEExchangeBook.enumNSE_ExchangeBookID_Volatilityindex)))
						{
							CCommonFunctions.GetStringForInstrument(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEInstrumentType.enumNSECapMarketIT_VIX), ref strInstrumentName);
							m_TPComboBoxInstrumentType.Items.Add(strInstrumentName);
						}
						if(1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumNSEExchangeBook.enumNSE_ExchangeBookID_CurrencyOptionMarket)))
						{
							CCommonFunctions.GetStringForInstrument(Convert.ToInt16(EnumExchange.enumNSE), Convert.ToInt16(EnumInstrumentType.enumNSECurrencyMktInstType_OPTCUR), ref strInstrumentName);
							m_TPComboBoxInstrumentType.Items.Add(strInstrumentName);
						}
						// This NSE-only choice is made first, but the InstrumentType block after
						// the switch always runs next and sets the selection again. The final NSE
						// selection therefore follows InstrumentType, or falls back to index 0.
						if (InstrumentName!=""&&InstrumentName!=null)
						{
							if(m_TPComboBoxInstrumentType.Items.Contains(InstrumentName))
								m_TPComboBoxInstrumentType.Text = InstrumentName;
							else
								m_TPComboBoxInstrumentType.SelectedIndex = 0;
						}
						else
						{
							m_TPComboBoxInstrumentType.SelectedIndex = 0;
						}

						m_TPComboBoxInstrumentType.Size = new System.Drawing.Size(81, 21);
						break;
					default:
						break;
				}
				// Applies to every segment. A non-empty InstrumentType found in the list is
				// selected by text. A missing InstrumentType, or one not in the list, selects the
				// first entry, which fails on an empty list as noted above.
				if (InstrumentType!=""&&InstrumentType!=null)
				{
					if(m_TPComboBoxInstrumentType.Items.Contains(InstrumentType))
						m_TPComboBoxInstrumentType.Text = InstrumentType;
					else
						m_TPComboBoxInstrumentType.SelectedIndex = 0;
				}
				else
				{
					m_TPComboBoxInstrumentType.SelectedIndex = 0;
				}
			
			}
			catch (Exception e)
			{
				CErrorLog.WriteLog(m_strFormName, "FillInstrumentComboBox()", e.Message, (short)EnumTPErrorLogType.SHOW_ERROR_MESSAGE_LOG);
				return -1;
			}
			return 0;
		}
	}
}
