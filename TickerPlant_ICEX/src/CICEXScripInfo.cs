/*
 * Declares an empty class with only a parameterless constructor.
 */
using TickerPlant_Common;

namespace TickerPlant_ICEX
{
    public class CICEXScripInfo
    {
        public CICEXScripInfo()
        {

        }
    }
}
