/*
 * Turns a campaign analysis result into rows for display. SetResult builds a product id-to-name
 * lookup, clears the observable Campaigns collection and adds one CampaignAnalysisRow per
 * campaign. Each row computes all of its localized text once, in its constructor, and its
 * properties are read-only afterwards. Showing new data therefore needs another SetResult call,
 * not edits to existing rows.
 */
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.Wpf.Abstractions.ViewModels;
using System.Collections.ObjectModel;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public class CampaignAnalysisViewModel : SimpleViewModel
{
    public CampaignAnalysisViewModel()
    {
        Campaigns = new ObservableCollection<CampaignAnalysisRow>();
        TitleResourceKey = "CampaignAnalysis";
        SimpleDialogOptions = new()
        {
            Size = Obmerio.Core.Common.DialogSize.Large,
            Height = 460,
            Width = 900
        };
    }

    public ObservableCollection<CampaignAnalysisRow> Campaigns { get; }

    public void SetResult(CampaignAnalysisResult? result, IEnumerable<ProductDto>? products)
    {
        // If products is null the lookup stays null and an empty dictionary is used instead.
        // Entries with Guid.Empty ids are skipped, and ToDictionary throws if two products share
        // an id.
        var productNames = products?.Where(product => product.Id != Guid.Empty)
            .ToDictionary(product => product.Id, product => product.ProductName);

        // The collection is cleared even when result is null, so a null result leaves no rows.
        Campaigns.Clear();

        foreach (var campaign in result?.Campaigns ?? new())
        {
            Campaigns.Add(new CampaignAnalysisRow(campaign, productNames ?? new Dictionary<Guid, string>(), L));
        }
    }

    public sealed class CampaignAnalysisRow
    {
        private readonly Obmerio.Core.Common.ITranslationSource l;

        public CampaignAnalysisRow(CampaignAnalysisCampaignResult campaign, IReadOnlyDictionary<Guid, string> productNames, Obmerio.Core.Common.ITranslationSource translation)
        {
            l = translation;
            CampaignCode = campaign.CampaignCode;
            CampaignName = campaign.CampaignName;
            StatusCode = campaign.StatusCode;
            Status = GetStatus(campaign.StatusCode);
            // A campaign that is already applied shows the not-allowed text; otherwise it shows
            // the not-applied text.
            ReapplicationStatus = campaign.IsApplied ? l["CampaignAnalysisReapplication_NotAllowed"] : l["CampaignAnalysisReapplication_NotApplied"];
            ApplicationCount = campaign.ApplicationCount;
            // The localized text serves as a composite format string, with the count passed as
            // argument 0.
            ApplicationCountStatus = string.Format(l["CampaignAnalysisApplicationCount"], campaign.ApplicationCount);
            Benefit = campaign.DiscountAmount;
            // Requirements and suggestions each become one multi-line string, with one entry per
            // line.
            Requirements = string.Join(Environment.NewLine, campaign.Requirements.Select(GetRequirement));
            Suggestions = string.Join(Environment.NewLine, campaign.Suggestions.Select(suggestion => GetSuggestion(suggestion, productNames)));
        }

        public string CampaignCode { get; }
        public string CampaignName { get; }
        public string StatusCode { get; }
        public string Status { get; }
        public string ReapplicationStatus { get; }
        public int ApplicationCount { get; }
        public string ApplicationCountStatus { get; }
        public decimal Benefit { get; }
        public string Requirements { get; }
        public string Suggestions { get; }

        /// <summary>
        /// The status code is appended to a fixed key prefix, so every status code needs its own
        /// resource entry.
        /// </summary>
        private string GetStatus(string statusCode)
        {
            return l[$"CampaignAnalysisStatus_{statusCode}"];
        }

        private string GetRequirement(CampaignAnalysisRequirement requirement)
        {
            var prefix = l[$"CampaignAnalysisRequirement_{requirement.Code}"];
            // The numeric form is used when either value is present, and a missing side prints as
            // 0. For example, actual 150 with no required value gives "prefix: 150.00 / 0.00",
            // formatted in the current culture.
            if (requirement.ActualValue.HasValue || requirement.RequiredValue.HasValue)
            {
                return $"{prefix}: {requirement.ActualValue ?? 0:N2} / {requirement.RequiredValue ?? 0:N2}";
            }

            // Without numbers, ExpectedValue is appended only when it is not blank; otherwise the
            // bare prefix is returned.
            return string.IsNullOrWhiteSpace(requirement.ExpectedValue)
                ? prefix
                : $"{prefix}: {requirement.ExpectedValue}";
        }

        private string GetSuggestion(CampaignAnalysisSuggestion suggestion, IReadOnlyDictionary<Guid, string> productNames)
        {
            // A product target with a known name shows that name. Any other target shows the
            // localized scope type followed by "#" and the raw id, which also covers products
            // missing from the lookup.
            var target = suggestion.TargetEntityType == "Product" && productNames.TryGetValue(suggestion.TargetEntityId, out var productName) ? productName : $"{l[$"CampaignScopeType_{suggestion.TargetEntityType}"]} #{suggestion.TargetEntityId}";
            return $"{target}: {suggestion.MissingQuantity:N2}";
        }
    }
}
