/*
 * Lets the mouse drag this object in the x-y plane and raises down, move and up events for any
 * listeners. OnMouseDown stores the offset between object and cursor, so the object keeps its grip
 * point instead of jumping to the cursor.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;

	void OnMouseDown ()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		if (ActionDownEvent!= null)
		{			
			ActionDownEvent ();
		}

	}

	void OnMouseDrag () 
	{
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z)) + offset;
		// z is forced to 0, so the dragged object stays on the z = 0 plane.
		gameObject.transform.position = new Vector3(cursorPosition.x, cursorPosition.y, 0);


		if (ActionMoveEvent!= null)
		{			
			ActionMoveEvent ();
		}

	}

	void OnMouseUp()
	{
			Cursor.visible = true;

		if (ActionUpEvent!= null)
		{			
			ActionUpEvent ();
		}
	}

	


}
