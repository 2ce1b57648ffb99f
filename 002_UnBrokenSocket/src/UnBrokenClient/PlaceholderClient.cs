/*
 * Declares an empty class whose constructor does nothing and holds no state.
 */
namespace UnBrokenClient
{
    public class PlaceholderClient
    {
        public PlaceholderClient()
        {
        }
    }
}
