/*
 * Bundles 50 profile request entries with a delay in minutes in a packed sequential layout. Unlike
 * the control broadcast request it carries no header, and the delay comes after the whole entry
 * block. The constructor fills all 50 slots with fresh entries, so no element is null.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_CSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class CTickerPlantDelayedCSEEQProfileReq
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public CTickerPlantCSEEQProfileReq[] m_objTickerPlantCSEEQProfileReq;
        public Int32 m_nTimeDelayInMinutes;
        
        public CTickerPlantDelayedCSEEQProfileReq()
        {
            m_objTickerPlantCSEEQProfileReq = new CTickerPlantCSEEQProfileReq[50];
            for (int i = 0; i < 50; i++) m_objTickerPlantCSEEQProfileReq[i] = new CTickerPlantCSEEQProfileReq();
        }
    }
 }
