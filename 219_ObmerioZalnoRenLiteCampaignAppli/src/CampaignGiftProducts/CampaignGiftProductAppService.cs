using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignGiftProducts;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignGiftProducts;

/// <summary>
/// Gift products of a campaign, as CampaignCalculationService hands them out: the GiftProductId of
/// its actions and, when it has a BuyOneGetOneFree action, its product bundle items. Products that
/// cannot be loaded are listed with their id only.
/// </summary>
public class CampaignGiftProductAppService(
    ICampaignActionRepository campaignActionRepository,
    ICampaignBundleItemRepository campaignBundleItemRepository,
    IProductAppService productAppService) : ICampaignGiftProductAppService
{
    public async Task<ServiceResponse<List<CampaignGiftProductDto>>> GetListAsync(Guid campaignId)
    {
        var actions = await campaignActionRepository.GetByCampaignIdAsync(campaignId);
        var productIds = actions.Where(x => x.GiftProductId.HasValue).Select(x => x.GiftProductId!.Value).ToList();
        if (actions.Any(x => x.ActionTypeCode == "BuyOneGetOneFree"))
        {
            productIds.AddRange((await campaignBundleItemRepository.GetByCampaignIdAsync(campaignId))
                .Where(x => x.TargetEntityType == "Product")
                .Select(x => x.TargetEntityId));
        }

        var giftProducts = new List<CampaignGiftProductDto>();
        foreach (var productId in productIds.Distinct())
        {
            var product = (await productAppService.GetByIdAsync(productId)).Data;
            giftProducts.Add(new CampaignGiftProductDto { ProductId = productId, ProductCode = product?.ProductCode, ProductName = product?.ProductName });
        }

        return ServiceResponseBuilder.FromResult(giftProducts);
    }
}
