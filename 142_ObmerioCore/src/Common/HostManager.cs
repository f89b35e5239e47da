using Autofac;
using Autofac.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System;
using Obmerio.Core.Config;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.Core.Common;

/// <summary>
/// Uygulama host'unu yöneten sınıf.
/// Uygulamanın genelinde host'a ve servislere erişim sağlar.
/// </summary>
public static class HostManager
{
    #region Private Fields

    /// <summary>
    /// Static state shared by the whole process; nothing here locks, so concurrent Initialize,
    /// Clear or setter calls race each other.
    /// </summary>
    private static IHost _host;
    private static ILogger _logger;
    private static IAppInfo appInfo;

    #endregion

    #region Properties

    /// <summary>
    /// Şu anki host instance'ı.
    /// </summary>
    public static IHost Host
    {
        // Reading Host throws until a host is set, so members that go through Host or AutofacScope
        // fail before Initialize, while those reading _host directly return null or false instead.
        get => _host ?? throw new InvalidOperationException(
                   "Host henüz başlatılmadı. Initialize() çağrıldığından emin olun.");
        set
        {
            _host = value;
            // The cached logger came from the previous host's container, so it is dropped and
            // rebuilt lazily from the new one.
            _logger = null; // Logger'ı sıfırla
        }
    }

    /// <summary>
    /// Falls back to NullLogger when no host is set or the host has no ILogger&lt;HostManager&gt;,
    /// so logging calls never throw for lack of a host.
    /// </summary>
    private static ILogger Logger
    {
        get
        {
            // Cache'lenmiş logger'ı kullan, yoksa oluştur
            return _logger ??= _host?.Services.GetService(typeof(ILogger<>).MakeGenericType(typeof(HostManager))) as ILogger ?? NullLogger.Instance;
        }
    }

    /// <summary>
    /// Host servislerinin Autofac kök kapsamı.
    /// </summary>
    private static ILifetimeScope AutofacScope => Host.Services.GetAutofacRoot();

    #endregion

    #region Initialization & Check Methods

    /// <summary>
    /// Host'u başlatır ve servis provider'ına erişim sağlar.
    /// </summary>
    /// <param name="host">Uygulamanın çalıştığı Host instance'ı.</param>
    /// <exception cref="ArgumentNullException">host null ise fırlatılır.</exception>
    public static void Initialize(IHost host)
    {
        // The host is stored before logging so the Logger getter below resolves from this host
        // rather than caching NullLogger.
        _host = host ?? throw new ArgumentNullException(nameof(host));
        _logger = null; // Logger cache'ini temizle
        // Logs through the new host's logger because the cache was just cleared.
        Logger.LogInformation("HostManager başlatıldı.");
    }

    /// <summary>
    /// Host başlatılmış mı?
    /// </summary>
    public static bool IsHostSet() => _host != null;

    /// <summary>
    /// Host instance'ını alır.
    /// </summary>
    /// <exception cref="InvalidOperationException">Host set edilmemişse fırlatılır.</exception>
    public static IHost GetHost()
    {
        if (_host == null)
            throw new InvalidOperationException("Host henüz başlatılmadı.");
        return _host;
    }

    /// <summary>
    /// Host instance'ını güvenli bir şekilde alır.
    /// </summary>
    /// <param name="host">Host instance'ı veya null.</param>
    /// <returns>Host set edilmişse true, yoksa false.</returns>
    public static bool TryGetHost(out IHost host)
    {
        // Read once into the out value; the return re-reads the field, which matters only if
        // another thread changes it in between.
        host = _host;
        return _host != null;
    }

    /// <summary>
    /// Host referansını temizler.
    /// </summary>
    public static void Clear()
    {
        // Logged before clearing so the message still goes to the current host's logger.
        Logger.LogInformation("HostManager temizleniyor.");
        _host = null;
        // Resetting the cache means the next Logger access yields NullLogger until a new host is
        // set.
        _logger = null;
    }

    #endregion

    #region Service Accessors

    /// <summary>
    /// Belirli bir servisin IServiceProvider üzerinden al.
    /// </summary>
    /// <typeparam name="T">Alınacak servisin tipi.</typeparam>
    /// <returns>Servis instance'ı veya null.</returns>
    public static T? GetService<T>() where T : class
    {
        // Returns null both when no host is set and when the type is not registered; callers
        // cannot tell these apart.
        return _host?.Services.GetService<T>();
    }

