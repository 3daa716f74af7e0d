/*
 * Full-screen dark overlay behind the pause and game-over menus and the explosion: WhiteScreen's
 * overlay with a dark sprite.
 */
public class DarkScreen : WhiteScreen
{
}
