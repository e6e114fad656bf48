/*
 * Turns a GUITexture into a button that is held down by touch. Is_Trigger1 is true while a finger
 * that began inside the texture stays on it, and the static myScript lets other scripts read that
 * flag. Update claims a finger on its Began phase, then follows only that finger id until it
 * lifts, is canceled or moves outside the texture.
 */
using UnityEngine;

public class Trigger1 : MonoBehaviour {

	public static Trigger1 myScript;
	public GUITexture wheelTexture;
	private bool wheelBeingHeld = false;
	[HideInInspector]
	public bool Is_Trigger1;
	
	private Vector2 touchPosition;
	private int touchId = -1;
	
	// Use this for initialization
	void Start ()
	{
		myScript=this;
		wheelBeingHeld=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Input.multiTouchEnabled = true;
		if(wheelBeingHeld)
		{
			foreach(Touch touch in Input.touches)
			{
				if(touch.fingerId == touchId)
				{
					touchPosition = touch.position;
					if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						wheelBeingHeld = false;
						Is_Trigger1=false;
					}
					else if(touch.phase == TouchPhase.Moved)
					{
						Rect wheelTextureRect = wheelTexture.GetScreenRect();
						if(wheelTextureRect.Contains(touch.position))
						{
							Is_Trigger1=true;
							wheelBeingHeld = true;
							touchId = touch.fingerId;
						}
						else
						{
							Is_Trigger1=false;
							wheelBeingHeld=false;
						}
					}
				}
			}
		}
		else
		{
			// If several touches begin inside the texture in one frame, the last one in
			// Input.touches is the one tracked.
			foreach(Touch touch in Input.touches)
			{
				if(touch.phase == TouchPhase.Began)
				{
					Rect wheelTextureRect = wheelTexture.GetScreenRect();
					if(wheelTextureRect.Contains(touch.position))
					{
						Is_Trigger1=true;
						wheelBeingHeld = true;
						touchId = touch.fingerId;
					}
				}
			}
		}
	}
}
