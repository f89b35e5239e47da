/*
 * Discovers plug-in modules by scanning a folder for DLLs, loading each managed one and creating
 * an instance of every concrete class that implements IModule and has a public parameterless
 * constructor. Load then feeds the found modules into an Autofac ContainerBuilder. Discovery is
 * forgiving: a missing folder, an unloadable assembly or a failing constructor is logged and
 * skipped. A failed registration, by contrast, is rethrown and stops Load.
 */
using System.IO;
using System.Reflection;
using System.Reflection.PortableExecutable;

using Autofac;
using Autofac.Core;

using Microsoft.Extensions.Logging;

using Obmerio.Core.Modularity;

namespace Obmerio.ZalnoRen.Desktop;

internal sealed class ModuleLoader(string modulesPath, ILogger<ModuleLoader> logger) : IModuleLoader
{
    private readonly string _modulesPath = modulesPath;
    private readonly ILogger<ModuleLoader> _logger = logger;

    public IEnumerable<IModule> GetModules()
    {
        if (!Directory.Exists(_modulesPath))
        {
            _logger.LogWarning("Modules dizini bulunamadı: {Path}", _modulesPath);
            // A missing folder is not an error; the caller simply gets no modules.
            return [];
        }

        var moduleType = typeof(IModule);
        var modules = new List<IModule>();

        foreach (string file in Directory.EnumerateFiles(_modulesPath, "*.dll"))
        {
            // Native DLLs next to managed ones would make Assembly.LoadFrom throw, so they are
            // filtered out first by reading their PE headers.
            if (!IsManagedAssembly(file))
            {
                _logger.LogDebug("Native veya yönetilmeyen DLL atlandı: {Assembly}", Path.GetFileName(file));
                continue;
            }

            Assembly asm;
            try
            {
                asm = Assembly.LoadFrom(file);
                _logger.LogDebug("Assembly yüklendi: {Assembly}", Path.GetFileName(file));
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Assembly yüklenemedi: {File}", Path.GetFileName(file));
                continue;
            }

            IEnumerable<Type> types;
            try
            {
                types = asm.GetTypes();
            }
            catch (ReflectionTypeLoadException rtle)
            {
                _logger.LogWarning(rtle, "Assembly taranırken bazı tipler yüklenemedi: {Assembly}", asm.GetName().Name);
                // Keeps the types that did load. Failed entries are null in Types and are dropped,
                // so modules from a partly broken assembly can still be found.
                types = rtle.Types.Where(t => t != null)!;
            }

            // GetConstructor(Type.EmptyTypes) matches only a public parameterless constructor,
            // which Activator.CreateInstance below needs.
            foreach (var type in types.Where(t =>
                t.IsClass
                && !t.IsAbstract
                && moduleType.IsAssignableFrom(t)
                && t.GetConstructor(Type.EmptyTypes) != null))
            {
                try
                {
                    var instance = (IModule)Activator.CreateInstance(type)!;
                    _logger.LogDebug("Modül bulundu: {Module}", type.FullName);
                    modules.Add(instance);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Modül oluşturulamadı: {Type}", type.FullName);
                }
            }
        }

        return modules;
    }

    private static bool IsManagedAssembly(string dllPath)
    {
        try
        {
            // Shared read, write and delete access lets the header be read even while another
            // process holds the file open.
            using var fs = new FileStream(dllPath, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
            using var pe = new PEReader(fs);
            // Only images with CLI metadata report HasMetadata; any read or parse error counts as
            // not managed.
            return pe.HasMetadata; 
        }
        catch
        {
            return false;
        }
    }

    public void Load(ContainerBuilder builder)
    {
        _logger.LogInformation("Modules dizininden modüller yükleniyor: {Path}", _modulesPath);

        // Materialized once, so the final count matches the modules that were registered.
        var modules = GetModules().ToList();
        foreach (var module in modules)
        {
            try
            {
                builder.RegisterModule(module);
                _logger.LogDebug("Modül kaydedildi: {Module}", module.GetType().FullName);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Modül kaydedilemedi: {Module}", module.GetType().FullName);
                throw;
            }
        }

        _logger.LogInformation("{Count} modül başarıyla yüklendi.", modules.Count);
    }
}
