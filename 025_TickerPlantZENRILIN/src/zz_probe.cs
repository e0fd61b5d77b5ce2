namespace TickerPlant_GBOT {
public class CTickerPlantGBOTFAOTouchline : TickerPlant_Common.CGeneralMessage { public override int GetSegmentId(){return 0;} public override int GetInstrumentType(){return 0;} public override int GetMsgCode(){return 0;} }
public class CTickerPlantGBOTScripInfo {}
public class CTickerPlantGBOTScripDetail {}
public class CTickerPlantGBOTOHLC {}
public struct tagInfoFeedGBOTFAOTouchline {}
public struct tagInfoFeedGBOTIndexMasterInfo {}
public struct tagInfoFeedGBOTFAOAdditionalInfo {}
public struct tagInfoFeedGBOTIndexAdditionalInfo {}
public struct tagInfoFeedGBOTIndex {}
public class CGBOTFAOScripInfo {}
public class CGBOTIndexInfo {}
public class CGBOTFAOTouchlineInfo {}
public class CGBOTFAOIndexAdditionalInfo {}
}
