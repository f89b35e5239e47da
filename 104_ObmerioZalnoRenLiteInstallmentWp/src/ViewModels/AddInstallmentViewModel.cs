/*
 * Drives the installment dialog. Besides the usual create, edit and duplicate setup, it resolves
 * the two status managers, adds an async document number uniqueness rule to the model's validator,
 * and keeps a list of selectable installment plans for the chosen customer. InitializeAsync loads
 * the list once and then reloads it each time the model's CustomerId changes. Each load puts a
 * "none" entry first and drops a selected plan id that is not in the new list.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Wpf.Validators;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels
{
    public class AddInstallmentViewModel : AddViewModel<Guid, CreateInstallmentInput, UpdateInstallmentInput, InstallmentDto, IInstallmentAppService>
    {
        /// <summary>
        /// Starts empty so bindings never see null before the first load.
        /// </summary>
        private IReadOnlyList<CodeDisplayName<Guid?>> installmentPlans = Array.Empty<CodeDisplayName<Guid?>>();

        public InstallmentStatusManager InstallmentStatusManager { get; }
        public InstallmentPlanStatusManager InstallmentPlanStatusManager { get; }

        /// <summary>
        /// The installment plan app service is resolved from HostManager on every access instead of
        /// being stored.
        /// </summary>
        private IInstallmentPlanAppService EfInstallmentPlanRepository => HostManager.GetRequiredService<IInstallmentPlanAppService>();

        public IReadOnlyList<CodeDisplayName<Guid?>> InstallmentPlans
        {
            get => installmentPlans;
            private set
            {
                SetProperty(ref installmentPlans, value);
                OnPropertyChanged(nameof(InstallmentPlans));
            }
        }


        public AddInstallmentViewModel(IInstallmentAppService appService) : base(appService)
        {
            InstallmentStatusManager = HostManager.GetRequiredService<InstallmentStatusManager>();
            InstallmentPlanStatusManager = HostManager.GetRequiredService<InstallmentPlanStatusManager>();
            AddNewTitleResourceKey = "Installment_AddNewTitle";
            EditTitleResourceKey = "Installment_EditTitle";
            DuplicateTitleResourceKey = "Installment_DuplicateTitle";
            EditDialogOptions = new DialogOptions() { Size = DialogSize.Large, Height = 460, Width = 460 };
            CreateDialogOptions = new DialogOptions() { Size = DialogSize.Large, Height = 460, Width = 460 };
        }

        /// <summary>
        /// Each access creates a new validator instance.
        /// </summary>
        InstallmentValidator installmentValidator => new();

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            // Adds a whole-model async rule that checks DocumentNumber is unique, passing the
            // model's own Id so that editing a record does not clash with itself. It requires the
            // model's ValidatorService to be a ValidatorService<CreateInstallmentInput>; any other
            // type makes the cast null and the call throw.
            FluentValidation.DefaultValidatorOptions.WithMessage((Model.ValidatorService as ValidatorService<CreateInstallmentInput>)!.Validator.RuleFor(x => x)
                .MustAsync(async (m, cancellation) => await installmentValidator.IsDocumentNumberUnique(m.DocumentNumber, m.Id)),
                 L["Installment_DocumentNumber_UniqueValidation"]);

            // This subscription is made after base initialization, so the plan list follows every
            // later customer change.
            Model.PropertyChanged += async (_, e) =>
            {
                if (e.PropertyName == nameof(CreateInstallmentInput.CustomerId))
                {
                    await LoadInstallmentPlansAsync();
                }
            };

            await LoadInstallmentPlansAsync();
        }

        private async Task LoadInstallmentPlansAsync()
        {
            // A null model or a missing customer both become Guid.Empty and take the no-customer
            // path.
            var customerId = Model?.CustomerId ?? Guid.Empty;

            if (customerId == Guid.Empty)
            {
                InstallmentPlans = new[]
                {
                    new CodeDisplayName<Guid?>(null, L["InstallmentPlan_None"])
                };
                Model!.InstallmentPlanId = null;
                return;
            }

            var response = await EfInstallmentPlanRepository.GetByCustomerIdAsync(customerId);

            // A failed response or null data is handled like having no customer: only the "none"
            // entry is left and the plan selection is cleared.
            if (!response.TryGetData(out var plans) || plans == null)
            {
                InstallmentPlans = new[]
                {
                    new CodeDisplayName<Guid?>(null, L["InstallmentPlan_None"])
                };
                Model!.InstallmentPlanId = null;
                return;
            }

            // The capacity leaves one extra slot for the leading "none" entry with a null code.
            var items = new List<CodeDisplayName<Guid?>>(plans.Count + 1)
            {
                new CodeDisplayName<Guid?>(null, L["InstallmentPlan_None"])
            };

            // Plans are sorted by Id descending. A plan whose SourceId is null or Guid.Empty shows
            // as "DocumentNumber (status)", for example "IP-7 (Active)". Other plans also show the
            // source type and id, as in "IP-7-Order-<SourceId> (Active)".
            items.AddRange(plans
                .OrderByDescending(x => x.Id)
                .Select(x =>
                    (!x.SourceId.HasValue || x.SourceId.Value == Guid.Empty)
                    ? new CodeDisplayName<Guid?>(
                        x.Id,
                        $"{x.DocumentNumber} ({InstallmentPlanStatusManager.GetDisplayName(x.InstallmentPlanStatus)})")
                    : new CodeDisplayName<Guid?>(
                        x.Id,
                        $"{x.DocumentNumber}-{x.SourceType}-{x.SourceId} ({InstallmentPlanStatusManager.GetDisplayName(x.InstallmentPlanStatus)})")));

            InstallmentPlans = items;

            // A null selection is left as it is. A selected id missing from the new list, such as
            // a plan of the previously chosen customer, is reset to null.
            if (Model!.InstallmentPlanId.HasValue &&
                items.All(x => x.Code != Model.InstallmentPlanId))
            {
                Model.InstallmentPlanId = null;
            }
        }
    }
}
