/*
 * Runs each script through Engine.Frame, which advances simulated time by a chosen frame length,
 * then checks what it changed. Static inputs such as PlayerPrefs and Application fields are set in
 * the test that reads them, and the HTTP test pairs frames with real delays so a local
 * HttpListener can answer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// One class, as the engine stand-in's state is static.
public class ScriptTests
{
    private static void Frames(int count, float frameTime = 1f / 60)
    {
        for (int i = 0; i < count; i++) Engine.Frame(frameTime);
    }

    [Fact]
    public void DragsAddUpOnTheAvatar()
    {
        var avatar = new GameObject("Avatar");
        var rect = new GameObject();
        rect.AddComponent<AvatarRect>().AvatarName = "Avatar";
        Frames(1);
        rect.SendMessage("OnDrag", new Vector2 { x = 10 });
        rect.SendMessage("OnDrag", new Vector2 { x = 20 });
        Assert.Equal(-30, avatar.transform.eulerAngles.y);
    }

    [Fact]
    public void NpcCyclesItsTextures()
    {
        var npc = new GameObject();
        var material = npc.AddComponent<MeshRenderer>().material;
        var t = new[] { new Texture2D(), new Texture2D(), new Texture2D() };
        npc.AddComponent<BackGroundNpc>().m_list = t;
        var shown = new List<Texture2D>();
        // Each 0.02 s frame is followed by a read; the order starts at the second texture and
        // wraps after the third.
        for (int i = 0; i < 4; i++) { Frames(1, 0.02f); shown.Add(material.mainTexture); }
        Assert.Equal(new[] { t[1], t[2], t[0], t[1] }, shown);
    }

    [Fact]
    public void DestroyByTimeWaitsItsTime()
    {
        new GameObject("Timed").AddComponent<DestroyByTime>().m_Time = 0.5f;
        // 25 frames of 1/60 s are about 0.417 s, short of 0.5 s; ten more reach about 0.583 s,
        // past it.
        Frames(25);
        Assert.NotNull(GameObject.Find("Timed"));
        Frames(10);
        Assert.Null(GameObject.Find("Timed"));
    }

    [Fact]
    public void ShowFpsLabelsTheFrameRate()
    {
        new GameObject().AddComponent<ShowFPS>();
        // 70 frames of 1/64 s add up to about 1.09 s, so more than one simulated second passes at
        // 64 frames per second.
        Frames(70, 1f / 64);
        Assert.Equal("64", GUI.lastLabel);
    }

    [Fact]
    public void EnemyDataReadsTheNextLevelsDay()
    {
        PlayerPrefs.SetInt("MaxFinish", 1);
        EnemyData.InitDayRefrensh();
        // Sorting the Ids keeps the check free of row order; Level 2 is one past the stored
        // MaxFinish of 1.
        Assert.Equal(new[] { 3, 5 }, EnemyData.GetDayRefresh().Select(r => r.Id).Order());
        Assert.Equal(2, EnemyData.Level);
    }

    [Fact]
    public void UMengStartsWithThePlatformsKey()
    {
        Application.platform = RuntimePlatform.Android;
        UMengManger.inter.Init();
        Assert.Equal(("YOUR_UMENG_ANDROID_APP_KEY", "Google Play"), (Umeng.Analytics.appKey, Umeng.Analytics.channelId));
        Application.platform = RuntimePlatform.LinuxPlayer;
        UMengManger.inter.Init();
        Assert.Equal(("YOUR_UMENG_IOS_APP_KEY", "App Store", "Start"), (Umeng.Analytics.appKey, Umeng.Analytics.channelId, Umeng.GA.level));
    }

    [Fact]
    public async Task HttpManagerSendsTheIdOnceOverLan()
    {
        // Binding port 0 lets the OS pick a free port, which is released so HttpListener can take
        // it.
        var port = new TcpListener(IPAddress.Loopback, 0);
        port.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
        port.Stop();
        using var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        var paths = new List<string>();
        _ = Task.Run(async () => { while (true) { var c = await listener.GetContextAsync(); paths.Add(c.Request.Url.AbsolutePath); c.Response.Close(); } });
        var http = new GameObject().AddComponent<HttpManager>();
        http.strDomain = url.TrimEnd('/');
        async Task Send()
        {
            http.SendInfo();
            // Forty frames with 10 ms real delays give the request task time to complete and the
            // coroutine time to step past it.
            for (int i = 0; i < 40; i++) { Engine.Frame(); await Task.Delay(10); }
        }
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        await Send();
        Assert.Empty(paths);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        await Send();
        await Send();
        // Carrier data sends nothing; two sends on LAN give one request, at the device id path.
        Assert.Equal(new[] { "/" + SystemInfo.deviceUniqueIdentifier }, paths);
    }
}
