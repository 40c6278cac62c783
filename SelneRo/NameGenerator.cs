/*
 * Builds random fantasy-style names by joining one randomly chosen prefix to one randomly chosen
 * suffix from fixed lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Text.Json;
using Newtonsoft.Json.Linq;





namespace SelneRo
{
    public class NameGenerator
    {
        // Word lists for mixing
        private static readonly List<string> prefixes = new List<string>
    {
        "Al", "El", "Ara", "Gal", "Thal", "Dra", "Zar", "Eld", "Mal", "Cor",
        "Xan", "Lor", "Mith", "Aer", "Fen", "Zir", "Ver", "Nor", "Sil", "Eil"
    };

        /// <summary>
        /// "ion" and "is" each appear twice, so each is picked twice as often as any other suffix.
        /// </summary>
        private static readonly List<string> suffixes = new List<string>
    {
        "ion", "or", "en", "ia", "ius", "ath", "us", "ion", "ar", "as",
        "is", "thor", "ryn", "ix", "is", "eus", "aril", "iara", "drin", "ir"
    };

        /// <summary>
        /// A single instance is seeded once and reused by every call.
        /// </summary>
        private static readonly Random random = new Random();

        public static string GenerateFantasyName()
        {
            // Pick random prefix and suffix
            string prefix = prefixes[random.Next(prefixes.Count)];
            // Next(Count) yields 0 to Count-1, always a valid index; "Gal" with "ath" gives
            // "Galath".
            string suffix = suffixes[random.Next(suffixes.Count)];

            // Combine them into a name
            return prefix + suffix;
        }
    }
}
