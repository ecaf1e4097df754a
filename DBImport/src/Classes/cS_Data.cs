using System;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using DBImport.Data.VB;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;
using System.Globalization;
using DBImport.Classes.StringUtil;

namespace DBImport.Classes
{
	public class cS_Data
	{
		public delegate int Callback(long TotalFileSize, long TotalBytesTransferred, long StreamSize, long StreamBytesTransferred, int dwStreamNumber, int dwCallbackReason, int hSourceFile, int hDestionationFile, int lpData);

		[Flags()] private enum CopyFileFlags : uint
		{
			COPY_FILE_FAIL_IF_EXISTS = 0x00000001,
			COPY_FILE_RESTARTABLE = 0x00000002,
			COPY_FILE_OPEN_SOURCE_FOR_WRITE = 0x00000004,
			COPY_FILE_ALLOW_DECRYPTED_DESTINATION = 0x00000008,
		}

		public enum NormalizeFactor
		{
			exact,
			clever
		}

		public struct WordNormalizeResult
		{
			public string originalWord;
			public ArrayList transformedWord;
		}

		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern int CopyFileEx(string lpExistingFilename, string lpNewFileName, Callback lpProgressRoutine, int lpData, bool pbCancel, int dwCopyFlags);

		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		public static extern int GetLastError();

