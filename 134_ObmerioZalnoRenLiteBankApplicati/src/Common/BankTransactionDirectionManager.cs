/*
 * Maintains the localized list of transaction directions In, Out and Neutral, pairing each fixed
 * code with a translated name. The list is filled on first read of BankTransactionDirections,
 * refilled on every CultureManager.Changed, and stored in VariablesCache under
 * "BankTransactionDirections". IsValid matches a code against it without regard to case.
 */
using Obmerio.Core.Common;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Common
{
    public class BankTransactionDirectionManager : IManagerLoader
    {
        private List<BankOptionItem> bankTransactionDirections;
        ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();
        public List<BankOptionItem> BankTransactionDirections
        {
            get
            {
                if (bankTransactionDirections == null)
                {
                    Load();
                }
                return this.bankTransactionDirections;
            }
            set
            {
                bankTransactionDirections = value;
            }
        }
        /// <summary>
        /// Resolved once, when the instance is created, while CultureManager is looked up on each
        /// access.
        /// </summary>
        ITranslationSource L = HostManager.GetRequiredService<ITranslationSource>();
        public BankTransactionDirectionManager()
        {
            // The subscription ties this instance to culture changes for as long as the event
            // source holds it.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, System.EventArgs e)
        {
            Load();
        }
        /// <summary>
        /// Keeps the same list object across reloads: it clears it and adds the three items again.
        /// Holders of the list, including the cache, see the refreshed names.
        /// </summary>
        public void Load()
        {
            if (bankTransactionDirections == null)
            {
                bankTransactionDirections = new List<BankOptionItem>();
            }
            bankTransactionDirections.Clear();

            bankTransactionDirections.Add(new() { DisplayName = L["BankTransactionDirection_In"], Code = "In" });
            bankTransactionDirections.Add(new() { DisplayName = L["BankTransactionDirection_Out"], Code = "Out" });
            bankTransactionDirections.Add(new() { DisplayName = L["BankTransactionDirection_Neutral"], Code = "Neutral" });

            VariablesCache.Instance.Set("BankTransactionDirections", bankTransactionDirections);
        }
        /// <summary>
        /// Null or "" returns false. "out" matches "Out", while " " reaches the lookup and finds no
        /// match.
        /// </summary>
        public bool IsValid(string? code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            return BankTransactionDirections.Any(w => w.Code.Equals(code, System.StringComparison.OrdinalIgnoreCase));
        }
    }
}
