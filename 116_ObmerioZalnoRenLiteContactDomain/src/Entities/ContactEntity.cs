using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;


namespace Obmerio.ZalnoRen.Lite.Contact.Domain.Entities
{
	/// <summary>
	/// Mapped to the "Contacts" table; the key columns come from ZalnoRenEntity, the contact fields
	/// are the ones the contact forms and the legacy import fill.
	/// </summary>
	[Table("Contacts")]
	public class ContactEntity : ZalnoRenEntity
	{
		public string? FullName { get; set; }

		public string? CompanyName { get; set; }

		public string? Phone { get; set; }

		public string? Mobile { get; set; }

		public string? EmailAddress { get; set; }

		public string? WebAddress { get; set; }

		public string? Remark { get; set; }
	}
}
