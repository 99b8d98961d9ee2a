/// <summary>
/// Flags shared by the menu and the levels; static, so they live on across scene loads.
/// </summary>
public class GuiManager {

	public static bool issteermoving, iscomplete, isnext, onMain;
	public static bool issensitivityhigh, soundOn;
	public static bool qual1, qual2, qual3;
	public static bool steeringselected, buttonSelected, tiltselected;
}
