/*
 * An Autofac module that registers the EF reminder repository under its generic, reminder-specific
 * and named list-base contracts, creating a new instance on every resolution.
 */
using System;
using Autofac;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.Repositories;

namespace Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;

public class ReminderEntityFrameworkCoreModule : Module
{
	protected override void Load(ContainerBuilder builder)
	{
		// The named registration lets callers choose this repository by its key.
		builder.RegisterType<EfReminderRepository>()
			   .As<IRepository<Domain.Entities.ReminderEntity, Guid>>()
			   .As<IReminderRepository>()
			   .Named<IListBaseRepository>("EfReminderRepository")
			   .InstancePerDependency();
	}
}
