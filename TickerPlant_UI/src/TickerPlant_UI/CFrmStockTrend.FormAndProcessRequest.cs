/*
 * Builds a stock-trend info-feed request from the form's exchange and index selections and hands
 * it to ProcessWebRequest. A fresh DataSet and request structure are created on each call, then
 * segment and instrument type are set from the exchange text, and FillFilterCriteria supplies the
 * filter string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
	public partial class CFrmStockTrend:frmUIBaseAsync
	{ 
		public void FormAndProcessRequest()
		{
			try
			{
				m_objDataSet = new DataSet();
				m_stRequestStructure = new tagInfoFeedRequestStructure();	
				m_stRequestStructure.l_btUserId = null;
				m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_STOCK_TREND);
			
				// If no index is selected, SelectedValue is null and this throws, so the catch
				// logs it and no request is sent.
				m_TPIndexComboBox.SelectedValue.ToString ();
				string strFilterCriteria = "";
				
				// An exchange text matching none of these leaves segment and instrument type as
				// the new structure set them.
				if(m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_BSE_EQUITY)
				{
					m_stRequestStructure.l_nSegmentId = Convert.ToInt32 (TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.BSE_EQUITIES);
					m_stRequestStructure.l_nInstrumentType = Convert.ToInt32 (TickerPlant_BSE.CBSEEQConstants.BSEInstrumentType.BSE_EQ_INSTRUMENT);
				}
				else if(m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_NSE_EQUITY)
				{
					m_stRequestStructure.l_nSegmentId = Convert.ToInt32 (TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.NSE_CAPITAL);
					m_stRequestStructure.l_nInstrumentType = Convert.ToInt32 (TickerPlant_NSE.CNSEConstants.InfoFeedNSEInstrumentTypes.INSTRUMENT_EQ);
				}
                else if (m_TPExchangeComboBox.Text == LORVADEX_EXCHANGE_MCXSE_EQUITY)
                {
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.MCX_SX_EQUITIES);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(TickerPlant_MCX_SE.CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.INSTRUMENT_OPTIONS);
                }

				FillFilterCriteria(ref strFilterCriteria);
						
				// ASCII encoding turns any non-ASCII character into '?'; an empty criteria string
				// gives an empty array.
				m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes (strFilterCriteria);
				ProcessWebRequest(this,m_stRequestStructure);
			}
			catch(Exception ex)
			{
				// Failures are only logged, not rethrown, so the caller gets no signal.
				TickerPlant_Common.CErrorLog.WriteLog("CFrmStockTrend", "FormAndProcessRequest()",ex.Message, (short)enumLogLevel.Fatal);
			}
		}
	}
}
