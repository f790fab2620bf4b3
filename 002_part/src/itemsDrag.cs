using UnityEngine;

/// <summary>
/// Drag script for the dress-up items: the object follows the mouse while dragged and stays where
/// it is dropped.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class itemsDrag : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;

	void OnMouseDown()
	{
		// offset keeps the grab point under the cursor instead of snapping the object's centre to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		transform.position = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
	}
}
