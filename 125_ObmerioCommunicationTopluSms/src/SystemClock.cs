namespace Obmerio.Communication.TopluSms;

using System;
using Obmerio.Core.Common;

/// <summary>
/// The machine clock, used when no IClock is given.
/// </summary>
internal sealed class SystemClock : IClock
{
    public DateTimeOffset UtcNow => DateTimeOffset.UtcNow;
}
