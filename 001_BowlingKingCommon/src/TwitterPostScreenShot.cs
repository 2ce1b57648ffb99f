/// <summary>
/// Tweets whose text holds m_postTextParts are screenshot posts, which the result panels ignore
/// when they look for their own share.
/// </summary>
public static class TwitterPostScreenShot
{
	public static string m_postTextParts = "#screenshot";
}
