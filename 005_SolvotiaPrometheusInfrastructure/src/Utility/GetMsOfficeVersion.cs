/*
 * Finds Office executables through the App Paths registry entries and reads their file version,
 * and lists worksheet tables over an OLE DB connection. GetComponentPath feeds GetMajorVersion,
 * and GetWordMajorVersion chains the two for Word. GetFirstWorkSheets takes the first name from
 * GetWorkSheets.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility
{
	public static class GetMsOfficeVersion
	{
		#region Constants and Fields

		private const string RegKey = @"Software\Microsoft\Windows\CurrentVersion\App Paths";

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// The per-user key is tried first, and the machine-wide key only if no path was found.
		/// Registry errors are swallowed, so the result is the key's default value or an empty
		/// string.
		/// </summary>
		public static string GetComponentPath(OfficeComponent _component)
		{
			var componentPath = string.Empty;
			var exeName = string.Empty;

			switch (_component)
			{
				case OfficeComponent.Word:
					exeName = "winword.exe";
					break;
				case OfficeComponent.Excel:
					exeName = "excel.exe";
					break;
				case OfficeComponent.PowerPoint:
					exeName = "powerpnt.exe";
					break;
				case OfficeComponent.Outlook:
					exeName = "outlook.exe";
					break;
			}

			var rk = Registry.CurrentUser;
			try
			{
				rk = rk.OpenSubKey(RegKey + @"\" + exeName);
				if (rk != null)
				{
					// An empty value name reads the key's default value.
					componentPath = rk.GetValue(string.Empty).ToString();
				}
			}
			catch
			{
			}
			rk = Registry.LocalMachine;

			if (string.IsNullOrEmpty(componentPath))
			{
				try
				{
					rk = rk.OpenSubKey(RegKey + @"\" + exeName);
					if (rk != null)
					{
						componentPath = rk.GetValue(string.Empty).ToString();
					}
				}
				catch
				{
				}
			}

			if (rk != null)
			{
				rk.Close();
			}

			return componentPath;
		}

		public static int GetMajorVersion(string _path)
		{
			var major = 0;
			// Returns 0 when the path is empty, the file is missing or reading the version fails.
			if (File.Exists(_path))
			{
				try
				{
					var vi = FileVersionInfo.GetVersionInfo(_path);
					major = vi.FileMajorPart;
				}
				catch
				{
				}
			}

			return major;
		}

		/// <summary>
		/// Returns the Major version of MS Word
		/// Returns 0 if path does not exist
		/// </summary>
		/// <returns></returns>
		public static int GetWordMajorVersion()
		{
			return GetMajorVersion(GetComponentPath(OfficeComponent.Word));
		}

		public static string[] GetWorkSheets(string connectionString)
		{
			DataTable dataTable;
			try
			{
				using (var oleDbConnection = new OleDbConnection(connectionString))
				{
					oleDbConnection.Open();
					dataTable = oleDbConnection.GetSchema("Tables");
				}
			}
			catch (Exception ex)
			{
				// Rethrown as a plain Exception that carries the original message and the
				// original's inner exception.
				throw new Exception(ex.Message, ex.InnerException);
			}

			// One entry per schema row, in the order the provider returns them.
			var workSheets = new string[dataTable.Rows.Count];
			for (var i = 0; i < dataTable.Rows.Count; i++)
			{
				workSheets[i] = dataTable.Rows[i]["TABLE_NAME"].ToString();
			}

			return workSheets;
		}

		public static string GetFirstWorkSheets(string connectionString)
		{
			// With no tables, indexing [0] throws IndexOutOfRangeException.
			return GetWorkSheets(connectionString)[0];
		}

		#endregion
	}
}
