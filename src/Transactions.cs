/*
 * Keeps the shared transaction list and filters it per tab.
 */
using System.Collections.Generic;
using System.Linq;

namespace StandalonePOS
{
    public static class Transactions
    {
        public static List<SdhTransaction> PosTransactions = new List<SdhTransaction>();

        public static List<SdhTransaction> GetPosUnprocessedTransactions(bool pFlag, int pPosTabID)
        {
            // Returns a new list of the tab's lines whose Processed flag is false.
            return PosTransactions.Where(T => T.PosTabID == pPosTabID && !T.Processed).ToList();
        }
    }
}
