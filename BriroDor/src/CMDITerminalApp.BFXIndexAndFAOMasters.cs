/*
 * Downloads the BFX index master and BFX FAO scrip master files and loads them into the shared
 * m_objBFXDataInfo object; every step returns 0 on success or -1 after logging. Each loader reads
 * the newest last-update time held locally, lets FindIncrementalOrFull and CheckIncrementalRecords
 * set the shared m_enumDownloadType field and the incremental file count, then takes one of two
 * paths. The FTP path fetches one whole file and swaps it in as the main master file; the
 * incremental path fetches one file per day and checks each against the per-day times in
 * m_stTerminalMastersTimeInfo. ProcessBFXIndexScripMasters runs the index loader, then the data
 * object's temp-to-main and write steps.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TorveZo;
using TickerPlant_UI;
using VelviNor;
using NorviNor;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TordaVia;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using SelveLor;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using DalvaRix;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
      /* 
       * This function will help to process BFXIndexScrip Masters.
       * It will call functions to process BFX Masters in serial manner.
       * 
       * Inputs:void
       * 
       * Returns:0, on success
       *        -1, on Failure     
       */ 
      
      //BFX
      private short ProcessBFXIndexScripMasters()
      {
          //Process BFXIndexMasters
          if ( -1 == ProcessBFXIndexMasters() )
          {
            // The loader has already logged its own failure. This adds the caller's context and
            // stops before the temp-to-main step, so data from a failed load is not promoted or
            // written.
            CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexScripMasters()", "ProcessBFXIndexMasters() Failed", ( short )eLOG_LEVEL.ERROR ); 
            
            return -1;  
          }

          // Runs only after the loader returned something other than -1. That includes the case
          // where the loader returned 0 early without downloading anything; on that path this step
          // works on whatever the data object already held.
          if ( -1 == m_objBFXDataInfo.AddOrUpdateTempToMainBFXIndexFileInfo() )
          {
            CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexScripMasters()", "AddOrUpdateTempToMainBFXIndexFileInfo() Failed", ( short )eLOG_LEVEL.ERROR ); 
            
            return -1;  
          }

          // Writing comes last so the written result reflects the state left by the temp-to-main
          // step. If it fails the method returns -1, but the in-memory data changed by the
          // previous step is not rolled back here.
          if( -1 == m_objBFXDataInfo.WriteBFXIndex() )
          {
            CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexScripMasters()", "WriteBFXIndex() Failed", ( short )eLOG_LEVEL.ERROR ); 
            
            return -1;  
          }
          
          // Reached only when the load, temp-to-main and write steps all returned something other
          // than -1. Any other return value from them is treated as success.
          CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexScripMasters()", "BFX Index Masters Successfully Downloaded", ( short )eLOG_LEVEL.ERROR );

          return 0;
      }
      
      /* 
       * This function will help to process BFXFAOScripMasters.
       * 
       * Inputs:void
       * 
       * Returns:0, on success
       *        -1, on Failure     
       */ 
      
      private short ProcessBFXFAOScripMasters()
      {
          // Stays empty unless the download type selects a name below. The incremental loop sets
          // it afresh for each day.
          string strFileName = "";
          // Master files are read from and replaced in the MarketViewTerminalMasters folder under
          // the application start path. The trailing backslash lets a bare file name be appended
          // directly.
          string strMastersFilesPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH +"\\MarketViewTerminalMasters\\";  

          // Filled by FindIncrementalOrFull through ref. It is the number of day files the
          // incremental loop walks, from this count minus one down to 0.
          int iReqIncrementalFiles = 0;
          // Baseline is the newest last-update time in the FAO data currently loaded, captured
          // before any download. Every file loaded below is rejected if its max time is lower, so
          // the master never moves back in time.
          int iBFXFAOMaxLastUpdateTime = m_objBFXDataInfo.GetBFXFAOMaxLastUpdateTime();
      
          // Decides the download type from the local baseline and the current and previous
          // terminal time info for FAO scrips. It writes both the shared m_enumDownloadType field
          // and iReqIncrementalFiles, overwriting whatever an earlier loader left there.
          if ( -1 == FindIncrementalOrFull ( iBFXFAOMaxLastUpdateTime ,
                                             m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo,
                                             m_stPrevTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo,
                                             ref m_enumDownloadType,
                                             ref iReqIncrementalFiles ) )
          {
            CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXFAOScripMasters()", "FindIncrementalOrFull() Failed ", ( short )eLOG_LEVEL.ERROR );
            
            return -1;
          }  
      
          // Only an incremental choice is re-checked. CheckIncrementalRecords gets the current
          // time info and the file count, and it may change m_enumDownloadType through ref, so the
          // type is tested again below rather than relying on the first result.
          if ( DownloadType.INCREMENTAL == m_enumDownloadType )
          {
            if( -1 == CheckIncrementalRecords ( m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo,
                                                iReqIncrementalFiles,
                                                ref m_enumDownloadType ) )
            {
              CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXFAOScripMasters()", "CheckIncrementalRecords() Failed", ( short )eLOG_LEVEL.ERROR );
              
              return -1;
            }  
          }
          
          if( DownloadType.FULLMAX == m_enumDownloadType )
          {
            //we wil use the same file which already have downloaded as TCP
            strFileName = "FullMaxBFXFAOScripMaster.dat";
             
            // A FULLMAX choice ends the method here with 0 and nothing downloaded, so the code
            // that follows acts only on FTP and incremental types.
            return (0); 
          }
          
          if( DownloadType.FTP == m_enumDownloadType )
          {
            // The full file arrives under its own name and is moved over the main
            // BFXFAOScripMaster.dat only after it is downloaded and checked. A failed download
            // therefore leaves the main file untouched.
            strFileName = "FTPBFXFAOScripMaster.dat";
          } 

          // Every other download type goes to the day-file loop in the else branch.
          if ( ( DownloadType.FTP == m_enumDownloadType ) ||
               ( DownloadType.FULLMAX == m_enumDownloadType ) )
          {
            long lRemoteFileSize = 0;
            
            // Only the bare name is passed in. The existence check later looks in the masters
            // folder, so the download is expected to land there.
            if ( -1 == DownloadMastersFile ( strFileName ) )
            {
              CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "DownloadMastersFile() Failed, File : " + strFileName, 
                                  ( short )eLOG_LEVEL.ERROR );
              
              return -1;
            }
      
            
            // Logs the record total from the terminal time info right after the download. This
            // happens before the size and existence checks, so a success entry can appear ahead of
            // a later failure.
            WriteSuccessLog(strFileName, "ProcessBFXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
            
            // The remote size comes back through out. It is then handed to the data object's size
            // check, so a file of the wrong size is rejected before any of it is loaded.
            if ( -1 == GetFileSize ( strFileName, out lRemoteFileSize ) )
            {
              CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "GetFileSize() Failed, File : " + strFileName, 
                                  ( short )eLOG_LEVEL.ERROR );
              
              return -1;
            }
      
            // FAO files use CheckFileSizeIntegrity, while the index loader uses
            // CheckFileSizeIntegrityBFXIndex instead.
            if ( -1 == this.m_objBFXDataInfo.CheckFileSizeIntegrity( lRemoteFileSize ) )
            {
              CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "CheckFileSizeIntegrity() Failed, File : " + strFileName, 
                                  ( short )eLOG_LEVEL.ERROR );
              
              return -1;
            }
      
            // A missing file stops the method before any cleanup or replacement, so the current
            // main file and the in-memory data are left as they were.
            if ( false == File.Exists( strMastersFilesPath + strFileName ) )
            {
              return -1;
            }
          
            if ( DownloadType.FULLMAX == m_enumDownloadType )
            {

              if( -1 == m_objBFXDataInfo.InitialiseBFXScripMasterFTPFileInfo ( strFileName ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "InitialiseBFXScripMasterFTPFileInfo() Failed , File :" + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }

              if( m_objBFXDataInfo.GetTempBFXFAOMaxLastUpdateTime() < iBFXFAOMaxLastUpdateTime ) 
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "OriginalMaxTime less than TempLastUpdateTime Condition Failed, File :" + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }  

              File.Delete (strMastersFilesPath + strFileName) ;
              
            }
            else if ( DownloadType.FTP == m_enumDownloadType )
            {  
              // Clears the data object's FAO state before the file swap and reload that follow.
              this.m_objBFXDataInfo.CleanUpBFXFAO();
               
              // The singleton reader's FileStream is disposed before the swap. An open handle on
              // the destination would make File.Replace fail with an IOException.
              TickerPlant_BFX.CGetBFXFAOScripFromFile.GetObj_CGetBFXFAOScripFromFile().l_ReadFileBFXFAO.Dispose ();
              
              // File.Replace moves the FTP file over BFXFAOScripMaster.dat. With a null backup
              // name no copy of the old file is kept, and the FTP file no longer exists
              // afterwards.
              File.Replace(strMastersFilesPath + strFileName, TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\BFXFAOScripMaster.dat", null );
              
              // Reopens the singleton's stream on the new main file with OpenOrCreate and
              // read-write access. Later reads through l_ReadFileBFXFAO then use the replaced
              // content.
              TickerPlant_BFX.CGetBFXFAOScripFromFile.GetObj_CGetBFXFAOScripFromFile().l_ReadFileBFXFAO = new FileStream (TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\BFXFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
              
              // Loads from the main file name rather than strFileName, because the FTP file was
              // consumed by the replace above.
              if( -1 == m_objBFXDataInfo.InitialiseBFXScripMasterFileInfo ( "BFXFAOScripMaster.dat" ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "InitialiseBFXScripMasterFileInfo() Failed , File :" + strFileName  , 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1; 
              }
              
              // The max time is read back after loading the whole file and must not fall below the
              // baseline taken at the start. At this point the main file has already been
              // replaced, so a return here leaves the new file in place.
              if( m_objBFXDataInfo.GetBFXFAOMaxLastUpdateTime() < iBFXFAOMaxLastUpdateTime )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "OriginalMaxTime less than TempLastUpdateTime Condition Failed, File :" + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1; 
              } 
            
            }//for FTP download only
          }
          else 
          {
            //Download each required incremental file, oldest first.
            for( int i = (iReqIncrementalFiles - 1); i >= 0 ; i-- )
            {
              // Index 0 maps to the current-day file, and any other index becomes the day prefix.
              // For example, with iReqIncrementalFiles = 3 the loop fetches
              // 2DayIncrementalBFXFAOScripMaster.dat, then 1DayIncrementalBFXFAOScripMaster.dat,
              // then CurrentDayIncrementalBFXFAOScripMaster.dat. A count of 0 runs no iterations
              // and the method returns 0.
              if( 0 == i )
                strFileName = "CurrentDayIncrementalBFXFAOScripMaster.dat";
              else
                strFileName = i + "DayIncrementalBFXFAOScripMaster.dat";

              long lRemoteFileSize = 0;
              
              // Any failure inside the loop returns at once, so files for later days are not
              // fetched. Days loaded in earlier iterations are not undone here.
              if ( -1 == DownloadMastersFile ( strFileName )  )
              {  
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "DownloadMastersFile() Failed , File : " + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }
              
              // Each day file gets the same download, size and existence checks as the full file,
              // in the same order, before it is loaded.
              if ( -1 == GetFileSize ( strFileName, out lRemoteFileSize ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "GetFileSize() Failed, File : " + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }
      
              if ( -1 == this.m_objBFXDataInfo.CheckFileSizeIntegrity( lRemoteFileSize ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "CheckFileSizeIntegrity() Failed, File : " + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }
      
              if ( false == File.Exists( strMastersFilesPath + strFileName ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "File not exists, File : " + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }

              // Day files are loaded through the FTP-file initialiser, the same one the full path
              // uses. The temp max and min read next come from the file just loaded.
              if( -1 == m_objBFXDataInfo.InitialiseBFXScripMasterFTPFileInfo ( strFileName ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "InitialiseBFXScripMasterFTPFileInfo() Failed, File : " + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }
            
              // Each day file must reach at least the baseline max time captured before the first
              // download. A file whose newest record is older than the local data is rejected.
              if( m_objBFXDataInfo.GetTempBFXFAOMaxLastUpdateTime() < iBFXFAOMaxLastUpdateTime ) 
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "Original MAx Time less than MaxLastUpdateTime, File : " + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }   

              // The day file is deleted once loaded, before the time checks below. A mismatch
              // found next therefore leaves no copy on disk, and a retry must download it again.
              File.Delete (strMastersFilesPath + strFileName) ;
              
              // checking file integrity
              int iCurrDayMaxTime = m_objBFXDataInfo.GetTempBFXFAOMaxLastUpdateTime();
              int iCurrDayMinTime = m_objBFXDataInfo.GetTempBFXFAOMinLastUpdateTime();
              // Each index is matched to its slot in the terminal time info: 0 to CurrentDay, 1 to
              // FirstDay and so on up to 6 to SixthDay. Both loaded times must equal that slot's
              // values exactly. For example, i = 2 is compared against SecondDayMaxTime and
              // SecondDayMinTime, and then logs SecondDayNoOfRecords.
              if ( 0 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                }

                // The success entry carries the record count the terminal info expects for that
                // day, not a count taken from the file.
                WriteSuccessLog( strFileName, "ProcessBFXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords );
              }
              if ( 1 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                }

                WriteSuccessLog( strFileName, "ProcessBFXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords );
              }
              if ( 2 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                }

                WriteSuccessLog( strFileName, "ProcessBFXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords );
              }
              if ( 3 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                } 
                
                WriteSuccessLog( strFileName, "ProcessBFXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords );
              }
              if ( 4 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                } 

                WriteSuccessLog( strFileName, "ProcessBFXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords );
              }
              if ( 5 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                } 

                WriteSuccessLog( strFileName, "ProcessBFXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords );
              }
              // The index blocks are separate tests, and at most one matches a given i. An index
              // above 6 matches none of them, so such a file is loaded with no min and max
              // comparison and no success entry.
              if ( 6 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXFAOScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                } 

                WriteSuccessLog( strFileName, "ProcessBFXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalBFXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords ); 
              }
            }  
          }  

          // Reached after the FTP path completes, or after every day file has passed its checks.
          return 0;
      }
     
      /* 
       * This function will help to process BFXIndex Masters
       *
       */
      
      private short ProcessBFXIndexMasters()
      {
          // Follows the same flow as ProcessBFXFAOScripMasters but on index data and index file
          // names. The size check is CheckFileSizeIntegrityBFXIndex, and the temp times come from
          // the BFXIndex getters.
          string strFileName = "";
          string strMastersFilesPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH +"\\MarketViewTerminalMasters\\";  

          int iReqIncrementalFiles = 0;
          // Baseline captured before any download. It is compared against the max time of every
          // file loaded below.
          int iBFXIndexMaxLastUpdateTime = m_objBFXDataInfo.GetBFXIndexMaxLastUpdateTime();
          
          // Uses the BFX index slots of the current and previous terminal time info. It overwrites
          // the shared m_enumDownloadType and iReqIncrementalFiles.
          if ( -1 == FindIncrementalOrFull ( iBFXIndexMaxLastUpdateTime ,
                                             m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo,
                                             m_stPrevTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo,
                                             ref m_enumDownloadType,
                                             ref iReqIncrementalFiles  ) )
          {
            CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "FindIncrementalOrFull() Failed.", ( short )eLOG_LEVEL.ERROR );
            
            return -1;
          }  
      
          if ( DownloadType.INCREMENTAL == m_enumDownloadType )
          {
            // May change m_enumDownloadType through ref, which is why the type is tested again
            // below.
            if( -1 == CheckIncrementalRecords ( m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo,
                                                iReqIncrementalFiles,
                                                ref m_enumDownloadType ) )
            {
              CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "CheckIncrementalRecords() Failed.", ( short )eLOG_LEVEL.ERROR );
              
              return -1;
            }  
          }
          
          if( DownloadType.FULLMAX == m_enumDownloadType )
          {
            //we wil use the same file which already have downloaded as TCP
            strFileName = "FullMaxBFXIndexMaster.dat";
             
            // A FULLMAX choice returns 0 with nothing downloaded. ProcessBFXIndexScripMasters then
            // still runs its temp-to-main and write steps.
            return (0);
          }
          
          if( DownloadType.FTP == m_enumDownloadType )
          {
            // The full index file is fetched under its own name and swapped over
            // BFXIndexMaster.dat only after loading and checks succeed.
            strFileName = "FTPBFXIndexMaster.dat";
          }
          
          if ( ( DownloadType.FTP == m_enumDownloadType ) ||
               ( DownloadType.FULLMAX == m_enumDownloadType ) )
          {
            long lRemoteFileSize = 0;
            
            if ( -1 == DownloadMastersFile ( strFileName ) )
            {
              CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "DownloadMastersFile() Failed,File : " + strFileName, ( short )eLOG_LEVEL.ERROR );
              
              return -1;
            }

            // Logs the index record total from the terminal time info before the size and
            // existence checks run.
            WriteSuccessLog(strFileName, "ProcessBFXIndexMasters()", m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
            
            if ( -1 == GetFileSize ( strFileName, out lRemoteFileSize ) )
            {
              CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "GetFileSize() Failed,File : " + strFileName, 
                                  ( short )eLOG_LEVEL.ERROR );
              
              return -1;
            }
      
            // Index files use their own size check, not the FAO one.
            if ( -1 == m_objBFXDataInfo.CheckFileSizeIntegrityBFXIndex( lRemoteFileSize ) )
            {
              CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "CheckFileSizeIntegrityBFXIndex() Failed,File : " + strFileName, 
                                  ( short )eLOG_LEVEL.ERROR );
              
              return -1;
            }
      
            // A missing file returns -1 before any cleanup, so the in-memory index data is
            // unchanged.
            if ( false == File.Exists( strMastersFilesPath + strFileName ) )
            {
              CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "File not exists,File : " + strFileName, 
                                  ( short )eLOG_LEVEL.ERROR );
              
              return -1;
            }
            
            if ( DownloadType.FULLMAX == m_enumDownloadType )
            {
              if( -1 == m_objBFXDataInfo.InitialiseBFXIndexMasterFTPFileInfo ( strFileName ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "InitialiseBFXIndexMasterFTPFileInfo() Failed,File : " + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }

              if( m_objBFXDataInfo.GetBFXIndexTempMaxLastUpdateTime() < iBFXIndexMaxLastUpdateTime )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "MaxLastUpadteTime is less than OriginalMaxTime,File : " + strFileName,
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;  
              }  
              
              File.Delete ( strMastersFilesPath + strFileName ); 
            }
            else if ( DownloadType.FTP == m_enumDownloadType )
            {
              // Unlike the FAO path, no shared stream is closed and reopened, and the new data is
              // loaded straight from the FTP file before the swap.
              this.m_objBFXDataInfo.CleanUpIndexInfo();
              if( -1 == m_objBFXDataInfo.InitialiseBFXIndexMasterFileInfo ( strFileName ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "InitialiseBFXIndexMasterFileInfo() Failed,File : " + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }
              
              // Checked before the replace. A file whose max time is below the baseline returns -1
              // with the old BFXIndexMaster.dat still on disk, although the in-memory index data
              // has already been cleared and reloaded.
              if( m_objBFXDataInfo.GetBFXIndexMaxLastUpdateTime() < iBFXIndexMaxLastUpdateTime )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "MaxLastUpadteTime is less than OriginalMaxTime,File : " + strFileName,
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;  
              }  

              // File.Replace consumes FTPBFXIndexMaster.dat. With no backup name, no copy of the
              // old BFXIndexMaster.dat is kept.
              File.Replace(strMastersFilesPath + strFileName, TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\BFXIndexMaster.dat", null );
            }
          
          } 
          else
          {
            //Download each required incremental file, oldest first.
            for( int i = (iReqIncrementalFiles - 1); i >= 0 ; i-- )
            {
              // Same naming as the FAO loop. For example, iReqIncrementalFiles = 2 fetches
              // 1DayIncrementalBFXIndexMaster.dat, then CurrentDayIncrementalBFXIndexMaster.dat.
              if( i == 0 )
                strFileName = "CurrentDayIncrementalBFXIndexMaster.dat";
              else
                strFileName = i + "DayIncrementalBFXIndexMaster.dat";

              long lRemoteFileSize = 0;
              
              // A failure at any day stops the loop. Days already loaded are not undone here.
              if ( -1 == DownloadMastersFile ( strFileName ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "DownloadMastersFile() Failed, File :" + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }
              
              if ( -1 == GetFileSize ( strFileName, out lRemoteFileSize ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "GetFileSize() Failed, File :" + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }
      
              if ( -1 == this.m_objBFXDataInfo.CheckFileSizeIntegrityBFXIndex( lRemoteFileSize ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "CheckFileSizeIntegrityBFXIndex() Failed, File :" + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }
      
              if ( false == File.Exists( strMastersFilesPath + strFileName ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "File not exists.", 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }
            
              // Loads the day file so that the temp index max and min times below reflect it.
              if( -1 == m_objBFXDataInfo.InitialiseBFXIndexMasterFTPFileInfo ( strFileName ) )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "InitialiseBFXIndexMasterFTPFileInfo() Failed, File :" + strFileName, 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;
              }

              // Every day file must reach at least the baseline max time captured at the start.
              if( m_objBFXDataInfo.GetBFXIndexTempMaxLastUpdateTime() < iBFXIndexMaxLastUpdateTime )
              {
                CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXIndexMasters()", "MaxLastUpadteTime is less than OriginalMaxTime.", 
                                    ( short )eLOG_LEVEL.ERROR );
                
                return -1;  
              }  
     
              // Deleted before the per-day time comparison, so a mismatch leaves no copy on disk.
              File.Delete (strMastersFilesPath + strFileName) ;

              // The max comes from the same getter used in the baseline test just above, and the
              // min from its paired getter.
              int iCurrDayMaxTime = m_objBFXDataInfo.GetBFXIndexTempMaxLastUpdateTime();
              int iCurrDayMinTime = m_objBFXDataInfo.GetBFXIndexTempMinLastUpdateTime();
              
              // Slot mapping is the same as for FAO files. For example, i = 1 must match
              // FirstDayMaxTime and FirstDayMinTime exactly before FirstDayNoOfRecords is logged.
              if( 0 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXIndexMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                }
                
                WriteSuccessLog( strFileName, "ProcessBFXIndexMasters()", m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords );
              }
              if( 1 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXIndexMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                }

                WriteSuccessLog( strFileName, "ProcessBFXIndexMasters()", m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords );
              }
              if( 2 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXIndexMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                }

                WriteSuccessLog( strFileName, "ProcessBFXIndexMasters()", m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords );
              }
              if( 3 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXIndexMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                } 

                WriteSuccessLog( strFileName, "ProcessBFXIndexMasters()", m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords );
              }
              if( 4 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXIndexMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                }

                WriteSuccessLog( strFileName, "ProcessBFXIndexMasters()", m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords );
              }
              if( 5 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXIndexMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                } 

                WriteSuccessLog( strFileName, "ProcessBFXIndexMasters()", m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords );
              }
              // An index above 6 matches none of these blocks, so its file is loaded with no time
              // comparison and no success entry.
              if( 6 == i )
              {
                if ( ( iCurrDayMaxTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ) ||
                     ( iCurrDayMinTime != m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime ) )
                {
                  CErrorLog.WriteLog( TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBFXIndexMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 
                                      ( short )eLOG_LEVEL.ERROR );
                  
                  return -1;
                }

                WriteSuccessLog( strFileName, "ProcessBFXIndexMasters()", m_stTerminalMastersTimeInfo.TerminalBFXIndexMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords );
              }
            }  
          }  

          // Reached after the FTP swap, or once every day file has passed.
          return 0;
      }
    }//class
}//namespace
