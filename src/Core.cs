/*
 * Holds one process-wide POS terminal; tests replace it to reset its settings.
 */
namespace StandalonePOS
{
    public static class Core
    {
        public static Terminal.POSTerminal POSDetails = new Terminal.POSTerminal();
    }
}
