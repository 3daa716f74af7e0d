/// <summary>
/// Snake difficulty runs from NONE (0) up to HARD (3).
/// </summary>
public static class SNAKELEVEL
{
    public const int NONE = 0;
    public const int EASY = 1;
    public const int NORMAL = 2;
    public const int HARD = 3;
}
