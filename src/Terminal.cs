/*
 * Nests POSTerminal, which wraps the SdhTerminal settings that Core holds.
 */
namespace StandalonePOS
{
    public class Terminal
    {
        public class POSTerminal
        {
            public SdhTerminal Terminal = new SdhTerminal();
        }
    }
}
