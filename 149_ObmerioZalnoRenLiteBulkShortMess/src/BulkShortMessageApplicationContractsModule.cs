/*
 * Registers the batch and item status managers in Autofac. Each is built once, on first resolve,
 * and can be reached by its own type, as IManagerLoader, or as an IManagerLoader named after its
 * class.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.Common;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts;
public class BulkShortMessageApplicationContractsModule : Autofac.Module
{
  
  protected override void Load(Autofac.ContainerBuilder builder)
  {
          
    builder.Register((ctx) => new BulkShortMessageBatchStatuManager())
        .AsSelf().As<IManagerLoader>().Named<IManagerLoader>("BulkShortMessageBatchStatuManager")
        .SingleInstance();

    builder.Register((ctx) => new BulkShortMessageItemStatuManager())
        .AsSelf().As<IManagerLoader>().Named<IManagerLoader>("BulkShortMessageItemStatuManager")
        .SingleInstance();
  }

}
