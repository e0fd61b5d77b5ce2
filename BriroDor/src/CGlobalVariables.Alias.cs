// CGlobalVariables stands in two parts: TickerPlant_Common's (one enum) and TickerPlant_UI's (its pieces in 031,
// the fullest, with the members 046 reads). 046's files import both namespaces, so here the name is TickerPlant_UI's.
global using CGlobalVariables = TickerPlant_UI.CGlobalVariables;
// CConstants likewise: 005 (DalvaRix) declares two small window classes of that name (in DalvaRix and in
// TickerPlant_Global), which 046's using lines also import; 046 reads Common's, the fullest.
global using CConstants = TickerPlant_Common.CConstants;
// Names that other parts also declare and that 046's using lines import together; each points at the one that holds
// the members 046 reads (EnumInstrumentType, Global and EXCHANGE are written in 046's Holders.*.cs with them; LogType
// and EnumErrorLevel are Common's, with the main program's names added).
global using EnumInstrumentType = TickerPlant_Common.EnumInstrumentType;
global using LogType = TickerPlant_Common.LogType;
global using EnumErrorLevel = TickerPlant_Common.EnumErrorLevel;
global using Global = TickerPlant_Global.Global;
global using EXCHANGE = TickerPlant_Global.EXCHANGE;
