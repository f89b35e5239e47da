/*
 * Drives the campaign module end to end on a freshly started, migrated SQLite host in each test.
 * Helpers create a campaign with one action, add conditions, scopes and bundle items, and change
 * its status. Tests then feed a fixed two-product basket to the calculation service and save the
 * result through the usage persistence service. They check which campaigns apply and with what
 * discount, how coupons and usage limits are counted, what the analysis reports for a refused
 * campaign, and which deletes go through. Helpers resolve app services from the host on each call;
 * the only state they share is the two product ids.
 */
using Autofac.Core;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Campaign.Application;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignCoupons;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignGiftProducts;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Product.Application;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.Campaign;

/// <summary>
/// Campaign jobs through the app services on SQLite, as the campaign screens (144) build and publish
/// a campaign and the invoice screen (178) calculates, saves and reloads its usages. Campaign has
/// only SQLite and SQL Server provider parts (035, 062): no PostgreSQL test.
/// </summary>
[Collection("HostManager")]
public class CampaignTests
{
    /// <summary>
    /// Generated once per test run and reused by every basket. Each test starts its own host, so
    /// the ids only need to differ from each other for scopes and bundle items to tell the colas
    /// from the ayran.
    /// </summary>
    private static readonly Guid Cola = Guid.NewGuid(), Ayran = Guid.NewGuid();

    /// <summary>
    /// Any extra modules go after the campaign ones; the gift product test adds the product modules
    /// this way. The host is returned only after its migrations are asserted, so each test starts
    /// on a migrated database.
    /// </summary>
    private static async Task<ZalnoRenTestHost> StartAsync(params IModule[] extra)
    {
        IModule[] modules =
        [
            new ObmerioPrimitivesModule(), new CampaignApplicationModule(), new CampaignEntityFrameworkCoreModule(),
            new CampaignEntityFrameworkCoreSqliteModule(), .. extra
        ];
        var host = ZalnoRenTestHost.Sqlite(modules);
        await host.AssertMigratedAsync();
        return host;
    }

    /// <summary>A campaign with one action, in the given status, as the campaign screens save it.</summary>
    private static async Task<Guid> AddCampaignAsync(ZalnoRenTestHost host, string code, string actionType = "PercentageDiscount",
        decimal? value = 10, string status = "Published", Action<CreateCampaignInput>? edit = null)
    {
        // The start date is yesterday, so a date-range requirement holds today. The default status
        // is Published, so a campaign applies at once unless a test passes another status.
        var input = new CreateCampaignInput { Code = code, Name = code, StartDate = DateTime.Today.AddDays(-1), CampaignStatu = status };
        // The edit callback runs after the defaults are set, so it can override any of them, such
        // as the start and end dates in the expired-campaign test.
        edit?.Invoke(input);
        // Data! assumes the add succeeded; its id is needed before the action can be linked to the
        // campaign.
        var campaign = (await host.Resolve<ICampaignAppService>().AddAsync(input)).Data!;
        // A null value is passed for action types that carry no amount, such as the free-product
        // and gift actions.
        var action = new CreateCampaignActionInput { CampaignId = campaign.Id, ActionTypeCode = actionType, ValueDecimal = value };
        Assert.True((await host.Resolve<ICampaignActionAppService>().AddAsync(action)).IsSuccess);
        return campaign.Id;
    }

    /// <summary>
    /// The group number defaults to 0; conditions sharing a number form one group. The add's
    /// response is not inspected.
    /// </summary>
    private static Task AddConditionAsync(ZalnoRenTestHost host, Guid campaignId, string type, decimal? value = null, string? text = null, int groupNo = 0) =>
        host.Resolve<ICampaignConditionAppService>().AddAsync(new CreateCampaignConditionInput
        {
            CampaignId = campaignId, ConditionTypeCode = type, ValueDecimal = value, ValueText = text, GroupNo = groupNo
        });

    /// <summary>
    /// A null target goes with the All scope type; the include-or-exclude code defaults to Include.
    /// </summary>
    private static Task AddScopeAsync(ZalnoRenTestHost host, Guid campaignId, string type, Guid? target, string includeOrExclude = "Include") =>
        host.Resolve<ICampaignScopeAppService>().AddAsync(new CreateCampaignScopeInput
        {
            CampaignId = campaignId, ScopeTypeCode = type, TargetEntityId = target, IncludeOrExcludeCode = includeOrExclude
        });

