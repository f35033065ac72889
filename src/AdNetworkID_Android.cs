/// <summary>
/// The studio's pages that the main menu opens, beside its privacy link.
/// </summary>
public class AdNetworkID_Android {
	public static string MORE_APPS_URL = "http://toddlerplaystudio.example/more-apps.html";
	public static string RateApp_URL = "http://toddlerplaystudio.example/rate.html";
}
