/*
 * Defines an Autofac module whose Load override registers nothing with the container.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Note.Application.Contracts
{
    public class NoteApplicationContractsModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
        }
    }
}
