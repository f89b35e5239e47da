/*
 * Represents one row of a reminder list: the reminder's own date, remark and references, plus
 * shipment, customer and address details, each exposed through a SetProperty-backed property.
 * Validation is set up as in the single-reminder edit DTO. InitializeAsync awaits the base, then
 * registers a required-RemindingDate rule with a ValidatorService bound to this instance.
 * ShipmentStatusName is the one derived value, translating the stored status code into its display
 * name.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Common;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Dtos;

public class ListOfReminderDto : ValidatableDto<Guid>
{
    public async override Task InitializeAsync()
    {
        await base.InitializeAsync();

        var v1 = new InlineValidator<ListOfReminderDto>();
        // As with NotEmpty on any DateTime, only default(DateTime) fails; the DateTime.Now initial
        // value passes.
        v1.RuleFor(x => x.RemindingDate).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["RemindingDate"]));


        ValidatorService = new ValidatorService<ListOfReminderDto>(v1, this);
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

    private string documentNumber;
    public string DocumentNumber
    {
        get { return documentNumber; }
        set { SetProperty(ref documentNumber, value); }
    }

    /// <summary>
    /// Unlike RemindingDate, this date is nullable and has no validator rule, so null is accepted.
    /// </summary>
    private DateTime? shipmentDate;
    public DateTime? ShipmentDate
    {
        get => shipmentDate;
        set => SetProperty(ref shipmentDate, value);
    }


    private string shipmentRemark;
    public string ShipmentRemark
    {
        get => shipmentRemark;
        set => SetProperty(ref shipmentRemark, value);
    }


    private string shipmentStatus;
    public string ShipmentStatus
    {
        get => shipmentStatus;
        set => SetProperty(ref shipmentStatus, value);
    }


    /// <summary>
    /// Computed on every read, with no backing field. It scans ShipmentStatusManager.ShipmentStatus
    /// for the first entry whose Code equals the stored status code and returns that entry's
    /// DisplayName. It returns null when no entry matches, for example when the stored code is
    /// absent from that list.
    /// </summary>
    public string ShipmentStatusName
    {
        get
        { 
            var itemInList = ShipmentStatusManager.ShipmentStatus.FirstOrDefault(w => w.Code == shipmentStatus);
            if (itemInList != null)
            {
                return itemInList.DisplayName;
            }
            return null;
        }
    }


    private string customerName;
    public string CustomerName
    {
        get => customerName;
        set => SetProperty(ref customerName, value);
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
