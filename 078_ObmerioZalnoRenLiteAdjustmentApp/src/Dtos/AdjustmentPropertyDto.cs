/*
 * A validatable DTO for one named property of an adjustment. It holds a nullable AdjustmentId, a
 * Name and a Value, each set through SetProperty. InitializeAsync awaits base initialization, then
 * attaches a validator whose single rule requires Name to be non-empty. Value has no rule.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Dtos
{
    public class AdjustmentPropertyDto : ValidatableDto<Guid>
    {
        public int InternalId { get; set; }

        private Guid? adjustmentId;
        private string? name;
        private string? value;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<AdjustmentPropertyDto> _validator = new InlineValidator<AdjustmentPropertyDto>();
            _validator.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"]!, L["Name"]));

            ValidatorService = new ValidatorService<AdjustmentPropertyDto>(_validator, this);
        }

        public Guid? AdjustmentId
        {
            get { return adjustmentId; }
            set { SetProperty(ref adjustmentId, value); }
        }

        public string? Name
        {
            get { return name; }
            set { SetProperty(ref name, value); }
        }

        public string? Value
        {
            get { return value; }
            // The setter's implicit value parameter shadows the field, so this. is needed to
            // assign the field. The getter has no such parameter, so value there already means the
            // field.
            set { SetProperty(ref this.value, value); }
        }
    }
}
