// The rules the jobs rest on: control codes, number alignment, gestures, the roles' set-up per
// level, and the clamps of lives and score.
using System.Linq;
using UnityEngine;
using Xunit;

public class RulesTests : GameTest
{
    /// <summary>
    /// Short aliases for the control codes keep each InlineData row readable; they stay constants,
    /// so attribute arguments can use them.
    /// </summary>
    private const int L = CTRLCODE.LABEL, LOOP = CTRLCODE.LOOP, HALT = CTRLCODE.HALT, END = CTRLCODE.END;

    // The sprite shown after Start and after each later frame; "-" while hidden.
    private static string Play(int[] codes, int label, int frames, out CodeAnimation anim)
    {
        GameObject go = new GameObject("Anim");
        SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
        anim = new CodeAnimation();
        // The four sprites are named "0" to "3", so each entry in the shown string is the index of
        // the sprite on screen.
        anim.Init(go.transform, renderer, Enumerable.Range(0, 4).Select(i => EngineHost.MakeSprite(i.ToString(), 1f, 1f)).ToArray(), codes);
        anim.Start(label);
        string shown = "";
        // The loop runs frames + 1 times: the first entry is recorded right after Start, with no
        // UpdateSprite call.
        for (int i = 0; i <= frames; i++)
        {
            if (i > 0) anim.UpdateSprite();
            shown += (renderer.enabled ? renderer.sprite.name : "-") + " ";
        }
        // Trim drops the space left after the last entry.
        return shown.Trim();
    }

    /// <summary>
    /// Each row gives codes, a starting label and the sprite expected per frame. The third row asks
    /// for label 7, which no LABEL code declares, and expects the same output as label 0. The sixth
    /// row's "0 0 0 1 1" is a single fixed sequence, so the time it checks must come out the same
    /// on every run.
    /// </summary>
    [Theory]
    [InlineData(new[] { L, 0, 2, 1, 2, HALT, L, 2, 1, LOOP, -1, END }, 0, "0 0 1 1 1 1")]
    [InlineData(new[] { L, 0, 2, 1, 2, HALT, L, 2, 1, LOOP, -1, END }, 1, "2 2 2 2 2 2")]
    [InlineData(new[] { L, 0, 2, 1, 2, HALT, L, 2, 1, LOOP, -1, END }, 7, "0 0 1 1 1 1")]
    [InlineData(new[] { L, 0, 1, 1, 1, LOOP, 2, 2, 1, HALT, END }, 0, "0 1 0 1 0 1 2 2")]
    [InlineData(new[] { L, 0, 1, CTRLCODE.GOTOLABEL, 1, 0, 1, L, 3, 1, HALT, END }, 0, "0 0 3 3")]
    [InlineData(new[] { L, 0, 0, 3, 4, 1, 1, HALT, END }, 0, "0 0 0 1 1")]
    [InlineData(new[] { L, 0, 1, CTRLCODE.HIDE, 1, 1, CTRLCODE.SHOWUP, 2, 1, HALT, END }, 0, "0 - 2 2")]
    public void ControlCodesPlayLabelsLoopsJumpsHaltsAndRandomTimes(int[] codes, int label, string shown)
    {
        CodeAnimation anim;
        // The frame count is one less than the number of entries, because Play also records the
        // state before the first update.
        Assert.Equal(shown, Play(codes, label, shown.Split(' ').Length - 1, out anim));
    }

    [Fact]
    public void ASignalLastsUntilTheNextLabelStarts()
    {
        CodeAnimation anim;
        // Two frames after Start the codes have run past SIGNAL to HALT. The signal is still set,
        // even though playback has stopped.
        Play(new[] { L, 0, 1, CTRLCODE.SIGNAL, (int)Role.Signal.THIRD, 1, 1, HALT, END }, 0, 2, out anim);
        Assert.Equal((int)Role.Signal.THIRD, anim.m_signal);
        Assert.False(anim.m_bPlaying);
        // Only starting a label clears the signal, back to -1.
        anim.Start(0);
        Assert.Equal(-1, anim.m_signal);
    }

    [Fact]
    public void NumbersAlignLeftAndRightAndIgnoreTooManyDigits()
    {
        // Each child gets a SpriteRenderer and is parented to the prefab, so Instantiate copies
        // the digit slots along with the component.
        GameObject prefab = EngineHost.MakePrefab("Numbers");
        Numbers template = prefab.AddComponent<Numbers>();
        template.m_spriteNumbers = Enumerable.Range(0, 10).Select(i => EngineHost.MakeSprite(i.ToString(), 1f, 1f)).ToArray();
        template.m_spriteObjects = Enumerable.Range(0, 4).Select(i => new GameObject("Digit" + i)).ToArray();
        template.m_scoreIcon = new GameObject("Icon");
        foreach (GameObject child in template.m_spriteObjects.Append(template.m_scoreIcon))
        {
            child.AddComponent<SpriteRenderer>();
            child.transform.parent = prefab.transform;
        }
        Numbers numbers = ((GameObject)Object.Instantiate(prefab)).GetComponent<Numbers>();
        // "_" marks a slot with no sprite, so empty slots can be told apart from digit sprites.
        System.Func<string> digits = () => string.Join(" ", numbers.m_spriteObjects.Select(d => d.GetComponent<SpriteRenderer>().sprite?.name ?? "_"));

        numbers.Show(42, 4, true);
        Assert.Equal("4 2 _ _", digits());
        // 12345 has five digits but there are only four slots. The display must keep the earlier
        // "4 2".
        numbers.Show(12345, 4, true);
        Assert.Equal("4 2 _ _", digits());
        // Here the last slot is filled and the first is empty, unlike the left-aligned 42 above.
        numbers.ShowCurrentSlashMax(7, 10);
        Assert.Equal("_ 7 1 0", digits());
    }

