/*
 * String and file helpers: word-wise capitalisation with optional gluing, and Base64 encoding of a
 * whole file.
 */
using System;
using System.IO;
using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility
{
	public static class UtilityBillingCenter
	{
		#region Public Methods and Operators

		/// <summary>
		/// Null or empty input gives "". Each split piece passes through
		/// Constants.Base.UppercaseFirst and gets the separator appended, and the text is wrapped
		/// in '** ' and ' ''' markers. With isGlue, the separator and the listed punctuation are
		/// removed everywhere, which also erases the markers.
		/// </summary>
		public static string UppercaseFirstForAll(this string titleReport, char splitSeparator = ' ', bool isGlue = true)
		{
			var returnString = "";
			if (string.IsNullOrEmpty(titleReport) == false)
			{
				var items = titleReport.Split(splitSeparator);
				for (var i = 0; i < items.Length; i++)
				{
					returnString += Constants.Base.UppercaseFirst(items[i]) + splitSeparator;
				}
				returnString = "** " + returnString + " '''";

				if (isGlue)
				{
					char[] abc = { '\0', '*', ' ', '\'', '/', '\\', '.', ',', '"' };
					abc[0] = splitSeparator;
					foreach (var elem in abc)
					{
						returnString = returnString.Replace(elem.ToString(), "");
						
					}
					returnString = returnString.Trim(abc);
				}
			}

			return returnString;
		}

		public static string FileToBase64(string pathToFile)
		{
			using (var inputStream = File.OpenRead(pathToFile))
			using (var memoryStream = new MemoryStream())
			{
				int bytesRead;
				// Copies in 1 MiB chunks. The whole file is held in memory, and the Base64 text is
				// about 4/3 of its size; for example, 3 bytes give 4 characters.
				var buffer = new byte[0x100000];
				while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					memoryStream.Write(buffer, 0, bytesRead);
				}
				return Convert.ToBase64String(memoryStream.ToArray());
			}
		}

		#endregion
	}
}
