/*
 * Wraps coupon repository calls in ServiceResponse results. Lookup and generation map each
 * returned entity to a DTO through the static Map, and the status change runs through the
 * Map(Task) overload. Exceptions raised while awaiting are caught and returned as a failed
 * response carrying the exception and its message. A null status is the exception: it throws
 * before the repository is called.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignCoupons;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignCoupons;

public class CampaignCouponAppService : ICampaignCouponAppService
{
    private readonly ICampaignCouponRepository _campaignCouponRepository;

    public CampaignCouponAppService(ICampaignCouponRepository campaignCouponRepository)
    {
        _campaignCouponRepository = campaignCouponRepository;
    }

    public async Task<ServiceResponse<List<CampaignCouponDto>>> GetByCampaignIdAsync(Guid campaignId)
    {
        try
        {
            var entities = await _campaignCouponRepository.GetByCampaignIdAsync(campaignId);

            return new ServiceResponse<List<CampaignCouponDto>>
            {
                IsSuccess = true,
                Data = entities.Select(Map).ToList()
            };
        }
        catch (Exception ex)
        {
            return new ServiceResponse<List<CampaignCouponDto>>
            {
                IsSuccess = false,
                Exception = ex,
                Message = ex.Message
            };
        }
    }

    public async Task<ServiceResponse<List<CampaignCouponDto>>> GenerateAsync(
        Guid campaignId,
        int count,
        string? prefix,
        int codeLength,
        int? maxUsageCount,
        DateTime? startDate,
        DateTime? endDate)
    {
        try
        {
            // Count, prefix, code length and limits are passed on unchecked, so any rules on them
            // are left to the repository.
            var entities = await _campaignCouponRepository.GenerateAsync(
                campaignId,
                count,
                prefix,
                codeLength,
                maxUsageCount,
                startDate,
                endDate);

            return new ServiceResponse<List<CampaignCouponDto>>
            {
                IsSuccess = true,
                Data = entities.Select(Map).ToList()
            };
        }
        catch (Exception ex)
        {
            return new ServiceResponse<List<CampaignCouponDto>>
            {
                IsSuccess = false,
                Exception = ex,
                Message = ex.Message
            };
        }
    }

    public Task<ServiceResponse<bool>> SetStatuAsync(Guid couponId, string couponStatu)
    {
        // The method is not async, so this throws straight to the caller rather than producing a
        // failed response.
        ArgumentNullException.ThrowIfNull(couponStatu);

        // The repository call runs before Map receives its task, so an exception thrown
        // synchronously there is not wrapped; only faults of the returned task are.
        return Map(_campaignCouponRepository.SetStatuAsync(couponId, couponStatu));
    }

    /// <summary>
    /// Copies fields one by one, so a new entity field must be added here to reach the DTO.
    /// </summary>
    private static CampaignCouponDto Map(Domain.Entities.CampaignCouponEntity entity)
    {
        return new CampaignCouponDto
        {
            Id = entity.Id,
            CampaignId = entity.CampaignId,
            Code = entity.Code,
            MaxUsageCount = entity.MaxUsageCount,
            UsageCount = entity.UsageCount,
            StartDate = entity.StartDate,
            EndDate = entity.EndDate,
            CouponStatu = entity.CouponStatu
        };
    }

    private static async Task<ServiceResponse<bool>> Map(Task task)
    {
        try
        {
            await task;

            return new ServiceResponse<bool>
            {
                IsSuccess = true,
                Data = true
            };
        }
        catch (Exception ex)
        {
            // Data is set to false so callers reading only Data still see the failure.
            return new ServiceResponse<bool>
            {
                IsSuccess = false,
                Exception = ex,
                Data = false,
                Message = ex.Message
            };
        }
    }
}
