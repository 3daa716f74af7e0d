/// <summary>
/// Control-code scripts that CodeAnimation plays, one array per animated object. The n-th LABEL is
/// label n; pairs are sprite index and frames at 33 per second (frames 0 takes a random count from
/// the next two values); every array closes with END. Roles in holes share a layout: 0 show-up and
/// idle, 1 pull, 2 hit, 3 pull-out, 4 and 5 going back after a hit, 6 attack.
/// </summary>
public static class ROLECTRLCODE
{
    // Role sprites: 0 idle, 1 blink, 2 pulled, 3 hit.
    public static int[] m_daikonCodes = new int[]
    {
        CTRLCODE.LABEL, 0, 0, 30, 60, 1, 4, CTRLCODE.LOOP, -1,            // 0 show-up and idle
        CTRLCODE.LABEL, 2, 3, 0, 2, 2, 3, CTRLCODE.GOTOLABEL, 0, 0, 1,    // 1 PULL
        CTRLCODE.LABEL, 3, 6, CTRLCODE.GOTOLABEL, 0, 0, 1,                // 2 HIT
        CTRLCODE.LABEL, 2, 33, CTRLCODE.LOOP, -1,                         // 3 PULLOUT
        CTRLCODE.LABEL, 3, 8, CTRLCODE.HALT,                              // 4 BACK1
        CTRLCODE.LABEL, 3, 33, CTRLCODE.LOOP, -1,                         // 5 BACK2
        CTRLCODE.LABEL,                                                   // 6 ATTACK: unused
        CTRLCODE.END
    };

    // The other roles in holes play the same codes with their own sprites.
    public static int[] m_daikonKingCodes = m_daikonCodes;
    public static int[] m_daikonClockCodes = m_daikonCodes;
    public static int[] m_daikonGloveCodes = m_daikonCodes;
    public static int[] m_pineappleCodes = m_daikonCodes;
    public static int[] m_cactusCodes = m_daikonCodes;

    // Bomb sprites: 0 idle, 1 blink, 2 and 3 burning fuse.
    public static int[] m_bombCodes = new int[]
    {
        CTRLCODE.LABEL, 0, 0, 30, 60, 1, 4, CTRLCODE.LOOP, -1,            // 0 show-up and idle
        CTRLCODE.LABEL, 2, 3, 0, 2, 2, 3, CTRLCODE.GOTOLABEL, 0, 0, 1,    // 1 PULL
        CTRLCODE.LABEL, 3, 6, CTRLCODE.GOTOLABEL, 0, 0, 1,                // 2 HIT
        CTRLCODE.LABEL, 2, 3, 3, 3, CTRLCODE.LOOP, -1,                    // 3 PULLOUT
        CTRLCODE.LABEL, 3, 8, CTRLCODE.HALT,                              // 4 BACK1
        CTRLCODE.LABEL, 0, 33, CTRLCODE.LOOP, -1,                         // 5 BACK2
        CTRLCODE.LABEL, 2, 3, 3, 3, CTRLCODE.LOOP, -1,                    // 6 ATTACK: fuse
        CTRLCODE.END
    };

    // Mole sprites: 0 idle, 1 blink, 2 angry, 3 hit, 4 paw raised, 5 paw striking.
    public static int[] m_moleCodes = new int[]
    {
        CTRLCODE.LABEL, 0, 0, 30, 60, 1, 4, CTRLCODE.LOOP, -1,            // 0 show-up and idle
        CTRLCODE.LABEL, 2, 3, 0, 2, 2, 3, CTRLCODE.GOTOLABEL, 0, 0, 1,    // 1 PULL
        CTRLCODE.LABEL, 3, 6, CTRLCODE.GOTOLABEL, 0, 0, 1,                // 2 HIT
        CTRLCODE.LABEL, 2, 33, CTRLCODE.LOOP, -1,                         // 3 PULLOUT
        CTRLCODE.LABEL, 3, 8, CTRLCODE.HALT,                              // 4 BACK1
        CTRLCODE.LABEL, 3, 33, CTRLCODE.LOOP, -1,                         // 5 BACK2
        CTRLCODE.LABEL, 4, 8, CTRLCODE.SIGNAL, 0, 5, 10,                  // 6 ATTACK: scratch lands,
            CTRLCODE.SIGNAL, 1, 0, 6, CTRLCODE.HALT,                      //   then back
        CTRLCODE.END
    };

