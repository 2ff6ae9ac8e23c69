using UnityEngine;

/// <summary>
/// Drives a rival car down the road at speed units per second of game time. UiManagerfree raises
/// speed.
/// </summary>
public class enemycar : MonoBehaviour
{
    public static float speed;

    // Start is called before the first frame update
    void Start()
    {
        // Statics outlive scene loads, so each race starts again from the first speed.
        speed = 3f;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(new Vector3(0, -speed * Time.deltaTime, 0));
    }
}
