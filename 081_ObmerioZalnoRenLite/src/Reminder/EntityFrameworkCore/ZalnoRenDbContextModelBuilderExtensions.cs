/*
 * Adds a ModelBuilder extension that maps the reminder entity through the shared Defaults
 * configuration.
 */
namespace Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;

using System;

using Microsoft.EntityFrameworkCore;

using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;

public static class ZalnoRenDbContextModelBuilderExtensions
{
    public static void ConfigureReminder(this ModelBuilder builder)
    {
        builder.Entity<ReminderEntity>(b =>
        {
            // Guid is passed to Defaults as the entity's key type.
            b.Defaults<ReminderEntity, Guid>();
        });
    }
}
