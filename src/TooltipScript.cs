using UnityEngine;
using UnityEngine.UI;

public class TooltipScript : MonoBehaviour
{
    public Text helpText;
    public Text toolTipText;

    public string helpString;
    public string toolTipString;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Shows the stored help and tooltip strings. OnVRExit clears both to empty.
    /// </summary>
    void OnVRMove()
    {
        helpText.text = helpString;
        toolTipText.text = toolTipString;
    }

    void OnVRExit()
    {
        helpText.text = string.Empty;
        toolTipText.text = string.Empty;
    }
}
