/*
 * Runs the score page against a local HTTP score server on a free loopback port. ScorePage builds
 * the scene and calls Server to point the data sender's URLs at that port. Tests type on the key
 * buttons, click send, run the engine briefly, then check the labels and global state.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScoreTests : GameTest
{
    /// <summary>
    /// The server gets this secret in the passing tests, while a server built with any other secret
    /// is expected to refuse the upload.
    /// </summary>
    const string Secret = "YOUR_SECRET_KEY";
    HttpListener server;
    DataSendScript data;
    Text verbindung, platz;
    GameObject keyboard, send;

    static int FreePort()
    {
        // Port 0 lets the OS pick an unused port; the probe is stopped at once so the server can
        // bind it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    // Points the scene at a server of its own, or at a port where none listens.
    void Server(string secret)
    {
        int port = FreePort();
        if (secret != null) server = ScoreServer.Start(port, secret);
        string url = $"http://127.0.0.1:{port}/vrscore/";
        data.sAddScoreURL = url + "addscore.php?";
        data.sHighscoreURL = url + "display.php?";
        data.sPingURL = url + "ping.php?";
    }

    void ScorePage(string secret)
    {
        Add<LanguageTexte>("Language");
        MakeHand();
        verbindung = Label("Verbindung");
        platz = Label("Platz");
        data = Add<DataSendScript>("DataSend").Set("sVerbindungNO", verbindung);
        Server(secret);
        keyboard = Obj("Keyboard");
        // Only keys A, C and E exist, placed 10 units apart.
        foreach (var (key, x) in new[] { ("A", -10f), ("C", 0f), ("E", 10f) })
        {
            var k = Button("Key" + key, x, 0, 10);
            k.AddComponent<ButtonKeyScript>().Set("sKey", key);
            k.transform.SetParent(keyboard.transform);
        }
        var clear = Button("KeyX", 0, 10, 10);
        clear.AddComponent<ButtonXScript>();
        clear.transform.SetParent(keyboard.transform);
        send = Button("Send", 0, -10, 10);
        send.AddComponent<HUDBtnSendenScript>().Set("hSendData", data.gameObject).Set("sText", Label());
        Add<HUDScoreSendenScript>("ScoreSenden").Set("sErgebnisheader", Label()).Set("sScoreText", Label()).Set("sNameText", Label())
            .Set("sVerbindungNO", verbindung).Set("sScorePlatz", platz).Set("sInputName", Label("Name"))
            .Set("hBtnSend", send).Set("hKeyBoard", keyboard);
        // One step lets the components initialise before the first assertion.
        Engine.Step();
    }

    void Type(string keys)
    {
        // Each character must match a key object; Type("X") clicks the clear key.
        foreach (char c in keys) Click(GameObject.Find("Key" + c));
    }

    public override void Dispose()
    {
        // server is null when no server was started.
        server?.Stop();
        base.Dispose();
    }

    [Fact]
    public void KeysTypeNameXClearsSendStoresScoreAndShowsRank()
    {
        ScorePage(Secret);
        // The label shows no connection before anything is sent.
        Assert.Equal("Keine Verbindung", verbindung.text);
        Type("CAE");
        Assert.Equal("CAE", GlobalVar.globalPilotNameNEU);
        Type("X");
        Assert.Equal("", GlobalVar.globalPilotNameNEU);
        Type("ACE");
        Assert.Equal("ACE", GameObject.Find("Name").GetComponent<Text>().text);
        GlobalVar.globalScore = 160;
        Click(send);
        // A tenth of a second of engine time lets the request and the reply complete.
        Engine.Run(0.1f);
        // A score of 160 comes back as rank 1, shown as text in platz.
        Assert.Equal(1, GlobalVar.globalScoreTabellePlatz);
        Assert.Equal("1", platz.text);
        Assert.Equal("", verbindung.text);
        Assert.False(keyboard.activeSelf);
        Assert.False(send.activeSelf);
    }

    [Fact]
    public void WrongSecretIsRefusedAndShowsNoConnection()
    {
        ScorePage("another secret");
        Type("ACE");
        Click(send);
        Engine.Run(0.1f);
        Assert.Equal("Keine Verbindung", verbindung.text);
        // The rank stays 0, and the keyboard and send button stay active.
        Assert.Equal(0, GlobalVar.globalScoreTabellePlatz);
        Assert.True(keyboard.activeSelf && send.activeSelf);
    }

    [Fact]
    public void NoServerShowsNoConnection()
    {
        ScorePage(null);
        Type("ACE");
        Click(send);
        Engine.Run(0.1f);
        Assert.Equal("Keine Verbindung", verbindung.text);
        Assert.True(keyboard.activeSelf);
    }

    [Fact]
    public void HashIsLowerCaseHexMd5()
    {
        var script = Add<DataSendScript>("DataSend");
        // These are the MD5 digests of "abc" and of the empty string, written as lower-case hex.
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", script.Md5Sum("abc"));
        Assert.Equal("d41d8cd98f00b204e9800998ecf8427e", script.Md5Sum(""));
    }

    void Ping(string secret)
    {
        data = Add<DataSendScript>("DataSend").Set("sVerbindungNO", Label());
        Server(secret);
        Add<SendPingScript>("Ping").Set("hSendData", data.gameObject);
        // The ping goes out while the engine runs; the tests read its result from the captured
        // log.
        Engine.Run(0.1f);
    }

    [Fact]
    public void PingIsAnsweredByTheServer()
    {
        Ping(Secret);
        // The logged URL carries a pid parameter.
        Assert.Contains("Ping OK: " + data.sPingURL + "pid=", output.ToString());
    }

    [Fact]
    public void PingWithoutServerIsNotOk()
    {
        Ping(null);
        Assert.Contains("Ping not OK: ", output.ToString());
    }
}
