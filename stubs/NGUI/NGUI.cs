// Stand-in for the NGUI UI kit: a small working replacement of the widgets the scripts use.
// Widgets hold their text, color, fill, sprite, dimensions, clip offset and scroll value; nothing
// is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public delegate void OnDimensionsChanged();
	/// <summary>Called whenever the widget's dimensions change.</summary>
	public OnDimensionsChanged onChange;
	public Color color = Color.white;
	int widgetWidth = 100, widgetHeight = 100;
	public int width { get { return widgetWidth; } set { SetDimensions(value, widgetHeight); } }
	public int height { get { return widgetHeight; } set { SetDimensions(widgetWidth, value); } }
	public void SetDimensions(int w, int h)
	{
		if (w == widgetWidth && h == widgetHeight) return;
		widgetWidth = w;
		widgetHeight = h;
		if (onChange != null) onChange();
	}
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UI2DSprite : UIWidget
{
	public Sprite sprite2D;
	float fill = 1f;
	public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
}

public class UIPanel : MonoBehaviour
{
	public Vector2 clipOffset;
}

public class UIScrollBar : MonoBehaviour
{
	float scroll;
	public float value { get { return scroll; } set { scroll = Mathf.Clamp01(value); } }
}

/// <summary>A button: disabling it turns its collider off, so taps no longer reach it.</summary>
public class UIButton : MonoBehaviour
{
	bool buttonEnabled = true;
	public bool isEnabled
	{
		get { return buttonEnabled; }
		set
		{
			buttonEnabled = value;
			BoxCollider box = GetComponent<BoxCollider>();
			if (box != null) box.enabled = value;
		}
	}
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
}
