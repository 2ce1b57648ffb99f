/*
 * Numbers the kinds of ranking list, with None as zero, and tags the enum with the imported
 * Marshaler attribute.
 */
using Marshaler;

namespace BKNetworkFrameworkCS
{
    ////////////////////////////////////////////////////////////////
    // Enums
    ////////////////////////////////////////////////////////////////

    [Marshaler.Marshaler]
    public enum RankingListType
    {
        None = 0,
        Global = 1,
        Country = 2,
        Friend = 3,
    };
}
