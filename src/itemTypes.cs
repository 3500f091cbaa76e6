/// <summary>
/// Lists the kinds of purchasable item: health, nitro and ability.
/// </summary>
public enum itemTypes { Health, Nitro, Ability }
