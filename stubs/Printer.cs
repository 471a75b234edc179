// Stand-in for the docket printer: writes the printer's name and the docket to standard output.
using System;

namespace StandalonePOS
{
    public static class Printer
    {
        public static void Print(string pPrinterName, string pContent)
        {
            Console.WriteLine("[" + (pPrinterName == string.Empty ? "terminal printer" : pPrinterName) + "]");
            Console.WriteLine(pContent);
        }
    }
}
