/// <summary>
/// Event ids 1 to 17: player swipe and tap, collecting each vegetable or item, mole bite and
/// scratch, swipe and tap counts, show-up completion and the bomb. Zero is not assigned to any
/// event.
/// </summary>
public static class HOLEEVENT
{
    public const int PLAYERSWIPEUP = 1;
    public const int PLAYERTAP = 2;
    public const int GOTDAIKON = 3;
    public const int GOTDAIKONKING = 4;
    public const int GOTCARROT = 5;
    public const int GOTCARROTKING = 6;
    public const int GOTDAIKONCLOCK = 7;
    public const int GOTDAIKONGLOVE = 8;
    public const int BITTENBYMOLE = 9;
    public const int GOTPINEAPPLE = 10;
    public const int GOTCACTUS = 11;
    public const int SWIPEUPCOUNT = 12;
    public const int TAPCOUNT = 13;
    public const int SHOWUPCOMPLETE = 14;
    public const int GOTGOLDENDAIKON = 15;
    public const int MOLESCRATCH = 16;
    public const int GOTBOMB = 17;
}