    /// <summary>
    /// Belirli bir servisi zorunlu olarak al.
    /// </summary>
    /// <typeparam name="T">Alınacak servisin tipi.</typeparam>
    /// <returns>Servis instance'ı.</returns>
    /// <exception cref="InvalidOperationException">Servis kayıtlı değilse fırlatılır.</exception>
    public static T GetRequiredService<T>() where T : class
    {
        // Goes through Host, so a missing host throws its own InvalidOperationException before the
        // service lookup.
        var service = Host.Services.GetService<T>();
        if (service == null)
        {
            Logger.LogError("Gerekli servis bulunamadı: {ServiceType}", typeof(T).FullName);
            throw new InvalidOperationException($"'{typeof(T).FullName}' türündeki servis kayıtlı değil.");
        }
        return service;
    }

    /// <summary>
    /// Belirli bir servisin IServiceProvider üzerinden al (non-generic).
    /// </summary>
    /// <param name="serviceType">Alınacak servisin tipi.</param>
    /// <returns>Servis instance'ı veya null.</returns>
    public static object? GetService(Type serviceType)
    {
        ArgumentNullException.ThrowIfNull(serviceType);
        return _host?.Services.GetService(serviceType);
    }

    /// <summary>
    /// Belirli bir servisi zorunlu olarak al (non-generic).
    /// </summary>
    /// <param name="serviceType">Alınacak servisin tipi.</param>
    /// <returns>Servis instance'ı.</returns>
    /// <exception cref="InvalidOperationException">Servis kayıtlı değilse fırlatılır.</exception>
    public static object GetRequiredService(Type serviceType)
    {
        ArgumentNullException.ThrowIfNull(serviceType);
        var service = Host.Services.GetService(serviceType);
        if (service == null)
        {
            Logger.LogError("Gerekli servis bulunamadı: {ServiceType}", serviceType.FullName);
            throw new InvalidOperationException($"'{serviceType.FullName}' türündeki servis kayıtlı değil.");
        }
        return service!;
    }

    /// <summary>
    /// Belirli isimli bir servisi al.
    /// </summary>
    /// <typeparam name="T">Alınacak servisin tipi.</typeparam>
    /// <param name="name">Servisin kayıt ismi.</param>
    /// <returns>Servis instance'ı.</returns>
    /// <exception cref="InvalidOperationException">Servis bulunamazsa fırlatılır.</exception>
    /// <exception cref="ArgumentException">Name null veya boşsa fırlatılır.</exception>
    public static T GetRequiredService<T>(string name) where T : class
    {
        ArgumentException.ThrowIfNullOrEmpty(name);
        // Named registrations are only visible through Autofac, so this requires the host's
        // provider to be built by Autofac; GetAutofacRoot fails otherwise.
        if (!AutofacScope.TryResolveNamed<T>(name, out var service))
        {
            Logger.LogError("İsimli servis bulunamadı: {ServiceType} [{Name}]", typeof(T).FullName, name);
            throw new InvalidOperationException($"'{typeof(T).FullName}' türünde '{name}' isimli servis kayıtlı değil.");
        }
        return service;
    }

    /// <summary>
    /// Belirli isimli bir servisi al (non-generic).
    /// </summary>
    /// <param name="serviceType">Servis tipi.</param>
    /// <param name="name">Servisin kayıt ismi.</param>
    /// <returns>Servis instance'ı.</returns>
    /// <exception cref="InvalidOperationException">Servis bulunamazsa fırlatılır.</exception>
    /// <exception cref="ArgumentNullException">ServiceType null ise fırlatılır.</exception>
    /// <exception cref="ArgumentException">Name null veya boşsa fırlatılır.</exception>
    public static object GetRequiredService(Type serviceType, string name)
    {
        ArgumentNullException.ThrowIfNull(serviceType);
        ArgumentException.ThrowIfNullOrEmpty(name);
        if (!AutofacScope.TryResolveNamed(name, serviceType, out var service))
        {
            Logger.LogError("İsimli servis bulunamadı: {ServiceType} [{Name}]", serviceType.FullName, name);
            throw new InvalidOperationException($"'{serviceType.FullName}' türünde '{name}' isimli servis kayıtlı değil.");
        }
        return service;
    }

    #endregion

    #region TryGetService Methods

