// Parts whose classes 045 carried copies of (see NorbeRa.csproj); 045 uses them from there.
global using TickerPlant_Common;
global using TickerPlant_INTL_FOREX;
global using TickerPlant_TPContributors;
global using TickerPlant_DGCX;
global using TickerPlant_COMEX;
global using TickerPlant_MCX;
global using TickerPlant_NCDEX;
global using TickerPlant_NCX;
global using TickerPlant_NSE;
global using TickerPlant_MutualFund;
global using TickerPlant_UI;
global using TickerPlant_NYMEX;
