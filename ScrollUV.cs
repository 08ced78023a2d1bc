/*
 * Scrolls the material's main texture each frame, offsetting it by elapsed time times each axis
 * speed.
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour
 {

 	public float scrollSpeed_X = 0.5F;
    public float scrollSpeed_Y = 0.5F;

 	public void Main ()
	{

    }
 
 
    public void Update()
    {
        float offset_x = Time.time * scrollSpeed_X;
		float offset_y = Time.time * scrollSpeed_Y;
        renderer.material.mainTextureOffset = new Vector2(offset_x, offset_y);
    }
 }
