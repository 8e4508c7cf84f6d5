using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using UnityEngine.UI;

public class DataSendScript : MonoBehaviour
{
    [SerializeField] private Text sVerbindungNO;

    private string sSecretKey = "YOUR_SECRET_KEY";
    public string sAddScoreURL = "https://www.scores.example/stuka-vr/vrscore/addscore.php?"; //be sure to add a ? to your url
    public string sHighscoreURL = "https://www.scores.example/stuka-vr/vrscore/display.php?";
    public string sPingURL = "https://www.scores.example/stuka-vr/vrscore/ping.php?";

    // Use this for initialization
    void Start()
    {
    }

    public void SendData()
    {
        StartCoroutine(PostScores(GlobalVar.globalPilotNameNEU, GlobalVar.globalScore));
        StartCoroutine(GetScores(GlobalVar.globalPilotNameNEU));
        StartCoroutine(GetScores(GlobalVar.globalPilotNameNEU));
    }


    private IEnumerator PostScores(string name, int score)
    {
        //This connects to a server side script that will add the name and score.
        // Supply it with a string representing the players name and the players score.
        string hash = Md5Sum(name + score + sSecretKey);

        string post_url = sAddScoreURL + "name=" + WWW.EscapeURL(name) + "&score=" + score + "&hash=" + hash;

        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            sVerbindungNO.text = LanguageTexte.ScoreText2;
        }
        else
        {
            StartCoroutine(GetScores(GlobalVar.globalPilotNameNEU));
        }

    }

    public void SendPing()
    {
        StartCoroutine(PostPing(SystemInfo.deviceUniqueIdentifier));
    }

    private IEnumerator PostPing(string uid)
    {

        string hash = Md5Sum(uid + sSecretKey);

        string post_url = sPingURL + "pid=" + hash;
        // Post the URL to the site and create a download object to get the result.
        WWW hs_post = new WWW(post_url);
        yield return hs_post; // Wait until the download is done

        if (hs_post.error != null)
        {
            print("Ping not OK: " + hs_post.error);
        }
        else
        {
            print("Ping OK: " + post_url);
        }

    }

    // get the player's score table position from the server.
    // remember to use StartCoroutine when calling this function!
    private IEnumerator GetScores(string name)
    {

        sVerbindungNO.text = "Loading Scores ...";

        string post_url = sHighscoreURL + "name=" + WWW.EscapeURL(name);
        // Post the URL to the site and create a download object to get the result.
        WWW hs_get = new WWW(post_url);
        yield return hs_get; // Wait until the download is done

        if (hs_get.error != null)
        {
            sVerbindungNO.text = LanguageTexte.ScoreText2;
        }
        else
        {
            GlobalVar.globalScoreTabellePlatz = int.Parse(hs_get.text);
        }

    }

    // Create an md5 sum string of this string.
    public string Md5Sum(string strToEncrypt)
    {
        System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
        byte[] bytes = ue.GetBytes(strToEncrypt);

        // hash bytes
        System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(bytes);

        // Convert the hash bytes to a string (base 16)
        string hashString = "";

        for (int i = 0; i < hashBytes.Length; i++)
        {
            hashString += System.Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
        }

        return hashString.PadLeft(32, '0');
    }
}
