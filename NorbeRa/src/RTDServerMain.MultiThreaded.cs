using System;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;

namespace NorbeRa
{
    public partial class RTDServerMain
    {
        /// <summary>
        /// Finds the sheet that a bar message is for (as searchWorksheet does) and returns the data handler of its
        /// workbook: one multiExcel, with its own writing thread, a workbook, made on the first message for it and
        /// kept in m_objDictionaryMultiExcels (ServerTerminate stops them). The sheet's key maps to the same handler.
        /// Null when no sheet is found.
        /// </summary>
        private multiExcel searchWorksheetMultiThreaded(String[] l_strdataStringArray, ref Excel.Worksheet l_objCurrentWorksheet, ref bool l_bIsWorksheetFound)
        {
            string l_strSheetKey = l_strdataStringArray[0].Split('#')[1];
            multiExcel l_objMultiExcel;
            if (m_objDictionaryWorkSheetMultiExcels.TryGetValue(l_strSheetKey, out l_objMultiExcel))
            {
                l_bIsWorksheetFound = true;
                l_objCurrentWorksheet = m_objDictionaryWorksheets[l_strSheetKey];
                return l_objMultiExcel;
            }

            searchWorksheet(l_strdataStringArray, ref l_objCurrentWorksheet, ref l_bIsWorksheetFound);
            if (!l_bIsWorksheetFound)
            {
                return null;
            }

            Excel.Workbook l_objWorkbook = (Excel.Workbook)((Excel._Worksheet)l_objCurrentWorksheet).Parent;
            if (!m_objDictionaryMultiExcels.TryGetValue(l_objWorkbook.Name, out l_objMultiExcel))
            {
                l_objMultiExcel = new multiExcel(l_objWorkbook);
                m_objDictionaryMultiExcels.Add(l_objWorkbook.Name, l_objMultiExcel);
            }
            m_objDictionaryWorkSheetMultiExcels[l_strSheetKey] = l_objMultiExcel;
            return l_objMultiExcel;
        }
    }
}
