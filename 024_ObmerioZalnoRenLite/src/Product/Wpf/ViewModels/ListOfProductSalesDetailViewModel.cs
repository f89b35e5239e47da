/*
 * Narrows the product sales detail list before the generic list view model loads it.
 * OnEntityFilter appends up to three filters to the shared entityDataSourceRequest: the date
 * range, then an exact user name, then an exact product group. Each of the last two is wrapped in
 * its own And composite, and the base class runs only after they are all added. DataCache and
 * DateRangeFilter are exposed as properties.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.IdentityAndAccess.Domain.Constants;
using Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos;
using System.ComponentModel.DataAnnotations;
using System.Transactions;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels
{
    public class ListOfProductSalesDetailViewModel :
        ListOfViewModel<int, ListOfProductSales, ListOfProductSalesDto, IProductSalesDetailDataService>
    {
        private string userName;
        private int? productGroupId;

        protected override async Task OnEntityFilter()
        {
            // When the date range view model supplies no filter, dates are not restricted.
            if (DateRangeFilter.Filters is not null)
                entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);

            // A null or empty user name means sales from every user are listed.
            if (!string.IsNullOrEmpty(UserName))
            {
                var filter = new CompositeFilterDescriptor { LogicalOperator = FilterCompositionLogicalOperator.And, FilterDescriptors = new FilterDescriptorCollection() };
                filter.FilterDescriptors.Add(new FilterDescriptor(nameof(ListOfProductSales.UserName), FilterOperator.IsEqualTo, UserName) { MemberType = typeof(string) });
                entityDataSourceRequest.Filters.Add(filter);
            }
            if (ProductGroupId != null)
            {
                var filter = new CompositeFilterDescriptor { LogicalOperator = FilterCompositionLogicalOperator.And, FilterDescriptors = new FilterDescriptorCollection() };
                // MemberType marks the column as int, so a group id such as 5 is compared as a
                // number rather than as text.
                filter.FilterDescriptors.Add(new FilterDescriptor(nameof(ListOfProductSales.ProductGroupId), FilterOperator.IsEqualTo, ProductGroupId.Value) { MemberType = typeof(int) });
                entityDataSourceRequest.Filters.Add(filter);
            }
            // Runs last so the base processing sees every filter added above.
            await base.OnEntityFilter();
        }
        /// <summary>
        /// Exposes the shared DynamicCache.Instance so the view can bind to it.
        /// </summary>
        public DynamicCache DataCache => DynamicCache.Instance;
        public DateRangeFilterViewModel DateRangeFilter { get; set; }

        public string UserName => userName;

        public int? ProductGroupId => productGroupId;
    }
}
