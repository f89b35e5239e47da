using System.ComponentModel.DataAnnotations.Schema;

using Obmerio.ZalnoRen.Lite.Domain.Shared;


namespace Obmerio.ZalnoRen.Lite.Contact.Domain.Entities
{
	/// <summary>
	/// Mapped to the "Contacts" table; every column comes from ZalnoRenEntity, since no members are
	/// declared here.
	/// </summary>
	[Table("Contacts")]
	public class ContactEntity : ZalnoRenEntity
	{
	}
}
