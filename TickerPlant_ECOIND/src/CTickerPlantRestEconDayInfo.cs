/*
 * Groups the economic event details that CTickerPlantECONDayTouchline carries besides its own
 * fields: integer flags, codes and a creation time, a short update indication, and text fields as
 * fixed-length byte arrays. The touchline creates one in its constructor and copies into it field
 * by field.
 */
namespace TickerPlant_ECOIND
{
    public class CTickerPlantRestEconDayInfo
    {
       public int m_nEventFlag;
       public byte[] m_btEventLocation;
       public byte[] m_btEventCurrencySymbol;
       public byte[] m_btFootNotes;
       public byte[] m_btEventTypeIdList;
       public byte[] m_btEventCategory;
       public byte[] m_btEventImportance;
       public byte[] m_btSource;
       public int m_nSerialNo;
       public int m_nUpdateFlag;
       public int m_nEventReportFlag;
       public byte[] m_btEventReportFSNNo;
       public int m_nEventNewsFlag;
       public int m_nEventSectorCode;
       public int m_nEventHouseCode;
       public int m_nEventRepeatFlag;
       public int m_nCreationTime;
       public byte[] m_btEventPeriodName;
       /// <summary>
       /// A 16-bit value, unlike the int fields above; it is the only scalar in this class that the
       /// touchline's CopyFrom copies.
       /// </summary>
       public short m_nUpdateIndication;

       /// <summary>
       /// The lengths here equal the counts the touchline's CopyFrom passes to Buffer.BlockCopy, so
       /// shrinking one makes that copy throw ArgumentException.
       /// </summary>
       public CTickerPlantRestEconDayInfo()
        {
            m_btEventLocation                            = new byte[26];
            m_btEventCurrencySymbol                      = new byte[6];
            m_btFootNotes                                = new byte[201];
            m_btEventTypeIdList                          = new byte[21];
            m_btEventCategory                            = new byte[201];
            m_btEventImportance                          = new byte[21];
            m_btSource                                   = new byte[51];
            m_btEventReportFSNNo                         = new byte[21];
            m_btEventPeriodName                          = new byte[31];
        }
     }
  }