    /// <summary>As the list screen's publish, pause and archive commands: reload, set the status, update.</summary>
    private static async Task SetStatusAsync(ZalnoRenTestHost host, Guid campaignId, string status)
    {
        var campaigns = host.Resolve<ICampaignAppService>();
        // Reloading the stored campaign and mapping it into an update input keeps every other
        // field as saved, so only the status and update time change.
        var update = (await campaigns.GetByIdAsync(campaignId)).Data!.ToModel(new UpdateCampaignInput());
        update.CampaignStatu = status;
        update.UpdatedDate = DateTime.Now;
        Assert.True((await campaigns.UpdateAsync(campaignId, update)).IsSuccess);
    }

    /// <summary>Two products: 2 colas at 50 and 1 ayran at 30, a basket of 130.</summary>
    private static CampaignCalculationRequest Basket(string? coupon = null, decimal colas = 2) => new()
    {
        SourceTypeCode = "SalesInvoice", SourceId = Guid.NewGuid(), CouponCode = coupon,
        Lines =
        [
            new() { SourceLineId = Guid.NewGuid(), ProductId = Cola, Quantity = colas, UnitPrice = 50 },
            new() { SourceLineId = Guid.NewGuid(), ProductId = Ayran, Quantity = 1, UnitPrice = 30 }
        ]
    };

    private static async Task<CampaignCalculationResult> CalculateAsync(ZalnoRenTestHost host, CampaignCalculationRequest request)
    {
        var response = await host.Resolve<ICampaignCalculationService>().CalculateAsync(request);
        // A failed calculation stops the test here with the service's exception text as the
        // message, so later asserts never see null data.
        Assert.True(response.IsSuccess, response.Exception?.ToString());
        return response.Data!;
    }

    /// <summary>As the invoice screen saves: one usage item a calculated campaign.</summary>
    private static Task<ServiceResponse<bool>> SaveUsagesAsync(ZalnoRenTestHost host, CampaignCalculationRequest request, CampaignCalculationResult result) =>
        host.Resolve<ICampaignUsagePersistenceService>().ReplaceUsagesAsync(new CampaignUsagePersistenceRequest
        {
            SourceTypeCode = request.SourceTypeCode, SourceId = request.SourceId, CouponCode = request.CouponCode, UsageDate = DateTime.Now,
            Items = result.Campaigns.Select(c => new CampaignUsagePersistenceItem
            {
                CampaignId = c.CampaignId, CampaignCode = c.CampaignCode, CampaignName = c.CampaignName,
                ApplicationCount = c.ApplicationCount, DiscountAmount = c.DiscountAmount
            }).ToList()
        });

    /// <summary>
    /// The 130 basket meets the 100 basket-amount condition and contains colas, so only the Draft
    /// status keeps the campaign out at first.
    /// </summary>
    [Fact]
    public async Task A_campaign_with_a_condition_a_scope_and_a_percentage_action_applies_to_a_basket_once_published()
    {
        using var host = await StartAsync();
        var id = await AddCampaignAsync(host, "YAZ10", status: "Draft");
        await AddConditionAsync(host, id, "BasketAmount", 100);
        await AddScopeAsync(host, id, "Product", Cola);

        Assert.Empty((await CalculateAsync(host, Basket())).Campaigns);
        await SetStatusAsync(host, id, "Published");

        var result = await CalculateAsync(host, Basket());
        var applied = Assert.Single(result.Campaigns);
        Assert.Equal(("YAZ10", 1), (applied.CampaignCode, applied.ApplicationCount));
        // 13.00 is 10 percent of the whole 130 basket, rather than of the 100 in the scoped colas.
        Assert.Equal(13.00m, result.TotalDiscountAmount);
        // Once its status is changed, the campaign also appears as the only entry in the published
        // list.
        Assert.Equal("YAZ10", Assert.Single((await host.Resolve<ICampaignAppService>().GetPublishedCampaignsAsync()).Data!).Code);
    }

