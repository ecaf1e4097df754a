/*
 * Builds a new string column for a DataTable from an expression scanned left to right. Plain
 * characters are copied into every row. An A(start,step) token appends a counter that keeps the
 * width of its start text. A C(...) token appends a column's value, a slice of it, or its sum,
 * difference, product or quotient with another column or a number. Every token appends to all rows
 * at once through rowValStrs, one StringBuilder per row, and the column is created and filled only
 * after the whole expression is consumed.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Globalization;

namespace DBImport.Classes {
		public class TblExprEvaluator {
				#region Const Declarations
				const char ccPeriod = '.';
				const char ccAutoNumToken = 'A';
				const char ccColToken = 'C';
				const char ccOpeningBracket = '(';
				const char ccComma = ',';
				const char ccClosingBracket = ')';
				const char ccQuote = '\'';
				const char ccPlusOperator = '+';
				const char ccMinusOperator = '-';
				const char ccMultiplicationOperator = '*';
				const char ccDivisionOperator = '/';
				/// <summary>
				/// Searched with IndexOfAny, so the first of these four characters after the
				/// opening bracket is taken as the operator; in C('QTY' * 'PRICE') that is the '*'.
				/// </summary>
				char[] csetArithmeticOperators = { ccPlusOperator, ccMinusOperator, ccMultiplicationOperator, ccDivisionOperator };
				/// <summary>
				/// Written in place of a slice that does not fit a row's value; each use is counted
				/// in the method's return value.
				/// </summary>
				const string csEmptyEntryTag = "{?}";
				#endregion

				#region Data Declarations
				/// <summary>
				/// Holds one StringBuilder per table row, in the same order as dt.Rows, so index j
				/// addresses both a row and its text.
				/// </summary>
				ArrayList rowValStrs;
				#endregion

				#region Constructor
				public TblExprEvaluator() {
						rowValStrs = new ArrayList();
				}
				#endregion Constructor

				#region TblOperationHandling
				//! Inserts a new string column in a table and fills each row according to the expression
				/*! Any part of the expression that is not one of the following is copied as it stands:
					A(12, 1) // auto number: the first row gets 12, the next 13 etc,
										the leading zeros of the start value are kept
						C('COLUMN1') // appends the value of column 'COLUMN1' of each row
						C('COLUMN1', 2, 3) // appends 3 characters starting from the 2nd character
						C('COLUMN1' + 'COLUMN2') or -, *, /
						C('COLUMN1' + 1.0432) or -, *, /

				**/
				public int InsertTblColWithExpr(DataTable dt, string columnName,  string Expr) {
						#region Strings
						#region Parse expression
						#region Column Extraction
						string colName = null;
						string operand2 = null;
						#endregion

						#region Column abreviation
						// Holds the parsed step of an A token, while autoPrefixVal holds the
						// counter text for the next row and nLeadingZeros the width of the start
						// text.
						int iAutoPrefixVal = -1;
						string autoPrefixVal = null;
						int nLeadingZeros = -1;
						// One-based start and length of a C slice; -1 means the whole value or an
						// arithmetic result is appended instead.
						int colStartIndex = -1;
						int colLength = -1;
						#endregion
						#endregion	// end parse expression
						#endregion	// end strings
						#region Ints
						int openingBracketIndex = -1;
						int closingBracketIndex = -1;
						int commaIndex1 = -1;
						int commaIndex2 = -1;
						// Index of the operator inside a C token, or -1 when the token has none.
						int arithmeticOpIndex = -1;
						int p = -1;
						int exprLength = -1;
						#region counters
						int j = 0;
						// Counts rows that received csEmptyEntryTag; this is the return value.
						int numErasedEntries = 0;
						#endregion
						#endregion	// end ints
						#region Doubles
						// Right operand when it parses as a number; used only while operand2 is
						// null.
						double numberOp = 0;
						#endregion	// end doubles
						#region Other
						string normedExpr = null;
						DataColumn column = null;
						#endregion

						#region try
						try {
						#region count rows
						// The builders are created before parsing so that every token can append
						// to all rows in step; those of an earlier call are dropped first.
						rowValStrs.Clear();
						j = 0;
						while ( j < dt.Rows.Count ) {
								rowValStrs.Add( new StringBuilder("") );
								++j;
						}
						#endregion


						// Parsing works on an upper-cased copy, so literal text lands in the rows
						// upper-cased and column names are looked up upper-cased: 'no-' becomes
						// 'NO-'.
						normedExpr = Expr.ToUpper();
						exprLength = normedExpr.Length;
	
						int i = 0;
						while ( i < exprLength ) {
								if ( char.ToUpper( normedExpr[i] ) == ccAutoNumToken ) {

									// An A only starts a token when '(' follows directly;
									// otherwise the else branch copies it as a literal.
									if ( i+1 < exprLength && normedExpr[i+1] == ccOpeningBracket ) {
										// Points at the first character inside the brackets.
										openingBracketIndex = i + 2;
										commaIndex1 = normedExpr.IndexOf( ccComma, openingBracketIndex );
										closingBracketIndex = normedExpr.IndexOf( ccClosingBracket, openingBracketIndex );

										// Both a comma and ')' must follow, with the comma first;
										// A(5) has no comma and is rejected.
										if ( commaIndex1 < 0 || closingBracketIndex < 0 || closingBracketIndex < commaIndex1 )
												throw new ApplicationException( "DBImport.Classes.TblExprEvaluator.ExpressionFormatError" );

										#region extract expression from string and decide what action should be performed
										autoPrefixVal = normedExpr.Substring( openingBracketIndex, commaIndex1 - openingBracketIndex );
										// The start is kept as typed, so its length sets the
										// minimum width of every later value.
										nLeadingZeros = autoPrefixVal.Length;

										try {
												// Parsed here only to reject non-numeric or negative
												// starts; the counter is parsed again for each row
												// below.
												if ( int.Parse( autoPrefixVal ) < 0 )
														throw new ApplicationException( "DBImport.Classes.TblExprEvaluator.InvalidAutoFormatStartVal" );
										} catch ( FormatException ) {
												throw new ApplicationException( "DBImport.Classes.TblExprEvaluator.InvalidAutoFormatStartVal" );
										}

										try {
												iAutoPrefixVal = int.Parse(normedExpr.Substring(commaIndex1+1, (closingBracketIndex - (commaIndex1+1))) );

												if ( iAutoPrefixVal < 0 )
														throw new ApplicationException("DBImport.Classes.TblExprEvaluator.InvalidAutoFormatStepVal");
										} catch ( FormatException ) {
												throw new ApplicationException("DBImport.Classes.TblExprEvaluator.InvalidAutoFormatStepVal");
										}

										// create rows
										foreach ( StringBuilder sb in rowValStrs ) {
												// Appends the current value, then adds the step and
												// pads back to the start width. A(007,5) gives 007,
												// 012, 017. A(9,1) gives 9, 10, 11, because a longer
												// value is never cut.
												sb.Append(autoPrefixVal);

												p = int.Parse(autoPrefixVal);
												p += iAutoPrefixVal;
												autoPrefixVal = p.ToString();
												if ( autoPrefixVal.Length < nLeadingZeros )
														autoPrefixVal = autoPrefixVal.PadLeft( nLeadingZeros, '0');
										}
										#endregion

										// Cleared so that a later A token starts from its own
										// values.
										autoPrefixVal = null;
										iAutoPrefixVal = -1;
										p = -1;
										nLeadingZeros = -1;
											
										// Scanning resumes after the closing bracket; the brackets
										// and arguments are never copied to the rows.
										i = closingBracketIndex+1;
									} else {
											foreach ( StringBuilder sb in rowValStrs )
													sb.Append( normedExpr[i] );
									
											++i;
									}
								} else if ( char.ToUpper( normedExpr[i] ) == ccColToken ) {
									if ( i+1 < exprLength && normedExpr[i+1] == ccOpeningBracket ) {
									#region Initial parse expression from string:
										openingBracketIndex = i + 2;
										// Only the first ')' closes the token, so nothing inside
										// the token may contain that character.
										closingBracketIndex = normedExpr.IndexOf( ccClosingBracket, openingBracketIndex );

										if ( closingBracketIndex < 0 )
												throw new ApplicationException("DBImport.Classes.TblExprEvaluator.ExpressionFormatError");

										commaIndex1 = normedExpr.IndexOf( ccComma, openingBracketIndex );

										// No comma before ')' means either a plain column or an
										// arithmetic form; a comma means the slice form.
										if ( commaIndex1 < 0 || commaIndex1 > closingBracketIndex ) {
												arithmeticOpIndex = normedExpr.IndexOfAny( csetArithmeticOperators, openingBracketIndex );
												if ( arithmeticOpIndex < 0 || arithmeticOpIndex > closingBracketIndex ) {
														arithmeticOpIndex = -1;
														// Plain form C('NAME'): the trimmed text must be at
														// least three characters long with a quote at each
														// end, and the quotes are then stripped.
														colName = normedExpr.Substring( openingBracketIndex, ( closingBracketIndex - openingBracketIndex ) ).Trim();

														if ( ( colName.Length < 3 ) || (colName[0] != ccQuote) || ( colName[colName.Length-1] != ccQuote) )
																throw new ApplicationException("DBImport.Classes.TblExprEvaluator.MissingColQuoteChar");

														colName = colName.Substring( 1, colName.Length - 2 );

														colStartIndex = -1;
														colLength = -1;

														i = closingBracketIndex + 1;
												} else {
														// The left operand is the quoted column name before
														// the operator.
														colName = normedExpr.Substring( openingBracketIndex, ( arithmeticOpIndex - openingBracketIndex ) ).Trim();

														if ( ( colName.Length < 3 ) || (colName[0] != ccQuote) || ( colName[colName.Length-1] != ccQuote) )
																throw new ApplicationException("DBImport.Classes.TblExprEvaluator.MissingColQuoteChar");

														colName = colName.Substring( 1, colName.Length - 2 );

														colStartIndex = -1;
														colLength = -1;


														i = arithmeticOpIndex + 1;
														// openingBracketIndex is reused as the start of the
														// right operand and moved past any spaces after the
														// operator.
														openingBracketIndex = arithmeticOpIndex + 1;

														while ( Char.IsWhiteSpace(normedExpr[openingBracketIndex]) )
																openingBracketIndex++;
				
														try {
																// A right operand that parses as a number, written
																// with a period whatever the machine's culture,
																// becomes numberOp: C('QTY' * 1.5) multiplies each
																// QTY by 1.5.
																numberOp = double.Parse( normedExpr.Substring(openingBracketIndex, (closingBracketIndex - openingBracketIndex)), NumberStyles.Float, CultureInfo.InvariantCulture );
																colStartIndex = -1;
																colLength = -1;
																i = closingBracketIndex + 1;
														} catch ( FormatException ) {
																// Otherwise the right operand must be a second
																// quoted column, as in C('QTY' * 'PRICE'), and
																// operand2 takes its name.
																operand2 = normedExpr.Substring(openingBracketIndex, ( closingBracketIndex - openingBracketIndex )).Trim();

																if ( ( operand2.Length < 3 ) || (operand2[0] != ccQuote) || ( operand2[operand2.Length-1] != ccQuote) )
																		throw new ApplicationException("DBImport.Classes.TblExprEvaluator.ExpressionFormatError");

																operand2 = operand2.Substring( 1, operand2.Length - 2 );
																colStartIndex = -1;
																colLength = -1;


																i = closingBracketIndex + 1;
														}

																
												}
										} else {
												// The slice form C('NAME', start, length) needs a
												// second comma before ')'.
												commaIndex2 = normedExpr.IndexOf( ccComma, commaIndex1 + 1 );
												if ( commaIndex2 < 0 || commaIndex2 > closingBracketIndex )
														throw new ApplicationException("DBImport.Classes.TblExprEvaluator.ExpressionFormatError");

												colName = normedExpr.Substring( openingBracketIndex, (commaIndex1-openingBracketIndex) ).Trim();

												if ( colName[0] != ccQuote || colName[colName.Length-1] != ccQuote )
														throw new ApplicationException("DBImport.Classes.TblExprEvaluator.MissingColQuoteChar");

												colName = colName.Substring( 1, colName.Length - 2 );
								
												try {
														// Start is one-based and at least 1; the length
														// below must also be at least 1.
														colStartIndex = int.Parse( normedExpr.Substring( commaIndex1+1, (commaIndex2 - (commaIndex1+1)) ) );

														if ( colStartIndex < 1 )
																throw new ApplicationException("DBImport.Classes.TblExprEvaluator.InvalidColStartIndexVal");
												} catch ( FormatException ) {
														throw new ApplicationException("DBImport.Classes.TblExprEvaluator.InvalidColStartIndexVal");
												}
								
												try {
														colLength = int.Parse( normedExpr.Substring( commaIndex2+1, (closingBracketIndex - (commaIndex2+1) ) ) );

														if ( colLength < 1 )
																throw new ApplicationException("DBImport.Classes.TblExprEvaluator.InvalidColLengthIndexVal");
												} catch ( FormatException ) {
														throw new ApplicationException("DBImport.Classes.TblExprEvaluator.InvalidColLengthIndexVal");
												}
										}
					
										// The table must contain the left column, and a right
										// operand column, or the token fails.
										if ( !dt.Columns.Contains( colName ) || ( operand2 != null && !dt.Columns.Contains( operand2 ) ) )
												throw new ApplicationException( string.Format("DBImport.Classes.TblExprEvaluator.FailedToRetrieveColumn", colName) );
										#endregion

										#region Create Table data Value Strings
										// After a row whose slice failed, the outer loop restarts
										// the inner row loops, so one short value does not stop
										// the remaining rows.
										j = 0;
										while ( j < dt.Rows.Count ) {
												try {
														// C('CODE', 2, 3) appends B12 for the value AB1234;
														// for the value A, Substring throws and the catch
														// below writes the empty tag.
														if ( colStartIndex > -1 && colLength > -1 ) {
															while ( j < dt.Rows.Count ) {
																	( (StringBuilder) rowValStrs[j] ).Append( dt.Rows[j][colName].ToString().Substring( colStartIndex - 1, colLength ) );
																	++j;
															}
														} else {
															if ( arithmeticOpIndex > -1 ) {
																		switch ( normedExpr[arithmeticOpIndex] ) {
																				case ccPlusOperator :
																						// A row whose operands do not parse gets nothing
																						// appended for this token and is not counted; the
																						// loop moves on to the next row.
																						if ( operand2 != null ) {
																								while ( j < dt.Rows.Count ) {
																										try {
																												( (StringBuilder) rowValStrs[j] ).Append( (double.Parse(dt.Rows[j][colName].ToString()) + double.Parse(dt.Rows[j][operand2].ToString())).ToString() );
																												++j;
																										} catch {
																												++j;
																										}
																								}
																						} else {
																								while ( j < dt.Rows.Count ) {
																										try {
																												( (StringBuilder) rowValStrs[j] ).Append( (double.Parse(dt.Rows[j][colName].ToString(), NumberStyles.Float) + numberOp).ToString() );
																												++j;
																										} catch {
																												++j;
																										}
																								}
																						}
																						break;
																				case ccMinusOperator : 
																						if ( operand2 != null ) {
																								while ( j < dt.Rows.Count ) {
																										try {
																												( (StringBuilder) rowValStrs[j] ).Append( (double.Parse(dt.Rows[j][colName].ToString()) - double.Parse(dt.Rows[j][operand2].ToString())).ToString() );
																												++j;
																										} catch {
																												++j;
																										}
																								}
																						} else {
																								while ( j < dt.Rows.Count ) {
																										try {
																												( (StringBuilder) rowValStrs[j] ).Append( (double.Parse(dt.Rows[j][colName].ToString(), NumberStyles.Float) - numberOp).ToString() );
																												++j;
																										} catch {
																												++j;
																										}
																								}
																						}
																						break;
																				case ccMultiplicationOperator :
																						if ( operand2 != null ) {
																								while ( j < dt.Rows.Count ) {
																										try {
																												( (StringBuilder) rowValStrs[j] ).Append( (double.Parse(dt.Rows[j][colName].ToString()) * double.Parse(dt.Rows[j][operand2].ToString())).ToString() );
																												++j;
																										} catch {
																												++j;
																										}
																								}
																						} else {
																								while ( j < dt.Rows.Count ) {
																										try {
																												( (StringBuilder) rowValStrs[j] ).Append( (double.Parse(dt.Rows[j][colName].ToString(), NumberStyles.Float) * numberOp).ToString() );
																												++j;
																										} catch {
																												++j;
																										}
																								}
																						}
																						break;
																				case ccDivisionOperator :
																						if ( operand2 != null ) {
																								while ( j < dt.Rows.Count ) {
																										try {
																												( (StringBuilder) rowValStrs[j] ).Append( (double.Parse(dt.Rows[j][colName].ToString()) / double.Parse(dt.Rows[j][operand2].ToString())).ToString() );
																												++j;
																										} catch {
																												++j;
																										}
																								}
																						} else {
																								// Doubles do not throw on division by zero, so a
																								// zero divisor writes infinity or NaN text instead
																								// of skipping the row.
																								while ( j < dt.Rows.Count ) {
																										try {
																												( (StringBuilder) rowValStrs[j] ).Append( (double.Parse(dt.Rows[j][colName].ToString(), NumberStyles.Float) / numberOp).ToString() );
																												++j;
																										} catch {
																												++j;
																										}
																								}
																						}
																						break;
																				default :
																						break;
															}
														} else {
															// The plain form appends each row's value as text.
															while ( j < dt.Rows.Count ) {
																	( (StringBuilder) rowValStrs[j] ).Append( dt.Rows[j][colName].ToString() );
																	++j;
															}
														}
												}

												} catch ( ArgumentOutOfRangeException ) {
														( (StringBuilder) rowValStrs[j] ).Append( csEmptyEntryTag );
														// The tagged row is counted and passed over; the
														// outer loop then carries on with the next row.
														++j;
														++numErasedEntries;
												}
										}

										// Per-token state is cleared so the next C token does not
										// inherit a slice, operand or number.
										colName = "";
										operand2 = null;
										numberOp = 0.0;
										colStartIndex = -1;
										colLength = -1;

										i = closingBracketIndex + 1;
										#endregion
									} else {
											foreach (StringBuilder sb in rowValStrs)
													sb.Append(normedExpr[i]);

											++i;
									}
								} else {
										// Any other character is copied to every row unchanged.
										foreach (StringBuilder sb in rowValStrs)
												sb.Append(normedExpr[i]);

										++i;
								}
						}
					
						// add column
						column = new DataColumn( columnName, typeof(string) );
						// The column is added only after all tokens are processed, so a failed
						// expression never adds it. A columnName already in the table makes Add
						// throw.
						dt.Columns.Add(column);

						j = 0;
						while ( j < dt.Rows.Count ) {
								dt.Rows[ j ][ column ] = rowValStrs[j].ToString();
								++j;
						}

						// AcceptChanges commits the table, so the new values and any earlier
						// pending edits all become the rows' original state.
						dt.AcceptChanges();
						#endregion

						// Returns how many rows received the empty tag, or 0 when every slice
						// fitted.
						return numErasedEntries;
						} catch {
								// Any exception from the try, including the specific ones thrown
								// above, reaches the caller only as this general
								// ApplicationException.
								throw new ApplicationException("DBImport.Classes.TblExprEvaluator.GeneralError");
						}
				}
				#endregion
		}
}
