/*
 * Reads every row of the main.clients table through a caller-supplied database and transaction and
 * turns each row into a ClientsRow. The select list fixes the column order, and the local mapper
 * reads fields by ordinal position, so the two must stay in step. Columns that may hold NULL are
 * checked with IsDBNull before being read, while the rest are read directly. The whole result set
 * is buffered into a list before the method returns.
 */
using Microsoft.Data.SqlClient;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos;
using System.Data.Common;

namespace Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.SqlServer
{
    /// <summary>
    /// Database queries
    /// </summary>
    public static class Queries
    {
        /// <summary>
        /// Get all rows from main.clients
        /// </summary>
        public static async Task<IReadOnlyList<ClientsRow>> GetClientsRowsAsync(SqlDatabase database, SqlTransaction transaction)
        {
            // The command is disposed when the method returns, which happens only after the loop
            // below has consumed every row.
            await using var command = database.CreateCommand();
            // Column positions here are the contract with createItem: kh_id is ordinal 0 and
            // tenant_id is ordinal 71, for 72 columns in all. Inserting or removing a column in
            // the middle shifts every later index in the mapper. With no order by clause, rows
            // come back in whatever order the server chooses.
            command.CommandText = @"
                select
                      [kh_id]
                    , [kh_user_id]
                    , [kh_ad]
                    , [kh_soyad]
                    , [kh_firma]
                    , [kh_adres]
                    , [kh_tel1]
                    , [kh_tel2]
                    , [kh_faks]
                    , [kh_mail]
                    , [bakiye]
                    , [grup]
                    , [aktif]
                    , [iliski]
                    , [toplam_fatura]
                    , [toplam_odeme]
                    , [toplam_iade]
                    , [sehir]
                    , [ulke]
                    , [notlar]
                    , [vd]
                    , [tcvno]
                    , [ziyaret]
                    , [ziyaret_tarih]
                    , [ziyaret_zaman]
                    , [avatar]
                    , [vergi_dairesi]
                    , [vergi_no]
                    , [updated_date]
                    , [created_date]
                    , [ozel_kod]
                    , [kh_code]
                    , [banka_iban]
                    , [kh_cadde]
                    , [kh_sokak]
                    , [kh_kapino]
                    , [kh_apartmanadi]
                    , [kh_apartnumarasi]
                    , [kh_ilcesi]
                    , [hizmet_verilen_yer]
                    , [enlem]
                    , [boylam]
                    , [konum_notlar]
                    , [online_satis_aktif]
                    , [bayi]
                    , [kategori]
                    , [paket_id]
                    , [paket_baslangic]
                    , [paket_bitis]
                    , [paket_donem]
                    , [is_active]
                    , [group_id]
                    , [paket_fiyat]
                    , [paket_fiyat_doviz_code]
                    , [paket_alinma_tarihi]
                    , [indirim_ust_limit]
                    , [indirim_oran]
                    , [store_key]
                    , [cari_tipi]
                    , [website_url]
                    , [access_key]
                    , [facebook]
                    , [twitter]
                    , [kh_type]
                    , [fiyatlandirma_doviz]
                    , [kur_farki_kalemi_aktif]
                    , [para_yuvarlama_duzey]
                    , [kdv_dahil]
                    , [nacekare_secenek]
                    , [nacekare]
                    , [parent_id]
                    , [tenant_id]
                from [main].[clients]
            ";
            // The transaction is chosen by the caller, and the importer passes null, so the read
            // runs without one. SqlClient requires this to match any transaction already open on
            // the same connection.
            command.Transaction = transaction;
            // The reader is forward-only, so each row must be mapped while it is current.
            var reader = await command.ExecuteReaderAsync();

            // An empty table yields an empty list rather than null.
            var list = new List<ClientsRow>();
            // ReadAsync advances one row at a time and returns false after the last row, which
            // ends the loop.
            while (await reader.ReadAsync())
            {
                // Mapping happens inside the loop because the reader's column values are only
                // valid while it is positioned on this row.
                var item = createItem(reader);
                list.Add(item);
            }
            // The list is returned as IReadOnlyList, so callers receive it without an add or
            // remove method.
            return list;

            // As a static local function it cannot capture locals, so it depends only on the
            // reader's current row and the ordinal layout of the select list above.
            static ClientsRow createItem(DbDataReader reader)
            {
                // Columns guarded by IsDBNull map NULL to null, while unguarded ones such as 0
                // kh_id, 10 bakiye, 11 grup, 58 cari_tipi and 63 kh_type assume a value, and a
                // NULL there makes the typed getter throw and aborts the whole read. For example,
                // a row with a NULL kh_ad gives Kh_ad null, but a NULL grup fails at
                // GetString(11). Each getter must match the column's SQL type, and GetString
                // succeeds only on character data, so the date-named columns are expected to be
                // stored as text.
                var item = new ClientsRow
                {
                    Kh_id = reader.GetInt32(0),
                    Kh_user_id = reader.GetInt32(1),
                    Kh_ad = reader.IsDBNull(2) ? null : reader.GetString(2),
                    Kh_soyad = reader.IsDBNull(3) ? null : reader.GetString(3),
                    Kh_firma = reader.IsDBNull(4) ? null : reader.GetString(4),
                    Kh_adres = reader.IsDBNull(5) ? null : reader.GetString(5),
                    Kh_tel1 = reader.IsDBNull(6) ? null : reader.GetString(6),
                    Kh_tel2 = reader.IsDBNull(7) ? null : reader.GetString(7),
                    Kh_faks = reader.IsDBNull(8) ? null : reader.GetString(8),
                    Kh_mail = reader.IsDBNull(9) ? null : reader.GetString(9),
                    Bakiye = reader.GetDecimal(10),
                    Grup = reader.GetString(11),
                    Aktif = reader.IsDBNull(12) ? null : reader.GetInt32(12),
                    Iliski = reader.GetInt32(13),
                    Toplam_fatura = reader.IsDBNull(14) ? null : reader.GetDecimal(14),
                    Toplam_odeme = reader.IsDBNull(15) ? null : reader.GetDecimal(15),
                    Toplam_iade = reader.IsDBNull(16) ? null : reader.GetDecimal(16),
                    Sehir = reader.IsDBNull(17) ? null : reader.GetString(17),
                    Ulke = reader.IsDBNull(18) ? null : reader.GetString(18),
                    Notlar = reader.IsDBNull(19) ? null : reader.GetString(19),
                    Vd = reader.IsDBNull(20) ? null : reader.GetString(20),
                    Tcvno = reader.IsDBNull(21) ? null : reader.GetString(21),
                    Ziyaret = reader.IsDBNull(22) ? null : reader.GetInt32(22),
                    Ziyaret_tarih = reader.IsDBNull(23) ? null : reader.GetString(23),
                    Ziyaret_zaman = reader.IsDBNull(24) ? null : reader.GetString(24),
                    Avatar = reader.IsDBNull(25) ? null : reader.GetString(25),
                    Vergi_dairesi = reader.IsDBNull(26) ? null : reader.GetString(26),
                    Vergi_no = reader.IsDBNull(27) ? null : reader.GetString(27),
                    Updated_date = reader.IsDBNull(28) ? null : reader.GetString(28),
                    Created_date = reader.IsDBNull(29) ? null : reader.GetString(29),
                    Ozel_kod = reader.IsDBNull(30) ? null : reader.GetString(30),
                    Kh_code = reader.IsDBNull(31) ? null : reader.GetString(31),
                    Banka_iban = reader.IsDBNull(32) ? null : reader.GetString(32),
                    Kh_cadde = reader.IsDBNull(33) ? null : reader.GetString(33),
                    Kh_sokak = reader.IsDBNull(34) ? null : reader.GetString(34),
                    Kh_kapino = reader.IsDBNull(35) ? null : reader.GetString(35),
                    Kh_apartmanadi = reader.IsDBNull(36) ? null : reader.GetString(36),
                    Kh_apartnumarasi = reader.IsDBNull(37) ? null : reader.GetString(37),
                    Kh_ilcesi = reader.IsDBNull(38) ? null : reader.GetString(38),
                    Hizmet_verilen_yer = reader.IsDBNull(39) ? null : reader.GetString(39),
                    Enlem = reader.IsDBNull(40) ? null : reader.GetString(40),
                    Boylam = reader.IsDBNull(41) ? null : reader.GetString(41),
                    Konum_notlar = reader.IsDBNull(42) ? null : reader.GetString(42),
                    Online_satis_aktif = reader.GetInt32(43),
                    Bayi = reader.GetInt32(44),
                    Kategori = reader.IsDBNull(45) ? null : reader.GetByte(45),
                    Paket_id = reader.GetInt32(46),
                    Paket_baslangic = reader.IsDBNull(47) ? null : reader.GetString(47),
                    Paket_bitis = reader.IsDBNull(48) ? null : reader.GetString(48),
                    Paket_donem = reader.GetInt32(49),
                    Is_active = reader.GetInt32(50),
                    Group_id = reader.IsDBNull(51) ? null : reader.GetInt32(51),
                    Paket_fiyat = reader.IsDBNull(52) ? null : reader.GetDecimal(52),
                    Paket_fiyat_doviz_code = reader.IsDBNull(53) ? null : reader.GetString(53),
                    Paket_alinma_tarihi = reader.IsDBNull(54) ? null : reader.GetString(54),
                    Indirim_ust_limit = reader.IsDBNull(55) ? null : reader.GetDecimal(55),
                    Indirim_oran = reader.IsDBNull(56) ? null : reader.GetDecimal(56),
                    Store_key = reader.IsDBNull(57) ? null : reader.GetString(57),
                    Cari_tipi = reader.GetByte(58),
                    Website_url = reader.IsDBNull(59) ? null : reader.GetString(59),
                    Access_key = reader.IsDBNull(60) ? null : reader.GetString(60),
                    Facebook = reader.IsDBNull(61) ? null : reader.GetString(61),
                    Twitter = reader.IsDBNull(62) ? null : reader.GetString(62),
                    Kh_type = reader.GetByte(63),
                    Fiyatlandirma_doviz = reader.IsDBNull(64) ? null : reader.GetString(64),
                    Kur_farki_kalemi_aktif = reader.GetInt32(65),
                    Para_yuvarlama_duzey = reader.IsDBNull(66) ? null : reader.GetString(66),
                    Kdv_dahil = reader.IsDBNull(67) ? null : reader.GetByte(67),
                    Nacekare_secenek = reader.GetInt32(68),
                    Nacekare = reader.GetInt32(69),
                    Parent_id = reader.IsDBNull(70) ? null : reader.GetInt32(70),
                    Tenant_id = reader.IsDBNull(71) ? null : reader.GetInt32(71),
                };
                // The populated row goes back to the loop, which appends it in read order.
                return item;
            }
        }
    }
}
