/*
 * Autofac module that registers LicenseValidator as ILicenseValidator with SingleInstance, so
 * every resolution from the container shares one instance.
 */
using Autofac;

using Obmerio.Licensing;
using Obmerio.Licensing.Abstractions;
using Obmerio.Licensing.Services;

namespace Obmerio.Licensing;

public class ObmerioLicensingModule : Module
{
    protected override void Load(ContainerBuilder builder)
    { 
        builder.RegisterType<LicenseValidator>()
               .As<ILicenseValidator>()
               .SingleInstance();
    }
}
