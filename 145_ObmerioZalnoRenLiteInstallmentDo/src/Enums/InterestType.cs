namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Enums;

/// <summary>
/// The stored numeric values must stay fixed.
/// </summary>
public enum InterestType
{
    /// <summary>
    /// Basit faiz: her ay sabit faiz eklenir (A + (A × rate × n))
    /// </summary>
    Simple = 0,

    /// <summary>
    /// Bileşik faiz: her ay önceki toplam üzerinden faiz hesaplanır (A × (1 + rate)^n)
    /// </summary>
    Compound = 1
}
