/*
 * One sale line on a tab; InvoiceID 0 means no invoice, and Processed lines are skipped by
 * unprocessed lookups.
 */
namespace StandalonePOS
{
    public class SdhTransaction
    {
        public int PosTabID;
        public int InvoiceID;
        public bool Processed;
        public string Description = string.Empty;
        public int Quantity;
        // The line's amount, quantity included.
        public decimal Amount;
    }
}
