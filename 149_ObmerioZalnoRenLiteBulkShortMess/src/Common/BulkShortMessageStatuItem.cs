/*
 * Pairs a fixed status Code with its translated DisplayName for display.
 */
namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.Common;

    public class BulkShortMessageStatuItem{
        public string DisplayName { get; set; } = null!;
        public string Code { get; set; } = null!;
        
    }
