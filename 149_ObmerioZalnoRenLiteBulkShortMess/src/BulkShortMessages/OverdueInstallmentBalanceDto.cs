/*
 * Holds a per-customer total of overdue installments, with contact and status fields, a count, a
 * balance and the oldest due date. Only the selection flag and the last-message fields notify on
 * change; the rest are plain properties.
 */
using System;
using System.ComponentModel;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;

public class OverdueInstallmentBalanceDto : INotifyPropertyChanged
{
	private bool? isSelected;
	private string? lastMessageContent;
	private DateTime? lastMessageDate;

	public event PropertyChangedEventHandler? PropertyChanged;
	protected void OnPropertyChanged(string propertyName) {PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));}

	/// <summary>
	/// Auto-properties raise no PropertyChanged, so a view bound through that event is not told
	/// when these values change after binding.
	/// </summary>
	public Guid Id { get; set; }
	
	public string? CustomerName { get; set; }
	
	public string? MobilePhone { get; set; }
	
	public string? PhoneNumber { get; set; }
	
	public string? PhoneNumber2 { get; set; }
	
	public string? FaxNumber { get; set; }
	
	public string? CustomerType { get; set; }
	
	public string? CustomerStatu { get; set; }
	
	public string? CustomerTypeText { get; set; }
	
	public string? CustomerStatuText { get; set; }
	
	/// <summary>
	/// Zero unless set, because it is a non-nullable int.
	/// </summary>
	public int OverdueCount { get; set; }
	
	public decimal? Balance { get; set; }
	
	public DateTime? OldestDueDate { get; set; }

	public bool? IsSelected 
	{ 
		get { return this.isSelected; } 
		set 
		{ 
			// Raises only on a real change, so setting the same value twice notifies once.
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
