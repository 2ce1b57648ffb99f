// Stand-in for ISN_Result of Stan's Assets iOS Native: the result handed to a share/post callback.
public class ISN_Result
{
	public bool IsSucceeded;
}
