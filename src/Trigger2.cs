/*
 * Makes a GUITexture act as a touch-held button whose state is Is_Trigger2, reachable through the
 * static myScript. While idle, Update waits for any touch to begin inside the texture and records
 * its finger id. While held, it watches only that finger and releases the button when it ends, is
 * canceled or moves off the texture.
 */
using UnityEngine;

public class Trigger2 : MonoBehaviour {
	
	public static Trigger2 myScript;
	public GUITexture wheelTexture;
	private bool wheelBeingHeld = false;
	[HideInInspector]
	public bool Is_Trigger2;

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
			// A tracked finger that stays still changes nothing, so the button stays pressed. A
			// finger that slides off is dropped and must lift and touch again to press the button.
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
								Is_Trigger2=false;
							}
							else if(touch.phase == TouchPhase.Moved)
							{
								Rect wheelTextureRect = wheelTexture.GetScreenRect();
								if(wheelTextureRect.Contains(touch.position))
								{
									Is_Trigger2=true;
									wheelBeingHeld = true;
									touchId = touch.fingerId;
								}
								else
								{
									Is_Trigger2=false;
									wheelBeingHeld=false;
								}
							}
						}
				}
			}
			else
			{
				foreach(Touch touch in Input.touches)
				{
				if(touch.phase == TouchPhase.Began)
					{
						Rect wheelTextureRect = wheelTexture.GetScreenRect();
					if(wheelTextureRect.Contains(touch.position))
						{
							Is_Trigger2=true;
							wheelBeingHeld = true;
							touchId = touch.fingerId;
						}
					}
				}
			}
	}
}
