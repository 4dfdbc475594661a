/*
 * Moves translations between the in-memory language table and XML files built on the typed
 * language DataSet. ExportToExport copies every row of MainDatabase's language table into a new
 * language set, then writes the set to a file. Each row's default-column text becomes the id and
 * its new-column text becomes the text, under a single header row. LookUpLanguageFiles scans the
 * Languages folder under the local path and reads each matching file into its own set. It returns
 * a descriptor for each file that reads cleanly and has exactly one header row.
 */
using BrivaNo.Communication.DataBase;

using System;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;
namespace BrivaNo.Communication.Localization
{
    public class LocalExporter
    {
        public LocalExporter()
        {
        }

        /// <summary>
        /// Describes one file found by LookUpLanguageFiles: the header's language and version, the
        /// full path, and the two name characters before ".xml" in upper case.
        /// </summary>
        public struct LanguageFileInfo
        {
            public string Language;
            public int Version;
            public string path;
            public string twoCharName;
        }

        public static void ExportToExport()
        {
            Localization.language lg = new Localization.language();
            Localization.language.headerRow header;
            header = lg.header.NewheaderRow();
            header.language = "L Language";
            header.version = 253;
            lg.header.AddheaderRow(header);
            for(int i=0;i<MainDatabase.MainData.dataTableLanguage.Rows.Count;i++)
            {
                Localization.language._stringRow newRow;
                newRow = lg._string.New_stringRow();
                // Both casts require the cells to hold strings; a DBNull cell throws
                // InvalidCastException and ends the export. The maxlength column is never set.
                newRow.id = (string)MainDatabase.MainData.dataTableLanguage.Rows[i][MainDatabase.MainData.dataColumnLanguageDefault];
                newRow.text = (string)MainDatabase.MainData.dataTableLanguage.Rows[i][MainDatabase.MainData.dataColumnLanguageNew];
                lg._string.Add_stringRow(newRow);
            }
            // The output file sits in the user's folder and is overwritten on every export.
            XMLRegistry.MyStream fs = new XMLRegistry.MyStream(RegistryHandler.GetLocalPath()+"EEOSLangll.xml", false);
            // The file lands directly under the local path, outside the Languages folder that
            // LookUpLanguageFiles scans.
            lg.WriteXml(fs);
            fs.Close();
        }

        public static LanguageFileInfo[] LookUpLanguageFiles()
        {
            string folderpath = RegistryHandler.GetLocalPath();
            folderpath += "Languages";
            if(!Directory.Exists(folderpath))
                Directory.CreateDirectory(folderpath);

            // The pattern is EEOSLang, then two wildcard positions, then .xml.
            string[] s = Directory.GetFiles(folderpath, "EEOSLang??.xml");
            LanguageFileInfo[] lfi = new LanguageFileInfo[0];
            foreach(string S in s)
            {
                Localization.language lg = new Localization.language();
                try
                {
                    XMLRegistry.MyStream fs = new XMLRegistry.MyStream(S, true);
                    lg.ReadXml(fs);
                    fs.Close();
                    // A file without exactly one header row is skipped without notice.
                    if(lg.header.Count == 1)
                    {
                        LanguageFileInfo lfi2 = new LanguageFileInfo();

                        lfi2.Language = (string)lg.header.Rows[0][lg.header.languageColumn];
                        lfi2.Version = (int)lg.header.Rows[0][lg.header.versionColumn];
                        lfi2.path = S;
                        // Example: for a path ending in EEOSLangde.xml the last six characters are
                        // "de.xml", so Substring(Length-6, 2) gives "de", and ToUpper makes it
                        // "DE".
                        lfi2.twoCharName = S.Substring(S.Length-6,2).ToUpper();

                        // The array grows by one per accepted file through a copy. The result
                        // therefore keeps GetFiles order, and it is empty, not null, when nothing
                        // is accepted.
                        LanguageFileInfo[] lfi3 = new LanguageFileInfo[lfi.Length+1];
                        lfi.CopyTo(lfi3, 0);
                        lfi3[lfi.Length] = lfi2;

                        lfi = lfi3;
                    }
                }
                catch(Exception ex)
                {
                    // A read or cast failure only drops this file; the scan goes on with the next
                    // one.
                    Logger.DoNothing(ex);
                }
            }
            return lfi;
        }
    }
}
