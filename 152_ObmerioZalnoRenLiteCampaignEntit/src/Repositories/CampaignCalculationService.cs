/*
 * Works out which published campaigns apply to a sales document and what discounts or gifts they
 * produce, and separately reports for every published campaign why it does or does not apply.
 * CalculateAsync walks campaigns valid on the document date in priority order. For each one it
 * checks usage limits, scopes and bundle items, the managed coupon and the condition groups, and
 * skips the campaign at the first check that fails. It stops after adding a campaign whose
 * combination behaviour is Exclusive or StopsLowerPriority. AnalyzeAsync loads the child rows of
 * all published campaigns at once and collects missing requirements instead of skipping. Both
 * share static helpers that allocate request lines to bundles, compute discounts with caps and
 * rounding, and spread a discount across lines.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Campaign.EntityFrameworkCore.Repositories
{
    /// <summary>
    /// Holds no fields; each public call creates and disposes its own DbContext, so the two public
    /// methods share no state between calls.
    /// </summary>
    public class CampaignCalculationService : ICampaignCalculationService
    {
        /// <summary>
        /// Resolved from the host on every read rather than kept in a field.
        /// </summary>
        private IGenericDbContextFactory<CampaignsDbContext> ContextFactory
        {
            get
            {
                return HostManager.GetRequiredService<IGenericDbContextFactory<CampaignsDbContext>>();
            }
        }

        /// <summary>
        /// Runs the checks for each campaign from cheapest to most expensive, loading only the rows
        /// each check needs, and returns the campaigns that produced at least one action.
        /// </summary>
        public async Task<ServiceResponse<CampaignCalculationResult>> CalculateAsync(CampaignCalculationRequest request)
        {
            // Null parts of the request are replaced with empty objects so the later Contains, Any
            // and Sum calls run on empty collections instead of null.
            request ??= new CampaignCalculationRequest();
            request.Lines ??= new List<CampaignCalculationLine>();
            request.AppliedCampaignIds ??= new List<Guid>();
            using var context = ContextFactory.CreateDbContext();
            // The time of day is dropped so the campaign window is compared per day.
            var documentDate = request.DocumentDate.Date;
            // Lower Priority values come first and ties are ordered by Name; this order decides
            // which campaign is reached first when an exclusive one ends the loop.
            var campaigns = await context.Set<CampaignEntity>()
                .Where(x => x.CampaignStatu == "Published" && x.StartDate <= documentDate && (!x.EndDate.HasValue || x.EndDate.Value >= documentDate))
                .OrderBy(x => x.Priority)
                .ThenBy(x => x.Name)
                .ToListAsync();

            var result = new CampaignCalculationResult();
            CampaignCouponEntity? requestedCoupon = null;
            // The code is trimmed and upper-cased before the lookup, so the stored Code is
            // compared against that normalized form.
            if (!string.IsNullOrWhiteSpace(request.CouponCode))
            {
                var couponCode = request.CouponCode.Trim().ToUpperInvariant();
                requestedCoupon = await context.Set<CampaignCouponEntity>().FirstOrDefaultAsync(x => x.Code == couponCode);
            }
            foreach (var campaign in campaigns)
            {
                // Campaigns already applied to this document are skipped rather than calculated
                // again.
                if (request.AppliedCampaignIds.Contains(campaign.Id))
                {
                    continue;
                }

                // Usage rows are loaded for each campaign in turn, so every campaign reaching this
                // point costs its own queries.
                var usages = await context.Set<CampaignUsageEntity>()
                    .Where(x => x.CampaignId == campaign.Id)
                    .ToListAsync();
                if (IsUsageLimitExceeded(campaign, request, usages))
                {
                    continue;
                }

                var scopes = await context.Set<CampaignScopeEntity>()
                    .Where(x => x.CampaignId == campaign.Id)
                    .ToListAsync();
                var bundleItems = await context.Set<CampaignBundleItemEntity>()
                    .Where(x => x.CampaignId == campaign.Id)
                    .ToListAsync();
                // For bundle campaigns this also requires a priced line that matches some bundle
                // item.
                if (!MatchesCampaignScopes(request, campaign, scopes, bundleItems))
                {
                    continue;
                }
                var conditions = await context.Set<CampaignConditionEntity>()
                    .Where(x => x.CampaignId == campaign.Id)
                    .OrderBy(x => x.GroupNo)
                    .ThenBy(x => x.ConditionTypeCode)
                    .ToListAsync();
                // When a campaign has a CouponCode condition, the coupon entity itself must be
                // usable for this campaign. MatchesCondition then treats that condition as passed
                // instead of comparing text.
                var hasManagedCoupon = HasCouponCodeCondition(
                    conditions.Select(x => x.ConditionTypeCode).ToList());
                if (hasManagedCoupon && !IsCouponUsable(requestedCoupon, campaign.Id, documentDate))
                {
                    continue;
                }

                if (!MatchesConditions(request, conditions, hasManagedCoupon))
                {
                    continue;
                }

                var actions = await context.Set<CampaignActionEntity>()
                    .Where(x => x.CampaignId == campaign.Id)
                    .OrderBy(x => x.ActionTypeCode)
                    .ToListAsync();
                // Actions are ordered by type code, which fixes the order of the action results.
                var campaignResult = CalculateCampaignActions(request, campaign, conditions, actions, bundleItems, usages);
                // A campaign whose actions yield nothing, for example through an incomplete
                // bundle, a zero discount or an exhausted usage limit, is left out of the result.
                if (campaignResult.Actions.Count == 0)
                {
                    continue;
                }

                result.Campaigns.Add(campaignResult);
                // Both codes end the loop only after this campaign has been added. Campaigns
                // skipped earlier by a failed check never stop the loop.
                if (campaign.CombinationBehaviorCode == "Exclusive" || campaign.CombinationBehaviorCode == "StopsLowerPriority")
                {
                    break;
                }
            }

            return ServiceResponseBuilder.FromResult(result);
        }

        /// <summary>
        /// Reports every published campaign with a status of AlreadyApplied, OutOfScope,
        /// RequirementsMissing or Applicable. It also lists the requirements that block each
        /// campaign, so callers can see what is missing.
        /// </summary>
        public async Task<ServiceResponse<CampaignAnalysisResult>> AnalyzeAsync(CampaignCalculationRequest request)
        {
            request ??= new CampaignCalculationRequest();
            request.Lines ??= new List<CampaignCalculationLine>();
            using var context = ContextFactory.CreateDbContext();
            var documentDate = request.DocumentDate.Date;
            // No date filter is used here; campaigns outside their window are reported with a
            // DateRange requirement instead of being left out.
            var campaigns = await context.Set<CampaignEntity>()
                .Where(x => x.CampaignStatu == "Published")
                .OrderBy(x => x.Priority)
                .ThenBy(x => x.Name)
                .ToListAsync();
            // Child rows for all campaigns are fetched in five queries keyed by these ids and
            // split per campaign in memory below.
            var campaignIds = campaigns.Select(x => x.Id).ToList();
            var scopes = await context.Set<CampaignScopeEntity>()
                .Where(x => campaignIds.Contains(x.CampaignId))
                .ToListAsync();
            var conditions = await context.Set<CampaignConditionEntity>()
                .Where(x => campaignIds.Contains(x.CampaignId))
                .OrderBy(x => x.GroupNo)
                .ThenBy(x => x.ConditionTypeCode)
                .ToListAsync();
            var actions = await context.Set<CampaignActionEntity>()
                .Where(x => campaignIds.Contains(x.CampaignId))
                .OrderBy(x => x.ActionTypeCode)
                .ToListAsync();
            var bundleItems = await context.Set<CampaignBundleItemEntity>()
                .Where(x => campaignIds.Contains(x.CampaignId))
                .ToListAsync();
            var usages = await context.Set<CampaignUsageEntity>()
                .Where(x => campaignIds.Contains(x.CampaignId))
                .ToListAsync();
            CampaignCouponEntity? requestedCoupon = null;
            if (!string.IsNullOrWhiteSpace(request.CouponCode))
            {
                var couponCode = request.CouponCode.Trim().ToUpperInvariant();
                requestedCoupon = await context.Set<CampaignCouponEntity>().FirstOrDefaultAsync(x => x.Code == couponCode);
            }
            var result = new CampaignAnalysisResult();

            foreach (var campaign in campaigns)
            {
                var campaignResult = new CampaignAnalysisCampaignResult
                {
                    CampaignId = campaign.Id,
                    CampaignCode = campaign.Code,
                    CampaignName = campaign.Name
                };
                if (request.AppliedCampaignIds.Contains(campaign.Id))
                {
                    campaignResult.IsApplied = true;
                    campaignResult.CanBeReapplied = false;
                    // The count comes from the request's per-campaign map and falls back to 1 when
                    // the campaign has no entry.
                    campaignResult.ApplicationCount = request.AppliedCampaignApplicationCounts.GetValueOrDefault(campaign.Id, 1);
                    campaignResult.StatusCode = "AlreadyApplied";
                    campaignResult.Requirements.Add(new CampaignAnalysisRequirement { Code = "AlreadyApplied" });
                    result.Campaigns.Add(campaignResult);
                    continue;
                }

                var campaignScopes = scopes.Where(x => x.CampaignId == campaign.Id).ToList();
                var campaignBundleItems = bundleItems.Where(x => x.CampaignId == campaign.Id).ToList();
                // A scope failure ends the analysis of the campaign at once, so no other
                // requirement is listed for an out-of-scope campaign.
                if (!MatchesCampaignScopes(request, campaign, campaignScopes, campaignBundleItems))
                {
                    campaignResult.StatusCode = "OutOfScope";
                    campaignResult.Requirements.Add(new CampaignAnalysisRequirement { Code = "Scope" });
                    result.Campaigns.Add(campaignResult);
                    continue;
                }

                // Both the campaign dates and the document date are compared by date only, so a
                // campaign ending on the document date is still in range.
                if (campaign.StartDate.Date > documentDate ||
                    (campaign.EndDate.HasValue && campaign.EndDate.Value.Date < documentDate))
                {
                    campaignResult.Requirements.Add(new CampaignAnalysisRequirement
                    {
                        Code = "DateRange",
                        ExpectedValue = $"{campaign.StartDate:d} - {campaign.EndDate:d}"
                    });
                }
                // Unlike CalculateAsync, an exceeded limit only adds a requirement, so the
                // remaining checks still run and their requirements are listed too.
                if (IsUsageLimitExceeded(campaign, request, usages.Where(x => x.CampaignId == campaign.Id).ToList()))
                {
                    campaignResult.Requirements.Add(new CampaignAnalysisRequirement { Code = "UsageLimit" });
                }

                var campaignConditions = conditions.Where(x => x.CampaignId == campaign.Id).ToList();
                var hasManagedCoupon = HasCouponCodeCondition(
                    campaignConditions.Select(x => x.ConditionTypeCode).ToList());
                if (hasManagedCoupon && !IsCouponUsable(requestedCoupon, campaign.Id, documentDate))
                {
                    campaignResult.Requirements.Add(new CampaignAnalysisRequirement { Code = "CouponCode" });
                }
                // Only the condition group closest to passing is reported, so the caller sees the
                // smallest set of conditions to fix.
                var failedConditions = GetClosestFailedConditionGroup(request, campaignConditions, hasManagedCoupon);
                campaignResult.Requirements.AddRange(
                    failedConditions.Select(condition => CreateRequirement(request, condition)));

                // Covers campaigns that need complete bundles, including campaigns that are not
                // bundles. The Bundle requirement is added only when at least one suggestion
                // remains after filtering on MissingQuantity.
                if (!IsAnyBundleItemSufficient(campaign))
                {
                    campaignResult.Suggestions.AddRange(GetBundleSuggestions(request, campaignBundleItems));
                    if (campaignResult.Suggestions.Count > 0)
                    {
                        campaignResult.Requirements.Add(new CampaignAnalysisRequirement { Code = "Bundle" });
                    }
                }

                // Any requirement at all marks the campaign as not applicable without running the
                // calculation.
                if (campaignResult.Requirements.Count > 0)
                {
                    campaignResult.StatusCode = "RequirementsMissing";
                    result.Campaigns.Add(campaignResult);
                    continue;
                }

                // Runs only when every check has passed. It can still produce no action, for
                // example when the discount works out to zero, and then the campaign is reported
                // as RequirementsMissing with an Action requirement.
                var calculation = CalculateCampaignActions(
                    request,
                    campaign,
                    campaignConditions,
                    actions.Where(x => x.CampaignId == campaign.Id).ToList(),
                    campaignBundleItems,
                    usages.Where(x => x.CampaignId == campaign.Id).ToList());
                campaignResult.DiscountAmount = calculation.DiscountAmount;
                campaignResult.StatusCode = calculation.Actions.Count > 0 ? "Applicable" : "RequirementsMissing";
                if (calculation.Actions.Count == 0)
                {
                    campaignResult.Requirements.Add(new CampaignAnalysisRequirement { Code = "Action" });
                }
                result.Campaigns.Add(campaignResult);
            }

            return ServiceResponseBuilder.FromResult(result);
        }

        /// <summary>
        /// Builds the list of failing conditions for each GroupNo and returns the shortest list.
        /// For example, group 1 failing two conditions and group 2 failing one gives group 2's
        /// single condition. A group that fully passes yields an empty list. On ties the earlier
        /// group wins, because OrderBy is stable and the groups keep their GroupNo order.
        /// </summary>
        private static List<CampaignConditionEntity> GetClosestFailedConditionGroup(
            CampaignCalculationRequest request,
            List<CampaignConditionEntity> conditions,
            bool hasManagedCoupon)
        {
            // With no conditions there are no groups, and this guard returns before the grouping
            // runs.
            if (conditions.Count == 0)
            {
                return new List<CampaignConditionEntity>();
            }

            return conditions.GroupBy(x => x.GroupNo)
                .Select(group => group.Where(condition => !MatchesCondition(request, condition, hasManagedCoupon)).ToList())
                .OrderBy(group => group.Count)
                .FirstOrDefault() ?? new List<CampaignConditionEntity>();
        }

        /// <summary>
        /// Numeric condition types report the actual request value against the required
        /// ValueDecimal, and any other type reports its ValueText as the expected value. The
        /// operator is not carried into the requirement.
        /// </summary>
        private static CampaignAnalysisRequirement CreateRequirement(
            CampaignCalculationRequest request,
            CampaignConditionEntity condition)
        {
            return condition.ConditionTypeCode switch
            {
                "BasketAmount" => new CampaignAnalysisRequirement
                {
                    Code = condition.ConditionTypeCode,
                    ActualValue = request.BasketAmount,
                    RequiredValue = condition.ValueDecimal
                },
                "BasketQuantity" => new CampaignAnalysisRequirement
                {
                    Code = condition.ConditionTypeCode,
                    ActualValue = request.BasketQuantity,
                    RequiredValue = condition.ValueDecimal
                },
                "ProductQuantity" => new CampaignAnalysisRequirement
                {
                    Code = condition.ConditionTypeCode,
                    ActualValue = GetProductQuantity(request, condition),
                    RequiredValue = condition.ValueDecimal
                },
                "ProductAmount" => new CampaignAnalysisRequirement
                {
                    Code = condition.ConditionTypeCode,
                    ActualValue = GetProductAmount(request, condition),
                    RequiredValue = condition.ValueDecimal
                },
                "CustomerBalance" => new CampaignAnalysisRequirement
                {
                    Code = condition.ConditionTypeCode,
                    ActualValue = request.CustomerBalance,
                    RequiredValue = condition.ValueDecimal
                },
                _ => new CampaignAnalysisRequirement
                {
                    Code = condition.ConditionTypeCode,
                    ExpectedValue = condition.ValueText
                }
            };
        }

        /// <summary>
        /// CurrentQuantity sums every line matching the item, even when the same line also matches
        /// another bundle item. Only suggestions with a positive MissingQuantity are kept.
        /// </summary>
        private static List<CampaignAnalysisSuggestion> GetBundleSuggestions(
            CampaignCalculationRequest request,
            List<CampaignBundleItemEntity> bundleItems)
        {
            return bundleItems
                .Select(item => new CampaignAnalysisSuggestion
                {
                    TargetEntityType = item.TargetEntityType,
                    TargetEntityId = item.TargetEntityId,
                    CurrentQuantity = request.Lines
                        .Where(line => MatchesBundleItem(line, item))
                        .Sum(line => line.Quantity),
                    RequiredQuantity = item.RequiredQuantity
                })
                .Where(item => item.MissingQuantity > 0)
                .ToList();
        }

        /// <summary>
        /// Matches the type name ignoring case, whereas the switch in MatchesCondition matches
        /// "CouponCode" exactly.
        /// </summary>
        private static bool HasCouponCodeCondition(List<string> conditionTypes)
        {
            return conditionTypes.Contains("CouponCode", StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Every clause must hold. The coupon must belong to this campaign, have the status Active
        /// in any casing, and include the document date within its optional day-based window. Its
        /// usage count must also be below its optional limit; for example, MaxUsageCount 5 with
        /// UsageCount 5 is not usable.
        /// </summary>
        private static bool IsCouponUsable(
            CampaignCouponEntity? coupon,
            Guid campaignId,
            DateTime documentDate)
        {
            return coupon is not null &&
                   coupon.CampaignId == campaignId &&
                   string.Equals(coupon.CouponStatu, "Active", StringComparison.OrdinalIgnoreCase) &&
                   (!coupon.StartDate.HasValue || coupon.StartDate.Value.Date <= documentDate) &&
                   (!coupon.EndDate.HasValue || coupon.EndDate.Value.Date >= documentDate) &&
                   (!coupon.MaxUsageCount.HasValue || coupon.UsageCount < coupon.MaxUsageCount.Value);
        }
        /// <summary>
        /// A null or zero limit means the limit is not applied. The per-customer limit is checked
        /// only when the request carries a CustomerId, and usage is counted by
        /// GetUsedApplicationCount rather than by row count.
        /// </summary>
        private static bool IsUsageLimitExceeded(
            CampaignEntity campaign,
            CampaignCalculationRequest request,
            List<CampaignUsageEntity> usages)
        {
            if (campaign.MaxUsageCount.GetValueOrDefault() > 0 &&
                GetUsedApplicationCount(usages) >= campaign.MaxUsageCount!.Value)
            {
                return true;
            }

            if (campaign.MaxUsagePerCustomer.GetValueOrDefault() > 0 &&
                request.CustomerId.HasValue &&
                GetUsedApplicationCount(usages.Where(x => x.CustomerId == request.CustomerId!.Value)) >=
                campaign.MaxUsagePerCustomer!.Value)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// True only for Bundle campaigns whose ApplicationCountMode is not PerCompleteBundle. Such
        /// campaigns need just one matching line instead of filling every bundle item.
        /// </summary>
        private static bool IsAnyBundleItemSufficient(CampaignEntity campaign)
        {
            return campaign.CampaignTypeCode == "Bundle" &&
                campaign.ApplicationCountMode != "PerCompleteBundle";
        }

        /// <summary>
        /// Non-bundle campaigns, and bundle campaigns without bundle items, use plain scope
        /// matching. A bundle campaign first needs a line with positive quantity and price that
        /// matches some bundle item.
        /// </summary>
        private static bool MatchesCampaignScopes(
            CampaignCalculationRequest request,
            CampaignEntity campaign,
            List<CampaignScopeEntity> scopes,
            List<CampaignBundleItemEntity> bundleItems)
        {
            if (campaign.CampaignTypeCode != "Bundle" || bundleItems.Count == 0)
            {
                return MatchesScopes(request, scopes);
            }

            if (!request.Lines.Any(line => line.Quantity > 0 &&
                line.UnitPrice > 0 &&
                bundleItems.Any(item => MatchesBundleItem(line, item))))
            {
                return false;
            }

            // Include scopes on Product, ProductGroup or ProductBrand are dropped because the
            // bundle items already select the products. Exclude scopes and include scopes of other
            // types still apply.
            var productBrandScopes = scopes
                .Where(scope => scope.IncludeOrExcludeCode != "Include" ||
                    scope.ScopeTypeCode is not ("Product" or "ProductGroup" or "ProductBrand"))
                .ToList();
            return MatchesScopes(request, productBrandScopes);
        }

        /// <summary>
        /// Excludes win over includes, and with no include scopes the request passes. For example,
        /// with an include on product group A and an exclude on product X, a basket holding X fails
        /// even if group A is present.
        /// </summary>
        private static bool MatchesScopes(CampaignCalculationRequest request, List<CampaignScopeEntity> scopes)
        {
            if (scopes.Count == 0)
            {
                return true;
            }

            if (scopes.Any(x => x.IncludeOrExcludeCode == "Exclude" && MatchesScope(request, x)))
            {
                return false;
            }

            var includeScopes = scopes.Where(x => x.IncludeOrExcludeCode == "Include").ToList();
            return includeScopes.Count == 0 || includeScopes.Any(x => MatchesScope(request, x));
        }

        /// <summary>
        /// Product, group and brand scopes match when any line carries the target id. CustomerStatu
        /// and SalesChannel compare text against TargetEntityType rather than an id. An unknown
        /// scope type never matches, so an include of that type cannot be met and an exclude of
        /// that type never excludes.
        /// </summary>
        private static bool MatchesScope(CampaignCalculationRequest request, CampaignScopeEntity scope)
        {
            return scope.ScopeTypeCode switch
            {
                "All" => true,
                "Product" => scope.TargetEntityId.HasValue && request.Lines.Any(x => x.ProductId == scope.TargetEntityId),
                "ProductGroup" => scope.TargetEntityId.HasValue && request.Lines.Any(x => x.ProductGroupId == scope.TargetEntityId),
                "ProductBrand" => scope.TargetEntityId.HasValue && request.Lines.Any(x => x.ProductBrandId == scope.TargetEntityId),
                "Customer" => scope.TargetEntityId.HasValue && request.CustomerId == scope.TargetEntityId,
                "CustomerGroup" => scope.TargetEntityId.HasValue && request.CustomerGroupId == scope.TargetEntityId,
                "CustomerStatu" => !string.IsNullOrWhiteSpace(scope.TargetEntityType) && string.Equals(request.CustomerStatu, scope.TargetEntityType, StringComparison.OrdinalIgnoreCase),
                "SalesChannel" => !string.IsNullOrWhiteSpace(scope.TargetEntityType) && string.Equals(request.SalesChannelCode, scope.TargetEntityType, StringComparison.OrdinalIgnoreCase),
                _ => false
            };
        }

        /// <summary>
        /// Condition groups are alternatives and the conditions inside a group must all pass. For
        /// example, groups 1 {BasketAmount ≥ 100} and 2 {PaymentType = Card, DayOfWeek = Friday}
        /// pass for a 120 basket on any day.
        /// </summary>
        private static bool MatchesConditions(CampaignCalculationRequest request, List<CampaignConditionEntity> conditions, bool hasManagedCoupon)
        {
            if (conditions.Count == 0)
            {
                return true;
            }

            return conditions.GroupBy(x => x.GroupNo)
                .Any(group => group.All(condition => MatchesCondition(request, condition, hasManagedCoupon)));
        }

        /// <summary>
        /// An unknown condition type fails. DayOfWeek and TimeRange use TransactionDateTime when it
        /// is given and otherwise DocumentDate, whose time part may be midnight. When the coupon is
        /// managed, IsCouponUsable has already judged it, so the CouponCode condition passes here.
        /// </summary>
        private static bool MatchesCondition(
            CampaignCalculationRequest request,
            CampaignConditionEntity condition,
            bool hasManagedCoupon)
        {
            return condition.ConditionTypeCode switch
            {
                "BasketAmount" => Compare(request.BasketAmount, condition.OperatorCode, condition.ValueDecimal),
                "BasketQuantity" => Compare(request.BasketQuantity, condition.OperatorCode, condition.ValueDecimal),
                "ProductQuantity" => Compare(GetProductQuantity(request, condition), condition.OperatorCode, condition.ValueDecimal),
                "ProductAmount" => Compare(GetProductAmount(request, condition), condition.OperatorCode, condition.ValueDecimal),
                "CustomerBalance" => Compare(request.CustomerBalance, condition.OperatorCode, condition.ValueDecimal),
                "DateRange" => MatchesDateRange(request.DocumentDate, condition),
                "PaymentType" => string.Equals(request.PaymentTypeCode, condition.ValueText, StringComparison.OrdinalIgnoreCase),
                "CouponCode" => hasManagedCoupon || MatchesCouponCode(request.CouponCode, condition.ValueText),
                "DayOfWeek" => MatchesDayOfWeek(request.TransactionDateTime ?? request.DocumentDate, condition.ValueText),
                "TimeRange" => MatchesTimeRange(request.TransactionDateTime ?? request.DocumentDate, condition.ValueText),
                _ => false
            };
        }

        /// <summary>
        /// Both codes must be non-blank and are compared trimmed and ignoring case.
        /// </summary>
        private static bool MatchesCouponCode(string couponCode, string? conditionCouponCode)
        {
            return !string.IsNullOrWhiteSpace(couponCode) &&
                !string.IsNullOrWhiteSpace(conditionCouponCode) &&
                string.Equals(couponCode.Trim(), conditionCouponCode.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Enum.TryParse accepts day names in any casing and also numeric strings, so "1" is read
        /// as Monday.
        /// </summary>
        private static bool MatchesDayOfWeek(DateTime transactionDateTime, string? conditionDayOfWeek)
        {
            return Enum.TryParse<DayOfWeek>(conditionDayOfWeek, ignoreCase: true, out var dayOfWeek) &&
                transactionDateTime.DayOfWeek == dayOfWeek;
        }

        /// <summary>
        /// Expects "HH:mm|HH:mm" and includes both ends. When start is later than end the range
        /// wraps past midnight, so "22:00|02:00" matches 23:30 and 01:00 but not 12:00. Any other
        /// shape fails.
        /// </summary>
        private static bool MatchesTimeRange(DateTime transactionDateTime, string? conditionTimeRange)
        {
            var parts = conditionTimeRange?.Split('|', StringSplitOptions.TrimEntries);
            if (parts is not { Length: 2 } ||
                !TimeOnly.TryParseExact(parts[0], "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var start) ||
                !TimeOnly.TryParseExact(parts[1], "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var end))
            {
                return false;
            }

            // Seconds are kept, so 02:00:30 falls after an end of 02:00.
            var time = TimeOnly.FromDateTime(transactionDateTime);
            return start <= end
                ? time >= start && time <= end
                : time >= start || time <= end;
        }

        /// <summary>
        /// Without a TargetEntityId every line counts; otherwise only lines of that product count.
        /// </summary>
        private static decimal GetProductQuantity(CampaignCalculationRequest request, CampaignConditionEntity condition)
        {
            return request.Lines.Where(x => !condition.TargetEntityId.HasValue || x.ProductId == condition.TargetEntityId.Value).Sum(x => x.Quantity);
        }

        /// <summary>
        /// Uses LineAmount as given on each line, with the same product filter as
        /// GetProductQuantity.
        /// </summary>
        private static decimal GetProductAmount(CampaignCalculationRequest request, CampaignConditionEntity condition)
        {
            return request.Lines.Where(x => !condition.TargetEntityId.HasValue || x.ProductId == condition.TargetEntityId.Value).Sum(x => x.LineAmount);
        }

        /// <summary>
        /// A blank value places no restriction. Otherwise the value is read as "start|end", and a
        /// missing or unparseable part leaves that side open. Because empty entries are removed, a
        /// value with only an end date after the separator is read as a start date.
        /// </summary>
        private static bool MatchesDateRange(DateTime documentDate, CampaignConditionEntity condition)
        {
            if (string.IsNullOrWhiteSpace(condition.ValueText))
            {
                return true;
            }

            var parts = condition.ValueText.Split('|', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            // DateTime.TryParse uses the current culture, so the accepted date formats depend on
            // the running thread.
            return (parts.Length < 1 || !DateTime.TryParse(parts[0], out var startDate) || documentDate.Date >= startDate.Date) &&
                   (parts.Length < 2 || !DateTime.TryParse(parts[1], out var endDate) || documentDate.Date <= endDate.Date);
        }

        /// <summary>
        /// A missing value on either side, or an unknown operator, makes the comparison fail rather
        /// than pass.
        /// </summary>
        private static bool Compare(decimal? left, string operatorCode, decimal? right)
        {
            if (!left.HasValue || !right.HasValue)
            {
                return false;
            }

            return operatorCode switch
            {
                "Equal" => left.Value == right.Value,
                "GreaterThan" => left.Value > right.Value,
                "GreaterThanOrEqual" => left.Value >= right.Value,
                "LessThan" => left.Value < right.Value,
                "LessThanOrEqual" => left.Value <= right.Value,
                _ => false
            };
        }

        /// <summary>
        /// Finds how many times the campaign applies, clamps that count by the usage limits, and
        /// turns each action into results. Bundle campaigns split their discounts over the
        /// allocated lines.
        /// </summary>
        private static CampaignCalculationCampaignResult CalculateCampaignActions(
            CampaignCalculationRequest request,
            CampaignEntity campaign,
            List<CampaignConditionEntity> conditions,
            List<CampaignActionEntity> actions,
            List<CampaignBundleItemEntity> bundleItems,
            List<CampaignUsageEntity> usages)
        {
            var campaignResult = new CampaignCalculationCampaignResult
            {
                CampaignId = campaign.Id,
                CampaignCode = campaign.Code,
                CampaignName = campaign.Name,
                Priority = campaign.Priority,
                CombinationBehaviorCode = campaign.CombinationBehaviorCode
            };

            // For campaigns without bundle items the completed count is 1, so they start from one
            // application.
            var campaignAllocations = GetCampaignLineAllocations(request.Lines, campaign, bundleItems);
            var applicationCount = campaignAllocations.CompletedBundleCount;
            // A bundle campaign with no complete bundle, or no eligible line in any-item mode,
            // returns an empty result, which callers treat as not applicable.
            if (bundleItems.Count > 0 && applicationCount == 0)
            {
                return campaignResult;
            }

            // Only non-bundle campaigns and any-item bundles can scale by basket amount;
            // complete-bundle campaigns keep their bundle count.
            if (bundleItems.Count == 0 || IsAnyBundleItemSufficient(campaign))
            {
                if (campaign.ApplicationCountMode == "PerBasketAmountThreshold")
                {
                    applicationCount = GetBasketAmountApplicationCount(request, campaign, conditions);
                }
            }
            // Allocations are rebuilt with a one-bundle limit so the line amounts match a single
            // application. For example, three complete bundles are reduced to the lines of the
            // first bundle.
            if (campaign.ApplicationCountMode == "Once")
            {
                applicationCount = Math.Min(applicationCount, 1);
                campaignAllocations = GetCampaignLineAllocations(request.Lines, campaign, bundleItems, applicationCount);
            }
            applicationCount = GetAllowedApplicationCount(applicationCount, campaign, request, usages);
            if (applicationCount <= 0)
            {
                return campaignResult;
            }
            // Set only once the clamped count is known to be positive.
            campaignResult.ApplicationCount = applicationCount;

            foreach (var action in actions)
            {
                if (action.ActionTypeCode == "BuyOneGetOneFree")
                {
                    AddBuyOneGetOneFreeActionResult(campaignResult.Actions, action, bundleItems, applicationCount);
                    continue;
                }
                if (action.ActionTypeCode == "SecondProductDiscount")
                {
                    AddSecondProductDiscountActionResults(
                        campaignResult.Actions,
                        action,
                        bundleItems,
                        campaignAllocations.Lines,
                        applicationCount);
                    continue;
                }

                // Bundle campaigns discount the allocated quantity times unit price, while other
                // campaigns use the sum of LineAmount over all request lines.
                var baseAmount = bundleItems.Count > 0
                    ? campaignAllocations.Lines.Sum(x => x.Amount)
                    : request.Lines.Sum(x => x.LineAmount);
                var discountAmount = CalculateDiscountAmount(baseAmount, action, applicationCount);
                // GiftProduct produces no amount in CalculateDiscountAmount but is still kept so
                // the gift reaches the result.
                if (discountAmount <= 0 && action.ActionTypeCode != "GiftProduct")
                {
                    continue;
                }

                // Without bundle items one result carries the campaign-level discount and no
                // source line. With bundle items the discount is spread over the allocated lines.
                if (bundleItems.Count == 0)
                {
                    campaignResult.Actions.Add(CreateActionResult(action, null, discountAmount, applicationCount));
                }
                else
                {
                    AddLineAllocations(campaignResult.Actions, action, campaignAllocations.Lines, discountAmount);
                }
            }

            campaignResult.DiscountAmount = campaignResult.Actions.Sum(x => x.DiscountAmount);
            return campaignResult;
        }

        /// <summary>
        /// Takes the smallest positive BasketAmount ≥ threshold and applies the campaign once per
        /// full multiple, with a minimum of one. For example, thresholds 100 and 250 with a basket
        /// of 520 give floor(520/100) = 5. With no such threshold, DefaultIfEmpty yields 0 and the
        /// count is 1.
        /// </summary>
        private static int GetBasketAmountApplicationCount(
            CampaignCalculationRequest request,
            CampaignEntity campaign,
            List<CampaignConditionEntity> conditions)
        {
            var threshold = conditions
                .Where(x => x.ConditionTypeCode == "BasketAmount" &&
                    x.OperatorCode == "GreaterThanOrEqual" &&
                    x.ValueDecimal > 0)
                .Select(x => x.ValueDecimal!.Value)
                .DefaultIfEmpty()
                .Min();
            return threshold > 0 ? Math.Max(1, (int)Math.Floor(request.BasketAmount / threshold)) : 1;
        }

        /// <summary>
        /// Applies the per-document maximum, then the remaining global usage, then the remaining
        /// usage for this customer. For example, 5 applications with MaxApplicationsPerDocument 3
        /// and MaxUsageCount 10 with 9 used gives 1. A campaign already applied to the request gets
        /// 0.
        /// </summary>
        private static int GetAllowedApplicationCount(
            int applicationCount,
            CampaignEntity campaign,
            CampaignCalculationRequest request,
            List<CampaignUsageEntity> usages)
        {
            if (applicationCount <= 0 || request.AppliedCampaignIds.Contains(campaign.Id))
            {
                return 0;
            }

            if (campaign.MaxApplicationsPerDocument.GetValueOrDefault() > 0)
            {
                applicationCount = Math.Min(applicationCount, campaign.MaxApplicationsPerDocument!.Value);
            }

            if (campaign.MaxUsageCount.GetValueOrDefault() > 0)
            {
                applicationCount = Math.Min(
                    applicationCount,
                    Math.Max(0, campaign.MaxUsageCount!.Value - GetUsedApplicationCount(usages)));
            }

            if (campaign.MaxUsagePerCustomer.GetValueOrDefault() > 0 && request.CustomerId.HasValue)
            {
                var customerUsageCount = GetUsedApplicationCount(
                    usages.Where(x => x.CustomerId == request.CustomerId!.Value));
                applicationCount = Math.Min(
                    applicationCount,
                    Math.Max(0, campaign.MaxUsagePerCustomer!.Value - customerUsageCount));
            }

            return applicationCount;
        }

        /// <summary>
        /// Rows are grouped by SourceId and each source counts its largest ApplicationCount, with a
        /// minimum of 1. For example, source A with rows of 2 and 3 plus source B with 0 gives 3 +
        /// 1 = 4.
        /// </summary>
        private static int GetUsedApplicationCount(IEnumerable<CampaignUsageEntity> usages)
        {
            return usages
                .GroupBy(x => x.SourceId)
                .Sum(group => Math.Max(1, group.Max(x => x.ApplicationCount)));
        }

        /// <summary>
        /// Applies only to a single Product bundle item with RequiredQuantity 2, and yields one
        /// free unit per complete bundle with no discount amount. For example, 5 units form 2
        /// bundles and give a gift quantity of 2.
        /// </summary>
        private static void AddBuyOneGetOneFreeActionResult(
            List<CampaignCalculationActionResult> results,
            CampaignActionEntity action,
            List<CampaignBundleItemEntity> bundleItems,
            int completeBundleCount)
        {
            if (completeBundleCount <= 0 || bundleItems.Count != 1)
            {
                return;
            }

            var item = bundleItems[0];
            if (item.TargetEntityType != "Product" || item.RequiredQuantity != 2)
            {
                return;
            }

            results.Add(new CampaignCalculationActionResult
            {
                CampaignActionId = action.Id,
                ActionTypeCode = action.ActionTypeCode,
                TargetLevelCode = action.TargetLevelCode,
                GiftProductId = item.TargetEntityId,
                GiftQuantity = completeBundleCount,
                DiscountAmount = 0
            });
        }

        /// <summary>
        /// Uses the same single-product, two-unit bundle shape as AddBuyOneGetOneFreeActionResult.
        /// The percentage is applied to the cheapest units, one unit per bundle. Passing a count of
        /// 1 keeps the percentage from being multiplied again. For example, two lines of 2 units at
        /// 10 and 15 make 2 bundles; the two units at 10 give a base of 20, and 50% gives 10.
        /// </summary>
        private static void AddSecondProductDiscountActionResults(
            List<CampaignCalculationActionResult> results,
            CampaignActionEntity action,
            List<CampaignBundleItemEntity> bundleItems,
            List<CampaignBundleLineAllocation> bundleLineAllocations,
            int completeBundleCount)
        {
            if (completeBundleCount <= 0 || bundleItems.Count != 1)
            {
                return;
            }

            var item = bundleItems[0];
            if (item.TargetEntityType != "Product" || item.RequiredQuantity != 2)
            {
                return;
            }

            var targetAllocations = GetSecondProductAllocations(bundleLineAllocations, completeBundleCount);
            var discountAmount = CalculateDiscountAmount(
                targetAllocations.Sum(x => x.Amount),
                action,
                completeBundleCount: 1);
            if (discountAmount <= 0)
            {
                return;
            }

            AddLineAllocations(results, action, targetAllocations, discountAmount);
        }

        /// <summary>
        /// Walks the allocations from the lowest unit price, with ties broken by SourceLineId, and
        /// takes units until one unit per bundle has been collected.
        /// </summary>
        private static List<CampaignBundleLineAllocation> GetSecondProductAllocations(
            List<CampaignBundleLineAllocation> bundleLineAllocations,
            int completeBundleCount)
        {
            decimal remainingTargetQuantity = completeBundleCount;
            var allocations = new List<CampaignBundleLineAllocation>();

            foreach (var allocation in bundleLineAllocations
                .OrderBy(x => x.Line.UnitPrice)
                .ThenBy(x => x.Line.SourceLineId))
            {
                if (remainingTargetQuantity <= 0)
                {
                    break;
                }

                var quantity = Math.Min(allocation.Quantity, remainingTargetQuantity);
                if (quantity <= 0)
                {
                    continue;
                }

                allocations.Add(new CampaignBundleLineAllocation(allocation.Line, quantity));
                remainingTargetQuantity -= quantity;
            }

            return allocations;
        }

        /// <summary>
        /// Complete-bundle mode delegates to GetBundleLineAllocations. Any-item mode takes each
        /// eligible line in full and reports a count of 1 when there is at least one line, and it
        /// ignores maximumBundleCount.
        /// </summary>
        private static CampaignBundleLineAllocationResult GetCampaignLineAllocations(
            List<CampaignCalculationLine> lines,
            CampaignEntity campaign,
            List<CampaignBundleItemEntity> bundleItems,
            int? maximumBundleCount = null)
        {
            if (!IsAnyBundleItemSufficient(campaign) || bundleItems.Count == 0)
            {
                return GetBundleLineAllocations(lines, bundleItems, maximumBundleCount);
            }

            var eligibleLines = lines
                .Where(line => line.Quantity > 0 &&
                    line.UnitPrice > 0 &&
                    bundleItems.Any(item => MatchesBundleItem(line, item)))
                .Select(line => new CampaignBundleLineAllocation(line, line.Quantity))
                .ToList();
            return new CampaignBundleLineAllocationResult(eligibleLines.Count > 0 ? 1 : 0, eligibleLines);
        }

        /// <summary>
        /// Repeatedly tries to fill one whole bundle from the remaining quantities, item by item
        /// with lines in request order, and commits only complete bundles. For example, with items
        /// A×2 and B×1 and lines A qty 5 and B qty 2, two bundles succeed and the third stops at B,
        /// giving a count of 2 with A 4 and B 2 allocated.
        /// </summary>
        private static CampaignBundleLineAllocationResult GetBundleLineAllocations(
            List<CampaignCalculationLine> lines,
            List<CampaignBundleItemEntity> bundleItems,
            int? maximumBundleCount = null)
        {
            // No bundle items means one application with no line allocations, the same neutral
            // result GetCampaignLineAllocations relies on for non-bundle campaigns.
            if (bundleItems.Count == 0)
            {
                return new CampaignBundleLineAllocationResult(1, new List<CampaignBundleLineAllocation>());
            }

            // An item requiring zero or less would count as filled every pass, so without this
            // guard an unbounded loop would never end.
            if (bundleItems.Any(x => x.RequiredQuantity <= 0))
            {
                return new CampaignBundleLineAllocationResult(0, new List<CampaignBundleLineAllocation>());
            }

            var remainingLineQuantities = lines.ToDictionary(x => x, x => x.Quantity);
            var allocatedQuantities = lines.ToDictionary(x => x, _ => 0m);
            var completedBundleCount = 0;
            while (!maximumBundleCount.HasValue || completedBundleCount < maximumBundleCount.Value)
            {
                // The attempt works on a copy so that an incomplete bundle leaves the committed
                // remaining quantities untouched.
                var lineQuantities = new Dictionary<CampaignCalculationLine, decimal>(remainingLineQuantities);
                var bundleLineAllocations = new Dictionary<CampaignCalculationLine, decimal>();
                var completedBundle = true;

                foreach (var item in bundleItems)
                {
                    var remainingTargetQuantity = item.RequiredQuantity;
                    foreach (var line in lines.Where(line => MatchesBundleItem(line, item)))
                    {
                        // A line matched by several items is shared between them, and the earlier
                        // items consume its quantity first.
                        var assignedQuantity = Math.Min(lineQuantities[line], remainingTargetQuantity);
                        if (assignedQuantity <= 0)
                        {
                            continue;
                        }

                        lineQuantities[line] -= assignedQuantity;
                        bundleLineAllocations[line] = bundleLineAllocations.GetValueOrDefault(line) + assignedQuantity;
                        remainingTargetQuantity -= assignedQuantity;
                        if (remainingTargetQuantity == 0)
                        {
                            break;
                        }
                    }

                    // One short item makes the whole attempt incomplete; the item loop and then
                    // the outer loop stop, discarding this pass.
                    if (remainingTargetQuantity > 0)
                    {
                        completedBundle = false;
                        break;
                    }
                }

                if (!completedBundle)
                {
                    break;
                }

                // Only a complete bundle replaces the remaining quantities and adds to the
                // allocated totals.
                remainingLineQuantities = lineQuantities;
                foreach (var allocation in bundleLineAllocations)
                {
                    allocatedQuantities[allocation.Key] += allocation.Value;
                }

                completedBundleCount++;
            }

            return new CampaignBundleLineAllocationResult(
                completedBundleCount,
                lines
                    .Where(line => allocatedQuantities[line] > 0)
                    .Select(line => new CampaignBundleLineAllocation(line, allocatedQuantities[line]))
                    .ToList());
        }

        /// <summary>
        /// Pairs a line with the quantity assigned to it. Amount is that quantity times the line's
        /// UnitPrice, independent of the line's LineAmount.
        /// </summary>
        private sealed class CampaignBundleLineAllocation
        {
            public CampaignBundleLineAllocation(CampaignCalculationLine line, decimal quantity)
            {
                Line = line;
                Quantity = quantity;
            }

            public CampaignCalculationLine Line { get; }
            public decimal Quantity { get; }
            public decimal Amount => Quantity * Line.UnitPrice;
        }

        /// <summary>
        /// Carries the number of applications found together with the line quantities behind them.
        /// </summary>
        private sealed class CampaignBundleLineAllocationResult
        {
            public CampaignBundleLineAllocationResult(
                int completedBundleCount,
                List<CampaignBundleLineAllocation> lines)
            {
                CompletedBundleCount = completedBundleCount;
                Lines = lines;
            }

            public int CompletedBundleCount { get; }
            public List<CampaignBundleLineAllocation> Lines { get; }
        }

        /// <summary>
        /// Only Product, ProductGroup and ProductBrand targets can match; any other target type
        /// matches no line.
        /// </summary>
        private static bool MatchesBundleItem(CampaignCalculationLine line, CampaignBundleItemEntity item)
        {
            return item.TargetEntityType switch
            {
                "Product" => line.ProductId == item.TargetEntityId,
                "ProductGroup" => line.ProductGroupId == item.TargetEntityId,
                "ProductBrand" => line.ProductBrandId == item.TargetEntityId,
                _ => false
            };
        }

        /// <summary>
        /// GiftQuantity is filled only for GiftProduct actions, where it equals the application
        /// count; all other actions get 0.
        /// </summary>
        private static CampaignCalculationActionResult CreateActionResult(
            CampaignActionEntity action,
            Guid? sourceLineId,
            decimal discountAmount,
            int applicationCount = 1)
        {
            return new CampaignCalculationActionResult
            {
                CampaignActionId = action.Id,
                ActionTypeCode = action.ActionTypeCode,
                TargetLevelCode = action.TargetLevelCode,
                SourceLineId = sourceLineId,
                GiftProductId = action.GiftProductId,
                GiftQuantity = action.ActionTypeCode == "GiftProduct" ? applicationCount : 0,
                DiscountAmount = discountAmount,
                ValueDecimal = action.ValueDecimal
            };
        }

        /// <summary>
        /// Splits the discount in proportion to each line's Amount, rounded to cents away from
        /// zero. The last line takes the remainder so the parts add up exactly; for example, 10
        /// over three equal lines gives 3.33, 3.33 and 3.34. Each part passes an application count
        /// of 1, so a bundle GiftProduct shows one unit per line.
        /// </summary>
        private static void AddLineAllocations(
            List<CampaignCalculationActionResult> results,
            CampaignActionEntity action,
            List<CampaignBundleLineAllocation> targetLines,
            decimal discountAmount)
        {
            var target = targetLines.Sum(x => x.Amount);
            decimal allocated = 0;
            for (var index = 0; index < targetLines.Count; index++)
            {
                var allocation = targetLines[index];
                var allocationAmount = index == targetLines.Count - 1
                    ? discountAmount - allocated
                    : Math.Round(discountAmount * allocation.Amount / target, 2, MidpointRounding.AwayFromZero);
                allocated += allocationAmount;
                results.Add(CreateActionResult(action, allocation.Line.SourceLineId, allocationAmount, 1));
            }
        }

        /// <summary>
        /// Percentage types take ValueDecimal percent of the base and do not scale by bundle count,
        /// while AmountDiscount multiplies its value by the count. FixedPrice discounts the base
        /// down to the value times the count and never goes below zero; for example, base 120 with
        /// price 50 and 2 bundles gives 20. A null price gives 0. The cap is applied before
        /// rounding.
        /// </summary>
        private static decimal CalculateDiscountAmount(
            decimal baseAmount,
            CampaignActionEntity action,
            int completeBundleCount)
        {
            var amount = action.ActionTypeCode switch
            {
                "PercentageDiscount" => baseAmount * (action.ValueDecimal ?? 0) / 100m,
                "SecondProductDiscount" => baseAmount * (action.ValueDecimal ?? 0) / 100m,
                "AmountDiscount" => (action.ValueDecimal ?? 0) * completeBundleCount,
                "FixedPrice" => Math.Max(0, baseAmount - ((action.ValueDecimal ?? baseAmount) * completeBundleCount)),
                _ => 0
            };

            if (action.MaxDiscountAmount.HasValue && amount > action.MaxDiscountAmount.Value)
            {
                amount = action.MaxDiscountAmount.Value;
            }

            return ApplyRoundingRule(amount, action.RoundingRuleCode);
        }

        /// <summary>
        /// Rounds to cents. For example, 2.345 becomes 2.34 under ToEven and Floor and 2.35 under
        /// Ceiling and the default, while Ceiling also lifts 2.341 to 2.35.
        /// </summary>
        private static decimal ApplyRoundingRule(decimal amount, string? roundingRuleCode)
        {
            return roundingRuleCode switch
            {
                "ToEven" => Math.Round(amount, 2, MidpointRounding.ToEven),
                "Ceiling" => Math.Ceiling(amount * 100) / 100,
                "Floor" => Math.Floor(amount * 100) / 100,
                _ => Math.Round(amount, 2, MidpointRounding.AwayFromZero)
            };
        }
    }
}
