/// <summary>
/// 매출/튜토리얼 이벤트 측정(Adjust, Omniata) 래퍼. 보낼 서비스가 없으므로 이벤트는 버린다.
/// </summary>
public class AdJustManager
{
	static AdJustManager s_instance;
	public static AdJustManager Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new AdJustManager();
			return s_instance;
		}
	}

	public void OmTutorial(int playCount) { }

	public void Revenue(float price, string productId, int currencyType, int level) { }

	public void First_Revenue(float price, string productId) { }

	public void OmSoftPurchase(string productId, string productType, string priceType, int price, int currencyType, int level) { }
}
