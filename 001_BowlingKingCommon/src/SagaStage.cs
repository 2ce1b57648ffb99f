using UnityEngine;

public class SagaStage : MonoBehaviourObject
{
	public Animation m_Animation;
	public GameObject m_OnStage;															// 활성화시 On 버튼으로 변경할 스프라이트
	public GameObject m_OffStage;															// 비활성화시 Off 버튼으로 변경할 스프라이트
	public Transform m_ProfilePos;															// 친구 프로필을 띄을 포지션
	public Transform m_StarPos;																// 스타를 띄을 포지션
	public UILabel m_labelStage;
	/// <summary>
	/// Channels are divided by 255 because Color takes 0 to 1, e.g. 142 gives about 0.557.
	/// </summary>
	public Color m_OnLabelColor = new Color(142.0f/255.0f, 0.0f/255.0f, 233.0f/255.0f);		// 온 라벨 컬러
	public Color m_OffLabelColor = new Color(115.0f/255.0f, 115.0f/255.0f, 115.0f/255.0f);	// 오프 라벨 컬러
}