    // Golden daikon: the hole layout, then 7 to 9 for the bonus role.
    public static int[] m_goldernDaikonCodes = new int[]
    {
        CTRLCODE.LABEL, 0, 0, 30, 60, 1, 4, CTRLCODE.LOOP, -1,            // 0 show-up and idle
        CTRLCODE.LABEL, 2, 3, 0, 2, 2, 3, CTRLCODE.GOTOLABEL, 0, 0, 1,    // 1 PULL
        CTRLCODE.LABEL, 3, 6, CTRLCODE.GOTOLABEL, 0, 0, 1,                // 2 HIT
        CTRLCODE.LABEL, 2, 33, CTRLCODE.LOOP, -1,                         // 3 PULLOUT
        CTRLCODE.LABEL, 3, 8, CTRLCODE.HALT,                              // 4 BACK1
        CTRLCODE.LABEL, 3, 33, CTRLCODE.LOOP, -1,                         // 5 BACK2
        CTRLCODE.LABEL,                                                   // 6 ATTACK: unused
        CTRLCODE.LABEL, CTRLCODE.POSYDELTA, 6, 0, 5,                      // 7 MOVEUPDOWN
            CTRLCODE.POSYDELTA, 0, 0, 5, CTRLCODE.LOOP, -1,
        CTRLCODE.LABEL, 2, 4, 0, 4, CTRLCODE.LOOP, -1,                    // 8 MOVEOUT
        CTRLCODE.LABEL, 2, 4, CTRLCODE.SKIP,                              // 9 SWIPEDOWN
            CTRLCODE.ADDPOSYDELTA, -10, 2, 1, CTRLCODE.LOOP, 10, CTRLCODE.HIDE, CTRLCODE.HALT,
        CTRLCODE.END
    };

    public static int[] m_carrotCodes = m_daikonCodes;
    public static int[] m_carrotKingCodes = m_daikonCodes;
    public static int[] m_goldernMoleCodes = m_daikonCodes;

    // Played with the mole's sprites (only 0 to 3, which every hole role has).
    public static int[] m_moleBiteCodes = new int[]
    {
        CTRLCODE.LABEL,                                                   // 0 unused
        CTRLCODE.LABEL,                                                   // 1 unused
        CTRLCODE.LABEL,                                                   // 2 unused
        CTRLCODE.LABEL,                                                   // 3 unused
        CTRLCODE.LABEL,                                                   // 4 unused
        CTRLCODE.LABEL,                                                   // 5 unused
        CTRLCODE.LABEL,                                                   // 6 unused
        CTRLCODE.LABEL, CTRLCODE.POSYDELTA, 5, 2, 4,                      // 7 MOVEUPDOWN: biting
            CTRLCODE.POSYDELTA, 0, 2, 4, CTRLCODE.LOOP, -1,
        CTRLCODE.LABEL,                                                   // 8 unused
        CTRLCODE.LABEL,                                                   // 9 unused
        CTRLCODE.LABEL, 3, 33, CTRLCODE.LOOP, -1,                         // 10 SWIPEUP: shaken off
        CTRLCODE.END
    };

