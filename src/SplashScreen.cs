using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour
{
    /// <summary>
    /// Logo, colours, target scene and fade rate are set in the inspector.
    /// </summary>
    public Image logo;
    public Color logoColor;
    public string _SetScene;
    public float lerpMultiplier = 0.02f;
    public Color loadToColor = Color.white;

    // Start is called before the first frame update
    void Start()
    {
        logo.color = logoColor;
    }

    // Update is called once per frame
    void Update()
    {
        // The logo colour moves lerpMultiplier of the way to loadToColor each frame; once there, _SetScene loads.
        logo.color = Color.Lerp(logo.color, loadToColor, lerpMultiplier);
        if (logo.color == loadToColor)
        {
            SceneManager.LoadScene(_SetScene);
        }
    }
}
