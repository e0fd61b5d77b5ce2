using TickerPlant_Common;

namespace TickerPlant_NSE
{
	//Class used to store the Touchline of a scrip at the front-end
	public class CNSEEQTouchline
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name=""> None </param>
		public CNSEEQTouchline ()
		{			
			// A new instance already holds an owned snapshot, so the getter never copies from
			// null.
			m_objTickerPlantNSEEQTouchline = new CTickerPlantNSEEQTouchline();
		}

        /// <summary>
        /// Method to update the NSE EQ Touchline information, for the given scrip
        /// </summary>
        /// <param name="f_objTickerPlantNSEEQTouchline"> TickerPlantNSEEQTouchline </param>
        /// <returns>
        /// None
        /// </returns>
		public void UpdateNSEEQTouchline (CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
		{
			// Copies values into the owned snapshot instead of keeping the caller's object, so the
			// caller may reuse its buffer.
			m_objTickerPlantNSEEQTouchline.CopyFrom(f_objTickerPlantNSEEQTouchline);
		}
        /// <summary>
        /// Method to get the NSE EQ Touchline information, for the given scrip
        /// </summary>
        /// <param name="f_objTickerPlantNSEEQTouchline"> TickerPlantNSEEQTouchline </param>
        /// <returns>
        /// short
        /// </returns>
		public short GetNSEEQTouchline (CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
		{
			// The caller must pass an allocated object; it receives a copy of the stored snapshot.
			f_objTickerPlantNSEEQTouchline.CopyFrom(m_objTickerPlantNSEEQTouchline);
			return 0;
		}

        // Private member
		CTickerPlantNSEEQTouchline m_objTickerPlantNSEEQTouchline;
	}
}
