using System.IO;
using UnityEngine;

public class I360Script : MonoBehaviour
{
    public int imageWidth = 1024;
    public bool saveAsJPEG = true;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
            // Die Bild-Acquise wird ausgelöst über die Taste P.
            byte[] imageBytes = I360Render.Capture(imageWidth, saveAsJPEG);
            if (imageBytes != null)
            {
                string path = Path.Combine(Application.persistentDataPath, "360render" + (saveAsJPEG ? ".jpeg" : ".png"));
                File.WriteAllBytes(path, imageBytes);

                //Pfad für die Datei wird ausgegeben in der Konsole
                Debug.Log("360 render saved to " + path);
            }
        }

    }
}
