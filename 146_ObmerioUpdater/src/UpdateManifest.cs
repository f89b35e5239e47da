/*
 * Records that map an update manifest JSON document through System.Text.Json, matching each
 * property to the JSON name in its attribute. The top-level manifest holds the version, release
 * time, Turkish and English texts and links, and optional full bundle, patch and MSI entries, each
 * indexed by architecture and language. Version strings stay as raw text and are parsed on demand.
 */
using System;
using System.Text.Json.Serialization;

namespace Obmerio.Updater
{
    /// <summary>
    /// Güncelleme manifest JSON dosyasını temsil eder.
    /// </summary>
    public sealed record UpdateManifest(
        [property: JsonPropertyName("version")] string Version,
        [property: JsonPropertyName("releaseTime")] DateTimeOffset? ReleaseTime,
        [property: JsonPropertyName("titleTr")] string? TitleTr,
        [property: JsonPropertyName("titleEn")] string? TitleEn,
        [property: JsonPropertyName("descriptionTr")] string? DescriptionTr,
        [property: JsonPropertyName("descriptionEn")] string? DescriptionEn,
        [property: JsonPropertyName("licenseUrlTr")] Uri? LicenseUrlTr,
        [property: JsonPropertyName("licenseUrlEn")] Uri? LicenseUrlEn,
        [property: JsonPropertyName("summaryUrlTr")] Uri? SummaryUrlTr,
        [property: JsonPropertyName("summaryUrlEn")] Uri? SummaryUrlEn,
        [property: JsonPropertyName("bundle")] UpdatePackage? Bundle,
        [property: JsonPropertyName("patch")] UpdatePatchPackage? Patch,
        [property: JsonPropertyName("msiUrlX64Tr")] UpdatePackageWithNotes? MsiUrlX64Tr,
        [property: JsonPropertyName("msiUrlX86Tr")] UpdatePackageWithNotes? MsiUrlX86Tr,
        [property: JsonPropertyName("msiUrlX64En")] UpdatePackageWithNotes? MsiUrlX64En,
        [property: JsonPropertyName("msiUrlX86En")] UpdatePackageWithNotes? MsiUrlX86En
    )
    {
        /// <summary>
        /// Recomputed on each read. A null or malformed string such as "1.2-beta" yields 0.0.0,
        /// which sorts below any real version. The type name is written as System.Version because
        /// the string property Version hides it here.
        /// </summary>
        public System.Version ParsedVersion =>
            System.Version.TryParse(Version, out var v) ? v : new System.Version(0, 0, 0);
    }

    /// <summary>
    /// Full download with separate Turkish and English notes links.
    /// </summary>
    public sealed record UpdatePackage(
        [property: JsonPropertyName("downloadUrl")] Uri? DownloadUrl,
        [property: JsonPropertyName("notesUrlTr")] Uri? NotesUrlTr,
        [property: JsonPropertyName("notesUrlEn")] Uri? NotesUrlEn
    );

    /// <summary>
    /// Patch download whose FromVersion is kept as text and parsed below.
    /// </summary>
    public sealed record UpdatePatchPackage(
        [property: JsonPropertyName("downloadUrl")] Uri? DownloadUrl,
        [property: JsonPropertyName("fromVersion")] string? FromVersion,
        [property: JsonPropertyName("notesUrlTr")] Uri? NotesUrlTr,
        [property: JsonPropertyName("notesUrlEn")] Uri? NotesUrlEn
    )
    {
        /// <summary>
        /// Same 0.0.0 fallback as ParsedVersion. Plain Version refers to the type here because this
        /// record has no member of that name.
        /// </summary>
        public Version ParsedFromVersion =>
            Version.TryParse(FromVersion, out var v) ? v : new Version(0, 0, 0);
    }

    /// <summary>
    /// Has a single notes link because the manifest property holding it already fixes the language.
    /// </summary>
    public sealed record UpdatePackageWithNotes(
        [property: JsonPropertyName("downloadUrl")] Uri? DownloadUrl,
        [property: JsonPropertyName("notesUrl")] Uri? NotesUrl
    );
}
