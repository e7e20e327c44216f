// The start: does the engine's part for the scripts.
using System;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Named to match the AvatarName set below; the printed Y rotation is read from this
        // object.
        var avatar = new GameObject("Avatar");
        var rect = new GameObject();
        rect.AddComponent<AvatarRect>().AvatarName = "Avatar";
        var npc = new GameObject();
        var material = npc.AddComponent<MeshRenderer>().material;
        npc.AddComponent<BackGroundNpc>().m_list = new[] { "a", "b", "c" }.Select(n => new Texture2D { name = n }).ToArray();
        // 0.25 s is passed well within the 1 s of engine time that the 60 frames below advance.
        new GameObject("Timed").AddComponent<DestroyByTime>().m_Time = 0.25f;
        new GameObject().AddComponent<ShowFPS>();
        var http = new GameObject().AddComponent<HttpManager>();
        http.strDomain = "http://127.0.0.1:8000";
        new GameObject().AddComponent<SimpleQuery>().dbManager = new SimpleSQL.SimpleSQLManager();

        for (int i = 0; i < 60; i++) Engine.Frame();
        // SendMessage calls OnDrag by reflection on every script on rect.
        rect.SendMessage("OnDrag", new Vector2 { x = 45 });
        http.SendInfo();
        // The sleeps give the WWW request real time to finish, since a coroutine waiting on it
        // only steps on once its task completes.
        for (int i = 0; i < 10; i++) { Engine.Frame(); Thread.Sleep(20); }
        EnemyData.InitDayRefrensh();
        UMengManger.inter.Init();

        Console.WriteLine($@"AvatarRect: Y rotation {avatar.transform.eulerAngles.y}
BackGroundNpc: texture {material.mainTexture.name}
DestroyByTime: gone {GameObject.Find("Timed") == null}
ShowFPS: {GUI.lastLabel}
EnemyData: level {EnemyData.Level}, Ids {string.Join(",", EnemyData.GetDayRefresh().Select(r => r.Id))}
UMengManger: {Umeng.Analytics.appKey}, {Umeng.Analytics.channelId}, {Umeng.GA.level}");
    }
}
