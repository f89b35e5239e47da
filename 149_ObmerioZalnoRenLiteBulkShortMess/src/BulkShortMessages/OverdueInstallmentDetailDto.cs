/*
 * Holds one overdue installment row with its customer, document, order number, due date, amounts
 * and balance. As in the per-customer balance type, only the selection flag and the last-message
 * fields raise PropertyChanged; the other members are plain auto-properties.
 */
using System;
using System.ComponentModel;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;

public class OverdueInstallmentDetailDto : INotifyPropertyChanged
{
	private bool? isSelected;
	private string? lastMessageContent;
	private DateTime? lastMessageDate;

	public event PropertyChangedEventHandler? PropertyChanged;
	protected void OnPropertyChanged(string propertyName) {PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));}

	public Guid Id { get; set; } = default!;
	/// <summary>
	/// Nullable, and default! leaves it null, so a row may carry no customer.
	/// </summary>
	public Guid? CustomerId { get; set; } = default!;
	public string? CustomerName { get; set; }
	public string? MobilePhone { get; set; }
	public string? PhoneNumber { get; set; }
	public string? PhoneNumber2 { get; set; }
	public string? FaxNumber { get; set; }
	public string? CustomerType { get; set; }
	public string? CustomerStatu { get; set; }
	public string? CustomerTypeText { get; set; }
	public string? CustomerStatuText { get; set; }
	public string? DocumentNumber { get; set; } = default!;
	public int OrderNumber { get; set; } = default!;
	public DateTime DueDate { get; set; }
	public decimal Amount { get; set; }
	public decimal PaidAmount { get; set; }
	/// <summary>
	/// Set on its own; nothing here derives it from Amount and PaidAmount.
	/// </summary>
	public decimal? Balance { get; set; }

	public bool? IsSelected 
	{ 
		get { return this.isSelected; } 
		set 
		{ 
			// Notifies only when the selection actually changes, including a change to or from
			// null.
			if (this.isSelected != value) 
			{ 
				this.isSelected = value; 
				OnPropertyChanged(nameof(IsSelected)); 
			} 
		} 
	}
	
	public string? LastMessageContent 
	{ 
		get { return this.lastMessageContent; } 
		set 
		{ 
			if (this.lastMessageContent != value) 
			{ 
				this.lastMessageContent = value; 
				OnPropertyChanged(nameof(LastMessageContent)); 
			} 
		} 
	}
	
	public DateTime? LastMessageDate 
	{ 
		get { return this.lastMessageDate; } 
		set 
		{ 
			if (this.lastMessageDate != value) 
			{ 
				this.lastMessageDate = value; 
				OnPropertyChanged(nameof(LastMessageDate)); 
			} 
		} 
	}
}
