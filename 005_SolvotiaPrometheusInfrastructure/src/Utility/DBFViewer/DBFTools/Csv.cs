/*
 * Saves and loads lists as one text line per item in the Windows-1251 code page. Each item type
 * supplies its own line format through the nested ISavable interface, whose parse method returns
 * the new item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools
{
	using System.Linq;

	public static class Csv
	{
		public interface ISavable<T>
		{
			string GetCsvString();

			T ParseCsvString(string str);
		}

		public static IEnumerable<T> SaveCsv<T>(this IEnumerable<T> list, string fileName)
			where T : ISavable<T>, new()
		{
			using (var fs = new StreamWriter(fileName, false, Encoding.GetEncoding(1251)))
			{
				foreach (var item in list)
				{
					fs.WriteLine(item.GetCsvString());
				}
			}

			return list;
		}

		public static List<T> Load<T>(string fileName)
			where T : ISavable<T>, new()
		{
			string s;
			using (var sr = new StreamReader(fileName, Encoding.GetEncoding(1251)))
			{
				s = sr.ReadToEnd();
			}
			return s.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
					.Select(line => new T().ParseCsvString(line.TrimEnd('\r')))
					.ToList();
		}
	}
}
