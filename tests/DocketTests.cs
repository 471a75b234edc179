/*
 * xUnit tests drive Docket.PrintPOSDocket against the shared static lists and capture printer
 * output by redirecting Console. The constructor rebuilds the terminal, tabs and transactions so
 * each test starts from the same data. Printed reads the captured text and then clears it, so each
 * assertion sees only the latest print.
 */
using System;
using System.Collections.Generic;
using System.IO;
using StandalonePOS;
using Xunit;

public class DocketTests
{
    private readonly StringWriter mOutput = new StringWriter();

    public DocketTests()
    {
        // Printer writes to Console, so redirecting it lets the tests read the docket text.
        Console.SetOut(mOutput);
        // Static state survives between tests; replacing it keeps settings such as PrintLocal and
        // DocketPrinter from leaking.
        Core.POSDetails = new Terminal.POSTerminal();
        Tables.PosTabs = new List<SdhPosTab>
        {
            new SdhPosTab {PosTabID = 1, Name = "5", Covers = 2},
            new SdhPosTab {PosTabID = 2, Name = "Take Out 3", Closed = true}
        };
        Transactions.PosTransactions = new List<SdhTransaction>
        {
            new SdhTransaction {PosTabID = 1, Description = "Burger", Quantity = 2, Amount = 19.00m},
            new SdhTransaction {PosTabID = 1, Description = "Cola", Quantity = 1, Amount = 2.50m},
            new SdhTransaction {PosTabID = 1, Description = "Old Soda", Quantity = 1, Amount = 2.00m, Processed = true},
            new SdhTransaction {PosTabID = 2, InvoiceID = 7, Description = "Steak", Quantity = 1, Amount = 25.50m},
            new SdhTransaction {PosTabID = 2, InvoiceID = 8, Description = "Wine", Quantity = 1, Amount = 30.00m}
        };
    }

    /// <summary>
    /// Builds the struct from the shared terminal, so settings changed in a test apply to the next
    /// call.
    /// </summary>
    private bool Print(int pPosTabID, int pInvoiceID, string pAccName = "", bool pShowDeletedTables = false)
    {
        return Docket.PrintPOSDocket(new Docket.DocketPrintingStruct
        {
            PosTerminal = Core.POSDetails,
            Terminal = Core.POSDetails.Terminal,
            ActiveUserFirstname = "Ann",
            ActiveUserLastname = "Lee",
            PosTabID = pPosTabID,
            InvoiceID = pInvoiceID,
            ShowDeletedTables = pShowDeletedTables,
            PrintDetails = new Docket.PrintDetailStruct {AccName = pAccName}
        });
    }

    private string Printed()
    {
        var text = mOutput.ToString();
        // Clearing the buffer keeps earlier dockets out of later assertions.
        mOutput.GetStringBuilder().Clear();
        return text;
    }

    [Fact]
    public void PrintsTableDocketLocally()
    {
        Core.POSDetails.Terminal.PrintLocal = true;

        Assert.True(Print(1, 0));
        var text = Printed();
        // DocketPrinter is still empty here, which Printer labels "terminal printer".
        Assert.StartsWith("[terminal printer]", text);
        Assert.Contains("Table : 5   Covers : 2", text);
        Assert.Contains("User : Ann Lee", text);
        Assert.Contains("2 x Burger   19.00", text);
        Assert.Contains("Total : 21.50", text);
        // The processed Old Soda line is left out, so the total is 19.00 + 2.50 = 21.50.
        Assert.DoesNotContain("Old Soda", text);
        Assert.DoesNotContain("Invoice :", text);
    }

    [Fact]
    public void PrintsInvoiceDocketOnDocketPrinter()
    {
        Core.POSDetails.Terminal.DocketPrinter = "Kitchen";

        Assert.True(Print(2, 7));
        var text = Printed();
        Assert.StartsWith("[Kitchen]", text);
        Assert.Contains("Invoice : 7", text);
        Assert.Contains("1 x Steak   25.50", text);
        Assert.Contains("Total : 25.50", text);
        // Wine sits on tab 2 under invoice 8, so only invoice 7's lines are expected.
        Assert.DoesNotContain("Wine", text);
    }

    [Fact]
    public void FollowsDocketRules()
    {
        // Tab 3 does not exist and tab 1 has no lines for invoice 9; both calls are expected to
        // fail without printing.
        Assert.False(Print(3, 0));
        Assert.False(Print(1, 9));
        Assert.Equal(string.Empty, Printed());

        // An account name is expected after the table name, joined with " - ".
        Assert.True(Print(1, 0, "Smith"));
        Assert.Contains("Table : 5 - Smith   Covers : 2", Printed());

        // Tab 2 is closed. With ShowDeletedTables its invoice 7 is expected on the docket, and
        // without it no invoice line is expected.
        Assert.True(Print(2, 0, string.Empty, true));
        Assert.Contains("Invoice : 7", Printed());
        Assert.True(Print(2, 0));
        Assert.DoesNotContain("Invoice :", Printed());

        // With UseWordInvoice set, the call is expected to succeed yet write nothing to the
        // console.
        Core.POSDetails.Terminal.UseWordInvoice = true;
        Assert.True(Print(1, 0));
        Assert.Equal(string.Empty, Printed());
    }
}
