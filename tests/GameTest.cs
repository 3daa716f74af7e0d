// Shared set-up: each test starts a scene with the host's builders on a fresh engine stand-in and
// fresh Global state, as a new run of the program would, and drives it with the host's commands.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected readonly StringWriter Output = new StringWriter();
    private readonly string m_dataPath = Path.Combine(Path.GetTempPath(), "daikon-tests-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Global.m_maxLive = 3;
        Global.m_gameMode = Global.m_gameLevel = Global.m_experience = Global.m_adsCount = Global.m_hiScore = 0;
        Global.m_bPause = Global.m_bHalt = Global.m_bGameOver = Global.m_bTipOk = false;
        Global.m_bMusicOn = Global.m_bSoundOn = true;
        Environment.SetEnvironmentVariable("ADS_RESULT", null);
        Environment.SetEnvironmentVariable("PLAY_GAMES_SIGNIN", null);
        GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
        EngineHost.Reset();
        EngineHost.Output = Output;
        EngineHost.DataPath = m_dataPath;
        EngineHost.Seed(7);
    }

    public void Dispose()
    {
        EngineHost.Output = Console.Out;
        if (Directory.Exists(m_dataPath)) Directory.Delete(m_dataPath, true);
        Assert.DoesNotContain("Exception", Output.ToString());
    }

    protected static void Start(string scene) { Host.Start(scene); }

    protected static void Do(string command) { Host.Run(command); }

    protected static void Wait(float seconds) { Host.Run(FormattableString.Invariant($"wait {seconds}")); }

    // Steps frames until the condition holds; fails after the given game time.
    protected void WaitUntil(Func<bool> condition, float seconds = 20f)
    {
        for (int frames = (int)(seconds * 33f); !condition(); frames--)
        {
            string output = Output.ToString();
            Assert.True(frames > 0, "waited too long; the last output:\n" + output.Substring(Math.Max(0, output.Length - 3000)));
            EngineHost.Step();
        }
    }

    protected static T Find<T>(string name = null) where T : Component
    {
        return EngineHost.SceneObjects.Where(go => name == null || go.name == name).Select(go => go.GetComponent<T>()).First(c => c != null);
    }

    protected static GameObject FindObject(string path)
    {
        string[] names = path.Split('/');
        Transform root = EngineHost.SceneObjects.First(go => go.transform.parent == null && go.name == names[0]).transform;
        return names.Length == 1 ? root.gameObject : root.Find(string.Join("/", names.Skip(1))).gameObject;
    }

    // A click (swipe up) or right click (tap) on the centre of the object's collider.
    protected static void Click(Component target, bool tap = false)
    {
        Vector3 pixel = Camera.main.WorldToScreenPoint(target.GetComponent<Collider2D>().bounds.center);
        Do(FormattableString.Invariant($"{(tap ? "rclick" : "click")} {pixel.x} {pixel.y}"));
    }

    protected static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    protected static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
    }

    // A level-1 game (the tutorial done) once Ready-Go has passed.
    protected MainGame StartPlaying()
    {
        Global.m_gameLevel = GAMELEVEL.BEGINNER;
        Start("Game");
        MainGame game = Find<MainGame>();
        WaitUntil(() => Get<int>(game, "m_mainBranch") == 1);
        return game;
    }

    protected static Hole HoleNo(int holeNo)
    {
        return EngineHost.SceneObjects.Select(go => go.GetComponent<Hole>()).First(h => h != null && h.m_holeNo == holeNo);
    }

    // Puts the role in the hole, as MainGame deals it, and waits until it has shown up.
    protected Hole Place(int holeNo, int roleType)
    {
        Hole hole = HoleNo(holeNo);
        hole.Reset();
        hole.SetRoleType(roleType);
        WaitUntil(() => hole.m_bShowUpComplete, 5f);
        return hole;
    }

    protected static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }
}
