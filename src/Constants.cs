/// <summary>
/// Holds static game data. HorseIndex is a plain mutable field for the chosen mount.
/// LEVEL_DESCRIPTION holds nineteen texts: eighteen for the levels, then the free-mode one at index
/// 18. Readonly only fixes the array reference, so its elements can still be replaced.
/// </summary>
public static class Constants {

	// The chosen mount, 0 to 4.
	public static int HorseIndex;

	// One description a level, then the free-mode one last.
	public static readonly string[] LEVEL_DESCRIPTION = {
		"Learn to fly and burn the wooden boxes.",
		"Take off, glide and land again.",
		"Set the village ground on fire.",
		"Drive the villagers out of their homes.",
		"Burn the monsters guarding the valley.",
		"Take down the archers on the hills.",
		"Blast the rocks that block the pass.",
		"Carry off the villagers in the fields.",
		"Attack the castle and scatter its people.",
		"Burn the houses of the river town.",
		"Defeat the monsters of the dark forest.",
		"Break through the walls of the fort.",
		"Hunt the archers on the towers.",
		"Burn every box in the harbour.",
		"Beat the rival dragon in the sky.",
		"Clear the mountain of monsters.",
		"Raze the enemy camp.",
		"Storm the king's castle.",
		"Fly free and burn whatever you find."
	};
}
