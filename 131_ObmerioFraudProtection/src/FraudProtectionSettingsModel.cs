/*
 * Bindable settings model holding a fraud-info sharing flag and an optional last-synchronization
 * time; both setters pass their backing field by reference to the inherited SetProperty.
 */
using System;
using Obmerio.Core.ViewModels;

namespace Obmerio.FraudProtection;

public class FraudProtectionSettingsModel : BindableBase
{
	private bool allowShareFraudInfo;

	public bool AllowShareFraudInfo
	{
		get => allowShareFraudInfo;
		set => SetProperty(ref allowShareFraudInfo, value);
	}

	private DateTime? lastFraudInfoSynchronizationDate;

	public DateTime? LastFraudInfoSynchronizationDate
	{
		get => lastFraudInfoSynchronizationDate;
		set => SetProperty(ref lastFraudInfoSynchronizationDate, value);
	}
}
