/*
 * A tab record that can fill itself from the shared Tables list, plus routines that turn
 * transactions into docket text. PosPrintDocket builds a header, then one line per transaction and
 * a total. It joins them with newlines into pContent and passes them to the terminal's docket
 * printer unless the terminal prints locally.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace StandalonePOS
{
    public class SdhPosTab
    {
        public int PosTabID;
        public string Name = string.Empty;
        public int Covers;
        public bool Closed;

        public void Load(int pPosTabID)
        {
            var tab = Tables.PosTabs.FirstOrDefault(T => T.PosTabID == pPosTabID);

            // An unknown ID leaves this instance untouched; a fresh tab keeps an empty Name and
            // zero Covers.
            if (tab != null)
            {
                PosTabID = tab.PosTabID;
                Name = tab.Name;
                Covers = tab.Covers;
                Closed = tab.Closed;
            }
        }

        public static bool PosPrintDocket(ref string pContent, List<SdhTransaction> pTransactions, SdhTerminal pTerminal,
            string pTableName, bool pShowDeletedTables, string pUserName, string pRoomName, int pReservationID,
            int pZapperSiteID, int pInvoiceID, bool pFlag, bool pExcludeResSystem, int pSupervisorID, int pUserID)
        {
            var lines = new List<string> {pTableName, "User : " + pUserName};

            // The room line needs a positive reservation and is left out when the reservation
            // system is excluded.
            if (pReservationID > 0 && !pExcludeResSystem)
            {
                lines.Add("Room : " + pRoomName + "   Reservation : " + pReservationID);
            }

            if (pInvoiceID > 0)
            {
                lines.Add("Invoice : " + pInvoiceID);
            }

            foreach (var transaction in pTransactions)
            {
                // Amount already includes quantity, so it prints as stored: two burgers at 19.00
                // give "2 x Burger   19.00".
                lines.Add(transaction.Quantity + " x " + transaction.Description + "   " + transaction.Amount.ToString("0.00"));
            }

            // Amounts are summed without multiplying by quantity: 19.00 + 2.50 gives "Total :
            // 21.50". An empty list gives 0.00.
            lines.Add("Total : " + pTransactions.Sum(T => T.Amount).ToString("0.00"));
            pContent = string.Join(Environment.NewLine, lines);

            // A local terminal gets the text only through pContent. The method returns true on
            // every path.
            if (!pTerminal.PrintLocal)
            {
                DoPrint(pContent, pTerminal.DocketPrinter);
            }

            return true;
        }

        public static void DoPrint(string pContent, string pPrinterName)
        {
            Printer.Print(pPrinterName, pContent);
        }
    }
}
