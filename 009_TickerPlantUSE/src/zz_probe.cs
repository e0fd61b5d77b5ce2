namespace TickerPlant_USE {
public struct tagInfoFeedBCXFAOMarketPictureInfo {}
public struct tagInfoFeedBCXFAOOpenInterestBroadCastInfo {}
public struct tagInfoFeedBCXFAOAdditionalInfo {}
public class CBCXFAOAdditionalInfo {}
}
