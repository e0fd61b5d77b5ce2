/*
 * Keeps an in-memory register of contributors' forex spot scrip entries, held twice: once per
 * symbol and once per symbol plus source, each in its own Hashtable keyed by pipe-joined strings
 * from CreateKey and CreateSourceKey. UpdateTPContributorsSpotScripDetail is the public write
 * path. It goes through AddOrUpdateTPContributorsSpotScrip, which inserts the per-symbol entry on
 * first sight, registers the symbol in the shared forex symbol tree, and adds or refreshes the
 * per-source entry while assigning record numbers from a counter the caller holds. The read
 * methods fetch one per-symbol entry (by FT code and symbol, or by a ready key), copy all
 * per-symbol entries into a caller's list, or return a per-source entry's file position. Cleanup
 * empties both tables.
 */
using System;
using TickerPlant_Common;



namespace TickerPlant_TPContributors
{
	public class CTPContributorsSpotScripDetail
	{
  
                      
        /// <summary>
        /// Per-symbol entries keyed by CreateKey strings; each holds the info from the first call
        /// that brought that symbol in.
        /// </summary>
        private System.Collections.Hashtable m_objTPContributorsSpotScripDetailHashTable = new System.Collections.Hashtable();
        /// <summary>
        /// Per-source entries keyed by CreateSourceKey strings; these are refreshed on every update
        /// and are the ones read for file positions.
        /// </summary>
        private System.Collections.Hashtable m_objTPContributorsSpotScripDetailWithSourceHashTable = new System.Collections.Hashtable();        
        
        /// <summary>
        /// Joins segment, instrument type, FT code and the symbol text from RemoveTrailingNullChar
        /// with '|'. For segment 17, type 1, FT code 42 and symbol bytes "EURUSD" the key is
        /// "17|1|42|EURUSD". It returns 0 in every case, so the result comes only through the ref
        /// argument.
        /// </summary>
        public static short CreateKey(int f_nSegmentId , int f_nInstrumentType,int f_nFTCode,byte[] f_btCompositeSymbol , ref string f_strTPContributorsSpotScripKey)
        {            
            f_strTPContributorsSpotScripKey = f_nSegmentId.ToString() + '|' + 
                                              f_nInstrumentType.ToString() + '|' +
                                              f_nFTCode.ToString() + '|' + 
                                              CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
                                             
            return 0;
        }
        
        /// <summary>
        /// Returns 1 when the per-symbol table holds the key and 0 otherwise, a short flag that
        /// callers compare against 1 or 0 rather than a bool.
        /// </summary>
        private short IsKeyExist(string f_strTPContributorsSpotScripKey)
		{
			if(m_objTPContributorsSpotScripDetailHashTable.ContainsKey(f_strTPContributorsSpotScripKey) == true)
				return 1;			
			return 0 ;
		}
        
        /// <summary>
        /// Same layout as CreateKey with the source text appended after one more '|'. The example
        /// above with source "ABC" gives "17|1|42|EURUSD|ABC", so one symbol can have several
        /// per-source entries but only one per-symbol entry.
        /// </summary>
        public static short CreateSourceKey(int f_nSegmentId , int f_nInstrumentType,int f_nFTCode,byte[] f_btCompositeSymbol ,byte[] f_btCompositeSource, ref string f_strTPContributorsSpotScripWithSourceKey)
        {            
            f_strTPContributorsSpotScripWithSourceKey = f_nSegmentId.ToString() + '|' + 
                                                        f_nInstrumentType.ToString() + '|' +
                                                        f_nFTCode.ToString() + '|' +                                                            
                                                        CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol) + '|' +                                                        
                                                        CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSource);
                                                                                                                                                                                                                                                                                                                                               