    /// <summary>
    /// Belirli bir servisi güvenli bir şekilde al.
    /// </summary>
    /// <typeparam name="T">Alınacak servisin tipi.</typeparam>
    /// <param name="service">Servis instance'ı veya null.</param>
    /// <returns>Servis bulunursa true, yoksa false.</returns>
    public static bool TryGetService<T>(out T? service) where T : class
    {
        // Checks _host directly instead of Host so that a missing host reports false rather than
        // throwing.
        if (_host == null)
        {
            service = null;
            return false;
        }

        // A host whose provider was disposed can still throw here; only the missing-host case is
        // turned into false.
        service = _host.Services.GetService<T>();
        return service != null;
    }

    /// <summary>
    /// Belirli bir servisi güvenli bir şekilde al (non-generic).
    /// </summary>
    /// <param name="serviceType">Alınacak servisin tipi.</param>
    /// <param name="service">Servis instance'ı veya null.</param>
    /// <returns>Servis bulunursa true, yoksa false.</returns>
    public static bool TryGetService(Type serviceType, out object? service)
    {
        ArgumentNullException.ThrowIfNull(serviceType);
        if (_host == null)
        {
            service = null;
            return false;
        }

        service = _host.Services.GetService(serviceType);
        return service != null;
    }

    /// <summary>
    /// Belirli bir servisin olup olmadığını kontrol et ve al.
    /// </summary>
    /// <typeparam name="T">Alınacak servisin tipi.</typeparam>
    /// <param name="service">Servis instance'ı.</param>
    /// <returns>Servis bulunursa true, yoksa false.</returns>
    public static bool TryGetRequiredService<T>(out T service) where T : class => TryGetService<T>(out service);

    /// <summary>
    /// Belirli bir servisin olup olmadığını kontrol et ve al (non-generic).
    /// </summary>
    /// <param name="serviceType">Alınacak servisin tipi.</param>
    /// <param name="service">Servis instance'ı.</param>
    /// <returns>Servis bulunursa true, yoksa false.</returns>
    public static bool TryGetRequiredService(Type serviceType, out object? service) => TryGetService(serviceType, out service);

    /// <summary>
    /// Belirli isimli bir servisi al
    /// </summary>
    /// <typeparam name="T">Alınacak servisin tipi.</typeparam>
    /// <param name="name">Servisin kayıt ismi.</param>
    /// <param name="service">Servis instance'ı veya null.</param>
    /// <returns>Servis bulunursa true, yoksa false.</returns>
    /// <exception cref="ArgumentException">Name null veya boşsa fırlatılır.</exception>
    public static bool TryGetRequiredService<T>(string name, out T service) where T : class
    {
        ArgumentException.ThrowIfNullOrEmpty(name);
        // Without this check AutofacScope would throw through Host when no host is set.
        if (_host == null)
        {
            service = null;
            return false;
        }

        // As with GetRequiredService by name, this still throws if the provider is not
        // Autofac-backed.
        return AutofacScope.TryResolveNamed<T>(name, out service);
    }

    /// <summary>
    /// Belirli isimli bir servisi al  (non-generic).
    /// </summary>
    /// <param name="serviceType">Alınacak servisin tipi.</param>
    /// <param name="name">Servisin kayıt ismi.</param>
    /// <param name="service">Servis instance'ı veya null.</param>
    /// <returns>Servis bulunursa true, yoksa false.</returns>
    /// <exception cref="ArgumentException">Name null veya boşsa fırlatılır.</exception>
    /// <exception cref="ArgumentNullException">ServiceType null ise fırlatılır.</exception>
    public static bool TryGetRequiredService(Type serviceType, string name, out object? service)
    {
        ArgumentNullException.ThrowIfNull(serviceType);
        ArgumentException.ThrowIfNullOrEmpty(name);
        if (_host == null)
        {
            service = null;
            return false;
        }

        return AutofacScope.TryResolveNamed(name, serviceType, out service);
    }

    #endregion

    #region GetRegisteredServiceTypes Methods

    /// <summary>
    /// Kayıtlı servis tiplerini al (IEnumerable, IList, ICollection ve Array implementasyonları).
    /// </summary>
    /// <returns>Kayıtlı servis tiplerinin listesi.</returns>
    public static List<Type> GetRegisteredServiceTypes()
    {
        try
        {
            // Reflects over public properties of the concrete provider type and flattens every
            // enumerable one, so the result depends on that implementation's shape and returns
            // element instance types, not registered service types. A string property would be
            // flattened into chars.
            return Host.Services.GetType().GetProperties()
                .Where(p => typeof(System.Collections.IEnumerable).IsAssignableFrom(p.PropertyType))
                .SelectMany(p => ((System.Collections.IEnumerable)p.GetValue(Host.Services)).Cast<object>())
                .Select(s => s.GetType())
                .ToList();
        }
        catch (Exception ex)
        {
            Logger.LogWarning(ex, "Kayıtlı servis tipleri alınırken hata oluştu.");
            return new List<Type>();
        }
    }

