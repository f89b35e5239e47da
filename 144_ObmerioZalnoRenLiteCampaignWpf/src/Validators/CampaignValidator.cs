/*
 * Checks whether a campaign code or name is free by asking the campaign app service, resolved from
 * HostManager on every access, for any other campaign with the same trimmed value.
 */
using System;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Validators
{
    public class CampaignValidator
    {
        private ICampaignAppService dataService =>
            HostManager.GetRequiredService<ICampaignAppService>();

        /// <summary>
        /// Kampanya kodunun benzersiz olup olmadığını kontrol eder
        /// </summary>
        public async Task<bool> IsCodeUnique(string code, Guid? campaignId = null)
        {
            // Blank or whitespace input is reported as unique without querying the service.
            if (string.IsNullOrWhiteSpace(code))
                return true;

            var normalizedCode = code.Trim();

            // Excluding campaignId lets a campaign being edited keep its own code.
            var response = await this.dataService.FirstOrDefaultAsync(
                w => w.Code == normalizedCode && w.Id != campaignId);

            // A failed lookup also returns true, so a service error counts as no conflict.
            return !response.IsSuccess || response.Data == null;
        }

        /// <summary>
        /// Kampanya adının benzersiz olup olmadığını kontrol eder
        /// </summary>
        public async Task<bool> IsNameUnique(string name, Guid? campaignId = null)
        {
            if (string.IsNullOrWhiteSpace(name))
                return true;

            var normalizedName = name.Trim();

            // Same match as for codes, applied to the trimmed name.
            var response = await this.dataService.FirstOrDefaultAsync(
                w => w.Name == normalizedName && w.Id != campaignId);

            return !response.IsSuccess || response.Data == null;
        }
    }
}
