/*
 * Draws one point's line from the point to a second end. While isPressed is set and isLineExist is
 * not, Update moves that end and the shared collider to the cursor every frame. Level064Collider
 * then fixes the end by setting nowPressPosition and calling setLinePosition.
 */
using UnityEngine;


public class Level064LineObject : MonoBehaviour {

	Level064Controller controller;
	public bool isPressed;
	public bool isLineExist;
	public Vector3 nowPressPosition;
	public LineRenderer lineRenderer;

	// Use this for initialization
	void Start () {
		controller = FindObjectOfType<Level064Controller>().GetComponent<Level064Controller>();

		lineRenderer = GetComponent<LineRenderer>();
		lineRenderer.SetVertexCount(2);
		lineRenderer.enabled = false;
		// Vertex 0 is set once, so a later move of the point does not move the line's start.
		lineRenderer.SetPosition(0, transform.position);
	}

	public void setLinePosition() {
		lineRenderer.SetPosition(1, nowPressPosition);
	}

	// Update is called once per frame
	void Update () {
		if(isPressed && !isLineExist) {
			Vector3 cursor = Input.mousePosition;
			Vector3 worldCursor = Camera.main.ScreenToWorldPoint(cursor);
			controller.collider.transform.position = new Vector3(worldCursor.x, worldCursor.y, -0.1f);
			lineRenderer.SetPosition(1, new Vector3(worldCursor.x, worldCursor.y, 0.1f));
			lineRenderer.enabled = true;
		}
	}
}