		[DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
		public static extern int FormatMessage(int dwFlags, string lpSource, int dwMessageId, int dwLanguageId, StringBuilder lpBuffer, int nSize, string[] Arguments);

		public static OleDbConnection OpenConn(string connstr)
		{
			OleDbConnection myconn = new OleDbConnection(connstr);
			try
			{
				myconn.Open();
			}
			catch (Exception ex)
			{
				myconn = null;
                string str = ex.Message;
			}
			return myconn;
		}

		// accepts an open connection and performs a select query 
		// thereafter returns back a dataset
		public static DataSet loadDataset(OleDbConnection _myConn, string _datatablename, string _query)
		{
			try
			{
				bool Opened = (_myConn.State == ConnectionState.Closed);
				if (Opened) _myConn.Open();
				OleDbDataAdapter da = new OleDbDataAdapter(_query, _myConn);
				DataSet ds = new DataSet();
				da.Fill(ds, _datatablename);
				if (Opened) _myConn.Close();
				return ds;
			}
			catch (Exception error)
			{
                string err = error.Message;
				return null;
			}
		}

		//accepts any object, converts DBNull objects into "" strings returns a string
		public static string ConvDBnull2Str(object input)
		{
			try
			{
				if (input is DBNull) return "";
				else return input.ToString();
			}
			catch
			{
				return "";
			}
		}

		//accepts any object, converts DBNull objects into int=0 returns an int
		public static int ConvDBnull2Int(object input)
		{
			try
			{
				if (input is DBNull) return 0;
				else return Convert.ToInt32(input);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// public object ExecScalar( OleDbConnection _myConn , String query)
		/// Executes an ExecuteScalar command.
		/// </summary>
		/// <param name="_myConn">the connection to write to</param>
		/// <param name="query">the sql query to execute</param>
		/// <returns>object</returns>
		public static object ExecScalar(OleDbConnection _myConn, string query)
		{
			object obj;
			bool Opened = (_myConn.State == ConnectionState.Closed);
			if (Opened)
				_myConn.Open();
			try
			{
				obj = new OleDbCommand(query, _myConn).ExecuteScalar();
			}
			catch
			{
				obj = null;
			}
			finally
			{
				if (Opened) _myConn.Close();
			}
			return obj;
		}

		/// <summary>
		/// public object ExecReadObject( OleDbConnection _myConn , String query)
		/// Executes a reader command.
		/// </summary>
		/// <param name="_myConn">the connection to write to</param>
		/// <param name="query">the sql query to execute</param>
		/// <returns>object</returns>
		public static object ExecReadObject(OleDbConnection _myConn, string query)
		{
			object obj = null;
			OleDbDataReader dr = null;
			OleDbCommand cmd = null;
			bool Opened = (_myConn.State == ConnectionState.Closed);
			if (Opened)
				_myConn.Open();
			try
			{
				cmd = new OleDbCommand(query, _myConn);
				dr = cmd.ExecuteReader();
				if (dr.Read())
					obj = dr[0];
			}
			catch
			{
				obj = null;
			}
			finally
			{
				if (dr != null) dr.Close();
				cmd.Dispose();
				if (Opened) _myConn.Close();
			}
			return obj;
		}

		/// <summary>
		/// public bool ExecNonQuery( OleDbConnection _myConn , String query)
		/// Executes a non-query command
		/// </summary>
		/// <param name="_myConn">the connection to write tuh write to</param>
		/// <param name="query">the sql command tuh write</param>
		/// <returns>number of rows affected</returns>
		public static int ExecNonQuery(OleDbConnection _myConn, string query)
		{
			int iRowsAffected = 0;
			bool Opened = (_myConn.State == ConnectionState.Closed);
			if (Opened)
				_myConn.Open();
			try
			{
				iRowsAffected = new OleDbCommand(query, _myConn).ExecuteNonQuery();
			}
			catch
			{
				iRowsAffected = -1;
			}
			finally
			{
				if (Opened) _myConn.Close();
			}
			return iRowsAffected;
		}

		//gets a datarow and returns a string that can be written in a ddl, update 17/12/2009
		public static string ConvertDataRowToString(DataRow dr)
		{
			string cek = "";
			try
			{
				foreach (DataColumn dc in dr.Table.Columns)
				{
					cek += "{" + dc.ColumnName + ":" + dr[dc].ToString() + "} ";
				}
			}
			catch
			{
			}
			return cek;
		}

		//simple file exists method
		public static bool FileExists(string fileName)
		{
			return File.Exists(fileName);
		}

		//loads an xml with the specific file name if the file doesnt exist returns null
		public static XmlDocument LoadxmlFileName(string fileName)
		{
			XmlDocument xmldoc = new XmlDocument();
			try
			{
				if (!fileName.EndsWith("\\"))
				{
					xmldoc.Load(fileName);
					return xmldoc;
				}
				else return null;
			}
			catch
			{
				return null;
			}
		}

		//struct to preserve fi=>fieldscreation
		private struct dbfieldInfo 
		{
			public string fieldName;
			public clFields fieldinfo;
		}

		//exports the dataset to csv
		public static void ExportDataset2Csv(string fileName, DataSet ds)
		{
			Encoding enc = Encoding.GetEncoding(1253);
			StreamWriter sw = new StreamWriter(fileName, false, enc);
			DataTable dt = ds.Tables[0];

			int iColCount = dt.Columns.Count;
			for (int i = 0; i < iColCount; i++)
			{
				sw.Write(dt.Columns[i]);
				if (i < iColCount - 1)
				{
					sw.Write(";");
				}
			}
			sw.Write(sw.NewLine);

			foreach (DataRow dr in dt.Rows)
			{
				for (int i = 0; i < iColCount; i++)
				{
					if (!Convert.IsDBNull(dr[i]))
					{
						sw.Write(dr[i].ToString().Replace("\"", " ").Replace(";", " "));
					}
					if (i < iColCount - 1)
					{
						sw.Write(";");
					}
				}
				sw.Write(sw.NewLine);
			}
			sw.Close();
		}

		//creates insert statements from controller and dataset
		public static ArrayList CreateInsertStatements(c_ctlReaderTemplate ctlr, DataSet ds, clDatabase db, Hashtable rows2Exclude, ref ArrayList messages)
		{
			dbfieldInfo dbf;
			ArrayList teliko = new ArrayList();
			Classes.DependencyMapping.Tables mytables = new Classes.DependencyMapping.Tables(ctlr);

			#region Auto Create Insert Statemnts
			Hashtable HashofCmdifFields = new Hashtable(mytables.tables.Count);

			foreach (Classes.DependencyMapping.Table table in mytables.tables.Values)
			{
				string q1 = "Insert Into [" + table.TableName + "] (";
				string q2 = ") Values (";
				bool first = true;
				int i = 0;
				foreach (Classes.DependencyMapping.Field field in table.Fields.Values)
				{
					if (!field.Source.IsOmittedFieldFromInsert)
					{
						if (first) first = false;
						else
						{
							q1 += ", ";
							q2 += ", ";
						}

						q1 += "[" + field.Name + "]";
						q2 += "{" + field.Source.Name + "}";
						i++;
					}
				}
				q2 += ");";

				if (i > 0)
				{
					HashofCmdifFields.Add(table.TableName, (q1 + q2));
				}
			}
			#endregion

			#region Pre
			if (ctlr.PreDDL != null && ctlr.PreDDL.Length > 0)
				teliko.Add(new c_DDLitem(c_DDLitem.DDLtype.Pre, ctlr.PreDDL, -1));
			#endregion

			#region Normal
			int l = 0;
			DataTable prrs = ds.Tables[0];
			c_messageItem messageItem = null;
			int indexofdelimiter = -1;
			int rowN = 0;
			int colN = prrs.Columns.Count;
			foreach (DataRow prr in prrs.Rows)
			{
				string cmdtoinsert = "";
				IDictionaryEnumerator CurEnum=HashofCmdifFields.GetEnumerator();
				while (!rows2Exclude.ContainsKey(l) && CurEnum.MoveNext())
				{
					cmdtoinsert +=CurEnum.Value.ToString();
					for (int cnt = 0; cnt < colN; cnt++)
					{
						if (!Convert.IsDBNull(prr[cnt]))
						{
							foreach (Classes.DependencyMapping.Field fn in ((Classes.DependencyMapping.Table)mytables.tables[CurEnum.Key.ToString()]).Fields.Values)
							{
								Console.WriteLine("fn.Source.Name=" + fn.Source.Name + Environment.NewLine + "dt.Colmn=" + prrs.Columns[cnt].ColumnName);
								if (fn.Source.Name == prrs.Columns[cnt].ColumnName)
								{
									#region Theseis
									dbf.fieldName = fn.Name;
									dbf.fieldinfo = (clFields)((clTable)db.pTables[CurEnum.Key.ToString().ToUpper()]).pFields[dbf.fieldName.ToLower()];
									#endregion

									#region Date Fields
									if (dbf.fieldinfo.pDataType == "System.DateTime")
									{
										string nn = prr[cnt].ToString().Trim();
										if (nn.Length == 0)
											cmdtoinsert = cmdtoinsert.Replace("{" + prrs.Columns[cnt].ColumnName + "}", "null");
										else 
											cmdtoinsert = cmdtoinsert.Replace("{" + prrs.Columns[cnt].ColumnName + "}", dbf.fieldinfo.FormatForDatabase(DateTime.Parse(nn).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), cboEnums.DATABASE_TYPE.MSSQL));
									}
									#endregion
									#region Numbers
									else if (dbf.fieldinfo.pDataType == "System.Double"
										|| dbf.fieldinfo.pDataType == "System.Single"
										|| dbf.fieldinfo.pDataType == "System.Decimal"
										|| dbf.fieldinfo.pDataType == "System.Int")
									{
										if (prr[cnt].ToString().Length == 0)
											cmdtoinsert = cmdtoinsert.Replace("{" + prrs.Columns[cnt].ColumnName + "}", "null");
										else
										{
											cmdtoinsert = cmdtoinsert.Replace("{" + prrs.Columns[cnt].ColumnName + "}", FormatNumberForSql(prr[cnt].ToString()));
											indexofdelimiter = prr[cnt].ToString().IndexOfAny(new char[] { '.', ',' });
											if (indexofdelimiter > -1)
											{
												if (prr[cnt].ToString().IndexOfAny(new char[] { '.', ',' }, indexofdelimiter + 1) > -1)
												{
													messageItem = new c_messageItem();
													messageItem.messageType = Classes.c_messageItem.Messagetype.error;
													messageItem.messageText = Form1.dm("DelimeterErrorMes");
													messageItem.rowNumber = rowN;
													messages.Add(messageItem);
												}
											}
										}
									}
									#endregion
									else
									{
										cmdtoinsert = cmdtoinsert.Replace("{" + prrs.Columns[cnt].ColumnName + "}", dbf.fieldinfo.FormatForDatabase(prr[cnt].ToString(), cboEnums.DATABASE_TYPE.MSSQL));
									}
									break;
								}
							}
						}
						else
						{
							cmdtoinsert = cmdtoinsert.Replace("{" + prrs.Columns[cnt].ColumnName + "}", "null");
						}
					}
				}

				#region Row Exclusion
				string tempAfterDDL = "";
				if (!rows2Exclude.ContainsKey(l))
				{
					if (cmdtoinsert != null && (cmdtoinsert.Trim().Length > 0))
						teliko.Add(new c_DDLitem(c_DDLitem.DDLtype.Normal, cmdtoinsert, l));//new c_DDLitem
					#endregion

					#region After
					if (ctlr.AfterDDL != null && ctlr.AfterDDL.Length > 0)
					{
						tempAfterDDL = ctlr.AfterDDL.ToUpper();
						if (tempAfterDDL.IndexOf("{") > -1)
						{
							for (int cnt = 0; cnt < colN; cnt++)
							{
								if (tempAfterDDL.IndexOf("{" + prrs.Columns[cnt].ToString().ToUpper().Trim() + "}") > 0)
								{
									tempAfterDDL = tempAfterDDL.Replace("{" + prrs.Columns[cnt].ToString().ToUpper().Trim() + "}",
									ConvDBnull2Str(prr[prrs.Columns[cnt].ToString()].ToString().ToUpper()).Replace("'", "''"));
								}
							}
						}
						teliko.Add(new c_DDLitem(c_DDLitem.DDLtype.After, tempAfterDDL, -1));//new c_DDLitem
					}
				}
				#endregion

				l++;
				rowN++;
			}
			#endregion

			#region Post
			if (ctlr.PostDDL != null && ctlr.PostDDL.Length > 0)
				teliko.Add(new c_DDLitem(c_DDLitem.DDLtype.Post, ctlr.PostDDL, -1));
			#endregion

			return teliko;
		}

		//writes a numeric value as a sql literal, text that is not a number is written as a quoted string
		private static string FormatNumberForSql(string value)
		{
			string numText = value.Replace(",", ".");
			double parsed;
			if (double.TryParse(numText, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
				return numText;
			return "'" + numText.Replace("'", "''") + "'";
		}

		//changes the nts dos characters to win characters
		public static string Dos2Win(string DosS)
		{
			byte[] sBytes = Encoding.Unicode.GetBytes(DosS);
			return Encoding.Default.GetString(sBytes).Replace("\0", "");
		}

		//returns the string to lower or upper acording to the caseSensitive boolean
		public static string ConvString(string input, bool caseSensitive)
		{
			if (caseSensitive) return input;
			else
			{
				input = input.ToLower();
				return input;
			}
		}

		//dll report, hows the copy file method
		public static int Report(long TotalFileSize, long TotalBytesTransferred, long StreamSize, long StreamBytesTransferred, int dwStreamNumber, int dwCallbackReason, int hSourceFile, int hDestionationFile, int lpData)
		{
			Console.Write("\rTtotal bytes transferred: " + TotalBytesTransferred.ToString());
			return 0;
		}
		
		//this method copies from source folder to target folder even if the target folder doesnt exist recursivly
		//a file that fails to copy stops it with the exception
		public static void CopyDirectory(string SourceDirectory, string TargetDirectory)
		{
			DirectoryInfo srcInfo = new DirectoryInfo(SourceDirectory);
			DirectoryInfo destInfo = new DirectoryInfo(TargetDirectory);
			if (!srcInfo.Exists) return;
			if (!destInfo.Exists) destInfo.Create();

			FileInfo[] fileInfos = srcInfo.GetFiles();
			for (int i = 0; i < fileInfos.Length; i++)
			{
				try
				{
					Callback cb = new Callback(Report);

					if (CopyFileEx(fileInfos[i].FullName, destInfo.FullName + "\\" + fileInfos[i].Name, cb, 0, false, 0) == 0)
						throw new System.ComponentModel.Win32Exception();

				}
				catch (System.IO.PathTooLongException pe)
				{
					string a = pe.Message;
					throw;
				}
				catch (Exception ex)
				{
					string a = ex.Message;
					throw;
				}
			}

			DirectoryInfo[] directorsInfos = srcInfo.GetDirectories();
            for (int i = 0; i < directorsInfos.Length; i++)
			{
				CopyDirectory(directorsInfos[i].FullName, destInfo.FullName + "\\" + directorsInfos[i].Name);
			}
		}

		//finds new name to prevent equalities when copying files
		private static string FindFileNewName(DirectoryInfo path, FileInfo fname)
		{
			string newName = fname.Name.Substring(0,200);

			int num = 1;
			bool found = false;
			while(!found)
			{
				if(File.Exists(path.FullName + "\\" + newName + num.ToString() + "." + fname.Extension))
					num++;
				else
				{
					found = true;
					newName = newName + num.ToString()+"."+fname.Extension;
				}
			}
			return newName;
		}

		//this method copies from source folder to target folder even if the target folder doesnt exist recursivly
		//the danger here is that it moves all the files in every directory uses the CopyDirectory and DeleteFilesInFolder
		//a failed copy throws before anything is deleted
		public static void MoveDirectory(string SourceDirectory,string TargetDirectory, bool SimpleCopy)
		{
			CopyDirectory(SourceDirectory, TargetDirectory);
			if (!SimpleCopy) DeleteFilesInFolder(SourceDirectory);
		}

		//deletes files !important recursivly!
		public static void DeleteFilesInFolder(string SourceDirectory)
		{
			DirectoryInfo srcInfo = new DirectoryInfo(SourceDirectory);
			if(!srcInfo.Exists) return;
			
			FileInfo[] fileInfos = srcInfo.GetFiles();
			for (int i = 0; i < fileInfos.Length; i++)
			{
				File.Delete(fileInfos[i].FullName);
			}
			
			DirectoryInfo[] directorsInfos = srcInfo.GetDirectories();
			for (int i = 0; i < directorsInfos.Length; i++)
			{
				DeleteFilesInFolder(directorsInfos[i].FullName);
			}
		}

		//Backs up a database that is restored from a backup file makes a database name, gets a date, constructs the backup script and executes the command
		public static bool BackUpDb(string backupFolder, string dbName, string appConstring, out ArrayList msgs, out ArrayList dbNames)
		{
			msgs = new ArrayList();
			dbNames = new ArrayList();
			
			bool hasErrors = false;
			
			string filename;
			string datetime = DateTime.Today.ToShortDateString().Replace("/", "_").Replace(":", "_").Replace("-", "_");
			string command;

			if (!backupFolder.EndsWith("\\")) backupFolder += "\\";
			msgs.Add(Form1.dm("BackUpingDb", dbName));
			msgs.Add(Form1.dm("BkFolderis", backupFolder));

			command = "BACKUP DATABASE [{0}] TO DISK = '{1}'";
			filename = backupFolder + dbName + datetime + ".Bak" ;
			dbNames.Add(dbName + datetime + ".Bak");
			msgs.Add(Form1.dm("", filename));
			command = string.Format(command, dbName.Replace("]", "]]"), filename.Replace("'", "''"));

            if (ExecuteSQLCommand(appConstring, command, ref msgs))
				msgs.Add(Form1.dm("BKSuccess", dbName + "->" + dbName + datetime ));
			else
			{
                hasErrors = true;
				msgs.Add(Form1.dm("BKFailed", dbName + "->" + dbName + datetime));
			}
			return hasErrors;
		}

		//executes an sql command
		public static bool ExecuteSQLCommand(string ConnectionString, string Commands, ref ArrayList msgs)
		{
			SqlConnection sqlConn = new SqlConnection(ConnectionString);
			SqlCommand sqlCmd = sqlConn.CreateCommand();
			sqlCmd.CommandText = Commands;

			try
			{
				sqlConn.Open();
				sqlCmd.ExecuteNonQuery();
			}
			catch (System.Data.SqlClient.SqlException sqlE)
			{
				msgs.Add(Form1.dm("BKFailedSqlException", sqlConn.DataSource + "/" + sqlConn.Database + " :: " + sqlE.Message));
				return false;
			}
			catch (Exception ex)
			{
				msgs.Add(Form1.dm("BKFailedException", sqlConn.DataSource + "/" + sqlConn.Database + " :: " + ex.Message));
				return false;
			}
			finally
			{
				if (sqlConn.State == ConnectionState.Open)
					sqlConn.Close();
				sqlCmd.Dispose();
				sqlConn.Dispose();
			}
			return true;
		}

        //normalizes greek phonetic on phrases
        public static c_ComplexWord.c_ComplexWordCompareResults CompareNormalizedPhrases(string ph1, string ph2, NormalizeFactor nf)
        {
            WordNormalizeResult r1 = WordNormalize(ph1, nf);
            WordNormalizeResult r2 = WordNormalize(ph2, nf);
            return CompareArrayPhrases(r1, r2);
        }

        //greek phonetic. It makes character comparison between two phrases
        private static c_ComplexWord.c_ComplexWordCompareResults CompareArrayPhrases(WordNormalizeResult p1, WordNormalizeResult p2)
        {
            c_ComplexWord.c_ComplexWordCompareResults r = c_ComplexWord.c_ComplexWordCompareResults.noMatch;
            c_ComplexWord.c_ComplexWordCompareResults[,] compResults = new c_ComplexWord.c_ComplexWordCompareResults[p1.transformedWord.Count, p2.transformedWord.Count];
            int row_i = 0;
            foreach (c_ComplexWord postree1 in p1.transformedWord)
            {
                int col_i = 0;
                foreach (c_ComplexWord postree2 in p2.transformedWord)
                {
                    compResults[row_i, col_i] = postree1.Compare(postree2);
                    col_i++;
                }
                row_i++;
            }

            int allAnomolyFactor = 0;

            c_ComplexWord.c_ComplexWordCompareResults[] col_max_anomoloy = new c_ComplexWord.c_ComplexWordCompareResults[p2.transformedWord.Count];

            for (int col_i = 0; col_i < p2.transformedWord.Count; col_i++)
            {
                c_ComplexWord.c_ComplexWordCompareResults col_max = c_ComplexWord.c_ComplexWordCompareResults.noMatch;
                for (int row_j = 0; row_j < p1.transformedWord.Count; row_j++)
                {
                    if (col_max < compResults[row_j, col_i])
                    {
                        col_max = compResults[row_j, col_i];
                    }
                }

                col_max_anomoloy[col_i] = col_max;
                allAnomolyFactor += (int)col_max;
            }
            int n = p2.transformedWord.Count;

            try
            {
                double allmatch = allAnomolyFactor / n;

                if (allmatch == 10)
                {
                    //exactmatch
                    r = c_ComplexWord.c_ComplexWordCompareResults.exactMatch;
                }
                else if ((allmatch < 10) && (allmatch >= 6))
                {
                    //similar
                    r = c_ComplexWord.c_ComplexWordCompareResults.similarMatch;
                }
                else if ((allmatch < 6) && (allmatch >= 2))
                {
                    //possible
                    r = c_ComplexWord.c_ComplexWordCompareResults.possibleMatch;
                }
                else if ((allmatch < 2) && (allmatch >= 0))
                {
                    // transform match with some possibility
                    r = c_ComplexWord.c_ComplexWordCompareResults.possibleMatch;
                }
                else
                {
                    //noMatch
                    r = c_ComplexWord.c_ComplexWordCompareResults.noMatch;
                }
            }
            catch
            {
                r = c_ComplexWord.c_ComplexWordCompareResults.noMatch;
            }

            return r;
        }

        public static WordNormalizeResult WordNormalize(string input, NormalizeFactor nf)
        {
            WordNormalizeResult r = new WordNormalizeResult();
            r.originalWord = input;
            ArrayList al = new ArrayList();

            input = PreNormalize(input);
            input = (string)NormalizedGreeklevel1(input)[0];

            switch (nf)
            {
                case NormalizeFactor.exact:
                    al = NormalizeExact(input);
                    break;
                case NormalizeFactor.clever:
                    al = NormalizeClever(input);
                    break;
            }
            r.transformedWord = al;
            return r;
        }

        private static string PreNormalize(string input)
        {
            return RemoveDoubleSpaces(input.ToUpper().Trim());
        }

        private static ArrayList NormalizeExact(string input)
        {
            return NormalizedGreeklevel2(input);
        }

        private static ArrayList NormalizeClever(string input)
        {
            //rules for normalizing phonetic hellenic

            return NormalizedGreeklevel2(NormalizedGreekPhonetic(input));
        }

        private static string RemoveDoubleSpaces(string input)
        {
            if (input.IndexOf("  ") >= 0)
            {
                return RemoveDoubleSpaces(input.Replace("  ", " "));
            }
            return input;
        }

        private static ArrayList NormalizedGreeklevel1(string input)
        {
            ArrayList r = new ArrayList();

            string from = input;
            from = (string)DBImport.Data.VB.GenericFunctions.Convert_Field_to_Greek(from);
            //erase multiple double letters
            Regex regex = new Regex(@"([^0-9])\1");
            while (regex.IsMatch(from))
            {
                string[] ss = regex.Split(from);
                string to = "";
                foreach (string s1 in ss)
                {
                    to += s1;
                }
                from = to;
            }
            //-----------------------------modify normalizeLevel1 here if you want to make better transformations-----------------------
            from = ReplaceAny(from, "A'", "A");
            from = ReplaceAny(from, "Ά", "Α");
            from = ReplaceAny(from, "Έ", "Ε");
            from = ReplaceAny(from, "Ή", "Η");
            from = ReplaceAny(from, "Ί", "Ι");
            from = ReplaceAny(from, "Ό", "Ο");
            from = ReplaceAny(from, "Ύ", "Υ");
            from = ReplaceAny(from, "Ώ", "Ω");
            from = ReplaceAny(from, "ΐ".ToUpper(), "Ι");
            from = ReplaceAny(from, "ΰ".ToUpper(), "Υ");
            from = ReplaceAny(from, "ς", "Σ");


            from = ReplaceAny(from, "ΑΓ.", "");
            from = ReplaceAny(from, "ΑΓΙΟΣ", "");
            from = ReplaceAny(from, "ΑΓΙΟΥ", "");
            from = ReplaceAny(from, "ΑΓΙΑΣ", "");
            from = ReplaceAny(from, "ΑΓΙΑ", "");
            from = ReplaceAny(from, "Ν.", "");

            from = ReplaceAny(from, "Φ.Α.Ε.Ε.", "ΦΑΕΕ");
            from = ReplaceAny(from, "Φ.Α.Ε.Ε", "ΦΑΕΕ");
            from = ReplaceAny(from, "Φ.Α.Ε.", "ΦΑΕ");
            from = ReplaceAny(from, "Φ.Α.Ε", "ΦΑΕ");
            from = ReplaceAny(from, "Φ.Α.Β.Ε.Ε.", "ΦΑΒΕΕ");
            from = ReplaceAny(from, "Φ.Α.Β.Ε.Ε", "ΦΑΒΕΕ");
            from = ReplaceAny(from, "Φ.Α.Β.Ε.", "ΦΑΒΕ");
            from = ReplaceAny(from, "Φ.Α.Β.Ε", "ΦΑΒΕ");

            
            //remove characters that occur many times
            from = RemoveEnd(from, "/");
            from = RemoveEnd(from, "\\");
            from = RemoveEnd(from, "'");
            from = RemoveEnd(from, ";");
            from = RemoveEnd(from, "/");
            from = RemoveEnd(from, ".");
                from = RemoveEnd(from, "ΟΥΝΤΑΙ");
                from = RemoveEnd(from, "ΟΝΤΑΙ");
                from = RemoveEnd(from, "ΗΣΑΤΕ");
                from = RemoveEnd(from, "ΕΤΑΙ");
                from = RemoveEnd(from, "ΟΥΜΕ");
                from = RemoveEnd(from, "ΕΙΤΕ");
                from = RemoveEnd(from, "ΗΣΑΝ");
                from = RemoveEnd(from, "ΗΚΑΝ");
                from = RemoveEnd(from, "ΗΣΕΣ");
                from = RemoveEnd(from, "ΗΣΕ");
                from = RemoveEnd(from, "ΕΩΣ");
                from = RemoveEnd(from, "ΕΩΝ");
                from = RemoveEnd(from, "ΟΥΣ");
                from = RemoveEnd(from, "ΟΥΝ");
                from = RemoveEnd(from, "ΕΤΕ");
                from = RemoveEnd(from, "ΕΙΣ");
                from = RemoveEnd(from, "ΑΙ");
                from = RemoveEnd(from, "ΩΝ");
                from = RemoveEnd(from, "ΗΣ");
                from = RemoveEnd(from, "ΙΟΥ");
                from = RemoveEnd(from, "ΟΣ");
                from = RemoveEnd(from, "ΑΣ");
                from = RemoveEnd(from, "Α");
                from = RemoveEnd(from, "Ο");
                from = RemoveEnd(from, "ΟΥ");
                from = RemoveEnd(from, "ΕΣ");
            

            from = ReplaceAny(from, "`", " ");
            from = ReplaceAny(from, ". ", " ");
            from = ReplaceAny(from, ", ", " ");
            from = ReplaceAny(from, " .", " ");
            from = ReplaceAny(from, " ,", " ");
            from = ReplaceAny(from, "' ", " ");
            from = ReplaceAny(from, " (", " ");
            from = ReplaceAny(from, " )", " ");
            from = ReplaceAny(from, "( ", " ");
            from = ReplaceAny(from, ") ", " ");

            from = ReplaceAny(from, "΄", " ");
            from = ReplaceAny(from, "'", " ");
            from = ReplaceAny(from, "(", " ");
            from = ReplaceAny(from, ")", " ");
            from = ReplaceAny(from, "[", " ");
            from = ReplaceAny(from, "]", " ");
            from = ReplaceAny(from, "{", " ");
            from = ReplaceAny(from, "}", " ");

            from = from.Trim();
            from = RemoveDoubleSpaces(from.Replace("  ", " "));

            StringReorderer sr = new StringReorderer(from);
            from = sr.ReOrderString();
            //-----------------------------modify normalizeLevel1 here if you want to make better transformations-----------------------
            r.Add(from);

            return r;
        }

        private static string RemoveEnd(string input, string str2remove)
        {
            string temp = input;
            if (temp.EndsWith(str2remove) && (temp.Length > str2remove.Length))
            {
                temp = temp.Substring(0, temp.Length - str2remove.Length);
            }
            return temp;
        }

        private static string ReplaceAny(string input, string before, string after)
        {
            string temp = input;
            temp = temp.Replace(before, after).Trim();
            if (temp.Length > 0) return temp;
            else return input;
        }

        //uses normalization level 1 and returns a normalized string
        private static string NormalizedGreekPhonetic(string input)
        {
            string temp = input;
            temp = (string)NormalizedGreeklevel1(temp)[0];
            if (temp.EndsWith("ΑΟΥ")) temp = ReplaceAny(temp, "ΑΟΥ", "Α");
            if (temp.EndsWith("ΑΟΣ")) temp = ReplaceAny(temp, "ΑΟΣ", "ΑΣ");
            if (temp.EndsWith("ΟΥ")) temp = ReplaceAny(temp, "ΟΥ", "ΟΣ");
            if (temp.EndsWith("ΩΣ")) temp = ReplaceAny(temp, "ΩΣ", "Α");

            //-----------------------------modify normalizeGreekPhonetic here if you want to make better transformations-----------------------
            temp = ReplaceAny(temp, "Η", "Ι");
            temp = ReplaceAny(temp, "ΟΙ", "Ι");
            temp = ReplaceAny(temp, "Υ", "Ι");
            temp = ReplaceAny(temp, "ΓΙ", "Ι");
            temp = ReplaceAny(temp, "ΕΙ", "Ι");
            temp = ReplaceAny(temp, "ΥΙ", "Ι");
            temp = ReplaceAny(temp, "ΓΚ", "Γ");
            temp = ReplaceAny(temp, "ΑΙ", "Ε");
            temp = ReplaceAny(temp, "Ω", "Ο");
            //-----------------------------modify normalizeGreekPhonetic here if you want to make better transformations-----------------------
            return temp;
        }

        //uses normalization level 1 and returns a normalized arrayList of complexWords that might contain wildcards
        private static ArrayList NormalizedGreeklevel2(string input)
        {
            input = (string)NormalizedGreeklevel1(input)[0];
            ArrayList r = new ArrayList();
            char[] delim = " ,.:()[]{}<>".ToCharArray();
            foreach (string s in input.Split(delim))
            {
                c_ComplexWord cw = CreateComplexWord(s);
                if (cw != null)
                {
                    if (!((cw.existsWildCard == false) && (cw.post == null) && (cw.pre == "") && (cw.ext == "")))
                    {
                        r.Add(cw);
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// quickly normalizes a phrase
        /// </summary>
        /// <param name="input">
        /// the string to normalize
        /// </param>
        /// <returns>
        /// the string normalized
        /// </returns>
        public static string QuickNormalize(string input, bool runNormalizationlevel1)
        {
            string temp = PreNormalize(input);
            if (runNormalizationlevel1)
            {
                temp = (string)NormalizedGreeklevel1(temp)[0];
            }
            return temp;
        }

        private static c_ComplexWord CreateComplexWord(string input)
        {
            c_ComplexWord r = null;

            char[] delim = ",.:'/\\".ToCharArray();
            string[] wordsplit = input.Split(delim);

            if (wordsplit.Length > 0)
            {
                if (wordsplit.Length == 1)
                {
                    CreatePostComplexWordResults postcompl = CreatePostComplexWord(wordsplit[0]);
                    r = new c_ComplexWord(postcompl.post, false, '\0', null, postcompl.ext);
                }
                else if (wordsplit.Length == 2)
                {
                    if (wordsplit[1] == "")
                    {
                        r = new c_ComplexWord(wordsplit[0], false, '\0', null, null);
                    }
                    else
                    {
                        CreatePostComplexWordResults postcompl = CreatePostComplexWord(wordsplit[1]);
                        r = new c_ComplexWord(wordsplit[0], true, input.ToCharArray(wordsplit[0].Length, 1)[0], postcompl.post, postcompl.ext);
                    }
                }
                else
                {
                    string part1 = wordsplit[0];
                    string part3 = "";
                    for (int i = 1; i < wordsplit.Length; i++)
                    {                        
                        part3 = wordsplit[i];
                    }
                    CreatePostComplexWordResults postcompl = CreatePostComplexWord(part3);

                    r = new c_ComplexWord(part1, true, input.ToCharArray(wordsplit[0].Length, 1)[0], postcompl.post, postcompl.ext);
                }
            }

            return r;
        }

        private struct CreatePostComplexWordResults
        {
            public string post;
            public string ext;
        }

        private static CreatePostComplexWordResults CreatePostComplexWord(string input)
        {
            CreatePostComplexWordResults r = new CreatePostComplexWordResults();
            r.post = "";
            r.ext = "";
            if (input.EndsWith("Σ"))
            {
                r.ext = "Σ";
                r.post = input.Substring(0, input.Length - 1);
            }
            else
            {
                r.post = input;
            }
            return r;
        }

		public static string SanitizeText(string text)
		{
			string r= text.ToLower();
			return r;
		}

		public static string SanitizeTextForXML(string text)
		{
			StringBuilder s = new StringBuilder(text);
			
			s.Replace("&", "&amp;");
			s.Replace("<", "&lt;");
			s.Replace(">", "&gt;");
			s.Replace("'", "&apos;");
			s.Replace("\"", "&quot;");

			for(int i = 0; i < s.Length; i++)
				if(Char.IsControl(s[i]) == true)
					s[i] = ' ';

			return s.ToString().Trim();
		}
	}
}
