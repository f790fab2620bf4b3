// Stand-in for 2D Toolkit: sprites record the sprite they show, buttons are behaviours that can be
// enabled (a click is the host calling the handler the scene wires to the button), and an animator
// plays its clip for the clip's length, then calls AnimationCompleted, never in the frame of Play.
using UnityEngine;

public class tk2dSpriteCollectionData : Object { }

[RequireComponent (typeof (MeshRenderer))]
public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public Color color = Color.white;
	public string spriteName;

	public void SetSprite (string name) { spriteName = name; }

	public int SortingOrder
	{
		get => GetComponent<MeshRenderer> ().sortingOrder;
		set => GetComponent<MeshRenderer> ().sortingOrder = value;
	}
}

public class tk2dButton : MonoBehaviour { }

public class tk2dSpriteAnimationClip
{
	public float length = 1f;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip DefaultClip = new tk2dSpriteAnimationClip ();
	public System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public bool Playing { get; private set; }
	double endTime;
	int playFrame;

	public void Play ()
	{
		Playing = true;
		playFrame = Engine.frame;
		endTime = Engine.time + DefaultClip.length;
	}

	public void Stop () { Playing = false; }

	void Update ()
	{
		if (Playing && Engine.frame > playFrame && Engine.time >= endTime - 1e-6)
		{
			Playing = false;
			AnimationCompleted?.Invoke (this, DefaultClip);
		}
	}
}
