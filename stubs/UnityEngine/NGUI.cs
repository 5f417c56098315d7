// Stand-in for the NGUI 3 UI asset (global namespace, as the game's scripts name it): widgets that
// hold their text, sprite name, alpha and input value. Nothing is drawn; a text or sprite set by
// the game is reported to the host, as a player would see it change.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha { get; set; } = 1f;
}

public class UILabel : UIWidget
{
	string shown = "";

	public string text
	{
		get { return shown; }
		set { shown = value; Engine.Report(name + ": " + value); }
	}
}

public class UISprite : UIWidget
{
	string sprite = "";

	public string spriteName
	{
		get { return sprite; }
		set
		{
			if (sprite != value) Engine.Report(name + " shows " + value);
			sprite = value;
		}
	}
}

public class UIInput : MonoBehaviour
{
	public string value { get; set; } = "";
}

public abstract class UITweener : MonoBehaviour
{
	/// <summary>The direction of the last Play (host and tests read it).</summary>
	public bool forward { get; private set; }

	public void Play(bool forward)
	{
		this.forward = forward;
		enabled = true;
	}
}

public class TweenAlpha : UITweener
{
}

public class ActiveAnimation : MonoBehaviour
{
}
