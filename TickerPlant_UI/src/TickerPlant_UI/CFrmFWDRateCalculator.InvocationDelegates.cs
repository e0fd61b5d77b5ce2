using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;

using System.Timers;

using TickerPlant_Global;
using TickerPlant_DerivativePricer;
using ThreadTimer = System.Timers.Timer;

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        
#region Delegate for Method Invocation

        /// <summary>
        /// Function to send the  Request keys to bcast to the server 
        /// </summary>
        public delegate void SendEventBCastRequest(CFrmFWDRateCalculator f_objfrmFWDCalculator, ArrayList f_arrKeys);

        /// <summary>
        /// Function to get all  the Request keys to bcast to the server 
        /// </summary>
        public delegate ArrayList GetEventBCastRequest();

        /// <summary>
        /// Function to send the Delete Request keys to bcast to the server 
        /// </summary>
        public delegate void SendEventDelBCastRequest(ArrayList f_arrKeys,short f_nControlBCastType);

        /// <summary>
        /// Function to change the picture of Floating Rate Notes Window
        /// </summary>
        /// <param name="f_objWindow">Current Window Object</param>
        public delegate void UIPictureChange(object f_objWindow);

        /// <summary>
        /// Function to change the ZOrder of the currently spawned window
        /// </summary>
        /// <param name="f_objFWDRateCalculator">Current Window Object</param>
        public delegate void MDIChildrenZOrderChange(Object f_objFWDRateCalculator);

        /// <summary>
        /// Function to open Excel withe the formulas entered in UI.
        /// </summary>
        /// <param name="f_strTitle">Tilte for the Excel Window</param>
        /// <param name="f_dgvGridView">Datagridview for forward rate calculator</param>
        /// <param name="f_dgvGridViewcalculator">Datagridview for forward calculator</param>
        /// <param name="f_dgvGridViewForwards">Datagridview for forward</param>
        /// <param name="f_bIsCalculatorGridViewAvailable">whether calculator datagridview is filled</param>
        /// <param name="f_bIsForwardGridViewAvailable">whether forwards datagridview is filled</param>
        private delegate void DelegateOpenExcelFWDCalc(string f_strTitle, DataGridView f_dgvGridView,
                                                       DataGridView f_dgvGridViewcalculator,
                                                       DataGridView f_dgvGridViewForwards,
                                                       bool f_bIsCalculatorGridViewAvailable,
                                                       bool f_bIsForwardGridViewAvailable);

#endregion//End of Delegate
    }
}
