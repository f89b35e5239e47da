/*
 * Declares a settable asynchronous callback that receives one object argument.
 */
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;

public interface ICustomerSearchViewModel
{
    Func<object, Task> AfterComplete { get; set; }
}
