/*
 * Indexes a snapshot of customers, taken at construction, so that IDs can be looked up by code,
 * name or national identifier. The national-identifier index is built once in the constructor. The
 * code and name indexes are lowercased with the current culture and rebuilt lazily, under a lock,
 * whenever the current culture's name differs from the one they were built for. Lookups return
 * every matching ID, so duplicates come back as several results, and an unknown key gives an empty
 * sequence.
 */
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;

public sealed class CustomerValidationCache
{
    /// <summary>
    /// Tuples are captured at construction, so later edits to the DTOs do not change the lookups.
    /// </summary>
    private readonly (Guid Id, string? CustomerCode, string? CustomerName)[] customers;
    private readonly ILookup<long, Guid> idsByNationalIdentifier;
    private CultureIndexes? cultureIndexes;
    private readonly object cultureSync = new();

    public CustomerValidationCache(IEnumerable<CustomerDto> customers)
    {
        var customerList = customers.ToArray();
        this.customers = customerList
            .Select(customer => (customer.Id, customer.CustomerCode, customer.CustomerName))
            .ToArray();

        // Customers without a national identifier are left out and can only be found by code or
        // name.
        idsByNationalIdentifier = customerList
            .Where(x => x.NationalIdentifier is not null)
            .ToLookup(x => x.NationalIdentifier!.Value, x => x.Id);
    }

    public IEnumerable<Guid> GetIdsByCode(string code)
    {
        var indexes = GetCultureIndexes();
        // The query is lowered with the same culture as the index keys, and the keys are then
        // compared ordinally, so "ABC" and "abc" find the same IDs.
        return indexes.Codes[code.ToLower(indexes.Culture)];
    }

    public IEnumerable<Guid> GetIdsByName(string name)
    {
        var indexes = GetCultureIndexes();
        return indexes.Names[name.ToLower(indexes.Culture)];
    }

    public IEnumerable<Guid> GetIdsByNationalIdentifier(long nationalIdentifier)
    {
        return idsByNationalIdentifier[nationalIdentifier];
    }

    private CultureIndexes GetCultureIndexes()
    {
        var culture = CultureInfo.CurrentCulture;
        lock (cultureSync)
        {
            // Comparing culture names means that a culture switch between calls triggers one full
            // rebuild of both indexes.
            if (cultureIndexes is null || cultureIndexes.Culture.Name != culture.Name)
            {
                cultureIndexes = new CultureIndexes(
                    culture,
                    customers
                        .Where(customer => customer.CustomerCode is not null)
                        .ToLookup(
                            customer => customer.CustomerCode!.ToLower(culture),
                            customer => customer.Id,
                            StringComparer.Ordinal),
                    customers.ToLookup(
                        customer => customer.CustomerName!.ToLower(culture),
                        customer => customer.Id,
                        StringComparer.Ordinal));
            }

            return cultureIndexes;
        }
    }

    private sealed record CultureIndexes(
        CultureInfo Culture,
        ILookup<string, Guid> Codes,
        ILookup<string, Guid> Names);
}
