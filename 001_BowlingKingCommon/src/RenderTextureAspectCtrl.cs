/*
 * Once on Start, sets the UITexture's uvRect width to the texture's width/height ratio and centres
 * it horizontally. Later texture changes are not reapplied.
 */
using UnityEngine;

[RequireComponent(typeof(UITexture))] 
public class RenderTextureAspectCtrl : MonoBehaviour
{
	private UITexture uiTexture = null;

	// Use this for initialization
	void Start ()
	{
		uiTexture = gameObject.GetComponent<UITexture> ();
		if( null != uiTexture )
		{
			Texture tex = uiTexture.mainTexture ;
			if( tex != null )
			{
				Rect rc = uiTexture.uvRect;
				// Example: a 512x256 texture gives width 2 and x -0.5, which centres the rect on
				// 0.5.
				float newWidth = tex.width / (float)tex.height;
				float newX = (1.0f-newWidth) * 0.5f;
				rc.width = newWidth;
				rc.x = newX;
				uiTexture.uvRect = rc;
			}
		}
	}

}
