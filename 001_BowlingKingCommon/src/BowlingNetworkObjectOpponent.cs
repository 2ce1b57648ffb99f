/// <summary>
/// The rival lane's ball or pin, placed on the rival's paths.
/// </summary>
public class BowlingNetworkObjectOpponent : BowlingNetworkObject
{
}
