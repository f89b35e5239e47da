/*
 * Exposes the current instant as a UTC DateTimeOffset through an interface.
 */
using System;

namespace Obmerio.Core.Common;

public interface IClock
{
    DateTimeOffset UtcNow { get; }
}
