/*
 * Builds and prints a docket for a POS table from either the table's unprocessed transactions or
 * an existing invoice's transactions. PrintPOSDocket loads the table, picks the transaction source
 * by InvoiceID, and returns false when there is nothing to print. With the word layout it only
 * composes a table label. Otherwise it formats the docket text through SdhPosTab.PosPrintDocket
 * and prints it locally when the terminal allows it. Any exception is rethrown wrapped in a new
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SdlUtils;
using SdlCache = SdlUtils.SdlCache;

namespace StandalonePOS
{
    public class Docket
    {
        /// <summary>
        /// Input for PrintPOSDocket: PosTabID selects the table, and an InvoiceID above zero
        /// switches the source to that invoice's transactions.
        /// </summary>
        public struct DocketPrintingStruct
        {
            public PrintDetailStruct PrintDetails;
            public Terminal.POSTerminal PosTerminal;
            public SdhTerminal Terminal;
            public int ActiveUserID;
            public string ActiveUserFirstname;
            public string ActiveUserLastname;
            public int SupervisorID;
            public bool ShowDeletedTables;
            public int PosTabID;
            public int InvoiceID;
        }

        /// <summary>
        /// Guest details: a non-empty AccName changes the table label outside the word layout, and
        /// RoomName and ReservationID go to the docket formatter.
        /// </summary>
        public struct PrintDetailStruct
        {
            public int ReservationID;
            public string AccName;
            public string RoomName;
        }

        public static bool PrintPOSDocket(DocketPrintingStruct pPrintDocketInfo)
        {
            bool result = false;

            try
            {
                var invoice = new SdhInvoice();
                var table = new SdhPosTab();
                table.Load(pPrintDocketInfo.PosTabID);
                var transactions = new List<SdhTransaction>();

                // A zero or negative InvoiceID means there is no invoice, so the tab's unprocessed
                // transactions are used.
                if (pPrintDocketInfo.InvoiceID <= 0)
                {
                    transactions = Transactions.GetPosUnprocessedTransactions(false, pPrintDocketInfo.PosTabID);
                }
                else
                {
                    invoice = new SdhInvoice(pPrintDocketInfo.InvoiceID);
                    transactions = invoice.Transactions;
                }

                // A null or empty transaction list returns false before any formatting.
                if (transactions == null || transactions.Count <= 0)
                {
                    return result;
                }

                // For a closed table shown with deleted tables, if every transaction already has
                // an invoice, a bare invoice carrying the first transaction's InvoiceID is created
                // so that number reaches the formatter.
                if (pPrintDocketInfo.ShowDeletedTables && table.Closed && pPrintDocketInfo.InvoiceID <= 0)
                {
                    if (transactions.All(T => T.InvoiceID > 0))
                    {
                        invoice = new SdhInvoice {InvoiceID = transactions.FirstOrDefault().InvoiceID};
                    }
                }

                var venue = SdlCache.ActiveVenue;
                var tableName = string.Empty;

                // If they have a word layout for the receipt - store tables as sit down, take out and sale - no table numbers
                if (Core.POSDetails.Terminal.UseWordInvoice)
                {
                    tableName = Tables.GetTableName(false, false, table.PosTabID, null);

                    // Example: "Table 5" becomes "Sit Down: Table 5", while "Take Out 3" becomes
                    // "Take Out : 3".
                    if (!tableName.Contains("Take Out") && !tableName.Contains("Sale"))
                    {
                        tableName = "Sit Down: " + tableName;
                    }
                    else
                    {
                        tableName = tableName.Replace("Take Out", "Take Out :")
                            .Replace("Sale", "Sale :");
                    }

                    // The word layout path reports success without producing or printing any
                    // docket content here.
                    result = true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(pPrintDocketInfo.PrintDetails.AccName)
                        && table != null)
                    {
                        // Example: table "4" with Covers 2 gives "Table : 4 - " plus the account
                        // name plus "   Covers : 2".
                        tableName = "Table : " + table.Name + " - " + pPrintDocketInfo.PrintDetails.AccName + "   Covers : " + table.Covers;
                    }
                    else
                    {
                        tableName = Tables.GetTableName(true, true, table.PosTabID, table);
                    }

                    var content = string.Empty;

                    // The formatter fills content through ref, and result becomes true only when
                    // it returns true.
                    if (SdhPosTab.PosPrintDocket(
                        ref content,
                        transactions,
                        pPrintDocketInfo.Terminal,
                        tableName,
                        pPrintDocketInfo.ShowDeletedTables,
                        pPrintDocketInfo.ActiveUserFirstname + " " + pPrintDocketInfo.ActiveUserLastname,
                        pPrintDocketInfo.PrintDetails.RoomName,
                        pPrintDocketInfo.PrintDetails.ReservationID,
                        Core.POSDetails.Terminal.ZapperSiteID,
                        invoice?.InvoiceID ?? -1,
                        false,
                        Core.POSDetails.Terminal.ExcludeResSystem,
                        pPrintDocketInfo.SupervisorID,
                        pPrintDocketInfo.ActiveUserID
                    ))
                    {
                        result = true;

                        // Printing happens only when the terminal prints locally and content is
                        // non-empty; otherwise true is still returned.
                        if (Core.POSDetails.Terminal.PrintLocal && !string.IsNullOrEmpty(content))
                        {
                            SdhPosTab.DoPrint(content, string.Empty);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including loading the table or invoice, reaches callers as one
                // wrapped exception with the cause inside, not as a false result.
                throw new Exception("Could not print pos docket", ex);
            }

            return result;
        }
    }
}
