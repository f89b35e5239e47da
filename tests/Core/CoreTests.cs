/*
 * Tests core plumbing: HostManager resolving from an Autofac-backed generic host, and
 * ServiceResponseBuilder's success and failure responses. It also covers a ValidatableDto with a
 * FluentValidation rule, and the name under which the Strings resource class is found.
 * InitializeHost must run before any test that resolves through HostManager or validates a DTO.
 */
using System.Reflection;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using FluentValidation;
using Microsoft.Extensions.Hosting;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Primitives;
using Obmerio.Primitives.Helpers;
using Xunit;

namespace ZalnoRen.Tests.Core;

[Collection("HostManager")]
public class CoreTests
{
    /// <summary>
    /// Builds the host as the desktop program does (Autofac provider factory, modules in
    /// ConfigureContainer) and hands it to HostManager.
    /// </summary>
    private static void InitializeHost()
    {
        var host = Host.CreateDefaultBuilder()
            .UseServiceProviderFactory(new AutofacServiceProviderFactory())
            .ConfigureContainer<ContainerBuilder>(builder =>
            {
                builder.RegisterModule(new ObmerioPrimitivesModule());
                // Registered under the name Default, so only a named lookup finds it.
                builder.RegisterInstance(new CultureItem { CultureName = "tr-TR" }).Named<CultureItem>("Default");
            })
            .Build();
        HostManager.Initialize(host);
    }

    [Fact]
    public void HostManager_resolves_services_from_the_autofac_host()
    {
        InitializeHost();

        // ITranslationSource is expected to resolve to the shared TranslationSource.Instance,
        // which comes from the primitives module.
        Assert.Same(TranslationSource.Instance, HostManager.GetRequiredService<ITranslationSource>());
        Assert.Equal("tr-TR", HostManager.GetRequiredService<CultureItem>("Default").CultureName);
        // A name that was never registered throws InvalidOperationException instead of returning
        // null; TryGetService is the non-throwing form and returns false for an unregistered type.
        Assert.Throws<InvalidOperationException>(() => HostManager.GetRequiredService<CultureItem>("Missing"));
        Assert.False(HostManager.TryGetService<IMessageService>(out _));
    }

    [Fact]
    public void ServiceResponseBuilder_builds_success_and_failure()
    {
        var success = ServiceResponseBuilder.Success(42, "Saved");
        Assert.True(success.IsSuccess);
        Assert.Equal(42, success.Data);

        var failure = ServiceResponseBuilder.FromException<int>(new InvalidOperationException("boom"));
        Assert.False(failure.IsSuccess);
        Assert.Equal("boom", failure.Exception!.Message);

        // Copying a failed response into another payload type keeps it failed.
        var copied = ServiceResponseBuilder.FromResult("x", failure);
        Assert.False(copied.IsSuccess);
        Assert.Same(failure.Exception, copied.Exception);
        // TryGetData returns false for the failed copy but still sets its out value to the
        // payload, "x".
        Assert.False(copied.TryGetData(out string data));
        Assert.Equal("x", data);
    }

    private sealed class CustomerInput : ValidatableDto<Guid>
    {
        private string? name;

        public string? Name
        {
            get => name;
            set => SetProperty(ref name, value);
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            // The rule is built after base.InitializeAsync, and ValidatorService is assigned last,
            // tying the validator to this instance.
            var validator = new InlineValidator<CustomerInput>();
            validator.RuleFor(x => x.Name).NotEmpty().WithMessage(L["FieldCantBeNullOrEmpty"]);
            ValidatorService = new ValidatorService<CustomerInput>(validator, this);
        }
    }

    [Fact]
    public async Task ValidatorService_rejects_an_empty_required_field()
    {
        InitializeHost();
        var dto = new CustomerInput();
        await dto.InitializeAsync();

        await dto.ValidateAsync();
        Assert.False(dto.IsValid);
        // The indexer returns a property's error message, which here is the key itself.
        Assert.Equal("FieldCantBeNullOrEmpty", dto[nameof(CustomerInput.Name)]);

        dto.Name = "Ada";
        await dto.ValidateAsync();
        Assert.True(dto.IsValid);
        // Error is empty, not null, once the input is valid.
        Assert.Equal(string.Empty, dto.Error);
    }

    [Fact]
    public void Strings_resource_is_found_under_the_name_the_designer_asks_for()
    {
        // The class is looked up by full name with throwOnError, so a renamed or moved resource
        // class fails here at GetType.
        var strings = typeof(TranslationSource).Assembly.GetType("Obmerio.Primitives.Localization.Strings", throwOnError: true)!;
        // The resource property is static and non-public, hence the binding flags, and its value
        // is expected to equal its own name.
        var value = strings.GetProperty("AiChat_Connected", BindingFlags.Static | BindingFlags.NonPublic)!.GetValue(null);

        Assert.Equal("AiChat_Connected", value);
    }
}
