/*
 * Each frame copies shared GlobalVar values (shots, altitude, score) into HUD texts and turns the
 * compass graphic to the stored heading. Start shows the level number and records the starting
 * score. Whenever the score changes, Update shows the gain, and the plus text keeps that gain
 * until the next change.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDLevelScript : MonoBehaviour
{
    [SerializeField]
    private Text sScore;
    [SerializeField]
    private Text sPlusScore;
    [SerializeField]
    private Text sSchuss;
    [SerializeField]
    private Text sHoehe;
    [SerializeField]
    private Text sLevel;

    [SerializeField]
    private RectTransform iKompass;
    Vector3 nAngles;

    int nTmpPunkte;
    int nPunkte;
    int nDivPunkte;

    // Start is called before the first frame update
    void Start()
    {
        sLevel.text = GlobalVar.globalLevel.ToString();
        nTmpPunkte = GlobalVar.globalPunkte;
    }

    // Update is called once per frame
    void Update()
    {
        sSchuss.text = GlobalVar.globalSchuss.ToString();

        nAngles = transform.rotation.eulerAngles;
        // Keeps this object's own x and y angles and takes only the z angle from the stored
        // heading, so the graphic turns flat in the HUD plane.
        iKompass.rotation = Quaternion.Euler(nAngles.x, nAngles.y, GlobalVar.globalKompass);

        sHoehe.text = GlobalVar.globalFlugHoehe.ToString();

        nPunkte = GlobalVar.globalPunkte;
        sScore.text = nPunkte.ToString();
        if (nTmpPunkte != nPunkte)
        {
            // For example, a baseline of 150 and a score of 200 shows "+ 50"; the baseline then
            // moves to 200 so the next change is measured from there.
            nDivPunkte = nPunkte - nTmpPunkte;
            nTmpPunkte = nPunkte;
            sPlusScore.text = "+ " + nDivPunkte.ToString();
        }
    }
}
