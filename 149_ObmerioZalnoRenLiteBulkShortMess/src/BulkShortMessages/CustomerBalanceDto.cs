/*
 * Holds one customer's contact, type, status, balance and last-message fields as a bindable row,
 * where the selection flag and the last message can be set after loading. Every setter stores the
 * value and raises PropertyChanged only when the new value differs from the stored one. A UI bound
 * to the object therefore refreshes just the property that changed.
 */
using System;
using System.ComponentModel;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;

public class CustomerBalanceDto : INotifyPropertyChanged
{
	public event PropertyChangedEventHandler? PropertyChanged;
	/// <summary>
	/// The null-conditional call means that setting a property with no subscribers only stores the
	/// value.
	/// </summary>
	protected void OnPropertyChanged(string propertyName) {PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));}

	private Guid id = default!;
	public Guid Id 
	{
		get { return id;}
		// Assigning the same Guid again changes nothing and raises no event.
		set { if (id != value) { id = value; OnPropertyChanged(nameof(Id));} }
	}
	
	private string? customerName;
	public string? CustomerName 
	{
		get { return customerName;}
		// Strings compare by content here, so an equal string from another source raises no event.
		set { if (customerName != value) { customerName = value; OnPropertyChanged(nameof(CustomerName));} }
	}
	
	private string? mobilePhone;
	public string? MobilePhone 
	{
		get { return mobilePhone;}
		set { if (mobilePhone != value) { mobilePhone = value; OnPropertyChanged(nameof(MobilePhone));} }
	}
	
	private string? phoneNumber;
	public string? PhoneNumber 
	{
		get { return phoneNumber;}
		set { if (phoneNumber != value) { phoneNumber = value; OnPropertyChanged(nameof(PhoneNumber));} }
	}
	
	private string? phoneNumber2;
	public string? PhoneNumber2 
	{
		get { return phoneNumber2;}
		set { if (phoneNumber2 != value) { phoneNumber2 = value; OnPropertyChanged(nameof(PhoneNumber2));} }
	}
	
	private string? faxNumber;
	public string? FaxNumber
	{
		get { return faxNumber;}
		set { if (faxNumber != value) { faxNumber = value; OnPropertyChanged(nameof(FaxNumber));} }
	}
	
	private string? customerType;
	public string? CustomerType 
	{
		get { return customerType;}
		set { if (customerType != value) { customerType = value; OnPropertyChanged(nameof(CustomerType));} }
	}
	
	private string? customerTypeText;
	public string? CustomerTypeText 
	{
		get { return customerTypeText;}
		set { if (customerTypeText != value) { customerTypeText = value; OnPropertyChanged(nameof(CustomerTypeText));} }
	}
	
	private string? customerStatu;
	public string? CustomerStatu 
	{
		get { return customerStatu;}
		set { if (customerStatu != value) { customerStatu = value; OnPropertyChanged(nameof(CustomerStatu));} }
	}
	
	private string? customerStatuText;
	public string? CustomerStatuText 
	{
		get { return customerStatuText;}
		set { if (customerStatuText != value) { customerStatuText = value; OnPropertyChanged(nameof(CustomerStatuText));} }
	}
	
	private DateTime? lastActivityDate;
	public DateTime? LastActivityDate 
	{
		get { return lastActivityDate;}
		// The nullable comparison treats two nulls as equal, and a change between null and a date
		// counts as a change.
		set { if (lastActivityDate != value) { lastActivityDate = value; OnPropertyChanged(nameof(LastActivityDate));} }
	}
	
	private DateTime? lastTransactionDate;
	public DateTime? LastTransactionDate 
	{
		get { return lastTransactionDate;}
		set { if (lastTransactionDate != value) { lastTransactionDate = value; OnPropertyChanged(nameof(LastTransactionDate));} }
	}
	
	private decimal? balance = default!;
	public decimal? Balance 
	{
		get { return balance;}
		// Decimal equality ignores scale: changing 1.0 to 1.00 counts as no change, so the stored
		// value keeps its old scale and no event fires.
		set { if (balance != value) { balance = value; OnPropertyChanged(nameof(Balance));} }
	}
	
	private bool? isSelected;
	/// <summary>
	/// These last three raise the event with literal names instead of nameof, so renaming a
	/// property means updating its string too.
	/// </summary>
	public bool? IsSelected { get { return isSelected; } set { if (isSelected != value) { isSelected = value; OnPropertyChanged("IsSelected"); } } }
	
	/// <summary>
	/// Starts null despite the non-nullable type and stays null until LastMessageContent is set.
	/// </summary>
	private string lastMessageContent = default!;
	public string LastMessageContent { get { return this.lastMessageContent; } set { if (this.lastMessageContent != value) { this.lastMessageContent = value; OnPropertyChanged("LastMessageContent"); } } }
	
	private DateTime? lastMessageDate;
	public DateTime? LastMessageDate { get { return this.lastMessageDate; } set { if (this.lastMessageDate != value) { this.lastMessageDate = value; OnPropertyChanged("LastMessageDate"); } } }

}