    // Played with the snake's sprites.
    public static int[] m_snakeBiteCodes = new int[]
    {
        CTRLCODE.LABEL,                                                   // 0 unused
        CTRLCODE.LABEL,                                                   // 1 unused
        CTRLCODE.LABEL,                                                   // 2 unused
        CTRLCODE.LABEL,                                                   // 3 unused
        CTRLCODE.LABEL,                                                   // 4 unused
        CTRLCODE.LABEL,                                                   // 5 unused
        CTRLCODE.LABEL,                                                   // 6 unused
        CTRLCODE.LABEL, CTRLCODE.POSYDELTA, 5, 0, 4,                      // 7 MOVEUPDOWN: biting
            CTRLCODE.POSYDELTA, 0, 1, 4, CTRLCODE.LOOP, -1,
        CTRLCODE.LABEL,                                                   // 8 unused
        CTRLCODE.LABEL,                                                   // 9 unused
        CTRLCODE.LABEL, 1, 33, CTRLCODE.LOOP, -1,                         // 10 SWIPEUP: shaken off
        CTRLCODE.END
    };

    // Player sprites: 0 hand, 1 hand tapping, 2 hand swiping, 3 gloved hand, 4 hand hurt,
    // 5 gloved hand hurt.
    public static int[] m_playerCodes = new int[]
    {
        CTRLCODE.LABEL,                                                   // 0 unused
        CTRLCODE.LABEL,                                                   // 1 unused
        CTRLCODE.LABEL,                                                   // 2 unused
        CTRLCODE.LABEL, 0, 3, 1, 5, CTRLCODE.HIDE, CTRLCODE.HALT,         // 3 TAP
        CTRLCODE.LABEL, 0, 3, 2, 8, CTRLCODE.HIDE, CTRLCODE.HALT,         // 4 SWIPEUP
        CTRLCODE.LABEL, 3, 11, CTRLCODE.HIDE, CTRLCODE.HALT,              // 5 WITHGLOVE
        CTRLCODE.LABEL, 3, 8, 5, 12, CTRLCODE.HIDE, CTRLCODE.HALT,        // 6 SWIPEUPDAMAGED
        CTRLCODE.LABEL, 4, 20, CTRLCODE.HIDE, CTRLCODE.HALT,              // 7 DAMAGED2
        CTRLCODE.LABEL, 4, 20, CTRLCODE.HIDE, CTRLCODE.HALT,              // 8 BITEHURT
        CTRLCODE.LABEL, 5, 20, CTRLCODE.HIDE, CTRLCODE.HALT,              // 9 WITHGLOVEBITEHURT
        CTRLCODE.END
    };

    // Snake and butterfly sprites face left; label 1 mirrors once, before SKIP, then loops.
    public static int[] m_snakeCodes = new int[]
    {
        CTRLCODE.LABEL, 0, 6, 1, 6, CTRLCODE.LOOP, -1,                    // 0 right to left
        CTRLCODE.LABEL, CTRLCODE.HMIRROR2, CTRLCODE.SKIP,                 // 1 left to right
            0, 6, 1, 6, CTRLCODE.LOOP, -1,
        CTRLCODE.END
    };

    public static int[] m_butterflyCodes = new int[]
    {
        CTRLCODE.LABEL, 0, 4, 1, 4, CTRLCODE.LOOP, -1,                    // 0 right to left
        CTRLCODE.LABEL, CTRLCODE.HMIRROR2, CTRLCODE.SKIP,                 // 1 left to right
            0, 4, 1, 4, CTRLCODE.LOOP, -1,
        CTRLCODE.END
    };

    public static int[] m_itemGloveCodes = new int[]
    {
        CTRLCODE.LABEL, 0, 33, CTRLCODE.LOOP, -1,                         // 0 at work
        CTRLCODE.LABEL, 0, 3, CTRLCODE.HIDE, 0, 3,                        // 1 last second: blinking
            CTRLCODE.SHOWUP, CTRLCODE.LOOP, -1,
        CTRLCODE.END
    };

