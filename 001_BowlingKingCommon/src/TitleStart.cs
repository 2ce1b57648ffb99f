/*
 * Starts loading the "Bowling" scene as soon as the title scene starts. When a texture is assigned
 * and the device language is Korean, scene activation is held back while OnGUI draws the texture
 * full screen; the coroutine keeps it opaque for 2 seconds, fades it, then lets the scene activate
 * at 3 seconds.
 */
using UnityEngine;
using System.Collections;

public class TitleStart : MonoBehaviour
{
	// Declaration
	private AsyncOperation	m_Operation;

	public Texture			m_DeliberateTexture;
	private bool			m_TextureView		= false;
	private float			m_Alpha				= 1f;


	// Processing
	void Start()
	{
        m_Operation = Application.LoadLevelAsync("Bowling");

        if (m_DeliberateTexture != null)
        {
            if (Application.systemLanguage == SystemLanguage.Korean)
            {
                m_TextureView = true;
                m_Operation.allowSceneActivation = false;
                StartCoroutine(DeliberateCheckCoroutine());
            }
		}
	}

	private IEnumerator DeliberateCheckCoroutine()
	{
        m_Alpha = 1f;

        float fStartTime = TimeHelper.time;

        while(TimeHelper.time - fStartTime < 2f)
        {
            yield return null;
        }

        while(TimeHelper.time - fStartTime < 3f)
        {
            // At 5 alpha per second the fade from 1 reaches 0 after about 0.2 seconds, so the rest
            // of the third second shows nothing before activation.
            m_Alpha -= TimeHelper.updateDeltaTime * 5f;
            if (m_Alpha < 0f)
            {
                m_Alpha = 0f;
            }

            yield return null;
        }

        m_Alpha = 0f;

        m_Operation.allowSceneActivation = true;
	}

	void OnGUI()
	{
		if (m_TextureView == false)
			return;
		
		if (m_DeliberateTexture == null)
			return;
		
		Color oldColor = GUI.color;
		oldColor.a = m_Alpha;
		
		GUI.color = oldColor;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), m_DeliberateTexture);
		
		// Once alpha reaches 0, drawing stops for good.
		if(m_Alpha <= 0f)
			m_TextureView = false;
	}
}
