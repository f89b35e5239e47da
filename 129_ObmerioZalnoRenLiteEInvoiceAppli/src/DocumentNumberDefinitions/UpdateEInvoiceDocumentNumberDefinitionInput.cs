/*
 * Carries the edited fields of a document number definition and validates them once
 * InitializeAsync has run. After the base initialization, an inline validator requires
 * DocumentType and Prefix, caps Prefix at three characters, and keeps Counter and Year at zero or
 * above. The validator and this instance are then given to a ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.DocumentNumberDefinitions;

public class UpdateEInvoiceDocumentNumberDefinitionInput : ValidatableDto<Guid>
{

    public override async System.Threading.Tasks.Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<UpdateEInvoiceDocumentNumberDefinitionInput>();
        validator.RuleFor(x => x.DocumentType)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentType"]));
        validator.RuleFor(x => x.Prefix)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Prefix"]))
            .MaximumLength(3)
            .WithMessage(string.Format(L["MaxLengthValidator"], L["Prefix"], 3));
        validator.RuleFor(x => x.Counter)
            .GreaterThanOrEqualTo(0);
        // Year accepts any value from zero up, so 0 passes. Counter and Year use
        // FluentValidation's default messages rather than L lookups.
        validator.RuleFor(x => x.Year)
            .GreaterThanOrEqualTo(0);

        ValidatorService = new ValidatorService<UpdateEInvoiceDocumentNumberDefinitionInput>(validator, this);
    }

    private string documentType;
    public string DocumentType
    {
        get => documentType;
        set => SetProperty(ref documentType, value?.Trim());
    }

    private string prefix;
    public string Prefix
    {
        get => prefix;
        // A null value stays null through value?.Trim(), and NotEmpty reports it.
        set => SetProperty(ref prefix, value?.Trim());
    }

    private int counter;
    public int Counter
    {
        get => counter;
        set => SetProperty(ref counter, value);
    }

    private int year;
    public int Year
    {
        get => year;
        set => SetProperty(ref year, value);
    }

    private DateTime? lastDocumentDate;
    public DateTime? LastDocumentDate
    {
        get => lastDocumentDate;
        set => SetProperty(ref lastDocumentDate, value);
    }
}
