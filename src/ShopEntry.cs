/*
 * Holds a store product's title, gold amount and optional promotion, which is null when absent.
 */
namespace Shop {

	public class ShopEntry {

		public string title;
		public int GoldAmount;
		public Promotion promotion;

		public ShopEntry( string title, int GoldAmount, Promotion promotion = null ) {
			this.title = title;
			this.GoldAmount = GoldAmount;
			this.promotion = promotion;
		}
	}
}
