using UnityEngine;

// Ensure we have a LineRenderer on this object
[RequireComponent(typeof(LineRenderer))]
public class rendererTouch : MonoBehaviour
{
	// Save a reference to the component
	public LineRenderer lineRenderer;
	// Contains the actual points of our line renderer. The size of this array also indicates the 'vertices' value in the LineRenderer component
	public Vector3[] myPoints;

	// Our initialization code
	void Start ()
	{
		// Save the reference for when we need it
		lineRenderer = GetComponent<LineRenderer>();
		lineRenderer.SetWidth(0.5f, 0.5f);
	}

	// Main game loop
	void Update ()
	{
		// Make sure we have vertices to draw
		if(myPoints != null)
		{
			// We tell the line renderer to have enough space for all our vertices
			lineRenderer.SetVertexCount(myPoints.Length);

			// Then we go through all the vertices and assign their position
			for (var i = 0; i < myPoints.Length; ++i)
				lineRenderer.SetPosition(i, myPoints[i]);
		}
		else
		{
			lineRenderer.SetVertexCount(0);
		}

	// Any touch keeps sampling alive; only when no finger is down are the calls cancelled and the
	// trail dropped.
	if (Input.touchCount > 0 ) {
	        if (Input.touches[0].phase == TouchPhase.Began){

	      	// Only the first touch beginning starts sampling, every 0.05 seconds after a 0.01
	      	// second delay.
	      	InvokeRepeating ("AddPoint", 0.01f, 0.05f);
	      }
	    }
	    else{
				CancelInvoke();
	    	myPoints=null;
	    	}
	}

	// A function that adds a vertex
	void AddPoint()
	{
		// Verify we already have a vertex array
		Vector3[] newPoints = null;
		var i =0;
		if(myPoints == null)
		{
			// If not we just create a single point array
			newPoints = new Vector3[1];
		}
		else
		{
			// Create a new array with enough size to put our current vertices, plus the new one
			newPoints = new Vector3[myPoints.Length + 1];

			// Copy the old data into the new array
			for (i= 0; i < myPoints.Length; ++i)
				newPoints[i] = myPoints[i];
		}

		// Set the last element of our vertex array to our new position
		var v3Pos  = Input.mousePosition; v3Pos.z =10;

	 	// The point is read from Input.mousePosition, placed 10 units in front of the main camera.
	 	newPoints[i]=Camera.main.ScreenToWorldPoint(v3Pos);

		// Finally we re-assign our new array
		myPoints = new Vector3[newPoints.Length];

	 	// This assignment replaces the array allocated just above, so myPoints ends up as
	 	// newPoints itself.
	 	myPoints=newPoints;

	}
}
