/// <summary>
/// Maps a battle role to its localized stat label, or an empty string for any other value.
/// </summary>
internal static class ButtleStateEx {
	public static string GetLocalization(this ButtleState state) {
		switch (state) {
		case ButtleState.Attacker:
			return I2.Loc.ScriptLocalization.Get("Attack_Stat");
		case ButtleState.Defender:
			return I2.Loc.ScriptLocalization.Get("Defense_Stat");
		default:
			return string.Empty; 
		}
    }
}
