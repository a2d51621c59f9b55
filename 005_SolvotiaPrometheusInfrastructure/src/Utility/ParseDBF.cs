/*
 * Reads a dBase-style file into a DataTable. The header and field descriptor blocks are marshaled
 * from raw bytes into packed structs. Column types come from the field type letters, and numeric
 * fields are typed by the text of the first record. Every record is then read whole and split
 * field by field in descriptor order; records whose flag is '*' are skipped. IsNumber gates
 * numeric and date parsing, and JulianToDateTime turns the day part of timestamp fields into a
 * date.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections;
using System.Linq;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility
{
	public class ParseDBF
	{
		/// <summary>
		/// Marshals to 32 bytes with Pack = 1. headerLen is the offset where records start, and
		/// recordLen includes the leading deletion-flag byte.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct DBFHeader
		{
			public byte version;
			public byte updateYear;
			public byte updateMonth;
			public byte updateDay;
			public Int32 numRecords;
			public Int16 headerLen;
			public Int16 recordLen;
			public Int16 reserved1;
			public byte incompleteTrans;
			public byte encryptionFlag;
			public Int32 reserved2;
			public Int64 reserved3;
			public byte MDX;
			public byte language;
			public Int16 reserved4;
		}

		/// <summary>
		/// Also 32 bytes with Pack = 1; fieldType marshals as one byte under the default ANSI
		/// layout.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct FieldDescriptor
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
			public String fieldName;
			public Char fieldType;
			public Int32 address;
			public byte fieldLen;
			public byte count;
			public Int16 reserved1;
			public byte workArea;
			public Int16 reserved2;
			public byte flag;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
			public byte[] reserved3;
			public byte indexFlag;
		}

		public static DataTable ReadDBF(string dbfFile, Encoding encoding)
		{
			var source = new DataTable();

			// A missing file yields an empty table with no columns.
			if (!File.Exists(dbfFile))
			{
				return source;
			}

			BinaryReader br = null;

			try
			{
				var fs = File.OpenRead(dbfFile);
				var source_file = new BinaryReader(fs, encoding);
				// The whole file is decoded only to look for a carriage return, the character the
				// descriptor loop stops at; without one, an empty table is returned.
				var bFile = source_file.ReadChars((int)source_file.BaseStream.Length);
				fs.Close();

				if (!bFile.Any(bchar => '\r' == bchar))
				{
					return source;
				}

				br = new BinaryReader(File.OpenRead(dbfFile), encoding);

				var buf = br.ReadBytes(Marshal.SizeOf(typeof(DBFHeader)));
				// Pinning gives a fixed address for PtrToStructure, and the handle is freed right
				// after copying.
				var gch = GCHandle.Alloc(buf, GCHandleType.Pinned);
				var dbfHeader = (DBFHeader)(Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(DBFHeader)));
				gch.Free();

				var fieldReaders = new ArrayList();
				// Descriptors are read in 32-byte steps until the next character is 13, which ends
				// the descriptor array.
				while (13 != br.PeekChar())
				{
					buf = br.ReadBytes(Marshal.SizeOf(typeof(FieldDescriptor)));
					gch = GCHandle.Alloc(buf, GCHandleType.Pinned);
					fieldReaders.Add((FieldDescriptor)(Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(FieldDescriptor))));
					gch.Free();
				}
				((FileStream)br.BaseStream).Seek(dbfHeader.headerLen + 1, SeekOrigin.Begin);

				buf = br.ReadBytes(dbfHeader.recordLen);
				var rr = new BinaryReader(new MemoryStream(buf));

				DataColumn dc = null;
				foreach (FieldDescriptor fld in fieldReaders)
				{
					// The first record's raw text picks each numeric column's type: ' 12.50' or
					// '3,5' gives decimal, and '  42' gives int.
					var dataPropertyName = encoding.GetString(rr.ReadBytes(fld.fieldLen));
					switch (fld.fieldType)
					{
						case 'N':
							if (dataPropertyName.IndexOf(".") > -1)
							{
								dc = new DataColumn(fld.fieldName, typeof (decimal));
							}
							else if (dataPropertyName.IndexOf(",") > -1)
							{
								dc = new DataColumn(fld.fieldName.Replace(",", "."), typeof(decimal));
							}
							else
							{
								dc = new DataColumn(fld.fieldName, typeof (int));
							}
							break;
						case 'C':
							dc = new DataColumn(fld.fieldName, typeof(string));
							break;
						case 'T':
							dc = new DataColumn(fld.fieldName, typeof(DateTime));
							break;
						case 'D':
							dc = new DataColumn(fld.fieldName, typeof(DateTime));
							break;
						case 'L':
							dc = new DataColumn(fld.fieldName, typeof(bool));
							break;
						case 'F':
							dc = new DataColumn(fld.fieldName, typeof(double));
							break;
						case 'E':
							dc = new DataColumn(fld.fieldName, typeof(string));
							break;
						case 'M':
							dc = new DataColumn(fld.fieldName, typeof(string));
							break;
					}
					// Columns are added in descriptor order, and the row loop relies on this when
					// it indexes cells with ii.
					source.Columns.Add(dc);
				}

				((FileStream)br.BaseStream).Seek(dbfHeader.headerLen, SeekOrigin.Begin);

				for (int i = 0; i <= dbfHeader.numRecords - 1; i++)
				{
					buf = br.ReadBytes(dbfHeader.recordLen);
					rr = new BinaryReader(new MemoryStream(buf));
					if (rr.ReadChar() != '*')
					{
						int ii = 0;
						DataRow dr = source.NewRow();
						foreach (FieldDescriptor fld in fieldReaders)
						{
							switch (fld.fieldType)
							{
								case 'E':
									// The 'E' and 'M' bytes are consumed to keep the field offsets
									// aligned, and their cells stay DBNull.
									rr.ReadBytes(fld.fieldLen);
									break;

								case 'M':
									rr.ReadBytes(fld.fieldLen);
									break;

								case 'N':
									var value = encoding.GetString(rr.ReadBytes(fld.fieldLen));
									// Spaces and NUL padding are removed first; text that fails
									// IsNumber, such as an all-blank field, becomes DBNull.
									value = value.Replace(" ", "").Replace("\0", "");

									if (IsNumber(value))
									{
										if (value.IndexOf(".") > -1)
										{
											decimal tdo;
											// Parsing follows the current culture. If it fails,
											// commas are dropped and '.' becomes ',' for a retry;
											// a second failure stores 0, because TryParse leaves
											// tdo at 0.
											if (!decimal.TryParse(value, out tdo))
											{
												value = value.Replace(",", "").Replace(".", ",");
												decimal.TryParse(value, out tdo);
											}

											dr[ii] = tdo;
										}
										else if (value.IndexOf(",") > -1)
										{
											decimal tdo;
											// The mirror case: dots are dropped and ',' becomes
											// '.' for the retry, and a second failure also stores
											// 0.
											if (!decimal.TryParse(value, out tdo))
											{
												value = value.Replace(".", "").Replace(",", ".");
												decimal.TryParse(value, out tdo);
											}
											dr[ii] = tdo;
										}
										else
										{
											dr[ii] = int.Parse(value);
										}
									}
									else
									{
										dr[ii] = DBNull.Value;
									}
									break;

								case 'C':
									dr[ii] = encoding.GetString(rr.ReadBytes(fld.fieldLen));
									break;

								case 'D':
									// Reads eight bytes as four year digits, two month digits and
									// two day digits, whatever fieldLen says.
									string yr = encoding.GetString(rr.ReadBytes(4));
									string mo = encoding.GetString(rr.ReadBytes(2));
									string da = encoding.GetString(rr.ReadBytes(2));

									dr[ii] = DBNull.Value;
									try
									{
										// Years up to 1900, non-digit parts and impossible dates
										// leave DBNull; the catch absorbs DateTime's range errors.
										if (IsNumber(yr) && IsNumber(mo) && IsNumber(da) && int.Parse(yr) > 1900)
										{
											dr[ii] = new DateTime(int.Parse(yr), int.Parse(mo), int.Parse(da));
										}
									}
									catch
									{
										
									}
									break;

								case 'T':
									// Two 32-bit integers: a Julian day number, then a count
									// multiplied by 10000 into ticks, so 1500 adds 15,000,000
									// ticks, or 1.5 seconds.
									long jDateAndtime = rr.ReadInt32();
									long lTime = rr.ReadInt32() * 10000L;
									dr[ii] = JulianToDateTime(jDateAndtime).AddTicks(lTime);
									break;

								case 'L':
									// 'Y', 'y', 'T' and 't' count as true; any other byte gives false.
									byte logical = rr.ReadByte();
									if ('Y' == logical || 'y' == logical || 'T' == logical || 't' == logical)
									{
										dr[ii] = true;
									}
									else
									{
										dr[ii] = false;
									}
									break;

								case 'F':
									value = encoding.GetString(rr.ReadBytes(fld.fieldLen));
									if (IsNumber(value))
									{
										// double.Parse follows the current culture; IsNumber only
										// screens the characters.
										dr[ii] = double.Parse(value);
									}
                                    else
                                    {
                                        dr[ii] = DBNull.Value;
                                    }
									break;

								default:
									break;
							}
							ii++;
						}

						rr.Close();
						source.Rows.Add(dr);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception goes back to the caller, and the finally block closes the record
				// reader either way.
				throw ex;
			}
			finally
			{
				if (br != null)
				{
					br.Close();
				}
			}

			return source;
		}

		/// <summary>
		/// Метод проверки строки на тот факт, что она представлена числом
		/// </summary>
		/// <param name="numberString"></param>
		/// <returns>true, строка представляет собой число</returns>
		public static bool IsNumber(string numberString)
		{
			// Accepts only digits, '.', ',', space and '-', and returns true only with at least
			// one digit and at most one separator. '12.5' and '-7' pass, '1,234.5' fails with two
			// separators, and an empty string fails.
			char[] dat = numberString.ToCharArray();
			int okCount = 0;
			int sepCount = 0;
			int spCount = 0;

			foreach (char chr in dat)
			{
				if ((chr >= '0') && (chr <= '9'))
				{
					okCount++;
				}
				else if ((chr == '.') || (chr == ','))
				{
					sepCount++;
				}
				else if ((chr == ' ') || (chr == '-'))
				{
					spCount++;
				}
				else
				{
					return false;
				}
			}

			if (okCount > 0)
			{
				return (sepCount < 2);
			}

			return false;
		}

		private static DateTime JulianToDateTime(long lJDN)
		{
			// Floor-based arithmetic turns a Julian day number into a Gregorian year, month and
			// day; the result has no time of day.
			double p = Convert.ToDouble(lJDN);
			double s1 = p + 68569;
			double n = Math.Floor(4 * s1 / 146097);
			double s2 = s1 - Math.Floor((146097 * n + 3) / 4);
			double i = Math.Floor(4000 * (s2 + 1) / 1461001);
			double s3 = s2 - Math.Floor(1461 * i / 4) + 31;
			double q = Math.Floor(80 * s3 / 2447);
			double d = s3 - Math.Floor(2447 * q / 80);
			double s4 = Math.Floor(q / 11);
			double m = q + 2 - 12 * s4;
			double j = 100 * (n - 49) + i + s4;
			return new DateTime(Convert.ToInt32(j), Convert.ToInt32(m), Convert.ToInt32(d));
		}
	}
}
