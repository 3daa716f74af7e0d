// The game scene's jobs, played through the host's commands.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : GameTest
{
    [Fact]
    public void TutorialRunsToLevelOne()
    {
        // Global.m_gameLevel stays at the 0 the constructor set, unlike StartPlaying, which sets
        // BEGINNER, so the tutorial runs: hole 4 deals a daikon and the pause button stays hidden.
        Start("Game");
        Wait(0.1f);
        MainGame game = Find<MainGame>();
        Hole hole = HoleNo(4);
        WaitUntil(() => hole.m_roleType == ROLETYPE.DAIKON && hole.m_bShowUpComplete);
        Assert.False(Find<Pause>().GetComponent<SpriteRenderer>().enabled);

        // A plain Click is a swipe up that pulls; the hole then turns to a mole, which gets a tap,
        // and the bite that follows is ended by the shake command.
        Click(hole);
        WaitUntil(() => hole.m_roleType == ROLETYPE.MOLE && hole.m_bShowUpComplete);
        Click(hole, tap: true);
        WaitUntil(() => Get<bool>(game, "m_bBiteHurt"));
        Do("shake");
        Wait(0.2f);

        // The tutorial must end at BEGINNER with all 3 lives and a score of 0, so the bite taken
        // in it costs nothing, and with the pause button drawn.
        Assert.Equal(GAMELEVEL.BEGINNER, Global.m_gameLevel);
        Assert.Equal(3, Get<int>(game, "m_live"));
        Assert.True(Find<Pause>().GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(0, Get<int>(game, "m_score"));
    }

    [Fact]
    public void PullingADaikonScoresAndHittingOneCosts()
    {
        MainGame game = StartPlaying();
        // The first swipe goes to the hole Place returned, and the second finds that hole again by
        // number; only after both does the test wait for a score of 3, which the first score digit
        // must show.
        Click(Place(4, ROLETYPE.DAIKONKING));
        Click(HoleNo(4));
        WaitUntil(() => Get<int>(game, "m_score") == 3);
        Assert.Equal("3", FindObject("Score/Digit0").GetComponent<SpriteRenderer>().sprite.name);

        Click(Place(4, ROLETYPE.DAIKON), tap: true);
        WaitUntil(() => Get<int>(game, "m_score") == 0);
        Assert.Contains("sound: Sounds/Sound05", Output.ToString());
    }

    [Fact]
    public void AVegetableLeftInItsHoleTurnsIntoAMole()
    {
        StartPlaying();
        Hole hole = Place(4, ROLETYPE.CARROT);
        // The carrot is never clicked, and the second wait is needed because the role turns to
        // MOLE before the mole has finished showing up.
        WaitUntil(() => hole.m_roleType == ROLETYPE.MOLE, 5f);
        WaitUntil(() => hole.m_bShowUpComplete, 2f);
        Assert.StartsWith("mole", hole.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void PullingAPricklyRoleCostsALife()
    {
        MainGame game = StartPlaying();
        Click(Place(4, ROLETYPE.PINEAPPLE));
        Wait(0.6f);
        Assert.Equal(2, Get<int>(game, "m_live"));
        Assert.Contains("sound: Sounds/Sound16", Output.ToString());
    }

    [Fact]
    public void AMoleLeftAloneScratchesAndGoesBack()
    {
        MainGame game = StartPlaying();
        Hole hole = Place(4, ROLETYPE.MOLE);
        // Left unclicked, the mole must scratch within 6 seconds for one life, 3 down to 2, and
        // then leave its hole empty with the scratch hidden.
        WaitUntil(() => Get<bool>(game, "m_bScratchHurt"), 6f);
        Assert.Equal(2, Get<int>(game, "m_live"));
        Assert.True(Find<Scratch>().GetComponent<SpriteRenderer>().enabled);
        WaitUntil(() => hole.m_roleType == ROLETYPE.EMPTY, 5f);
        Assert.False(Find<Scratch>().m_bShow);
    }

    [Fact]
    public void APulledMoleBitesUntilThePhoneIsShaken()
    {
        MainGame game = StartPlaying();
        Click(Place(4, ROLETYPE.MOLE));
        WaitUntil(() => Get<bool>(game, "m_bBiteHurt"), 3f);
        Assert.Equal(2, Get<int>(game, "m_live"));
        // Two seconds without a shake must leave the bite going, so only the shake ends it.
        Wait(2f);
        Assert.True(Get<bool>(game, "m_bBiteHurt"));

        Do("shake");
        Wait(0.1f);
        Assert.False(Get<bool>(game, "m_bBiteHurt"));
        Assert.Contains("sound: Sounds/Sound08", Output.ToString());
    }

    [Fact]
    public void HittingABombExplodesForThreeLives()
    {
        MainGame game = StartPlaying();
        Click(Place(4, ROLETYPE.BOMB), tap: true);
        // No wait comes between the tap and this check, so the explosion has to start within the
        // click command itself.
        Assert.True(Find<TriangleEffect>().m_bExplode);
        WaitUntil(() => Global.m_bGameOver, 10f);
        Assert.Equal(0, Get<int>(game, "m_live"));
        Assert.Contains("sound: Sounds/Sound03", Output.ToString());

        // The rays that grew with the explosion are back to their size for the next effect.
        TriangleEffect effect = Find<TriangleEffect>();
        WaitUntil(() => !effect.m_bExplode, 5f);
        Assert.All(Get<List<GameObject>>(effect, "m_triangleList"), triangle => Assert.Equal(Vector3.one, triangle.transform.localScale));
    }

    [Fact]
    public void TheGloveDaikonStartsTheGloveWhichSparesALife()
    {
        MainGame game = StartPlaying();
        Hole hole = Place(4, ROLETYPE.DAIKONGLOVE);
        Click(hole);
        Wait(0.1f);
        Assert.False(hole.m_bPullOut);
        Click(hole);
        ItemGlove glove = Find<ItemGlove>();
        WaitUntil(() => glove.m_bWork, 3f);

        Click(Place(1, ROLETYPE.CACTUS));
        Wait(0.6f);
        Assert.Equal(3, Get<int>(game, "m_live"));
    }

    [Fact]
    public void ExperienceRaisesTheLevelAndTheSnakesComeOut()
    {
        MainGame game = StartPlaying();
        // Experience is set just before a pull and the level is checked with no wait after it, so
        // it must rise within the click: 200 gives EASY and 500 gives NORMAL.
        Global.m_experience = 200;
        Click(Place(4, ROLETYPE.DAIKON));
        Assert.Equal(GAMELEVEL.EASY, Global.m_gameLevel);
        Global.m_experience = 500;
        Click(Place(4, ROLETYPE.DAIKON));
        Assert.Equal(GAMELEVEL.NORMAL, Global.m_gameLevel);

        Snake[] snakes = EngineHost.SceneObjects.Select(go => go.GetComponent<Snake>()).Where(s => s != null).ToArray();
        WaitUntil(() => snakes.Count(s => s.m_bMove) == 2, 1f);
        Snake snake = null;
        // The snake that is swiped is the first moving one found within 0.8 units of x = 0, and
        // the swipe must bring a bite costing one life.
        WaitUntil(() => (snake = snakes.FirstOrDefault(s => s.m_bMove && Mathf.Abs(s.transform.position.x) < 0.8f)) != null, 20f);
        Click(snake);
        WaitUntil(() => Get<bool>(game, "m_bBiteHurt"), 1f);
        Assert.Equal(2, Get<int>(game, "m_live"));
    }

    [Fact]
    public void ABonusRoundCountsSwipesIntoScoreAndHeals()
    {
        MainGame game = StartPlaying();
        // One life is taken so that the bonus can be seen to heal, and a bonus count of 1 makes
        // the next pull start the bonus level.
        Call(game, "AddLive", -1);
        Set(game, "m_bonusGameCount", 1);
        Click(Place(4, ROLETYPE.DAIKON));
        Assert.Equal(GAMELEVEL.BONUS, Global.m_gameLevel);
        for (int i = 0; i < GAMEDEFINE.MAXHOLES; i++) HoleNo(i).Reset();

        WaitUntil(() => Global.m_bHalt, 3f);
        WaitUntil(() => Camera.main.orthographicSize < 1.9f, 1f);
        WaitUntil(() => !Global.m_bHalt, 5f);
        Assert.Equal("3", FindObject("BonusTime/Digit0").GetComponent<SpriteRenderer>().sprite.name);

        Hole[] holes = Enumerable.Range(0, GAMEDEFINE.MAXHOLES).Select(HoleNo).ToArray();
        // While the bonus branch is 2, each fully shown golden daikon is swiped; otherwise one
        // step of 1/33 second runs, the frame rate WaitUntil also counts on.
        while (Get<int>(game, "m_bonusBranch") == 2)
        {
            Hole golden = holes.FirstOrDefault(h => h.m_roleType == ROLETYPE.GOLDENDAIKON && h.m_bShowUpComplete);
            if (golden != null) Click(golden); else Wait(0f + 1f / 33f);
        }
        int pulls = Get<int>(game, "m_bonusPullCount");
        Assert.True(pulls >= 30, "pulls: " + pulls);
        int score = Get<int>(game, "m_score");

        WaitUntil(() => !Get<bool>(game, "m_bBonus"), 20f);
        Wait(0.2f);
        // After the bonus, the score must grow by exactly the pull count, one point per pull, and
        // the lives be back at 3.
        Assert.Equal(score + pulls, Get<int>(game, "m_score"));
        Assert.Equal(3, Get<int>(game, "m_live"));
        Assert.Equal(GAMELEVEL.BEGINNER, Global.m_gameLevel);
        Assert.False(FindObject("BonusHeal").activeSelf);
    }

    [Fact]
    public void PauseThenResume()
    {
        StartPlaying();
        Click(Find<Pause>());
        // The Resume collider being enabled is taken as the sign that the menu is up and can be
        // clicked.
        GameObject resume = FindObject("MenuPause/Resume");
        WaitUntil(() => resume.GetComponent<BoxCollider2D>().enabled, 3f);
        Assert.True(Global.m_bPause);
        Assert.True(Find<DarkScreen>().GetComponent<SpriteRenderer>().enabled);

        Click(resume.transform);
        Wait(0.5f);
        Assert.False(Global.m_bPause);
        Assert.False(resume.GetComponent<BoxCollider2D>().enabled);
        Assert.True(Find<Pause>().GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void PauseThenMainReturnsToTitle()
    {
        StartPlaying();
        Click(Find<Pause>());
        GameObject main = FindObject("MenuPause/Main");
        WaitUntil(() => main.GetComponent<BoxCollider2D>().enabled, 3f);
        Click(main.transform);
        Wait(0.5f);
        Assert.Equal("Title", EngineHost.CurrentScene);
    }

    private void LoseTheGame()
    {
        Click(Place(4, ROLETYPE.BOMB), tap: true);
        WaitUntil(() => Global.m_bGameOver, 10f);
    }

    [Fact]
    public void GameOverThenReplayThenMain()
    {
        MainGame game = StartPlaying();
        // This pull gives Replay a score to clear, and the MainGame taken at the start is read
        // again after Replay, so play must restart in that same object.
        Click(Place(3, ROLETYPE.DAIKON));
        LoseTheGame();
        GameObject replay = FindObject("MenuGameOver/Replay");
        WaitUntil(() => replay.GetComponent<BoxCollider2D>().enabled, 5f);
        Click(replay.transform);
        WaitUntil(() => Get<int>(game, "m_mainBranch") == 1, 5f);
        Assert.False(Global.m_bGameOver);
        Assert.Equal(3, Get<int>(game, "m_live"));
        Assert.Equal(0, Get<int>(game, "m_score"));

        LoseTheGame();
        GameObject main = FindObject("MenuGameOver/Main");
        WaitUntil(() => main.GetComponent<BoxCollider2D>().enabled, 5f);
        Click(main.transform);
        Wait(0.5f);
        Assert.Equal("Title", EngineHost.CurrentScene);
    }

    [Fact]
    public void GameOverShowsTheAdOnceTheAdCountRunsOut()
    {
        StartPlaying();
        // With the ad count at 1, this game over must open the UnityAds scene, come back to Game
        // within a second and leave a new count from 4 to 6.
        Global.m_adsCount = 1;
        LoseTheGame();
        WaitUntil(() => EngineHost.CurrentScene == "UnityAds", 5f);
        WaitUntil(() => EngineHost.CurrentScene == "Game", 1f);
        Assert.InRange(Global.m_adsCount, 4, 6);
    }

    [Fact]
    public void TheHiScoreIsSavedReadBackAndPostedWhenSignedIn()
    {
        MainGame game = StartPlaying();
        // GameTest's constructor signs out of Play Games, so signing in here is what lets the
        // leaderboard post show in the output.
        Social.localUser.Authenticate(success => { });
        Click(Place(4, ROLETYPE.DAIKON));
        WaitUntil(() => Global.m_hiScore == 1, 3f);
        Assert.Contains("leaderboard: " + GooglePlayCCN.leaderboard_the_best + " best 1", Output.ToString());

        // A new run is imitated by resetting the engine and zeroing the held hi-score, so the 1
        // read back must come from what was saved.
        EngineHost.Reset();
        Global.m_hiScore = 0;
        Start("Game");
        Wait(0.1f);
        Assert.Equal(1, Global.m_hiScore);
        Assert.Equal("1", FindObject("HiScore/Digit0").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void TheBackKeyReturnsToTitle()
    {
        StartPlaying();
        Do("key Escape");
        Wait(0.1f);
        Assert.Equal("Title", EngineHost.CurrentScene);
    }
}
