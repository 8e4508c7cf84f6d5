/*
 * Stores the score, pilot name and level as JSON in one file under persistentDataPath, and loads
 * them back into GlobalVar. SaveFile and ResetFile overwrite the whole file, and LoadFile copies
 * its three fields into the globals.
 */
using System.IO;
using UnityEngine;

public class SaveLoadScript : MonoBehaviour
{
    public SaveLoadScript()
    {
    }

    [System.Serializable]
    public class GameData
    {
        public int nScore;
        public string sName;
        public int nLevel;

        public GameData(int s, string n, int l)
        {
            nScore = s;
            sName = n;
            nLevel = l;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SaveFile()
    {
        // Every method uses this same path, so a save is what LoadFile reads next.
        string path = Application.persistentDataPath + "/bkstukavr.dat";
        FileStream file;

        if (File.Exists(path)) file = File.OpenWrite(path);
        else file = File.Create(path);

        // Stores the next level: globalLevel 3 is written as 4, and LoadFile then sets globalLevel
        // to 4.
        GameData data = new GameData(GlobalVar.globalScore, GlobalVar.globalPilotName, GlobalVar.globalLevel+1);

        // OpenWrite keeps existing bytes, so the file is truncated first; otherwise a shorter JSON
        // would leave the tail of an older, longer one.
        file.SetLength(0);
        StreamWriter writer = new StreamWriter(file);
        writer.Write(JsonUtility.ToJson(data));
        writer.Close();
    }

    public void ResetFile()
    {
        string path = Application.persistentDataPath + "/bkstukavr.dat";
        FileStream file;

        if (File.Exists(path)) file = File.OpenWrite(path);
        else file = File.Create(path);

        // Reset state: score 0, name "Pilot", level 1.
        GameData data = new GameData(0, "Pilot", 1);

        file.SetLength(0);
        StreamWriter writer = new StreamWriter(file);
        writer.Write(JsonUtility.ToJson(data));
        writer.Close();
    }

    public void LoadFile()
    {
        string path = Application.persistentDataPath + "/bkstukavr.dat";
        FileStream file;

        if (File.Exists(path)) file = File.OpenRead(path);
        else
        {
            // With no file, an error is logged and the globals stay as they were.
            Debug.LogError("File not found");
            return;
        }

        StreamReader reader = new StreamReader(file);
        GameData data = JsonUtility.FromJson<GameData>(reader.ReadToEnd());
        reader.Close();

        // Overwrites all three globals from the file.
        GlobalVar.globalScore = data.nScore;
        GlobalVar.globalPilotName = data.sName;
        GlobalVar.globalLevel = data.nLevel;
    }
}