    /// <summary>
    /// Kayıtlı servis tiplerini al (IEnumerable, IList, ICollection ve Array implementasyonları) ve verilen tipe göre filterele.
    /// </summary>
    /// <typeparam name="T">Hedef servis tipi.</typeparam>
    /// <returns>Hedef tipe atanabilen kayıtlı servis tiplerinin listesi.</returns>
    public static List<Type> GetRegisteredServiceTypes<T>() where T : class
    {
        try
        {
            return Host.Services.GetType().GetProperties()
                .Where(p => typeof(System.Collections.IEnumerable).IsAssignableFrom(p.PropertyType))
                .SelectMany(p => ((System.Collections.IEnumerable)p.GetValue(Host.Services)).Cast<object>())
                .Where(s => s is T)
                .Select(s => s.GetType())
                .ToList();
        }
        catch (Exception ex)
        {
            Logger.LogWarning(ex, "Kayıtlı servis tipleri alınırken hata oluştu: {ServiceType}", typeof(T).FullName);
            return new List<Type>();
        }
    }

    /// <summary>
    /// Kayıtlı servis tiplerini al (IEnumerable, IList, ICollection ve Array implementasyonları) ve verilen tipe göre filterele.
    /// </summary>
    /// <param name="serviceType">Filtreleme için kullanılacak servis tipi.</param>
    /// <returns>Hedef tipe atanabilen kayıtlı servis tiplerinin listesi.</returns>
    public static List<Type> GetRegisteredServiceTypes(Type serviceType)
    {
        ArgumentNullException.ThrowIfNull(serviceType);
        try
        {
            return Host.Services.GetType().GetProperties()
                .Where(p => typeof(System.Collections.IEnumerable).IsAssignableFrom(p.PropertyType))
                .SelectMany(p => ((System.Collections.IEnumerable)p.GetValue(Host.Services)).Cast<object>())
                .Where(s => serviceType.IsAssignableFrom(s.GetType()))
                .Select(s => s.GetType())
                .ToList();
        }
        catch (Exception ex)
        {
            Logger.LogWarning(ex, "Kayıtlı servis tipleri alınırken hata oluştu: {ServiceType}", serviceType.FullName);
            return new List<Type>();
        }
    }

    /// <summary>
    /// Kayıtlı servis tiplerini al (IEnumerable, IList, ICollection ve Array implementasyonları) ve tip ismine göre filterele.
    /// </summary>
    /// <param name="name">Filtreleme için kullanılacak servisin İsmi.</param>
    /// <returns>İsmi eşleşen kayıtlı servis tiplerinin listesi.</returns>
    public static List<Type> GetRegisteredServiceTypes(string name)
    {
        ArgumentException.ThrowIfNullOrEmpty(name);
        try
        {
            return Host.Services.GetType().GetProperties()
                .Where(p => typeof(System.Collections.IEnumerable).IsAssignableFrom(p.PropertyType))
                .SelectMany(p => ((System.Collections.IEnumerable)p.GetValue(Host.Services)).Cast<object>())
                .Where(s => s.GetType().Name == name)
                .Select(s => s.GetType())
                .ToList();
        }
        catch (Exception ex)
        {
            Logger.LogWarning(ex, "İsimli servis tipleri alınırken hata oluştu: {Name}", name);
            return new List<Type>();
        }
    }

    /// <summary>
    /// Kayıtlı servis tiplerini al (IEnumerable, IList, ICollection ve Array implementasyonları) ve verilen tip ile isme göre filterele.
    /// </summary>
    /// <typeparam name="T">Hedef servis tipi.</typeparam>
    /// <param name="name">Filtreleme için kullanılacak servisin İsmi.</param>
    /// <returns>Hedef tipe atanabilen ve ismi eşleşen kayıtlı servis tiplerinin listesi.</returns>
    public static List<Type> GetRegisteredServiceTypes<T>(string name) where T : class
    {
        ArgumentException.ThrowIfNullOrEmpty(name);
        try
        {
            return Host.Services.GetType().GetProperties()
                .Where(p => typeof(System.Collections.IEnumerable).IsAssignableFrom(p.PropertyType))
                .SelectMany(p => ((System.Collections.IEnumerable)p.GetValue(Host.Services)).Cast<object>())
                .Where(s => s is T && s.GetType().Name == name)
                .Select(s => s.GetType())
                .ToList();
        }
        catch (Exception ex)
        {
            Logger.LogWarning(ex, "İsimli servis tipleri alınırken hata oluştu: {ServiceType} [{Name}]", typeof(T).FullName, name);
            return new List<Type>();
        }
    }

