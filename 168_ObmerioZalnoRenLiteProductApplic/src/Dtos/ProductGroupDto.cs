/*
 * Carries a product group's name and active flag as an int-keyed data transfer object.
 */
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos
{
    public class ProductGroupDto : Dto<int>
    {
        private string? groupName;
        /// <summary>
        /// Unlike ProductDto's fields, this one is non-nullable, so a new group reads as inactive
        /// until it is set.
        /// </summary>
        private bool isActive;

        public string? GroupName { get => groupName; set => SetProperty(ref groupName, value); }
        public bool IsActive { get => isActive; set => SetProperty(ref isActive, value); }
    }
}
