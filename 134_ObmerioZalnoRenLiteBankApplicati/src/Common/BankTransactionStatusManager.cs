/*
 * Maintains the localized list of transaction statuses Draft, Posted, Cancelled and Reversed, each
 * a fixed code with a translated display name. The list loads lazily on first read of
 * BankTransactionStatuses, reloads whenever CultureManager raises Changed, and is published to
 * VariablesCache under "BankTransactionStatuses". IsValid tests a code against the list
 * case-insensitively.
 */
using Obmerio.Core.Common;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Common
{
    public class BankTransactionStatusManager : IManagerLoader
    {
        private List<BankOptionItem> bankTransactionStatuses;
        ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();
        public List<BankOptionItem> BankTransactionStatuses
        {
            get
            {
                if (bankTransactionStatuses == null)
                {
                    Load();
                }
                return this.bankTransactionStatuses;
            }
            set
            {
                bankTransactionStatuses = value;
            }
        }
        /// <summary>
        /// L is captured once from HostManager as the instance is constructed.
        /// </summary>
        ITranslationSource L = HostManager.GetRequiredService<ITranslationSource>();
        public BankTransactionStatusManager()
        {
            // Every instance registers its own handler, so each one rebuilds on a culture change.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, System.EventArgs e)
        {
            Load();
        }
        /// <summary>
        /// Clears and refills the existing list in place. The codes never change, only the display
        /// names are re-read through L.
        /// </summary>
        public void Load()
        {
            if (bankTransactionStatuses == null)
            {
                bankTransactionStatuses = new List<BankOptionItem>();
            }
            bankTransactionStatuses.Clear();

            bankTransactionStatuses.Add(new() { DisplayName = L["BankTransactionStatus_Draft"], Code = "Draft" });
            bankTransactionStatuses.Add(new() { DisplayName = L["BankTransactionStatus_Posted"], Code = "Posted" });
            bankTransactionStatuses.Add(new() { DisplayName = L["BankTransactionStatus_Cancelled"], Code = "Cancelled" });
            bankTransactionStatuses.Add(new() { DisplayName = L["BankTransactionStatus_Reversed"], Code = "Reversed" });

            VariablesCache.Instance.Set("BankTransactionStatuses", bankTransactionStatuses);
        }
        /// <summary>
        /// Triggers a load through the property if needed. "posted" matches "Posted", and null or
        /// "" returns false without touching the list.
        /// </summary>
        public bool IsValid(string? code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            return BankTransactionStatuses.Any(w => w.Code.Equals(code, System.StringComparison.OrdinalIgnoreCase));
        }
    }
}
