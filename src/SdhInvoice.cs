/*
 * An invoice is its ID plus the shared transactions carrying that ID, gathered once when it is
 * built with an ID.
 */
using System.Collections.Generic;
using System.Linq;

namespace StandalonePOS
{
    public class SdhInvoice
    {
        public int InvoiceID;
        public List<SdhTransaction> Transactions = new List<SdhTransaction>();

        public SdhInvoice()
        {
        }

        public SdhInvoice(int pInvoiceID)
        {
            InvoiceID = pInvoiceID;
            // ToList takes a snapshot, so lines added to the shared list later are not seen.
            Transactions = StandalonePOS.Transactions.PosTransactions.Where(T => T.InvoiceID == pInvoiceID).ToList();
        }
    }
}
