/*
 * Declares four delegate types nested in the news filters form, fixing the method signatures that
 * handlers bound to them must match.
 */
#region Using Directives

using System.Data;
using System.Windows.Forms;

using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_NorviNor;
using TickerPlant_Common;
using TickerPlant_TPContentsNews;


#endregion

namespace NorviNor
{
    public partial class CFrmNewsFiltersTab : Form
    {

        /// <summary>
        /// Passing the DataSet by ref lets a handler replace the caller's variable, not only fill
        /// the set it already points to.
        /// </summary>
        public delegate void GetNewsserviceData(object f_objWindow,
                                            tagTerminalNewsRequest f_stTerminalNewsRequest,
                                            ref DataSet f_objDataSet);

        public delegate short m_objDeleteFilterFromMappedHash(string f_strfilterName);

        /// <summary>
        /// Takes an x and a y position as separate integers.
        /// </summary>
        public delegate void m_objCalenderProcess(int f_nLocationX, int f_nLocationY);

        public delegate void m_objAddPopupFilter();



    }
}
