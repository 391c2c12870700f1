/*
 * Extracts zip archives into the current working directory and writes zip archives from file
 * lists, using SharpZipLib. UnzipFile streams entries one by one and sends each name through
 * GetExtractPath, which resolves it and rejects paths outside that directory. Both ZipFiles
 * overloads read each source file whole into memory, compute its CRC32, and write it at
 * compression level 6. The ArrayList overload strips a directory prefix from entry names, while
 * the array overload keeps full paths. Both throw on a null or empty list and otherwise return
 * true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ICSharpCode.SharpZipLib.Checksums;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections;

namespace Rocket.Core.Common
{
    public class ZipManager
    {
        #region UnzipFile Function

        /// <summary>
        /// Unzip function, unzips all the entries of a zip file to their relative paths.
        /// </summary>
        /// <param name="fileName">Unzip file name</param>
        /// <returns>The names of the unzipped files</returns>
        public static List<string> UnzipFile(string fileName)
        {
            // The using block disposes the zip stream if extraction throws partway.
            using (ZipInputStream zipInput = new ZipInputStream(File.OpenRead(fileName)))
            {
                // get all the entries from the zip file
                ZipEntry entry;
                List<string> files = new List<string>();
                // GetNextEntry returns null after the last entry; each entry's data is read fully
                // before the loop moves on.
                while ((entry = zipInput.GetNextEntry()) != null)
                {
                    // Names resolve against the process's current directory, not the archive's
                    // location, so where the process runs decides where files land.
                    string targetPath = GetExtractPath(entry.Name);
                    string directoryName = Path.GetDirectoryName(targetPath);
                    string fileNameWithoutFullPath = Path.GetFileName(entry.Name);

                    // Creates any missing parent folders; calling it for a folder that already
                    // exists does nothing.
                    if (!string.IsNullOrEmpty(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }

                    // unzip the files from the items
                    if (fileNameWithoutFullPath != string.Empty)
                    {
                        using (FileStream tfile = File.Create(targetPath))
                        {
                            // The list records the name as stored in the archive, not the resolved
                            // full path.
                            files.Add(entry.Name);

                            // bufferSize is reused as each Read's byte count; Read returns 0 at
                            // the end of the current entry, not of the archive.
                            int bufferSize = 2048;
                            byte[] data = new byte[bufferSize];
                            while (true)
                            {
                                bufferSize = zipInput.Read(data, 0, data.Length);

                                if (bufferSize > 0)
                                {
                                    tfile.Write(data, 0, bufferSize);
                                }
                                else
                                {
                                    break;
                                }
                            }

                            tfile.Close();
                        }
                    }
                }

                zipInput.Close();

                return files;
            }
        }

        /// <summary>
        /// Resolves an entry name against the current directory and ensures it stays inside it.
        /// </summary>
        private static string GetExtractPath(string entryName)
        {
            // The trailing separator stops a sibling such as "/app2" from passing a prefix check
            // against the base "/app".
            string baseDir = Path.GetFullPath(Directory.GetCurrentDirectory());
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }

            // GetFullPath collapses ".." segments, so "../x.txt" resolves above the base and is
            // rejected below; a rooted entry name replaces the base in Combine.
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, entryName));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                // Throwing aborts the whole extraction, and files already written stay on disk.
                throw new IOException("Zip entry is outside the extraction directory: " + entryName);
            }

            return fullPath;
        }
        #endregion

        #region ZipFiles Function

        /// <summary>
        /// zip function, zips all the files of the list into one file
        /// </summary>
        /// <param name="sourceFileList">source file list</param>
        /// <param name="desFilePath">the output zip file path</param>
        /// <param name="dirName">the directory name removed from the entry names</param>
        public static bool ZipFiles(ArrayList sourceFileList, string desFilePath, string dirName)
        {
            if (sourceFileList != null && sourceFileList.Count > 0)
            {
                // One Crc32 instance is reused and reset for each file.
                Crc32 crc = new Crc32();
                using (ZipOutputStream s = new ZipOutputStream(File.Create(desFilePath)))
                {
                    s.SetLevel(6); // 0 - store only to 9 - means best compression

                    foreach (string fileItem in sourceFileList)
                    {
                        using (FileStream fileStream = File.OpenRead(fileItem))
                        {
                            // The buffer has the file's full length, so every file is held in
                            // memory at once.
                            byte[] buffer = new byte[fileStream.Length];
                            fileStream.Read(buffer, 0, buffer.Length);
                            // Removes every occurrence of dirName from the path, so
                            // "C:/data/a.txt" with dirName "C:/data/" becomes "a.txt"; an empty or
                            // null dirName makes Replace throw.
                            var entry = new ZipEntry(fileItem.Replace(dirName, ""))
                            {
                                DateTime = DateTime.Now,
                                Size = fileStream.Length
                            };

                            fileStream.Close();
                            crc.Reset();
                            crc.Update(buffer);
                            // CRC and size are set before PutNextEntry so that the entry header
                            // carries them.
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

            // A null or empty list throws instead of returning false, so the method either returns
            // true or throws.
            throw (new Exception("Source File List is empty, the operation is aborted"));
        }

        /// <summary>
        ///a array file or a array of files zipped into a file
        /// </summary>
        /// <param name="sourceFileList"></param>
        /// <param name="desFilePath"></param>
        public static bool ZipFiles(string[] sourceFileList, string desFilePath)
        {
            if (sourceFileList != null && sourceFileList.Length > 0)
            {
                Crc32 crc = new Crc32();
                using (ZipOutputStream s = new ZipOutputStream(File.Create(desFilePath)))
                {
                    s.SetLevel(6); // 0 - store only to 9 - means best compression

                    foreach (string fileItem in sourceFileList)
                    {
                        using (FileStream fileStream = File.OpenRead(fileItem))
                        {
                            byte[] buffer = new byte[fileStream.Length];
                            fileStream.Read(buffer, 0, buffer.Length);
                            // The source path becomes the entry name unchanged, unlike the
                            // ArrayList overload, which strips dirName.
                            ZipEntry entry = new ZipEntry(fileItem)
                            {
                                DateTime = DateTime.Now,
                                Size = fileStream.Length
                            };

                            fileStream.Close();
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

            // Same contract as the other overload: true on success, an exception for a null or
            // empty array.
            throw (new Exception("Source File List is empty, the operation is aborted"));
        }
        #endregion
    }
}
