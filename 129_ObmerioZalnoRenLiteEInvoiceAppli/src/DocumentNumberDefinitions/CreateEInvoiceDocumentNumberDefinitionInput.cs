/*
 * Carries the fields for a new document number definition and builds its validation rules when
 * initialized. InitializeAsync awaits the base initialization, then builds an inline
 * FluentValidation validator and gives it, with this instance, to a ValidatorService. The rules
 * exist only once that call has run. The string setters trim before storing through SetProperty,
 * so a whitespace-only value becomes empty and NotEmpty rejects it.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.DocumentNumberDefinitions;

public class CreateEInvoiceDocumentNumberDefinitionInput : ValidatableDto<Guid>
{
    public override async System.Threading.Tasks.Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<CreateEInvoiceDocumentNumberDefinitionInput>();
        validator.RuleFor(x => x.DocumentType)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentType"]));
        // Prefix must be non-empty and at most three characters after trimming: " AB " is stored
        // as "AB" and passes, while "ABCD" fails. A null Prefix fails NotEmpty, and MaximumLength
        // lets null through.
        validator.RuleFor(x => x.Prefix)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Prefix"]))
            .MaximumLength(3)
            .WithMessage(string.Format(L["MaxLengthValidator"], L["Prefix"], 3));
        // Counter and Year only need to be zero or more, and they report FluentValidation's
        // default messages rather than L lookups.
        validator.RuleFor(x => x.Counter)
            .GreaterThanOrEqualTo(0);
        validator.RuleFor(x => x.Year)
            .GreaterThanOrEqualTo(0);

        ValidatorService = new ValidatorService<CreateEInvoiceDocumentNumberDefinitionInput>(validator, this);
    }

    private string userName;
    public string UserName
    {
        get => userName;
        set => SetProperty(ref userName, value);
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
