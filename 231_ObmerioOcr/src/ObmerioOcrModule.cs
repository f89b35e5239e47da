/*
 * Registers the OCR services in Autofac as container-wide singletons, so each service is built
 * once and shared. Document parsers are gathered into one collection that the document OCR service
 * indexes.
 */
using Autofac;
using Obmerio.Ocr.Common;
using Obmerio.Ocr.Services;

namespace Obmerio.Ocr;

/// <summary>
/// Autofac module for registering Obmerio OCR infrastructure.
/// </summary>
public sealed class ObmerioOcrModule : Module
{
    /// <summary>
    /// Registers OCR services into the provided Autofac container builder.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
        // IfNotRegistered skips this registration when a registration for OcrDocumentTypeManager
        // already exists; otherwise one instance serves the concrete type, the unnamed loader and
        // the loader named "OcrDocumentTypeManager".
        builder.Register(_ => new OcrDocumentTypeManager())
            .AsSelf()
            .As<Obmerio.Core.Common.IManagerLoader>()
            .Named<Obmerio.Core.Common.IManagerLoader>("OcrDocumentTypeManager")
            .SingleInstance()
            .IfNotRegistered(typeof(OcrDocumentTypeManager));

        // Registered once under two interfaces, so both IOcrEngine and IIdentityCardOcrEngine
        // resolve to the same engine instance.
        builder.RegisterType<PaddleIdentityCardOcrEngine>()
            .As<IOcrEngine>()
            .As<IIdentityCardOcrEngine>()
            .SingleInstance();

        builder.RegisterType<IdentityCardTextParser>().SingleInstance();
        builder.RegisterType<IdentityCardReaderService>().As<IIdentityCardReader>().SingleInstance();
        // Each of these four registrations adds to IDocumentOcrParser, and DocumentOcrService
        // receives all of them as its parser sequence.
        builder.RegisterType<TurkishIdentityOcrDocumentParser>().As<IDocumentOcrParser>().SingleInstance();
        builder.RegisterType<IdentityOcrDocumentParser>().As<IDocumentOcrParser>().SingleInstance();
        builder.RegisterType<PassportOcrDocumentParser>().As<IDocumentOcrParser>().SingleInstance();
        builder.RegisterType<GenericOcrDocumentParser>().As<IDocumentOcrParser>().SingleInstance();
        builder.RegisterType<DocumentOcrService>().As<IDocumentOcrService>().SingleInstance();
    }
}
