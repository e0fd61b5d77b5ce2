using System;
using System.Collections;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    /// <summary>
    /// Delegates of CFrmOptionCalculator that its pieces use and none declared; their shapes are those of the
    /// handlers 046 hands them (l_objFrmOptionCalculator_SendEventBCastRequestEvnt, GeneralWindow_BcastDeleteRequestevent,
    /// GeneralWindow_IndicesBcastDeleteRequestevent) and of frmUIBase.OpenExcelOPRC.
    /// </summary>
    public partial class CFrmOptionCalculator
    {
        public delegate void SendEventBCastRequest(CFrmOptionCalculator f_objFrmOptionClaculator, int f_nSegmentID, string f_strExpiryDate,
                                                   string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nMsgType,
                                                   string f_strSeries, double f_nStrikePrice, int f_nFTCode, string f_strKeyFAOInfo, string f_strKeyEqInfo);
        public delegate void SendEventDelBCastRequest(string[] f_strArrayKeyCollection, Int16 f_nControlBCastType);
        public delegate void SendEventDelBCastForIndices(string[] f_strArrayKeyCollection, Int16 f_nControlBCastType);
        private delegate void DelegateOpenExcelOPRCCalc(string f_strTitle, DataGridView f_dgvGridView, ArrayList f_objArrayListForExcelKeys);
    }
}
