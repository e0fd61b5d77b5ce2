/*
 * Declares date, stream and path fields and a constructor that does nothing; DBFWriter creates one
 * instance.
 */
using System;
using System.IO;

namespace TickerPlant_DerivativePricer
{
    class CDerivativePricerCommonFunctions
    {

        DateTime m_objCurrentDate;
        StreamWriter l_objStream;
        String m_strErrorPath;
        String m_strCurrDate;

        public CDerivativePricerCommonFunctions()
        {
        }


    }
}
