/*
 * Keeps the shared tab list and formats a tab's display name.
 */
using System.Collections.Generic;

namespace StandalonePOS
{
    public static class Tables
    {
        public static List<SdhPosTab> PosTabs = new List<SdhPosTab>();

        /// <summary>
        /// A null pTable is loaded by ID, and an unknown ID yields an empty name. Example: name "5"
        /// with prefix and covers gives "Table : 5   Covers : 2".
        /// </summary>
        public static string GetTableName(bool pWithPrefix, bool pWithCovers, int pPosTabID, SdhPosTab pTable)
        {
            if (pTable == null)
            {
                pTable = new SdhPosTab();
                pTable.Load(pPosTabID);
            }

            var name = pTable.Name;

            if (pWithPrefix)
            {
                name = "Table : " + name;
            }

            if (pWithCovers)
            {
                name += "   Covers : " + pTable.Covers;
            }

            return name;
        }
    }
}
