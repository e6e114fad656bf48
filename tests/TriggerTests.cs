/*
 * Each test makes a fresh button over a 100 by 100 inset at the origin, feeds it one touch per
 * frame through Touch, and checks Is_Trigger1 or Is_Trigger2. Buttons from earlier tests stay in
 * the static scene and keep updating, but each test reads only its own.
 */
using UnityEngine;
using Xunit;

public class TriggerTests
{
	/// <summary>One touch this frame, at height 50, then the frame runs.</summary>
	static void Touch (int finger, TouchPhase phase, float x)
	{
		// The array is replaced, so each frame sees only this one touch.
		Input.touches = new[] { new Touch { fingerId = finger, phase = phase, position = new Vector2 (x, 50) } };
		MonoBehaviour.RunFrame (0.02f);
	}

	static GUITexture Rect100 ()
	{
		GUITexture texture = new GameObject ().AddComponent<GUITexture> ();
		// Contains takes x 50 and 60, which are below 0 + 100, and rejects 150.
		texture.pixelInset = new Rect (0, 0, 100, 100);
		return texture;
	}

	static Trigger1 Button1 ()
	{
		Trigger1 button = new GameObject ().AddComponent<Trigger1> ();
		button.wheelTexture = Rect100 ();
		return button;
	}

	[Fact]
	public void Trigger1IsHeldWhileTheFingerStaysInsideAndReleasedWhenItLifts ()
	{
		Trigger1 button = Button1 ();
		Touch (0, TouchPhase.Began, 50);
		Assert.True (button.Is_Trigger1);
		Touch (0, TouchPhase.Moved, 60);
		Assert.True (button.Is_Trigger1);
		Touch (0, TouchPhase.Ended, 60);
		Assert.False (button.Is_Trigger1);
	}

	[Fact]
	public void Trigger1SlidingOutReleasesAndSlidingBackDoesNotHoldAgain ()
	{
		Trigger1 button = Button1 ();
		Touch (0, TouchPhase.Began, 50);
		Touch (0, TouchPhase.Moved, 150);
		Assert.False (button.Is_Trigger1);
		// Only a Began inside holds the button; moving back in does not.
		Touch (0, TouchPhase.Moved, 50);
		Assert.False (button.Is_Trigger1);
	}

	[Fact]
	public void Trigger1IgnoresTouchesBegunOutsideAndOtherFingersWhileHeld ()
	{
		Trigger1 button = Button1 ();
		Touch (0, TouchPhase.Began, 150);
		Assert.False (button.Is_Trigger1);
		Touch (1, TouchPhase.Began, 50);
		Touch (0, TouchPhase.Moved, 150);
		Touch (0, TouchPhase.Ended, 150);
		// Finger 1's touch, begun inside, holds the button while finger 0 moves and lifts outside.
		Assert.True (button.Is_Trigger1);
	}

	[Fact]
	public void Trigger2IsHeldByATouchBegunInsideAndReleasedWhenItLifts ()
	{
		Trigger2 button = new GameObject ().AddComponent<Trigger2> ();
		button.wheelTexture = Rect100 ();
		Touch (0, TouchPhase.Began, 50);
		Assert.True (button.Is_Trigger2);
		Touch (0, TouchPhase.Ended, 50);
		Assert.False (button.Is_Trigger2);
	}
}
