/*
 * Drives the add and edit dialog for a campaign condition, showing, labelling and clearing inputs
 * according to the model's ConditionTypeCode. After the base class creates or receives a model,
 * OnCreateViewModel and OnAfterSetModel set the campaign id, subscribe to the model's
 * PropertyChanged, reload the date and time pickers from ValueText and raise every derived
 * binding. A later change of ConditionTypeCode clears the fields the new type does not use before
 * the pickers and bindings are refreshed. Date and time range pickers share the single ValueText
 * field: picker edits write "start|end" text into it, and edits to ValueText are parsed back into
 * the pickers.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;
using Obmerio.Wpf.ViewModels;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels
{
    public class AddCampaignConditionViewModel : AddViewModel<Guid, CreateCampaignConditionInput, UpdateCampaignConditionInput, CampaignConditionDto, ICampaignConditionAppService>
    {
        /// <summary>
        /// Model whose PropertyChanged this instance is subscribed to, kept so the handler can be
        /// detached when a different model is set.
        /// </summary>
        private CreateCampaignConditionInput? observedModel;
        /// <summary>
        /// Backing fields for the range pickers; the Sync methods write these directly instead of
        /// using the setters, so reloading from ValueText does not write ValueText again.
        /// </summary>
        private DateTime? dateRangeStart;
        private DateTime? dateRangeEnd;
        private DateTime? timeRangeStart;
        private DateTime? timeRangeEnd;

        public Guid CampaignId { get; set; }

        /// <summary>
        /// Code matching is case-insensitive, and a null model or code gives false for every type.
        /// </summary>
        public bool IsPaymentTypeConditionSelected => string.Equals(Model?.ConditionTypeCode, "PaymentType", StringComparison.OrdinalIgnoreCase);

        public bool IsDateRangeConditionSelected => string.Equals(Model?.ConditionTypeCode, "DateRange", StringComparison.OrdinalIgnoreCase);

        public bool IsCouponCodeConditionSelected => string.Equals(Model?.ConditionTypeCode, "CouponCode", StringComparison.OrdinalIgnoreCase);

        public bool IsDayOfWeekConditionSelected => string.Equals(Model?.ConditionTypeCode, "DayOfWeek", StringComparison.OrdinalIgnoreCase);

        public bool IsTimeRangeConditionSelected => string.Equals(Model?.ConditionTypeCode, "TimeRange", StringComparison.OrdinalIgnoreCase);

        public bool IsProductQuantityConditionSelected => string.Equals(Model?.ConditionTypeCode, "ProductQuantity", StringComparison.OrdinalIgnoreCase);

        public bool IsProductAmountConditionSelected => string.Equals(Model?.ConditionTypeCode, "ProductAmount", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// True for every type outside the five text-valued ones, so ProductQuantity,
        /// ProductAmount, an unknown code or a null code all show the operator.
        /// </summary>
        public bool IsOperatorVisible => !IsPaymentTypeConditionSelected && !IsDateRangeConditionSelected && !IsCouponCodeConditionSelected && !IsDayOfWeekConditionSelected && !IsTimeRangeConditionSelected;

        public bool IsValueDecimalVisible => !IsPaymentTypeConditionSelected && !IsDateRangeConditionSelected && !IsCouponCodeConditionSelected && !IsDayOfWeekConditionSelected && !IsTimeRangeConditionSelected;

        public bool IsValueTextVisible => IsPaymentTypeConditionSelected;

        public bool IsCouponCodeVisible => IsCouponCodeConditionSelected;

        public bool IsDayOfWeekVisible => IsDayOfWeekConditionSelected;

        public bool IsTimeRangeVisible => IsTimeRangeConditionSelected;

        public bool IsDateRangeVisible => IsDateRangeConditionSelected;

        public bool IsTargetEntityIdVisible => IsProductQuantityConditionSelected || IsProductAmountConditionSelected;

        /// <summary>
        /// Unlike the Is...Selected properties, this switch matches exact case; any other text or
        /// null falls to the ValueDecimal label.
        /// </summary>
        public string ValueSelectorLabel => Model?.ConditionTypeCode switch
        {
            "PaymentType" => L["PaymentType"],
            "DateRange" => L["CampaignConditionType_DateRange"],
            "CouponCode" => L["CampaignConditionType_CouponCode"],
            "DayOfWeek" => L["CampaignConditionType_DayOfWeek"],
            "TimeRange" => L["CampaignConditionType_TimeRange"],
            _ => L["ValueDecimal"]
        };

        public string TargetSelectorLabel => Model?.ConditionTypeCode switch
        {
            "ProductQuantity" => L["Product"],
            "ProductAmount" => L["Product"],
            _ => L["TargetEntityId"]
        };

        /// <summary>
        /// Pickers bind to these; each setter ignores an unchanged value, rebuilds ValueText, then
        /// notifies.
        /// </summary>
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

        public DateTime? DateRangeStart
        {
            get => dateRangeStart;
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

        /// <summary>
        /// Both dialog modes use the same custom 620 by 460 size.
        /// </summary>
        public AddCampaignConditionViewModel(ICampaignConditionAppService appService) : base(appService)
        {
            AddNewTitleResourceKey = "CampaignCondition_AddNewTitle";
            EditTitleResourceKey = "CampaignCondition_EditTitle";
            DuplicateTitleResourceKey = "CampaignCondition_DuplicateTitle";

            EditDialogOptions = new DialogOptions
            {
                Size = DialogSize.Custom,
                Height = 460,
                Width = 620
            };

            CreateDialogOptions = new DialogOptions
            {
                Size = DialogSize.Custom,
                Height = 460,
                Width = 620
            };
        }

        /// <summary>
        /// Fills CampaignId only when the new model has none, so a model that already carries a
        /// campaign keeps it.
        /// </summary>
        public override void OnCreateViewModel()
        {
            base.OnCreateViewModel();

            if (CampaignId != Guid.Empty && Model.CampaignId == Guid.Empty)
            {
                Model.CampaignId = CampaignId;
            }

            // Subscription comes before the syncs so later ValueText edits are seen; bindings are
            // raised last, once all state is settled.
            ObserveModel();
            SyncDateRangeFromModel();
            SyncTimeRangeFromModel();
            RefreshBindings();
        }

        /// <summary>
        /// Unlike OnCreateViewModel, a nonempty CampaignId here always overwrites the model's
        /// campaign id.
        /// </summary>
        public override async Task OnAfterSetModel(CreateCampaignConditionInput model)
        {
            await base.OnAfterSetModel(model);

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
            // Skipping the same model prevents attaching the handler twice, which would run every
            // reaction twice.
            if (ReferenceEquals(observedModel, Model))
            {
                return;
            }

            if (observedModel != null)
            {
                // Detaching the old model stops it from driving this view model after it is
                // replaced.
                observedModel.PropertyChanged -= Model_PropertyChanged;
            }

            observedModel = Model;

            if (observedModel != null)
            {
                observedModel.PropertyChanged += Model_PropertyChanged;
            }
        }

        private void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Type change order: clear unused fields first, then reload pickers from what
                // remains, then raise bindings, and call Invalidate last.
                case nameof(CreateCampaignConditionInput.ConditionTypeCode):
                    NormalizeConditionFields();
                    SyncDateRangeFromModel();
                    SyncTimeRangeFromModel();
                    RefreshBindings();
                    Model?.Invalidate();
                    break;
                // Reparses only for the matching range type; for other types ValueText changes
                // leave the pickers alone.
                case nameof(CreateCampaignConditionInput.ValueText):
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
        /// Text-valued types keep ValueText and lose the decimal and target fields; every other
        /// type, including null or unknown codes, loses ValueText and TargetEntityType and keeps
        /// TargetEntityId only for ProductQuantity or ProductAmount.
        /// </summary>
        private void NormalizeConditionFields()
        {
            if (Model == null)
            {
                return;
            }

            if (IsPaymentTypeConditionSelected || IsCouponCodeConditionSelected || IsDayOfWeekConditionSelected || IsTimeRangeConditionSelected)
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

            // Clearing ValueText here can re-enter Model_PropertyChanged through its ValueText
            // case, which is harmless because no range type is selected.
            Model.ValueText = null;
            Model.TargetEntityType = null;

            if (!IsTargetEntityIdVisible)
            {
                Model.TargetEntityId = null;
            }
        }

        private void SyncDateRangeFromModel()
        {
            // Leaving the date range type, or an empty ValueText, resets both pickers to empty.
            if (!IsDateRangeConditionSelected || string.IsNullOrWhiteSpace(Model?.ValueText))
            {
                dateRangeStart = null;
                dateRangeEnd = null;
                OnPropertyChanged(nameof(DateRangeStart));
                OnPropertyChanged(nameof(DateRangeEnd));
                return;
            }

            // Splitting "yyyy-MM-dd|yyyy-MM-dd" gives two trimmed parts; a missing or blank part
            // leaves that picker empty.
            var parts = Model.ValueText.Split('|', StringSplitOptions.TrimEntries);
            dateRangeStart = TryParseDate(parts, 0);
            dateRangeEnd = TryParseDate(parts, 1);
            OnPropertyChanged(nameof(DateRangeStart));
            OnPropertyChanged(nameof(DateRangeEnd));
        }

        /// <summary>
        /// Writes nothing unless the date range type is selected, so picker resets made while
        /// another type is active cannot overwrite that type's ValueText.
        /// </summary>
        private void UpdateDateRangeValueText()
        {
            if (!IsDateRangeConditionSelected || Model == null)
            {
                return;
            }

            // Both ends empty store null rather than a bare "|" separator.
            if (DateRangeStart == null && DateRangeEnd == null)
            {
                Model.ValueText = null;
                return;
            }

            // Invariant culture keeps the stored text the same on every machine; a missing end
            // gives text such as "start|" with nothing after the bar.
            var start = DateRangeStart?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty;
            var end = DateRangeEnd?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty;
            Model.ValueText = $"{start}|{end}";
        }

        private void SyncTimeRangeFromModel()
        {
            // Same reset rule as the date range: wrong type or empty text clears both time
            // pickers.
            if (!IsTimeRangeConditionSelected || string.IsNullOrWhiteSpace(Model?.ValueText))
            {
                timeRangeStart = null;
                timeRangeEnd = null;
                OnPropertyChanged(nameof(TimeRangeStart));
                OnPropertyChanged(nameof(TimeRangeEnd));
                return;
            }

            var parts = Model.ValueText.Split('|', StringSplitOptions.TrimEntries);
            timeRangeStart = TryParseTime(parts, 0);
            timeRangeEnd = TryParseTime(parts, 1);
            OnPropertyChanged(nameof(TimeRangeStart));
            OnPropertyChanged(nameof(TimeRangeEnd));
        }

        /// <summary>
        /// Example: start 09:00 and no end give "09:00|"; parsing that back yields parts "09:00"
        /// and "", so the end stays null.
        /// </summary>
        private void UpdateTimeRangeValueText()
        {
            if (!IsTimeRangeConditionSelected || Model == null)
            {
                return;
            }

            if (TimeRangeStart == null && TimeRangeEnd == null)
            {
                Model.ValueText = null;
                return;
            }

            // "HH" is the 24-hour form, so a 17:30 picker time is stored as "17:30".
            var start = TimeRangeStart?.ToString("HH:mm", CultureInfo.InvariantCulture) ?? string.Empty;
            var end = TimeRangeEnd?.ToString("HH:mm", CultureInfo.InvariantCulture) ?? string.Empty;
            Model.ValueText = $"{start}|{end}";
        }

        /// <summary>
        /// Returns null when the part is absent, blank or not a date the invariant culture can
        /// parse.
        /// </summary>
        private static DateTime? TryParseDate(string[] parts, int index)
        {
            if (parts.Length <= index || string.IsNullOrWhiteSpace(parts[index]))
            {
                return null;
            }

            return DateTime.TryParse(parts[index], CultureInfo.InvariantCulture, DateTimeStyles.None, out var result)
                ? result
                : null;
        }

        /// <summary>
        /// Only text in exact "HH:mm" form parses; the time is placed on today's date because the
        /// pickers bind DateTime, and only its time part is written back.
        /// </summary>
        private static DateTime? TryParseTime(string[] parts, int index)
        {
            if (parts.Length <= index || string.IsNullOrWhiteSpace(parts[index]))
            {
                return null;
            }

            return TimeOnly.TryParseExact(parts[index], "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var result)
                ? DateTime.Today.Add(result.ToTimeSpan())
                : null;
        }

        /// <summary>
        /// The derived properties have no setters, so they must be raised by hand here; a new
        /// derived property needs a line added.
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