    public static int[] m_plus10Codes = new int[]
    {
        CTRLCODE.LABEL, 0, 2, CTRLCODE.SKIP,                              // 0 rising, then gone
            CTRLCODE.ADDPOSYDELTA, 2, 0, 1, CTRLCODE.LOOP, 15, 0, 8, CTRLCODE.HIDE, CTRLCODE.HALT,
        CTRLCODE.END
    };

    // Pause and game-over menus: sprites 0 normal, 1 pressed.
    public static int[] m_menuTitleCodes = new int[]
    {
        CTRLCODE.LABEL, CTRLCODE.ALPHA, 30, 0, 2, CTRLCODE.ALPHA, 65, 0, 2, // 0 appears
            CTRLCODE.ALPHA, 100, 0, 2, CTRLCODE.HALT,
        CTRLCODE.LABEL, 0, 6, CTRLCODE.HALT,                              // 1 pressed
        CTRLCODE.END
    };

    public static int[] m_menuItem01Codes = new int[]
    {
        CTRLCODE.LABEL, CTRLCODE.ALPHA, 30, 0, 2, CTRLCODE.ALPHA, 65, 0, 2, // 0 appears
            CTRLCODE.ALPHA, 100, 0, 2, CTRLCODE.HALT,
        CTRLCODE.LABEL, 1, 6, CTRLCODE.HALT,                              // 1 pressed
        CTRLCODE.END
    };

    public static int[] m_menuItem02Codes = m_menuItem01Codes;

    // Title menu: sprites 0 normal, 1 pressed; music and sound add 2 off, 3 off pressed.
    public static int[] m_menuItemGame1Codes = new int[]
    {
        CTRLCODE.LABEL, 0, 1, CTRLCODE.HALT,                              // 0 idle
        CTRLCODE.LABEL, 1, 6, CTRLCODE.HALT,                              // 1 pressed
        CTRLCODE.END
    };

    public static int[] m_menuItemGame2Codes = m_menuItemGame1Codes;

    public static int[] m_menuItemMusicCodes = new int[]
    {
        CTRLCODE.LABEL, 0, 1, CTRLCODE.HALT,                              // 0 on
        CTRLCODE.LABEL, 1, 6, CTRLCODE.HALT,                              // 1 on, pressed
        CTRLCODE.LABEL, 2, 1, CTRLCODE.HALT,                              // 2 off
        CTRLCODE.LABEL, 3, 6, CTRLCODE.HALT,                              // 3 off, pressed
        CTRLCODE.END
    };

    public static int[] m_menuItemSoundCodes = m_menuItemMusicCodes;
    public static int[] m_menuItemLeaderboardCodes = m_menuItemGame1Codes;
    public static int[] m_buttonMainCodes = m_menuItem01Codes;

    public static int[] m_comingSoonCodes = new int[]
    {
        CTRLCODE.LABEL, 0, 50, CTRLCODE.HIDE, CTRLCODE.HALT,              // 0 shows, then gone
        CTRLCODE.END
    };

    // Tip sprites: 0 and 1 swipe-up prompt, 2 and 3 tap prompt, 4 and 5 shake prompt.
    public static int[] m_tipCodes = new int[]
    {
        CTRLCODE.LABEL, 0, 10, 1, 10, CTRLCODE.LOOP, -1,                  // 0 swipe up (pull the daikon)
        CTRLCODE.LABEL, 2, 10, 3, 10, CTRLCODE.LOOP, -1,                  // 1 tap (hit the mole)
        CTRLCODE.LABEL, 4, 10, 5, 10, CTRLCODE.LOOP, -1,                  // 2 shake
        CTRLCODE.END
    };

    public static int[] m_deviceCodes = new int[]
    {
        CTRLCODE.LABEL, CTRLCODE.ROTATION, 15, 0, 2,                      // 0 shaking phone
            CTRLCODE.ROTATION, -15, 0, 2, CTRLCODE.LOOP, -1,
        CTRLCODE.END
    };
}
