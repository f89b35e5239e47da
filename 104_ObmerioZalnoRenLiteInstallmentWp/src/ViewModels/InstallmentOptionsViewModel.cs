/*
 * Edits installment default options that are stored as name/value property items under a master
 * record id. LoadFromProperties copies the given items into _loadedItems and parses each known
 * name into a typed model field, falling back to a default when the value is blank or does not
 * parse. SaveAsync turns every model field back into a string item and passes the list to the
 * property service. MakeItem takes each item's Id from the item loaded under the same name, so
 * LoadFromProperties has to run first for Ids to carry over; otherwise every item goes out with
 * Guid.Empty.
 */
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public class InstallmentOptionsViewModel : SimpleViewModel<InstallmentOptionsModel>, IOptionsViewModel
    {
        /// <summary>
        /// Holds the items from the last load, keyed by name with ordinal, case-sensitive
        /// comparison. All the Read helpers read it, and MakeItem reads it to recover existing Ids.
        /// </summary>
        private readonly Dictionary<string, GenericPropertyItem> _loadedItems = new(StringComparer.Ordinal);

        /// <summary>
        /// Resolved from HostManager under a named key each time it is accessed; the result is not
        /// cached in a field.
        /// </summary>
        private IGenericPropertyService adjustmentPropertyService => HostManager.GetRequiredService<IGenericPropertyService>("EfAdjustmentPropertyRepository");

        public InstallmentOptionsViewModel()
        {
            Model = new InstallmentOptionsModel();
            TitleResourceKey = "InstallmentOptions";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.Large,
                Width = 640,
                Height = 760
            };
        }

        public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
        {
            // Cleared first so that names missing from this load cannot keep values or Ids from an
            // earlier load.
            _loadedItems.Clear();

            foreach (var item in properties)
            {
                _loadedItems[item.Key] = item.Value;
            }

            // ReadInt already returns the default when the value is missing or does not parse, so
            // "abc" and "" both give 6.
            Model.Installment_DefaultMaturityMonthCount = ReadInt("Installment_DefaultMaturityMonthCount", 6) ?? 6; ;
            Model.Installment_DefaultIntervalMonthCount = ReadInt("Installment_DefaultIntervalMonthCount", 1) ?? 1;
            Model.Installment_DefaultIntervalDayCount = ReadInt("Installment_DefaultIntervalDayCount", 0) ?? 0;
            // Accepts "true"/"false" as well as integers, which is how the "1"/"0" written by
            // SaveAsync is read back.
            Model.Installment_ApplyDelayPenaltyByDefault = ReadBool("Installment_ApplyDelayPenaltyByDefault");
            Model.Installment_ApplyRemainderToFirstByDefault = ReadBool("Installment_ApplyRemainderToFirstByDefault", true);
            Model.Installment_DefaultMinimumSliceRemainder = ReadDecimal("Installment_DefaultMinimumSliceRemainder", 0m) ?? 0m;
            Model.Installment_DefaultPlanStatus = ReadString("Installment_DefaultPlanStatus", "Draft");
            // Null when the value is missing or is not a valid Guid.
            Model.Installment_CaseDefinitionId = ReadGuid("Installment_CaseDefinitionId");
            Model.Installment_CaseTransactionGroupId = ReadGuid("Installment_CaseTransactionGroupId");
            Model.Installment_SliceDocumentNumberTemplate = ReadString("Installment_SliceDocumentNumberTemplate");
            Model.Installment_PlanDocumentNumberTemplate = ReadString("Installment_PlanDocumentNumberTemplate");
            // The fallback is the first code in the cached list for that key, or null when there
            // is no such list or it is empty.
            Model.Installment_DefaultPromissoryNotePrintMethod = ReadString("Installment_DefaultPromissoryNotePrintMethod", GetDefaultCachedCode("InstallmentPromissoryNotePrintMethods"));
            Model.Installment_DefaultPromissoryNoteAmountAgreementType = ReadString("Installment_DefaultPromissoryNoteAmountAgreementType", GetDefaultCachedCode("InstallmentPromissoryNoteAmountAgreementTypes"));
            Model.Installment_DefaultPromissoryNoteSuffix = ReadString("Installment_DefaultPromissoryNoteSuffix", GetDefaultCachedCode("InstallmentPromissoryNoteSuffixTypes"));
            Model.Installment_DefaultAcceptanceSuffix = ReadString("Installment_DefaultAcceptanceSuffix", GetDefaultCachedCode("InstallmentPromissoryNoteAcceptanceSuffixTypes"));
            Model.Installment_DefaultCentsPayableSuffix = ReadString("Installment_DefaultCentsPayableSuffix", GetDefaultCachedCode("InstallmentPromissoryNoteCentsPayableSuffixTypes"));
            Model.Installment_DefaultOrderOfPaymentSuffix = ReadString("Installment_DefaultOrderOfPaymentSuffix", GetDefaultCachedCode("InstallmentPromissoryNoteOrderOfPaymentSuffixTypes"));
            // Falls back to the "BusinessName" item and then to an empty string, so the result is
            // never null.
            Model.Installment_DefaultPromissoryNoteCreditorName = ReadString("Installment_DefaultPromissoryNoteCreditorName", ReadString("BusinessName", string.Empty));
            Model.Installment_DefaultPromissoryNoteIssuePlace = ReadString("Installment_DefaultPromissoryNoteIssuePlace", string.Empty);
            Model.Installment_DefaultPromissoryNoteCourtPlace = ReadString("Installment_DefaultPromissoryNoteCourtPlace", string.Empty);
        }

        private Guid? ReadGuid(string name)
        {
            // ReadString returns null for a blank value, and Guid.TryParse rejects null, so a
            // missing value gives null rather than an exception.
            return Guid.TryParse(ReadString(name), out var value) ? value : null;
        }

        public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
        {
            // Numbers are written with ToString in the current culture, and ReadInt and
            // ReadDecimal parse with the current culture, so values read back correctly under the
            // same culture. Null Guids are written as null values.
            List<GenericPropertyItem> items =
            [
                MakeItem(adjustmentId,"Installment_DefaultMaturityMonthCount",Model.Installment_DefaultMaturityMonthCount.ToString()),
                MakeItem(adjustmentId,"Installment_DefaultIntervalMonthCount",Model.Installment_DefaultIntervalMonthCount.ToString()),
                MakeItem(adjustmentId,"Installment_DefaultIntervalDayCount",Model.Installment_DefaultIntervalDayCount.ToString()),
                MakeItem(adjustmentId,"Installment_ApplyDelayPenaltyByDefault",Model.Installment_ApplyDelayPenaltyByDefault?"1":"0"),
                MakeItem(adjustmentId,"Installment_ApplyRemainderToFirstByDefault",Model.Installment_ApplyRemainderToFirstByDefault?"1":"0"),
                MakeItem(adjustmentId,"Installment_DefaultMinimumSliceRemainder",Model.Installment_DefaultMinimumSliceRemainder.ToString()),
                MakeItem(adjustmentId,"Installment_DefaultPlanStatus",Model.Installment_DefaultPlanStatus),
                MakeItem(adjustmentId,"Installment_CaseDefinitionId",Model.Installment_CaseDefinitionId?.ToString()),
                MakeItem(adjustmentId,"Installment_CaseTransactionGroupId",Model.Installment_CaseTransactionGroupId?.ToString()),
                MakeItem(adjustmentId,"Installment_SliceDocumentNumberTemplate",Model.Installment_SliceDocumentNumberTemplate),
                MakeItem(adjustmentId,"Installment_PlanDocumentNumberTemplate",Model.Installment_PlanDocumentNumberTemplate),
                MakeItem(adjustmentId,"Installment_DefaultPromissoryNotePrintMethod",Model.Installment_DefaultPromissoryNotePrintMethod),
                MakeItem(adjustmentId,"Installment_DefaultPromissoryNoteAmountAgreementType",Model.Installment_DefaultPromissoryNoteAmountAgreementType),
                MakeItem(adjustmentId,"Installment_DefaultPromissoryNoteSuffix",Model.Installment_DefaultPromissoryNoteSuffix),
                MakeItem(adjustmentId,"Installment_DefaultAcceptanceSuffix",Model.Installment_DefaultAcceptanceSuffix),
                MakeItem(adjustmentId,"Installment_DefaultCentsPayableSuffix",Model.Installment_DefaultCentsPayableSuffix),
                MakeItem(adjustmentId,"Installment_DefaultOrderOfPaymentSuffix",Model.Installment_DefaultOrderOfPaymentSuffix),
                MakeItem(adjustmentId,"Installment_DefaultPromissoryNoteCreditorName",Model.Installment_DefaultPromissoryNoteCreditorName),
                MakeItem(adjustmentId,"Installment_DefaultPromissoryNoteIssuePlace",Model.Installment_DefaultPromissoryNoteIssuePlace),
                MakeItem(adjustmentId,"Installment_DefaultPromissoryNoteCourtPlace",Model.Installment_DefaultPromissoryNoteCourtPlace)
            ];

            // The service response is returned unchanged, including any error it carries.
            return await adjustmentPropertyService.UpsertItemsAsync(items);
        }
        /// <summary>
        /// MasterId always comes from the argument, not from the loaded item. Id is the loaded
        /// item's Id, or Guid.Empty when that name was not loaded.
        /// </summary>
        private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string? value)
        {
            _loadedItems.TryGetValue(name, out var loadedItem);

            return new GenericPropertyItem
            {
                Id = loadedItem?.Id ?? Guid.Empty,
                MasterId = adjustmentId,
                Name = name,
                Value = value
            };
        }

        private string? ReadString(string name, string? defaultValue = null)
        {
            _loadedItems.TryGetValue(name, out var item);
            // Whitespace-only values count as missing, so "  " yields defaultValue, the same as an
            // absent name.
            return string.IsNullOrWhiteSpace(item?.Value) ? defaultValue : item.Value;
        }

        private int? ReadInt(string name, int? defaultValue = null)
        {
            var value = ReadString(name);
            if (string.IsNullOrWhiteSpace(value)) return defaultValue;

            // Integer parsing only: "6.0" or "7x" falls back to defaultValue.
            return int.TryParse(value, out var parsed) ? parsed : defaultValue;
        }

        private decimal? ReadDecimal(string name, decimal? defaultValue = null)
        {
            var value = ReadString(name);
            if (string.IsNullOrWhiteSpace(value)) return defaultValue;

            return decimal.TryParse(value, out var parsed) ? parsed : defaultValue;
        }

        private bool ReadBool(string name, bool defaultValue = false)
        {
            var value = ReadString(name);
            if (string.IsNullOrWhiteSpace(value)) return defaultValue;

            // Text forms are tried first: "True" gives true.
            if (bool.TryParse(value, out var parsed))
                return parsed;

            // Any non-zero integer is true, so "2" gives true and "0" gives false. Anything else,
            // such as "yes", returns defaultValue.
            if (int.TryParse(value, out var numeric))
                return numeric != 0;

            return defaultValue;
        }

        private string? GetDefaultCachedCode(string key)
        {
            // Returns null when the cache entry is not a sequence of CodeDisplayName<string> or
            // the sequence is empty.
            return (VariablesCache[key] as IEnumerable<CodeDisplayName<string>>)?.FirstOrDefault()?.Code;
        }
    }
}
