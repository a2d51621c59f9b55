/*
 * Represents a loaded text file of enforcement records: the file constructor stores its name, a
 * lowercase hex MD5 of its bytes, the current user and time, and all its lines. Two instances are
 * equal when both hash and name match, and GetHashCode uses the same pair. Valid then checks that
 * the first line is a header with the expected column labels.
 */
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System;
using System.IO;
using System.Security.Cryptography;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
	public class EdvFile
	{
		public string edv_md5 { get; set; }
		public string edv_name { get; set; }
		public string edv_user { get; set; }
		public DateTime edv_time { get; set; }
		public string[] edv_data { get; set; }
		
        public EdvFile()
        {
			edv_md5 = string.Empty;
			edv_name = string.Empty;
			// The OS user name is lowercased, so names differing only in case are stored alike.
			edv_user = System.Environment.UserName.ToLower();
			edv_time = DateTime.Now;
        }
		
        public EdvFile(string fileName)
        {
			edv_md5 = CalculateFileMD5(fileName);
			edv_name = Path.GetFileName(fileName);
			edv_user = System.Environment.UserName.ToLower();
			edv_time = DateTime.Now;
            // The file is opened twice, once for the hash and once here for the lines, which are
            // decoded with Encoding.Default.
            edv_data = File.ReadAllLines(fileName, Encoding.Default);
        }
		
		public override string ToString()
		{
			// An empty hash marks an instance made by the parameterless constructor, which shows
			// only its name.
			if(!string.IsNullOrEmpty(edv_md5))
				return string.Format("{0} - {1}-{2} ({3})", edv_name, edv_time.ToShortDateString(),edv_time.ToShortTimeString(), edv_user);
			else
				return edv_name;
		}
		
		public override bool Equals(object obj)
		{
			if(obj is EdvFile && edv_md5 == ((EdvFile)obj).edv_md5 && edv_name == ((EdvFile)obj).edv_name)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Built from the hash and the name only, the same fields that Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
            unchecked
            {
                var hashCode = 0;
                hashCode = (hashCode * 397) ^ edv_md5.GetHashCode();
                hashCode = (hashCode * 397) ^ edv_name.GetHashCode();
                return hashCode;
            }
		}
		
		private string CalculateFileMD5(string fileName)
		{
			string hash = string.Empty;
			
			FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			byte[] retVal = md5.ComputeHash(file);
			file.Close();

			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < retVal.Length; i++)
			{
				// Each byte becomes two lowercase hex digits, so the 16-byte MD5 gives a
				// 32-character string.
				sb.Append(retVal[i].ToString("x2"));
			}
			hash = sb.ToString();
			
			return hash;
		}
		
		public bool Valid()
		{
			bool ret = false;
			
			if(edv_data!=null && edv_data.Length > 0)
			{
				string header = edv_data[0];
				
				// Counts semicolons in the header; at least 10 means 11 or more columns, and fewer
				// makes the file invalid.
				int cnt = new Regex(";").Matches(header).Count;
				if (cnt >= 10)
				{
					// Each label must occur exactly once; zero or two matches return false at
					// once.
					int cntN = new Regex("Номер ИП").Matches(header).Count;
					if (!cntN.Equals(1))
						return ret;

					int cntD = new Regex("Дата возбуждения").Matches(header).Count;
					if (!cntD.Equals(1))
						return ret;

					int cntI = new Regex("Тип ИД").Matches(header).Count;
					if (!cntI.Equals(1))
						return ret;

					int cntDN = new Regex("Номер дела").Matches(header).Count;
					if (!cntDN.Equals(1))
						return ret;

					int cntD2 = new Regex("Номер ИД").Matches(header).Count;
					if (!cntD2.Equals(1))
						return ret;

					int cntD3 = new Regex("Должник").Matches(header).Count;
					if (!cntD3.Equals(1))
						return ret;

					// The label is used as a regex pattern, so its dot matches any character in
					// that position.
					int cntD4 = new Regex("Др. должника").Matches(header).Count;
					if (!cntD4.Equals(1))
						return ret;

					int cntD5 = new Regex("СНИЛС").Matches(header).Count;
					if (!cntD5.Equals(1))
						return ret;

					int cntD6 = new Regex("Сумма долга").Matches(header).Count;
					if (!cntD6.Equals(1))
						return ret;

					int cntD7 = new Regex("Взыскатель").Matches(header).Count;
					if (!cntD7.Equals(1))
						return ret;

					int cntD8 = new Regex("ОСП").Matches(header).Count;
					if (!cntD8.Equals(1))
						return ret;

					// The partial payment column is required only when there are exactly 11
					// semicolons; a header with 10 or 12 passes without it.
					ret = (cnt!=11||new Regex("Частичная оплата").Matches(header).Count.Equals(1))?true:false;
				}
			}
			
			return ret;
		}
	}
}
