/*
 * Holds a product brand's name and active flag, both written through SetProperty. It derives from
 * Dto<int> rather than ValidatableDto, and sets up no validation.
 */
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos
{
    public class ProductBrandDto : Dto<int>
    {
        string brandName;

        bool isActive;

        public string BrandName
        {
            get => brandName;
            set => SetProperty(ref brandName, value);
        }

        public bool IsActive
        {
            get => isActive;
            set => SetProperty(ref isActive, value);
        }
    }
}