            return 0;
        }
        
        
        /// <summary>
        /// Same 1/0 flag as IsKeyExist, but checked against the per-source table.
        /// </summary>
        private short IsSourceKeyExist(string f_strTPContributorsSpotScripWithSourceKey)
		{
			if(m_objTPContributorsSpotScripDetailWithSourceHashTable.ContainsKey(f_strTPContributorsSpotScripWithSourceKey) == true)
				return 1;			
			return 0 ;
		}

        

        /// <summary>
        /// Empties both tables but leaves the shared forex symbol tree untouched. Nodes already
        /// added there still carry per-symbol keys that lookups here will not find until those
        /// symbols are added again.
        /// </summary>
        public short Cleanup()
        {
            m_objTPContributorsSpotScripDetailHashTable.Clear();
            m_objTPContributorsSpotScripDetailWithSourceHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// Record numbering: when the incoming record number is 0 and the counter is not -1, a new
        /// symbol and a new source each see counter+1, but only the per-source step advances the
        /// counter. Example: counter 5, record 0, symbol and source both new. The per-symbol entry
        /// is updated while the record reads 6, the field is reset to 0, then the per-source step
        /// sets both the counter and the record to 6. Passing -1 keeps record numbers as they
        /// arrive.
        /// </summary>
        private short AddOrUpdateTPContributorsSpotScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {         
            string lstrTPContributorsSpotScripKey                = "";
            string lstrTPContributorsSpotScripWithSourceKey      = "";
            string lstrForexSymbol                               = "";
            CTPContributorsSpotScrip lobjTPContributorsSpotScrip = null;
                       
            //Find The Missed ScripMaster or ScripDetailRecord - And Update. Else Add    
            //Create Key For TPContributorsSpotScripMaster
            if (CreateKey(17 , 1 , f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                          f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol , ref lstrTPContributorsSpotScripKey ) == -1)
            {
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsSpotScrip()", "CreateKey() Failed.", (short) CErrorLog.LOGLEVEL.SEVERE); 
				return -1;
            }
            //Check Whether The TPContributorsSpotScripMaster Already Exist
            if (IsKeyExist(lstrTPContributorsSpotScripKey) == 0)
            {               
                lobjTPContributorsSpotScrip = new CTPContributorsSpotScrip();      
                if(lobjTPContributorsSpotScrip != null)
                {
                    // The record number is set only for this one update and then restored to 0, so
                    // the per-source step below still sees 0 and makes the single real increment
                    // of the counter.
                    if((f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo == 0)  && (f_nRecordNo != -1)) // Take care in case Of Missed Records
                    {
                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = f_nRecordNo + 1;                                                
                        lobjTPContributorsSpotScrip.UpdateTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);  
                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
                    }
                    else
                    {
                        lobjTPContributorsSpotScrip.UpdateTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);  
                    }
                    // Only reached when the key is absent, so Hashtable.Add cannot throw for a
                    // duplicate. A symbol seen again never rewrites its per-symbol entry here.
                    m_objTPContributorsSpotScripDetailHashTable.Add(lstrTPContributorsSpotScripKey, lobjTPContributorsSpotScrip);                    
                }
            }                                  
                    
            //Add Symbol Into SymbolDescrAll Tree
            //Spot Market
            if ((CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol) != "") &&
                (CCommonFunctions.m_objSymbolDescrAllForex != null))
            {
                // The node name is the symbol plus ".FX" in upper case, so "eurusd" becomes
                // "EURUSD.FX". Its value is the per-symbol key followed by "@@1", e.g.
                // "17|1|42|EURUSD@@1". This runs on every call with a non-empty symbol, new or
                // not.
                lstrForexSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol) + ".FX";
                lstrForexSymbol = lstrForexSymbol.ToUpper();                                                
                CCommonFunctions.m_objSymbolDescrAllForex.AddOrUpdateNode(lstrForexSymbol, lstrTPContributorsSpotScripKey + "@@" + 1);                        
            }                    
            
            //Create Key For TPContributorsSpotScripWithSource
            if (CreateSourceKey(17 , 1 , f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol , f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource , ref lstrTPContributorsSpotScripWithSourceKey  ) == -1)
            {
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsSpotScrip()", "CreateKey() Failed.", (short) CErrorLog.LOGLEVEL.SEVERE); 
				return -1;
            }
            //Check Whether The TPContributorsSpotScripWithSource Already Exist
            if (IsSourceKeyExist(lstrTPContributorsSpotScripWithSourceKey) == 1)
            {
                // A source already seen keeps the record number it was first given. That number is
                // read from the stored entry into a scratch object and written into the caller's
                // object before the update, so the caller's m_nRecordNo changes too.
                lobjTPContributorsSpotScrip = (CTPContributorsSpotScrip) m_objTPContributorsSpotScripDetailWithSourceHashTable[ lstrTPContributorsSpotScripWithSourceKey ] ;                
                if(lobjTPContributorsSpotScrip != null)
                {
                    CTickerPlantTPContributorsFOREXScripInfo lobjTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();                              
                    //Source Found 
                    //Find Scrip Info For Update - Update Without Record No                                                
                    lobjTPContributorsSpotScrip.GetTPContributorsSpotScrip(lobjTickerPlantTPContributorsFOREXScripInfo);
                    f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = lobjTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;
                    lobjTPContributorsSpotScrip.UpdateTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);                    
                }
            }
            else
            {
                //Source Not Found - Add New
                lobjTPContributorsSpotScrip = new CTPContributorsSpotScrip();      
                if(lobjTPContributorsSpotScrip != null)
                {
                    // New source: the counter is advanced and written into the record only when
                    // the record arrives as 0 and numbering is on. Otherwise the record number the
                    // caller sent is kept.
                    if((f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo == 0) && (f_nRecordNo != -1))
                    {
                        f_nRecordNo = f_nRecordNo + 1 ;
                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = f_nRecordNo ;
                    }
                    lobjTPContributorsSpotScrip.UpdateTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                    m_objTPContributorsSpotScripDetailWithSourceHashTable.Add(lstrTPContributorsSpotScripWithSourceKey, lobjTPContributorsSpotScrip);                    
                }
            }
            return 0;        
        }

                        
        public short UpdateTPContributorsSpotScripDetail(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {                   
            // Passes the counter by reference so any advance made for a new source reaches the
            // caller. A -1 from the inner method is logged again here with this method's name.
            if (AddOrUpdateTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo, ref f_nRecordNo) == -1)
            {
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " UpdateTPContributorsSpotScripDetail()", "AddOrUpdateTPContributorsSpotScrip() Failed.", (short) CErrorLog.LOGLEVEL.SEVERE); 
				return -1;
            }
            return 0;
        }


        /// <summary>
        /// Looks up the per-symbol entry for segment 17 and instrument type 1 only, and fills the
        /// caller's object from it. Returns -1 without touching that object when the symbol was
        /// never added, or was removed by Cleanup.
        /// </summary>
        public short GetTPContributorsSpotScripDetail(int f_nFTCode , byte[] f_btCompositeSymbol , CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {            
            string lstrTPContributorsSpotScripKey            = "";
            CTPContributorsSpotScrip lobjTPContributorsSpotScrip = new CTPContributorsSpotScrip();
                       

            if (CreateKey(17 , 1 , f_nFTCode,
                          f_btCompositeSymbol , ref lstrTPContributorsSpotScripKey ) == -1)
            {
				CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorsSpotScripDetail()", "CreateKey() Failed.", (short) CErrorLog.LOGLEVEL.SEVERE); 
				return -1;
            }
            if (IsKeyExist(lstrTPContributorsSpotScripKey) == 1)
            {
                lobjTPContributorsSpotScrip = (CTPContributorsSpotScrip) m_objTPContributorsSpotScripDetailHashTable[ lstrTPContributorsSpotScripKey ] ;                
                if(lobjTPContributorsSpotScrip != null)
                {                    
                    lobjTPContributorsSpotScrip.GetTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);                    
                }                
            }
            else
            {                
                return -1;
            }            
            return 0;
        }	


        /// <summary>
        /// Same lookup as the overload above, but with a key already in CreateKey form such as
        /// "17|1|42|EURUSD". Returns -1 when the table has no such key.
        /// </summary>
        public short GetTPContributorsSpotScripDetail(string f_strTPContributorsSpotKey, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {            
            string lstrTPContributorsSpotScripKey = f_strTPContributorsSpotKey;
            CTPContributorsSpotScrip lobjTPContributorsSpotScrip = new CTPContributorsSpotScrip();
            
            if (IsKeyExist(lstrTPContributorsSpotScripKey) == 1)
            {
                lobjTPContributorsSpotScrip = (CTPContributorsSpotScrip) m_objTPContributorsSpotScripDetailHashTable[ lstrTPContributorsSpotScripKey ] ;                
                if(lobjTPContributorsSpotScrip != null)
                {                    
                    lobjTPContributorsSpotScrip.GetTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);                    
                }                
            }
            else
            {                
                return -1;
            }            
            return 0;
        }	


        /// <summary>
        /// Walks every symbol entry, reads each into a new object and adds it to the list passed
        /// in; it always returns 0.
        /// </summary>
        public short GetTPContributorsSpotScripDetail(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo , CLINKLIST f_objLinkListTPContributorsSpotScripMaster)
		{							            
            // Enumeration follows Hashtable order, which is not insertion order, so the order of
            // nodes added to the list cannot be predicted.
            System.Collections.IDictionaryEnumerator  lictr                  = m_objTPContributorsSpotScripDetailHashTable.GetEnumerator();
            CTPContributorsSpotScrip                  lobjTPContributorsSpotScrip    = null;    
            CTickerPlantTPContributorsFOREXScripInfo                  lobjTickerPlantTPContributorsFOREXScripInfo   = null;

            while( lictr.MoveNext() == true)
            {   
                lobjTPContributorsSpotScrip   = (CTPContributorsSpotScrip) lictr.Value ;
                // A fresh info object is made for every entry, so each list node is a separate
                // object filled from its stored entry.
                lobjTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();                
                lobjTPContributorsSpotScrip.GetTPContributorsSpotScrip(lobjTickerPlantTPContributorsFOREXScripInfo);                
                f_objLinkListTPContributorsSpotScripMaster.AddNode(lobjTickerPlantTPContributorsFOREXScripInfo);
            }                        
            return 0;
		}

        /// <summary>
        /// Adds one fresh info object per per-symbol entry to the list, in Hashtable order. This
        /// method does not clear the list first, so calling it again adds the entries again.
        /// </summary>
        public short GetTPContributorsSpotDetailRecords(CLINKLIST f_objListTPContributorsSpotScripMasterDetail)
        {
            System.Collections.IDictionaryEnumerator lictr = m_objTPContributorsSpotScripDetailHashTable.GetEnumerator();
            
            CTPContributorsSpotScrip lobjTPContributorsSpotScrip = null;
            CTickerPlantTPContributorsFOREXScripInfo lobjTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

            while (lictr.MoveNext() == true)
            {
                lobjTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                lobjTPContributorsSpotScrip = (CTPContributorsSpotScrip)lictr.Value;

                lobjTPContributorsSpotScrip.GetTPContributorsSpotScrip(lobjTickerPlantTPContributorsFOREXScripInfo);
                if (lobjTickerPlantTPContributorsFOREXScripInfo != null)
                {
                    f_objListTPContributorsSpotScripMasterDetail.AddNode(lobjTickerPlantTPContributorsFOREXScripInfo);
                }
            }
            return 0;
                
        }

        /// <summary>
        /// Takes a key in CreateSourceKey form and returns the stored entry's m_longPositionInFile,
        /// narrowed to int, through the ref argument. When the key is absent it returns -1 and
        /// leaves the argument as it was.
        /// </summary>
        public short GetTPContributorsSpotScripDetail(string f_strTPContributorsSpotWithSourceKey, ref int f_nRecordPosition)
        {          
            
            CTickerPlantTPContributorsFOREXScripInfo lobjTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
            string lstrTPContributorsSpotScripKey                = f_strTPContributorsSpotWithSourceKey;
            CTPContributorsSpotScrip lobjTPContributorsSpotScrip = new CTPContributorsSpotScrip();
            
            if (IsSourceKeyExist(lstrTPContributorsSpotScripKey) == 1)
            {
                lobjTPContributorsSpotScrip = (CTPContributorsSpotScrip) m_objTPContributorsSpotScripDetailWithSourceHashTable[ lstrTPContributorsSpotScripKey ] ;                
                if(lobjTPContributorsSpotScrip != null)
                {
                    f_nRecordPosition = (int) lobjTPContributorsSpotScrip.m_longPositionInFile;
                }                
            }
            else
            {                
                return -1;
            }                                            
            return 0;
        }

    }
}
