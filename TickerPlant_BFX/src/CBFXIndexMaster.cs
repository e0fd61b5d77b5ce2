/*
 * Holds one BFX index master record and exchanges values with callers through CopyFrom, both when
 * taking in new values and when handing values out.
 */
using System;

namespace TickerPlant_BFX
{
  public class CBFXIndexMaster
  {
     #region Class Varaibles
      /// <summary>
      /// Created in the constructor, so it is never null before the first update.
      /// </summary>
      CTickerPlantBFXIndexMasterInfo m_objTickerPlantBFXIndexMasterinfo;
     #endregion Clas Variables

     #region	Constructor	

      public CBFXIndexMaster()
      {
         m_objTickerPlantBFXIndexMasterinfo = new CTickerPlantBFXIndexMasterInfo();
      }	//	Constructor

     #endregion

     #region Public Functions

    /// <summary>
    /// Methods to update BFX Index
    /// </summary>
      public void UpdateBFXIndex(CTickerPlantBFXIndexMasterInfo f_objTickerPlantBFXIndexMasterInfo)
      {
          // Copies into the held object rather than keeping the caller's reference.
          m_objTickerPlantBFXIndexMasterinfo.CopyFrom(f_objTickerPlantBFXIndexMasterInfo);
      }//UpdateBFXIndex

    /// <summary>
    /// Methods to get BFX Index
    /// </summary>
      public short GetBFXIndex(CTickerPlantBFXIndexMasterInfo f_objTickerPlantBFXIndexMasterInfo)
      {
          // Fills the object the caller supplies, which must not be null. It always returns 0.
          f_objTickerPlantBFXIndexMasterInfo.CopyFrom(m_objTickerPlantBFXIndexMasterinfo);
          return 0;
      }//GetBFXIndex

     #endregion Public Functions
  }
}
