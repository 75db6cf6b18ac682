/*
 * Scrolls this object's main texture vertically, its offset growing by scrollSpeed per second of
 * game time.
 */
using UnityEngine;

public class ExampleClass : MonoBehaviour
{
    public Renderer rend;
    public float scrollSpeed = 0.5f;
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    void Update()
    {
        float offset = Time.time * scrollSpeed;
        rend.material.SetTextureOffset("_MainTex", new Vector2(0, offset));
    }
}
