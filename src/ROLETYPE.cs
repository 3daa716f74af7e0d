/// <summary>
/// Role ids 0 to 12: EMPTY is 0, and the rest cover daikon and carrot kinds, items, the bomb, the
/// mole and the golden mole.
/// </summary>
public static class ROLETYPE
{
    public const int EMPTY = 0;
    public const int DAIKON = 1;
    public const int DAIKONKING = 2;
    public const int DAIKONCLOCK = 3;
    public const int DAIKONGLOVE = 4;
    public const int PINEAPPLE = 5;
    public const int CACTUS = 6;
    public const int BOMB = 7;
    public const int MOLE = 8;
    public const int GOLDENDAIKON = 9;
    public const int CARROT = 10;
    public const int CARROTKING = 11;
    public const int GOLDENMOLE = 12;
}
