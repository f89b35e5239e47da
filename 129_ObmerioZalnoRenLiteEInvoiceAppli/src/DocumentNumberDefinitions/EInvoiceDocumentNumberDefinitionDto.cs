/*
 * Holds a stored document number definition with the same validation rules and trimming as the
 * create and update inputs, plus an InternalId. InitializeAsync awaits the base initialization,
 * then builds the inline validator and wraps it with this instance in a ValidatorService. The
 * error messages are formatted from L lookups at that moment, so they hold the text available
 * then.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.DocumentNumberDefinitions;

public class EInvoiceDocumentNumberDefinitionDto : ValidatableDto<Guid>
{
    /// <summary>
    /// InternalId is a plain auto-property, so unlike the other members it is not set through
    /// SetProperty and has no validation rule.
    /// </summary>
    public int InternalId { get; set; }

    public override async System.Threading.Tasks.Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<EInvoiceDocumentNumberDefinitionDto>();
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
        validator.RuleFor(x => x.Year)
            .GreaterThanOrEqualTo(0);

        ValidatorService = new ValidatorService<EInvoiceDocumentNumberDefinitionDto>(validator, this);
    }

    private string documentType;
    public string DocumentType
    {
        get => documentType;
        // Trimming here turns a value such as "   " into an empty string, which fails the NotEmpty
        // rule.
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
