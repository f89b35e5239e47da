/*
 * Drives an edit dialog for one campaign condition, showing or hiding inputs according to the
 * model's ConditionTypeCode. After the base class creates or loads a model, the view model stamps
 * the parent CampaignId onto it, subscribes to the model's PropertyChanged and copies ValueText
 * into date or time pickers. It then raises change notifications for every derived flag and label.
 * Changing the type clears fields that type does not use and re-derives everything. Date and time
 * ranges live in local fields and are written back to ValueText as a pipe-separated pair, so
 * ValueText is the only stored value for those types.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels
{
    public class EditCampaignConditionViewModel : EditViewModel<Guid, CreateCampaignConditionInput, UpdateCampaignConditionInput, CampaignConditionDto, ICampaignConditionAppService>
    {
        public EditCampaignConditionViewModel(ICampaignConditionAppService appService) : base(appService)
        {
            AddNewTitleResourceKey = "CampaignCondition_AddNewTitle";
            EditTitleResourceKey = "CampaignCondition_EditTitle";
            DuplicateTitleResourceKey = "CampaignCondition_DuplicateTitle";
            EditDialogOptions = new DialogOptions
            {
                Size = DialogSize.Medium,
                Height = 460,
                Width = 620
            };
            CreateDialogOptions = new DialogOptions
            {
                Size = DialogSize.Medium,
                Height = 460,
                Width = 620
            };
        }

        /// <summary>
        /// Parent campaign id supplied by the caller; Guid.Empty leaves the model's own CampaignId
        /// untouched in both OnCreateViewModel and OnAfterSetModel.
        /// </summary>
        public Guid CampaignId { get; set; }

        /// <summary>
        /// Each type flag compares ConditionTypeCode case-insensitively and is false when Model or
        /// its code is null, so with no model every flag is false and the negated visibility
        /// properties below are true.
        /// </summary>
        public bool IsPaymentTypeConditionSelected =>
            string.Equals(Model?.ConditionTypeCode, "PaymentType", StringComparison.OrdinalIgnoreCase);

        public bool IsDateRangeConditionSelected =>
            string.Equals(Model?.ConditionTypeCode, "DateRange", StringComparison.OrdinalIgnoreCase);

        public bool IsCouponCodeConditionSelected =>
            string.Equals(Model?.ConditionTypeCode, "CouponCode", StringComparison.OrdinalIgnoreCase);

        public bool IsDayOfWeekConditionSelected =>
            string.Equals(Model?.ConditionTypeCode, "DayOfWeek", StringComparison.OrdinalIgnoreCase);

        public bool IsTimeRangeConditionSelected =>
            string.Equals(Model?.ConditionTypeCode, "TimeRange", StringComparison.OrdinalIgnoreCase);

        public bool IsProductQuantityConditionSelected =>
            string.Equals(Model?.ConditionTypeCode, "ProductQuantity", StringComparison.OrdinalIgnoreCase);

        public bool IsProductAmountConditionSelected =>
            string.Equals(Model?.ConditionTypeCode, "ProductAmount", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// True for any type outside these five, which includes ProductQuantity, ProductAmount, a
        /// null code and unknown codes.
        /// </summary>
        public bool IsOperatorVisible =>
            !IsPaymentTypeConditionSelected
            && !IsDateRangeConditionSelected
            && !IsCouponCodeConditionSelected
            && !IsDayOfWeekConditionSelected
            && !IsTimeRangeConditionSelected;

        /// <summary>
        /// Same five exclusions as IsOperatorVisible, so the operator and decimal inputs always
        /// appear together.
        /// </summary>
        public bool IsValueDecimalVisible =>
            !IsPaymentTypeConditionSelected
            && !IsDateRangeConditionSelected
            && !IsCouponCodeConditionSelected
            && !IsDayOfWeekConditionSelected
            && !IsTimeRangeConditionSelected;

        public bool IsValueTextVisible => IsPaymentTypeConditionSelected;

        public bool IsCouponCodeVisible => IsCouponCodeConditionSelected;

        public bool IsDayOfWeekVisible => IsDayOfWeekConditionSelected;

        public bool IsTimeRangeVisible => IsTimeRangeConditionSelected;

        public bool IsDateRangeVisible => IsDateRangeConditionSelected;

        /// <summary>
        /// NormalizeConditionFields uses this same flag to decide whether TargetEntityId survives a
        /// type change.
        /// </summary>
        public bool IsTargetEntityIdVisible =>
            IsProductQuantityConditionSelected || IsProductAmountConditionSelected;

        /// <summary>
        /// Matches the code with exact case; any other code, including null, falls back to the
        /// ValueDecimal caption.
        /// </summary>
        public string ValueSelectorLabel =>
            Model?.ConditionTypeCode switch
            {
                "PaymentType" => L["PaymentType"],
                "DateRange" => L["CampaignConditionType_DateRange"],
                "CouponCode" => L["CampaignConditionType_CouponCode"],
                "DayOfWeek" => L["CampaignConditionType_DayOfWeek"],
                "TimeRange" => L["CampaignConditionType_TimeRange"],
                _ => L["ValueDecimal"]
            };

        public string TargetSelectorLabel =>
            Model?.ConditionTypeCode switch
            {
                "ProductQuantity" or "ProductAmount" => L["Product"],
                _ => L["TargetEntityId"]
            };

        /// <summary>
        /// Model instance currently subscribed to, kept so the handler can be detached when a
        /// different model instance is set.
        /// </summary>
        private UpdateCampaignConditionInput observedModel;
        /// <summary>
        /// Picker values for the range types; sync methods write these fields directly rather than
        /// through the setters, so parsing ValueText never triggers another write back to
        /// ValueText.
        /// </summary>
        private DateTime? dateRangeStart;
        private DateTime? dateRangeEnd;
        private DateTime? timeRangeStart;
        private DateTime? timeRangeEnd;

        public DateTime? DateRangeStart
        {
            get => dateRangeStart;
            // The equality guard avoids a redundant write to ValueText when a binding pushes back
            // the same value; otherwise ValueText is updated before the notification, so the model
            // is current by the time listeners react.
            set
            {
                if (dateRangeStart == value)
                {
                    return;
                }

                dateRangeStart = value;
                UpdateDateRangeValueText();
                OnPropertyChanged(nameof(DateRangeStart));
            }
        }

        public DateTime? TimeRangeStart
        {
            get => timeRangeStart;
            set
            {
                if (timeRangeStart == value)
                {
                    return;
                }

                timeRangeStart = value;
                UpdateTimeRangeValueText();
                OnPropertyChanged(nameof(TimeRangeStart));
            }
        }

        public DateTime? TimeRangeEnd
        {
            get => timeRangeEnd;
            set
            {
                if (timeRangeEnd == value)
                {
                    return;
                }

                timeRangeEnd = value;
                UpdateTimeRangeValueText();
                OnPropertyChanged(nameof(TimeRangeEnd));
            }
        }

        public DateTime? DateRangeEnd
        {
            get => dateRangeEnd;
            set
            {
                if (dateRangeEnd == value)
                {
                    return;
                }

                dateRangeEnd = value;
                UpdateDateRangeValueText();
                OnPropertyChanged(nameof(DateRangeEnd));
            }
        }

        public override void OnCreateViewModel()
        {
            base.OnCreateViewModel();

            // A model gets the parent campaign only when it does not already carry one.
            if (CampaignId != Guid.Empty && Model.CampaignId == Guid.Empty)
            {
                Model.CampaignId = CampaignId;
            }

            // Subscribing before the syncs means later edits reach Model_PropertyChanged; bindings
            // are refreshed last so the view sees flags computed from the final model.
            ObserveModel();
            SyncDateRangeFromModel();
            SyncTimeRangeFromModel();
            RefreshBindings();
        }

        public override async Task OnAfterSetModel(UpdateCampaignConditionInput model)
        {
            await base.OnAfterSetModel(model);

            // Unlike OnCreateViewModel, a non-empty CampaignId overwrites whatever campaign the
            // loaded model carries.
            if (CampaignId != Guid.Empty)
            {
                Model.CampaignId = CampaignId;
            }

            ObserveModel();
            SyncDateRangeFromModel();
            SyncTimeRangeFromModel();
            RefreshBindings();
        }

        private void ObserveModel()
        {
            // Returning for the same instance prevents a second subscription, which would run the
            // handler twice per change.
            if (ReferenceEquals(observedModel, Model))
            {
                return;
            }

            if (observedModel != null)
            {
                observedModel.PropertyChanged -= Model_PropertyChanged;
            }

            observedModel = Model;

            if (observedModel != null)
            {
                observedModel.PropertyChanged += Model_PropertyChanged;
            }
        }

        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Normalization runs before the syncs so they read ValueText after unused fields
                // are cleared; switching to DateRange or TimeRange keeps ValueText, so text left
                // by the previous type is parsed, and text not in the expected format yields empty
                // pickers.
                case nameof(UpdateCampaignConditionInput.ConditionTypeCode):
                    NormalizeConditionFields();
                    SyncDateRangeFromModel();
                    SyncTimeRangeFromModel();
                    RefreshBindings();
                    Model?.Invalidate();
                    break;
                // When the range setters write ValueText and the model reports it, the resync
                // reparses the text just formatted, so stored picker values end up truncated to
                // whole days or whole minutes.
                case nameof(UpdateCampaignConditionInput.ValueText):
                    if (IsDateRangeConditionSelected)
                    {
                        SyncDateRangeFromModel();
                    }

                    if (IsTimeRangeConditionSelected)
                    {
                        SyncTimeRangeFromModel();
                    }

                    break;
            }
        }

        /// <summary>
        /// Payment, coupon, day-of-week, time and date types keep only ValueText; every other type
        /// keeps ValueDecimal and drops ValueText, keeping TargetEntityId only for the product
        /// types. TargetEntityType is cleared in every branch once a model exists.
        /// </summary>
        private void NormalizeConditionFields()
        {
            if (Model == null)
            {
                return;
            }

            if (IsPaymentTypeConditionSelected || IsCouponCodeConditionSelected
                                                || IsDayOfWeekConditionSelected || IsTimeRangeConditionSelected)
            {
                Model.ValueDecimal = null;
                Model.TargetEntityId = null;
                Model.TargetEntityType = null;
                return;
            }

            if (IsDateRangeConditionSelected)
            {
                Model.ValueDecimal = null;
                Model.TargetEntityId = null;
                Model.TargetEntityType = null;
                return;
            }

            Model.ValueText = null;
            Model.TargetEntityType = null;

            if (!IsTargetEntityIdVisible)
            {
                Model.TargetEntityId = null;
            }
        }

        private void SyncDateRangeFromModel()
        {
            // A non-date type or blank text empties both pickers, so a range from a previous type
            // never lingers.
            if (!IsDateRangeConditionSelected || string.IsNullOrWhiteSpace(Model?.ValueText))
            {
                dateRangeStart = null;
                dateRangeEnd = null;

                OnPropertyChanged(nameof(DateRangeStart));
                OnPropertyChanged(nameof(DateRangeEnd));

                return;
            }

            // TrimEntries keeps empty segments, so text beginning with '|' gives a null start and
            // a parsed end, while text without a pipe fills only the start.
            var parts = Model.ValueText.Split('|', StringSplitOptions.TrimEntries);

            dateRangeStart = TryParseDate(parts, 0);
            dateRangeEnd = TryParseDate(parts, 1);

            OnPropertyChanged(nameof(DateRangeStart));
            OnPropertyChanged(nameof(DateRangeEnd));
        }

        private void UpdateDateRangeValueText()
        {
            if (!IsDateRangeConditionSelected || Model == null)
            {
                return;
            }

            // Clearing both pickers stores null rather than a lone '|'.
            if (!DateRangeStart.HasValue && !DateRangeEnd.HasValue)
            {
                Model.ValueText = null;
                return;
            }

            // A missing side becomes an empty segment, so a range with only an end produces text
            // starting with '|'; invariant culture keeps the stored format independent of the
            // user's locale.
            var start = DateRangeStart?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty;
            var end = DateRangeEnd?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty;
            Model.ValueText = start + "|" + end;
        }

        private void SyncTimeRangeFromModel()
        {
            if (!IsTimeRangeConditionSelected || string.IsNullOrWhiteSpace(Model?.ValueText))
            {
                timeRangeStart = null;
                timeRangeEnd = null;

                OnPropertyChanged(nameof(TimeRangeStart));
                OnPropertyChanged(nameof(TimeRangeEnd));

                return;
            }

            var parts = Model.ValueText.Split('|', StringSplitOptions.TrimEntries);

            // Example: '09:30|' splits into '09:30' and an empty segment, giving a start at 09:30
            // today and a null end.
            timeRangeStart = TryParseTime(parts, 0);
            timeRangeEnd = TryParseTime(parts, 1);

            OnPropertyChanged(nameof(TimeRangeStart));
            OnPropertyChanged(nameof(TimeRangeEnd));
        }

        private void UpdateTimeRangeValueText()
        {
            if (!IsTimeRangeConditionSelected || Model == null)
            {
                return;
            }

            if (!TimeRangeStart.HasValue && !TimeRangeEnd.HasValue)
            {
                Model.ValueText = null;
                return;
            }

            // HH:mm drops seconds and the date part, so the day the picker values are anchored to
            // is never stored.
            var start = TimeRangeStart?.ToString("HH:mm", CultureInfo.InvariantCulture) ?? string.Empty;
            var end = TimeRangeEnd?.ToString("HH:mm", CultureInfo.InvariantCulture) ?? string.Empty;
            Model.ValueText = start + "|" + end;
        }

        /// <summary>
        /// Returns null for a missing index, a blank segment or unparseable text; it uses invariant
        /// culture but accepts any format DateTime.TryParse recognizes, not only yyyy-MM-dd.
        /// </summary>
        private static DateTime? TryParseDate(string[] parts, int index)
        {
            if (parts.Length <= index || string.IsNullOrWhiteSpace(parts[index]))
            {
                return null;
            }

            return DateTime.TryParse(parts[index], CultureInfo.InvariantCulture, DateTimeStyles.None, out var value)
                ? value
                : null;
        }

        /// <summary>
        /// Accepts only exact HH:mm text and anchors the time to today's date because the pickers
        /// bind to DateTime; for example '17:00' becomes 17:00 on the current day.
        /// </summary>
        private static DateTime? TryParseTime(string[] parts, int index)
        {
            if (parts.Length <= index || string.IsNullOrWhiteSpace(parts[index]))
            {
                return null;
            }

            return TimeOnly.TryParseExact(parts[index], "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var value)
                ? DateTime.Today.Add(value.ToTimeSpan())
                : null;
        }

        /// <summary>
        /// Derived properties raise no notifications of their own when ConditionTypeCode or the
        /// model changes, so each is raised here; a derived property missing from this list would
        /// show stale values.
        /// </summary>
        private void RefreshBindings()
        {
            OnPropertyChanged(nameof(IsPaymentTypeConditionSelected));
            OnPropertyChanged(nameof(IsDateRangeConditionSelected));
            OnPropertyChanged(nameof(IsCouponCodeConditionSelected));
            OnPropertyChanged(nameof(IsDayOfWeekConditionSelected));
            OnPropertyChanged(nameof(IsTimeRangeConditionSelected));
            OnPropertyChanged(nameof(IsProductQuantityConditionSelected));
            OnPropertyChanged(nameof(IsProductAmountConditionSelected));
            OnPropertyChanged(nameof(IsOperatorVisible));
            OnPropertyChanged(nameof(IsValueDecimalVisible));
            OnPropertyChanged(nameof(IsValueTextVisible));
            OnPropertyChanged(nameof(IsCouponCodeVisible));
            OnPropertyChanged(nameof(IsDayOfWeekVisible));
            OnPropertyChanged(nameof(IsTimeRangeVisible));
            OnPropertyChanged(nameof(IsDateRangeVisible));
            OnPropertyChanged(nameof(IsTargetEntityIdVisible));
            OnPropertyChanged(nameof(ValueSelectorLabel));
            OnPropertyChanged(nameof(TargetSelectorLabel));
        }
    }
}
