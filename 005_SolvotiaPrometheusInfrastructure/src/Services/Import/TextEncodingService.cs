/*
 * Maps a name to an Encoding: "utf-8" in any letter case gives UTF-8, exactly "1251" gives code
 * page 1251, and any other name gives null.
 */
using Solvotia.Prometheus.Infrastructure.Interface.Services.Import;
using System.Text;

namespace Solvotia.Prometheus.Infrastructure.Library.Services.Import
{
    public class TextEncodingService : ITextEncodingService
    {
        public Encoding GetEncodingFromName(string encodingName)
        {
            if (encodingName.ToLower().Equals("utf-8"))
                return Encoding.UTF8;

            // Only the bare number matches, case-insensitivity aside, so a name such as
            // "windows-1251" falls through to null.
            if (encodingName.Equals("1251"))
                return Encoding.GetEncoding(1251);

            return null;
        }
    }
}
