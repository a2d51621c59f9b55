/*
 * Appends each message as a timestamped line to import.log, a path resolved against the process's
 * current working directory, and first creates the file with a start line when it does not exist.
 */
using System;
using System.IO;

namespace Solvotia.Prometheus.BillingCenterModule.Services
{
   /// <summary>
   /// Выполняет логирование ошибок
   /// </summary>
   public static class Logging
   {
      private const string LogFileName = "import.log";

      public static void AddLogString(String str)
      {
         if (!File.Exists(LogFileName))
         {
            using (StreamWriter sw = File.CreateText(LogFileName))
            {
               sw.WriteLine("Start..." + DateTime.Now);
            }
         }

         using (StreamWriter sw = File.AppendText(LogFileName))
         {
            sw.WriteLine(DateTime.Now + "  " + str);
         }
      }
   }
}
