using TickerPlant_Common;

namespace TickerPlant_ECOIND
{
    /*---------------------------------------Related to ECOIND Indian--------------------------------------------------------*/

    public class CECOINDIndianScrip
    {
    }

    /*----------------------------------------------------------------|
    |                          Script Details                         |
    |----------------------------------------------------------------*/

    public class CECOINDIndianScripDetail
    {

    }
}
