/*
 * Holds one gift's post id, sender id, item id, amount and expiry in hours, all set by the
 * constructor and left public.
 */
using UnityEngine;

public class GiftInfo
{
	public int  postId;
	public string senderId;
	public int  itemId;
	public int  amount;
	public int  expireHours;

	public GiftInfo( int _postId, string _senderId, int _itemId, int _amount, int _expireHours )
	{
		postId = _postId;
		senderId = _senderId;
		itemId = _itemId;
		amount =_amount;
		expireHours = _expireHours;
	}
}
