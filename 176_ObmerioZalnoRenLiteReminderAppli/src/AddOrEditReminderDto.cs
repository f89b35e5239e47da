/*
 * Holds the editable fields of one reminder as bindable properties: its date, remark, optional
 * transaction and order references, and four address parts. Every setter goes through the base
 * class's SetProperty. InitializeAsync must run before validation is used. It awaits the base
 * initialization, then builds an inline FluentValidation rule requiring a non-empty RemindingDate
 * and hands that rule, with this instance, to a new ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Common;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Dtos;

public class AddOrEditReminderDto : ValidatableDto<Guid> ,IDataErrorInfo
{
    public async override Task InitializeAsync()
    {
        await base.InitializeAsync();

        var v1 = new InlineValidator<AddOrEditReminderDto>();
        // FluentValidation's NotEmpty on a DateTime fails only for default(DateTime). Because the
        // field starts at DateTime.Now, the rule trips only if a caller assigns that default
        // value. The message fills the localized template with the localized field label.
        v1.RuleFor(x => x.RemindingDate).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["RemindingDate"]));


        ValidatorService = new ValidatorService<AddOrEditReminderDto>(v1, this);
    }



    private DateTime remindingDate = DateTime.Now;
    public DateTime RemindingDate
    {
        get { return remindingDate; }
        set { SetProperty(ref remindingDate, value); }
    }


    private string remark;
    public string Remark
    {
        get { return remark; }
        set { SetProperty(ref remark, value); }
    }

    private Guid? transactionId;
    public Guid? TransactionId
    {
        get { return transactionId; }
        set { SetProperty(ref transactionId, value); }
    }




    private int? orderNumber;
    public int? OrderNumber
    {
        get { return orderNumber; }
        set { SetProperty(ref orderNumber, value); }
    }

    private string district;
    public string District
    {
        get => district;
        set => SetProperty(ref district, value);
    }




    private string village;
    public string Village
    {
        get => village;
        set => SetProperty(ref village, value);
    }



    private string province;
    public string Province
    {
        get => province;
        set => SetProperty(ref province, value);
    }

    private string neighbourhood;
    public string Neighbourhood
    {
        get => neighbourhood;
        set => SetProperty(ref neighbourhood, value);
    }


}
