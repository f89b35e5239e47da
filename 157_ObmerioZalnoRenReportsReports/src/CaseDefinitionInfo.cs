/*
 * Describes a case definition by id, code and name for report binding; IsActive can be set only
 * inside this assembly and starts false.
 */
using System;
using DevExpress.DataAccess.ObjectBinding;

namespace Obmerio.ZalnoRen.Reports.Reports
{
    [HighlightedClass()]
    public class CaseDefinitionInfo
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string CaseName { get; set; }
        public bool IsActive { get; internal set; }

        public CaseDefinitionInfo()
        {
        }
    }
}
