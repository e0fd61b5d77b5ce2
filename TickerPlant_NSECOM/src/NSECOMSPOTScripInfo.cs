using System.Data;//we will require System.Data class library in this cs file
using System.Data.OleDb;
using TickerPlant_Common;//we will require class library common class in this cs file... 

namespace TickerPlant_NSECOM
{
    /// <summary>
    /// Holds no state and does no work; the constructor is empty and there are no members.
    /// </summary>
    public class NSECOMSPOTScripInfo
    {
        public NSECOMSPOTScripInfo()
        {

        }
    }
}