    private class Receiver : MonoBehaviour
    {
        /// <summary>
        /// A value of -1 means no touch reached the target.
        /// </summary>
        public int m_z = -1;

        private void OnObjectTouch(Vector3 touchData) { m_z = (int)touchData.z; }
    }

    /// <summary>
    /// Every gesture starts at screen point 270,840, which must land on the target's collider.
    /// Distance matters: an upward swipe of 100 gives 1, one of 60 gives 5, and one of 30 gives 0.
    /// A zero-length swipe and a right click both give 0.
    /// </summary>
    [Theory]
    [InlineData("swipe 270 840 270 940", 1)]
    [InlineData("swipe 270 840 270 740", 0)]
    [InlineData("swipe 270 840 170 840", 3)]
    [InlineData("swipe 270 840 370 840", 4)]
    [InlineData("swipe 270 840 270 900", 5)]
    [InlineData("swipe 270 840 270 870", 0)]
    [InlineData("swipe 270 840 270 840", 0)]
    [InlineData("click 270 840", 1)]
    [InlineData("rclick 270 840", 0)]
    public void GesturesReachWhatTheyBeginOnWithTheirDirection(string gesture, int z)
    {
        Start("Title");
        Wait(0.1f);
        GameObject target = new GameObject("Target");
        // The target is placed at world position 0, 1.5 with a 0.5 square collider. The gestures'
        // start point must hit this box.
        target.transform.position = new Vector3(0f, 1.5f, -1f);
        target.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
        Receiver receiver = target.AddComponent<Receiver>();

        Do(gesture);
        Assert.Equal(z, receiver.m_z);
    }

    /// <summary>
    /// Rows pair a level and a requested role with the role type the hole ends up with, its swipe
    /// and tap counts, and its attack time. The third row asks for DAIKONCLOCK and expects
    /// DAIKONKING.
    /// </summary>
    [Theory]
    [InlineData(GAMELEVEL.TRAINING, ROLETYPE.DAIKON, ROLETYPE.DAIKON, 1, -1, 0f)]
    [InlineData(GAMELEVEL.TRAINING, ROLETYPE.MOLE, ROLETYPE.MOLE, -1, 1, 0f)]
    [InlineData(GAMELEVEL.BEGINNER, ROLETYPE.DAIKONCLOCK, ROLETYPE.DAIKONKING, 2, 1, 0f)]
    [InlineData(GAMELEVEL.BEGINNER, ROLETYPE.PINEAPPLE, ROLETYPE.PINEAPPLE, -1, 1, 0f)]
    [InlineData(GAMELEVEL.BEGINNER, ROLETYPE.BOMB, ROLETYPE.BOMB, 1, -1, 90f / 33f)]
    [InlineData(GAMELEVEL.NIGHTMARE, ROLETYPE.MOLE, ROLETYPE.MOLE, 1, 1, 60f / 33f)]
    [InlineData(GAMELEVEL.BONUS, ROLETYPE.GOLDENDAIKON, ROLETYPE.GOLDENDAIKON, -1, 1, 0f)]
    public void EachRoleIsSetUpForTheLevel(int level, int role, int roleType, int swipes, int taps, float attackTime)
    {
        Start("Game");
        Wait(0.1f);
        // The level is set before SetRoleType so that the set-up for this level is the one
        // checked.
        Global.m_gameLevel = level;
        Hole hole = HoleNo(0);
        // Attack time is cleared first, so a 0 expectation cannot pass on a value left from
        // earlier set-up.
        hole.m_attackTime = 0f;
        hole.SetRoleType(role);
        Assert.Equal(roleType, hole.m_roleType);
        Assert.Equal(swipes, hole.m_swipeUpCount);
        Assert.Equal(taps, hole.m_tapCount);
        // Attack times such as 90f / 33f are float fractions, so they are compared to four decimal
        // places.
        Assert.Equal(attackTime, hole.m_attackTime, 4);
    }

    [Fact]
    public void LivesAndScoreStayInTheirRanges()
    {
        MainGame game = StartPlaying();
        // Adding one life must give 3, so lives stay at 3 or below.
        Call(game, "AddLive", 1);
        Assert.Equal(3, Get<int>(game, "m_live"));
        Call(game, "AddScore", -5);
        Assert.Equal(0, Get<int>(game, "m_score"));
        // 100000 is clamped to 99999, just as -5 was clamped to 0 above.
        Call(game, "AddScore", 100000);
        Assert.Equal(99999, Get<int>(game, "m_score"));
        // Falling to 0 lives must also set the game-over flag.
        Call(game, "AddLive", -5);
        Assert.Equal(0, Get<int>(game, "m_live"));
        Assert.True(Global.m_bGameOver);
    }
}
