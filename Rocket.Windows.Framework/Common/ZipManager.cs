/*
 * Static archive helpers built on SharpZipLib. UnzipFile extracts an archive into the current
 * working directory, skips entries whose resolved path falls outside it, and returns the names of
 * the entries it wrote. Both ZipFiles overloads read each source file fully into memory, compute
 * its CRC and write it as one entry at compression level 6. They return true on success and throw
 * when the list is null or empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Checksums;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.IO;
namespace Rocket.Windows.Framework.Common
{
    public class ZipManager
    {
        public static List<string> UnzipFile(String fileName)
        {
            
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(fileName)))
            {
              
               
                ZipEntry theEntry;
                List<string> fileNames = new List<string>();
                // A trailing separator is appended so the prefix check below rejects sibling
                // folders. With base "C:\app", a target "C:\app2\x" would otherwise pass; with
                // "C:\app\" it fails.
                string baseDirectory = Path.GetFullPath(Directory.GetCurrentDirectory());
                if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDirectory += Path.DirectorySeparatorChar;
                }
                while ((theEntry = s.GetNextEntry()) != null)
                {

                    // entries must resolve inside the extraction directory
                    string targetPath = Path.GetFullPath(Path.Combine(baseDirectory, theEntry.Name));
                    // Entries such as "..\x.txt" resolve outside the base and are skipped
                    // silently, so they never appear in the returned list. The comparison ignores
                    // case.
                    if (!targetPath.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    string directoryName = Path.GetDirectoryName(theEntry.Name);
                    string entryFileName = Path.GetFileName(theEntry.Name);

                    // create directory 
                    if (!String.IsNullOrEmpty(directoryName))
                    {
                        // The relative entry directory resolves against the current directory, the
                        // same base used for targetPath.
                        Directory.CreateDirectory(directoryName);
                    }

                    // Entries that name only a directory have an empty file name and write no
                    // file.
                    if (entryFileName != String.Empty)
                    {
                        using (FileStream streamWriter = File.Create(targetPath))
                        {
                             // The raw entry name is recorded, not the full target path.
                             fileNames.Add(theEntry.Name);
        
                            int size = 2048;
                            byte[] data = new byte[size];
                            while (true)
                            {
                                // Read returns bytes of the current entry only and returns 0 at
                                // its end, which ends the copy loop for that entry.
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
        
                            streamWriter.Close();
                        }
                    }
                }
                s.Close();
                return fileNames;
            }
           
            
            
            
        }
        /// <summary>
        /// Elements are cast to String in the foreach, so a non-string element throws. Each entry
        /// name is the path with every occurrence of dirName removed; for example, "C:\data\a.txt"
        /// with dirName "C:\data\" becomes "a.txt". A null or empty dirName makes Replace throw.
        /// </summary>
        public static Boolean ZipFiles(ArrayList sourceFileList, String desFilePath, String dirName)
        {
            if (sourceFileList != null && sourceFileList.Count > 0)
            {
                Crc32 crc = new Crc32();
                using (ZipOutputStream s = new ZipOutputStream(File.Create(desFilePath)))
                {
             // SharpZipLib levels run from 0 (store only) to 9 (best compression).
             s.SetLevel(6);

                    foreach (String file in sourceFileList)
                    {
                        //Open File that needed to be zipped!
                        using (FileStream fs = File.OpenRead(file))
                        {
                            // The whole file is loaded into one buffer so that its CRC and size
                            // can be set on the entry before any data is written.
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            ZipEntry entry = new ZipEntry(file.Replace(dirName, ""));
                            entry.DateTime = DateTime.Now;
                            entry.Size = fs.Length;

                            fs.Close();
                            // One Crc32 instance is shared by the loop, so it must be reset before
                            // each file. Otherwise the value would cover earlier files too.
                            crc.Reset();
                            crc.Update(buffer);
                            entry.Crc = crc.Value;

                            s.PutNextEntry(entry);
                            s.Write(buffer, 0, buffer.Length);
                        }

                    }
                    s.Finish();
                    s.Close();
                }
                return true;
            }
            // An empty list throws rather than returning false, so a false result never occurs.
            throw new Exception("Source File List is empty, the operation is aborted" );
        }

        // ZipFiles overload function that takes arrays as arguments
        // Takes source file list as String() type and destination file path as String
        public static Boolean ZipFiles(string[] sourceFileList, String desFilePath)
        {
            if ((sourceFileList != null) && (sourceFileList.Length > 0))
            {
                Crc32 crc = new Crc32();
                using (ZipOutputStream s = new ZipOutputStream(File.Create(desFilePath)))
                {
             s.SetLevel(6);

                    foreach (String file in sourceFileList)
                    {
                        //Open File that needed to be zipped!
                        using (FileStream fs = File.OpenRead(file))
                        {
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            // Here the entry keeps the full path exactly as it was passed in.
                            ZipEntry entry = new ZipEntry(file);
                            entry.DateTime = DateTime.Now;
                            entry.Size = fs.Length;
                            fs.Close();
                            crc.Reset();
                            crc.Update(buffer);
                            entry.Crc = crc.Value;
                            s.PutNextEntry(entry);
                            s.Write(buffer, 0, buffer.Length);
                        }

                    }
                    s.Finish();
                    s.Close();
                }
                return true;
                
            }
            throw new Exception("Source File List is empty, the operation is aborted");
        }
    }
}
