// The game's four scenes, built on the engine stand-in as the editor's scenes would hold them:
// the objects the scripts look up, their components and children, and their wired fields. The art
// is blank placeholder sprites, named, as many as the control codes index. On the 540 x 960
// screen (4 world units high) everything clickable stands apart from everything else.
using System;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// These are the scene names accepted on the command line; each has a builder registered under
    /// the same name in Register.
    /// </summary>
    public static readonly string[] Names = { "Title", "Game", "Leaderboard", "UnityAds" };

    public static void Register()
    {
        EngineHost.RegisterScene("Title", BuildTitle);
        EngineHost.RegisterScene("Game", BuildGame);
        EngineHost.RegisterScene("Leaderboard", BuildLeaderboard);
        EngineHost.RegisterScene("UnityAds", BuildUnityAds);
    }

    /// <summary>
    /// In Title, the sound and music objects are built first so the menu can hold them; the five
    /// buttons stack from y 0.5 down to -1.4, with Music and Sound side by side at -0.75, and Game1
    /// at (0, 0.5) is pixel (270, 600).
    /// </summary>
    private static void BuildTitle()
    {
        SoundEffects soundEffects = Make("SoundEffects", 0f, 0f).AddComponent<SoundEffects>();
        Music music = Make("Music", 0f, 0f).AddComponent<Music>();

        GameObject camera = MakeCamera();
        camera.AddComponent<CheckInput>();
        camera.AddComponent<TitleScreenshot>();

        GameObject sun = Make("TitleSun", -0.7f, 1.6f);
        Show(sun, MakeSprites("sun", 1, 0.5f, 0.5f)[0]);
        sun.AddComponent<TitleSun>();

        GameObject comingSoonObject = Make("ComingSoon", 0f, 1.1f);
        comingSoonObject.AddComponent<SpriteRenderer>();
        ComingSoon comingSoon = comingSoonObject.AddComponent<ComingSoon>();
        // The coming-soon sprite count comes from its codes: one more than the highest sprite
        // index they show.
        comingSoon.m_comingSoonSprites = MakeSprites("comingSoon", ROLECTRLCODE.m_comingSoonCodes, 1.2f, 0.4f);

        GameObject menuObject = Make("TitleMenu", 0f, 0f);
        TitleMenu menu = menuObject.AddComponent<TitleMenu>();
        menu.m_soundEffects = soundEffects;
        menu.m_music = music;
        menu.m_comingSoon = comingSoon;
        menu.m_game1Sprites = MakeSprites("game1", ROLECTRLCODE.m_menuItemGame1Codes, 0.5f, 0.2f);
        menu.m_game2Sprites = MakeSprites("game2", ROLECTRLCODE.m_menuItemGame2Codes, 0.5f, 0.2f);
        menu.m_musicSprites = MakeSprites("music", ROLECTRLCODE.m_menuItemMusicCodes, 0.4f, 0.2f);
        menu.m_soundSprites = MakeSprites("sound", ROLECTRLCODE.m_menuItemSoundCodes, 0.4f, 0.2f);
        menu.m_leaderboardSprites = MakeSprites("leaderboard", ROLECTRLCODE.m_menuItemLeaderboardCodes, 0.5f, 0.2f);
        // Each button's collider matches its menu sprite size; Game1 covers y 0.4 to 0.6 and Game2
        // -0.2 to 0, so no two boxes touch.
        Button(menuObject, "Game1", 0f, 0.5f, 0.5f, 0.2f).AddComponent<MenuItemGame1>();
        Button(menuObject, "Game2", 0f, -0.1f, 0.5f, 0.2f).AddComponent<MenuItemGame2>();
        Button(menuObject, "Music", -0.5f, -0.75f, 0.4f, 0.2f).AddComponent<MenuItemMusic>();
        Button(menuObject, "Sound", 0.5f, -0.75f, 0.4f, 0.2f).AddComponent<MenuItemSound>();
        Button(menuObject, "Leaderboard", 0f, -1.4f, 0.5f, 0.2f).AddComponent<MenuItemLeaderboard>();
    }

    /// <summary>
    /// In Game, MainGame sits on the camera and receives most of the objects built below through
    /// its fields.
    /// </summary>
    private static void BuildGame()
    {
        SoundEffects soundEffects = Make("SoundEffects", 0f, 0f).AddComponent<SoundEffects>();
        Music music = Make("Music", 0f, 0f).AddComponent<Music>();

        GameObject camera = MakeCamera();
        camera.AddComponent<CheckInput>();
        camera.AddComponent<CameraRemote>();
        camera.AddComponent<Screenshot>();
        MainGame game = camera.AddComponent<MainGame>();
        game.m_soundEffects = soundEffects;
        game.m_music = music;

        // Prefabs.
        GameObject holePrefab = EngineHost.MakePrefab("Hole");
        // The hole prefab sits at y -5, below the view's lower edge at -2, and its collider starts
        // at zero size, which Look does not list.
        holePrefab.transform.position = new Vector3(0f, -5f, 0f);
        Hole hole = holePrefab.AddComponent<Hole>();
        holePrefab.AddComponent<SpriteRenderer>();
        holePrefab.AddComponent<BoxCollider2D>().size = Vector2.zero;
        hole.m_daikonSprites = MakeSprites("daikon", ROLECTRLCODE.m_daikonCodes, 0.5f, 0.6f);
        hole.m_daikonKingSprites = MakeSprites("daikonKing", ROLECTRLCODE.m_daikonKingCodes, 0.5f, 0.6f);
        hole.m_daikonClockSprites = MakeSprites("daikonClock", ROLECTRLCODE.m_daikonClockCodes, 0.5f, 0.6f);
        hole.m_daikonGloveSprites = MakeSprites("daikonGlove", ROLECTRLCODE.m_daikonGloveCodes, 0.5f, 0.6f);
        hole.m_pineappleSprites = MakeSprites("pineapple", ROLECTRLCODE.m_pineappleCodes, 0.5f, 0.6f);
        hole.m_cactusSprites = MakeSprites("cactus", ROLECTRLCODE.m_cactusCodes, 0.5f, 0.6f);
        hole.m_bombSprites = MakeSprites("bomb", ROLECTRLCODE.m_bombCodes, 0.5f, 0.6f);
        // Mole sprites must cover both its own codes and the bite codes played with them, so the
        // count takes the highest index over both arrays.
        hole.m_moleSprites = MakeSprites("mole", SpriteCount(ROLECTRLCODE.m_moleCodes, ROLECTRLCODE.m_moleBiteCodes), 0.5f, 0.6f);
        hole.m_goldernDaikonSprites = MakeSprites("goldenDaikon", ROLECTRLCODE.m_goldernDaikonCodes, 0.5f, 0.6f);
        hole.m_carrotSprites = MakeSprites("carrot", ROLECTRLCODE.m_carrotCodes, 0.5f, 0.6f);
        hole.m_carrotKingSprites = MakeSprites("carrotKing", ROLECTRLCODE.m_carrotKingCodes, 0.5f, 0.6f);
        hole.m_goldernMoleSprites = MakeSprites("goldenMole", ROLECTRLCODE.m_goldernMoleCodes, 0.5f, 0.6f);
        game.m_prefabHole = holePrefab;

        GameObject rolePrefab = EngineHost.MakePrefab("Role");
        rolePrefab.AddComponent<Role>();
        rolePrefab.AddComponent<SpriteRenderer>();
        game.m_prefabRole = rolePrefab;

        GameObject snakePrefab = EngineHost.MakePrefab("Snake");
        // The snake prefab starts at x -5, left of the view, whose half width is 1.125 units.
        snakePrefab.transform.position = new Vector3(-5f, 0f, 0f);
        snakePrefab.AddComponent<SpriteRenderer>();
        snakePrefab.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.15f);
        snakePrefab.AddComponent<Snake>().m_snakeSprites = MakeSprites("snake", SpriteCount(ROLECTRLCODE.m_snakeCodes, ROLECTRLCODE.m_snakeBiteCodes), 0.5f, 0.15f);
        game.m_prefabSnake = snakePrefab;

        // Score popups are two-digit Numbers prefabs with a plus or minus icon.
        game.m_prefabPlusScore = MakeNumbers(EngineHost.MakePrefab("PlusScore"), 2, "plus").gameObject;
        game.m_prefabMinusScore = MakeNumbers(EngineHost.MakePrefab("MinusScore"), 2, "minus").gameObject;

        // The triangle prefab goes only to TriangleEffect, not to MainGame.
        GameObject trianglePrefab = EngineHost.MakePrefab("Triangle");
        trianglePrefab.AddComponent<Triangle>();
        trianglePrefab.AddComponent<MeshFilter>();
        trianglePrefab.AddComponent<MeshRenderer>();

        // The board's top strip: score, hi score, lives, pause; the bonus counters below them.
        GameObject livesObject = Make("Lives", 0.45f, 1.85f);
        livesObject.AddComponent<SpriteRenderer>();
        Lives lives = livesObject.AddComponent<Lives>();
        // Lives gets a fixed four sprites rather than a count read from codes.
        lives.m_spriteLives = MakeSprites("lives", 4, 0.3f, 0.12f);
        game.m_lives = lives;
        // Score and hi score get eight digits each and the bonus counters two; MakeNumbers places
        // the digits right of each origin.
        game.m_scoreNumbers = MakeNumbers(Make("Score", -0.95f, 1.85f), 8, "score");
        game.m_hiScoreNumbers = MakeNumbers(Make("HiScore", -0.95f, 1.65f), 8, "hiScore");
        game.m_bonusTimeNumbers = MakeNumbers(Make("BonusTime", -0.85f, 1.35f), 2, "bonusTime");
        game.m_bonusPullNumbers = MakeNumbers(Make("BonusPull", -0.1f, 1.35f), 2, "bonusPull");
        game.m_bonusHealNumbers = MakeNumbers(Make("BonusHeal", 0.65f, 1.35f), 2, "bonusHeal");

        GameObject playerObject = Make("Player", 0f, 0f);
        playerObject.AddComponent<SpriteRenderer>();
        Player player = playerObject.AddComponent<Player>();
        player.m_playerSprites = MakeSprites("player", ROLECTRLCODE.m_playerCodes, 0.4f, 0.4f);
        game.m_player = player;

        GameObject butterflyObject = Make("Butterfly", 0f, 0f);
        butterflyObject.AddComponent<SpriteRenderer>();
        game.m_butterfly = butterflyObject.AddComponent<Butterfly>();
        game.m_butterfly.m_butterflySprites = MakeSprites("butterfly", ROLECTRLCODE.m_butterflyCodes, 0.2f, 0.2f);

        // The overlays and the explosion, hidden until used.
        GameObject darkObject = Make("DarkScreen", 0f, 0f);
        // Both overlays are 2.25 by 4 units, the whole view, and their renderers start disabled so
        // they are hidden and left out of Look.
        Show(darkObject, MakeSprites("dark", 1, 2.25f, 4f)[0]).enabled = false;
        DarkScreen darkScreen = darkObject.AddComponent<DarkScreen>();
        GameObject whiteObject = Make("WhiteScreen", 0f, 0f);
        Show(whiteObject, MakeSprites("white", 1, 2.25f, 4f)[0]).enabled = false;
        WhiteScreen whiteScreen = whiteObject.AddComponent<WhiteScreen>();

        GameObject explodeObject = Make("ExplodeEffect", 0f, 0f);
        // The explosion root carries the renderer and the sorting settings, while its particle
        // child starts inactive.
        explodeObject.AddComponent<ParticleSystemRenderer>();
        SetSortingLayer sortingLayer = explodeObject.AddComponent<SetSortingLayer>();
        sortingLayer.m_sortingLayerName = "Effect";
        sortingLayer.m_sortingOrder = 75;
        sortingLayer.m_isParticle = true;
        // PS_Explode is a child of ExplodeEffect, so the explosion object handed to TriangleEffect
        // brings its particles with it.
        GameObject particles = Make("PS_Explode", 0f, 0f, explodeObject);
        particles.AddComponent<ParticleSystem>();
        particles.AddComponent<ParticleSystemRenderer>();
        particles.SetActive(false);

        // TriangleEffect shares the overlays, camera and sound effects with the menus and Scratch,
        // so all of them work on the same objects.
        TriangleEffect triangleEffect = Make("TriangleEffect", 0f, 0f).AddComponent<TriangleEffect>();
        triangleEffect.m_prefabTriangle = trianglePrefab;
        triangleEffect.m_explodeEffect = explodeObject;
        triangleEffect.m_darkScreen = darkScreen;
        triangleEffect.m_whiteScreen = whiteScreen;
        triangleEffect.m_camera = camera;
        triangleEffect.m_soundEffects = soundEffects;
        game.m_triangleEffect = triangleEffect;

        GameObject scratchObject = Make("Scratch", 0f, 0f);
        // The scratch sprite is shown from the start, 2 by 2 units at the centre.
        Show(scratchObject, MakeSprites("scratch", 1, 2f, 2f)[0]);
        Scratch scratch = scratchObject.AddComponent<Scratch>();
        scratch.m_triangleEffect = triangleEffect;
        scratch.m_whiteScreen = whiteScreen;
        scratch.m_soundEffects = soundEffects;
        game.m_scratch = scratch;

        GameObject plus10Object = Make("Plus10", 0f, 0f);
        plus10Object.AddComponent<SpriteRenderer>();
        game.m_plus10 = plus10Object.AddComponent<Plus10>();
        game.m_plus10.m_plus10Sprites = MakeSprites("plus10", ROLECTRLCODE.m_plus10Codes, 0.3f, 0.15f);

        GameObject gloveObject = Make("ItemGlove", 0f, 0f);
        gloveObject.AddComponent<SpriteRenderer>();
        game.m_itemGlove = gloveObject.AddComponent<ItemGlove>();
        game.m_itemGlove.m_itemGloveSprites = MakeSprites("itemGlove", ROLECTRLCODE.m_itemGloveCodes, 0.3f, 0.15f);

        // Pause sits top right at (0.95, 1.85), pixel (498, 924); its circle radius of 0.12
        // matches the 0.24 sprite.
        GameObject pauseObject = Make("Pause", 0.95f, 1.85f);
        Show(pauseObject, MakeSprites("pause", 1, 0.24f, 0.24f)[0]);
        pauseObject.AddComponent<CircleCollider2D>().radius = 0.12f;
        Pause pause = pauseObject.AddComponent<Pause>();
        game.m_pause = pause;

        // The menus show over the board; their buttons lie in the bottom strip, below the holes.
        GameObject menuPauseObject = MakeMenu("MenuPause", "Pause", "Resume", -1.6f);
        menuPauseObject.transform.Find("Resume").gameObject.AddComponent<MenuItemResume>();
        MenuPause menuPause = menuPauseObject.AddComponent<MenuPause>();
        // Both menus take title sprites from the title codes and item sprites from the shared item
        // codes.
        menuPause.m_pauseSprites = MakeSprites("pauseTitle", ROLECTRLCODE.m_menuTitleCodes, 1f, 0.3f);
        menuPause.m_resumeSprites = MakeSprites("resume", ROLECTRLCODE.m_menuItem01Codes, 0.8f, 0.2f);
        menuPause.m_mainSprites = MakeSprites("main", ROLECTRLCODE.m_menuItem02Codes, 0.8f, 0.2f);
        menuPause.m_darkScreen = darkScreen;
        menuPause.m_soundEffects = soundEffects;
        game.m_menuPause = menuPause;

        GameObject menuGameOverObject = MakeMenu("MenuGameOver", "GameOver", "Replay", -1.87f);
        menuGameOverObject.transform.Find("Replay").gameObject.AddComponent<MenuItemReplay>();
        MenuGameOver menuGameOver = menuGameOverObject.AddComponent<MenuGameOver>();
        menuGameOver.m_gameOverSprites = MakeSprites("gameOver", ROLECTRLCODE.m_menuTitleCodes, 1f, 0.3f);
        menuGameOver.m_replaySprites = MakeSprites("replay", ROLECTRLCODE.m_menuItem01Codes, 0.8f, 0.2f);
        menuGameOver.m_mainSprites = MakeSprites("main", ROLECTRLCODE.m_menuItem02Codes, 0.8f, 0.2f);
        menuGameOver.m_darkScreen = darkScreen;
        menuGameOver.m_soundEffects = soundEffects;
        game.m_menuGameOver = menuGameOver;

        GameObject trainingObject = Make("Training", 0f, 0f);
        trainingObject.AddComponent<SpriteRenderer>();
        Training training = trainingObject.AddComponent<Training>();
        // Training is wired to the pause button and the player built above, so both must exist
        // before it; its Device child sits bottom right at (0.7, -1.7).
        training.m_tipSprites = MakeSprites("tip", ROLECTRLCODE.m_tipCodes, 0.8f, 0.25f);
        training.m_deviceSprites = MakeSprites("device", ROLECTRLCODE.m_deviceCodes, 0.3f, 0.5f);
        training.m_pause = pause;
        training.m_player = player;
        Make("Device", 0.7f, -1.7f, trainingObject).AddComponent<SpriteRenderer>();
        game.m_training = training;

        GameObject readyGoObject = Make("ReadyGo", 0f, 0f);
        readyGoObject.AddComponent<SpriteRenderer>();
        ReadyGo readyGo = readyGoObject.AddComponent<ReadyGo>();
        // ReadyGo's two word sprites are made directly rather than counted from codes.
        readyGo.m_spriteWords = new Sprite[] { EngineHost.MakeSprite("ready", 1f, 0.3f), EngineHost.MakeSprite("go", 1f, 0.3f) };
        readyGo.m_soundEffects = soundEffects;
        game.m_readyGo = readyGo;
    }

    /// <summary>
    /// Leaderboard holds a main button plus error and loading messages, and MainLeaderboard is
    /// given all three; the button's collider is added without a size.
    /// </summary>
    private static void BuildLeaderboard()
    {
        SoundEffects soundEffects = Make("SoundEffects", 0f, 0f).AddComponent<SoundEffects>();

        GameObject camera = MakeCamera();
        camera.AddComponent<CheckInput>();

        GameObject buttonObject = Make("ButtonMain", 0f, -1.2f);
        buttonObject.AddComponent<SpriteRenderer>();
        buttonObject.AddComponent<BoxCollider2D>();
        ButtonMain button = buttonObject.AddComponent<ButtonMain>();
        button.m_buttonMainSprites = MakeSprites("buttonMain", ROLECTRLCODE.m_buttonMainCodes, 0.4f, 0.15f);
        button.m_soundEffects = soundEffects;

        // Both messages start visible, at heights 0.4 and 0, and MainLeaderboard holds their
        // renderers.
        GameObject errorObject = Make("ErrorMsg", 0f, 0.4f);
        SpriteRenderer errorMsg = Show(errorObject, EngineHost.MakeSprite("errorMsg", 1.6f, 0.3f));
        GameObject loadingObject = Make("LoadingMsg", 0f, 0f);
        SpriteRenderer loadingMsg = Show(loadingObject, EngineHost.MakeSprite("loadingMsg", 1.6f, 0.3f));

        MainLeaderboard leaderboard = Make("MainLeaderboard", 0f, 0f).AddComponent<MainLeaderboard>();
        leaderboard.m_buttonMain = button;
        leaderboard.m_errorMsg = errorMsg;
        leaderboard.m_loadingMsg = loadingMsg;
    }

    /// <summary>
    /// The ads scene has only a camera and the UnityAds object.
    /// </summary>
    private static void BuildUnityAds()
    {
        MakeCamera();
        Make("UnityAds", 0f, 0f).AddComponent<UnityAds>();
    }

    /// <summary>
    /// The object is parented first and then positioned, so x and y are world coordinates even for
    /// children.
    /// </summary>
    private static GameObject Make(string name, float x, float y, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.position = new Vector3(x, y, 0f);
        return go;
    }

    /// <summary>
    /// The camera is tagged MainCamera so Camera.main finds it, set at z -10 in front of the z 0
    /// objects, with orthographic size 2: a view 4 units high, so at 960 pixels that is 240 per
    /// unit and pixel = (x + 1.125, y + 2) times 240.
    /// </summary>
    private static GameObject MakeCamera()
    {
        GameObject go = Make("Main Camera", 0f, 0f);
        go.tag = "MainCamera";
        go.transform.position = new Vector3(0f, 0f, -10f);
        go.AddComponent<Camera>().orthographicSize = 2f;
        return go;
    }

    /// <summary>
    /// This adds a renderer with the given sprite and returns it, so callers can disable it or hand
    /// it to a script.
    /// </summary>
    private static SpriteRenderer Show(GameObject go, Sprite sprite)
    {
        SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
        renderer.sprite = sprite;
        return renderer;
    }

    // A menu item: its sprite comes from the menu's code animation; its collider fits the sprite.
    private static GameObject Button(GameObject menu, string name, float x, float y, float width, float height)
    {
        GameObject go = Make(name, x, y, menu);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return go;
    }

    // A pause or game-over menu: its title, then its first item and Main side by side at height y.
    private static GameObject MakeMenu(string name, string title, string item, float y)
    {
        GameObject menu = Make(name, 0f, 0f);
        Make(title, 0f, 1f, menu).AddComponent<SpriteRenderer>();
        // The item at x -0.5 and Main at 0.5, each 0.8 wide, span -0.9 to -0.1 and 0.1 to 0.9,
        // leaving a 0.2 gap; the item gets no script here.
        Button(menu, item, -0.5f, y, 0.8f, 0.2f);
        Button(menu, "Main", 0.5f, y, 0.8f, 0.2f).AddComponent<MenuItemMain>();
        return menu;
    }

    // Digits in a row after an icon, with the sprites 0 to 9.
    private static Numbers MakeNumbers(GameObject root, int digits, string icon)
    {
        // Every Numbers gets ten digit sprites named 0 to 9, plus one child renderer per digit.
        Numbers numbers = root.AddComponent<Numbers>();
        numbers.m_spriteNumbers = new Sprite[10];
        for (int i = 0; i < 10; i++) numbers.m_spriteNumbers[i] = EngineHost.MakeSprite(i.ToString(), 0.1f, 0.15f);
        numbers.m_spriteObjects = new GameObject[digits];
        Vector3 origin = root.transform.position;
        for (int i = 0; i < digits; i++)
        {
            // Each digit lies a further 0.12 right of the icon: for Score at x -0.95, the eight
            // digits run from -0.83 to 0.01.
            numbers.m_spriteObjects[i] = Make("Digit" + i, origin.x + 0.12f * (i + 1), origin.y, root);
            numbers.m_spriteObjects[i].AddComponent<SpriteRenderer>();
        }
        numbers.m_scoreIcon = Make("Icon", origin.x, origin.y, root);
        Show(numbers.m_scoreIcon, EngineHost.MakeSprite(icon, 0.1f, 0.15f));
        return numbers;
    }

    /// <summary>
    /// The array is sized from the codes that will index it.
    /// </summary>
    private static Sprite[] MakeSprites(string name, int[] codes, float width, float height)
    {
        return MakeSprites(name, SpriteCount(codes), width, height);
    }

    private static Sprite[] MakeSprites(string name, int count, float width, float height)
    {
        Sprite[] sprites = new Sprite[count];
        // Sprites are named with their index appended, for example daikon0, daikon1 and so on,
        // which is what Look prints.
        for (int i = 0; i < count; i++) sprites[i] = EngineHost.MakeSprite(name + i, width, height);
        return sprites;
    }

    // One more than the largest sprite index the codes show, read as CodeAnimation reads them.
    private static int SpriteCount(params int[][] codeArrays)
    {
        // Starting at 1 means every array gets at least one sprite, even for codes that show none.
        int count = 1;
        foreach (int[] codes in codeArrays)
        {
            // Each array must end with END; without it the walk runs past the array's end and
            // throws.
            for (int i = 0; codes[i] != CTRLCODE.END; )
            {
                int code = codes[i];
                // Codes from LOOP to ROTATIONAXIS are control codes and skip their arguments; any
                // other value starts a sprite pair.
                if (code >= CTRLCODE.LOOP && code <= CTRLCODE.ROTATIONAXIS)
                    i += 1 + Arguments(code);
                else
                {
                    count = Math.Max(count, code + 1);
                    // A pair is an index then a frame count, and a count of 0 is followed by two
                    // random-range values, so the step is 4: for example, 0, 0, 30, 60 advances
                    // four, while 1, 4 advances two and raises the count to 2.
                    i += codes[i + 1] == 0 ? 4 : 2;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// This returns the number of values after each control code: none for the first group listed,
    /// two for the scaling codes and ROTATE, three for RENDERERCOLOR, and one for all others.
    /// </summary>
    private static int Arguments(int code)
    {
        switch (code)
        {
            case CTRLCODE.LABEL: case CTRLCODE.SKIP: case CTRLCODE.HALT: case CTRLCODE.HIDE: case CTRLCODE.SHOWUP:
            case CTRLCODE.HMIRROR2: case CTRLCODE.VMIRROR2: case CTRLCODE.ENDDELAYTOBLINKING:
                return 0;
            case CTRLCODE.XSCALECURR: case CTRLCODE.YSCALECURR: case CTRLCODE.XSCALEDEST: case CTRLCODE.YSCALEDEST:
            case CTRLCODE.ROTATE:
                return 2;
            case CTRLCODE.RENDERERCOLOR:
                return 3;
            default:
                return 1;
        }
    }
}
