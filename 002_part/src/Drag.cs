/*
 * Lets the player drag an object with the mouse, and uses that drag to drive the scene's mixing
 * and dough steps. OnMouseDown records the start position, the grab offset and the sorting order,
 * raises the sorting order and pauses the object's iTween. OnMouseDrag moves the object under the
 * pointer and clamps certain named objects to fixed tracks. While a named item or the Tool is
 * dragged, it also feeds a per-frame increment into a mixing or dough routine. OnMouseUp restores
 * the sorting order, resumes iTween and may snap the object back. The routines share one progress
 * counter, and listeners can hook the three events.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

	/// <summary>
	/// Position captured at mouse-down; OnMouseUp moves the object back here only when
	/// GameManager.Instance.Arrcount is 0.
	/// </summary>
	private Vector3 initialPos;

	/// <summary>
	/// Only its z component is read, as the screen depth passed to ScreenToWorldPoint in both
	/// OnMouseDown and OnMouseDrag.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the pointer at mouse-down, added back on every drag
	/// frame so the object keeps the spot where it was grabbed instead of jumping its pivot to the
	/// pointer.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Sorting order saved at mouse-down so OnMouseUp can undo the temporary raise.
	/// </summary>
	private int initialSortingOrder;
	private bool isMain = false;

	/// <summary>
	/// Progress counter for this component instance, shared by every startMixing variant and
	/// doughMaking; each drag frame adds the increment (0.01 as called here), and the thresholds in
	/// those methods pick sprite swaps and the finishing step.
	/// </summary>
	private float value;

	/// <summary>
	/// Optional hooks: down fires once the start position and offset are recorded, move after each
	/// drag frame's position and mixing work, up after the object has been restored.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	void OnMouseDown()
	{ 
		initialPos.x = transform.position.x;
		initialPos.y  = transform.position.y;
		initialPos.z = transform.position.z;
		// Example: an object at (12, 0, 0) with the pointer mapping to (11.5, 0.3, 0) gives an
		// offset of (0.5, -0.3, 0), which OnMouseDrag adds to every later pointer point.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));

		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
		// The original order is saved before either raise below so release can restore it.
		if (gameObject.GetComponent<MeshRenderer> () != null)
			initialSortingOrder = gameObject.GetComponent<MeshRenderer> ().sortingOrder;
		// With no custom items, the dragged object is lifted to order 250 above the scene;
		// otherwise it goes to 19.
		if (GameManager.Instance.Arrcount == 0) {
			
			if (gameObject.GetComponent<MeshRenderer> () != null)
				gameObject.GetComponent<MeshRenderer> ().sortingOrder = 250;
		}
		else
		{
			if (gameObject.GetComponent<MeshRenderer> () != null)
				gameObject.GetComponent<MeshRenderer> ().sortingOrder = 19;
		}
		// Each of these named items restarts the DishItems tween and uses order 44, overriding the
		// value set just above; GameObject.Find returns an active object with that name, so the
		// test matches only when this object is that one.
		if (gameObject == GameObject.Find ("7")) {
			iTween.Resume(GameObject.Find("DishItems"));
			gameObject.GetComponent<MeshRenderer>().sortingOrder = 44;

		}
		if (gameObject == GameObject.Find ("71")) {
			iTween.Resume(GameObject.Find("DishItems"));
			gameObject.GetComponent<MeshRenderer>().sortingOrder = 44;

		}
		if (gameObject ==  GameObject.Find ("72")) {
			iTween.Resume(GameObject.Find("DishItems"));
			gameObject.GetComponent<MeshRenderer>().sortingOrder = 44;

		}
		if (gameObject == GameObject.Find ("73")) {
			iTween.Resume(GameObject.Find("DishItems"));
			gameObject.GetComponent<MeshRenderer>().sortingOrder = 44;

		}
		if (gameObject == GameObject.Find ("75")) {
			iTween.Resume(GameObject.Find("DishItems"));
			gameObject.GetComponent<MeshRenderer>().sortingOrder = 44;

		}
		if (gameObject == GameObject.Find ("76")) {
			iTween.Resume(GameObject.Find("DishItems"));
			gameObject.GetComponent<MeshRenderer>().sortingOrder = 44;

		}
		if (gameObject == GameObject.Find ("77")) {
			iTween.Resume (GameObject.Find ("DishItems"));
			gameObject.GetComponent<MeshRenderer>().sortingOrder = 44;

		}
		// Pauses this object's own iTween animations so they do not fight the drag; OnMouseUp
		// resumes them.
		iTween.Pause (gameObject);
	}

	void Update()
	{
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 temp=Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
		// Unclamped move first; the checks below may overwrite it with a clamped position.
		transform.position = temp;

		// Objects named custom0 to custom(Arrcount-1) stay inside a fixed rectangle; for example,
		// a target of (2.5, 3, z) becomes (1.821166, 1.94, z).
		for (int i = 0; i < GameManager.Instance.Arrcount; i++) {
			if (gameObject == GameObject.Find ("custom" + i)) {
				temp.x = Mathf.Clamp (temp.x,-1.61739f , 1.821166f);
				temp.y = Mathf.Clamp (temp.y, -.38f, 1.94f);
				transform.position = temp;
			}
		}

		// Items 7 and 71 slide only along x between 10.1 and 13.6, at a y fixed to -1.1 because
		// min and max are equal; a target x of 15 lands at 13.6. Each drag frame also enables the
		// DishItems rotation and advances the matching mixing step by 0.01.
		if (gameObject == GameObject.Find ("7")) {
			temp.x = Mathf.Clamp (temp.x,10.1f  ,13.6f);
			temp.y = Mathf.Clamp (temp.y, -1.1f, -1.1f);
			transform.position = temp;
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = true;
			startMixing (GameObject.Find ("bowlItem6"), 0.01f);

		}
		if (gameObject == GameObject.Find ("71")) {
			temp.x = Mathf.Clamp (temp.x,10.1f  , 13.6f);
			temp.y = Mathf.Clamp (temp.y, -1.1f, -1.1f);
			transform.position = temp;
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = true;
			startMixing2 (GameObject.Find ("bowlItem0"), 0.01f);
		}
		// Items 72, 73, 75, 76 and 77 use another track, x from 12.1 to 14.6 at a fixed y of 0.2,
		// each calling its own mixing routine on a bowl item.
		if (gameObject == GameObject.Find ("72")) {
			temp.x = Mathf.Clamp (temp.x,12.1f  , 14.6f);
			temp.y = Mathf.Clamp (temp.y ,0.2f,0.2f);
			transform.position = temp;
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = true;
			startMixing3 (GameObject.Find ("bowlItem1"), 0.01f);
		}
		if (gameObject == GameObject.Find ("73")) {
			temp.x = Mathf.Clamp (temp.x,12.1f  , 14.6f);
			temp.y = Mathf.Clamp (temp.y ,0.2f,0.2f);
			transform.position = temp;
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = true;
			startMixing4 (GameObject.Find ("bowlItem3"), 0.01f);
		}
		if (gameObject == GameObject.Find ("75")) {
			temp.x = Mathf.Clamp (temp.x,12.1f  , 14.6f);
			temp.y = Mathf.Clamp (temp.y ,0.2f,0.2f);
			transform.position = temp;
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = true;
			startMixing5 (GameObject.Find ("bowlItem3"), 0.01f);
		}
		if (gameObject == GameObject.Find ("76")) {
			temp.x = Mathf.Clamp (temp.x,12.1f  , 14.6f);
			temp.y = Mathf.Clamp (temp.y ,0.2f,0.2f);
			transform.position = temp;
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = true;
			startMixing6 (GameObject.Find ("bowlItem5"), 0.01f);
		}
		if (gameObject == GameObject.Find ("77")) {
			temp.x = Mathf.Clamp (temp.x,12.1f  , 14.6f);
			temp.y = Mathf.Clamp (temp.y ,0.2f,0.2f);
			transform.position = temp;
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = true;
			startMixing8 (GameObject.Find("bowlItem9"), 0.01f);
		}

		// The Tool keeps the free position set above, and kneads Dough1 only while the two box
		// colliders' world-space bounding boxes overlap.
		if (gameObject == GameObject.Find ("Tool")) {

			if (GameObject.Find("Tool").GetComponent<BoxCollider>().bounds.Intersects(GameObject.Find("Dough1").GetComponent<BoxCollider>().bounds))
			{
				doughMaking (GameObject.Find ("Dough1"), 0.01f);

			}
		}
		else{
			// Re-applies temp, which already holds any clamp made above.
			transform.position=temp;
		}

		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}
	void OnMouseUp()
	{
		// Only without custom items does a released object return to its start; custom items stay
		// where they were dropped.
		if (GameManager.Instance.Arrcount == 0) {
			transform.position = initialPos;
		}
		if (gameObject.GetComponent<MeshRenderer> () != null)
			gameObject.GetComponent<MeshRenderer> ().sortingOrder = initialSortingOrder;

		// Pairs with the Pause in OnMouseDown.
		iTween.Resume (gameObject);
		// The rotation switched on during the drag stops on release; the null check covers scenes
		// without DishItems.
		if (GameObject.Find ("DishItems") != null) {
			GameObject.Find ("DishItems").GetComponent<rotateSomething> ().enabled = false;
		}
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}

	/// <summary>
	/// Fades obj in by using value as its sprite alpha. For values above 0.9 and below 1.5 (about
	/// the 91st to 149th call) its MeshRenderer turns on; between 1.7 and 2, every bowlItem0 to
	/// bowlItem5 still found is deactivated. Once value passes 2.5, the finishing branch runs.
	/// </summary>
	void startMixing(GameObject obj, float inc) {
		
		if (value <= 2.5f) {
			value += inc;
			obj.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, value);
			if (value < 1.5f && value > 0.9f) {
				obj.GetComponent<MeshRenderer>().enabled=true;

			} else if (value < 2 && value > 1.7) {
				for (int j = 0; j <= 5; j++) {
					if (GameObject.Find ("bowlItem" + j) != null)
						GameObject.Find ("bowlItem" + j).SetActive(false);
				}
			}
		} else {
			if (GameObject.Find ("7") != null) {
				// Item 7 is the object being dragged, so hiding it ends the drag.
				GameObject.Find ("7").SetActive (false);
			}
			GameObject.Find ("s1").GetComponent<AudioSource> ().Play ();
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = false;
			GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Complection_Par3").GetComponent<ParticleSystem> ().Play ();
		}

	}
	/// <summary>
	/// Same counter pattern without fading: between 1.7 and 2 the bowl sprite switches frames, and
	/// past 2.5 item 71 is hidden and the next button shown.
	/// </summary>
	void startMixing2(GameObject obj, float inc) {
		if (value <= 2.5f) {
			value += inc;
			if (value < 1.5f && value > 0.9f) {

			} else if (value < 2 && value > 1.7) {
				obj.GetComponent<tk2dSprite>().SetSprite("aftercoating_03");
			}
		} else {
			if (GameObject.Find ("71") != null) {
				GameObject.Find ("71").SetActive (false);
			}
			GameObject.Find ("s1").GetComponent<AudioSource> ().Play ();
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = false;
			GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Complection_Par3").GetComponent<ParticleSystem> ().Play ();
		}

	}
	/// <summary>
	/// Past 2.5 this variant asks the Game object to run activateTool via SendMessage instead of
	/// revealing the next button.
	/// </summary>
	void startMixing3(GameObject obj, float inc) {
		if (value <= 2.5f) {
			value += inc;
			if (value < 2 && value > 1.7) {
				obj.GetComponent<tk2dSprite>().SetSprite("mixture_03");

			} 
		} else {
			if (GameObject.Find ("72") != null) {
				GameObject.Find ("72").SetActive (false);
			}
			GameObject.Find ("Game").SendMessage("activateTool");
			GameObject.Find ("s1").GetComponent<AudioSource> ().Play ();
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = false;
			GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Complection_Par3").GetComponent<ParticleSystem> ().Play ();
		}
	}
	/// <summary>
	/// Follows the startMixing2 pattern for item 73, with its own final sprite.
	/// </summary>
	void startMixing4(GameObject obj, float inc) {
		if (value <= 2.5f) {
			value += inc;
			if (value < 2 && value > 1.7) {
				obj.GetComponent<tk2dSprite>().SetSprite("finalwings_03");

			}
		} else {
			if (GameObject.Find ("73") != null) {
				GameObject.Find ("73").SetActive (false);
			}
			GameObject.Find ("s1").GetComponent<AudioSource> ().Play ();
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = false;
			GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Complection_Par3").GetComponent<ParticleSystem> ().Play ();
		}
	}
	/// <summary>
	/// Besides the sprite swap, the 1.7 to 2 window deactivates bowlItem0 to bowlItem2; completion
	/// hides item 75 and activates the tool.
	/// </summary>
	void startMixing5(GameObject obj, float inc) {
		if (value <= 2.5f) {
			value += inc;
			if (value < 2 && value > 1.7) {
				obj.GetComponent<tk2dSprite>().SetSprite("ingredients_28_03");
				for (int j = 0; j <= 2; j++) {
					if (GameObject.Find ("bowlItem" + j) != null)
						GameObject.Find ("bowlItem" + j).SetActive(false);
				}
			}
		} else {
			if (GameObject.Find ("75") != null) {
				GameObject.Find ("75").SetActive (false);
			}
			GameObject.Find ("Game").SendMessage("activateTool");
			GameObject.Find ("s1").GetComponent<AudioSource> ().Play ();
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = false;
			GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Complection_Par3").GetComponent<ParticleSystem> ().Play ();
		}

	}
	/// <summary>
	/// In the 1.7 to 2 window it hides bowlItem3 to bowlItem8 and moves bowlItem9 to a fixed local
	/// position; completion hides item 77 and shows the next button.
	/// </summary>
	void startMixing8(GameObject obj, float inc) {
		if (value <= 2.5f) {
			value += inc;
			if (value < 2 && value > 1.7) {
				for (int j = 3; j <=8; j++) {
					if (GameObject.Find ("bowlItem" + j) != null)
						GameObject.Find ("bowlItem" + j).SetActive(false);
				}
				GameObject.Find ("bowlItem9").transform.localPosition=new Vector3(27.78f,-0.13f,0);
			
			}
		} else {
			if (GameObject.Find ("77") != null) {
				GameObject.Find ("77").SetActive (false);
			}
			GameObject.Find ("s1").GetComponent<AudioSource> ().Play ();
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = false;
			GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Complection_Par3").GetComponent<ParticleSystem> ().Play ();
		}

	}
	/// <summary>
	/// Same steps as startMixing3, applied to item 76.
	/// </summary>
	void startMixing6(GameObject obj, float inc) {
		if (value <= 2.5f) {
			value += inc;
			if (value < 2 && value > 1.7) {
				
				obj.GetComponent<tk2dSprite>().SetSprite("mixture_03");

			}
		} else {
			if (GameObject.Find ("76") != null) {
				GameObject.Find ("76").SetActive (false);
			}
			GameObject.Find ("Game").SendMessage("activateTool");
			GameObject.Find ("s1").GetComponent<AudioSource> ().Play ();
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = false;
			GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Complection_Par3").GetComponent<ParticleSystem> ().Play ();
		}
	}
	/// <summary>
	/// Same steps as startMixing6, including hiding item 76.
	/// </summary>
	void startMixing7(GameObject obj, float inc) {
		if (value <= 2.5f) {
			value += inc;
			if (value < 2 && value > 1.7) {
				
				obj.GetComponent<tk2dSprite>().SetSprite("mixture_03");

			}
		} else {
			if (GameObject.Find ("76") != null) {
				GameObject.Find ("76").SetActive (false);
			}
			GameObject.Find ("Game").SendMessage("activateTool");
			GameObject.Find ("s1").GetComponent<AudioSource> ().Play ();
			GameObject.Find("DishItems").GetComponent<rotateSomething>().enabled = false;
			GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Complection_Par3").GetComponent<ParticleSystem> ().Play ();
		}
	}
	/// <summary>
	/// Kneads obj in stages from the same counter, with a higher ceiling of 3.1. Value also sets
	/// the sprite alpha, and the windows 0.9 to 1.5, 1.7 to 2, 2.1 to 2.5 and 2.5 to 3 pick four
	/// successive dough sprites. Past 3.1, the Tool turns fully transparent and the next button
	/// appears.
	/// </summary>
	void doughMaking(GameObject obj, float inc)
	{
		if(value <=3.1f)
		{
			value += inc;
			Debug.Log ("value"+value);
			obj.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, value);

			if (value < 1.5f && value > 0.9f) {
				obj.GetComponent<tk2dSprite>().SetSprite("dough1_sc2_02");

			} else if (value < 2 && value > 1.7) {
				obj.GetComponent<tk2dSprite>().SetSprite("dough2_sc2_02");
			}
			else if (value < 2.5 && value > 2.1) {
				obj.GetComponent<tk2dSprite>().SetSprite("dough3_sc2_02");
			}
			else if (value < 3f && value > 2.5) {
				obj.GetComponent<tk2dSprite>().SetSprite("dough4_03");
			}

		}
		else
		{
			
			// The Tool stays active and draggable; only its alpha drops to zero.
			GameObject.Find ("Tool").GetComponent<tk2dSprite>().color= new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("next").GetComponent<SpriteRenderer> ().enabled = true;
		}

	}

}
