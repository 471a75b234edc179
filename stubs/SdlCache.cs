// Stand-in for the maker's SdlUtils library: only the cached active venue that Docket reads.
namespace SdlUtils
{
    public static class SdlCache
    {
        public static string ActiveVenue = string.Empty;
    }
}
