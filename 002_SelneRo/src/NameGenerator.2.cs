using System;
using System.Collections.Generic;

namespace SelneRo
{

    public class NameGenerator
    {
        private static readonly List<string> prefixes = new List<string>
        {
            "Al", "El", "Ara", "Gal", "Thal", "Dra", "Zar", "Eld", "Mal", "Cor",
            "Xan", "Lor", "Mith", "Aer", "Fen", "Zir", "Ver", "Nor", "Sil", "Eil"
        };
        private static readonly List<string> suffixes = new List<string>
        {
            "ion", "or", "en", "ia", "ius", "ath", "us", "ion", "ar", "as",
            "is", "thor", "ryn", "ix", "is", "eus", "aril", "iara", "drin", "ir"
        };
        private static readonly Random random = new Random();

        /// <summary>
        /// Prefix and suffix are drawn independently, e.g. "Thal" and "ryn" give "Thalryn". "ion"
        /// and "is" each appear twice in suffixes, so those endings come up twice as often.
        /// </summary>
        public static string GenerateFantasyName()
        {
            string prefix = prefixes[random.Next(prefixes.Count)];
            string suffix = suffixes[random.Next(suffixes.Count)];
            return prefix + suffix;
        }
    }
}
