/*
 * Packs a folder tree into a zip file, and unpacks a zip file to disk, with SharpZipLib. Unpacking
 * walks the entries one by one, checks each entry's resolved path, creates its folders and copies
 * its bytes in 2 KB chunks. Packing compresses every file of a folder at level 9, then recurses
 * into subfolders with a growing backslash-separated name prefix. Both call Application.DoEvents
 * as they go, so the window keeps handling its messages.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;

namespace DBImport.Classes.SharpZipLib {
		public class ZipManager {
				public static void ExtractZip(string destFolder, string SourceFolder, string ZipName) {
								
						// UnzipFolder closes this stream when its loop ends.
						UnzipFolder(new ZipInputStream(File.OpenRead(
								ZipName)),
								destFolder, SourceFolder );

				}
				
				public static void UnzipFolder(ZipInputStream s, string destFolder, string SourceFolder) {

						ZipEntry theEntry;
							
						try {
						while ((theEntry = s.GetNextEntry()) != null) {
								Console.WriteLine( theEntry.Name );
								string directoryName = Path.GetDirectoryName(theEntry.Name);
								string fileName      = Path.GetFileName(theEntry.Name);
								// The path is resolved and checked before any folder or file is
								// created for the entry, so a rejected name ends the loop with an
								// IOException.
								string entryPath     = GetEntryPath(destFolder, theEntry.Name);
							
								// create directory
								if ( !String.IsNullOrEmpty(directoryName) )
										Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
								Application.DoEvents();	


								// Entries that only name a folder have an empty file name and
								// create nothing more.
								if (fileName != String.Empty) {	
										using (FileStream streamWriter = File.Create(entryPath)) {

										int size = 2048;
										byte[] data = new byte[2048];
										while (true) {
												// Read returns 0 at the end of the current entry,
												// not at the end of the archive.
												size = s.Read(data, 0, data.Length);
												if (size > 0) {
														streamWriter.Write(data, 0, size);
												} else {
														break;
												}
										}

										streamWriter.Close();
										}
										

								}
						}

						} finally {
							s.Close();
						}
				}

				/// <summary>
				/// Combines the base folder and the entry name, then resolves them with GetFullPath
				/// so that '..' segments collapse. Base C:\work with entry ..\x.txt resolves to
				/// C:\x.txt and throws.
				/// </summary>
				private static string GetEntryPath(string baseFolder, string entryName) {
						string basePath = Path.GetFullPath(baseFolder);
						// The trailing separator keeps a sibling such as C:\work2 from passing the
						// StartsWith test for C:\work.
						if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
								basePath += Path.DirectorySeparatorChar;

						string fullPath = Path.GetFullPath(Path.Combine(basePath, entryName));
						if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
								throw new IOException("Zip entry is outside the extraction folder: " + entryName);

						return fullPath;
				}
						
				public static void MakeZip(string AbsPath, string path, string ZipName) {
						ZipOutputStream s = new ZipOutputStream(File.Create(ZipName));
						try {
						ZipFolder(s, AbsPath, path, true );

						// Finish writes the zip's closing directory before the stream is closed.
						s.Finish();
						} finally {
						s.Close();
						}
				}

				public static void ZipFolder(ZipOutputStream s, string AbsPath, string path, bool zipSub) {
						Application.DoEvents();	

						Crc32 crc = new Crc32();
						
						string[] files = Directory.GetFiles(AbsPath);

						s.SetLevel(9); // 0-9, 9 being the highest level of compression
						//for zip all the files

						foreach (string file in files) {
								Application.DoEvents();	

								string[] fname = file.Split( '\\' );
								
								FileStream fs = File.OpenRead(file);

								byte[] buffer = new byte[fs.Length];
								fs.Read(buffer, 0, buffer.Length);
								ZipEntry entry = new ZipEntry(path + fname[ fname.Length - 1] );
								
								entry.DateTime = DateTime.Now;

								entry.Size = fs.Length;

								fs.Close();

								crc.Reset();
								crc.Update(buffer);

								entry.Crc  = crc.Value;
								s.PutNextEntry(entry);

								s.Write(buffer, 0, buffer.Length);

						}


						foreach ( string dir in Directory.GetDirectories( AbsPath ) ) {
								Application.DoEvents();

								string[] dirs = dir.Split( '\\' );

								// A subfolder named data holding a.txt yields the entry name
								// data\a.txt.
								ZipFolder(s, dir, path + dirs[ dirs.Length - 1 ] + "\\", true );
						}
				}
		}
}
