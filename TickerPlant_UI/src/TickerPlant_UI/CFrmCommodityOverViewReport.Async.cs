using System;
using System.Data;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityOverViewReport : frmUIBaseAsync
    {
        /// <summary>
        /// Runs on the worker thread that ProcessWebRequest starts: asks the data web service for the
        /// request FormAndProcessRequest built, filling m_objDataSet by reference under the same lock
        /// that CallBackOnMainThread takes before binding the grids.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }
    }
}
