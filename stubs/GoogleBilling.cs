// Stand-in for the Google Play billing plug-in, which can't be had here: its purchase record.
public class GooglePurchase
{
	public string productId;
}
