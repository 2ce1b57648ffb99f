// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture) and UIFont: they keep what is set; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;
}

public class UILabel : UIWidget
{
	public string text = "";
	public UIFont font;

	public Vector2 localSize { get { return new Vector2(width, height); } }
	public Vector3 relativeSize { get { return new Vector3(width, height, 1f); } }

	// No text layout here, so no link sits under any point.
	public string GetUrlAtPosition(Vector3 worldPos) { return null; }
}

public class UISprite : UIWidget
{
	public string spriteName;
	public float fillAmount = 1f;

	public void MakePixelPerfect() { }
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
	public Shader shader;
	public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
}

public class UIFont : MonoBehaviour
{
	public Font dynamicFont;
	public int verticalSpacing;
	public int horizontalSpacing;
	public int positionOffsetX;
	public int positionOffsetY;
}
