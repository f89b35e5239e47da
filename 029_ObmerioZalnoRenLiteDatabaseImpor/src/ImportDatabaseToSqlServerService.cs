/*
 * Copies data from a legacy SQL Server database into the new schema. Each Import method reads one
 * source table with a hand-written SELECT, maps every row to a domain entity while parsing text
 * fields leniently, and writes the result. Most of them first empty a table in the Temp schema and
 * then hand the rows to BuildAndExecuteSql, which turns the entities into chunked multi-row INSERT
 * statements and raises Progress once per row. Company settings go through the adjustment data
 * service instead, and product images are read from a folder and stored through the file data
 * services. Initialize must run first, because it stores the connection strings, target database
 * name and image folder that the imports read.
 */
using Microsoft.EntityFrameworkCore;

using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.Core.Helpers;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.EntityFrameworkCore.SqlServer.Contexts;
using Obmerio.EntityFrameworkCore.SqlServer.Raw;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Enums;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Extensions;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Requests;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Services.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Enums;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Models;
using Obmerio.ZalnoRen.Lite.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Enums;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Enums;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Enums;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Enums;

using System.Data.Common;
using System.Linq.Expressions;
using System.Text;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.SqlServer
{
    /// <summary>
    /// The mutable fields set by Initialize are the only state kept between calls besides the
    /// Progress subscribers, so separate import calls share nothing else.
    /// </summary>
    public class ImportDatabaseToSqlServerService : IImportDatabaseService
    {
        /// <summary>
        /// Built in Initialize. Its options callback reads _targetConnection each time a context is
        /// configured, not once when Initialize runs, so a connection object assigned later is
        /// still used.
        /// </summary>
        private IGenericDbContextFactory<GenericDbContext> _targetContextFactory;
        /// <summary>
        /// Source counterpart of the target factory, with the same rule: _sourceConnection wins
        /// over the source connection string whenever it is not null at configuration time.
        /// </summary>
        private IGenericDbContextFactory<GenericDbContext> _sourceContextFactory;
        private string _sourceDbName;
        /// <summary>
        /// Folder scanned by ImportProductImages. A file there is imported only when its name
        /// without extension converts to an integer product id.
        /// </summary>
        private string _productImagesFolder;
        /// <summary>
        /// Passed to EntityExtensions.BuildInsertHeadSql for every INSERT head that
        /// BuildAndExecuteSql writes.
        /// </summary>
        private string _targetDbName;
        /// <summary>
        /// Used by every source SELECT's options callback when _sourceConnection is null.
        /// </summary>
        private string _sourceConnectionString;
        /// <summary>
        /// Used by the target factory only when _targetConnection is null.
        /// </summary>
        private string _targetConnectionString;
        /// <summary>
        /// When not null, this takes precedence over _sourceConnectionString, both in the source
        /// factory and in each ExecuteSqlQuery options callback below.
        /// </summary>
        private DbConnection _sourceConnection;
        /// <summary>
        /// When not null, the target factory uses this object instead of _targetConnectionString.
        /// </summary>
        private DbConnection _targetConnection;
        /// <summary>
        /// BuildAndExecuteSql raises this once per mapped row, and ImportProductImages once per
        /// stored image. Each event carries a table or group name, a running count and the total.
        /// ImportAdjustments and the permission copy at the end of ImportUsers raise none.
        /// </summary>
        public event ProgressEventHandler? Progress;
        /// <summary>
        /// Rows per INSERT statement in BuildAndExecuteSql. 1000 is the largest number of row value
        /// expressions SQL Server accepts in one INSERT ... VALUES list, so raising this would make
        /// the larger chunks fail.
        /// </summary>
        private readonly int _chunkCount = 1000;

        /// <summary>
        /// Must be called before any import. It only stores its arguments and builds the two
        /// context factories, and it opens no connection, so bad connection strings only surface
        /// when an import runs its first query.
        /// </summary>
        public void Initialize(string sourceDbName, string sourceConnectionString, string targetDbName, string targetConnectionString, string productImagesFolder)
        {
            _productImagesFolder = productImagesFolder;
            _sourceDbName = sourceDbName;
            _targetDbName = targetDbName;
            _sourceConnectionString = sourceConnectionString;
            _targetConnectionString = targetConnectionString;

            // This callback runs whenever the factory configures a context, so the null check sees
            // the field's value at that moment rather than at Initialize time.
            _sourceContextFactory = new GenericDbContextFactory(o =>
            {
                if (_sourceConnection != null)
                {
                    o.UseSqlServer(_sourceConnection);
                }
                else
                {
                    o.UseSqlServer(_sourceConnectionString);
                }
            });
            // Same rule for the target: a DbConnection object, when present, is used in preference
            // to the connection string.
            _targetContextFactory = new GenericDbContextFactory(o =>
            {
                if (_targetConnection != null)
                {
                    o.UseSqlServer(_targetConnection);
                }
                else
                {
                    o.UseSqlServer(_targetConnectionString);
                }

            });
        }

        /// <summary>
        /// Unlike the table imports, this writes through IAdjustmentDataService rather than into a
        /// Temp table. It creates one company-information adjustment per source settings row, each
        /// carrying nine property children.
        /// </summary>
        public async Task ImportAdjustments()
        {
            string tempSchemaName = "Temp";
            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();

            // The rows are bound to the Ayarlar model. Of all these columns, only id, the firma
            // fields, the two tax fields, hesapNo and logo feed the mapping below.
            var sqlAyarlar = $"SELECT [id],[paraBirimi],[kdv],[kdvtipi],[firmaIsmi],[firmaAdresi],[firmaTelefon],[firmaemail],[firmaFaks],[vergiDairesi],[vergino],[hesapNo],[mustKod],[yedekAlinmaSuresi],[yedekAlinacakYer],[yedekTarih],[yedekSilinmeSuresi],[fisBasligi],[fisAltbaslik],[etiketBasligi],[sifrekullanmasuresi],[sonsifredegistirtarih],[GecikmeFaizOrani],[FaturaTarih],[PersonelIliskilendirme],[KartNumarasi],[ArkaPlandaCalis],[SonIptalTarih],[KullanilanSurumNo],[MasaBazliServisKontrol],[OtoYazicidanFisCikar],[FisAdetSayisi],[Sunucu],[VeriTabani],[Kullanici],[Sifre],[logo],[SharedDriveLetter],[SharedFolder],[ApplicationPath],[TerminalWhatsappaGonder],[TerminalSmsGonder],[GrupOzelMi],[GrupId],[KullaniciId],[TerminalMailGonder],[TerminalYetkiliEmail],[SmsKredi],[SmsStoktanDusTipi],[SmsTaksitHarfiUlke],[SmsTaksitHarfiIl],[LogKullaniciGirisEkrani],[LogKullaniciCikisEkrani],[LogKullaniciBilgileriGuncelle],[LogKullaniciOlusturma],[LogKullaniciSilme],[LogYetkiOlusturma],[LogYetkiSilme],[LogYetkiDuzenleme],[LogEkTanimlamalarDuzenleme],[LogSatisFisiKaydetDuzenleme],[LogSatisFisiIptal],[LogSatisFaturaKaydetDuzenleme],[LogSatisFaturaOdemeKaydetDuzenleme],[LogSatisFaturaOdemeIptal],[LogSatisFaturaIptal],[LogSatisIadeKaydetDuzenleme],[LogSatisIadeIptal],[LogAlisFisiKaydetDuzenleme],[LogAlisFisiIptal],[LogAlisFaturaKaydetDuzenleme],[LogAlisFaturaOdemeKaydetDuzenleme],[logAlisFaturaOdemeIptal],[logAlisFaturaIptal],[LogIadeKaydetDuzenleme],[LogIadeIptal],[LogSiparisKaydetDuzenleme],[LogSiparisIptal],[LogKasaKaydetDuzenleme],[LogKasaSilme],[LogCariKartKaydetDuzenleme],[LogCariKartSilme],[LogCariKartOdemeKaydetDuzenleme],[LogCariKartOdemeSilme],[LogKasaGirisCikisKaydetDuzenleme],[LogKasaGirisCikisSilme],[LogKasaVirmanKaydetDuzenleme],[LogKasaVirmanSilme],[LogStokKartKaydetDuzenleme],[LogStokKartSilme],[LogStokFisKaydetDuzenleme],[LogStokFisSilme],[LogStokTransferKaydetDuzenleme],[LogStokTransferSilme],[LogFiyatDegisimiKaydetDuzenleme],[LogFiyatDegisimiSilme],[LogTekSeferlikOdemeKaydetDuzenleme],[LogTekSeferlikOdemeSilme],[LogTekSeferlikOdemeIptal],[LogTekSeferlikTahsilatKaydetDuzenleme],[LogTekSeferlikTahsilatSilme],[LogTekSeferlikTahsilatIptal],[LogDigerOdemeKaydetDuzenleme],[LogDigerOdemeSilme],[LogDigerOdemeIptal],[LogDigerTahsilatKaydetDuzenleme],[LogDigerTahsilatSilme],[LogDigerTahsilatIptal],[LogKasaKapatmaGunSonu],[LogStokSayimi],[LogGelirGiderTanimlamalari],[LogSatisFisiTop],[LogSatisFaturaTop],[LogSatisIadeTop],[LogAlisFisiTop],[LogAlisFaturaTop],[LogIadeTop],[LogSiparisTop],[YedeklemeYeriYeni],[YerelIp],[PrintEkrani],[KrediKartıKaydetDuzenleme],[KrediKartıIptal],[Qubeiplist],[Qubedurum],[QubePinPadTipi],[KodSaat],[TarihGirisi],[YerelMacAdresi],[DigerMacAdresi],[SaatTarihBilgisi],[SonYedeklemeTarih],[DemoSuresi],[LogGelirGiderSilme],[LogGelirGiderKaydetDuzenleme],[OdemeNotuGoster],[OdemeNotuIcerik],[SaatDilimi],[LogFiyatTeklifiKaydetDuzenleme],[LogFiyatTeklifiIptal],[ParaYuvarlanacakHane],[TerminalWhatsappIletisim],[SmsGonderTipi],[SmsNakliyeKargo1],[SmsNakliyeKargo2],[SmsNakliyeKargo3],[SmsNakliyeKargo4],[SmsOdemeSekli1],[SmsOdemeSekli2],[SmsOdemeSekli3],[SmsOdemeSekli4],[SmsOdemeSekli5],[SertifikaDosyaYolu],[LogYeniFaturaKaydetDuzenleme],[LogYeniFaturaSilme],[LogYeniFaturaIptal],[LogCekSenetKaydetDuzenleme],[LogCekSenetSilme],[LogCekSenetIptal],[LogYeniFaturaSevkiyatKaydetDuzenleme],[LogYeniFaturaSevkiyatSilme],[LogYeniFaturaSevkiyatIptal],[LogCekSenetOdemesiKaydetDuzenleme],[LogCekSenetOdemesiIptal],[LogIadeKaydetIptal],[LogIadeOdeme],[LogSatisFisiKaydetIptal],[LogSatisFisiOdeme],[LogSatisFaturaKaydetIptal],[LogSatisFaturaOdeme],[LogSatisIadeKaydetIptal],[LogSatisIadeOdeme],[LogAlisFaturaKaydetIptal],[LogAlisFaturaOdeme],[LogAlisIadeKaydetIptal],[LogAlisIadeOdeme],[LogSiparisKaydetIptal],[LogTahsilatKaydetDuzenleme],[LogTahsilatSilme],[LogTahsilatIptal],[LogOdemeSilme],[LogOdemeIptal],[LogSatisSiparisKaydetDuzenleme],[LogSatisSiparisIptal],[LogYeniFaturaOdeme],[LogCekSenetOdeme],[LogAlisSiparisKaydetDuzenleme],[LogAlisSiparisIptal],[LogProjeKaydetDuzenleme],[LogProjeSilme],[LogSatisSiparisOdeme],[LogAlisSiparisOdeme],[LogProjeOdeme],[IadeHesapTarih],[PeriyodikOdemeHaftalikGun],[LogProjeIptal],[GarantiBankasiSGCIpList],[GarantiBankasiSGCKayitDurum],[GarantiBankasiSGCHost],[GarantiBankasiSGCPort],[GarantiBankasiSGCPinPadType],[GarantiBankasiSGCSecurityCode],[GarantiBankasiSGCPinPad],[WebDb],[WebFirmaAdi],[WebEmail],[WebTelefon],[WebSifre],[WebKullaniciAdi],[ZimmetliYedekAlmaTarihi],[LogYeniFaturaOdemeKaydetDuzenleme],[LogYeniFaturaOdemeIptal],[EkleGuncellemeZamani],[BankaHesabiSecmeli],[CariKartSecmeli],[KasaKartSecmeli],[StokKartSecmeli],[VarsayilanFaturaSablonId],[VarsayilanFaturaSablonAdi],[VarsayilanFaturaSablonTipi],[BankayaGonderildiDegistirilebilir],[UcretiOdendiDegistirilebilir],[SilindiOncekiSurum],[kullanicigrubu],[TarihSaat],[KullaniciSilinemez],[GrupSilinemez],[GrupAdi],[YerelYenileme],[DigerYenileme]  FROM [dbo].[ayarlar]";
            // The options callback picks the source DbConnection when one is set and the source
            // connection string otherwise. Every import below repeats the same expression.
            var kullanicilar = await sourceRawService.ExecuteSqlQuery<Ayarlar>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sqlAyarlar);
            // Data is taken with the null-forgiving operator, so a successful result is expected
            // to carry a list. An empty table yields no adjustments and no error.
            var sourceSettingList = kullanicilar.ThrowIfFailure().Data!;

            // Rows are processed in ascending id order. When a save fails and the loop stops, all
            // lower ids have already been synchronized and the higher ones have not.
            foreach (var setting in sourceSettingList.OrderBy(o => o.id))
            {

                // AdjustmentSCode keeps the source id as text, so id 3 becomes "3". Both reserved
                // flags are set on every imported adjustment.
                var adjustmentEntity = new AdjustmentEntity()
                {
                    AdjustmentSCode = setting.id.ToString(),
                    AdjustmentName = setting.firmaIsmi,
                    AdjustmentDefinitionType = AdjustmentDefinitionType.CompanyInformation,
                    IsSystemReserved = true,
                    IsReserved = true,

                    AdjustmentPropertyEntities = new List<AdjustmentPropertyEntity>
                        {
                            new AdjustmentPropertyEntity
                            {
                                // Each property value is copied unchanged, nulls included.
                                // DisplayOrder gives the nine properties distinct positions 1
                                // through 9 in the order listed.
                                AdjustmentPropertyValue = setting.firmaAdresi,
                                AdjustmentPropertyKey = CompanyInformationDefinitionType.CompanyAddress,
                                DisplayOrder = 1,
                            },
                            new AdjustmentPropertyEntity
                            {
                                AdjustmentPropertyValue = setting.firmaemail,
                                AdjustmentPropertyKey = CompanyInformationDefinitionType.CompanyEmail,
                                DisplayOrder = 2
                            },
                            new AdjustmentPropertyEntity
                            {
                                AdjustmentPropertyValue = setting.firmaFaks,
                                AdjustmentPropertyKey = CompanyInformationDefinitionType.CompanyFax,
                                DisplayOrder = 3
                            },
                            new AdjustmentPropertyEntity
                            {
                                AdjustmentPropertyValue = setting.firmaIsmi,
                                AdjustmentPropertyKey = CompanyInformationDefinitionType.BankName,
                                DisplayOrder = 4
                            },
                            new AdjustmentPropertyEntity
                            {
                                AdjustmentPropertyValue = setting.firmaTelefon,
                                AdjustmentPropertyKey = CompanyInformationDefinitionType.CompanyPhone,
                                DisplayOrder = 5
                            },
                            new AdjustmentPropertyEntity
                            {
                                AdjustmentPropertyValue = setting.vergiDairesi,
                                AdjustmentPropertyKey = CompanyInformationDefinitionType.TaxOffice,
                                DisplayOrder = 6
                            },
                            new AdjustmentPropertyEntity
                            {
                                AdjustmentPropertyValue = setting.vergino,
                                AdjustmentPropertyKey = CompanyInformationDefinitionType.TaxNumber,
                                DisplayOrder = 7
                            },
                            new AdjustmentPropertyEntity
                            {
                                AdjustmentPropertyValue = setting.hesapNo,
                                AdjustmentPropertyKey = CompanyInformationDefinitionType.BankAccountNumber,
                                DisplayOrder = 8
                            },
                            new AdjustmentPropertyEntity
                            {
                                AdjustmentPropertyValue = setting.logo,
                                AdjustmentPropertyKey = CompanyInformationDefinitionType.Logo,
                                DisplayOrder = 9
                            }
                        }
                };

                // The data service is resolved inside the loop, once for each settings row.
                var dbService = HostManager.GetRequiredService<IAdjustmentDataService>();

                // Saves the adjustment together with its AdjustmentPropertyEntities list as
                // children, one call per source row.
                var dbResult = await dbService.SynchronizeChildrenAsync(adjustmentEntity, true);

                // On failure the method returns at once, and the remaining settings rows are not
                // imported.
                if (!dbResult.TryEnsureSuccess()) return;
            }
        }
        /// <summary>
        /// Rebuilds Temp.Customers from dbo.cariler. The temp table is emptied, all source rows are
        /// read into memory in one query, and BuildAndExecuteSql inserts the mapped CustomerEntity
        /// rows in chunks of _chunkCount.
        /// </summary>
        public async Task ImportCustomers()
        {
            string tempSchemaName = "Temp";

            // Two raw-service references come from the host. The target one runs the TRUNCATE and
            // the INSERTs, and the source one runs the SELECT with the callback that chooses the
            // source connection.
            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();

            var sql = $"SELECT [id],[Kodu],[Unvani],[vergino],[vergidairesi],[Sirketi],[Kayitisletmesi],[cins],[malsatisturu],[ulke],[sehir],[ilce],[AdresNum],[adres],[kayittarihi],[hedef],[postakodu],[telefon],[telefon1],[gsm],[gsm1],[fax],[bakiye],[nakliyeciID],[adresID],[adressecimi],[adres2],[web],[eposta],[eposta2],[crgcnt],[defcrg],[mail],[fiyatlistesi],[ldate],[Days],[period],[riskday],[grupVeya],[carigrubu1],[carigrubu2],[eposta3],[faturaadresi],[teslimatadresi],[WhatsappIletisim],[Sektor],[AyrintiliBilgi],[EGirisNo],[SmsIletisim],[Editable],[EditableRowStatus],[EkleGuncellemeZamani],[EkleGuncelleme],[EkleGuncelleIpAdresi],[VarsayilanFaturaSablonId],[VarsayilanFaturaSablonAdi],[CariPlasiyerId],[SilindiOncekiSurum],[IsSendMailCurrentAccountDebt],[IsSendMailCurrentAccountDebtHour],[NotifyByEmailForCurrentAccountDebt],[EnableInDebtLimitCheck],[KisiAdi],[BagliKisiId],[GecikmeFaizOrani],[Aktif],[AcikAdresi],[KrediLimiti],[CalisilanParaBirimi],[ParaBirimiKuru],[Guid],[PlasiyerGuid]  FROM [dbo].[cariler]";

            // The table is emptied before anything is read, so a rerun replaces the earlier rows
            // instead of adding to them. Because this runs before the source query, a failing
            // query leaves Temp.Customers empty.
            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.Customers"));

            var kullanicilar = await sourceRawService.ExecuteSqlQuery<Cari>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sql);
            var sourceCustomers = kullanicilar.ThrowIfFailure().Data!;
            // Every source row becomes exactly one CustomerEntity. Nothing is filtered, so
            // duplicate codes in cariler stay duplicates.
            await BuildAndExecuteSql(sourceCustomers, _targetDbName, tempSchemaName, "Customers", targetRawService, o =>
            {
                // Numeric and date fields arrive as text and are parsed with TryParse, falling
                // back instead of failing. CurrencyType falls back to TRY, CustomerType to
                // Regular, enums with an Unknown member to Unknown, CreateDate to DateTime.Now,
                // and counts to null. Flags are true only for text parsing to 1: Aktif "1" gives
                // IsActive true, while "0", "yes" or null give false, and
                // IsSendMailCurrentAccountDebt is null when unparsable. ParaBirimiKuru "2" gives
                // (CurrencyType)2, but "1,25" gives TRY. ShipmentAccountId is always 1 and
                // addressSelect always true.
                return new CustomerEntity()
                {
                    CurrencyType = int.TryParse(o.ParaBirimiKuru, out int currType) ? (CurrencyType)currType : CurrencyType.TRY,
                    Code = o.Kodu,
                    TaxNumber = o.vergino,
                    TaxOffice = o.vergidairesi,
                    OwnerCompanyName = o.Sirketi,
                    CustomerName = o.Unvani,
                    CustomerType = int.TryParse(o.mustKod, out int custType) ? (CustomerType)custType : CustomerType.Regular,
                    CountryCode = o.ulke,
                    CityName = o.sehir,
                    CountyName = o.ilce,
                    ZipCode = o.postakodu,
                    Address1 = o.adres,
                    Phone1 = o.telefon,
                    Phone2 = o.telefon1,
                    Mobile1 = o.gsm,
                    Mobile2 = o.gsm1,
                    Fax = o.fax,
                    Balance = o.bakiye,
                    ShipmentAccountId = 1,
                    addressSelect = true,
                    Address2 = o.adres2,
                    WebSiteUrl = o.web,
                    EmailAddress1 = o.eposta,
                    EmailAddress2 = o.eposta2,
                    EmailAddress3 = o.eposta3,
                    CreateDate = DateTime.TryParse(o.kayittarihi, out var creDt) ? creDt : DateTime.Now,
                    LastSaleDate = o.ldate,
                    PaymentDayCount = int.TryParse(o.Days, out int payDay) ? payDay : null,
                    RiskDayCount = int.TryParse(o.riskday, out int riskDay) ? riskDay : null,
                    GroupOrCurrentAccountGroupCode = o.grupVeya,
                    CurrentAccountGroup1Code = o.carigrubu1,
                    CurrentAccountGroup2Code = o.carigrubu2,
                    BillAddress = o.faturaadresi,
                    ShipAddress = o.teslimatadresi,
                    GirNo = o.EGirisNo,
                    EditableRowStatus = int.TryParse(o.EditableRowStatus, out int editableRow) ? (EditableRowStatus)editableRow : EditableRowStatus.Unknown,
                    EkleGuncellemeZamani = o.EkleGuncellemeZamani,
                    EkleGuncelle = int.TryParse(o.EkleGuncelle, out int ekleGnc) ? (EkleGuncelleStatus)ekleGnc : EkleGuncelleStatus.Unknown,
                    EkleGuncelleIpAdresi = o.EkleGuncelleIpAdresi,
                    SilindiOncekiSurum = int.TryParse(o.SilindiOncekiSurum, out int sildi) ? (SilindiOncekiSurum)sildi : SilindiOncekiSurum.Unknown,
                    IsSendMailCurrentAccountDebt = int.TryParse(o.IsSendMailCurrentAccountDebt, out var deb) ? deb == 1 : null,
                    IsSendMailCurrentAccountDebtHour = int.TryParse(o.IsSendMailCurrentAccountDebtHour, out int debHour) ? debHour : null,
                    NotifyByEmailForCurrentAccountDebt = o.NotifyByEmailForCurrentAccountDebt,
                    EnableInDebtLimitCheck = int.TryParse(o.EnableInDebtLimitCheck, out var enColIn) ? enColIn == 1 : false,
                    IsActive = int.TryParse(o.Aktif, out var isAct) ? isAct == 1 ? true : false : false,
                    OpenAddress = o.AcikAdresi,
                    CreditLimit = o.KrediLimiti,
                    CurrencyRatio = o.ParaBirimiKuru,
                    RowGuid = o.Guid,
                    SalesPersonnelGuid = o.PlasiyerGuid
                };
            });
        }
        /// <summary>
        /// Same pattern for dbo.kasaIslemler into Temp.CustomerTransactions, mapping each row to a
        /// CustomerTransactionEntity.
        /// </summary>
        public async Task ImportCustomerTransactions()
        {
            string tempSchemaName = "Temp";

            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();

            // Columns such as [1.Eslestirme_Tutar] begin with a digit and contain a dot. They only
            // parse as column names because T-SQL brackets delimit identifiers, so the brackets
            // must stay.
            var sql = $"SELECT [KasaIslemTipi],[KasaIslemTipiId],[id],[tarih],[miktar],[cariid],[cariAdi],[piyasa],[aciklama],[onay],[islemKaynaklari],[islemKaynaklariId],[vadeTarihi],[duzenlenmeTarihi],[kaType],[eklenenkasa],[refNoS],[parabirimi],[dovzlhsp],[dovkur],[DvzMiktar],[cekOnay],[dekontNo],[TRNo],[tahsilatKaynagi],[tahsilatKaynagiId],[kullaniciId],[TahsilatOdemeYapanKullanici],[duzenlemeTarihi],[Coords],[ReceiptDetail],[To_Sync],[Btoc_Receipt_Id],[Aktif],[Belge_No],[Belge_Tarih],[Taksit_Adet],[Taksit_Aralik],[Vade_Tarih],[Fatura_Tarih],[Fatura_No],[1.Eslestirme_Tutar],[2.Eslestirme_Tutar],[Odeme_TipId],[Banka_Odeme_TipId],[Odeme_TipBanka_Id],[Gider_Detay_Aktif],[Odeme_TipAciklama_Id],[Extra_Odeme],[Extra_Tahsilat],[HesabaEkle],[Provizyon_Kodu],[Auth_Kodu],[Batch_No],[Taksit],[Karekod_Aciklama],[Manuel_Eslestirme_Id],[Manuel_Eslestirme_Ekleme_Tipi],[EMoney],[Prebuilt_No],[Pesin]  FROM [dbo].[kasaIslemler]";

            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.CustomerTransactions"));

            var kullanicilar = await sourceRawService.ExecuteSqlQuery<CariIslem>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sql);
            var sourceCustomers = kullanicilar.ThrowIfFailure().Data!;
            // The whole kasaIslemler table is held in memory as a list before mapping, and rows
            // are inserted in source order in chunks of _chunkCount.
            await BuildAndExecuteSql(sourceCustomers, _targetDbName, tempSchemaName, "CustomerTransactions", targetRawService, o =>
            {
                // Active defaults to true when Aktif is not a number, unlike IsActive in the
                // customer import. isExtraPayment, isExtraReceipt, HoldAccountBook and Pesin are
                // true for 1 and null otherwise, so "0" is stored as null, while
                // ExpenseDetailActive gives false in that case. The match amounts are parsed as
                // int, so "12.50" becomes null and "12" becomes 12. TransactionDate falls back to
                // DateTime.Now, and every other date falls back to null.
                return new CustomerTransactionEntity()
                {
                    TransactionType = int.TryParse(o.KasaIslemTipiId, out int type) ? (CustomerTransactionType)type : CustomerTransactionType.Unknown,
                    TransactionDate = DateTime.TryParse(o.tarih, out var tra) ? tra : DateTime.Now,
                    Amount = o.miktar,
                    CustomerId = int.TryParse(o.cariid, out int curId) ? curId : null,
                    ValueDate = DateTime.TryParse(o.vadeTarihi, out var val) ? val : null,
                    ValueDateEditTime = DateTime.TryParse(o.duzenlenmeTarihi, out var valEdtDt) ? valEdtDt : null,
                    AccountType = int.TryParse(o.kaType, out var actTyp) ? (AccountType)actTyp : null,
                    AddedAccountHoldersBook = int.TryParse(o.eklenenkasa, out var eklHld) ? eklHld : null,
                    PRCReferenceNo = o.refNoS,
                    PRCCurrencyType = int.TryParse(o.parabirimi, out int parTyp) ? (CurrencyType)parTyp : null,
                    PRCPaymentDetail_MultiCurrency = o.dovzlhsp,
                    PRCMultiCurrencyExchangeRate = o.dovkur,
                    PRCMultiCurrencyAmount = o.DvzMiktar,
                    ReceiptCheckChecked = int.TryParse(o.cekOnay, out var chkd) ? chkd == 1 : null,
                    ReceiptDekontNo = o.dekontNo,
                    ReceiptTRNo = o.TRNo,
                    AccountHolderType = int.TryParse(o.TahsilatOdemeYapanKullanici, out int accHldTy) ? (AccountHolderType)accHldTy : null,
                    ReceiptEditTime = o.duzenlemeTarihi,
                    Coords = o.Coords,
                    ReceiptSource = o.ReceiptDetail,
                    To_Sync = int.TryParse(o.To_Sync, out var toSy) ? toSy == 1 : null,
                    BtoC_Receipt_Id = o.Btoc_Receipt_Id,
                    Active = int.TryParse(o.Aktif, out var act) ? act == 1 : true,
                    BelgeNo = o.Belge_No,
                    BelgeDate = DateTime.TryParse(o.Belge_Tarih, out var belDt) ? belDt : null,
                    InstallmentCount = int.TryParse(o.Taksit_Adet, out int belge) ? belge : null,
                    InstallmentMaturity = int.TryParse(o.Taksit_Aralik, out int Installment) ? Installment : null,
                    ExpireDate = DateTime.TryParse(o.Vade_Tarih, out var vadeDt) ? vadeDt : null,
                    TransactationDate = DateTime.TryParse(o.Fatura_Tarih, out var faturaDt) ? faturaDt : null,
                    Number = o.Fatura_No,
                    MatchTransactionAmount1 = int.TryParse(o.Eslestirme_Tutar, out var eslestirme) ? eslestirme : null,
                    MatchTransactionAmount2 = int.TryParse(o.Eslestirme_Tutar1, out var eslestirme1) ? eslestirme1 : null,
                    PaymentTypeId = int.TryParse(o.Odeme_TipId, out int odTypId) ? odTypId : null,
                    PaymentTypeBankPaymentTypeId = int.TryParse(o.Banka_Odeme_TipId, out int bnkPayTypeId) ? bnkPayTypeId : null,
                    PaymentTypeBankId = int.TryParse(o.Odeme_TipBanka_Id, out int bnkTypId) ? bnkTypId : null,
                    ExpenseDetailActive = int.TryParse(o.Gider_Detay_Aktif, out var gidDeTy) && gidDeTy == 1 ? true : false,
                    AdditionalPaymentTypeId = int.TryParse(o.Odeme_TipAciklama_Id, out var paimenTipId) ? paimenTipId : null,
                    isExtraPayment = int.TryParse(o.Extra_Odeme, out var extPay) && extPay == 1 ? true : null,
                    isExtraReceipt = int.TryParse(o.Extra_Tahsilat, out var extRecit) && extRecit == 1 ? true : null,
                    HoldAccountBook = int.TryParse(o.HesabaEkle, out var holAccBoo) && holAccBoo == 1 ? true : null,
                    ProvisionCode = o.Provizyon_Kodu,
                    AuthCode = o.Auth_Kodu,
                    BatchCode = o.Batch_No,
                    Installment = int.TryParse(o.Taksit, out var instm) ? instm : null,
                    QrCodeDescription = o.Karekod_Aciklama,
                    ManualMatchingId = int.TryParse(o.Manuel_Eslestirme_Id, out var manuMatchId) ? manuMatchId : null,
                    ManualMatchingAddingType = int.TryParse(o.Manuel_Eslestirme_Ekleme_Tipi, out var manuaImportTipId) ? manuaImportTipId : null,
                    EMoney = int.TryParse(o.EMoney, out var eMon) ? eMon : null,
                    PrebuildPaymentNo = o.Prebuilt_No,
                    Pesin = int.TryParse(o.Pesin, out var pussin) && pussin == 1 ? true : null
                };
            });
        }

        /// <summary>
        /// Copies dbo.kasalar into Temp.CaseDefinations. This source query names the table without
        /// the dbo prefix, so it resolves through the source login's default schema.
        /// </summary>
        public async Task ImportCaseDefinitions()
        {
            string tempSchemaName = "Temp";
            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();

            var sqlBanka = $"SELECT [kasa_ID],[kasa_Kod],[kasa_Aciklama],[kasa_Bakiye],[kasa_DovizTipi],[kasa_DovizBakiyesi],[kasa_IlkBakiyeTarih],[aktif] FROM  [kasalar]";
            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.CaseDefinations"));

            var kasaTanimListesi = await sourceRawService.ExecuteSqlQuery<KasaTanimlari>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sqlBanka);
            var sourceKasaTanimList = kasaTanimListesi.ThrowIfFailure().Data!;

            await BuildAndExecuteSql(sourceKasaTanimList, _targetDbName, tempSchemaName, "CaseDefinations", targetRawService, o =>
            {
                // CaseCurrencyType is always TRY. The source currency index kasa_DovizTipi goes to
                // IncomeExpenseForeignCurrencyTypeId instead, and is null when it is not a number.
                // FirstBalanceDate falls back to DateTime.Now, and IsActive is true only for 1.
                return new CaseDefinitionEntity()
                {
                    CaseDefinationCode = o.kasa_Kod,
                    CaseName = o.kasa_Aciklama,
                    CaseBalance = o.kasa_Bakiye,
                    CaseCurrencyType = Product.Domain.Enums.CurrencyType.TRY,
                    CaseCurrencyRatio = o.kasa_DovizBakiyesi,
                    FirstBalanceDate = DateTime.TryParse(o.kasa_IlkBakiyeTarih, out var fstBalDt) ? fstBalDt : DateTime.Now,
                    IsActive = int.TryParse(o.aktif, out var act) && act == 1 ? true : false,
                    IncomeExpenseForeignCurrencyTypeId = int.TryParse(o.kasa_DovizTipi, out var curIndx) ? (Case.Domain.Enums.CaseForeignCurrencyTypeId)curIndx : null,
                };
            });
        }
        /// <summary>
        /// Reads dbo.cariGruplar with SELECT *, binds the rows to KasaIslemGrubu, and keeps only
        /// the group code and name for Temp.KasaIslemGruplari.
        /// </summary>
        public async Task ImportCaseTransactionGroups()
        {
            string tempSchemaName = "Temp";

            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sql = $"SELECT * FROM [dbo].[cariGruplar]";
            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.KasaIslemGruplari"));
            var kasaIslemGrubuListesi = await sourceRawService.ExecuteSqlQuery<KasaIslemGrubu>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sql);
            var sourceKasaIslemGroup = kasaIslemGrubuListesi.ThrowIfFailure().Data!;

            await BuildAndExecuteSql(sourceKasaIslemGroup, _targetDbName, tempSchemaName, "KasaIslemGruplari", targetRawService, o =>
            {
                return new CaseTransactionGroupEntity()
                {
                    GroupCode = o.grup_Kod,
                    GroupDescription = o.grup_Ad
                };
            });
        }
        /// <summary>
        /// Copies dbo.kasaIslem into Temp.KasaIslemleri as CaseTransactionEntity rows, using the
        /// same truncate, read and chunked-insert sequence as the other table imports.
        /// </summary>
        public async Task ImportCaseTransactions()
        {

            string tempSchemaName = "Temp";

            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();

            var sql = $"SELECT [islemTipi],[islemTipiId],[Id],[TARIH],[MIKTAR],[KASAID],[KASAADI],[KASAADIID],[CARIADI],[PIYASA],[ACIKLAMA],[ONAY],[ISLEMKAYNAKLARI],[ISLEMKAYNAKLARIID],[VADETARIHI],[CARIID],[Referansno],[Kanaltipi],[duzenlenmeTarihi],[kaType],[eklenenkasa],[KasaIslemTuru],[refNoS],[parabirimi],[dovzlhsp],[dovkur],[DvzMiktar],[cekOnay],[TahsilatRaporu],[Aktif],[Coords],[To_Sync],[MERSIS],[Belge_No],[Belge_Tarih],[Taksit_Adet],[Taksit_Aralik],[Vade_Tarih],[OdemeSekli],[Banka_OdemeSekli],[OdemeBankasi],[Fatura_Tarih],[Fatura_No],[1.Eslestirme_Tutar],[2.Eslestirme_Tutar],[Bakiyeli_Islem],[To_Sync1],[Banka_Id],[Extra_Odeme],[Extra_Tahsilat],[Response],[ReceiptTransactionGroup],[HesabaEkle],[Vade_Donemi],[Provizyon_Kodu],[Auth_Kodu],[BatchNo],[InstallmentCount],[QrCodeDescription],[Manuel_Eslestirme_Id],[Manuel_Eslestirme_Ekleme_Tipi],[EMoney],[Prebuilt_No],[Pesin]  FROM  [dbo].[kasaIslem]";

            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.KasaIslemleri"));

            var kasaIslemleri = await sourceRawService.ExecuteSqlQuery<KasaIslem>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sql);
            var sourceKasaIslem = kasaIslemleri.ThrowIfFailure().Data!;

            await BuildAndExecuteSql(sourceKasaIslem, _targetDbName, tempSchemaName, "KasaIslemleri", targetRawService, o =>
            {
                // To_Sync is always true and To_Sync1 always false, whatever the source's To_Sync
                // columns hold. Two enums are named CaseTransactionType: TransactionTypeId uses
                // the one in Case.Domain.Enums and falls back to Unknown, while the
                // CaseTransactionType property uses the one brought in by the usings and falls
                // back to null. ReceiptApprove and Active default to false. The extra-payment,
                // hold-account and prepaid flags are true for 1 and null otherwise.
                return new CaseTransactionEntity()
                {
                    TransactionTypeId = int.TryParse(o.islemTipiId, out var type) ? (Case.Domain.Enums.CaseTransactionType)type : Case.Domain.Enums.CaseTransactionType.Unknown,
                    Amount = o.MIKTAR,
                    CaseId = int.TryParse(o.KASAID, out var caseId) ? caseId : null,
                    CustomerId = int.TryParse(o.CARIID, out var customer) ? customer : null,
                    ReferenceNo = o.Referansno,
                    MediaTypeId = int.TryParse(o.Kanaltipi, out var medTypeid) ? (MediaType)medTypeid : null,
                    ReceiptEditTime = DateTime.TryParse(o.duzenlenmeTarihi, out var dt) ? dt : null,
                    AddedAccountHoldersBook = int.TryParse(o.eklenenkasa, out var kasEkl) ? kasEkl : null,
                    CaseTransactionType = int.TryParse(o.KasaIslemTuru, out var kasaIslmTyp) ? (CaseTransactionType)kasaIslmTyp : null,
                    TransactionDate = DateTime.TryParse(o.TARIH, out var tarih) ? tarih : DateTime.Now,
                    RefNos = o.refNoS,
                    MultiCurrencyTransactionDetails = o.dovzlhsp,
                    MultiCurrencyExchangeRate = o.dovkur,
                    MultiCurrencyAmount = o.DvzMiktar,
                    ReceiptApprove = int.TryParse(o.cekOnay, out var chsk) && chsk == 1 ? true : false,
                    Active = int.TryParse(o.Aktif, out var act) && act == 1 ? true : false
,
                    Coords = o.Coords,
                    To_Sync = true,
                    CompanyCode = o.MERSIS,
                    BelgeNo = o.Belge_No,
                    BelgeDate = DateTime.TryParse(o.Belge_Tarih, out var blgdt) ? blgdt : null,
                    ExpireDate = DateTime.TryParse(o.Vade_Tarih, out var vadedt) ? vadedt : null,
                    PaymentMethodId = int.TryParse(o.OdemeSekli, out var ödme) ? (PaymentType)ödme : null,
                    BankPaymentMethodId = int.TryParse(o.Banka_OdemeSekli, out var Banka_Odeme) ? (PaymentMethodType)Banka_Odeme : null,
                    BankId = int.TryParse(o.OdemeBankasi, out var bnk) ? bnk : null,
                    TransactionDate1 = DateTime.TryParse(o.Fatura_Tarih, out var tran1) ? tran1 : null,
                    NumberCode = o.Fatura_No,
                    MatchmakingBalance1 = int.TryParse(o.Eslestirme_Tutar, out var mathcMak) ? mathcMak : null,
                    MatchmakingBalance2 = int.TryParse(o.Eslestirme_Tutar1, out var mathcMak1) ? mathcMak1 : null,
                    BalanceTransactionId = int.TryParse(o.Bakiyeli_Islem, out var balTranId) ? balTranId : null,
                    isExtraPayment = int.TryParse(o.Extra_Odeme, out var extPay) && extPay == 1 ? true : null,
                    isExtraReceipt = int.TryParse(o.Extra_Tahsilat, out var extRec) && extRec == 1 ? true : null,
                    To_Sync1 = false,
                    BankId1 = int.TryParse(o.Banka_Id, out int bankId) ? bankId : null,
                    ReceiptTransactionGroup = int.TryParse(o.ReceiptTransactionGroup, out int recTrGroup) ? (ReceiptGroupType)recTrGroup : null,
                    HoldAccountBook = int.TryParse(o.HesabaEkle, out int holdAcBook) && holdAcBook == 1 ? true : null,
                    MaturityPeriod = int.TryParse(o.Vade_Donemi, out int mtrity) ? (MaturityType)mtrity : null,
                    ProvisionCode = o.Provizyon_Kodu,
                    AuthCode = o.Auth_Kodu,
                    BatchNo1 = o.BatchNo,
                    Taksit = int.TryParse(o.InstallmentCount, out int taksit) ? taksit : null,
                    QrCodeDescription = o.QrCodeDescription,
                    MatchmakingId = int.TryParse(o.Manuel_Eslestirme_Id, out int matchMakimgId) ? matchMakimgId : null,
                    MatchmakingAddingType = int.TryParse(o.Manuel_Eslestirme_Ekleme_Tipi, out int matchmaking) ? (MatchType)matchmaking : null,
                    EMoney = int.TryParse(o.EMoney, out var eMoney) ? eMoney : null,
                    PrebuildNo = o.Prebuilt_No,
                    IsCaseBalancePrePaid = int.TryParse(o.Pesin, out var pesin) && pesin == 1 ? true : null
                };
            });
        }


        /// <summary>
        /// Copies dbo.cariRehber into Temp.Contacts, one ContactEntity per source row.
        /// </summary>
        public async Task ImportContacts()
        {

            string tempSchemaName = "Temp";

            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sql = $"SELECT [id],[cariid],[evrakAdi],[evrakIcerigi],[eklenmeTarihi],[duzenlenmeTarihi],[duzenleyen],[hatirlatmaTarihi],[Guid]  FROM [dbo].[cariRehber]";
            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.Contacts"));
            var stockTransactionDetails = await sourceRawService.ExecuteSqlQuery<Rehber>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sql);
            var sourceStockTransactionDetails = stockTransactionDetails.ThrowIfFailure().Data!;

            await BuildAndExecuteSql(sourceStockTransactionDetails, _targetDbName, tempSchemaName, "Contacts", targetRawService, o =>
            {
                // CustomerId becomes 0, not null, when cariid is not a number. Both timestamps
                // fall back to DateTime.Now, AlertDate falls back to null, and the Guid text is
                // carried over as RowGuid.
                return new Contact.Domain.Entities.ContactEntity()
                {
                    CustomerId = int.TryParse(o.cariid, out int customerId) ? customerId : 0,
                    DocumentName = o.evrakAdi,
                    DocumenetContent = o.evrakIcerigi,
                    ContactAddedTime = DateTime.TryParse(o.eklenmeTarihi, out var eklenmeTarih) ? eklenmeTarih : DateTime.Now,
                    ContactUpdatedTime = DateTime.TryParse(o.duzenlenmeTarihi, out var duzenlemeTarihi) ? duzenlemeTarihi : DateTime.Now,
                    ContactUpdatedUser = o.duzenleyen,
                    AlertDate = DateTime.TryParse(o.hatirlatmaTarihi, out var hatirlatmaTarihi) ? hatirlatmaTarihi : null,
                    RowGuid = o.Guid

                };
            });
        }

        /// <summary>
        /// Copies dbo.cariNotlar into Temp.Notes, one NoteEntity per source row.
        /// </summary>
        public async Task ImportNotes()
        {

            string tempSchemaName = "Temp";

            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sql = $"SELECT [id],[notTipi],[notTipiId],[cariid],[cariAdi],[evrakAdi],[evrakIcerigi],[eklenmeTarihi],[duzenlenmeTarihi],[duzenleyen],[hatirlatmaTarihi],[Guid]  FROM [dbo].[cariNotlar]";
            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.Notes"));
            var stockTransactionDetails = await sourceRawService.ExecuteSqlQuery<Notlar>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sql);
            var sourceStockTransactionDetails = stockTransactionDetails.ThrowIfFailure().Data!;

            await BuildAndExecuteSql(sourceStockTransactionDetails, _targetDbName, tempSchemaName, "Notes", targetRawService, o =>
            {
                // NoteType comes from the numeric notTipiId, not the notTipi text, and is 0 when
                // unparsable. CustomerId also falls back to 0, both timestamps to DateTime.Now,
                // and AlertDate to null.
                return new NoteEntity()
                {
                    NoteType = int.TryParse(o.notTipiId, out int notType) ? notType : 0,
                    CustomerId = int.TryParse(o.cariid, out int customerId) ? customerId : 0,
                    DocumentName = o.evrakAdi,
                    DocumentMemo = o.evrakIcerigi,
                    ContactAddedTime = DateTime.TryParse(o.eklenmeTarihi, out var eklenmeTarih) ? eklenmeTarih : DateTime.Now,
                    ContactUpdatedTime = DateTime.TryParse(o.duzenlenmeTarihi, out var duzenlemeTarihi) ? duzenlemeTarihi : DateTime.Now,
                    UpdatedUser = o.duzenleyen,
                    AlertDate = DateTime.TryParse(o.hatirlatmaTarihi, out var hatirlatmaTarihi) ? hatirlatmaTarihi : null,
                    RowGuid = o.Guid
                };
            });
        }

        /// <summary>
        /// Copies dbo.urunGrubu into Temp.ProductGroups. It reads every column with SELECT * but
        /// keeps only the group code and name.
        /// </summary>
        public async Task ImportProductGroups()
        {
            string tempSchemaName = "Temp";

            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sql = $"SELECT * FROM [dbo].[urunGrubu]";
            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.ProductGroups"));

            var kullanicilar = await sourceRawService.ExecuteSqlQuery<UrunGrubu>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sql);
            var sourceUrunGrubu = kullanicilar.ThrowIfFailure().Data!;

            await BuildAndExecuteSql(sourceUrunGrubu, _targetDbName, tempSchemaName, "ProductGroups", targetRawService, o =>
            {
                return new ProductGroupEntity()
                {
                    ProductGroupCode = o.Ugrup_Kod,
                    ProductGroupName = o.Ugrup_Ad
                };
            });
        }

        /// <summary>
        /// Copies dbo.urun into Temp.Products as ProductEntity rows. This is the widest mapping
        /// here, and most numeric, enum and flag fields arrive as text.
        /// </summary>
        public async Task ImportProducts()
        {
            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();

            string tempSchemaName = "Temp";
            // Temp.Products is emptied before the source SELECT is even built or sent.
            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.Products"));

            var sql = $"SELECT [id],[tree],[rank],[UrunParentId],[Urun_Kod],[Urun_Ad],[Urun_SatisFiyatTuru],[urunSatisFiyati],[urun_SatKdv],[Urun_AlisFiyatTuru],[urunAlisFiyati],[urun_AlKdv],[UnitPrice],[urun_GrupId],[urun_FiyatTipi],[urun_AlKdvFiyat],[urun_SatKdvFiyat],[urun_maliyet],[Urun_StokTakibi],[Urun_UrunTipi],[Urun_Tipi],[Urun_UrunOzelligi],[Urun_Barkod],[Urun_Adres],[Urun_Birim],[Urun_Miktar],[Urun_MinStokMiktari],[Urun_MaxStokMiktari],[Urun_Aciklama],[Urun_Aktif_Pasif],[Urun_HazirlanmaSuresi],[Urun_Kurye],[Urun_Isletme],[Urun_Nakliye],[Urun_Depozito],[Urun_Kazaan],[Urun_OdSekli],[IndirimKategoriId],[UrunHediyeId],[AktarildigiProgram],[TedarikciKodu],[kartsabitkampanya],[YeniStokGrubu],[YeniStokGrubu1],[YeniStokGrubu2],[Material],[PazaryeriKaynakId],[PlatformdakiUrunKodu],[GetiriUrunId],[GetiriUrunAdi],[PazaryeriKategoriAdi],[PazaryeriKategoriId],[ResimURLListesi],[MarkaId],[MarkaAdi],[TrendyolUrunId],[adapter_Type],[adapter_Connection],[adapter_AssemblyPath],[YemekSepeti_BarkodType],[YemekSepeti_Id],[YemekSepeti_GecerliMi],[PriceDetailsJson],[Guid],[mysonError],[EditableRowStatus],[EkleGuncellemeZamani],[EkleGuncelleIpAdresi],[RafNoId],[COUNTER],[SortIndex],[fastSatistatü],[InternetteGorunum],[IscilikMaliyeti],[EmirAlisCari],[GunSonuRaporIcerik1],[GunSonuRaporIcerik2],[SiraNo],[EsyaYeri],[ResimDosyaIsmi],[EkozelUrunMu],[EkozelUrunYazi],[PazaryeriResimURLListesi],[PazaryeriVaryantTipi],[PazaryeriUrunAciklamasi],[SubeTipi],[SatisMiktariBirimKatsayisiZorunlu],[SatisMiktarKatsayisiZorunlu],[FiyatAlinmamali],[YemekleriUrunKeyZorunlu],[GelecekTarihliHazirlanacakMenu],[OnSiparisUsuluSatisiAktif],[Stok],[OnSiparislerStoktanDusulecektir],[Izinler],[EskiRefNo],[ServisTipleri],[UrunSatisKatSayisi]  FROM [dbo].[urun]";

            var urunler = await sourceRawService.ExecuteSqlQuery<Urunler>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sql);
            var sourceUrunlerList = urunler.ThrowIfFailure().Data!;

            // All products are read in one query and held in memory before the first INSERT chunk
            // is built.
            await BuildAndExecuteSql(sourceUrunlerList, _targetDbName, tempSchemaName, "Products", targetRawService, o =>
            {
                // A null or empty unit becomes "ADET", and null or empty tax codes become "18".
                // The raw tax text still goes unchanged into SalesTaxRatio and PurchaseTaxRatio,
                // so an empty urun_SatKdv gives code "18" but an empty ratio. Both price types
                // fall back to WithVAT. The text-coded flags are true only for 1, and optional
                // enums and ids fall back to null.
                return new ProductEntity()
                {

                    UnitOfMeasureCode = string.IsNullOrEmpty(o.Urun_Birim) ? "ADET" : o.Urun_Birim,
                    SalesUnitOfTaxCode = string.IsNullOrEmpty(o.urun_SatKdv) ? "18" : o.urun_SatKdv,
                    PurchaseUnitOfTaxCode = string.IsNullOrEmpty(o.urun_AlKdv) ? "18" : o.urun_AlKdv,
                    ProductGroupId = int.TryParse(o.urun_GrupId, out int groupId) ? groupId : null,
                    ProductCode = o.Urun_Kod,
                    ProductName = o.Urun_Ad,
                    SalesPriceType = int.TryParse(o.Urun_SatisFiyatTuru, out int salesType) ? (SalesPriceType)salesType : SalesPriceType.WithVAT,
                    SalesPrice = o.urunSatisFiyati,
                    SalesTaxRatio = o.urun_SatKdv,
                    PurchasePriceType = int.TryParse(o.Urun_AlisFiyatTuru, out int purchasePriceType) ? (PurchasePriceType)purchasePriceType : PurchasePriceType.WithVAT,
                    PurhchasePrice = o.urunAlisFiyati,
                    PurchaseTaxRatio = o.urun_AlKdv,
                    UnitPrice = o.UnitPrice,
                    TypeOfPriceCalculation = int.TryParse(o.urun_FiyatTipi, out int priceCalculationType) ? (TypeOfPriceCalculation)priceCalculationType : TypeOfPriceCalculation.Unknown,
                    CostPrice = o.urun_maliyet,
                    IsStockTracking = int.TryParse(o.Urun_StokTakibi, out var stockTraceOk) && stockTraceOk == 1 ? true : false,
                    ProductType = int.TryParse(o.Urun_UrunTipi, out int productType) ? (ProductType)productType : null,
                    ProductCompositionType = int.TryParse(o.Urun_Tipi, out int compositionType) ? (ProductCompositionType)compositionType : null,
                    ProductFeature = o.Urun_UrunOzelligi,
                    Barcode = o.Urun_Barkod,
                    Address = o.Urun_Adres,
                    StockQuantity = o.Urun_Miktar,
                    MinStock = o.Urun_MinStokMiktari,
                    MaxStock = o.Urun_MaxStokMiktari,
                    Description = o.Urun_Aciklama,
                    IsActive = int.TryParse(o.Urun_Aktif_Pasif, out int activeCheck) ? activeCheck == 1 : false,
                    PrepareTime = int.TryParse(o.Urun_HazirlanmaSuresi, out int time) ? time : null,
                    WorkShopPrice = o.Urun_Isletme,
                    VehiclePrice = o.Urun_Kurye,
                    DeliveryPrice = o.Urun_Nakliye,
                    CoverPrice = o.Urun_Depozito,
                    EarnPrice = o.Urun_Kazaan,
                    PaymentType = int.TryParse(o.Urun_OdSekli, out var indx) ? (PaymentType)indx : null,
                    DiscountCategoryId = int.TryParse(o.IndirimKategoriId, out int discCatId) ? discCatId : null,
                    GiftCategoryId = int.TryParse(o.UrunHediyeId, out int giftId) ? giftId : null,
                    DateOfTransfer = o.AktarildigiProgram,
                    SupplierCode = o.TedarikciKodu,
                    FixedCampaignInCard = o.kartsabitkampanya,
                    UrunGrup1 = o.YeniStokGrubu,
                    UrunGrup2 = o.YeniStokGrubu1,
                    UrunGrup3 = o.YeniStokGrubu2,
                    FabricMaterialContent = int.TryParse(o.Material, out int fabMat) ? (FabricMaterialContent)fabMat : null,
                    MarketPlaceSourceId = int.TryParse(o.PazaryeriKaynakId, out int MpSourceId) ? (MarketPlaceSourceType)MpSourceId : null,
                    MPProductCode = o.PlatformdakiUrunKodu,
                    GetiriProductId = o.GetiriUrunId,
                    GetiriProductName = o.GetiriUrunAdi,
                    MPProductCategoryName = o.PazaryeriKategoriAdi,
                    MPProductMasterCategoryId = int.TryParse(o.PazaryeriKategoriId, out var katId) ? katId : null,
                    PictureUrlList = o.ResimURLListesi,
                    BrandId = o.MarkaId,
                    BrandAdi = o.MarkaAdi,
                    TrendyolItemId = o.TrendyolUrunId,
                    adapter_Type = o.adapter_Type
                    ,
                    adapter_Connection = o.adapter_Connection,
                    adapter_AssemblyPath = o.adapter_AssemblyPath,
                    YemekSepeti_BarkodType = int.TryParse(o.YemekSepeti_BarkodType, out int barcodeType) ? (YemekSepetiBarkodType)barcodeType : null,
                    YemekSepeti_Id = o.YemekSepeti_Id,
                    YemekSepeti_GecerliMi = int.TryParse(o.YemekSepeti_GecerliMi, out int GecerliDegerId) ? GecerliDegerId : null,
                    PriceDetailsJson = o.PriceDetailsJson,
                    RowGuid = o.Guid,
                    LastErrorMessage = o.Solerror,
                    EditableRowStatus = int.TryParse(o.EditableRowStatus, out int editableRow) ? (EditableRowStatus)editableRow : EditableRowStatus.Unknown,
                    EkleGuncellemeZamani = o.EkleGuncellemeZamani,
                    EkleGuncelleIpAdresi = o.EkleGuncelleIpAdresi,
                    ShelfNumberId = int.TryParse(o.RafNoId, out var raf) ? raf : null,
                    CounterType = int.TryParse(o.COUNTER, out int countType) ? (CounterType)countType : null,
                    SortIndex = int.TryParse(o.Urun_StokTakibi, out int stockTake) ? stockTake : null,

                    FastProcessingType = int.TryParse(o.Urun_StokTakibi, out int fastProsType) ? (FastProcessingType)fastProsType : null,
                    IsShowInternet = int.TryParse(o.Urun_StokTakibi, out int showInt) ? showInt == 1 : false,
                    LaborCost = o.IscilikMaliyeti,
                    OrderBuyingCurrentAccountCode =   o.EmirAlisCari,
                    DailyEodReportContent1 = o.GunSonuRaporIcerik1,
                    DailyEodReportContent2 = o.GunSonuRaporIcerik2,
                    SiraNo = int.TryParse(o.SiraNo, out int serNo) ? serNo : null,
                    EsyaYeri = o.EsyaYeri,
                    ImageFileName = o.ResimDosyaIsmi,
                    EkozelUrunMu = int.TryParse(o.EkozelUrunMu, out int eKOzelUrun) ? eKOzelUrun == 1 : false,
                    EkozelUrunYazi = o.EkozelUrunYazi,
                    MarketPlaceAdditioanlPictures = o.PazaryeriResimURLListesi,
                    MarketPlaceVariantType = int.TryParse(o.PazaryeriVaryantTipi, out int varType) ? (MarketPlaceVariantType)varType : null,
                    MarketPlaceProductDescription = o.PazaryeriUrunAciklamasi,
                    BranchType = int.TryParse(o.SubeTipi, out int branType) ? (BranchType)branType : null,
                    IsMandatoryProductRelation = int.TryParse(o.SatisMiktariBirimKatsayisiZorunlu, out int prodRel) ? (ProductFeatureRelation)prodRel : null,
                    IsMandatorySalesMultipler = int.TryParse(o.SatisMiktarKatsayisiZorunlu, out int salMult) ? salMult == 1 : false,
                    IsPriceNotForGrossing = int.TryParse(o.FiyatAlinmamali, out int prcNotGross) ? prcNotGross == 1 : false,
                    IsMandatoryhProductKeyForFood = int.TryParse(o.YemekleriUrunKeyZorunlu, out int forFood) ? forFood == 1 : false,
                    PreparatationDateFeatureActive = int.TryParse(o.GelecekTarihliHazirlanacakMenu, out int futPrepDt) ? futPrepDt == 1 : false,
                    IsOrderActive = int.TryParse(o.OnSiparisUsuluSatisiAktif, out int siparisUsul) ? siparisUsul == 1 : false,
                    ProductStatus = int.TryParse(o.Stok, out int prodStat) ? prodStat == 1 : false,
                    OrdersWillBeDeductedFromStock = int.TryParse(o.OnSiparislerStoktanDusulecektir, out int stockDeuc) ? stockDeuc == 1 : false,
                    Authorizatrion = o.Izinler,
                    OldReferenceNo = o.EskiRefNo,
                    RequestTypeForDelivery = int.TryParse(o.ServisTipleri, out int servType) ? (RequestTypeForDelivery)servType : null,
                    SatisKatSayisi = o.UrunSatisKatSayisi
                };
            });
        }

        /// <summary>
        /// Copies dbo.hatirlaticilar into Temp.Reminders. ContactAddedTime is taken from
        /// guncellemeTarihi and falls back to DateTime.Now, CustomerId falls back to 0, and
        /// AlertDate, DocumentId, JobUser and AlarmDelayInMinutes fall back to null.
        /// </summary>
        public async Task ImportReminders()
        {
            string tempSchemaName = "Temp";

            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sql = $"SELECT [id],[cariId],[hatirlatmaTarihi],[guncellemeTarihi],[acilacakPanelAdi],[kaydedilenPanel],[baslik],[evrakadi],[evrakicerigi],[evrakId],[hatirlatildi],[gorev_kullanici],[hatirlatma_suresi],[Guid] FROM [dbo].[hatirlaticilar]";
            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.Reminders"));
            var stockTransactionDetails = await sourceRawService.ExecuteSqlQuery<Hatirlatmalar>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sql);
            var sourceStockTransactionDetails = stockTransactionDetails.ThrowIfFailure().Data!;

            await BuildAndExecuteSql(sourceStockTransactionDetails, _targetDbName, tempSchemaName, "Reminders", targetRawService, o =>
            {
                return new ReminderEntity()
                {
                    CustomerId = int.TryParse(o.cariId, out int customerId) ? customerId : 0,
                    AlertDate = DateTime.TryParse(o.hatirlatmaTarihi, out var hatirlatmaTarihi) ? hatirlatmaTarihi : null,
                    ContactAddedTime = DateTime.TryParse(o.guncellemeTarihi, out var eklenmeTarih) ? eklenmeTarih : DateTime.Now,
                    StartPanelName = o.acilacakPanelAdi,
                    OpenedPanel = o.kaydedilenPanel,
                    Title = o.baslik,
                    DocumentName = o.evrakadi,
                    DocumentText = o.evrakicerigi,
                    DocumentId = int.TryParse(o.evrakId, out var DocId) ? DocId : null,
                    JobUser = int.TryParse(o.gorev_kullanici, out int jobUserIid) ? (JobUserType)jobUserIid : null,
                    AlarmDelayInMinutes = int.TryParse(o.hatirlatma_suresi, out var alarTime) ? alarTime : null,
                    RowGuid = o.Guid
                };
            });
        }
        /// <summary>
        /// Copies dbo.urunFisler into Temp.StockTransactions. The type falls back to Unknown, the
        /// date to DateTime.Now, and the user, depot, customer and order ids to 0 when their text
        /// is not a number.
        /// </summary>
        public async Task ImportStockTransactions()
        {
            string tempSchemaName = "Temp";

            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sql = $"SELECT [id],[stokIslemTipiId],[stokIslemTipi],[tarih],[fisNo],[stokkullanici],[cikisDepo],[cikisDepoId],[girisDepo],[girisDepoId],[miktar],[adet],[cariId],[cariAdi],[aciklama],[odemekosulu],[satici],[siparisId],[aktarildigigenel],[Guid]  FROM [dbo].[urunFisler]";
            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.StockTransactions"));
            var stockTransaction = await sourceRawService.ExecuteSqlQuery<StokIslem>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sql);
            var sourceStockTransactions = stockTransaction.ThrowIfFailure().Data!;

            await BuildAndExecuteSql(sourceStockTransactions, _targetDbName, tempSchemaName, "StockTransactions", targetRawService, o =>
            {
                return new StockTransactionEntity()
                {
                    StockTransactionType = int.TryParse(o.stokIslemTipiId, out int stokType) ? (StockTransactionType)stokType : StockTransactionType.Unknown,
                    TransactionDate = DateTime.TryParse(o.tarih, out var date) ? date : DateTime.Now,
                    InvoiceCode = o.fisNo,
                    UserId = int.TryParse(o.stokkullanici, out int kullanici) ? kullanici : 0,
                    OutputDiscount1LineId = int.TryParse(o.cikisDepoId, out int cikisDepo) ? cikisDepo : 0,
                    InputDiscount1LineId = int.TryParse(o.girisDepoId, out int grsId) ? grsId : 0,
                    AmountValue = o.adet,
                    Quantity = o.miktar,
                    CustomerId = int.TryParse(o.cariId, out int cuştomerId) ? cuştomerId : 0,
                    Description = o.aciklama,
                    PaymentPlanCode = o.odemekosulu,
                    EmployeeCode = o.satici,
                    OrderId = int.TryParse(o.siparisId, out int sipariisId) ? sipariisId : 0,
                };
            });
        }

        /// <summary>
        /// Copies dbo.urunFisDetay into Temp.StockTransactionDetails. Only the receipt id, the
        /// product id and the quantity are kept, and unparsable ids become 0.
        /// </summary>
        public async Task ImportStockTransactionDetails()
        {
            string tempSchemaName = "Temp";

            var targetRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var sql = $"SELECT * FROM [dbo].[urunFisDetay]";
            targetRawService.ThrowIfFailure(await targetRawService.ExecuteSql($"TRUNCATE TABLE {tempSchemaName}.StockTransactionDetails"));
            var stockTransactionDetails = await sourceRawService.ExecuteSqlQuery<StokIslemDetay>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sql);
            var sourceStockTransactionDetails = stockTransactionDetails.ThrowIfFailure().Data!;

            await BuildAndExecuteSql(sourceStockTransactionDetails, _targetDbName, tempSchemaName, "StockTransactionDetails", targetRawService, o =>
            {
                return new StockTransactionDetailEntity()
                {
                    StockTransactionId = int.TryParse(o.fisId, out int fisId) ? fisId : 0,
                    ProductId = int.TryParse(o.urunId, out int urunId) ? urunId : 0,
                    Quantity = o.miktar,
                };
            });
        }

        /// <summary>
        /// Unlike the other imports, this creates Temp.Users and Temp.UserPermissions instead of
        /// truncating them. Source users are inserted with their legacy ids, and then each default
        /// user's permission rows are copied into Temp.UserPermissions.
        /// </summary>
        public async Task ImportUsers()
        {

            string tempSchemaName = "Temp";

            var targetRawService2 = HostManager.GetRequiredService<SqlServerRawService>();
            var sourceRawService = HostManager.GetRequiredService<SqlServerRawService>();
            var userService = HostManager.GetRequiredService<IDefaultUserDataService>();
            // The default users and roles are loaded before any table work, because the row
            // mapping compares every source user against this list and the permission loop at the
            // end walks it.
            var users = (await userService.GetDefaultUsersAndRolesAsync()).ThrowIfFailure().Data!;

            // Temp.Users is defined here with an identity Id. CREATE TABLE fails when the table
            // already exists, so this import expects Temp.Users to be absent.
            var sqlCreateTableUsers = $"CREATE TABLE {tempSchemaName}.Users(    [Id] [int] IDENTITY(1,1) NOT NULL,    [OzelKullaniciOlusturma] [nvarchar](1) NULL,    [OzelYonetimSilme] [nvarchar](1) NULL,    [OzelEkTanimSilme] [nvarchar](1) NULL,    [OzelYonetimPaneliDuzenleme] [nvarchar](1) NULL,    [OzelKullaniciBilgileriGor] [nvarchar](1) NULL,    [OzelKullaniciBilgileriDuzenleme] [nvarchar](1) NULL,    [OzelLogKayitlariGoruntuleme] [nvarchar](1) NULL,    [Username] [nvarchar](50) NOT NULL,    [Password] [nvarchar](50) NOT NULL,    [Used] [bit] NULL,    [Photo] [nvarchar](255) NULL,    [Email] [nvarchar](255) NULL,    [UserType] [nvarchar](50) NULL,    [CityName] [nvarchar](255) NULL,    [CountyName] [nvarchar](255) NULL,    [Address] [nvarchar](255) NULL,    [Title] [nvarchar](255) NULL,    [Authority] [nvarchar](255) NULL,    [Vacation] [nvarchar](255) NULL,    [CompanyName] [nvarchar](50) NULL,    [Name] [nvarchar](255) NULL,    [LastName] [nvarchar](255) NULL,    [Sex] [nvarchar](255) NULL,    [PhoneNumber] [nvarchar](255) NULL,    [Earning] [nvarchar](255) NULL,    [OneMinusFlag] [int] NULL,    [KullaniciListelemesi] [int] NULL,    [KullaniciBilgileriGoruntuleme] [int] NULL,    [KullaniciBilgileriDuzenleme] [int] NULL,    [YonetimPaneliGoruntuleme] [int] NULL,    [EkTanimlarinGoruntulenmesi] [int] NULL,    [EkTanimlarinDuzenlenmesi] [int] NULL,    [LogKayitlari] [int] NULL,    [LocNo] [nvarchar](255) NULL,    [ProductGroups] [nvarchar](255) NULL,    [CreatedOn] [bigint] NOT NULL,    [CreatedById] [int] NULL,    [ModifiedOn] [bigint] NOT NULL,    [ModifiedById] [int] NULL,    [UserRegistrationId] [uniqueidentifier] NULL,    [DeletedOn] [bigint] NOT NULL,    [DeletedById] [int] NULL,    [PermissionGuard] [uniqueidentifier] NULL,    [SalesReceiveCount] [int] NULL,    [RowGuid] [uniqueidentifier] NOT NULL,    [Note] [varchar](50) NULL,    [UserPasswordEncodedValue] [varchar](255) NULL)";
            // Defined here but created only after the users are inserted.
            var sqlCreateTablaUserPermissions = $"CREATE TABLE {tempSchemaName}.UserPermissions(   [Id] [int] IDENTITY(1,1) NOT NULL,    [UserId] [int] NOT NULL,    [PermissionType] [int] NOT NULL,    [Description] [nvarchar](255) NULL,    [ChildPermissionType] [int] NULL,    [IsActive] [bit] NULL,    [CreateDate] [datetime] NOT NULL,    [IsSystemReserved] [bit] NULL,    [IsReserved] [bit] NULL,    [RowGuid] [uniqueidentifier] NOT NULL)";
            var sqlUserSQL = $"SELECT [id],[OzelKullaniciOlusturma],[OzelYonetimSilme],[OzelEkTanimSilme],[OzelYonetimPaneliDuzenleme],[OzelKullaniciBilgileriGor],[OzelKullaniciBilgileriDuzenleme],[OzelLogKayitlariGoruntuleme],[kullaniciadi],[sifre],[kullaniciAktif],[icon],[email],[kullaniciTipi],[cityName],[towName],[address],[title],[authority],[vacation],[sirketAdi],[ad],[soyad],[cinsiyet],[telefon],[kazanc],[OneMinusFlag],[KullaniciListelemesi],[KullaniciBilgileriGoruntuleme],[KullaniciBilgileriDuzenleme],[YonetimPaneliGoruntuleme],[EkTanimlarinGoruntulenmesi],[EkTanimlarinDuzenlenmesi],[LogKayitlari],[LocNo],[UrunGruplari],[CreatedOn],[CreatedById],[ModifiedOn],[ModifiedById],[UserRegistrationId],[DeletedOn],[DeletedById],[PermissionGuard],[SalesReceiveCount],[RowGuid],[Note],[UserPasswordEncodedValue] FROM [dbo].[kullanicilar]";

            // The table is created through the target raw service before the source users are
            // read.
            targetRawService2.ThrowIfFailure(await targetRawService2.ExecuteSql(sqlCreateTableUsers));

            var kullanicilar = await sourceRawService.ExecuteSqlQuery<Kullanici>(o => _sourceConnection != null ? o.UseSqlServer(_sourceConnection) : o.UseSqlServer(_sourceConnectionString), sqlUserSQL);
            var sourceUsers = kullanicilar.ThrowIfFailure().Data!;

            // The mapping runs once per source user. It searches the default user list twice per
            // row, so the cost grows with both list sizes.
            await BuildAndExecuteSql(sourceUsers, _targetDbName, tempSchemaName, "Users", targetRawService2, o =>
            {
                // A row counts as the admin only when a default user is named exactly "admin" and
                // has the same Id as the source row. Source id 1 matches a default admin with Id
                // 1, but a source user named admin with id 7 does not.
                var isAdmin = users.ThrowIfDefault().Any(w => w.UserName == "admin" && w.Id == o.id);
                // Names are compared through ToLower, so "Kasa" matches a default user "kasa". The
                // result is forced false for the admin row. A null kullaniciadi throws a
                // NullReferenceException here.
                var isDefaultUser = users.ThrowIfDefault().Any(w => (isAdmin == false) && (w.UserName.ToLower() == o.kullaniciadi.ToLower()));

                // userType is parsed from sirketAdi. When that text is not a number, it falls back
                // to the management-panel type for the admin and to Personel for everyone else.
                if (!int.TryParse(o.sirketAdi, out var userType))
                {
                    if (isAdmin)
                    {
                        userType = (int)UserType.YonetimPaneliKullanicisi;
                    }
                    else
                    {
                        userType = (int)UserType.Personel;
                    }
                }

                // Id is taken from the source row. UserType is stored as the enum member's name:
                // the management-panel name for default-user matches and Personel otherwise.
                // Permission counters default to 0 and unparsable Guids to Guid.Empty. Sex is 0
                // only for exactly "Bay", and 1 for anything else including null.
                return new UserEntity("kullandan al")
                {
                    Id = o.id,
                    OzelKullaniciOlusturma = int.TryParse(o.OzelKullaniciOlusturma, out var createUser) ? createUser : 0,
                    OzelYonetimSilme = int.TryParse(o.OzelYonetimSilme, out var delManagu) ? delManagu : 0,
                    OzelEkTanimSilme = int.TryParse(o.OzelEkTanimSilme, out var delAditional) ? delAditional : 0,
                    OzelYonetimPaneliDuzenleme = int.TryParse(o.OzelYonetimPaneliDuzenleme, out var manageManagePanle) ? manageManagePanle : 0,
                    OzelKullaniciBilgileriGor = int.TryParse(o.OzelKullaniciBilgileriGor, out var seeUser) ? seeUser : 0,
                    OzelKullaniciBilgileriDuzenleme = int.TryParse(o.OzelKullaniciBilgileriDuzenleme, out var manageUser) ? manageUser : 0,
                    OzelLogKayitlariGoruntuleme = int.TryParse(o.OzelLogKayitlariGoruntuleme, out var seeLog) ? seeLog : 0,
                    UserName = o.kullaniciadi,
                    Password = o.kullaniciadi,
                    Used = int.TryParse(o.kullaniciAktif, out var used) ? used == 1 : false,
                    Photo = o.icon,
                    Email = o.email,
                    UserType = isDefaultUser ? UserType.YonetimPaneliKullanicisi.ToString() : UserType.Personel.ToString(),
                    CityName = o.cityName,
                    CountyName = o.towName,
                    Address = o.address,
                    Title = o.title,
                    Vacation = o.vacation,
                    CompanyName = o.sirketAdi,
                    Name = o.ad,
                    LastName = o.soyad,
                    Sex = o.cinsiyet == "Bay" ? 0 : 1,
                    PhoneNumber = o.telefon,
                    Earning = o.kazanc,
                    OneMinusFlag = int.TryParse(o.OneMinusFlag, out var oneMinus) ? oneMinus : 0,
                    KullaniciListelemesi = int.TryParse(o.KullaniciListelemesi, out var userList) ? userList : 0,
                    KullaniciBilgileriGoruntuleme = int.TryParse(o.KullaniciBilgileriGoruntuleme, out var seeUserList) ? seeUserList : 0,
                    KullaniciBilgileriDuzenleme = int.TryParse(o.KullaniciBilgileriDuzenleme, out var manageUserId) ? manageUserId : 0,
                    YonetimPaneliGoruntuleme = int.TryParse(o.YonetimPaneliGoruntuleme, out var seeManage) ? seeManage : 0,
                    EkTanimlarinGoruntulenmesi = int.TryParse(o.EkTanimlarinGoruntulenmesi, out var seeAdditional) ? seeAdditional : 0,
                    EkTanimlarinDuzenlenmesi = int.TryParse(o.EkTanimlarinDuzenlenmesi, out var manageAdditional) ? manageAdditional : 0,
                    LogKayitlari = int.TryParse(o.LogKayitlari, out var seeLog2) ? seeLog2 : 0,
                    LocNo = o.LocNo,
                    ProductGroups = o.UrunGruplari,
                    UserRegistrationId = Guid.TryParse(o.UserRegistrationId, out Guid resultGuid) ? resultGuid : Guid.Empty,
                    PermissionGuard = Guid.TryParse(o.PermissionGuard, out Guid resultPermGuid) ? resultPermGuid : Guid.Empty,
                    SalesReceiveCount = int.TryParse(o.SalesReceiveCount, out var satisCounter) ? satisCounter : 0,
                    RowGuid = Guid.TryParse(o.RowGuid, out Guid resultBigRowGuid) ? resultBigRowGuid : Guid.Empty,
                    Note = o.Note,
                };
            });

            // With the schema set to Temp, the holder table is Temp._UserIdHolders. The
            // unqualified name applies only when the schema name is empty.
            var tableName = !string.IsNullOrEmpty(tempSchemaName) ? $"{tempSchemaName}._UserIdHolders" : "_UserIdHolders";

            // OBJECT_ID returns NULL for an object that does not exist, so a null or empty scalar
            // means the holder table must still be created.
            var sqlCreateTableUserIdHoldersExisting = $"SELECT OBJECT_ID('{tableName}')";
            var userIdHoldersTableIsExisting = await targetRawService2.ExecuteSqlScalar<string>(sqlCreateTableUserIdHoldersExisting);
            // Creation happens only when the table is missing, so a rerun keeps the existing
            // holder table instead of failing on CREATE.
            if (userIdHoldersTableIsExisting.ThrowIfFailure().Data!.IsNullOrEmpty())
            {
                var sqlCreateTableUserIdHolders = $"create table {tableName} (Id int not null)";
                targetRawService2.ThrowIfFailure(await targetRawService2.ExecuteSql(sqlCreateTableUserIdHolders));
            }
            // Also created with CREATE TABLE, so Temp.UserPermissions must not exist yet either.
            targetRawService2.ThrowIfFailure(await targetRawService2.ExecuteSql(sqlCreateTablaUserPermissions));
            // Runs once per default user, not per source user. For each one, the holder insert
            // runs before the permission copy.
            foreach (var item in users)
            {
                // Matching is by name, so every Temp.Users row with that name adds its Id. A
                // default user absent from the source adds nothing.
                var sqlInsertUserIdHolders = $"INSERT INTO {tableName} SELECT [Id] FROM {tempSchemaName}.Users WHERE UserName = @UserName";
                targetRawService2.ThrowIfFailure(await targetRawService2.ExecuteSql(sqlInsertUserIdHolders, item.UserName.AsParameter("UserName")));

                // The copied rows take their UserId from IDENT_CURRENT on the holder table rather
                // than from the default user's Id. The remaining columns, RowGuid included, are
                // copied from dbo.UserPermissions rows whose UserId equals the default user's Id.
                var sqlUserPermission = $"INSERT INTO {tempSchemaName}.UserPermissions SELECT IDENT_CURRENT('{tableName}'), [PermissionType] , [Description] , [ChildPermissionType] , [IsActive] , [CreateDate], [IsSystemReserved] , [IsReserved] , [RowGuid] FROM [dbo].[UserPermissions] WHERE UserId = @UserId";
                targetRawService2.ThrowIfFailure(await targetRawService2.ExecuteSql(sqlUserPermission, item.Id.AsParameter("UserId")));
            }
        }

        /// <summary>
        /// Stores product images through the file data services rather than the Temp schema. Each
        /// file in the configured folder is tied to a product by its numeric file name and is
        /// either created or updated as a FileEntity in the ProductImages group.
        /// </summary>
        public async Task ImportProductImages()
        {
            var fileGroupDataService = HostManager.GetRequiredService<IFileGroupDataService>();
            var fileDataService = HostManager.GetRequiredService<IFileDataService>();

            var fileGroup = await fileGroupDataService.FirstOrDefaultAsync(o => o.GroupType == "ProductImages");

            // Without a ProductImages file group nothing is imported. A failed lookup or a null
            // group ends the method before the folder is read.
            if (!fileGroup.TryGetData(out var fg) || fg == null) return;
            // EnumerateFiles lists only the folder's top level and is lazy, so Count below and the
            // loop each walk the folder. The first walk supplies the progress total.
            var files = Directory.EnumerateFiles(_productImagesFolder);

            var count = files.Count();
            var itemCounter = 0;
            foreach (var f in files)
            {
                // The name is the text after the last backslash. For img\125.jpg that is 125.jpg,
                // which gives product id 125, while logo.png gives no number and is skipped.
                var splits = f.Split(@"\");
                var name = splits.LastOrDefault();
                var nameWithoutExtention = Path.GetFileNameWithoutExtension(name);
                var productId = nameWithoutExtention.TryConvertInt();
                if (productId == null) continue;

                var f1 = await File.ReadAllBytesAsync(f);
                // The file is read whole before the size check. An empty file or one over 4 * 1024
                // * 1024 = 4,194,304 bytes is skipped, and no progress is reported for it.
                if (f1 == null || f1.Length == 0 || f1.Length > 4 * 1024 * 1024) continue; // ör: 4 MB sınırı koru

                // Looks up the first stored file referencing this product in the Products table,
                // so one product holds at most one image through this import.
                var fileResponse = await fileDataService.FirstOrDefaultAsync(o => o.ReferenceTable == "Products" && o.ReferenceId == productId.Value);

                // A failed lookup stops the whole import, leaving later files unprocessed. A
                // successful lookup with no match yields null and takes the create branch below.
                if (!fileResponse.TryGetData(out var file)) return;

                if (file == null)
                {
                    // The description embeds the product id. The MIME type is worked out from both
                    // the name and the bytes, and the full file content is stored with the entity.
                    var createFile = new FileEntity()
                    {
                        FileName = nameWithoutExtention,
                        FileSize = f1.Length,
                        FileDescription = $"{productId.Value} Ürün Id için ürün resmi",
                        FileExtension = Path.GetExtension(name),
                        FileGroupId = fg.Id,
                        ReferenceTable = "Products",
                        DisplayOrder = 0,
                        ReferenceId = productId.Value,
                        MimeType = FileExtensions.GetMimeType(name, f1),
                        FileContent = f1
                    };
                    await fileDataService.AddAsync(createFile, true);
                }
                else
                {
                    // Every field is overwritten with the new file's values, so the stored image
                    // is replaced completely, including its group and reference fields.
                    file.FileName = nameWithoutExtention;
                    file.FileSize = f1.Length;
                    file.FileDescription = $"{productId.Value} Ürün Id için ürün resmi";
                    file.FileExtension = Path.GetExtension(name);
                    file.FileGroupId = fg.Id;
                    file.ReferenceTable = "Products";
                    file.DisplayOrder = 0;
                    file.ReferenceId = productId.Value;
                    file.MimeType = FileExtensions.GetMimeType(name, f1);
                    file.FileContent = f1;

                    await fileDataService.UpdateAsync(file.Id, file, true);
                }

                // Only handled files are counted. With 10 files of which 2 have non-numeric names,
                // the last event reports 8 of 10.
                itemCounter++;
                Progress?.Invoke(this, new ProgressEventArgs("ProductImages", itemCounter, count));
            }

        }
        /// <summary>
        /// Turns the items into entities with action and writes them as plain INSERT ... VALUES
        /// statements through targetRawService, one statement per chunk. Nothing is inserted when
        /// items is empty.
        /// </summary>
        private async Task BuildAndExecuteSql<TItem, TEntity>(List<TItem> items, string targetDatabaseName, string targetSchemaName, string targetTableName, SqlServerRawService targetRawService, Func<TItem, TEntity> action) where TEntity : IEntity
        {
            var type = typeof(TEntity);
            // The column list comes from the entity type. The head and every row are built from
            // this same list, so values line up with column names.
            var columns = type.ToColumnItems();
            string columnNames = columns.ToColumnNames();
            // The INSERT head is built once and reused for every chunk.
            string sqlHead = EntityExtensions.BuildInsertHeadSql(targetDatabaseName, targetSchemaName, targetTableName, columnNames);
            var counter = 0;
            // Chunk splits the list into arrays of at most _chunkCount items. 2500 items give
            // chunks of 1000, 1000 and 500, so three statements are sent.
            foreach (var withQ in items.Chunk(_chunkCount))
            {
                var sb = new StringBuilder();
                sb.AppendLine(sqlHead + " VALUES");

                var countx = 0;
                foreach (var w in withQ)
                {
                    var ent = action.Invoke(w);
                    // Each entity is rendered to SQL value text from its parameters. The rendered
                    // values are placed directly in the statement text.
                    var par = ent.BuildParameters(type, columns);
                    string sql = par.ParametersToSqlString();
                    countx++;
                    counter++;
                    // Only the chunk's last row loses its trailing comma and gains a semicolon,
                    // which closes the VALUES list. Each row string is therefore expected to end
                    // with a comma.
                    if (countx == withQ.Count())
                    {
                        sql = sql.TrimEnd(',');
                        sql += ";";
                    }
                    sb.AppendLine(sql);
                    // counter runs across all chunks, so with 2500 items the final event reports
                    // 2500 of 2500. Events fire while a chunk is being built, before it is sent.
                    Progress?.Invoke(this, new ProgressEventArgs(targetTableName, counter, items.Count));
                }

                var wtf = sb.ToString();
                // If a chunk fails the method returns without sending later chunks. Chunks already
                // sent stay inserted, and no exception is thrown here.
                if (!(await targetRawService.ExecuteSql(wtf)).TryEnsureSuccess()) return;
            }
        }
    }
}
