public static class UserPrefs {

	public static int currentLevel;
	public static int currentPlayer;
	// Upgrade levels of the five mounts.
	public static int Item1Stamina, Item2Stamina, Item3Stamina, Item4Stamina, Item5Stamina;
	public static int Item1Jump, Item2Jump, Item3Jump, Item4Jump, Item5Jump;
}
