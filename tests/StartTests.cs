/*
 * Loads the intro scene, where the store check fails. The test checks that a quit layer shows at
 * once and that the quit flag is set only after about four seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void StoreCheckFailsShowsQuitLayerAndQuitsAfterFourSeconds()
    {
        SceneManager.Register(IntroScene.Name, IntroScene.Build);
        SceneManager.LoadScene(IntroScene.Name);
        Engine.Run(3);
        Assert.Contains("Not OK", output.ToString());
        Assert.NotNull(GameObject.Find("QuitLayer"));
        Assert.False(GlobalVar.globalViewQuit);
        // A 60-second limit still ends near four seconds, so the run stops once quitting is
        // requested.
        Engine.Run(60);
        Assert.True(GlobalVar.globalViewQuit);
        Assert.InRange(Time.time, 3.9f, 4.2f);
        Assert.Equal(IntroScene.Name, SceneManager.GetActiveScene().name);
    }
}
