/*
 * Keeps the translated list of item status codes: Waiting, Success and Failed. The list is built
 * on the first read of ItemStatus, rebuilt on each culture change, and stored in VariablesCache
 * under "BulkShortMessageItemStatus" after every build. IsValid checks codes against it.
 */
using Obmerio.Core.Common;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.Common{
    public class BulkShortMessageItemStatuManager: IManagerLoader
    {
      private List<BulkShortMessageStatuItem> itemStatus;
      
      private Obmerio.Core.Common.ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
      private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();
      
      public List<BulkShortMessageStatuItem> ItemStatus 
      { 
          get
          {
            if(itemStatus==null){Load();}
                return this.itemStatus; 
          }
          set
          {
              this.itemStatus =value;
          }
        }

      public BulkShortMessageItemStatuManager()
      {
        // Subscribes at construction, so the culture manager must be resolvable from HostManager
        // when this object is created.
        CultureManager.Changed += Culture_Changed;
      }

      private void Culture_Changed(object? sender, System.EventArgs e)
      {
        Load();
      }
      
      public void Load()
      {
        // Clears and refills the same list object, which keeps references taken from ItemStatus
        // current.
        if(itemStatus==null){itemStatus=new List<BulkShortMessageStatuItem>();}
        itemStatus.Clear();
        itemStatus.Add(new BulkShortMessageStatuItem{ DisplayName=L["BulkShortMessageItemStatu_Waiting"], Code="Waiting"}); 
        itemStatus.Add(new BulkShortMessageStatuItem{ DisplayName=L["BulkShortMessageItemStatu_Success"], Code="Success"}); 
        itemStatus.Add(new BulkShortMessageStatuItem{ DisplayName=L["BulkShortMessageItemStatu_Failed"], Code="Failed"}); 
        
        VariablesCache.Instance.Set<List<BulkShortMessageStatuItem>>("BulkShortMessageItemStatus",itemStatus);


      }

      public bool IsValid(string code)
      {
              // Null or empty codes are never valid.
              if(string.IsNullOrEmpty(code)){return false;}
                // Matches case-insensitively through ToLower, so "SUCCESS" counts as valid.
                return ItemStatus.Any(w => w.Code.ToLower() == code.ToLower());
      }
      
      
    }
}
