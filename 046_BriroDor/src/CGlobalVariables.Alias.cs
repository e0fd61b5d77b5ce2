// CGlobalVariables stands in two parts: TickerPlant_Common's (one enum) and TickerPlant_UI's (its pieces in 031,
// the fullest, with the members 046 reads). 046's files import both namespaces, so here the name is TickerPlant_UI's.
global using CGlobalVariables = TickerPlant_UI.CGlobalVariables;
// CConstants likewise: 005 (DalvaRix) declares two small window classes of that name (in DalvaRix and in
// TickerPlant_Global), which 046's using lines also import; 046 reads Common's, the fullest.
global using CConstants = TickerPlant_Common.CConstants;
