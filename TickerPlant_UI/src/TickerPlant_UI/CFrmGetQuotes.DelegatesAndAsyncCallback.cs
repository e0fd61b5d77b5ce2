/*
 * Declares the delegate types this form uses for broadcast deletes, window z-order, picture and
 * link changes, symbol search and quote data, and implements the form's two async hooks.
 * ProcessFunctionAsync passes m_stRequestStructure and the shared data set, by reference, to the
 * base event. CallBackOnMainThread then reads that data set's first row to set the open-interest
 * open, high and low and shows them in the list view. Both hooks lock the same data set, so the
 * read never overlaps the event call.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmGetQuotes : frmUIBaseAsync, IGeneralUIWindow
    {
        public delegate void BcastDeleteRequest(string[] f_strArrayKeyCollection, short f_nControlBCastType);
        public delegate void MDIChildrenZOrderChange(Object f_objWindow);
        public delegate void UIPictureChange(Object f_objWindow);

        public delegate void m_CallbackDelegate();

        public delegate void m_DelLinked(System.Windows.Forms.Form m_objForm);
        public delegate void m_DelUnlinked(System.Windows.Forms.Form m_objForm);

        /// <param name="m_objForm"></param>
        /// <param name="f_strKey"></param>
        public delegate void m_ProcessGetQuoteOnSymbolSearch(System.Windows.Forms.Form m_objForm, string f_strKey);

        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                // The data set is passed by ref, so the event handler can fill it or replace it.
                this.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    // Only row 0 is read, with columns 0, 1 and 2 as open, high and low; a table
                    // with no rows or a non-numeric value throws, and the catch logs it and leaves
                    // the list view unchanged.
                    if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                    {
                        m_strOIOpen = m_objDataSet.Tables[0].Rows[0][0].ToString();

                        // The high becomes the larger of row column 1 and the current open
                        // interest. For example, a row high of 500 with open interest 600 gives
                        // 600. An empty or zero open interest keeps the row value.
                        if (m_strOpenInterest != "" && 
                            Convert.ToInt32(m_strOpenInterest) != 0 && 
                            Convert.ToInt32(m_objDataSet.Tables[0].Rows[0][1].ToString()) < Convert.ToInt32(m_strOpenInterest))
                        {
                            m_strOIHigh = m_strOpenInterest;
                        }
                        else
                        {
                            m_strOIHigh = m_objDataSet.Tables[0].Rows[0][1].ToString();
                        }

                        // The low becomes the smaller of the two values. For example, a row low of
                        // 400 with open interest 350 gives 350.
                        if (m_strOpenInterest != "" && 
                            Convert.ToInt32(m_strOpenInterest) != 0 && 
                            Convert.ToInt32(m_objDataSet.Tables[0].Rows[0][2].ToString()) > Convert.ToInt32(m_strOpenInterest))
                        {
                            m_strOILow = m_strOpenInterest;
                        }
                        else
                        {
                            m_strOILow = m_objDataSet.Tables[0].Rows[0][2].ToString();
                        }

                        // Items are looked up by key. A missing key gives null, which throws into
                        // the catch.
                        m_ListViewGetQuotes.Items["OI Open"].SubItems[1].Text = m_strOIOpen;
                        m_ListViewGetQuotes.Items["OI High"].SubItems[1].Text = m_strOIHigh;
                        m_ListViewGetQuotes.Items["OI Low"].SubItems[1].Text = m_strOILow;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_GET_QUOTE, "CallBackOnMainThread()", ex.Message, 3);
            }
        }

        public delegate void m_objDataNeededEvent(CFrmGetQuotes f_objgetQuote, string f_strKey, object f_objDataInfo);
        public delegate void m_objFillQuoteInfo(string f_strKey, ref CGetQuoteScripDataInfo f_objGetQuoteInfo);
        public delegate void m_objProcessListviewItem(string f_strKey);
    }
}
