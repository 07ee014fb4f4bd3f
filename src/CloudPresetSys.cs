/// <summary>
/// Whether the cloud presets have finished their first set-up.
/// </summary>
public static class CloudPresetSys
{
	public static bool PreInitDone;
}
