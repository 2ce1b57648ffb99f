/*
 * Shows a 3D shop preview of a bowling alley in a UI texture and lets the player orbit and
 * pinch-zoom the shop camera. Set3DTexture records the interior, lane, pin and ball to show. If
 * the interior asset is present it loads the stage at once; otherwise it shows a default image and
 * polls until the asset arrives. StageLaod switches the texture to the render texture, loads the
 * stage, pins and ball, and restarts the camera animation. A press stops that animation; drags
 * then rotate the camera within clamped angles and pinches narrow the field of view.
 */
using UnityEngine;
using System.Collections;

public class ShopImage3D : MonoBehaviourObject {
	private Quaternion m_OriRot = Quaternion.identity;
	
	public UITexture m_Texture = null;
	public RenderTexture m_RenderTexture = null;
	

	private Animation m_ShopCameraAnimation = null;
	private Camera m_ShopCamera = null;
	
	private string m_AssetID = string.Empty;
	
	private bool m_isUpdate = false;
	private int m_PinID = 0;
	private int m_LaneID = 0;
	/// <summary>
	/// Base pitch (ADD_X) and yaw (ADD_Y) that drag offsets are added to; Awake replaces these
	/// defaults with the shop camera's Euler angles.
	/// </summary>
	private float ADD_X = 2f;
	private float ADD_Y = 180f;
	/// <summary>
	/// Magnitude of the last drag that was applied.
	/// </summary>
	private float m_PrevDelta = 0;
	
	private bool m_Pressed = false;
	/// <summary>
	/// Starting field of view: the widest zoom allowed and the reference for rotation speed.
	/// </summary>
	private float m_OriFieldOfView = 55f;
	private float m_Zoom = 55;
	private float m_RotSpeed = 0.8f;
	private float m_RotX = 0f;
	private float m_RotY = 0f;
	/// <summary>
	/// Yaw limit in degrees, set from interior_info.CameraWidth; pitch is limited to ±ROTY_MAX
	/// instead.
	/// </summary>
	private float m_RotationMax = 30f;
	const float MAXSPEED = 1f;
	const float MINSPEED = 0.1f;		
	const float ROTY_MAX = 7.5f;
	/// <summary>
	/// Narrowest field of view a pinch can reach.
	/// </summary>
	const float ZOOMINMAX = 7f;
	
	private string m_BallAssetID = string.Empty;
	private GameObject	m_bowlingBallAsset = null;
	
	public Transform shopCameraTransform {
		get { return PrefabManager.Instance.shopCameraTransform; }
	}
	public BowlingPins bowlingPins {
		get { return PrefabManager.Instance.bowlingPins; }
	}
	public BowlingRail bowlingRail {
		get { return PrefabManager.Instance.bowlingRail; }
	}
	public BowlingBallController bowlingBallController {
		get { return PrefabManager.Instance.bowlingBallController; }
	}
	public BowlingBall bowlingBall {
		get { return PrefabManager.Instance.bowlingBall; }
	}
	
	void Awake()
	{
		if(shopCameraTransform != null) {
			ADD_X = shopCameraTransform.eulerAngles.x;
			ADD_Y = shopCameraTransform.eulerAngles.y;
			
			m_OriRot = shopCameraTransform.localRotation;
			
			m_ShopCameraAnimation = shopCameraTransform.GetComponent<Animation>();
			
			m_ShopCamera = shopCameraTransform.GetComponent<Camera>();
			if(m_ShopCamera != null) {
				m_OriFieldOfView = m_ShopCamera.fieldOfView;
			}
		}
			
		UIEventListener.Get(gameObject).onDrag = OnDragImage;
		UIEventListener.Get(gameObject).onPress = OnPressImage;
	}
	

	
	void LateUpdate()
	{
		TouchZoom();
		RoatationBall();
	}
	
	IEnumerator UpdateCoroutine()
	{
		yield return new WaitForEndOfFrame();
		// Polls every MINSPEED (0.1 s) while m_isUpdate is true; StageLaod clears it, so the loop
		// ends after one load.
		while(m_isUpdate) {
			if(DownloadAssetManager.Instance.IsAsset(m_AssetID)) {
				StageLaod();
			}
			yield return new WaitForSeconds(MINSPEED);
		}
		
		yield break;
	}
	
