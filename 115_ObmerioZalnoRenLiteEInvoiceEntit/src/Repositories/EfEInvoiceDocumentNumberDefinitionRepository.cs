/*
 * Keeps one number definition per normalized document type and reserves sequential document
 * numbers built from a three-character prefix, the document year and a nine-digit counter.
 * ReserveDocumentNumberAsync loads or creates the definition inside a transaction, resets the
 * counter on a year change, cleans the prefix, increments the counter, then saves and commits
 * before formatting. Each query opens its own context from the factory instead of using the one
 * given to SetDbContext.
 */
using Obmerio.Core.Common;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Repositories;

public class EfEInvoiceDocumentNumberDefinitionRepository
    : ZalnoRenRepository<EInvoiceDocumentNumberDefinition, Guid>, IEInvoiceDocumentNumberDefinitionRepository
{
	private readonly ICurrentUser currentUser;
	private IGenericDbContextFactory<EInvoiceDbContext> ContextFactory => HostManager.GetRequiredService<IGenericDbContextFactory<EInvoiceDbContext>>();

	private string? CurrentUserName => currentUser?.UserName;

	public EfEInvoiceDocumentNumberDefinitionRepository(ICurrentUser currentUser)
	{
		this.currentUser = currentUser;
		SetDbContext(ContextFactory.CreateDbContext());
	}

	public async Task<EInvoiceDocumentNumberDefinition?> GetByDocumentTypeAsync(string documentType)
	{
		var definitionDocumentType = ResolveDefinitionDocumentType(documentType);
		await using var context = ContextFactory.CreateDbContext();
		return await context.Set<EInvoiceDocumentNumberDefinition>()
			.FirstOrDefaultAsync(x => x.DocumentType == definitionDocumentType);
	}

	public async Task<string> ReserveDocumentNumberAsync(string documentType, DateTime documentDate)
	{
		var definitionDocumentType = ResolveDefinitionDocumentType(documentType);
		var documentYear = documentDate.Year;
		await using var context = ContextFactory.CreateDbContext();
		await using var transaction = await context.Database.BeginTransactionAsync();
		try
		{
			var definition = await context.Set<EInvoiceDocumentNumberDefinition>().SingleOrDefaultAsync(x => x.DocumentType == definitionDocumentType);
			if (definition == null)
			{
				definition = new EInvoiceDocumentNumberDefinition
				{
					UserName = CurrentUserName,
					DocumentType = definitionDocumentType,
					Prefix = ResolveDefaultPrefix(definitionDocumentType),
					Counter = 0,
					Year = documentYear
				};
				await context.Set<EInvoiceDocumentNumberDefinition>().AddAsync(definition);
			}

			// The counter resets when the stored year differs or the last document date is missing
			// or falls in another year. A new definition has no LastDocumentDate, so it always
			// enters here, with Counter already 0.
			if (definition.Year != documentYear || definition.LastDocumentDate?.Year != documentYear)
			{
				definition.Counter = 0;
				definition.Year = documentYear;
			}

			definition.Prefix = NormalizePrefix(definition.Prefix, definitionDocumentType);
			definition.Counter++;
			// The counter wraps back to 1 past nine digits, so the formatted counter never grows
			// beyond nine characters.
			if (definition.Counter > 999999999)
			{
				definition.Counter = 1;
			}

			definition.Year = documentYear;
			definition.LastDocumentDate = documentDate;

			await context.SaveChangesAsync();
			await transaction.CommitAsync();

			return BuildDocumentNumber(definition.Prefix, definition.Year, definition.Counter);
		}
		catch
		{
			// Any failure, including SingleOrDefaultAsync finding several rows, rolls back before
			// the exception reaches the caller.
			await transaction.RollbackAsync();
			throw;
		}
	}

	private static string ResolveDefinitionDocumentType(string documentType)
	{
		return EInvoiceDocumentTypeManager.Normalize(documentType);
	}

	/// <summary>
	/// EINVOICE maps to MPI, EARCHIVETYPE2 to MP2, EARCHIVE to MPA, and anything else to MPI; the
	/// ordinal matching relies on the type already being normalized.
	/// </summary>
	private static string ResolveDefaultPrefix(string documentType)
	{
		if (string.Equals(documentType, "EINVOICE", StringComparison.Ordinal))
		{
			return "MPI";
		}

		if (string.Equals(documentType, "EARCHIVETYPE2", StringComparison.Ordinal))
		{
			return "MP2";
		}

		return string.Equals(documentType, "EARCHIVE", StringComparison.Ordinal)
			? "MPA"
			: "MPI";
	}

	/// <summary>
	/// Keeps letters and digits, upper-cases them and cuts the result to three characters; a
	/// shorter result is padded from the default prefix. For an EINVOICE type, "a-b" becomes "AB",
	/// then "ABMPI", cut to "ABM". Null or empty gives the default prefix.
	/// </summary>
	private static string NormalizePrefix(string prefix, string documentType)
	{
		var preparedPrefix = new string((prefix ?? string.Empty)
			.Where(char.IsLetterOrDigit)
			.Select(char.ToUpperInvariant)
			.ToArray());

		if (preparedPrefix.Length >= 3)
		{
			return preparedPrefix[..3];
		}

		var defaultPrefix = ResolveDefaultPrefix(documentType);
		return (preparedPrefix + defaultPrefix)[..3];
	}

	/// <summary>
	/// The year is written as-is and the counter is zero-padded to nine digits, so prefix MPI with
	/// counter 42 gives MPI, the year, then 000000042.
	/// </summary>
	private static string BuildDocumentNumber(string prefix, int year, int counter)
	{
		return $"{prefix}{year}{counter:000000000}";
	}
}
