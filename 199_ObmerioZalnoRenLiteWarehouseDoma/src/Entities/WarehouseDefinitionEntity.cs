/*
 * Entity mapped to the WarehouseDefinitions table, holding one warehouse's code, name, type,
 * default flag, location, contact, status and timestamps as plain settable properties.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;

[Table("WarehouseDefinitions")]
public class WarehouseDefinitionEntity : ZalnoRenEntity
{
    public WarehouseDefinitionEntity()
    {
    }

    /// <summary>
    /// Only Code (50 characters) and Name (200) carry length limits; the other strings have none
    /// here.
    /// </summary>
    [MaxLength(50)]
    public string? Code { get; set; }

    [MaxLength(200)]
    public string? Name { get; set; }

    /// <summary>
    /// "Central", "Branch" or "Virtual" (WarehouseTypeManager).
    /// </summary>
    public string? WarehouseType { get; set; }

    /// <summary>
    /// Non-nullable, so a new instance starts with false.
    /// </summary>
    public bool IsDefault { get; set; }

    public string? Address { get; set; }

    public Guid? ProvinceId { get; set; }

    public Guid? DistrictId { get; set; }

    public string? ResponsibleName { get; set; }

    public string? Phone { get; set; }

    /// <summary>
    /// "Active" or "Passive" (WarehouseStatuManager).
    /// </summary>
    public string? WarehouseStatu { get; set; }

    public string? Description { get; set; }

    public DateTime? CreatedDate { get; set; }

    public DateTime? UpdatedDate { get; set; }
}
