/*
 * Keeps the translated list of batch status codes: Draft, Sending, Completed and Cancelled. The
 * list is built on the first read of BatchStatus and rebuilt on every culture change. After each
 * build it is stored in VariablesCache under "BulkShortMessageBatchStatus". IsValid checks a code
 * against this list.
 */
using Obmerio.Core.Common;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.Common{
    public class BulkShortMessageBatchStatuManager: IManagerLoader
    {
      private List<BulkShortMessageStatuItem> batchStatus;
      
      /// <summary>
      /// Resolved on every access, so each Load uses the translation source the host returns at
      /// that moment.
      /// </summary>
      private Obmerio.Core.Common.ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
      private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();
      
      public List<BulkShortMessageStatuItem> BatchStatus 
      { 
          get
          {
            // Builds the list on the first read; assigning a list through the setter skips that
            // build.
            if(batchStatus==null){Load();}
                return this.batchStatus; 
          }
          set
          {
              this.batchStatus =value;
          }
        }

      public BulkShortMessageBatchStatuManager()
      {
        CultureManager.Changed += Culture_Changed;
      }

      private void Culture_Changed(object? sender, System.EventArgs e)
      {
        Load();
      }
      
      public void Load()
      {
        // Refills the existing list rather than replacing it, so a caller that already holds the
        // list from BatchStatus sees the new display names after a culture change.
        if(batchStatus==null){batchStatus=new List<BulkShortMessageStatuItem>();}
        batchStatus.Clear();
        batchStatus.Add(new BulkShortMessageStatuItem{ DisplayName=L["BulkShortMessageBatchStatu_Draft"], Code="Draft"}); 
        batchStatus.Add(new BulkShortMessageStatuItem{ DisplayName=L["BulkShortMessageBatchStatu_Sending"], Code="Sending"}); 
        batchStatus.Add(new BulkShortMessageStatuItem{ DisplayName=L["BulkShortMessageBatchStatu_Completed"], Code="Completed"}); 
        batchStatus.Add(new BulkShortMessageStatuItem{ DisplayName=L["BulkShortMessageBatchStatu_Cancelled"], Code="Cancelled"}); 
        
        VariablesCache.Instance.Set<List<BulkShortMessageStatuItem>>("BulkShortMessageBatchStatus",batchStatus);


      }

      public bool IsValid(string code)
      {
              if(string.IsNullOrEmpty(code)){return false;}
                // Lowercases both sides, so "draft" matches "Draft"; null or empty codes were
                // rejected above.
                return BatchStatus.Any(w => w.Code.ToLower() == code.ToLower());
      }
      
      
    }
}
