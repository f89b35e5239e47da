/*
 * Delegate signature for handlers of DataActionEventArgs change notifications.
 */
namespace Obmerio.Core.Data;
public delegate void DataActionEventHandler(object sender, DataActionEventArgs e);
