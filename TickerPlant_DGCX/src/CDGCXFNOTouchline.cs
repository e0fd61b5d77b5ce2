using TickerPlant_Common;

namespace TickerPlant_DGCX
{
    public class CDGCXFNOTouchline
    {
        /// class attribute declarations                                       
        CTickerPlantDGCXFNOTouchline m_objTickerPlantDGCXTouchline;

        /// class constructor declaration                                      
        public CDGCXFNOTouchline()
        {
            // Each wrapper owns its own snapshot instance, so later updates copy values into it
            // and never keep a reference to the caller's object.
            m_objTickerPlantDGCXTouchline = new CTickerPlantDGCXFNOTouchline();
        }

        /// <summary>                                                          
        /// Updates the stored touchline data from the given object            
        /// </summary>                                                         
        /// <param name="f_objTickerPlantDGCXTouchline">                       
        /// The CTickerPlantDGCXFNOTouchline instance having the touchline     
        /// data values                                                        
        /// </param>                                                           
        /// <returns>void</returns>                                            
        public void UpdateDGCXFNOTouchline(CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXTouchline)
        {
            // Values are copied in rather than the reference stored, so the feed can reuse its
            // input object without changing the held snapshot.
            m_objTickerPlantDGCXTouchline.CopyFrom(f_objTickerPlantDGCXTouchline);
        }

        /// <summary>                                                          
        /// Copies the stored touchline data to the given                      
        /// CTickerPlantDGCXFNOTouchline object                                
        /// </summary>                                                         
        /// <param name="f_objTickerPlantDGCXTouchline">                       
        /// The CTickerPlantDGCXFNOTouchline instance to which the data values 
        /// have to be copied                                                  
        /// </param>                                                           
        /// <returns>short</returns>                                           
        public short GetDGCXFNOTouchline(CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXTouchline)
        {
            // The caller supplies the target object, so a reader gets a copy and cannot change the
            // held snapshot through it.
            f_objTickerPlantDGCXTouchline.CopyFrom(m_objTickerPlantDGCXTouchline);

            // The copy always reports success, so a caller's failure check on this result never
            // fires.
            return CGlobalVariables.SUCCESS;
        }
    }
}
