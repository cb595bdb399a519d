/// <summary>
/// Shared damage and mode enums, plus the current mode as a mutable static.
/// </summary>
public static class Variables {

	public enum DamageType {FireBall, LandAttack}
	public enum ModeType {SinglePlayerMode, FREEMODE}

	public static ModeType currentModeType;
}
