/*
 * Framework cash shop event record extended with an initially empty URL.
 */
using BKNetworkFrameworkCS;

public class CCashShopEventInfo2 : BKNetworkFrameworkCS.CCashShopEventInfo
{
    public string strUrl = string.Empty;
    public CCashShopEventInfo2()
    {

    }
}
