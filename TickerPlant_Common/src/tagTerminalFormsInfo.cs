/*
 * Records a form together with a delete flag and a z-order integer.
 */
using System;

using System.Windows.Forms;

namespace TickerPlant_Common
{
    public struct tagTerminalFormsInfo
    {
        public Form m_ObjForm;
        public Boolean l_bDeleteForm;
        public int l_nZOrder;
    };
}
