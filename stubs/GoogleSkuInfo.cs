// Stand-in for Google IAB billing's SKU details (productId, price as the store shows it, e.g. "$1.99").
public class GoogleSkuInfo {

	public string productId;
	public string price;

	public GoogleSkuInfo(string productId, string price) {
		this.productId = productId;
		this.price = price;
	}
}
