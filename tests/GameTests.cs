// The game scene's jobs, played through the host's commands.
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : GameTest
{
    [Fact]
    public void TutorialRunsToLevelOne()
    {
        Start("Game");
        Wait(0.1f);
        MainGame game = Find<MainGame>();
        Hole hole = HoleNo(4);
        WaitUntil(() => hole.m_roleType == ROLETYPE.DAIKON && hole.m_bShowUpComplete);
        Assert.False(Find<Pause>().GetComponent<SpriteRenderer>().enabled);

        Click(hole);
        WaitUntil(() => hole.m_roleType == ROLETYPE.MOLE && hole.m_bShowUpComplete);
        Click(hole, tap: true);
        WaitUntil(() => Get<bool>(game, "m_bBiteHurt"));
        Do("shake");
        Wait(0.2f);

        Assert.Equal(GAMELEVEL.BEGINNER, Global.m_gameLevel);
        Assert.Equal(3, Get<int>(game, "m_live"));
        Assert.True(Find<Pause>().GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(0, Get<int>(game, "m_score"));
    }

    [Fact]
    public void PullingADaikonScoresAndHittingOneCosts()
    {
        MainGame game = StartPlaying();
        Click(Place(4, ROLETYPE.DAIKONKING));
        Click(HoleNo(4));
        WaitUntil(() => Get<int>(game, "m_score") == 3);
        Assert.Equal("3", FindObject("Score/Digit0").GetComponent<SpriteRenderer>().sprite.name);

        Click(Place(4, ROLETYPE.DAIKON), tap: true);
        WaitUntil(() => Get<int>(game, "m_score") == 0);
        Assert.Contains("sound: Sounds/Sound05", Output.ToString());
    }
}
