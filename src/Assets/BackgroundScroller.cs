/*
 * Scrolls this object's material texture sideways each frame by adding to a stored horizontal
 * offset.
 */
using UnityEngine;

public class BackgroundScroller : MonoBehaviour
{
    public float Scrollsoeed = 0.5f;
    float offset;
    Material mat;
    void Start()
    {
        mat = GetComponent<Renderer>().material;
    }

    void Update()
    {
    
        // At the default speed of 0.5, the offset grows by 0.05 per second.
        offset += (Time.deltaTime * Scrollsoeed)/10f;
        mat.SetTextureOffset("_MainTex", new Vector2(offset, 0));
    }
}
