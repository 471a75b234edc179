/*
 * Seeds two tabs with their lines, then prints two dockets from one DocketPrintingStruct. The
 * first docket is for tab 1 with local printing on. The second is for tab 2's invoice 7 and goes
 * to the Kitchen printer.
 */
using System;
using System.Collections.Generic;
using StandalonePOS;

Tables.PosTabs.Add(new SdhPosTab {PosTabID = 1, Name = "5", Covers = 2});
Tables.PosTabs.Add(new SdhPosTab {PosTabID = 2, Name = "12", Covers = 4});
Transactions.PosTransactions.AddRange(new List<SdhTransaction>
{
    new SdhTransaction {PosTabID = 1, Description = "Burger", Quantity = 2, Amount = 19.00m},
    new SdhTransaction {PosTabID = 1, Description = "Cola", Quantity = 1, Amount = 2.50m},
    new SdhTransaction {PosTabID = 2, InvoiceID = 7, Description = "Steak", Quantity = 1, Amount = 25.50m},
    new SdhTransaction {PosTabID = 2, InvoiceID = 7, Description = "Red Wine", Quantity = 2, Amount = 14.00m}
});

// PosTerminal and Terminal both come from the shared Core terminal, so the settings changed below
// are seen through this struct.
var info = new Docket.DocketPrintingStruct
{
    PosTerminal = Core.POSDetails,
    Terminal = Core.POSDetails.Terminal,
    ActiveUserFirstname = "Ann",
    ActiveUserLastname = "Lee",
    PosTabID = 1
};

Core.POSDetails.Terminal.PrintLocal = true;
Console.WriteLine("Table docket printed: " + Docket.PrintPOSDocket(info));

// With PrintLocal false, SdhPosTab.PosPrintDocket sends the docket text to the printer named in
// DocketPrinter.
Core.POSDetails.Terminal.PrintLocal = false;
Core.POSDetails.Terminal.DocketPrinter = "Kitchen";
// The struct is reused, so the tab and invoice must both be reset; tab 2's lines carry InvoiceID
// 7.
info.PosTabID = 2;
info.InvoiceID = 7;
Console.WriteLine("Invoice docket printed: " + Docket.PrintPOSDocket(info));
