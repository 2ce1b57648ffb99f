/// <summary>
/// 게임에 초대할 수 있는 페이스북 친구 (초대 토큰, 이름, 사진 주소).
/// </summary>
public class FacebookInvitableFriend
{
	public string	inviteToken			= string.Empty;
	public string	name				= string.Empty;
	public string	pictureUrl			= string.Empty;
	public bool		isDefaultPicture	= true;
}
