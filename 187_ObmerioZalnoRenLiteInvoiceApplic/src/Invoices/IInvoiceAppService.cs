#region using directives

using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;

#endregion

namespace Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices
{
    /// <summary>
    /// Fatura tablosu için basit ekleme, düzenleme, silme ve listeleme işlemlerini sağlar.
    /// </summary>
    public interface IInvoiceAppService : IAppService<AddOrEditInvoiceDto, AddOrEditInvoiceDto, ListOfInvoiceDto, Guid>
    {
        /// <summary>
        /// Düzenleme formu için istenen id ya bağlı olarak ilgili entity bilgisini dönderir.
        /// Eager loading ile ilişkili alan bilgilerini entity içine yükler.
        /// </summary>
        /// <param name="id">Primary key değeri.</param>
        /// <returns>Entity kolleksiyonu</returns>
        Task<ServiceResponse<AddOrEditInvoiceDto>> GetForEditAsync(Guid id);

        /// <summary>
        /// Özel iş kuralları için gereken metot
        /// </summary>
        /// <param name="receiptType">1: Alış, 2: Alış iadesi, 3: Satış, 4: Satış iadesi,</param>
        /// <param name="documentNumber">Belge numarası</param>
        /// <param name="invoiceId">Mevcut faturanın id si</param>
        Task<ServiceResponse<List<ListOfInvoiceDto>>> FindByAsync(string receiptType, string documentNumber, Guid? invoiceId);

        /// <summary>
        /// Özel iş kuralları için gereken metot
        /// </summary>
        /// <param name="receiptType">1: Alış, 2: Alış iadesi, 3: Satış, 4: Satış iadesi,</param>
        /// <param name="invoiceNumber">Fatura numarası</param>
        /// <param name="invoiceId">Mevcut faturanın id si</param>
        Task<ServiceResponse<List<ListOfInvoiceDto>>> FindByInvoiceNumberAsync(string receiptType, string invoiceNumber, Guid? invoiceId);

        /// <summary>
        /// Faturaya bağlı detaylı kayıtları siler
        /// </summary>
        /// <param name="id">Primary key değeri.</param>
        /// <returns>İşlem sonucu.</returns>
        Task<ServiceResponse<bool>> DeleteWithDetailsAsync(Guid id);
    }
}
