/*
 * Autofac module for the note domain whose Load override registers nothing with the container
 * builder.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Note.Domain;

public class NoteDomainModule : Autofac.Module
{
    protected override void Load(ContainerBuilder builder)
    {
    }
}