    /// <summary>
    /// Kayıtlı servis tiplerini al (IEnumerable, IList, ICollection ve Array implementasyonları) ve verilen tip ile isme göre filterele.
    /// </summary>
    /// <param name="serviceType">Filtreleme için kullanılacak servis tipi.</param>
    /// <param name="name">Filtreleme için kullanılacak servisin İsmi.</param>
    /// <returns>Hedef tipe atanabilen ve ismi eşleşen kayıtlı servis tiplerinin listesi.</returns>
    public static List<Type> GetRegisteredServiceTypes(Type serviceType, string name)
    {
        ArgumentNullException.ThrowIfNull(serviceType);
        ArgumentException.ThrowIfNullOrEmpty(name);
        try
        {
            return Host.Services.GetType().GetProperties()
                .Where(p => typeof(System.Collections.IEnumerable).IsAssignableFrom(p.PropertyType))
                .SelectMany(p => ((System.Collections.IEnumerable)p.GetValue(Host.Services)).Cast<object>())
                .Where(s => serviceType.IsAssignableFrom(s.GetType()) && s.GetType().Name == name)
                .Select(s => s.GetType())
                .ToList();
        }
        catch (Exception ex)
        {
            Logger.LogWarning(ex, "İsimli servis tipleri alınırken hata oluştu: {ServiceType} [{Name}]", serviceType.FullName, name);
            return new List<Type>();
        }
    }

    #endregion

    #region Configuration Properties

    /// <summary>
    /// Veritabanı ayarları listesi.
    /// </summary>
    public static List<DatabaseSetting> DatabaseSettings { get; set; }

    /// <summary>
    /// Entity assembly adı.
    /// </summary>
    public static string EntityAssemblyName { get; set; }

    /// <summary>
    /// Entity namespace.
    /// </summary>
    public static string EntityNamespace { get; set; }

    /// <summary>
    /// Şu anki veritabanı adı.
    /// </summary>
    public static string CurrentDatabaseName { get; set; }

    /// <summary>
    /// Şu anki provider adı.
    /// </summary>
    public static string CurrentProviderName { get; set; }

    /// <summary>
    /// İsimli veritabanı ayarını alır.
    /// </summary>
    /// <param name="name">Ayar adı.</param>
    /// <returns>Veritabanı ayarı veya null.</returns>
    public static DatabaseSetting GetDatabaseSetting(string name)
    {
        // Returns null when the list was never set or no entry matches; a null name matches
        // entries whose name is null.
        return DatabaseSettings?.FirstOrDefault(s => s.name == name);
    }

    /// <summary>
    /// Veritabanı ayarı ekler.
    /// </summary>
    /// <param name="setting">Veritabanı ayarı.</param>
    /// <exception cref="ArgumentNullException">Setting null ise fırlatılır.</exception>
    public static void AddDatabaseSetting(DatabaseSetting setting)
    {
        ArgumentNullException.ThrowIfNull(setting);
        // Created on first add so callers need not call SetDatabaseSettings beforehand.
        if (DatabaseSettings == null)
            DatabaseSettings = new List<DatabaseSetting>();
        // No duplicate check; adding a name already present leaves the earlier entry as the one
        // lookups find.
        DatabaseSettings.Add(setting);
        Logger.LogDebug("Veritabanı ayarı eklendi: {Name}", setting.name);
    }

    /// <summary>
    /// İsimli veritabanı ayarını kaldırır.
    /// </summary>
    /// <param name="name">Ayar adı.</param>
    public static void RemoveDatabaseSetting(string name)
    {
        var setting = GetDatabaseSetting(name);
        if (setting != null)
        {
            // Removes only the first entry with this name; duplicates remain.
            DatabaseSettings.Remove(setting);
            Logger.LogDebug("Veritabanı ayarı kaldırıldı: {Name}", name);
        }
    }

