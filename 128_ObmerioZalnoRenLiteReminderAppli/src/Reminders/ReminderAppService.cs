/*
 * Concrete reminder service that fixes the generic service to CreateReminderInput,
 * UpdateReminderInput and ReminderDto and adds a paged detail query. The detail query reads
 * ListOfReminder report rows from the repository and returns them as ReminderDto items, with the
 * repository's status fields and total kept.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Repositories;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Reminder.Application.Reminders
{
    public class ReminderAppService : ReminderAppService<CreateReminderInput, UpdateReminderInput, ReminderDto>, IReminderAppService
    {
        /// <summary>
        /// Its own reference to the repository, since the base class field is private; both hold
        /// the same constructor argument.
        /// </summary>
        private readonly IReminderRepository reminderRepository;

        public ReminderAppService(IReminderRepository reminderRepository)
            : base(reminderRepository)
        {
            this.reminderRepository = reminderRepository;
        }

        public async Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetDetailListAsync(Telerik.DataSource.DataSourceRequest dataSourceRequest)
        {
            ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));

            var response = await reminderRepository.GetDetailListAsync(dataSourceRequest);
            // The rows are cast to ListOfReminder, so any other item type throws
            // InvalidCastException; null Data from the repository stays null, and Total is copied
            // unchanged.
            var result = new ServiceResponse<Telerik.DataSource.DataSourceResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data is null
                    ? null
                    : new Telerik.DataSource.DataSourceResult
                    {
                        Data = response.Data.Data.Cast<ListOfReminder>()
                            .Select(e => e.EntityToModel(new ReminderDto()))
                            .ToList(),
                        Total = response.Data.Total
                    }
            };

            return result;
        }
    }
}
