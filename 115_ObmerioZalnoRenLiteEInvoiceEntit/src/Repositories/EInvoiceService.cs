/*
 * Runs the outgoing and incoming e-invoice workflow against a remote post-box service. Sales
 * invoices are validated, turned into a UBL package stored on an EInvoiceRecord, sent, and later
 * polled for status, while received documents are pulled into new records. Preparing and sending
 * are separate steps: SendInvoiceAsync and SendInvoiceAsDraftAsync first run
 * PrepareInvoiceForApprovalAsync and then send the saved record by its Id, and a send reuses the
 * stored RequestXml when one exists. Options are rebuilt from the name/value properties of the
 * first adjustment on each operation, and each remote session is opened with LoginAsync and closed
 * with LogoutAsync in a finally block. Most expected failures come back as a record with Status
 * "Failed" and an error code and message rather than as an exception, and send and refresh results
 * are copied into a log entry once the record has an Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EInvoice.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.EInvoice.EntityFrameworkCore.Repositories;

using Invoice = Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels.Invoice;

/// <summary>
/// Holds no state of its own beyond the injected repositories and the current user, so each call
/// reloads options and records from the repositories.
/// </summary>
public class EInvoiceService : IEInvoiceService
{
    /// <summary>
    /// Both constants are matched case-insensitively against CustomerLegalType; a customer with any
    /// other legal type falls back to whichever identifier is filled in (see GetCustomerVknTckn and
    /// IsRealPersonCustomer).
    /// </summary>
    private const string NaturalPersonCustomerLegalType = "NaturalPerson";
    private const string LegalEntityCustomerLegalType = "LegalEntity";

    /// <summary>
    /// Stores the EInvoiceRecord rows; the prepare, refresh, download and failure paths work on the
    /// record returned by GetLastByInvoiceIdAsync, so an invoice is handled as having one current
    /// record.
    /// </summary>
    private readonly IEInvoiceRepository eEfInvoiceRepository;
    /// <summary>
    /// Receives one snapshot row per send or status refresh through AddRecordLogAsync.
    /// </summary>
    private readonly IEInvoiceRecordLogRepository eInvoiceRecordLogDataService;
    private readonly ICurrentUser currentUser;
    private readonly IInvoiceRepository invoiceDataService;
    private readonly ICustomerRepository customerDataService;
    private readonly IAdjustmentRepository adjustmentDataService;
    private readonly IAdjustmentPropertyRepository adjustmentPropertyDataService;
    /// <summary>
    /// Hands out reserved document numbers for the EINVOICE and e-archive types in
    /// ResolveRequestDocumentNumberAsync.
    /// </summary>
    private readonly IEInvoiceDocumentNumberDefinitionRepository eInvoiceDocumentNumberDefinitionDataService;

    /// <summary>
    /// Only stores the injected services; options and the adjustment are loaded per call, not here.
    /// </summary>
    public EInvoiceService(
        IEInvoiceRepository eEfInvoiceRepository,
        IEInvoiceRecordLogRepository eInvoiceRecordLogDataService,
        ICurrentUser currentUser,
        IInvoiceRepository invoiceDataService,
        ICustomerRepository customerDataService,
        IAdjustmentRepository adjustmentDataService,
        IAdjustmentPropertyRepository adjustmentPropertyDataService,
        IEInvoiceDocumentNumberDefinitionRepository eInvoiceDocumentNumberDefinitionDataService)
    {
        this.eEfInvoiceRepository = eEfInvoiceRepository;
        this.eInvoiceRecordLogDataService = eInvoiceRecordLogDataService;
        this.currentUser = currentUser;
        this.invoiceDataService = invoiceDataService;
        this.customerDataService = customerDataService;
        this.adjustmentDataService = adjustmentDataService;
        this.adjustmentPropertyDataService = adjustmentPropertyDataService;
        this.eInvoiceDocumentNumberDefinitionDataService = eInvoiceDocumentNumberDefinitionDataService;
    }

    /// <summary>
    /// Null when no current user is injected; CreateRecord, PrepareInvoiceForApprovalAsync and
    /// AddRecordLogAsync use it only as a fallback user name.
    /// </summary>
    private string CurrentUserName => currentUser?.UserName;

    /// <summary>
    /// Prepares or reuses the record and then sends it as a final document; a prepare result
    /// carrying an ErrorMessage, including the "AlreadySent" case, is returned without any send
    /// attempt.
    /// </summary>
    public async Task<EInvoiceRecord> SendInvoiceAsync(Guid invoiceId)
    {
        var prepared = await PrepareInvoiceForApprovalAsync(invoiceId);
        if (prepared.ErrorMessage != null)
        {
            return prepared;
        }

        return await SendRecordAsync(prepared.Id, false);
    }

    /// <summary>
    /// Same flow as SendInvoiceAsync but with draft=true, which adds DRAFT=1 to the send parameters
    /// and stores the record as "Draft" on success.
    /// </summary>
    public async Task<EInvoiceRecord> SendInvoiceAsDraftAsync(Guid invoiceId)
    {
        var prepared = await PrepareInvoiceForApprovalAsync(invoiceId);
        if (prepared.ErrorMessage != null)
        {
            return prepared;
        }

        return await SendRecordAsync(prepared.Id, true);
    }

    /// <summary>
    /// Builds or refreshes the record that will be sent for an invoice and saves it; the only
    /// remote call here is the receiver lookup, not a send. With synchronizeRequestXml=true an
    /// existing record's UBL is rebuilt from the current invoice and a new document number is
    /// reserved instead of reusing the one already in the XML.
    /// </summary>
    public async Task<EInvoiceRecord> PrepareInvoiceForApprovalAsync(Guid invoiceId, bool synchronizeRequestXml = false)
    {
        // A failed TryGetData and a null payload are handled alike as a missing invoice.
        var invoiceResponse = await invoiceDataService.GetByIdAsync(invoiceId);
        if (!invoiceResponse.TryGetData(out var invoice) || invoice == null)
        {
            // The failure is stored against the requested invoice Id so the caller still gets a
            // record back.
            return await AddFailedRecordAsync(invoiceId, null, "InvoiceNotFound", "Fatura kaydı bulunamadı.");
        }

        // Called with requireCustomerTaxNumber=false, so a missing VKN/TCKN does not stop
        // preparation; the prepared XML is checked for it by ValidatePreparedInvoiceRequest before
        // sending.
        var invoiceValidationMessage = ValidateInvoice(invoice, false);
        if (!string.IsNullOrWhiteSpace(invoiceValidationMessage))
        {
            return await AddFailedRecordAsync(invoiceId, invoice, "Validation", invoiceValidationMessage);
        }

        // Only the latest record for the invoice is considered; older records are left untouched.
        var existingRecord = await eEfInvoiceRepository.GetLastByInvoiceIdAsync(invoiceId);

        // // SVT-045: Aynı fatura için başarılı e-Fatura kaydı varsa yeniden oluşturma.
        if (existingRecord is { Status: "Sent" or "WaitingGib" or "Accepted" })
        {
            // The error fields are set on the returned object only and are not saved; the non-null
            // ErrorMessage is what makes SendInvoiceAsync stop.
            existingRecord.ErrorCode = "AlreadySent";
            existingRecord.ErrorMessage = "Fatura için daha önce başarılı e-Fatura kaydı oluşturulmuş.";
            return existingRecord;
        }

        // A saved record that already has XML is returned as it is unless the caller asks to
        // resynchronise, so repeated approvals keep the same UUID, number and package.
        if (existingRecord != null && existingRecord.Id != Guid.Empty && !synchronizeRequestXml && !string.IsNullOrWhiteSpace(existingRecord.RequestXml))
        {
            return existingRecord;
        }

        // Options are checked after the invoice, so an invalid invoice is reported as "Validation"
        // even when the settings are also incomplete.
        var options = await LoadOptionsAsync();
        var adjustment = await LoadPrimaryAdjustmentAsync();
        var validationMessage = ValidateOptions(options, adjustment);
        if (!string.IsNullOrWhiteSpace(validationMessage))
        {
            return await AddFailedRecordAsync(invoiceId, invoice, "Options", validationMessage);
        }

        // This client is used only for the receiver lookup below.
        var client = new ELogoPostBoxClient(options);
        // A saved record is updated in place; otherwise a new one with a fresh UUID is created,
        // which has no Id until it is added at the end.
        var record = existingRecord != null && existingRecord.Id != Guid.Empty ? existingRecord : CreateRecord(invoice, "Prepared", options);
        var taxQueryResult = await CheckCustomerGibUserCoreAsync(client, GetCustomerVknTckn(invoice.Customer));
        // When the lookup fails or returns nothing usable, isGibUser stays null and is passed as
        // null to ResolveDocumentType, leaving the choice to
        // EInvoiceDocumentTypeManager.ResolveForReceiver.
        bool? isGibUser = taxQueryResult?.IsServiceSuccessful == true ? taxQueryResult.IsGibUser : null;

        if (string.IsNullOrWhiteSpace(record.UserName))
        {
            record.UserName = CurrentUserName;
        }

        // Invoice-derived fields are refreshed on every prepare, and the remote result fields
        // below are cleared so an older send result does not stay attached to a re-prepared
        // record.
        record.InvoiceId = invoice.Id;
        record.CustomerId = invoice.CustomerId != Guid.Empty ? invoice.CustomerId : null;
        record.ReceiptType = invoice.ReceiptType;
        record.TransactionDate = invoice.TransactionDate;
        record.DocumentNumber = invoice.DocumentNumber;
        record.InvoiceNumber = invoice.InvoiceNumber;
        record.Provider = "eLogo";
        record.DocumentType = ResolveDocumentType(options, isGibUser);
        // An existing record keeps its own scenario; only a record without one takes the
        // configured default, and the profile id is derived from that scenario and the document
        // type chosen just above.
        record.Scenario = EInvoiceScenarioManager.Normalize(record.Scenario ?? options.EInvoice_DefaultScenario);
        record.ProfileId = EInvoiceScenarioManager.ResolveDefaultProfileId(record.Scenario, record.DocumentType);
        record.Status = "Prepared";
        record.ExternalRefId = null;
        record.EnvelopeId = null;
        record.SentAt = null;
        record.LastStatusCheckAt = null;
        record.ErrorCode = null;
        record.ErrorMessage = null;
        // The UUID survives re-preparation, so the XML built below and a later send use the same
        // value unless the send path replaces it.
        if (string.IsNullOrWhiteSpace(record.Uuid))
        {
            record.Uuid = Guid.NewGuid().ToString();
        }

        // For a saved record that already has XML this branch runs only with
        // synchronizeRequestXml=true, because the other case returned earlier.
        if (synchronizeRequestXml || string.IsNullOrWhiteSpace(record.RequestXml))
        {
            // preferExistingRequestXmlNumber is the inverse of synchronizeRequestXml: a resync
            // reserves a fresh number, while a first build finds no XML and reserves one anyway.
            var documentNumber = await ResolveRequestDocumentNumberAsync(
                record,
                invoice,
                options,
                preferExistingRequestXmlNumber: !synchronizeRequestXml,
                reserveDefinitionDocumentNumber: true);
            // Only the zip file name of this package goes into the summary here; at send time the
            // zip is rebuilt from the stored XML.
            var package = new ELogoUblBuilder(options, adjustment)
                .Build(invoice, record.Uuid, record.DocumentType, documentNumber);
            // The summary is JSON with Draft=false and the looked-up receiver status;
            // IsDraftRecord later reads this Draft flag.
            record.RequestSummary = BuildRequestSummary(invoice, record, false, package.ZipFileName, isGibUser, documentNumber);
            record.RequestXml = package.XmlContent;
        }

        // Records with an Id are updated, others added; if the repository returns no data the
        // in-memory record is returned, which may still have an empty Id.
        if (record.Id != Guid.Empty)
        {
            var updateResponse = await eEfInvoiceRepository.UpdateAsync(record.Id, record);
            return updateResponse.TryGetData(out var updatedData) ? updatedData : record;
        }

        var response = await eEfInvoiceRepository.AddAsync(record);
        return response.TryGetData(out var addedData) ? addedData : record;
    }

    /// <summary>
    /// An unknown record Id produces a new failed record whose InvoiceId is Guid.Empty, since no
    /// invoice is known.
    /// </summary>
    public async Task<EInvoiceRecord> SendRecordAsync(Guid recordId, bool draft = false)
    {
        var recordResponse = await eEfInvoiceRepository.GetByIdAsync(recordId);
        if (!recordResponse.TryGetData(out var record) || record == null)
        {
            return await AddFailedRecordAsync(Guid.Empty, null, "EInvoiceRecordNotFound", "e-Fatura kaydı bulunamadı.");
        }

        return await SendPreparedRecordAsync(
            record,
            draft);
    }

    /// <summary>
    /// Steps in order: resolve the invoice if still needed, validate options, pick the UUID, fix
    /// the number inside the XML, validate and save the package, send, retry at most once for a
    /// refused service number and at most once for a duplicate UUID, then save, log and copy the
    /// invoice number back. An exception inside the try block ends in a "Failed" record instead of
    /// propagating.
    /// </summary>
    private async Task<EInvoiceRecord> SendPreparedRecordAsync(EInvoiceRecord record, bool draft)
    {
        // Captured before any change so the log entry can show the transition, for example
        // "Prepared" to "Sent".
        var statusBefore = record?.Status;
        var requestAlreadyPrepared = !string.IsNullOrWhiteSpace(record?.RequestXml);

        // invoice may stay null when the record already carries XML; later steps then take numbers
        // and dates from the record instead.
        Invoice invoice = null;
        if (record.InvoiceId != Guid.Empty)
        {
            var invoiceResponse = await invoiceDataService.GetByIdAsync(record.InvoiceId);
            invoice = invoiceResponse.TryGetData(out var foundInvoice) ? foundInvoice : null;
            // A missing invoice is tolerated only when the stored XML can be sent as it is.
            if (invoice == null && !requestAlreadyPrepared)
            {
                return await AddFailedRecordAsync(record.InvoiceId, null, "InvoiceNotFound", "Fatura kaydı bulunamadı.");
            }
        }
        else if (!requestAlreadyPrepared)
        {
            return await AddFailedRecordAsync(record.InvoiceId, null, "InvoiceNotFound", "Fatura kaydı bulunamadı.");
        }

        // Options and adjustment are reloaded on each send, so settings changed since preparation
        // apply, for example a changed XSLT UUID in the send parameters.
        var options = await LoadOptionsAsync();
        var adjustment = await LoadPrimaryAdjustmentAsync();
        var validationMessage = ValidateOptions(options, adjustment);
        if (!string.IsNullOrWhiteSpace(validationMessage))
        {
            return await AddFailedRecordAsync(record.InvoiceId, invoice, "Options", validationMessage);
        }

        // Decided before Status is overwritten with "Sending" below, because the check reads the
        // previous status.
        var shouldRegenerateUuid = ShouldRegenerateUuidBeforeSend(record);
        var client = new ELogoPostBoxClient(options);
        string sessionId = null;

        // These in-memory changes are first saved either at the validation-failure branch or at
        // the update just before login.
        record.Status = "Sending";
        record.ErrorCode = null;
        record.ErrorMessage = null;

        try
        {
            // A record whose previous status was "Failed" gets a new UUID before resending; a
            // blank UUID is also filled.
            if (shouldRegenerateUuid || string.IsNullOrWhiteSpace(record.Uuid))
            {
                record.Uuid = Guid.NewGuid().ToString();
            }

            if (shouldRegenerateUuid)
            {
                // // SVT-038: Yeniden gönderimde UUID yeniden üretildiği için
                // // eski sonuç alanlarını temizliyoruz.
                record.ExternalRefId = null;
                record.EnvelopeId = null;
                record.SentAt = null;
                record.LastStatusCheckAt = null;
            }

            // With an invoice and no stored XML a number is reserved; otherwise the number already
            // in the XML is preferred. When the service assigns numbers this returns an empty
            // string.
            var documentNumber = await ResolveRequestDocumentNumberAsync(
                record,
                invoice,
                options,
                preferExistingRequestXmlNumber: invoice == null || !string.IsNullOrWhiteSpace(record.RequestXml),
                reserveDefinitionDocumentNumber: true);

            // // e-Fatura ekranından onaylama zaten XML'i onay anında ürettiği için,
            // // gönderimde burada yeniden üretmek yerine mevcut gönderim paketini kullanıyoruz.
            if (!string.IsNullOrWhiteSpace(record.RequestXml))
            {
                // The stored XML is patched rather than rebuilt so that a regenerated UUID reaches
                // the document without losing the package approved earlier.
                record.RequestXml = ELogoUblBuilder.SetInvoiceUuid(record.RequestXml, record.Uuid);
                // With service numbering on, documentNumber is empty, so the number in the XML is
                // left as it is.
                if (!options.EInvoice_UseELogoDocumentNumber)
                {
                    record.RequestXml = ELogoUblBuilder.SetInvoiceDocumentNumber(record.RequestXml, documentNumber);
                }
            }

            // Either way package.XmlContent becomes the stored XML, and the number is read back
            // from it so the summary shows what was actually packed.
            var package = !string.IsNullOrWhiteSpace(record.RequestXml)
                ? ELogoUblBuilder.BuildPackageFromXml(record.Uuid + ".xml", record.RequestXml)
                : new ELogoUblBuilder(options, adjustment)
                    .Build(invoice, record.Uuid, record.DocumentType, documentNumber);

            record.RequestXml = package.XmlContent;
            documentNumber = ELogoUblBuilder.TryReadDocumentNumber(package.XmlContent);
            record.RequestSummary = BuildRequestSummary(invoice, record, draft, package.ZipFileName, null, documentNumber);

            // Checks the exact XML about to be sent, which also covers records whose invoice was
            // not reloaded.
            var preparedRequestValidationMessage = ValidatePreparedInvoiceRequest(record.RequestXml);
            if (!string.IsNullOrWhiteSpace(preparedRequestValidationMessage))
            {
                record.Status = "Failed";
                record.ErrorCode = "Validation";
                record.ErrorMessage = preparedRequestValidationMessage;
                // The failed check is saved and logged, but no session is opened, so nothing is
                // sent.
                var skippedUpdateResponse = await eEfInvoiceRepository.UpdateAsync(record.Id, record);
                var skippedData = skippedUpdateResponse.TryGetData(out var validationSkippedData)
                    ? validationSkippedData
                    : record;
                record = skippedData;
                await AddRecordLogAsync(record, draft ? "SendDraft" : "Send", statusBefore);
                return record;
            }

            // Saving before login keeps the "Sending" status and the final package in the store
            // even if the remote call throws.
            var saveResponse = await eEfInvoiceRepository.UpdateAsync(record.Id, record);
            if (saveResponse.TryGetData(out var savedData))
            {
                record = savedData;
            }

            // One session serves the first send and both possible retries; the finally block logs
            // it out.
            sessionId = await client.LoginAsync();
            var sendResult = await client.SendDocumentAsync(
                sessionId,
                BuildSendParamList(record, options, draft),
                package.ZipFileName,
                package.ZipData);

            // Only when service numbering is on and the refusal message names it; the XML then
            // gets a locally resolved number and is resent with parameters that omit
            // SETDOCUMENTNUMBER and DOCUMENTNUMBERTYPE.
            if (ShouldRetryWithoutELogoDocumentNumber(options, sendResult))
            {
                var fallbackOptions = CloneOptionsWithoutELogoDocumentNumber(options);
                // Without an invoice the number comes from the record's stored numbers, date and
                // invoice Id, with DateTime.Now used when no date is stored.
                var temporaryDocumentNumber = invoice == null
                    ? ELogoUblBuilder.ResolveDocumentNumber(record.InvoiceNumber ?? record.DocumentNumber, record.TransactionDate ?? DateTime.Now, record.InvoiceId)
                    : ELogoUblBuilder.ResolveDocumentNumber(invoice, invoice.TransactionDate ?? DateTime.Now, false);
                record.RequestXml = ELogoUblBuilder.SetInvoiceDocumentNumber(record.RequestXml, temporaryDocumentNumber);
                package = ELogoUblBuilder.BuildPackageFromXml(record.Uuid + ".xml", record.RequestXml);
                record.RequestXml = package.XmlContent;
                // The trailing true sets UsedDocumentNumberFallback in the summary JSON.
                record.RequestSummary = BuildRequestSummary(invoice, record, draft, package.ZipFileName, null, temporaryDocumentNumber, true);
                sendResult = await client.SendDocumentAsync(
                    sessionId,
                    BuildSendParamList(record, fallbackOptions, draft),
                    package.ZipFileName,
                    package.ZipData);
            }

            // Checked after the numbering retry, so a resend that got past numbering can still be
            // retried here with a new UUID; this branch runs at most once per call.
            if (ShouldRetryWithNewUuid(sendResult))
            {
                // // SVT-164: Daha once denenmis/duplicated UUID hatasi alindiginda
                // // ayni fatura icin yeni UUID ile tek defa yeniden gonder.
                record.Uuid = Guid.NewGuid().ToString();
                record.RequestXml = ELogoUblBuilder.SetInvoiceUuid(record.RequestXml, record.Uuid);
                package = ELogoUblBuilder.BuildPackageFromXml(record.Uuid + ".xml", record.RequestXml);
                record.RequestXml = package.XmlContent;
                record.RequestSummary = BuildRequestSummary(invoice, record, draft, package.ZipFileName, null, ELogoUblBuilder.TryReadDocumentNumber(package.XmlContent));
                // This retry builds its parameters from the original options, so SETDOCUMENTNUMBER
                // is included again whenever service numbering is on, even after the fallback
                // above.
                sendResult = await client.SendDocumentAsync(
                    sessionId,
                    BuildSendParamList(record, options, draft),
                    package.ZipFileName,
                    package.ZipData);
            }

            // ResultCode 1 is the only success value; any other code is stored as ErrorCode text
            // and the message goes through MapELogoErrorMessage.
            record.ExternalRefId = sendResult.RefId;
            record.ResponseRaw = sendResult.RawXml;
            record.ErrorCode = sendResult.ResultCode != 1 ? sendResult.ResultCode.ToString() : null;
            record.ErrorMessage = sendResult.ResultCode == 1 ? null : MapELogoErrorMessage(sendResult.ResultMessage);
            // SentAt records the attempt time whether or not the send succeeded.
            record.SentAt = DateTime.Now;
            record.Status = sendResult.ResultCode == 1 ? (draft ? "Draft" : "Sent") : "Failed";

            // The send result carries no invoice number, so this copies the record's existing
            // InvoiceNumber onto the invoice when they differ; with a null invoice it does
            // nothing.
            await SyncInvoiceNumberToInvoiceAsync(invoice, record.InvoiceNumber);

            var updateResponse = await eEfInvoiceRepository.UpdateAsync(record.Id, record);
            var finalData = updateResponse.TryGetData(out var finalSavedData) ? finalSavedData : record;
            record = finalData;
            await AddRecordLogAsync(record, draft ? "SendDraft" : "Send", statusBefore);
        }
        catch (Exception exception)
        {
            // The exception's type name becomes the error code, for example a TimeoutException is
            // stored as "TimeoutException".
            record.Status = "Failed";
            record.ErrorCode = exception.GetType().Name;
            record.ErrorMessage = exception.Message;
            if (record.Id != Guid.Empty)
            {
                var failedUpdateResponse = await eEfInvoiceRepository.UpdateAsync(record.Id, record);
                var failedData = failedUpdateResponse.TryGetData(out var failedSavedData) ? failedSavedData : record;
                record = failedData;
                await AddRecordLogAsync(record, draft ? "SendDraft" : "Send", statusBefore);
            }
            else
            {
                // A record without an Id cannot be updated, so a separate failed record is written
                // for the invoice instead.
                record = await AddFailedRecordAsync(record.InvoiceId, invoice, exception.GetType().Name, exception.Message);
            }
        }
        finally
        {
            // Logout runs only after a successful login, and also after an exception or an early
            // return inside the try block.
            if (sessionId != null)
            {
                await client.LogoutAsync(sessionId);
            }
        }

        return record;
    }

    /// <summary>
    /// Polls the service for the latest record of an invoice and maps the answer onto the record's
    /// status and error fields; drafts may need a second query, see
    /// ResolveEffectiveStatusResultAsync.
    /// </summary>
    public async Task<EInvoiceRecord> RefreshStatusAsync(Guid invoiceId)
    {
        var record = await eEfInvoiceRepository.GetLastByInvoiceIdAsync(invoiceId);
        if (record == null)
        {
            // No record to poll: a failed record is written for the invoice instead.
            return await AddFailedRecordAsync(invoiceId, null, "EInvoiceRecordNotFound", "e-Fatura kaydı bulunamadı.");
        }
        var statusBefore = record.Status;

        var options = await LoadOptionsAsync();
        var client = new ELogoPostBoxClient(options);
        string sessionId = null;

        try
        {
            sessionId = await client.LoginAsync();
            // Drafts are queried under their draft type first, for example a draft EINVOICE as
            // DRAFTINVOICE.
            var requestedDocumentType = ResolveStatusDocumentType(record);
            var statusResult = await client.GetDocumentStatusAsync(
                sessionId,
                record.Uuid,
                BuildDocumentTypeParamList(requestedDocumentType));
            statusResult = await ResolveEffectiveStatusResultAsync(client, sessionId, record, requestedDocumentType, statusResult);

            record.LastStatusCheckAt = DateTime.Now;
            // Null fields in the response keep the stored envelope id and invoice number; a
            // returned ElementId becomes the invoice number, which is then copied to the invoice.
            record.EnvelopeId = statusResult.EnvelopeId ?? record.EnvelopeId;
            record.InvoiceNumber = statusResult.ElementId ?? record.InvoiceNumber;
            record.ResponseRaw = statusResult.RawXml;
            // record.Status still holds the previous status during this call, which
            // ResolveDocumentNotFoundStatus relies on; code and message are then derived from the
            // new status, so these three lines must stay in this order.
            record.Status = ResolveRefreshedStatus(record, statusResult);
            record.ErrorCode = ResolveStatusErrorCode(statusResult, record.Status);
            record.ErrorMessage = ResolveStatusErrorMessage(statusResult, record.Status);
            await SyncInvoiceNumberToInvoiceAsync(record.InvoiceId, record.InvoiceNumber);
            var updateResponse = await eEfInvoiceRepository.UpdateAsync(record.Id, record);
            var finalData = updateResponse.TryGetData(out var savedData) ? savedData : record;
            record = finalData;
            await AddRecordLogAsync(record, "RefreshStatus", statusBefore);

            return record;
        }
        catch (Exception exception)
        {
            // A failed poll leaves the status "Unknown" rather than "Failed", so
            // ShouldRegenerateUuidBeforeSend does not force a new UUID on the next send.
            record.LastStatusCheckAt = DateTime.Now;
            record.Status = "Unknown";
            record.ErrorCode = exception.GetType().Name;
            record.ErrorMessage = exception.Message;
            // The failure is still saved and logged, so the error and the check time are visible
            // on the record.
            var updateResponse = await eEfInvoiceRepository.UpdateAsync(record.Id, record);
            var finalData = updateResponse.TryGetData(out var savedData) ? savedData : record;
            record = finalData;
            await AddRecordLogAsync(record, "RefreshStatus", statusBefore);
            return record;
        }
        finally
        {
            if (sessionId != null)
            {
                await client.LogoutAsync(sessionId);
            }
        }
    }

    /// <summary>
    /// Returns an empty array when nothing can be downloaded; see DownloadDocumentDataAsync.
    /// </summary>
    public async Task<byte[]> DownloadPdfAsync(Guid invoiceId)
    {
        return await DownloadDocumentDataAsync(invoiceId, "PDF");
    }

    /// <summary>
    /// "UBL" is sent as the DATAFORMAT value.
    /// </summary>
    public async Task<byte[]> DownloadXmlAsync(Guid invoiceId)
    {
        return await DownloadDocumentDataAsync(invoiceId, "UBL");
    }

    /// <summary>
    /// An unknown customer yields an Unknown result with ResultCode 0 and no remote call.
    /// </summary>
    public async Task<EInvoiceGibUserCheckResult> CheckCustomerGibUserAsync(Guid customerId)
    {
        var customerResult = await customerDataService.GetByIdAsync(customerId);
        if (!customerResult.TryGetData(out var customer) || customer == null)
        {
            return new EInvoiceGibUserCheckResult
            {
                Status = EInvoiceGibUserCheckStatus.Unknown,
                ResultCode = 0,
                ResultMessage = "Müşteri bulunamadı."
            };
        }

        var options = await LoadOptionsAsync();
        var client = new ELogoPostBoxClient(options);
        return await CheckCustomerGibUserCoreAsync(client, GetCustomerVknTckn(customer));
    }

    /// <summary>
    /// Same lookup for a raw identifier; a blank one is rejected in CheckCustomerGibUserCoreAsync
    /// before login.
    /// </summary>
    public async Task<EInvoiceGibUserCheckResult> CheckCustomerGibUserByTaxNumberAsync(string vknTckn)
    {
        var options = await LoadOptionsAsync();
        var client = new ELogoPostBoxClient(options);
        return await CheckCustomerGibUserCoreAsync(client, vknTckn);
    }

    /// <summary>
    /// Pulls incoming e-invoices one at a time, storing each as a new "Received" record not linked
    /// to any invoice, and with markAsDone acknowledges each by UUID right after its record is
    /// added. There is no catch block: an exception reaches the caller after logout, and records
    /// added before it remain saved.
    /// </summary>
    public async Task<IReadOnlyList<EInvoiceRecord>> ReceiveIncomingInvoicesAsync(bool markAsDone = true)
    {
        var options = await LoadOptionsAsync();
        var client = new ELogoPostBoxClient(options);
        string sessionId = null;
        var records = new List<EInvoiceRecord>();

        try
        {
            sessionId = await client.LoginAsync();
            var paramList = BuildDocumentTypeParamList("EINVOICE");

            while (true)
            {
                var document = await client.GetDocumentAsync(sessionId, paramList);
                // Loop exit: any ResultCode other than 1, or an empty or missing payload.
                if (document.ResultCode != 1 || document.Data == null || document.Data.Length == 0)
                {
                    break;
                }

                // A generated GUID is used when the UUID cannot be read from the zip, and that
                // generated value is also what GetDocumentDoneAsync receives.
                var ettn = ELogoUblBuilder.TryReadUuidFromZip(document.Data) ?? Guid.NewGuid().ToString();
                var record = new EInvoiceRecord
                {
                    InvoiceId = Guid.Empty,
                    ReceiptType = "PurchaseInvoice",
                    Provider = "eLogo",
                    DocumentType = "EINVOICE",
                    Status = "Received",
                    Uuid = ettn,
                    EnvelopeId = document.EnvelopeId,
                    Alias = document.SenderAlias,
                    SentAt = DateTime.Now,
                    RequestSummary = $"IncomingFile={document.FileName}; MarkAsDone={markAsDone}",
                    ResponseRaw = document.RawXml
                };
                // If the add returns no data, the unsaved record is still placed in the returned
                // list.
                var recordResponse = await eEfInvoiceRepository.AddAsync(record);
                if (recordResponse.TryGetData(out var addedRecord))
                {
                    record = addedRecord;
                }

                if (markAsDone)
                {
                    // Acknowledgement comes after the add, so an exception while adding leaves the
                    // document unacknowledged.
                    await client.GetDocumentDoneAsync(sessionId, ettn, paramList);
                }

                records.Add(record);
            }
        }
        finally
        {
            if (sessionId != null)
            {
                await client.LogoutAsync(sessionId);
            }
        }

        return records;
    }

    /// <summary>
    /// Fetches a document of the invoice's latest record in the given format; the raw response and
    /// check time are saved after every call that returns, even when the service reports an error
    /// code.
    /// </summary>
    private async Task<byte[]> DownloadDocumentDataAsync(Guid invoiceId, string format)
    {
        var record = await eEfInvoiceRepository.GetLastByInvoiceIdAsync(invoiceId);
        if (record == null || string.IsNullOrWhiteSpace(record.Uuid))
        {
            // A record without a UUID cannot be addressed remotely, so no session is opened.
            return Array.Empty<byte>();
        }

        var options = await LoadOptionsAsync();
        var client = new ELogoPostBoxClient(options);
        string sessionId = null;

        try
        {
            sessionId = await client.LoginAsync();
            // Uses the same draft-aware type as status polling, without the final-type fallback.
            var requestedDocumentType = ResolveStatusDocumentType(record);
            var result = await client.GetDocumentDataAsync(
                sessionId,
                record.Uuid,
                BuildDocumentDataParamList(requestedDocumentType, format));

            record.ResponseRaw = result.RawXml;
            record.LastStatusCheckAt = DateTime.Now;
            // The update result is not checked; the bytes are returned regardless.
            await eEfInvoiceRepository.UpdateAsync(record.Id, record);

            // Only ResultCode 1 yields data, and a null payload also becomes an empty array, so an
            // error code and a missing document both produce an empty array.
            return result.ResultCode == 1 ? result.Data ?? Array.Empty<byte>() : Array.Empty<byte>();
        }
        finally
        {
            if (sessionId != null)
            {
                await client.LogoutAsync(sessionId);
            }
        }
    }

    /// <summary>
    /// A blank identifier gives an Unknown result with ResultCode 0 and no login; any exception
    /// during login or the query becomes Unknown with ResultCode -1 and the exception message.
    /// </summary>
    private async Task<EInvoiceGibUserCheckResult> CheckCustomerGibUserCoreAsync(ELogoPostBoxClient client, string vknTckn)
    {
        if (string.IsNullOrWhiteSpace(vknTckn))
        {
            return new EInvoiceGibUserCheckResult
            {
                Status = EInvoiceGibUserCheckStatus.Unknown,
                ResultCode = 0,
                ResultMessage = "Müşteri VKN/TCKN bilgisi zorunludur."
            };
        }

        string sessionId = null;
        try
        {
            sessionId = await client.LoginAsync();
            return await client.CheckGibUserAsync(sessionId, vknTckn);
        }
        catch (Exception exception)
        {
            return new EInvoiceGibUserCheckResult
            {
                Status = EInvoiceGibUserCheckStatus.Unknown,
                ResultCode = -1,
                ResultMessage = exception.Message
            };
        }
        finally
        {
            if (sessionId != null)
            {
                await client.LogoutAsync(sessionId);
            }
        }
    }

    /// <summary>
    /// When the invoice already has a saved record, that record is overwritten with invoice-derived
    /// fields from a fresh CreateRecord (all null when invoice is null) and keeps its UUID;
    /// otherwise a new record is created. With invoiceId Guid.Empty no existing record is looked
    /// up.
    /// </summary>
    private async Task<EInvoiceRecord> AddFailedRecordAsync(Guid invoiceId, Invoice invoice, string errorCode, string errorMessage)
    {
        // Options only supply the default document type and scenario for CreateRecord.
        var options = await LoadOptionsAsync();
        var record = invoiceId != Guid.Empty
            ? await eEfInvoiceRepository.GetLastByInvoiceIdAsync(invoiceId)
            : null;
        if (record != null && record.Id != Guid.Empty)
        {
            var updatedRecord = CreateRecord(invoice, "Failed", options);
            // Only a null user name is replaced; an existing one is kept.
            record.UserName ??= CurrentUserName;
            record.CustomerId = updatedRecord.CustomerId;
            record.ReceiptType = updatedRecord.ReceiptType;
            record.TransactionDate = updatedRecord.TransactionDate;
            record.DocumentNumber = updatedRecord.DocumentNumber;
            record.InvoiceNumber = updatedRecord.InvoiceNumber;
            record.Provider = updatedRecord.Provider;
            record.DocumentType = updatedRecord.DocumentType;
            record.Scenario = updatedRecord.Scenario;
            record.ProfileId = updatedRecord.ProfileId;
            // The summary becomes CreateRecord's plain key=value text, or null without an invoice,
            // which IsDraftRecord cannot parse as JSON and reads as not a draft.
            record.RequestSummary = updatedRecord.RequestSummary;
            if (string.IsNullOrWhiteSpace(record.Uuid))
            {
                record.Uuid = updatedRecord.Uuid;
            }
        }
        else
        {
            record = CreateRecord(invoice, "Failed", options);
        }

        // Overrides the Id that CreateRecord took from the invoice, so the passed Id is kept even
        // when invoice is null.
        record.InvoiceId = invoiceId;
        record.Status = "Failed";
        record.ErrorCode = errorCode;
        record.ErrorMessage = errorMessage;

        if (record.Id != Guid.Empty)
        {
            var updateResponse = await eEfInvoiceRepository.UpdateAsync(record.Id, record);
            return updateResponse.TryGetData(out var updatedData) ? updatedData : record;
        }

        var addResponse = await eEfInvoiceRepository.AddAsync(record);
        return addResponse.TryGetData(out var addedData) ? addedData : record;
    }

    /// <summary>
    /// Null records and unsaved records with a Guid.Empty Id are skipped without a log entry.
    /// </summary>
    private async Task AddRecordLogAsync(EInvoiceRecord record, string operationType, string statusBefore)
    {
        if (record == null || record.Id == Guid.Empty)
        {
            return;
        }

        // The log copies the full XML and raw response, so each entry stays complete after the
        // record changes later.
        await eInvoiceRecordLogDataService.AddAsync(new EInvoiceRecordLog
        {
            UserName = record.UserName ?? CurrentUserName,
            EInvoiceRecordId = record.Id,
            InvoiceId = record.InvoiceId,
            OperationType = operationType,
            StatusBefore = statusBefore,
            StatusAfter = record.Status,
            CreatedAt = DateTime.Now,
            ErrorCode = record.ErrorCode,
            ErrorMessage = record.ErrorMessage,
            RequestSummary = record.RequestSummary,
            RequestXml = record.RequestXml,
            ResponseRaw = record.ResponseRaw
        });
    }

    /// <summary>
    /// Property names are compared case-sensitively, blank names are dropped, and a later property
    /// with the same name overwrites an earlier one. With no adjustment or no properties every
    /// option takes its default.
    /// </summary>
    private async Task<EInvoiceOptionsModel> LoadOptionsAsync()
    {
        var values = new Dictionary<string, string>(StringComparer.Ordinal);
        var adjustment = await adjustmentDataService.GetAllAsync();
        var property = adjustment.TryGetData(out var adjustmentData)
            ? adjustmentData != null ? adjustmentData.FirstOrDefault() : null
            : null;
        if (property != null)
        {
            var response = await adjustmentPropertyDataService.GetPropertiesAsync(property.Id);
            if (response.TryGetData(out var propertyData))
            {
                foreach (var item in propertyData)
                {
                    if (!string.IsNullOrWhiteSpace(item.Name))
                    {
                        values[item.Name] = item.Value;
                    }
                }
            }
        }

        // ReadString treats a blank value like a missing one, so an empty EInvoice_Provider still
        // yields the default provider.
        var provider = ReadString(values, "EInvoice_Provider", "eLogo");
        var defaultDocumentType = ReadString(values, "EInvoice_DefaultDocumentType", EInvoiceDocumentTypeManager.Default);
        var defaultScenario = EInvoiceScenarioManager.Normalize(ReadString(values, "EInvoice_DefaultScenario", EInvoiceScenarioManager.Default));
        // The environment picks the default service and WSDL URLs; an explicit URL property
        // overrides them.
        var environment = ELogoEnvironmentManager.Normalize(ReadString(values, "EInvoice_ELogoEnvironment", ELogoEnvironmentManager.Default));
        var serviceUrlKey = "EInvoice_ELogoServiceUrl";
        var wsdlUrlKey = "EInvoice_ELogoWsdlUrl";

        // Preference sources go through ReadPreferenceSource, which, unlike ReadString, passes a
        // present but blank value to the normaliser instead of using the default. Draft send mode
        // falls back to the EInvoice_UseDraftMode key when its own key is absent, and direct send
        // defaults to true.
        return new EInvoiceOptionsModel
        {
            EInvoice_Provider = provider,
            EInvoice_ELogoEnvironment = environment,
            EInvoice_ELogoServiceUrl = ReadString(values, serviceUrlKey, ELogoEnvironmentManager.GetServiceUrl(environment)),
            EInvoice_ELogoWsdlUrl = ReadString(values, wsdlUrlKey, ELogoEnvironmentManager.GetWsdlUrl(environment)),
            EInvoice_ELogoUserName = ReadString(values, "EInvoice_ELogoUserName"),
            EInvoice_ELogoPassword = ReadString(values, "EInvoice_ELogoPassword"),
            EInvoice_ELogoAppName = ReadString(values, "EInvoice_ELogoAppName", "ZalnoRen Lite"),
            EInvoice_ELogoAppVersion = ReadString(values, "EInvoice_ELogoAppVersion"),
            EInvoice_ELogoSource = ReadString(values, "EInvoice_ELogoSource"),
            EInvoice_DefaultDocumentType = defaultDocumentType,
            EInvoice_ItemNameSource = ReadPreferenceSource(values, "EInvoice_ItemNameSource", EInvoiceItemNameSourceManager.NormalizeOptional, EInvoiceItemNameSourceManager.Default),
            EInvoice_ItemNameSource2 = ReadPreferenceSource(values, "EInvoice_ItemNameSource2", EInvoiceItemNameSourceManager.NormalizeOptional),
            EInvoice_ItemNameSource3 = ReadPreferenceSource(values, "EInvoice_ItemNameSource3", EInvoiceItemNameSourceManager.NormalizeOptional),
            EInvoice_ItemDescriptionSource = ReadPreferenceSource(values, "EInvoice_ItemDescriptionSource", EInvoiceItemDescriptionSourceManager.NormalizeOptional, EInvoiceItemDescriptionSourceManager.Default),
            EInvoice_ItemDescriptionSource2 = ReadPreferenceSource(values, "EInvoice_ItemDescriptionSource2", EInvoiceItemDescriptionSourceManager.NormalizeOptional),
            EInvoice_ItemDescriptionSource3 = ReadPreferenceSource(values, "EInvoice_ItemDescriptionSource3", EInvoiceItemDescriptionSourceManager.NormalizeOptional),
            EInvoice_ItemCodeSource = ReadPreferenceSource(values, "EInvoice_ItemCodeSource", EInvoiceItemCodeSourceManager.NormalizeOptional, EInvoiceItemCodeSourceManager.Default),
            EInvoice_ItemCodeSource2 = ReadPreferenceSource(values, "EInvoice_ItemCodeSource2", EInvoiceItemCodeSourceManager.NormalizeOptional),
            EInvoice_ItemCodeSource3 = ReadPreferenceSource(values, "EInvoice_ItemCodeSource3", EInvoiceItemCodeSourceManager.NormalizeOptional),
            EInvoice_DefaultScenario = defaultScenario,
            EInvoice_DefaultProfileId = EInvoiceScenarioManager.ResolveDefaultProfileId(defaultScenario, defaultDocumentType),
            EInvoice_UseELogoDocumentNumber = ReadBool(values, "EInvoice_UseELogoDocumentNumber"),
            EInvoice_EnableDraftSendMode = ReadBool(values, "EInvoice_EnableDraftSendMode", ReadBool(values, "EInvoice_UseDraftMode")),
            EInvoice_EnableDirectSendMode = ReadBool(values, "EInvoice_EnableDirectSendMode", true),
            EInvoice_XsltUuid = ReadString(values, "EInvoice_XsltUuid"),
            EInvoice_MobilePdfApiKey = ReadString(values, "EInvoice_MobilePdfApiKey"),
            EInvoice_EnableAutoStatusCheck = ReadBool(values, "EInvoice_EnableAutoStatusCheck")
        };
    }

    /// <summary>
    /// For callers holding only an Id: loads the invoice and delegates, doing nothing for an empty
    /// Id, a blank number or a missing invoice.
    /// </summary>
    private async Task SyncInvoiceNumberToInvoiceAsync(Guid invoiceId, string invoiceNumber)
    {
        if (invoiceId == Guid.Empty || string.IsNullOrWhiteSpace(invoiceNumber))
        {
            return;
        }

        var invoiceResponse = await invoiceDataService.GetByIdAsync(invoiceId);
        var invoice = invoiceResponse.TryGetData(out var foundInvoice) ? foundInvoice : null;
        if (invoice == null)
        {
            return;
        }

        await SyncInvoiceNumberToInvoiceAsync(invoice, invoiceNumber);
    }

    /// <summary>
    /// Writes the number only when it differs by ordinal comparison, so an unchanged invoice causes
    /// no update.
    /// </summary>
    private async Task SyncInvoiceNumberToInvoiceAsync(Invoice invoice, string invoiceNumber)
    {
        if (invoice == null || string.IsNullOrWhiteSpace(invoiceNumber))
        {
            return;
        }

        if (string.Equals(invoice.InvoiceNumber, invoiceNumber, StringComparison.Ordinal))
        {
            return;
        }

        invoice.InvoiceNumber = invoiceNumber;
        await invoiceDataService.UpdateAsync(invoice.Id, invoice);
    }

    /// <summary>
    /// Returns the stored value only when present and not blank; otherwise defaultValue, which may
    /// itself be null.
    /// </summary>
    private static string ReadString(IReadOnlyDictionary<string, string> values, string key, string defaultValue = null)
    {
        return values.TryGetValue(key, out var value) && !string.IsNullOrWhiteSpace(value)
            ? value
            : defaultValue;
    }

    /// <summary>
    /// Present keys, even with blank values, are handed to normalize; only a missing key returns
    /// defaultValue.
    /// </summary>
    private static string ReadPreferenceSource(
        IReadOnlyDictionary<string, string> values,
        string key,
        Func<string, string> normalize,
        string defaultValue = null)
    {
        return values.TryGetValue(key, out var rawValue)
            ? normalize(rawValue)
            : defaultValue;
    }

    /// <summary>
    /// Accepts true/false in any case and integers: "1" or "-5" give true, "0" gives false, text
    /// such as "yes" gives false, and blank or missing gives defaultValue.
    /// </summary>
    private static bool ReadBool(IReadOnlyDictionary<string, string> values, string key, bool defaultValue = false)
    {
        var value = ReadString(values, key);
        if (string.IsNullOrWhiteSpace(value))
        {
            return defaultValue;
        }

        if (bool.TryParse(value, out var parsed))
        {
            return parsed;
        }

        return int.TryParse(value, out var intValue) && intValue != 0;
    }

    /// <summary>
    /// Same source as LoadOptionsAsync, the first adjustment or null; ValidateOptions checks its
    /// TaxNumber and it is passed on to ELogoUblBuilder.
    /// </summary>
    private async Task<AdjustmentEntity> LoadPrimaryAdjustmentAsync()
    {
        var adjustmentResponse = await adjustmentDataService.GetAllAsync();
        return adjustmentResponse.TryGetData(out var adjustment)
            ? adjustment != null ? adjustment.FirstOrDefault() : null
            : null;
    }

    /// <summary>
    /// Checks run in a fixed order and the first failure's message is returned; null means valid.
    /// The provider must match its literal exactly, and a null adjustment fails at the tax number
    /// check.
    /// </summary>
    private static string ValidateOptions(EInvoiceOptionsModel options, AdjustmentEntity adjustment)
    {
        if (!string.Equals(options.EInvoice_Provider, "eLogo", StringComparison.Ordinal))
        {
            return "Yalnızca eLogo sağlayıcısı destekleniyor.";
        }

        if (string.IsNullOrWhiteSpace(options.EInvoice_ELogoServiceUrl))
        {
            return "eLogo servis adresi zorunludur.";
        }

        if (string.IsNullOrWhiteSpace(options.EInvoice_ELogoUserName) || string.IsNullOrWhiteSpace(options.EInvoice_ELogoPassword))
        {
            return "eLogo kullanıcı adı ve şifresi zorunludur.";
        }

        if (string.IsNullOrWhiteSpace(adjustment?.TaxNumber))
        {
            return "İşletme ayarlarındaki vergi numarası zorunludur.";
        }

        if (string.IsNullOrWhiteSpace(options.EInvoice_XsltUuid))
        {
            return "e-Belge görsel tasarımı zorunludur. eLogo portalına görsel tasarım yükleyip XSLT UUID'sini e-Fatura ayarlarına girmeniz gerekiyor.";
        }

        return null;
    }

    /// <summary>
    /// Creates an unsaved record with a fresh UUID; a null invoice gives null invoice fields and a
    /// Guid.Empty InvoiceId. RequestSummary here is plain key=value text, not the JSON written by
    /// BuildRequestSummary.
    /// </summary>
    private EInvoiceRecord CreateRecord(Invoice invoice, string status, EInvoiceOptionsModel options)
    {
        var defaultDocumentType = EInvoiceDocumentTypeManager.Normalize(options?.EInvoice_DefaultDocumentType);
        var defaultScenario = EInvoiceScenarioManager.Normalize(options?.EInvoice_DefaultScenario);
        return new EInvoiceRecord
        {
            UserName = CurrentUserName,
            InvoiceId = invoice?.Id ?? Guid.Empty,
            CustomerId = invoice != null && invoice.CustomerId != Guid.Empty ? invoice.CustomerId : null,
            ReceiptType = invoice?.ReceiptType,
            TransactionDate = invoice?.TransactionDate,
            DocumentNumber = invoice?.DocumentNumber,
            InvoiceNumber = invoice?.InvoiceNumber,
            Provider = "eLogo",
            DocumentType = defaultDocumentType,
            Scenario = defaultScenario,
            ProfileId = EInvoiceScenarioManager.ResolveDefaultProfileId(defaultScenario, defaultDocumentType),
            Status = status,
            Uuid = Guid.NewGuid().ToString(),
            RequestSummary = invoice == null ? null : $"InvoiceId={invoice.Id}; ReceiptType={invoice.ReceiptType}; DocumentNumber={invoice.DocumentNumber}; InvoiceNumber={invoice.InvoiceNumber}"
        };
    }

    /// <summary>
    /// Ordered checks that return the first failure message; only SalesInvoice and
    /// TemporarySalesInvoice pass the first one, and the Customer navigation property must be
    /// loaded, not just CustomerId set.
    /// </summary>
    private static string ValidateInvoice(Invoice invoice, bool requireCustomerTaxNumber)
    {
        if (invoice.ReceiptType != "SalesInvoice" && invoice.ReceiptType != "TemporarySalesInvoice")
        {
            return "Yalnızca satış faturası ve geçici satış faturası gönderilebilir.";
        }

        if (!invoice.TransactionDate.HasValue)
        {
            return "Fatura tarihi zorunludur.";
        }

        if (invoice.CustomerId == Guid.Empty || invoice.Customer == null)
        {
            return "Müşteri bilgisi zorunludur.";
        }

        if (requireCustomerTaxNumber && string.IsNullOrWhiteSpace(GetCustomerVknTckn(invoice.Customer)))
        {
            return "Müşteri VKN/TCKN bilgisi zorunludur.";
        }

        // Applies only to customers judged natural persons; HasPersonName needs at least two
        // space-separated parts.
        if (IsRealPersonCustomer(invoice.Customer) && !HasPersonName(invoice.Customer.CustomerName))
        {
            return "Gerçek kişi müşteri için ad ve soyad bilgisi zorunludur.";
        }

        if (invoice.InvoiceDetails == null || invoice.InvoiceDetails.Count == 0)
        {
            return "Fatura satırı zorunludur.";
        }

        return null;
    }

    /// <summary>
    /// Mirrors ValidateInvoice on the UBL side and, unlike the prepare step, requires the customer
    /// identifier, so stored XML sent without its invoice is still checked.
    /// </summary>
    private static string ValidatePreparedInvoiceRequest(string requestXml)
    {
        if (string.IsNullOrWhiteSpace(requestXml))
        {
            return "UBL içeriği zorunludur.";
        }

        if (!TryDeserializePreparedInvoiceRequest(requestXml, out var preparedInvoice, out var errorMessage))
        {
            return errorMessage;
        }

        // InvoiceTypeCode must be SATIS, compared case-insensitively; the message matches the one
        // ValidateInvoice gives for a wrong receipt type.
        if (!string.Equals(preparedInvoice.InvoiceTypeCode, "SATIS", StringComparison.OrdinalIgnoreCase))
        {
            return "Yalnızca satış faturası ve geçici satış faturası gönderilebilir.";
        }

        if (string.IsNullOrWhiteSpace(preparedInvoice.IssueDate))
        {
            return "Fatura tarihi zorunludur.";
        }

        if (string.IsNullOrWhiteSpace(preparedInvoice.CustomerVknTckn))
        {
            return "Müşteri VKN/TCKN bilgisi zorunludur.";
        }

        // IsRealPerson is judged from the XML (TCKN scheme or an 11-character id), not from the
        // customer entity.
        if (preparedInvoice.IsRealPerson && (string.IsNullOrWhiteSpace(preparedInvoice.CustomerFirstName) || string.IsNullOrWhiteSpace(preparedInvoice.CustomerFamilyName)))
        {
            return "Gerçek kişi müşteri için ad ve soyad bilgisi zorunludur.";
        }

        if (preparedInvoice.LineCount <= 0)
        {
            return "Fatura satırı zorunludur.";
        }

        return null;
    }

    /// <summary>
    /// Reads only direct children of the root and walks the customer party by local name, so any
    /// namespace prefix is accepted. Any parse exception becomes the generic read-failure message,
    /// and invoice stays null on failure.
    /// </summary>
    private static bool TryDeserializePreparedInvoiceRequest(
        string requestXml,
        out PreparedInvoiceRequestValidationModel invoice,
        out string errorMessage)
    {
        invoice = null;
        try
        {
            var document = XDocument.Parse(requestXml, LoadOptions.PreserveWhitespace);
            var root = document.Root;
            if (root == null)
            {
                errorMessage = "UBL içeriği okunamadı.";
                return false;
            }

            var customerParty = root.Elements().FirstOrDefault(x => x.Name.LocalName == "AccountingCustomerParty");
            var party = customerParty?.Elements().FirstOrDefault(x => x.Name.LocalName == "Party");
            var partyIdentification = party?.Elements().FirstOrDefault(x => x.Name.LocalName == "PartyIdentification");
            // Only the first PartyIdentification is read, so a party listing another identifier
            // first yields that value.
            var partyId = partyIdentification?.Elements().FirstOrDefault(x => x.Name.LocalName == "ID");
            var person = party?.Elements().FirstOrDefault(x => x.Name.LocalName == "Person");

            invoice = new PreparedInvoiceRequestValidationModel
            {
                InvoiceTypeCode = root.Elements().FirstOrDefault(x => x.Name.LocalName == "InvoiceTypeCode")?.Value?.Trim(),
                IssueDate = root.Elements().FirstOrDefault(x => x.Name.LocalName == "IssueDate")?.Value?.Trim(),
                CustomerVknTckn = partyId?.Value?.Trim(),
                CustomerSchemeId = partyId?.Attribute("schemeID")?.Value?.Trim(),
                CustomerFirstName = person?.Elements().FirstOrDefault(x => x.Name.LocalName == "FirstName")?.Value?.Trim(),
                CustomerFamilyName = person?.Elements().FirstOrDefault(x => x.Name.LocalName == "FamilyName")?.Value?.Trim(),
                LineCount = root.Elements().Count(x => x.Name.LocalName == "InvoiceLine")
            };
            errorMessage = null;
            return true;
        }
        catch
        {
            errorMessage = "UBL içeriği okunamadı.";
            return false;
        }
    }

    /// <summary>
    /// Parameter order is fixed. Example: an EINVOICE record with an alias, service numbering on,
    /// an XSLT UUID set and draft=true gives DOCUMENTTYPE=EINVOICE, SIGNED=0, ALIAS=…,
    /// SETDOCUMENTNUMBER=1, DOCUMENTNUMBERTYPE=DEFAULT, XSLTUUID=…, DRAFT=1.
    /// </summary>
    private static string[] BuildSendParamList(EInvoiceRecord record, EInvoiceOptionsModel options, bool draft)
    {
        var list = new List<string>
        {
            "DOCUMENTTYPE=" + record.DocumentType,
            "SIGNED=0"
        };

        // Sent only when the record carries an alias; none of the outgoing paths in this class set
        // one, while received records store the sender alias.
        if (!string.IsNullOrWhiteSpace(record.Alias))
        {
            list.Add("ALIAS=" + record.Alias);
        }

        if (options.EInvoice_UseELogoDocumentNumber)
        {
            // // SVT-163: Belge numarasini eLogo web servisi ithalat parametresiyle otomatik versin.
            list.Add("SETDOCUMENTNUMBER=1");
            list.Add("DOCUMENTNUMBERTYPE=DEFAULT");
        }

        if (!string.IsNullOrWhiteSpace(options.EInvoice_XsltUuid))
        {
            // // e-Belge görsel tasarımı gönderilebilir belgelerde zorunludur.
            list.Add("XSLTUUID=" + options.EInvoice_XsltUuid);
        }

        if (draft)
        {
            list.Add("DRAFT=1");
        }

        return list.ToArray();
    }

    private static string[] BuildDocumentTypeParamList(string documentType)
    {
        return new[] { "DOCUMENTTYPE=" + documentType };
    }

    /// <summary>
    /// Checked in order: null gives the manager's default; EARCHIVETYPE2 gives EARCHIVE before the
    /// draft check, so a draft EARCHIVETYPE2 is also queried as EARCHIVE; non-drafts keep their
    /// type; draft EINVOICE gives DRAFTINVOICE and draft EARCHIVE gives DRAFTEARCHIVE; any other
    /// draft type is kept.
    /// </summary>
    private static string ResolveStatusDocumentType(EInvoiceRecord record)
    {
        if (record == null)
        {
            return EInvoiceDocumentTypeManager.Default;
        }

        if (string.Equals(record.DocumentType, "EARCHIVETYPE2", StringComparison.Ordinal))
        {
            return "EARCHIVE";
        }

        if (!IsDraftRecord(record))
        {
            return record.DocumentType;
        }

        return record.DocumentType switch
        {
            "EINVOICE" => "DRAFTINVOICE",
            "EARCHIVE" or "EARCHIVETYPE2" => "DRAFTEARCHIVE",
            _ => record.DocumentType
        };
    }

    /// <summary>
    /// The type of the final, non-draft document: the stored type, except that EARCHIVETYPE2 maps
    /// to EARCHIVE.
    /// </summary>
    private static string ResolveFinalStatusDocumentType(EInvoiceRecord record)
    {
        if (record == null)
        {
            return EInvoiceDocumentTypeManager.Default;
        }

        return string.Equals(record.DocumentType, "EARCHIVETYPE2", StringComparison.Ordinal)
            ? "EARCHIVE"
            : record.DocumentType;
    }

    /// <summary>
    /// If the draft query says the draft waits to be sent or is not found, the final type is
    /// queried with the same UUID, and that answer replaces the first only when it reports success
    /// with a non-zero status.
    /// </summary>
    private static async Task<ELogoDocumentStatusResult> ResolveEffectiveStatusResultAsync(
        ELogoPostBoxClient client,
        string sessionId,
        EInvoiceRecord record,
        string requestedDocumentType,
        ELogoDocumentStatusResult statusResult)
    {
        if (!ShouldCheckFinalStatusForDraft(record, requestedDocumentType, statusResult))
        {
            return statusResult;
        }

        var finalDocumentType = ResolveFinalStatusDocumentType(record);
        var finalStatusResult = await client.GetDocumentStatusAsync(
            sessionId,
            record.Uuid,
            BuildDocumentTypeParamList(finalDocumentType));

        return IsFinalDocumentStatusFound(finalStatusResult) ? finalStatusResult : statusResult;
    }

    private static bool ShouldCheckFinalStatusForDraft(
        EInvoiceRecord record,
        string requestedDocumentType,
        ELogoDocumentStatusResult statusResult)
    {
        if (!IsDraftRecord(record))
        {
            return false;
        }

        // No second query when both types are equal, for example for a draft EARCHIVETYPE2, which
        // is already queried as EARCHIVE.
        if (string.Equals(requestedDocumentType, ResolveFinalStatusDocumentType(record), StringComparison.Ordinal))
        {
            return false;
        }

        return string.Equals(ResolveDraftStatus(statusResult), "DraftWaitingSend", StringComparison.Ordinal)
               || IsDocumentNotFoundStatus(statusResult);
    }

    /// <summary>
    /// Status 0 is treated as "not found" elsewhere, so it does not count as a found final
    /// document.
    /// </summary>
    private static bool IsFinalDocumentStatusFound(ELogoDocumentStatusResult statusResult)
    {
        return statusResult?.ResultCode == 1 && statusResult.Status != 0;
    }

    /// <summary>
    /// format is "PDF" or "UBL" from the public download methods.
    /// </summary>
    private static string[] BuildDocumentDataParamList(string documentType, string format)
    {
        return new[]
        {
            "DOCUMENTTYPE=" + documentType,
            "DATAFORMAT=" + format
        };
    }

    /// <summary>
    /// Invoice values win over the record's stored ones, and the document number falls back to the
    /// one read from the record's XML. record must be non-null because DocumentType and Uuid are
    /// read directly. GibUserStatus is "Failed" whenever isGibUser is null, which is what every
    /// send-path call passes.
    /// </summary>
    private static string BuildRequestSummary(
        Invoice invoice,
        EInvoiceRecord record,
        bool draft,
        string fileName,
        bool? isGibUser,
        string requestDocumentNumber = null,
        bool usedDocumentNumberFallback = false)
    {
        var invoiceId = invoice?.Id ?? record?.InvoiceId ?? Guid.Empty;
        var receiptType = invoice?.ReceiptType ?? record?.ReceiptType;
        var documentNumber = invoice?.DocumentNumber ?? record?.DocumentNumber;
        var invoiceNumber = invoice?.InvoiceNumber ?? record?.InvoiceNumber;
        var documentType = record.DocumentType;
        var uuid = record.Uuid;
        var xmlDocumentNumber = requestDocumentNumber ?? ELogoUblBuilder.TryReadDocumentNumber(record?.RequestXml);
        return System.Text.Json.JsonSerializer.Serialize(new
        {
            InvoiceId = invoiceId,
            ReceiptType = receiptType,
            DocumentNumber = documentNumber,
            InvoiceNumber = invoiceNumber,
            DocumentType = documentType,
            Uuid = uuid,
            XmlDocumentNumber = xmlDocumentNumber,
            Draft = draft,
            FileName = fileName,
            GibUserStatus = !isGibUser.HasValue ? "Failed" : isGibUser.Value ? "GibUser" : "NotGibUser",
            UsedDocumentNumberFallback = usedDocumentNumberFallback
        });
    }

    /// <summary>
    /// Order: service numbering on gives an empty string and leaves numbering to the service; then
    /// the number already in the XML, if asked for and present; then, for EINVOICE, EARCHIVE and
    /// EARCHIVETYPE2, a number reserved from the definition repository, and for other types one
    /// derived by ELogoUblBuilder.ResolveDocumentNumber. With reserveDefinitionDocumentNumber=false
    /// nothing is reserved or derived and an empty string is returned.
    /// </summary>
    private async Task<string> ResolveRequestDocumentNumberAsync(
        EInvoiceRecord record,
        Invoice invoice,
        EInvoiceOptionsModel options,
        bool preferExistingRequestXmlNumber = true,
        bool reserveDefinitionDocumentNumber = false)
    {
        if (options.EInvoice_UseELogoDocumentNumber)
        {
            return string.Empty;
        }

        if (preferExistingRequestXmlNumber)
        {
            var existingDocumentNumber = ELogoUblBuilder.TryReadDocumentNumber(record?.RequestXml);
            if (!string.IsNullOrWhiteSpace(existingDocumentNumber))
            {
                return existingDocumentNumber;
            }
        }

        // The invoice date drives the reservation, with the current time when there is no invoice;
        // the builder branch below prefers the record's stored date in that case.
        var issueDate = invoice?.TransactionDate ?? DateTime.Now;
        if (ShouldUseDefinitionBasedDocumentNumber(record?.DocumentType))
        {
            return reserveDefinitionDocumentNumber
                ? await eInvoiceDocumentNumberDefinitionDataService.ReserveDocumentNumberAsync(record?.DocumentType, issueDate)
                : string.Empty;
        }

        return reserveDefinitionDocumentNumber
            ? invoice != null
                ? ELogoUblBuilder.ResolveDocumentNumber(invoice, issueDate, false)
                : ELogoUblBuilder.ResolveDocumentNumber(record?.InvoiceNumber ?? record?.DocumentNumber, record?.TransactionDate ?? issueDate, record?.InvoiceId ?? Guid.Empty)
            : string.Empty;
    }

    /// <summary>
    /// The type is normalised first, so the comparisons use the manager's canonical spelling.
    /// </summary>
    private static bool ShouldUseDefinitionBasedDocumentNumber(string documentType)
    {
        var normalized = EInvoiceDocumentTypeManager.Normalize(documentType);
        return string.Equals(normalized, "EINVOICE", StringComparison.Ordinal)
            || string.Equals(normalized, "EARCHIVE", StringComparison.Ordinal)
            || string.Equals(normalized, "EARCHIVETYPE2", StringComparison.Ordinal);
    }

    /// <summary>
    /// A record counts as a draft if its status is a draft status or its JSON summary has
    /// Draft=true. A non-JSON summary, such as CreateRecord's key=value text, throws JsonException
    /// and reads as not a draft; a Draft value that is not a boolean also gives false.
    /// </summary>
    private static bool IsDraftRecord(EInvoiceRecord record)
    {
        if (record == null)
        {
            return false;
        }

        if (EInvoiceStatuManager.IsDraftStatus(record.Status))
        {
            return true;
        }

        if (string.IsNullOrWhiteSpace(record.RequestSummary))
        {
            return false;
        }

        try
        {
            using var document = System.Text.Json.JsonDocument.Parse(record.RequestSummary);
            return document.RootElement.TryGetProperty("Draft", out var draftElement) && draftElement.ValueKind is System.Text.Json.JsonValueKind.True or System.Text.Json.JsonValueKind.False
                ? draftElement.GetBoolean()
                : false;
        }
        catch (System.Text.Json.JsonException)
        {
            return false;
        }
    }

    /// <summary>
    /// Only the exact status "Failed" triggers a new UUID; "Unknown" from a failed poll does not.
    /// </summary>
    private static bool ShouldRegenerateUuidBeforeSend(EInvoiceRecord record)
    {
        return string.Equals(record?.Status, "Failed", StringComparison.Ordinal);
    }

    /// <summary>
    /// Retry only when service numbering is on, the send failed, and the lower-cased message names
    /// the numbering parameter, either by the Turkish phrase or the word setdocumentnumber.
    /// </summary>
    private static bool ShouldRetryWithoutELogoDocumentNumber(EInvoiceOptionsModel options, ELogoSendDocumentResult sendResult)
    {
        if (!options.EInvoice_UseELogoDocumentNumber || sendResult == null || sendResult.ResultCode == 1)
        {
            return false;
        }

        var message = sendResult.ResultMessage;
        if (string.IsNullOrWhiteSpace(message))
        {
            return false;
        }

        var normalized = message.ToLowerInvariant();
        return normalized.Contains("belge numarası verme parametresi aktif değildir")
               || normalized.Contains("setdocumentnumber");
    }

    /// <summary>
    /// Requires a failed send with a message; the matching rules are in IsDuplicateUuidMessage.
    /// </summary>
    private static bool ShouldRetryWithNewUuid(ELogoSendDocumentResult sendResult)
    {
        if (sendResult == null || sendResult.ResultCode == 1 || string.IsNullOrWhiteSpace(sendResult.ResultMessage))
        {
            return false;
        }

        return IsDuplicateUuidMessage(sendResult.ResultMessage);
    }

    /// <summary>
    /// Lower-cases and folds Turkish letters to ASCII (ç→c, ğ→g, ı→i, ö→o, ş→s, ü→u) so the phrases
    /// match with or without diacritics. &amp;&amp; binds tighter than ||, so in each paired test
    /// both words must occur.
    /// </summary>
    private static bool IsDuplicateUuidMessage(string rawMessage)
    {
        if (string.IsNullOrWhiteSpace(rawMessage))
        {
            return false;
        }

        var normalized = rawMessage.ToLowerInvariant()
            .Replace('ç', 'c')
            .Replace('ğ', 'g')
            .Replace('ı', 'i')
            .Replace('ö', 'o')
            .Replace('ş', 's')
            .Replace('ü', 'u');

        return normalized.Contains("ettn daha once kullanilmis")
               || normalized.Contains("uuid") && normalized.Contains("daha once kullanilmis")
               || normalized.Contains("ayni uuid")
               || normalized.Contains("ettn") && normalized.Contains("kullanilmis")
               || normalized.Contains("mukerrer uuid")
               || normalized.Contains("duplicate uuid");
    }

    /// <summary>
    /// Field-by-field copy with service numbering switched off, used only for the numbering retry's
    /// send parameters; a field added to EInvoiceOptionsModel must also be added here or it is
    /// dropped from the copy.
    /// </summary>
    private static EInvoiceOptionsModel CloneOptionsWithoutELogoDocumentNumber(EInvoiceOptionsModel options)
    {
        return new EInvoiceOptionsModel
        {
            EInvoice_Provider = options.EInvoice_Provider,
            EInvoice_ELogoEnvironment = options.EInvoice_ELogoEnvironment,
            EInvoice_ELogoServiceUrl = options.EInvoice_ELogoServiceUrl,
            EInvoice_ELogoWsdlUrl = options.EInvoice_ELogoWsdlUrl,
            EInvoice_ELogoUserName = options.EInvoice_ELogoUserName,
            EInvoice_ELogoPassword = options.EInvoice_ELogoPassword,
            EInvoice_ELogoAppName = options.EInvoice_ELogoAppName,
            EInvoice_ELogoAppVersion = options.EInvoice_ELogoAppVersion,
            EInvoice_ELogoSource = options.EInvoice_ELogoSource,
            EInvoice_DefaultDocumentType = options.EInvoice_DefaultDocumentType,
            EInvoice_ItemNameSource = options.EInvoice_ItemNameSource,
            EInvoice_ItemNameSource2 = options.EInvoice_ItemNameSource2,
            EInvoice_ItemNameSource3 = options.EInvoice_ItemNameSource3,
            EInvoice_ItemDescriptionSource = options.EInvoice_ItemDescriptionSource,
            EInvoice_ItemDescriptionSource2 = options.EInvoice_ItemDescriptionSource2,
            EInvoice_ItemDescriptionSource3 = options.EInvoice_ItemDescriptionSource3,
            EInvoice_ItemCodeSource = options.EInvoice_ItemCodeSource,
            EInvoice_ItemCodeSource2 = options.EInvoice_ItemCodeSource2,
            EInvoice_ItemCodeSource3 = options.EInvoice_ItemCodeSource3,
            EInvoice_DefaultScenario = EInvoiceScenarioManager.Normalize(options.EInvoice_DefaultScenario),
            EInvoice_DefaultProfileId = options.EInvoice_DefaultProfileId,
            EInvoice_UseELogoDocumentNumber = false,
            EInvoice_EnableDraftSendMode = options.EInvoice_EnableDraftSendMode,
            EInvoice_EnableDirectSendMode = options.EInvoice_EnableDirectSendMode,
            EInvoice_XsltUuid = options.EInvoice_XsltUuid,
            EInvoice_MobilePdfApiKey = options.EInvoice_MobilePdfApiKey,
            EInvoice_EnableAutoStatusCheck = options.EInvoice_EnableAutoStatusCheck
        };
    }

    /// <summary>
    /// isGibUser null means the receiver lookup gave no answer.
    /// </summary>
    private static string ResolveDocumentType(EInvoiceOptionsModel options, bool? isGibUser)
    {
        return EInvoiceDocumentTypeManager.ResolveForReceiver(
            options.EInvoice_DefaultDocumentType,
            isGibUser);
    }

    /// <summary>
    /// Substring tests on the lower-cased text run in order and the first match wins; most results
    /// append the raw text. For example, a message containing both "alias" and "vkn" gets the alias
    /// wording. Unmatched messages are returned unchanged and blank ones get a generic
    /// unknown-error text.
    /// </summary>
    private static string MapELogoErrorMessage(string rawMessage)
    {
        if (string.IsNullOrWhiteSpace(rawMessage))
        {
            return "eLogo servisinden bilinmeyen bir hata alındı.";
        }

        var message = rawMessage.ToLowerInvariant();

        if (message.Contains("xslt")
            || message.Contains("görsel tasarım"))
        {
            return "e-Belge görsel tasarımına erişilemiyor. eLogo portalında 'Tasarımlar' bölümünden görsel tasarımı yükleyip yayınlayın; ardından oluşan UUID'yi e-Fatura ayarlarındaki XSLT UUID alanına girin. (eLogo: " + rawMessage + ")";
        }

        if (message.Contains("geçersiz session")
            || message.Contains("invalid session")
            || message.Contains("lütfen önce login"))
        {
            return "eLogo oturum süresi dolmuş veya geçersiz. Lütfen tekrar deneyin. (eLogo: " + rawMessage + ")";
        }

        // "gb " and "pk " include a trailing space, so they match those letters only when a space
        // follows, not inside a word such as "pkg".
        if (message.Contains("alias")
            || message.Contains("posta kutusu")
            || message.Contains("gb ")
            || message.Contains("pk "))
        {
            return "Alıcı veya gönderici e-Fatura posta kutusu (alias) bilgisi hatalı veya bulunamadı. (eLogo: " + rawMessage + ")";
        }

        // Checked after the alias rule, so a duplicate-UUID message that also mentions an alias
        // gets the alias wording.
        if (IsDuplicateUuidMessage(rawMessage))
        {
            return "Bu UUID/ETTN daha önce kullanılmış. Fatura tekrar gönderilemez. (eLogo: " + rawMessage + ")";
        }

        if (message.Contains("belge numarası verme parametresi aktif değildir")
            || message.Contains("setdocumentnumber"))
        {
            return "eLogo hesabında belge numarasını servis üzerinden otomatik verme yetkisi aktif değil. e-Fatura ayarlarında 'eLogo belge numarası kullan' seçeneğini kapatın veya eLogo tarafında bu yetkiyi açtırın. (eLogo: " + rawMessage + ")";
        }

        // "ad " matches wherever "ad" is followed by a space, including word endings, so this
        // broad rule sits after the more specific ones.
        if (message.Contains("firstname")
            || message.Contains("familyname")
            || message.Contains("ad ")
            || message.Contains("soyad"))
        {
            return "Gerçek kişi müşteri için ad ve soyad bilgisi zorunludur. (eLogo: " + rawMessage + ")";
        }

        if (message.Contains("vkn")
            || message.Contains("tckn")
            || message.Contains("vergi kimlik"))
        {
            return "Alıcı VKN/TCKN bilgisi hatalı veya bulunamadı. (eLogo: " + rawMessage + ")";
        }

        return rawMessage;
    }

    /// <summary>
    /// Used when neither a draft status nor a not-found case applies. ResultCode other than 1 gives
    /// Failed; ResponseCode RED gives Rejected and KABUL gives Accepted (case-insensitive);
    /// otherwise Status 2 gives Accepted, 1 gives WaitingGib, 0 or below gives Failed, and a higher
    /// value such as 3 gives Unknown.
    /// </summary>
    private static string MapStatus(ELogoDocumentStatusResult statusResult)
    {
        if (statusResult.ResultCode != 1)
        {
            return "Failed";
        }

        if (string.Equals(statusResult.ResponseCode, "RED", StringComparison.OrdinalIgnoreCase))
        {
            return "Rejected";
        }

        if (string.Equals(statusResult.ResponseCode, "KABUL", StringComparison.OrdinalIgnoreCase))
        {
            return "Accepted";
        }

        return statusResult.Status switch
        {
            2 => "Accepted",
            1 => "WaitingGib",
            <= 0 => "Failed",
            _ => "Unknown"
        };
    }

    /// <summary>
    /// Priority: a draft status from DocumentStatus, then the not-found handling, then MapStatus.
    /// </summary>
    private static string ResolveRefreshedStatus(
        EInvoiceRecord record,
        ELogoDocumentStatusResult statusResult)
    {
        var draftStatus = ResolveDraftStatus(statusResult);
        if (!string.IsNullOrWhiteSpace(draftStatus))
        {
            return draftStatus;
        }

        return IsDocumentNotFoundStatus(statusResult)
            ? ResolveDocumentNotFoundStatus(record)
            : MapStatus(statusResult);
    }

    /// <summary>
    /// Codes are kept only for "Failed". Example: Code 0 and ResultCode -1 give "-1"; Code 7 gives
    /// "7"; Code 0 with ResultCode 1, as in a not-found answer on a failed record, gives null.
    /// </summary>
    private static string ResolveStatusErrorCode(ELogoDocumentStatusResult statusResult, string status)
    {
        if (!string.Equals(status, "Failed", StringComparison.Ordinal))
        {
            return null;
        }

        if (statusResult.Code != 0)
        {
            return statusResult.Code.ToString();
        }

        if (statusResult.ResultCode == 1)
        {
            return null;
        }

        return statusResult.ResultCode.ToString();
    }

    /// <summary>
    /// Chosen by status: Rejected uses the response description, draft statuses the status
    /// description, and other non-failed statuses get none; for Failed, a service error is mapped,
    /// a not-found answer gets the not-found text, and otherwise the first non-null description or
    /// a generic text is used.
    /// </summary>
    private static string ResolveStatusErrorMessage(ELogoDocumentStatusResult statusResult, string status)
    {
        if (string.Equals(status, "Rejected", StringComparison.Ordinal))
        {
            return AppendStatusDiagnostics(statusResult.ResponseDescription, statusResult);
        }

        if (EInvoiceStatuManager.IsDraftStatus(status))
        {
            return string.IsNullOrWhiteSpace(statusResult?.StatusDescription)
                ? null
                : statusResult.StatusDescription;
        }

        if (!string.Equals(status, "Failed", StringComparison.Ordinal))
        {
            return null;
        }

        if (statusResult.ResultCode != 1)
        {
            return AppendStatusDiagnostics(MapELogoErrorMessage(statusResult.ResultMessage), statusResult);
        }

        if (IsDocumentNotFoundStatus(statusResult))
        {
            return AppendStatusDiagnostics(ResolveDocumentNotFoundStatusMessage(statusResult), statusResult);
        }

        // ?? skips only nulls, so an empty Description is chosen over a filled ResponseDescription
        // and is then replaced by the generic text.
        var message = statusResult.Description
                      ?? statusResult.ResponseDescription
                      ?? statusResult.ResultMessage;
        return AppendStatusDiagnostics(
            string.IsNullOrWhiteSpace(message) ? "Belge durumu hatalı olarak döndü." : message,
            statusResult);
    }

    /// <summary>
    /// Status is always listed; Code, ResultCode and ResponseCode only when non-zero or non-blank.
    /// Example: message "X", Status 0, Code 5, ResultCode 1 gives "X (status=0, code=5,
    /// resultCode=1)"; a blank message returns just the parenthesised part.
    /// </summary>
    private static string AppendStatusDiagnostics(string message, ELogoDocumentStatusResult statusResult)
    {
        var diagnostics = new List<string>();
        diagnostics.Add($"status={statusResult.Status}");
        if (statusResult.Code != 0)
        {
            diagnostics.Add($"code={statusResult.Code}");
        }

        if (statusResult.ResultCode != 0)
        {
            diagnostics.Add($"resultCode={statusResult.ResultCode}");
        }

        if (!string.IsNullOrWhiteSpace(statusResult.ResponseCode))
        {
            diagnostics.Add($"responseCode={statusResult.ResponseCode}");
        }

        var suffix = diagnostics.Count == 0
            ? null
            : " (" + string.Join(", ", diagnostics) + ")";
        return string.IsNullOrWhiteSpace(message)
            ? suffix?.TrimStart()
            : message + suffix;
    }

    /// <summary>
    /// Not found means Status 0 with either a successful call, or ResultCode -1 and a message
    /// containing "Belge bulunamadı"; a failed call with any other code does not count.
    /// </summary>
    private static bool IsDocumentNotFoundStatus(ELogoDocumentStatusResult statusResult)
    {
        return statusResult != null
               && statusResult.Status == 0
               && (statusResult.ResultCode == 1
                   || statusResult.ResultCode == -1 && IsDocumentNotFoundMessage(statusResult.ResultMessage));
    }

    private static bool IsDocumentNotFoundMessage(string message)
    {
        return !string.IsNullOrWhiteSpace(message)
               && message.Contains("Belge bulunamadı", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Draft statuses stay; other draft records become DraftWaitingSend; records still Prepared or
    /// Sending, or failed only because of an earlier not-found, become WaitingGib; any other status
    /// is kept.
    /// </summary>
    private static string ResolveDocumentNotFoundStatus(EInvoiceRecord record)
    {
        if (record == null)
        {
            return "Unknown";
        }

        if (EInvoiceStatuManager.IsDraftStatus(record.Status))
        {
            return record.Status;
        }

        if (IsDraftRecord(record))
        {
            return "DraftWaitingSend";
        }

        return string.Equals(record.Status, "Prepared", StringComparison.Ordinal)
               || string.Equals(record.Status, "Sending", StringComparison.Ordinal)
               || IsDocumentNotFoundFailure(record)
            ? "WaitingGib"
            : record.Status;
    }

    /// <summary>
    /// Recognises a failure written by an earlier refresh. Trace: a Failed record polled while
    /// missing, with ResultCode 1, Code 0 and no Description, stays Failed with a null code and the
    /// default not-found text; the next poll that still finds nothing turns it into WaitingGib.
    /// </summary>
    private static bool IsDocumentNotFoundFailure(EInvoiceRecord record)
    {
        return string.Equals(record?.Status, "Failed", StringComparison.Ordinal)
               && string.IsNullOrWhiteSpace(record.ErrorCode)
               && !string.IsNullOrWhiteSpace(record.ErrorMessage)
               && record.ErrorMessage.Contains("eLogo tarafında henüz bulunamadı", StringComparison.Ordinal);
    }

    /// <summary>
    /// A Description from the service takes precedence over the built-in text.
    /// </summary>
    private static string ResolveDocumentNotFoundStatusMessage(ELogoDocumentStatusResult statusResult)
    {
        return string.IsNullOrWhiteSpace(statusResult?.Description)
            ? "Belge eLogo tarafında henüz bulunamadı. Gönderim yeni yapıldıysa kısa süre bekleyip tekrar durum sorgulayın; sorun devam ederse belgenin eLogo portalında oluşup oluşmadığını kontrol edin."
            : statusResult.Description;
    }

    /// <summary>
    /// A non-blank result means the service reported a draft state for the document.
    /// </summary>
    private static string ResolveDraftStatus(ELogoDocumentStatusResult statusResult)
    {
        return EInvoiceStatuManager.ResolveDraftStatus(statusResult?.DocumentStatus);
    }

    /// <summary>
    /// Natural persons give NationalIdentifier as text and legal entities the trimmed TaxNumber;
    /// for any other legal type a non-blank TaxNumber wins and is returned untrimmed, else
    /// NationalIdentifier. The result is null when the field used is null.
    /// </summary>
    private static string GetCustomerVknTckn(CustomerEntity customer)
    {
        if (customer == null)
        {
            return null;
        }

        if (string.Equals(customer.CustomerLegalType, NaturalPersonCustomerLegalType, StringComparison.OrdinalIgnoreCase))
        {
            return customer.NationalIdentifier?.ToString();
        }

        if (string.Equals(customer.CustomerLegalType, LegalEntityCustomerLegalType, StringComparison.OrdinalIgnoreCase))
        {
            return customer.TaxNumber?.Trim();
        }

        return string.IsNullOrWhiteSpace(customer?.TaxNumber)
            ? customer?.NationalIdentifier?.ToString()
            : customer.TaxNumber;
    }

    /// <summary>
    /// With an unrecognised legal type a filled NationalIdentifier decides, matching the fallback
    /// order in GetCustomerVknTckn.
    /// </summary>
    private static bool IsRealPersonCustomer(CustomerEntity customer)
    {
        if (customer == null)
        {
            return false;
        }

        if (string.Equals(customer.CustomerLegalType, NaturalPersonCustomerLegalType, StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        if (string.Equals(customer.CustomerLegalType, LegalEntityCustomerLegalType, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        return customer.NationalIdentifier.HasValue;
    }

    /// <summary>
    /// Needs at least two non-empty parts when split on spaces: "A B" passes, while "A" and "  A  "
    /// fail; tabs do not separate parts.
    /// </summary>
    private static bool HasPersonName(string fullName)
    {
        if (string.IsNullOrWhiteSpace(fullName))
        {
            return false;
        }

        return fullName
            .Split(' ', StringSplitOptions.RemoveEmptyEntries)
            .Length >= 2;
    }

    /// <summary>
    /// Flat view of the fields ValidatePreparedInvoiceRequest needs, filled by
    /// TryDeserializePreparedInvoiceRequest.
    /// </summary>
    private sealed class PreparedInvoiceRequestValidationModel
    {
        public string InvoiceTypeCode { get; set; }
        public string IssueDate { get; set; }
        public string CustomerVknTckn { get; set; }
        /// <summary>
        /// schemeID attribute of the first party identification; read only by IsRealPerson.
        /// </summary>
        public string CustomerSchemeId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerFamilyName { get; set; }
        public int LineCount { get; set; }
        /// <summary>
        /// Either marker is enough: a TCKN scheme (case-insensitive) or an identifier of exactly 11
        /// characters after trimming.
        /// </summary>
        public bool IsRealPerson => string.Equals(CustomerSchemeId, "TCKN", StringComparison.OrdinalIgnoreCase) || CustomerVknTckn?.Length == 11;
    }
}
