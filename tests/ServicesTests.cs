// The leaderboard screen and the ad screen, with the sign-in and ad stand-ins' settings.
using System;
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest
{
    [Fact]
    public void SignedInTheScoreIsPostedAndTheBoardShown()
    {
        // The hi score is saved before the scene loads, so the leaderboard screen posts 12.
        Global.m_hiScore = 12;
        Global.SaveData();
        Start("Leaderboard");
        Wait(0.3f);
        Assert.Contains("sign-in: signed in", Output.ToString());
        Assert.Contains("leaderboard: " + GooglePlayCCN.leaderboard_the_best + " best 12", Output.ToString());
        Assert.Contains("leaderboard shown:", Output.ToString());
        Assert.False(Find<SpriteRenderer>("ErrorMsg").enabled);
        Assert.False(Find<SpriteRenderer>("LoadingMsg").enabled);

        // The back button must return to the title scene.
        Click(Find<ButtonMain>());
        Wait(0.5f);
        Assert.Equal("Title", EngineHost.CurrentScene);
    }

    [Fact]
    public void AFailedSignInShowsTheErrorMessage()
    {
        // With this setting sign-in fails. The error message must show, the board must stay
        // hidden, and the back button's collider must stay enabled.
        Environment.SetEnvironmentVariable("PLAY_GAMES_SIGNIN", "fail");
        Start("Leaderboard");
        Wait(0.3f);
        Assert.True(Find<SpriteRenderer>("ErrorMsg").enabled);
        Assert.DoesNotContain("leaderboard shown:", Output.ToString());
        Assert.True(Find<ButtonMain>().GetComponent<BoxCollider2D>().enabled);
    }

    /// <summary>
    /// Only a finished ad gives 3 lives; every other result leaves 2.
    /// </summary>
    [Theory]
    [InlineData("Finished", 3)]
    [InlineData("Skipped", 2)]
    [InlineData("Failed", 2)]
    [InlineData("NotReady", 2)]
    [InlineData("Unsupported", 2)]
    public void TheAdSetsTheLivesThenLoadsTheGame(string result, int lives)
    {
        Environment.SetEnvironmentVariable("ADS_RESULT", result);
        Start("UnityAds");
        WaitUntil(() => EngineHost.CurrentScene == "Game", 6f);
        Assert.Equal(lives, Global.m_maxLive);
        // Any ad count from 4 to 6 is accepted.
        Assert.InRange(Global.m_adsCount, 4, 6);
    }
}