    /// <summary>
    /// Each status change goes through the same reload-and-update path, and the basket is
    /// recalculated after each one.
    /// </summary>
    [Fact]
    public async Task A_paused_or_archived_campaign_no_longer_applies()
    {
        using var host = await StartAsync();
        var id = await AddCampaignAsync(host, "KIS");

        // The campaign was added as Published, so pausing is the first change.
        await SetStatusAsync(host, id, "Paused");
        Assert.Empty((await CalculateAsync(host, Basket())).Campaigns);
        await SetStatusAsync(host, id, "Published");
        Assert.Single((await CalculateAsync(host, Basket())).Campaigns);
        await SetStatusAsync(host, id, "Archived");
        Assert.Empty((await CalculateAsync(host, Basket())).Campaigns);
    }

    [Fact]
    public async Task A_coupon_is_used_once_and_its_usage_is_recorded()
    {
        using var host = await StartAsync();
        // A fixed 20 off, which the coupon condition below gates.
        var id = await AddCampaignAsync(host, "KUPON", "AmountDiscount", 20);
        await AddConditionAsync(host, id, "CouponCode", text: "Generated");
        var coupons = host.Resolve<ICampaignCouponAppService>();
        // One code is requested. The pattern below shows the spaced, lower-case prefix comes back
        // trimmed and upper-cased, followed by six characters from an alphabet without I, O, 0 and
        // 1.
        var coupon = Assert.Single((await coupons.GenerateAsync(id, 1, " sum ", 6, 1, null, null)).Data!);
        Assert.Matches("^SUM[A-HJ-NP-Z2-9]{6}$", coupon.Code);

        // Without a coupon on the basket the campaign does not apply.
        Assert.Empty((await CalculateAsync(host, Basket())).Campaigns);
        // The code is sent in lower case and still matches.
        var sale = Basket(coupon.Code.ToLowerInvariant());
        var result = await CalculateAsync(host, sale);
        Assert.Equal(20m, result.TotalDiscountAmount);
        Assert.True((await SaveUsagesAsync(host, sale, result)).IsSuccess);

        // Saving the usage raises the coupon's usage count to 1.
        Assert.Equal(1, Assert.Single((await coupons.GetByCampaignIdAsync(id)).Data!).UsageCount);
        var usage = Assert.Single((await host.Resolve<ICampaignUsageAppService>().GetBySourceAsync("SalesInvoice", sale.SourceId)).Data!);
        // The usage keeps the coupon in its generated upper-case form, although the sale sent it
        // in lower case.
        Assert.Equal((id, coupon.Code, 20m), (usage.CampaignId, usage.CouponCode, usage.DiscountAmount));
        // The persistence service's own lookup by source returns the same row as the usage app
        // service.
        Assert.Equal(usage.Id, Assert.Single((await host.Resolve<ICampaignUsagePersistenceService>().GetUsagesAsync("SalesInvoice", sale.SourceId)).Data!).Id);

        // A new sale with the spent coupon gets no campaign.
        Assert.Empty((await CalculateAsync(host, Basket(coupon.Code))).Campaigns);
        // Saving the same sale again does not count the coupon twice; another sale is refused.
        Assert.True((await SaveUsagesAsync(host, sale, result)).IsSuccess);
        Assert.Equal(1, Assert.Single((await coupons.GetByCampaignIdAsync(id)).Data!).UsageCount);
        var other = Basket(coupon.Code);
        // The other basket has its own source id, so saving it would be a second use of a spent
        // coupon.
        Assert.False((await SaveUsagesAsync(host, other, result)).IsSuccess);
    }

    [Fact]
    public async Task An_expired_campaign_does_not_apply_and_the_analysis_names_its_dates()
    {
        using var host = await StartAsync();
        // The window closed yesterday, so today lies outside it.
        await AddCampaignAsync(host, "ESKI", edit: c => { c.StartDate = DateTime.Today.AddDays(-10); c.EndDate = DateTime.Today.AddDays(-1); });

        Assert.Empty((await CalculateAsync(host, Basket())).Campaigns);
        // The analysis still lists the refused campaign, with one missing requirement naming its
        // date range.
        var analysis = (await host.Resolve<ICampaignCalculationService>().AnalyzeAsync(Basket())).Data!;
        var campaign = Assert.Single(analysis.Campaigns);
        Assert.Equal("RequirementsMissing", campaign.StatusCode);
        Assert.Equal("DateRange", Assert.Single(campaign.Requirements).Code);
    }

