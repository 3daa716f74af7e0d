// The title screen's five buttons.
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test starts on a freshly loaded title
    /// screen.
    /// </summary>
    public TitleTests()
    {
        Start("Title");
        Wait(0.2f);
    }

    [Fact]
    public void Game1LoadsTheGame()
    {
        // Buttons are found by their path under TitleMenu.
        Click(FindObject("TitleMenu/Game1").transform);
        Wait(0.5f);
        Assert.Equal("Game", EngineHost.CurrentScene);
        Assert.Equal(GAMEDEFINE.MODE1, Global.m_gameMode);
    }

    [Fact]
    public void Game2ShowsComingSoonUntilItHides()
    {
        ComingSoon comingSoon = Find<ComingSoon>();
        Click(FindObject("TitleMenu/Game2").transform);
        Wait(0.4f);
        Assert.True(comingSoon.m_bShowUp);
        Assert.True(comingSoon.GetComponent<SpriteRenderer>().enabled);
        // Coming Soon must hide by itself within five seconds, and the scene must stay on Title.
        WaitUntil(() => !comingSoon.m_bShowUp, 5f);
        Assert.False(comingSoon.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("Title", EngineHost.CurrentScene);
    }

    [Fact]
    public void MusicButtonTurnsTheMusicOffAndOn()
    {
        Transform music = FindObject("TitleMenu/Music").transform;
        Click(music);
        Wait(0.4f);
        Assert.False(Global.m_bMusicOn);
        Assert.Contains("stopped: Musics/Music01", Output.ToString());
        // Only the first six characters of the sprite name are compared.
        Assert.Equal("music2", music.GetComponent<SpriteRenderer>().sprite.name.Substring(0, 6));

        Click(music);
        Wait(0.4f);
        Assert.True(Global.m_bMusicOn);
        // The music start must be the last line written after the second click.
        Assert.EndsWith("music: Musics/Music01", Output.ToString().Trim());
    }

    [Fact]
    public void SoundButtonSilencesTheSoundEffects()
    {
        Click(FindObject("TitleMenu/Sound").transform);
        Wait(0.4f);
        Assert.False(Global.m_bSoundOn);

        // The output length is recorded so that the check below looks only at text written after
        // sound was turned off.
        int before = Output.ToString().Length;
        // Game2 is clicked here as an action taken after sound was turned off. No "sound:" line
        // may follow it.
        Click(FindObject("TitleMenu/Game2").transform);
        Wait(0.4f);
        Assert.DoesNotContain("sound:", Output.ToString().Substring(before));
    }

    [Fact]
    public void LeaderboardButtonLoadsTheLeaderboard()
    {
        Click(FindObject("TitleMenu/Leaderboard").transform);
        Wait(0.5f);
        Assert.Equal("Leaderboard", EngineHost.CurrentScene);
    }
}