	public void DestroyObject()
	{
		bowlingPins.UnloadPinAsset();
		DestroyBall();
	}
	
	public void Set3DTexture(BallInfo ball_info, PinInfo pin_info, LaneInfo lane_info, InteriorInfo interior_info)
	{
		// Without an interior nothing is loaded; only the default image is shown.
		if(interior_info == null) {
			m_Texture.mainTexture = (Texture2D)Resources.Load("OffLine/BowlingAlley_New/DefaultBowlingAlley");
			return;
		}
		
		m_AssetID = interior_info.AssetID;
		m_BallAssetID = ball_info == null ? string.Empty : ball_info.assetId;
		m_PinID = pin_info == null ? 0 : pin_info.id;
		m_LaneID = lane_info == null ? 0 : lane_info.id;
		
		m_RotationMax = interior_info.CameraWidth;
			
		// Set before the check so the polling coroutine runs until StageLaod clears it.
		m_isUpdate = true;
		if(DownloadAssetManager.Instance.IsAsset(m_AssetID)) {
			StageLaod();
		} else {
			m_Texture.mainTexture = (Texture2D)Resources.Load("OffLine/BowlingAlley_New/DefaultBowlingAlley");
			StartCoroutine(UpdateCoroutine());
		}
	}
	
	public void InitShopCamera()
	{
		InitCamera();
		
		SetAnimation(true);
	}
	
	public void InitCamera()
	{
		m_Pressed = false;
		
		m_RotSpeed = 1f;
		m_Zoom = m_OriFieldOfView;
		m_RotY = 0f;
		m_RotX = 0f;
		
		if(shopCameraTransform != null) {
			shopCameraTransform.localRotation = m_OriRot;
			shopCameraTransform.gameObject.SetActive(true);
		}
		
		if(m_ShopCamera != null) {
			m_ShopCamera.fieldOfView = m_OriFieldOfView;
		}
	}
	
