/// <summary>
/// Shared constants: mode ids, a 1/33 time scale, limits of 9 holes and 3 snakes, a glove time of
/// 10, and scores in which each hit costs three times its catch reward.
/// </summary>
public static class GAMEDEFINE
{
    public const int MODE1 = 0;
    public const int MODE2 = 1;

    public const float TIMESCALE = 1f / 33f;

    public const int MAXHOLES = 9;
    public const int MAXSNAKES = 3;

    public const int ITEMGLOVETIME = 10;

    public const int GOTDAIKONSCORE = 1;
    public const int HITDAIKONSCORE = -3;
    public const int GOTDAIKONKINGSCORE = 3;
    public const int HITDAIKONKINGSCORE = -9;
    public const int GOTCARROTSCORE = 2;
    public const int HITCARROTSCORE = -6;
    public const int GOTCARROTKINGSCORE = 4;
    public const int HITCARROTKINGSCORE = -12;
}
