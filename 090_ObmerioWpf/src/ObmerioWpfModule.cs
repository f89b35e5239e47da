/*
 * Wires the WPF editors, viewers and settings page into an Autofac container and the UI lookup
 * tables. The view models and the window are registered as transient services, and only when
 * nothing has already claimed the same type, so an earlier registration wins. Each view model is
 * then paired with its view so data templates can be built in code. Last, each view model type is
 * recorded with HostManager under a string key. These static calls run each time Load runs, not
 * each time a service is resolved.
 */
using System;
using System.Linq;
using Autofac;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Views;
using Obmerio.Wpf.Windows;

namespace Obmerio.Wpf;

public class ObmerioWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency gives a fresh view model on every resolve, so two open viewers of
        // the same kind never share state.
        builder.RegisterType<PdfViewerViewModel>().InstancePerDependency().IfNotRegistered(typeof(PdfViewerViewModel));
        builder.RegisterType<HtmlViewerViewModel>().InstancePerDependency().IfNotRegistered(typeof(HtmlViewerViewModel));
        builder.RegisterType<MarkdownViewerViewModel>().InstancePerDependency().IfNotRegistered(typeof(MarkdownViewerViewModel));
        builder.RegisterType<TextSimpleEditorViewModel>().InstancePerDependency().IfNotRegistered(typeof(TextSimpleEditorViewModel));
        builder.RegisterType<ImageEditorViewModel>().InstancePerDependency().IfNotRegistered(typeof(ImageEditorViewModel));
        builder.RegisterType<RtfEditorViewModel>().InstancePerDependency().IfNotRegistered(typeof(RtfEditorViewModel));
        builder.RegisterType<RtfSimpleEditorViewModel>().InstancePerDependency().IfNotRegistered(typeof(RtfSimpleEditorViewModel));
        builder.RegisterType<CodeSimpleEditorViewModel>().InstancePerDependency().IfNotRegistered(typeof(CodeSimpleEditorViewModel));
        builder.RegisterType<SpreadsheetEditorViewModel>().InstancePerDependency().IfNotRegistered(typeof(SpreadsheetEditorViewModel));
        builder.RegisterType<SpreadsheetSimpleEditorViewModel>().InstancePerDependency().IfNotRegistered(typeof(SpreadsheetSimpleEditorViewModel));
        builder.RegisterType<FixedDocumentViewModel>().InstancePerDependency().IfNotRegistered(typeof(FixedDocumentViewModel));
        builder.RegisterType<FlowDocumentViewModel>().InstancePerDependency().IfNotRegistered(typeof(FlowDocumentViewModel));
        builder.RegisterType<SimpleWindowViewModel>().InstancePerDependency().IfNotRegistered(typeof(SimpleWindowViewModel));

        // SimpleWindow and its view model get container registrations only; they take no part in
        // the template pairs or HostManager keys below.
        builder.RegisterType<SimpleWindow>().InstancePerDependency().IfNotRegistered(typeof(SimpleWindow));

        // Settings Views
        builder.RegisterType<LayoutSettingsViewModel>().As<ISettingsViewModel>().Named<ISettingsViewModel>("LayoutSettings").InstancePerDependency().IfNotRegistered(typeof(LayoutSettingsViewModel));


        // Each tuple is (view model type, view type); the second item is the view that renders the
        // first, so swapping an item breaks the on-screen mapping.
        var types = new[]
        {
            Tuple.Create(typeof(PdfViewerViewModel), typeof(PdfViewer)),
            Tuple.Create(typeof(HtmlViewerViewModel), typeof(HtmlViewer)),
            Tuple.Create(typeof(MarkdownViewerViewModel), typeof(MarkdownViewer)),
            Tuple.Create(typeof(TextSimpleEditorViewModel), typeof(TextSimpleEditor)),
            Tuple.Create(typeof(ImageEditorViewModel), typeof(ImageEditor)),
            Tuple.Create(typeof(RtfEditorViewModel), typeof(RtfEditor)),
            Tuple.Create(typeof(RtfSimpleEditorViewModel), typeof(RtfSimpleEditor)),
            Tuple.Create(typeof(CodeSimpleEditorViewModel), typeof(CodeSimpleEditor)),
            Tuple.Create(typeof(SpreadsheetEditorViewModel), typeof(SpreadsheetEditor)),
            Tuple.Create(typeof(SpreadsheetSimpleEditorViewModel), typeof(SpreadsheetSimpleEditor)),
            Tuple.Create(typeof(FixedDocumentViewModel), typeof(FixedDocumentView)),
            Tuple.Create(typeof(FlowDocumentViewModel), typeof(FlowDocumentView)),
            Tuple.Create(typeof(LayoutSettingsViewModel), typeof(LayoutSettingsView))
        }.ToList();
        // Mapping view models to views here lets any content control showing one of these view
        // models pick the matching view without a XAML resource entry.
        DataTemplateHelper.RegisterDataTemplatesInCode(types);

        // The string keys mostly match the view class names, but FixedDocument and FlowDocument
        // drop the View suffix, so callers must use these exact strings.
        HostManager.RegisterViewModel("PdfViewer", typeof(PdfViewerViewModel));
        HostManager.RegisterViewModel("HtmlViewer", typeof(HtmlViewerViewModel));
        HostManager.RegisterViewModel("MarkdownViewer", typeof(MarkdownViewerViewModel));
        HostManager.RegisterViewModel("TextSimpleEditor", typeof(TextSimpleEditorViewModel));
        HostManager.RegisterViewModel("ImageEditor", typeof(ImageEditorViewModel));
        HostManager.RegisterViewModel("RtfEditor", typeof(RtfEditorViewModel));
        HostManager.RegisterViewModel("RtfSimpleEditor", typeof(RtfSimpleEditorViewModel));
        HostManager.RegisterViewModel("CodeSimpleEditor", typeof(CodeSimpleEditorViewModel));
        HostManager.RegisterViewModel("SpreadsheetEditor", typeof(SpreadsheetEditorViewModel));
        HostManager.RegisterViewModel("SpreadsheetSimpleEditor", typeof(SpreadsheetSimpleEditorViewModel));
        HostManager.RegisterViewModel("FixedDocument", typeof(FixedDocumentViewModel));
        HostManager.RegisterViewModel("FlowDocument", typeof(FlowDocumentViewModel));
        HostManager.RegisterViewModel("LayoutSettings", typeof(LayoutSettingsViewModel));
    }
}
