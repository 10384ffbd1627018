/*
 * While dragged, moves the line's second point to this object at z -6, so the line follows it.
 */
using UnityEngine;

public class Level080LightDragble : MonoBehaviour
{
    public LineRenderer lineRenderer;

    void Start()
    {
    
    }

    void OnTouchDrag(Vector2 pos)
    {
        lineRenderer.SetPosition(1, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -6));
    }

    void Update()
    {
    
    }
}
