using UnityEngine;

/// <summary>
/// Scrolls the road's texture by speed per second of game time. UiManagerfree raises speed.
/// </summary>
public class trackmove : MonoBehaviour
{
    public static float speed;

    // Start is called before the first frame update
    void Start()
    {
        // Statics outlive scene loads, so each race starts again from the first speed.
        speed = 0.1f;
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Renderer>().material.mainTextureOffset += new Vector2(0, speed * Time.deltaTime);
    }
}
