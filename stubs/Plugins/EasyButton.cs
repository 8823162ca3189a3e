// Stand-in for the EasyButton plug-in (an on-screen touch button). The real plug-in can't be had
// here: this one raises the same static events from the engine stand-in's mouse input.
using UnityEngine;

/// <summary>Raises On_ButtonDown when a touch starts inside its screen rect, On_ButtonPress on each
/// frame it is held, On_ButtonUp on release. An inactive button raises nothing.</summary>
public class EasyButton : MonoBehaviour
{
	public delegate void ButtonDownHandler(string buttonName);
	public delegate void ButtonPressHandler(string buttonName);
	public delegate void ButtonUpHandler(string buttonName);

	public static event ButtonDownHandler On_ButtonDown;
	public static event ButtonPressHandler On_ButtonPress;
	public static event ButtonUpHandler On_ButtonUp;

	public string buttonName;
	/// <summary>Screen pixels, origin top-left.</summary>
	public Rect rect;
	bool held;

	void Update()
	{
		var touch = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
		if (Input.GetMouseButtonDown(0) && rect.Contains(touch))
		{
			held = true;
			On_ButtonDown?.Invoke(buttonName);
		}
		if (held && Input.GetMouseButton(0))
			On_ButtonPress?.Invoke(buttonName);
		if (held && Input.GetMouseButtonUp(0))
		{
			held = false;
			On_ButtonUp?.Invoke(buttonName);
		}
	}

	void OnDisable()
	{
		held = false;
	}
}
