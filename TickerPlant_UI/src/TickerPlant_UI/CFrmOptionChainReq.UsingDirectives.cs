using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TorveZo;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing.Printing;

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
    }
}
