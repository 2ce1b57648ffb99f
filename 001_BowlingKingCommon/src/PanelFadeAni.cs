using UnityEngine;

// 페이드 애니용 스페셜 팝업(Fade_In, Fade_Out를 사용.). 애니매이션이 끝나도 보드를 닫지 않음.(필요시 애니매이션으로 컨트롤 해야됨.)
public class PanelFadeAni : UIPopupPanel
{
	public void PlayFadeIn()
	{
		// In opens the panel; stopping first restarts a fade that is already running.
		In();
		
		GetComponent<Animation>().Stop();
		GetComponent<Animation>().Play("Fade_In");
	}
	
	public void PlayFadeOut()
	{
		In();
		
		GetComponent<Animation>().Stop();
		GetComponent<Animation>().Play("Fade_Out");
	}
}
