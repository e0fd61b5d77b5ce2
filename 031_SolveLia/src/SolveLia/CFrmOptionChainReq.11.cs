using System.Windows.Forms;
using FennoRel;
using LorvaDex_Common;
using LorvaDex_Global;
using TorveZo;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing.Printing;

namespace SolveLia
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
    }
}
