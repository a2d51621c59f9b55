/*
 * Fills a name template by replacing each "{key}" with its value, e.g. "SUM_{M}" with M="03" gives
 * "SUM_03"; keys are applied in dictionary order and unknown placeholders stay as they are.
 */
using System;
using System.Collections.Generic;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter
{
    public class NamingParameters : Dictionary<string, string>
    {
        public string ParseName(string formatName)
        {
            string result = formatName;
            foreach (string key in Keys)
            {
                result = result.Replace("{" + key + "}", this[key]);
            }
            return result;
        }
    }
}
