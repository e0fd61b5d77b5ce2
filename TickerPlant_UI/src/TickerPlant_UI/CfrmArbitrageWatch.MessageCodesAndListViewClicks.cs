/*
 * Rewrites the arbitrage watch's pipe-delimited row keys so that each one carries a message code
 * or a contract-type prefix, and handles clicks on the list view. InsertMsgCode parses each key
 * and rebuilds the list view item name for its segment. It reads the first colon-separated field
 * of that item's Tag as the message type, and GetMsgCode turns segment, instrument type and
 * message type into a code that is spliced in as the key's third field. InsertContractType
 * prepends the second Tag field plus "@@", a prefix form that InsertMsgCode splits off and puts
 * back in front. The other methods record the sort column, build the dragged row's text, open the
 * chart on double-click and report list view heights.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_UI
{
	public partial class CfrmArbitrageWatch:System.Windows.Forms.Form,IGeneralUIWindow
	{
		/// <summary>
		/// Only the listed segment, instrument and message combinations assign f_nMsgCode; anything
		/// else leaves it as passed in, so callers preset it (InsertMsgCode uses 0). For example,
		/// MCX_COM futures give the index code for MARKET_MESSAGE_INDICES and the derivative code
		/// for MARKET_MESSAGE_PRICE.
		/// </summary>
		private void GetMsgCode(int f_nSegmentId,int f_nInstrumentType,int f_nMsgType, ref int f_nMsgCode)
		{
			switch(f_nSegmentId)
			{
				case (int)eTPInfoFeedType.TPINFO_SEGMENT_MCX_COM:

					if(f_nInstrumentType == (int)eInstrumentType.INSTRUMENT_TYPE_FUTURES && 
						f_nMsgType == (int)eMarket_Message.MARKET_MESSAGE_INDICES)
					{
						f_nMsgCode = (int)eMsgCode.TPILMSMF_TP_MSG_CODE_INDEX;
					}
					else if(f_nInstrumentType == (int)eInstrumentType.INSTRUMENT_TYPE_FUTURES &&
							f_nMsgType == (int)eMarket_Message.MARKET_MESSAGE_PRICE)
					{
						f_nMsgCode = (int)eMsgCode.TPILMSMF_TP_MSG_CODE_DERIVATIVE;
					}
					break;

				// For NCDEX, futures and CDS price messages both map to the derivative code.
				case (int)eTPInfoFeedType.TPINFO_SEGMENT_NCDEX_COM:
					if(f_nInstrumentType == (int)eInstrumentType.INSTRUMENT_TYPE_FUTURES &&
						f_nMsgType == (int)eMarket_Message.MARKET_MESSAGE_PRICE)
					{
						f_nMsgCode = (int)eMsgCode.TPILMSMF_TP_MSG_CODE_DERIVATIVE;
					}
					else if(f_nInstrumentType == (int)eInstrumentType.INSTRUMENT_TYPE_CDS &&
						f_nMsgType == (int)eMarket_Message.MARKET_MESSAGE_PRICE)
					{
						f_nMsgCode = (int)eMsgCode.TPILMSMF_TP_MSG_CODE_DERIVATIVE;
					}
					break;

				case (int)eTPInfoFeedType.TPINFO_SEGMENT_NSE_US:
					if(f_nInstrumentType == (int)eInstrumentType.INSTRUMENT_TYPE_FUTURES &&
						f_nMsgType == (int)eMarket_Message.MARKET_MESSAGE_PRICE)
					{
						f_nMsgCode = (int)eMsgCode.TPILMSMF_TP_MSG_CODE_DERIVATIVE;
					}
					break;

				case (int)eTPInfoFeedType.TPINFO_SEGMENT_GLOBAL_INDICES:
					if(f_nInstrumentType == (int)eInstrumentType.INSTRUMENT_TYPE_FUTURES &&
						f_nMsgType == (int)eMarket_Message.MARKET_MESSAGE_PRICE)
					{
						f_nMsgCode = (int)eMsgCode.TPILMSMF_TP_MSG_CODE_DERIVATIVE;
					}
					break;

				case (int)eTPInfoFeedType.TPINFO_SEGMENT_NSE_CURR_OPT:
					if(f_nInstrumentType == (int)eInstrumentType.INSTRUMENT_TYPE_FUTURES &&
						f_nMsgType == (int)eMarket_Message.MARKET_MESSAGE_PRICE)
					{
						f_nMsgCode = (int)eMsgCode.TPILMSMF_TP_MSG_CODE_DERIVATIVE;
					}
					break;

				case (int)eTPInfoFeedType.TPINFO_SEGMENT_NSE_CURR_FUT:
					if(f_nInstrumentType == (int)eInstrumentType.INSTRUMENT_TYPE_FUTURES &&
						f_nMsgType == (int)eMarket_Message.MARKET_MESSAGE_PRICE)
					{
						f_nMsgCode = (int)eMsgCode.TPILMSMF_TP_MSG_CODE_DERIVATIVE;
					}
					break;

				case (int)eTPInfoFeedType.TPINFO_SEGMENT_COMEX_CURR_FUT:
					if(f_nInstrumentType == (int)eInstrumentType.INSTRUMENT_TYPE_CDS &&
						f_nMsgType == (int)eMarket_Message.MARKET_MESSAGE_PRICE)
					{
						f_nMsgCode = (int)eMsgCode.TPILMSMF_TP_MSG_CODE_DERIVATIVE;
					}
					break;
			}
		}

		public short InsertMsgCode(ref System.Collections.ArrayList f_objArrayKeyCollection)
		{
			System.Collections.ArrayList objArrKeyColln=new System.Collections.ArrayList();
			string strMarket="",strInstrumentType="";
			foreach(string strKey in f_objArrayKeyCollection)
			{
                if (strKey == "")
                    continue;

				int nPrefix=0;
				string strActualKey=strKey;
				if(strKey.StartsWith("Blank"))
				{
					objArrKeyColln.Add(strKey);
                    continue;
				}

				// The numeric part before "@@" is put back at the end only when it is greater than
				// zero, so a "0@@" prefix is dropped from the output.
				if(strKey.Contains("@@".ToString()))
				{
					nPrefix=Convert.ToInt32(strKey.Split(new string[]{"@@"},StringSplitOptions.None)[0].ToString());
					strActualKey=strKey.Split(new string[]{"@@"},StringSplitOptions.None)[1].ToString();
				}
				string[] Key=strActualKey.Split(new char[]{'|'});

				int nMsgCode=0;
				strMarket=Key[0];
				strInstrumentType=Key[1];

				string strMarketKey="",strClubbingKey="",strKeyWithPrefix="";
				int nExp=0;

				if(strMarket== Convert.ToString((int)eTPInfoFeedType.TPINFO_SEGMENT_MCX_COM)
					|| strMarket== Convert.ToString((int)eTPInfoFeedType.TPINFO_SEGMENT_NCDEX_COM))
				{
					strClubbingKey=Key[2];
					// For MCX and NCDEX the third field is already the item name. Unlike the other
					// branches, this lookup is not null-checked, so the item must exist.
					GetMsgCode(Convert.ToInt32(strMarket),Convert.ToInt32(strInstrumentType),Convert.ToInt32(m_ListViewControl.Items [strClubbingKey].Tag.ToString().Split(new char[]{':'})[0].ToString()),ref nMsgCode);
				}
				else if(strMarket ==  Convert.ToString((int)eTPInfoFeedType.TPINFO_SEGMENT_NSE_US))
				{
					nExp=Convert.ToInt32(Key[2]);
					int nToken=Convert.ToInt32(Key[3]);
					// strMarketKey is reset for every key, so this only checks that a handler is
					// attached. Without one the name becomes "expiry|" with an empty symbol.
					if(m_eventGetSymbol!=null && strMarketKey=="")
					{
						m_eventGetSymbol(nExp,nToken,ref strMarketKey);
					}
					strClubbingKey= nExp + "|" + strMarketKey;
					strKeyWithPrefix=nExp + "|" + nToken;
					// The symbol-based name "expiry|symbol" is tried first, then "expiry|token".
					if(m_ListViewControl.Items [strClubbingKey] != null)
					{
						GetMsgCode(Convert.ToInt32(strMarket),Convert.ToInt32(strInstrumentType),Convert.ToInt32(m_ListViewControl.Items [strClubbingKey].Tag.ToString().Split(new char[]{':'})[0].ToString()),ref nMsgCode);
					}
					else if(m_ListViewControl.Items [strKeyWithPrefix] != null)
					{
						GetMsgCode(Convert.ToInt32(strMarket),Convert.ToInt32(strInstrumentType),Convert.ToInt32(m_ListViewControl.Items [strKeyWithPrefix].Tag.ToString().Split(new char[]{':'})[0].ToString()),ref nMsgCode);
					}

				}

				else if(strMarket== Convert.ToString((int)eTPInfoFeedType.TPINFO_SEGMENT_GLOBAL_INDICES))
				{
					nExp=Convert.ToInt32(Key[2]);
					// Global index keys carry the symbol in their ninth field, so they need at
					// least nine fields.
					strMarketKey=Convert.ToString(Key[8]);
					strClubbingKey= nExp + "|" + strMarketKey;
					GetMsgCode(Convert.ToInt32(strMarket),Convert.ToInt32(strInstrumentType),Convert.ToInt32(m_ListViewControl.Items [strClubbingKey].Tag.ToString().Split(new char[]{':'})[0].ToString()),ref nMsgCode);
				}

				else if(strMarket== Convert.ToString((int)eTPInfoFeedType.TPINFO_SEGMENT_NSE_CURR_OPT))
				{
					nExp=Convert.ToInt32(Key[2]);
					int nToken=Convert.ToInt32(Key[3]);
					int nOptionType=Convert.ToInt32(Key[5]);
					// The sixth field is a count of seconds added to the epoch above. It is
					// formatted as ddMMMyyyy, upper-cased, and appended after a space to the
					// symbol to form the item name. The month text follows the current culture.
					DateTime dt1=new DateTime(1970,1,1);
					DateTime dt2=dt1.AddSeconds(nOptionType);
					string strTempOptionType=dt2.ToString("ddMMMyyyy").ToUpper();
					if(m_eventGetSymbol!=null && strMarketKey=="")
					{
						m_eventGetSymbol(nExp, nToken, ref strMarketKey);
					}

					strClubbingKey= nExp + "|" + strMarketKey + " " + strTempOptionType;
					if(m_ListViewControl.Items [strClubbingKey] != null)
					{
						GetMsgCode(Convert.ToInt32(strMarket),Convert.ToInt32(strInstrumentType),Convert.ToInt32(m_ListViewControl.Items [strClubbingKey].Tag.ToString().Split(new char[]{':'})[0].ToString()),ref nMsgCode);
					}
				}
				else if(strMarket== Convert.ToString((int)eTPInfoFeedType.TPINFO_SEGMENT_NSE_CURR_FUT))
				{
					// In this branch Key[0] is passed to m_eventGetNCXSymbol as the instrument type and Key[1] as
					// the segment id. This is the reverse of the market and instrument order used
					// for the other segments.
					int nInstrumentType=Convert.ToInt32(Key[0]);
					int nSegmentId=Convert.ToInt32(Key[1]);
					nExp=Convert.ToInt32(Key[2]);
					int nMaturityDate=Convert.ToInt32(Key[4]);
					// The maturity field counts seconds from a different epoch than the
					// currency-option branch, so the two are not interchangeable.
					DateTime dt1=new DateTime(1980,1,1);
					DateTime dt2=dt1.AddSeconds(nMaturityDate);
					string strTempMaturityDate=dt2.ToString("ddMMMyyyy").ToUpper();

					if(m_eventGetNCXSymbol!=null && strMarketKey=="")
					{
						m_eventGetNCXSymbol(nInstrumentType, nSegmentId, nExp, ref strMarketKey);
					}

					strClubbingKey= nExp + "|" + strMarketKey +  " " + strTempMaturityDate;
					if(m_ListViewControl.Items [strClubbingKey] != null)
					{
						GetMsgCode(Convert.ToInt32(strMarket),Convert.ToInt32(strInstrumentType),Convert.ToInt32(m_ListViewControl.Items [strClubbingKey].Tag.ToString().Split(new char[]{':'})[0].ToString()),ref nMsgCode);
					}
				}
				else if(strMarket== Convert.ToString((int)eTPInfoFeedType.TPINFO_SEGMENT_COMEX_CURR_FUT))
				{
					nExp=Convert.ToInt32(Key[2]);
					strMarketKey=Convert.ToString(Key[3]);
					strClubbingKey= nExp + "|" + strMarketKey;
					if(m_ListViewControl.Items [strClubbingKey] != null)
					{
						GetMsgCode(Convert.ToInt32(strMarket),Convert.ToInt32(strInstrumentType),Convert.ToInt32(m_ListViewControl.Items [strClubbingKey].Tag.ToString().Split(new char[]{':'})[0].ToString()),ref nMsgCode);
					}
				}


				// These two Remove calls strip the market and instrument fields; the next line
				// restores them with the code between. For example, "2|1|X|Y" becomes "X|Y" and
				// then "2|1|code|X|Y".
				strActualKey=strActualKey.Remove(0, strActualKey.IndexOf('|') + 1);
				strActualKey=strActualKey.Remove(0, strActualKey.IndexOf('|') + 1);

				strActualKey=strMarket +'|' + strInstrumentType + '|' + Convert.ToString(nMsgCode) + '|'+ strActualKey;
				if(nPrefix > 0)
				{
					strActualKey =nPrefix.ToString() + "@@" + strActualKey;
				}
				objArrKeyColln.Add(strActualKey);
				

			}

			f_objArrayKeyCollection=objArrKeyColln;
			return (short)MarketViewerConstants.TP_SUCCESS;
		}

		public short InsertContractType(ref System.Collections.ArrayList f_objArrayKeyCollection)
		{
			System.Collections.ArrayList objArrKeyColln=new System.Collections.ArrayList();
			foreach(string strKey in f_objArrayKeyCollection)
			{
				string strActualKey=strKey;
				string[] arrItemInfo=m_ListViewControl.Items [strKey].Tag.ToString().Split(new char[]{':'});
				if(arrItemInfo.Length>1)
				{
					strActualKey=arrItemInfo[1].ToString() + "@@" + strKey;
				}		
				objArrKeyColln.Add(strActualKey);
			}
			f_objArrayKeyCollection=objArrKeyColln;
			return (short)MarketViewerConstants.TP_SUCCESS;
		}

		private  void m_ListViewControl_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			
			this.BringToFront();


			// Column names hold numeric info ids, and a non-numeric name would throw here. Clicks
			// on columns whose id lies between MUIF_TOTAL_BID and MUIF_TOTAL_BUY_QTY leave the
			// sort untouched.
			if(Convert.ToInt32(m_ListViewControl.Columns[e.Column].Name) >= (int)eMUIF_MsgInfoId.MUIF_TOTAL_BID && 
				Convert.ToInt32(m_ListViewControl.Columns[e.Column].Name) <= (int)eMUIF_MsgInfoId.MUIF_TOTAL_BUY_QTY)
				return;

			m_ListViewControl.m_nSortOnColumn = e.Column;
		    SortColumnId = e.Column;
			

			// The sort counts as a portfolio change only when there are two or more rows to
			// reorder. Invalidate then repaints the list with the new sort column.
			if(m_ListViewControl.Items.Count > 1)
				m_bPortfolioChanged =  true;

			m_ListViewControl.Invalidate(true);
		}

		private  void m_ListViewControl_Click(object sender, EventArgs e)
		{
			// Walks column widths from the first item's left edge until they reach the clicked
			// subitem's X position. GetColumnOrder then maps that display position to the actual
			// column index.
			System.Windows.Forms.ListViewHitTestInfo pinfo=m_ListViewControl.HitTest(m_ListViewControl.m_objPointOfClick);
			System.Windows.Forms.ListViewItem.ListViewSubItem item=pinfo.SubItem;

			int nItemIdx=0;
			int nCurrWidth=m_ListViewControl.GetItemRect(0).Left; 
			for(int iNdx=1;iNdx < m_ListViewControl.Columns.Count;++iNdx){
				if(nCurrWidth >= item.Bounds.Location.X) 
				{ 
					nItemIdx = iNdx;
					break;
				}
				nCurrWidth+=m_ListViewControl.Columns[iNdx].Width;
			}

			int[] nIndices=m_ListViewControl.GetColumnOrder();
			int nIdx=nIndices[nItemIdx];
			string strColumnName=m_ListViewControl.Columns[nIdx].Text;


			if(0>=m_ListViewControl.SelectedIndices.Count)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH,"m_ListViewControl_Click()","No selected Items in List View .",(short)LogMode.LOG_WARNING);	
				return;
			}
			else
			{
				// The drag text is cleared before the Blank check, so selecting a Blank row leaves
				// it empty.
				m_ListViewControl.m_strDragItemPicture="";
				// The row comes from the virtual-mode table by selected index, and its cell texts
				// come from the owner-draw table by item name.
				ListViewItem objitem=(ListViewItem)m_objMarketPictureHashforVirtualMode[m_ListViewControl.SelectedIndices[0]];


				if(objitem.Name.StartsWith("Blank"))
					return;
				m_stSubitem[]	objsubItemarray=(m_stSubitem[])m_objMarketPictureHashforOwnerDraw[objitem.Name];

				// The cell array must have at least as many entries as there are columns. Each
				// cell text is followed by six spaces.
				for(int nSubItemIndex=0;nSubItemIndex < m_ListViewControl.Columns.Count;nSubItemIndex++)
				{
					m_ListViewControl.m_strDragItemPicture= m_ListViewControl.m_strDragItemPicture + objsubItemarray[nSubItemIndex].text + "      ";
				}
			}
		}

		private void m_ListViewControl_DblClick(object sender, System.EventArgs e)
		{
			// The double-click does nothing unless IsLinkArbitrageWatch is set and a row is
			// selected.
			if (!IsLinkArbitrageWatch) return; //ticket 52293
			if(m_ListViewControl.SelectedIndices.Count <= 0)
			{
				return ;
			}

			
			// The flag is true only while the chart menu handler runs from a double-click and is
			// cleared right after it returns.
			m_IsListViewDblClick=true;
			this.m_ToolStripMenuItemChart_Click(sender,e);
            m_IsListViewDblClick = false;

		}

		

		public int GetListViewHeight()
		{
			return m_ListViewControl.ClientRectangle.Height;
		}

		public int GetListViewHeaderHeight()
		{
			return m_ListViewControl.GetHeaderHeight();
		}

		/// <summary>
		/// With no rows there is no item rectangle to measure, so the image list's image height is
		/// returned instead.
		/// </summary>
		public int GetListViewRowHeight()
		{
			if(m_ListViewControl.Items.Count==0)
			{
				return m_ImageList.ImageSize.Height;
			}
			return m_ListViewControl.GetItemRect(0).Height;
		}	
	}
}