    /// <summary>
    /// Tüm veritabanı ayarlarını temizler.
    /// </summary>
    public static void ClearDatabaseSettings()
    {
        DatabaseSettings?.Clear();
        Logger.LogDebug("Tüm veritabanı ayarları temizlendi.");
    }

    /// <summary>
    /// Tüm veritabanı ayarlarını alır.
    /// </summary>
    /// <returns>Veritabanı ayarları listesi.</returns>
    public static List<DatabaseSetting> GetAllDatabaseSettings()
    {
        // The fallback list is a fresh instance not stored back, so adding to it when no settings
        // exist changes nothing.
        return DatabaseSettings ?? new List<DatabaseSetting>();
    }

    /// <summary>
    /// Belirli bir veritabanı ayarının var olup olmadığını kontrol eder.
    /// </summary>
    /// <param name="name">Ayar adı.</param>
    /// <param name="setting">Veritabanı ayarı veya null.</param>
    /// <returns>Ayar bulunursa true, yoksa false.</returns>
    public static bool TryGetDatabaseSetting(string name, out DatabaseSetting setting)
    {
        setting = GetDatabaseSetting(name);
        return setting != null;
    }

    /// <summary>
    /// İsimli veritabanı ayarını günceller.
    /// </summary>
    /// <param name="setting">Güncellenmiş veritabanı ayarı.</param>
    /// <exception cref="ArgumentNullException">Setting null ise fırlatılır.</exception>
    public static void UpdateDatabaseSetting(DatabaseSetting setting)
    {
        ArgumentNullException.ThrowIfNull(setting);
        var existingSetting = GetDatabaseSetting(setting.name);
        if (existingSetting != null)
        {
            // Only connectionString and providerName are copied; description and businessType on
            // the stored entry stay as they were.
            existingSetting.connectionString = setting.connectionString;
            existingSetting.providerName = setting.providerName;
            Logger.LogDebug("Veritabanı ayarı güncellendi: {Name}", setting.name);
        }
        else
        {
            Logger.LogWarning("Güncellenecek veritabanı ayarı bulunamadı: {Name}", setting.name);
        }
    }

    /// <summary>
    /// Tüm veritabanı ayarlarını değiştirir.
    /// </summary>
    /// <param name="settings">Yeni veritabanı ayarları listesi.</param>
    public static void SetDatabaseSettings(List<DatabaseSetting> settings)
    {
        // Stores the caller's list itself, so later changes to it by either side are shared; null
        // is accepted and logs a count of zero.
        DatabaseSettings = settings;
        Logger.LogDebug("{Count} veritabanı ayarı yüklendi.", settings?.Count ?? 0);
    }

    #endregion

    #region IAppInfo

    /// <summary>
    /// Uygulama bilgi ayarları
    /// </summary>
    public static IAppInfo AppInfo
    {
        // Null until a caller assigns it; nothing here sets a default.
        get { return appInfo; }
        set { appInfo = value; }
    }

    #endregion

    #region Generic List Properties

    /// <summary>
    /// ViewModel tiplerinin listesi.
    /// </summary>
    public static Dictionary<string, System.Type> ViewModelTypes { get; set; }

    #endregion

    #region Generic Methods

    /// <summary>
    /// ViewModel tipini kaydeder.
    /// </summary>
    public static void RegisterViewModel(string name, System.Type viewModelType)
    {
        ArgumentException.ThrowIfNullOrEmpty(name);
        ArgumentNullException.ThrowIfNull(viewModelType);
        
        // Created lazily so the first registration works without setup.
        if (ViewModelTypes == null)
            ViewModelTypes = new Dictionary<string, System.Type>();
        
        // Indexer assignment replaces an existing entry with the same name instead of throwing.
        ViewModelTypes[name] = viewModelType;
        Logger.LogDebug("ViewModel kaydedildi: {Name} -> {Type}", name, viewModelType.FullName);
    }

    /// <summary>
    /// ViewModel tipini alır.
    /// </summary>
    public static System.Type GetViewModelType(string name)
    {
        ArgumentException.ThrowIfNullOrEmpty(name);
        
        // Keys use the default string comparer, so lookup is case-sensitive.
        if (ViewModelTypes != null && ViewModelTypes.TryGetValue(name, out var viewModelType))
        {
            return viewModelType;
        }
        
        Logger.LogWarning("ViewModel bulunamadı: {Name}", name);
        // A missing name yields null after a warning rather than an exception.
        return null;
    }

    #endregion
}
