/// <summary>
/// Build settings of the game. only10Levels is false in the full game.
/// </summary>
public static class appSettings {

	public static bool only10Levels = false;
}
