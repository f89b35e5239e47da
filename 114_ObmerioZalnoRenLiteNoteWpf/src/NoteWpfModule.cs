/*
 * Registers the note screens: Autofac builds a new instance of each view model per resolve, each
 * view model type is paired with its view for templating, and HostManager learns each by name.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Note.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Note.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Note.Wpf;

public class NoteWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<AddNoteViewModel>().InstancePerDependency();
        builder.RegisterType<EditNoteViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfNoteViewModel>().InstancePerDependency();

        DataTemplateHelper.RegisterDataTemplatesInCode([
            new(typeof(ListOfNoteViewModel), typeof(ListOfNote)),
            new(typeof(AddNoteViewModel), typeof(AddNote)),
            new(typeof(EditNoteViewModel), typeof(EditNote))
        ]);

        // These names must match the view names that ListOfNoteViewModel sets for edit, add and
        // duplicate; renaming one side alone breaks the link.
        HostManager.RegisterViewModel("AddNote", typeof(AddNoteViewModel));
        HostManager.RegisterViewModel("EditNote", typeof(EditNoteViewModel));
        HostManager.RegisterViewModel("ListOfNote", typeof(ListOfNoteViewModel));
    }
}
