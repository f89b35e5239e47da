/*
 * Takes contact and note records through add, edit, list and delete on hosts from ContactHost, on
 * SQLite and, when available, PostgreSQL. ContactsAsync and NotesAsync hold the flows, so the
 * SQLite tests and the single PostgreSQL test share them, and both build their list queries with
 * ListRequest. The last two tests check that editing or deleting a missing contact changes
 * nothing, and which contact form fields are required.
 */
using Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Contacts;
using Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Notes;
using Telerik.DataSource;
using ZalnoRen.Tests.Shared;
using Xunit;

namespace ZalnoRen.Tests.Contact;

[Collection("HostManager")]
public class ContactTests
{
    /// <summary>
    /// The request the main window's list sends (page 1, no page size) with its quick filter: the
    /// text searched in each of the list's fields.
    /// </summary>
    internal static DataSourceRequest ListRequest(string text, params string[] fields)
    {
        // Or joins the field filters, so a row is kept when any one field contains the text; for
        // example, ListRequest("x", "FullName", "CompanyName") yields two Contains filters, either
        // of which may match.
        var quickFilter = new CompositeFilterDescriptor { LogicalOperator = FilterCompositionLogicalOperator.Or, FilterDescriptors = [] };
        foreach (var field in fields)
            quickFilter.FilterDescriptors.Add(new FilterDescriptor(field, FilterOperator.Contains, text) { MemberType = typeof(string) });
        return new DataSourceRequest { Page = 1, PageSize = 0, Filters = [quickFilter] };
    }

    private static async Task ContactsAsync(ZalnoRenTestHost host)
    {
        var contacts = host.Resolve<IContactAppService>();
        var added = await contacts.AddAsync(new CreateContactInput { FullName = "Ayşe Demir", CompanyName = "Demir Ltd", Phone = "0212 555 00 00" });
        Assert.True(added.IsSuccess, added.Exception?.ToString());
        Assert.True((await contacts.AddAsync(new CreateContactInput { FullName = "Ali Kaya", Phone = "0312 444 11 22" })).IsSuccess);
        var id = added.Data!.Id;

        var edited = await contacts.UpdateAsync(id, new UpdateContactInput { Id = id, FullName = "Ayşe Demir", CompanyName = "Demir AŞ", Phone = "0212 555 00 01", EmailAddress = "ayse@demir.example" });
        Assert.True(edited.IsSuccess, edited.Exception?.ToString());

        // Only the first contact has the search text in any of the four fields, so exactly one row
        // is expected; the response wraps a DataSourceResult whose Data is cast back to rows.
        var list = (await contacts.GetListAsync(ListRequest("Demir", "FullName", "CompanyName", "Phone", "Remark"))).Data!;
        var row = Assert.IsType<ContactDto>(Assert.Single(list.Data!.Cast<object>()));
        // InternalId is 1 on a fresh database because this contact was added first, and the row
        // shows the edited values rather than the original ones.
        Assert.Equal((id, 1, "Demir AŞ", "0212 555 00 01", "ayse@demir.example"), (row.Id, row.InternalId, row.CompanyName, row.Phone, row.EmailAddress));

        // DeleteAsync reports success through Data being true.
        Assert.True((await contacts.DeleteAsync(id)).Data);
        Assert.Equal(["Ali Kaya"], (await contacts.GetAllAsync()).Data!.Select(c => c.FullName));
    }

    private static async Task NotesAsync(ZalnoRenTestHost host)
    {
        var notes = host.Resolve<INoteAppService>();
        var added = await notes.AddAsync(new CreateNoteInput { Remark = "Kargo yarın gelecek" });
        Assert.True(added.IsSuccess, added.Exception?.ToString());
        Assert.True((await notes.AddAsync(new CreateNoteInput { Remark = "Kasa sayımı" })).IsSuccess);
        var id = added.Data!.Id;

        // The edited remark contains a CR LF pair.
        Assert.True((await notes.UpdateAsync(id, new UpdateNoteInput { Id = id, Remark = "Kargo\r\npazartesi gelecek" })).IsSuccess);

        var row = Assert.IsType<NoteDto>(Assert.Single((await notes.GetListAsync(ListRequest("Kargo", "Remark"))).Data!.Data!.Cast<object>()));
        // DisplayRemark is expected with a space in place of each of the two line-break
        // characters.
        Assert.Equal((id, 1, "Kargo  pazartesi gelecek"), (row.Id, row.InternalId, row.DisplayRemark));

        Assert.True((await notes.DeleteAsync(id)).Data);
        Assert.Equal(["Kasa sayımı"], (await notes.GetAllAsync()).Data!.Select(n => n.Remark));
    }

    [Fact]
    public async Task A_contact_is_added_edited_listed_and_deleted()
    {
        using var host = await ContactHost.SqliteAsync();
        await ContactsAsync(host);
    }

    [Fact]
    public async Task A_note_is_added_edited_listed_and_deleted()
    {
        using var host = await ContactHost.SqliteAsync();
        await NotesAsync(host);
    }

    [Fact]
    public async Task Contacts_and_notes_on_postgresql()
    {
        using var host = await ContactHost.PostgreSqlAsync();
        // Without a PostgreSQL host the test ends here and passes; otherwise both flows run on the
        // one database, notes after contacts.
        if (host is null) return;
        await ContactsAsync(host);
        await NotesAsync(host);
    }

    [Fact]
    public async Task Editing_or_deleting_a_contact_that_is_gone_fails_and_changes_nothing()
    {
        using var host = await ContactHost.SqliteAsync();
        var contacts = host.Resolve<IContactAppService>();
        Assert.True((await contacts.AddAsync(new CreateContactInput { FullName = "Ali Kaya", Phone = "1" })).IsSuccess);
        // A random Guid that no row has.
        var gone = Guid.NewGuid();

        var edited = await contacts.UpdateAsync(gone, new UpdateContactInput { Id = gone, FullName = "Veli", Phone = "2" });
        var deleted = await contacts.DeleteAsync(gone);

        Assert.False(edited.IsSuccess);
        // A failed update returns no data.
        Assert.Null(edited.Data);
        Assert.False(deleted.IsSuccess);
        // The existing contact is untouched by either call.
        Assert.Equal(["Ali Kaya"], (await contacts.GetAllAsync()).Data!.Select(c => c.FullName));
    }

    [Fact]
    public async Task A_contact_form_needs_a_name_and_a_phone_and_nothing_else()
    {
        using var host = await ContactHost.SqliteAsync();
        // A name of only a space counts as empty, the same as an empty phone.
        var form = new CreateContactInput { FullName = " ", Phone = "" };
        // Validation runs only after InitializeAsync, the order every validatable input in these
        // tests follows.
        await form.InitializeAsync();
        await form.ValidateAsync();
        Assert.False(form.IsValid);
        // Each message is the bare key, which is what KeyTranslations returns here; EmailAddress
        // has no message at all, with null folded to "" for the comparison.
        Assert.Equal(("FieldCantBeNullOrEmpty", "FieldCantBeNullOrEmpty", ""), (form["FullName"], form["Phone"], form["EmailAddress"] ?? ""));

        form.FullName = "Ali Kaya";
        form.Phone = "0312 444 11 22";
        await form.ValidateAsync();
        Assert.True(form.IsValid);
    }
}
