using System;
using System.IO;
using System.IO.Compression;

namespace TickerPlant_Common
{
    /// <summary>
    /// Unpacks the zip files the terminal downloads (masters, release notes, the updater) into a folder.
    /// </summary>
    public class CZipWrapper
    {
        /// <summary>
        /// Writes every file of the zip f_strZipFile into f_strFolder (folder + "\" + the entry's name, the
        /// way the code spells its paths; under Mono under each of that file's names), replacing files already
        /// there. Any failure is thrown as an ApplicationException, which the callers catch and log.
        /// </summary>
        public static void UnZipTo(string f_strZipFile, string f_strFolder)
        {
            try
            {
                using (FileStream l_objStream = new FileStream(f_strZipFile, FileMode.Open, FileAccess.Read))
                using (ZipArchive l_objArchive = new ZipArchive(l_objStream, ZipArchiveMode.Read))
                {
                    string l_strFolder = f_strFolder.TrimEnd('\\', '/');
                    foreach (ZipArchiveEntry l_objEntry in l_objArchive.Entries)
                    {
                        // A folder entry ends with a separator and has no data of its own.
                        if (l_objEntry.Name == "")
                        {
                            continue;
                        }
                        string l_strEntryName = l_objEntry.FullName.Replace('/', '\\');
                        if (l_strEntryName.StartsWith("\\") || l_strEntryName.Contains("..") || l_strEntryName.Contains(":"))
                        {
                            throw new ApplicationException("Entry outside the folder: " + l_objEntry.FullName);
                        }
                        string l_strTarget = l_strFolder + "\\" + l_strEntryName;
                        string l_strTargetFolder = Path.GetDirectoryName(l_strTarget);
                        if (!string.IsNullOrEmpty(l_strTargetFolder) && !Directory.Exists(l_strTargetFolder))
                        {
                            Directory.CreateDirectory(l_strTargetFolder);
                        }
                        // under Mono the file is written under each of its names (CCommonFunctions.MonoNames), so that
                        // its readers find it whichever way they spell it
                        MemoryStream l_objData = new MemoryStream();
                        using (Stream l_objEntryStream = l_objEntry.Open())
                        {
                            l_objEntryStream.CopyTo(l_objData);
                        }
                        foreach (string l_strName in CCommonFunctions.MonoNames(l_strTarget))
                        {
                            File.WriteAllBytes(l_strName, l_objData.ToArray());
                        }
                    }
                }
            }
            catch (ApplicationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message, ex);
            }
        }
    }
}
