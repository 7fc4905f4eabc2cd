using UnityEngine;

// Ensure we have a LineRenderer on this object
[RequireComponent(typeof(LineRenderer))]
public class renderer : MonoBehaviour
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
		// Both ends of the trail are drawn 0.5 world units wide.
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
			// With no points the line is emptied, so the trail vanishes on release.
			lineRenderer.SetVertexCount(0);
		}
	 	// A press starts sampling the mouse every 0.05 seconds, the first sample after 0.01
	 	// seconds, until the button is released.
	 	if( Input.GetMouseButtonDown(0) )
	 	InvokeRepeating ("AddPoint", 0.01f, 0.05f);

	    	// Release stops the repeating AddPoint calls and drops every point, so the next press
	    	// starts a fresh trail.
	    	if( Input.GetMouseButtonUp(0) )
	    	{
				CancelInvoke();
	    		myPoints=null;
	    	}
	}

	// A function that adds a vertex
	void AddPoint()
	{
		// This logs once for every sample taken while the button is held.
		Debug.Log("Add");
		// Verify we already have a vertex array
		Vector3[] newPoints = null;
		// After the copy loop, i equals the old length, which is the index of the new slot; with
		// no points it stays 0.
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
			for (i = 0; i < myPoints.Length; ++i)
				newPoints[i] = myPoints[i];
		}

		// Set the last element of our vertex array to our new position
		var v3Pos  = Input.mousePosition; v3Pos.z =10;

	 	// A z of 10 places the point 10 units in front of the camera, because ScreenToWorldPoint
	 	// needs a depth.
	 	newPoints[i]=camera.ScreenToWorldPoint(v3Pos);

		// Finally we re-assign our new array
		myPoints = new Vector3[newPoints.Length];

	 	// Copy the old data into the new array
		for ( i = 0; i < myPoints.Length; ++i)
			myPoints[i] = newPoints[i];
	}
}
