using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Enums;

namespace Obmerio.ZalnoRen.Lite.Installment.Domain.Services;

/// <summary>
/// İdari oran (faiz) hesabı ve taksit planı üretimi için domain servisi.
/// </summary>
public static class InstallmentCalculator
{
    /// <summary>
    /// Oluşturma: toplam tutar CalculateTotalAmount ile hesaplanır ve vade sayısına bölünür.
    /// Yuvarlama artığı son taksitte eritilir → toplam = baseAmount + faiz tutarı.
    /// </summary>
    public static List<InstallmentEntity> Calculate(
        decimal baseAmount,
        int termCount,
        decimal monthlyInterestRate,
        DateTime startDate,
        InterestType interestType = InterestType.Simple)
    {
        if (termCount <= 0)
            throw new ArgumentOutOfRangeException(nameof(termCount));

        if (baseAmount <= 0)
            throw new ArgumentOutOfRangeException(nameof(baseAmount));

        // The total is already rounded to two decimals before it is split into terms.
        var totalAmount = CalculateTotalAmount(baseAmount, termCount, monthlyInterestRate, interestType);
        // Example: 1000.00 over 3 terms gives 333.33 per term, with a rounded sum of 999.99.
        var installmentAmount = Math.Round(totalAmount / termCount, 2);
        var roundedSum = installmentAmount * termCount;
        // Residual is the cent gap, 0.01 in the example, and may be negative when the per-term
        // amount was rounded up.
        var residual = Math.Round(totalAmount - roundedSum, 2);

        var result = new List<InstallmentEntity>();

        for (int i = 1; i <= termCount; i++)
        {
            // Only the last term takes the residual, so the amounts always add up to the total
            // exactly.
            var amount = i == termCount ? installmentAmount + residual : installmentAmount;

            result.Add(new InstallmentEntity
            {
                OrderNumber = i,
                DueDate = startDate.AddMonths(i - 1),
                Amount = amount,
                PaidAmount = 0,
                InstallmentStatus = "Pending_NotDue"
            });
        }

        return result;
    }

    /// <summary>
    /// Basit faizde toplam ödenecek tutar = baseAmount + baseAmount × (monthlyInterestRate / 100) × termCount.
    /// monthlyInterestRate parametresi aslında yüzde faiz değeridir (örn. 2.5 = %2.5).
    /// </summary>
    public static decimal CalculateTotalAmount(
        decimal baseAmount,
        int termCount,
        decimal monthlyInterestRate,
        InterestType interestType = InterestType.Simple)
    {
        // A zero or negative rate yields the base amount unrounded, with no interest.
        if (monthlyInterestRate <= 0)
            return baseAmount;

        // The rate arrives as a percentage, so 2.5 means 0.025.
        var rate = monthlyInterestRate / 100m;

        if (interestType == InterestType.Compound)
        {
            // Bileşik faiz: baseAmount × (1 + rate)^n
            return Math.Round(baseAmount * (decimal)Math.Pow((double)(1 + rate), termCount), 2);
        }

        // Ara toplama faizi: baseAmount × (1 + (faiz/100) × vadeAyı) — sabit toplam.
        return Math.Round(baseAmount * (1 + rate * termCount), 2);
    }
}
