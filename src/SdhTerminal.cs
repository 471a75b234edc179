namespace StandalonePOS
{
    public class SdhTerminal
    {
        public bool UseWordInvoice;
        public bool PrintLocal;
        public bool ExcludeResSystem;
        public int ZapperSiteID;
        // Where a terminal that does not print locally sends its dockets.
        public string DocketPrinter = string.Empty;
    }
}
