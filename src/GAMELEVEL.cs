/// <summary>
/// Level ids 0 to 6; Training checks for 0 (TRAINING) and then sets 1 (BEGINNER).
/// </summary>
public static class GAMELEVEL
{
    public const int TRAINING = 0;
    public const int BEGINNER = 1;
    public const int EASY = 2;
    public const int NORMAL = 3;
    public const int HARD = 4;
    public const int NIGHTMARE = 5;
    public const int BONUS = 6;
}
