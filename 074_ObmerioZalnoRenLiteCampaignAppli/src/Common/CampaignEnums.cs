namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common;

/// <summary>
/// Kampanya kod listelerinin kaynağı: yöneticiler kodları bu adlardan alır (nameof), değerler
/// saklanmaz.
/// </summary>
public enum CampaignActionType
{
    PercentageDiscount,
    AmountDiscount,
    FixedPrice,
    GiftProduct,
    FreeQuantity,
    BuyOneGetOneFree,
    SecondProductDiscount,
    InstallmentAdvantage
}

public enum CampaignApplicationCountMode
{
    Once,
    PerBasketAmountThreshold,
    PerCompleteBundle
}

public enum CampaignCombinationBehavior
{
    Stackable,
    Exclusive,
    StopsLowerPriority
}

/// <summary>
/// CouponCode, DayOfWeek and TimeRange are string constants on CampaignConditionTypeManager.
/// </summary>
public enum ConditionType
{
    BasketAmount,
    BasketQuantity,
    ProductQuantity,
    ProductAmount,
    CustomerBalance,
    DateRange,
    PaymentType
}
