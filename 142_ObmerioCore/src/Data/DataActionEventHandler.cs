/*
 * Declares the handler signature for events carrying DataActionEventArgs.
 */
namespace Obmerio.Core.Data
{
    public delegate void DataActionEventHandler(object sender, DataActionEventArgs e);
}