    [Fact]
    public async Task An_exclude_scope_wins_over_an_include_scope()
    {
        using var host = await StartAsync();
        var id = await AddCampaignAsync(host, "HARIC");
        // The All scope takes in every line, and the exclude scope names the ayran.
        await AddScopeAsync(host, id, "All", null);
        await AddScopeAsync(host, id, "Product", Ayran, "Exclude");

        // One excluded product in the basket keeps the whole campaign out, not only the ayran
        // line.
        Assert.Empty((await CalculateAsync(host, Basket())).Campaigns);
        var withoutAyran = Basket();
        // Index 1 is the ayran line, which leaves only the colas.
        withoutAyran.Lines.RemoveAt(1);
        Assert.Single((await CalculateAsync(host, withoutAyran)).Campaigns);
    }

    [Fact]
    public async Task Conditions_in_one_group_must_all_hold_and_any_group_is_enough()
    {
        using var host = await StartAsync();
        var id = await AddCampaignAsync(host, "GRUP");
        // Group 1 asks for 500 in amount and 3 in quantity; group 2 asks for a card payment.
        await AddConditionAsync(host, id, "BasketAmount", 500, groupNo: 1);
        await AddConditionAsync(host, id, "BasketQuantity", 3, groupNo: 1);
        await AddConditionAsync(host, id, "PaymentType", text: "Card", groupNo: 2);

        // The plain basket of 130 misses group 1's amount and has no payment type, so no group
        // holds.
        Assert.Empty((await CalculateAsync(host, Basket())).Campaigns);
        var card = Basket();
        // The lower-case payment code still meets the Card condition.
        card.PaymentTypeCode = "card";
        Assert.Single((await CalculateAsync(host, card)).Campaigns);
        // Ten colas make 10 × 50 + 30 = 530 over 11 units, which holds group 1 without any payment
        // type.
        Assert.Single((await CalculateAsync(host, Basket(colas: 10))).Campaigns);
    }

    [Fact]
    public async Task The_usage_limit_stops_a_campaign_once_reached()
    {
        using var host = await StartAsync();
        // A single recorded usage reaches the limit.
        await AddCampaignAsync(host, "LIMIT", edit: c => c.MaxUsageCount = 1);

        var sale = Basket();
        var result = await CalculateAsync(host, sale);
        Assert.True((await SaveUsagesAsync(host, sale, result)).IsSuccess);

        // After the one saved usage, a new sale gets nothing, and the analysis names UsageLimit as
        // the only missing requirement.
        Assert.Empty((await CalculateAsync(host, Basket())).Campaigns);
        Assert.Equal("UsageLimit", Assert.Single(Assert.Single((await host.Resolve<ICampaignCalculationService>().AnalyzeAsync(Basket())).Data!.Campaigns).Requirements).Code);
    }

    [Fact]
    public async Task Complete_bundles_give_one_free_product_each()
    {
        using var host = await StartAsync();
        // The action type needs no value; PerCompleteBundle counts one application per full
        // bundle.
        var id = await AddCampaignAsync(host, "3AL2ODE", "BuyOneGetOneFree", null, edit: c => { c.CampaignTypeCode = "BuyOneGetOneFree"; c.ApplicationCountMode = "PerCompleteBundle"; });
        // A full bundle is two colas.
        await host.Resolve<ICampaignBundleItemAppService>().AddAsync(new CreateCampaignBundleItemInput { CampaignId = id, TargetEntityId = Cola, RequiredQuantity = 2 });

        // Five colas make 5 / 2 = 2 complete bundles, rounded down, so the gift is 2 colas with no
        // money discount.
        var result = Assert.Single((await CalculateAsync(host, Basket(colas: 5))).Campaigns);
        var gift = Assert.Single(result.Actions);
        Assert.Equal((Cola, 2m, 0m), (gift.GiftProductId!.Value, gift.GiftQuantity, gift.DiscountAmount));
        // One cola completes no bundle.
        Assert.Empty((await CalculateAsync(host, Basket(colas: 1))).Campaigns);
    }

