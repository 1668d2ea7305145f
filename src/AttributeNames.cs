/*
 * Turns the string codes a hub reports for mode, band and roaming into display text, with one
 * static table per hub family. In every table the keys are "0", "1" and "2", and "2" always means
 * Auto.
 */
using System.Collections.Generic;

namespace Configurator
{
    /// <summary>
    /// Display names for the mode, band and roam codes of each field hub family.
    /// </summary>
    public static class AttributeNames
    {
        /// <summary>
        /// Indexing any table with a code it lacks throws KeyNotFoundException; TryGetValue avoids
        /// that. readonly fixes only the reference, so entries can still be changed at run time.
        /// </summary>
        public static readonly Dictionary<string, string> SierraModes = new Dictionary<string, string>
        {
            { "0", "3G only" },
            { "1", "LTE only" },
            { "2", "Auto" }
        };

        /// <summary>
        /// Code "0" means 2G here but 3G in SierraModes, so the table must match the hub family.
        /// </summary>
        public static readonly Dictionary<string, string> BtModes = new Dictionary<string, string>
        {
            { "0", "2G only" },
            { "1", "3G only" },
            { "2", "Auto" }
        };

        public static readonly Dictionary<string, string> SierraBands = new Dictionary<string, string>
        {
            { "0", "LTE bands" },
            { "1", "WCDMA bands" },
            { "2", "Auto" }
        };

        public static readonly Dictionary<string, string> BtBands = new Dictionary<string, string>
        {
            { "0", "850/1900 MHz" },
            { "1", "900/1800 MHz" },
            { "2", "Auto" }
        };

        public static readonly Dictionary<string, string> SierraRoam = new Dictionary<string, string>
        {
            { "0", "Home only" },
            { "1", "Roaming allowed" },
            { "2", "Auto" }
        };

        /// <summary>
        /// Holds the same entries as SierraRoam, but it is a separate dictionary, so editing one
        /// leaves the other unchanged.
        /// </summary>
        public static readonly Dictionary<string, string> BtRoam = new Dictionary<string, string>
        {
            { "0", "Home only" },
            { "1", "Roaming allowed" },
            { "2", "Auto" }
        };
    }
}