	void TouchZoom()
	{
		if(m_ShopCamera == null)
			return;
		
		// 2점에서의 거리에서 1점에서의 거리를 빼서 진행 방향과 멀어지는지 가까워 지는지 판단
        if (m_Pressed == false || Input.touchCount < 2) return;
		if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved) {
	        float distance = 0; // 거리 차를 저장 할 float형 변수
	        Touch t1 = Input.GetTouch(0); // 1점에서의 터치 정보를 저장 할 Touch형 변수
	        Touch t2 = Input.GetTouch(1); // 2점에서의 터치 정보를 저장 할 Touch형 변수
	
	        // pos1 is the finger-to-finger vector now and pos2 the same vector a frame ago, found
	        // by subtracting each finger's delta. For example, fingers moving from 100 to 120 px
	        // apart give distance 20, which lowers m_Zoom by 20.
	        Vector2 pos1 = t1.position - t2.position; 
	        Vector2 pos2 = t1.position - t1.deltaPosition - (t2.position - t2.deltaPosition);
	
	        distance = pos1.magnitude - pos2.magnitude; 
	        
	        m_Zoom -= distance;
			// Clamped to ZOOMINMAX..m_OriFieldOfView; the camera then eases toward it at five
			// times the frame delta.
			if(m_Zoom < ZOOMINMAX)
				m_Zoom = ZOOMINMAX;
			else if(m_Zoom >= m_OriFieldOfView)
				m_Zoom = m_OriFieldOfView;
			m_ShopCamera.fieldOfView = Mathf.Lerp(m_ShopCamera.fieldOfView, m_Zoom, TimeHelper.updateDeltaTime * 5);
        
			// Rotation speed follows the zoom: 1 at the original field of view, 0.5 at half of it.
			m_RotSpeed = m_ShopCamera.fieldOfView * MAXSPEED / m_OriFieldOfView;
			Mathf.Clamp(m_RotSpeed, MINSPEED, MAXSPEED);
		}
	}
	
	void OnPressImage(GameObject go, bool isPressed)
	{
		m_Pressed = isPressed;
		
		// InitCamera also clears m_Pressed, so pinch zoom waits for the next press after the intro
		// animation is stopped.
		if(m_Pressed && IsAnimation()) {
			InitCamera();
			SetAnimation(false);
		}
	}
	
	void OnDragImage(GameObject go, Vector2 delta)
	{
		if(shopCameraTransform == null)
			return;
		
		// 손가락을 때면 처리 하지 않는다.
		if (InputHelper.IsPress == false || Input.touchCount >= 2) return;
		if (Input.GetTouch(0).phase != TouchPhase.Moved) return;
		
		// Drags whose magnitude differs from the last applied one by less than 0.5 are ignored.
		if(Mathf.Abs(delta.magnitude - m_PrevDelta) < 0.5f)
			return;
		
		m_PrevDelta = delta.magnitude;
		
		// Each axis is limited to ±m_RotSpeed per drag event, and only the larger axis moves
		// unless the two are equal. For example, delta (5, 2) at speed 1 lowers m_RotX by 1 only.
		float currentMinRotSpeed = Mathf.Clamp(delta.x, -m_RotSpeed, m_RotSpeed);
		float currentMaxXRotSpeed = Mathf.Clamp(delta.y, -m_RotSpeed, m_RotSpeed);
		
		float x = Mathf.Abs(delta.x);
		float y = Mathf.Abs(delta.y);
		
		if(x == y){
			m_RotX -= currentMinRotSpeed;
			m_RotY += currentMaxXRotSpeed;
		} else if(x > y) {
			m_RotX -= currentMinRotSpeed;
		} else {
			m_RotY += currentMaxXRotSpeed;
		}
		
		// Yaw stays within ±m_RotationMax and pitch within ±ROTY_MAX of the base angles.
		m_RotX = Mathf.Clamp(m_RotX, -m_RotationMax, m_RotationMax);
		m_RotY = Mathf.Clamp(m_RotY, -ROTY_MAX, ROTY_MAX);
		
		//카메라 X, Y 각도 조절
		shopCameraTransform.localRotation = Quaternion.AngleAxis(ADD_Y + m_RotX, Vector3.up) 
												* Quaternion.AngleAxis(ADD_X + m_RotY, Vector3.right);
	}
	
	public void DestroyBall()
	{
		if(m_bowlingBallAsset != null) {
			DestroyImmediate(m_bowlingBallAsset);
		}
		m_bowlingBallAsset = null;
	}
	
	void RoatationBall() {
		if(m_bowlingBallAsset == null)
			return;
		
		// Spins the ball one degree per frame about its own forward axis.
		m_bowlingBallAsset.transform.Rotate(Vector3.forward, 1f);
	}
	
	void StageLaod()
	{
		// Cleared first so the polling coroutine stops.
		m_isUpdate = false;
		
		m_Texture.mainTexture = m_RenderTexture;
		
		StageLoader.Instance.ShopStageLoad(m_AssetID, m_LaneID);
		
		bowlingRail.ReadyGame();
		
		// 핀 세팅
		if(m_PinID > 0){
			// Pin set 0 is reset before the chosen pin id is applied; this is skipped when no pin
			// was given (id 0).
			bowlingPins.SetPinSet(0);
			bowlingPins.Reset(true);
			bowlingPins.SetPin(m_PinID);
		}
		
		// 볼링볼 세팅
		if(!string.IsNullOrEmpty(m_BallAssetID)) {
			// Any previous ball is removed before a new one is created from its asset bundle.
			DestroyBall();
			GameObject asset = DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallAssetBundleName(m_BallAssetID));
			if(asset != null){
				m_bowlingBallAsset = (GameObject)Instantiate(asset);
				m_bowlingBallAsset.SetActive(true);
				// The clone has no parent, so this local position is also its world position.
				m_bowlingBallAsset.transform.localPosition = new Vector3(0f, 1.2f, 0f);
			}
		}
		
		InitShopCamera();
	}
	
	bool IsAnimation()
	{
		if(m_ShopCameraAnimation != null && m_ShopCameraAnimation.isPlaying) {
			return true;
		}
		
		return false;
	}

	void SetAnimation(bool isStart)
	{
		if(m_ShopCameraAnimation != null) {
			// Stopping first makes Play restart the clip from the beginning.
			m_ShopCameraAnimation.Stop();
			if(isStart)
				m_ShopCameraAnimation.Play();
		}
	}
	
}
