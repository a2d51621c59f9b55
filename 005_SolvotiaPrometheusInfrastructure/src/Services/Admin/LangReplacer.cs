namespace Solvotia.Prometheus.Infrastructure.Library.Services.Admin
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Writes the Russian letters of an account name in Latin ones, so that the name can serve as
    /// a login and role name; other characters stay as they are.
    /// </summary>
    public static class LangReplacer
    {
        private static readonly Dictionary<char, string> Latin = new Dictionary<char, string>
        {
            { 'а', "a" }, { 'б', "b" }, { 'в', "v" }, { 'г', "g" }, { 'д', "d" }, { 'е', "e" }, { 'ё', "e" },
            { 'ж', "zh" }, { 'з', "z" }, { 'и', "i" }, { 'й', "y" }, { 'к', "k" }, { 'л', "l" }, { 'м', "m" },
            { 'н', "n" }, { 'о', "o" }, { 'п', "p" }, { 'р', "r" }, { 'с', "s" }, { 'т', "t" }, { 'у', "u" },
            { 'ф', "f" }, { 'х', "kh" }, { 'ц', "ts" }, { 'ч', "ch" }, { 'ш', "sh" }, { 'щ', "shch" },
            { 'ъ', "" }, { 'ы', "y" }, { 'ь', "" }, { 'э', "e" }, { 'ю', "yu" }, { 'я', "ya" }
        };

        public static string Replace(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return string.Concat(text.Select(letter =>
            {
                string latin;
                if (!Latin.TryGetValue(char.ToLower(letter), out latin))
                {
                    return letter.ToString();
                }
                return char.IsUpper(letter) && latin.Length > 0 ? char.ToUpper(latin[0]) + latin.Substring(1) : latin;
            }));
        }
    }
}