    [Fact]
    public async Task The_second_product_discount_goes_to_the_cheaper_of_two_units()
    {
        using var host = await StartAsync();
        // 50 percent off; the bundle item below asks for two colas.
        var id = await AddCampaignAsync(host, "IKINCI", "SecondProductDiscount", 50, edit: c => c.CampaignTypeCode = "SecondProductDiscount");
        await host.Resolve<ICampaignBundleItemAppService>().AddAsync(new CreateCampaignBundleItemInput { CampaignId = id, TargetEntityId = Cola, RequiredQuantity = 2 });
        // Basket supplies the source fields, and its lines are then replaced with two single colas
        // at 80 and 40.
        var request = Basket(colas: 0);
        request.Lines = [new() { SourceLineId = Guid.NewGuid(), ProductId = Cola, Quantity = 1, UnitPrice = 80 }, new() { SourceLineId = Guid.NewGuid(), ProductId = Cola, Quantity = 1, UnitPrice = 40 }];

        var action = Assert.Single(Assert.Single((await CalculateAsync(host, request)).Campaigns).Actions);
        // The discount lands on the 40 line: 50 percent of 40 is 20.
        Assert.Equal((request.Lines[1].SourceLineId, 20m), (action.SourceLineId, action.DiscountAmount));
        request.Lines.RemoveAt(0);
        // With one cola left, the pair is incomplete.
        Assert.Empty((await CalculateAsync(host, request)).Campaigns);
    }

    [Fact]
    public async Task An_exclusive_campaign_shuts_out_lower_priority_ones()
    {
        using var host = await StartAsync();
        // Priority 1 ranks ahead of 2 here, and the exclusive behaviour of the first keeps the
        // second off the same basket.
        await AddCampaignAsync(host, "ONCE", edit: c => { c.Priority = 1; c.CombinationBehaviorCode = "Exclusive"; });
        await AddCampaignAsync(host, "SONRA", edit: c => c.Priority = 2);

        Assert.Equal("ONCE", Assert.Single((await CalculateAsync(host, Basket())).Campaigns).CampaignCode);
    }

    [Fact]
    public async Task A_campaign_with_usages_is_not_deleted_an_unused_one_is_with_its_actions()
    {
        using var host = await StartAsync();
        var id = await AddCampaignAsync(host, "KULLANILDI");
        var sale = Basket();
        // One saved usage ties this campaign to a sale.
        Assert.True((await SaveUsagesAsync(host, sale, await CalculateAsync(host, sale))).IsSuccess);

        var campaigns = host.Resolve<ICampaignAppService>();
        // The delete is refused and the campaign can still be read.
        Assert.False((await campaigns.DeleteAsync(id)).IsSuccess);
        Assert.NotNull((await campaigns.GetByIdAsync(id)).Data);

        // One never used goes, and its actions with it.
        var unused = await AddCampaignAsync(host, "BOS");
        Assert.True((await campaigns.DeleteAsync(unused)).Data);
        Assert.Empty((await host.Resolve<ICampaignActionAppService>().GetByCampaignIdAsync(unused)).Data!);
    }

    [Fact]
    public async Task The_invoice_screen_finds_a_gift_product_by_its_code()
    {
        // The product modules are added so that a real product exists for the gift action to point
        // at.
        using var host = await StartAsync(new ProductApplicationModule(), new ProductEntityFrameworkCoreModule(), new ProductEntityFrameworkCoreSqliteModule());
        var product = (await host.Resolve<IProductAppService>().AddAsync(new CreateProductInput
        {
            ProductName = "Bardak", ProductCode = "BRD-1", ProductStatu = "Active", UnitType = "P", Vat = 20, Price1 = 5
        })).Data!;
        // The gift campaign is created with no action value; the action's product is set
        // afterwards.
        var id = await AddCampaignAsync(host, "HEDIYE", "GiftProduct", null, edit: c => c.CampaignTypeCode = "GiftProduct");
        // The single action is reloaded and mapped into an update input, so its other fields keep
        // their stored values.
        var action = (await host.Resolve<ICampaignActionAppService>().GetByCampaignIdAsync(id)).Data!.Single().ToModel(new UpdateCampaignActionInput());
        action.GiftProductId = product.Id;
        Assert.True((await host.Resolve<ICampaignActionAppService>().UpdateAsync(action.Id, action)).IsSuccess);

        // The gift list for the campaign carries the product's code and name alongside its id.
        var gift = Assert.Single((await host.Resolve<ICampaignGiftProductAppService>().GetListAsync(id)).Data!);
        Assert.Equal((product.Id, "BRD-1", "Bardak"), (gift.ProductId!.Value, gift.ProductCode, gift.ProductName));
    }
}
