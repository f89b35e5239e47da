/*
 * Wraps a campaign bundle item DTO with two display strings for its target entity type and id,
 * fixed at construction. RequiredQuantity is not stored; each read goes through to the wrapped
 * DTO, so it shows whatever the DTO currently holds.
 */
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

public class CampaignBundleItemDisplayItem
{
    public CampaignBundleItemDisplayItem(CampaignBundleItemDto bundleItem, string targetEntityTypeDisplay, string targetEntityIdDisplay)
    {
        BundleItem = bundleItem;
        TargetEntityTypeDisplay = targetEntityTypeDisplay;
        TargetEntityIdDisplay = targetEntityIdDisplay;
    }

    public CampaignBundleItemDto BundleItem { get; }

    public string TargetEntityTypeDisplay { get; }

    public string TargetEntityIdDisplay { get; }

    public decimal RequiredQuantity => BundleItem.RequiredQuantity;
}
