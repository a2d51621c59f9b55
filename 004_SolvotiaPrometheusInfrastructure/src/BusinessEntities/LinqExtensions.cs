namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;

    /// <summary>
    /// LinqExtensions
    /// </summary>
    public static class LinqExtensions
    {
        /// <summary>
        /// Groups strings by their first word and returns one string per group: the words the group
        /// shares beyond the first, joined with spaces. A group with only the first word in common
        /// gives back just that first word.
        /// </summary>
        private static IEnumerable<string> PrepareLca(this IEnumerable<string> source, char separator = ' ')
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Each string is split twice, once for the key and once for the stored parts; a string
            // with no separator becomes a group of its own with a single part.
            var groupResult = source.ToLookup(g => g.Split(separator).First(), e => e.Split(separator));

            // Every group starts as its bare first word, so a group that never reaches the break
            // branch keeps just that word.
            var result = groupResult.Select(g => g.Key).Distinct().ToDictionary(t => t, t => t);
            foreach (var lookup in groupResult)
            {
                int maxPartCount = lookup.Max(p => p.Count());

                for (int part=1; part<maxPartCount; part++ )
                {
                    // The filter keeps only parts long enough to have an entry at this index.
                    var distinctParts = lookup.Where(lp => lp.Count() > part).Select(lp => lp[part]).Distinct();

                    bool parDivTrue = distinctParts.Count() == 1;

                    // Stops at the first position where the group disagrees, or at the last
                    // position when all agree up to it.
                    if (parDivTrue == false || (parDivTrue && (part + 1) == maxPartCount))
                    {
                        if (part > 1)
                        {
                            // Example: "a b c" and "a b d" disagree at part 2 and give "a b"; "a b
                            // c" and "a b c" agree up to the end and give the whole string.
                            result[lookup.Key] =
                                parDivTrue && (part + 1) == maxPartCount
                                    ? lookup.First().Aggregate((c, v) => string.Format("{0} {1}", c, v))
                                    :
                                        lookup.First().Take(part).Aggregate((c, v) => string.Format("{0} {1}", c, v));
                        }

                        break;
                    }
                }
            }

            return result.Values.ToList();
        }

        /// <summary>
        /// Lca
        /// </summary>
        /// <param name="source"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static IEnumerable<string> Lca(this IEnumerable<string> source, char separator = ' ')
        {
            // Strings are first grouped by word count, so only strings with the same number of
            // words are compared. The separator is passed on, so grouping inside splits on it too.
            return from g in source.ToLookup(g => g.Split(separator).Length)
                   from s in g.PrepareLca(separator)
                   select s;
        }
    }
}
