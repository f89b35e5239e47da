/*
 * List view model for districts. It names the edit, add and duplicate views, sets the quick-filter
 * fields, and fills a province filter list headed by an All entry. When the entity filter runs,
 * the selected province and a non-blank district status are added as equality filters to the data
 * source request before the base filtering continues.
 */
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.ZalnoRen.Lite.Location.Wpf.Validators;
using Obmerio.Wpf.ViewModels;
using System.Linq;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.ViewModels
{
    /// <summary>
    /// İlçe List ViewModel - Entity tipi: Guid
    /// </summary>
    public class ListOfDistrictViewModel : ListOfViewModel<Guid, CreateDistrictInput, UpdateDistrictInput, DistrictDto, IDistrictAppService>
    {

        /// <summary>
        /// The key is nullable so the All entry can carry null, which means no province filter.
        /// </summary>
        public List<CodeDisplayName<Guid?>> Provinces { get; private set; } = new();

        private Guid? provinceId;
        private string districtStatu;
        public Guid? ProvinceId { get => provinceId; set => provinceId = value; }
        public string DistrictStatu => districtStatu;
        public ListOfDistrictViewModel(IDistrictAppService dataService) : base(dataService)
        {
            ListTitleResourceKey = "District_ListTitle";
            EditViewName = "EditDistrict";
            AddViewName = "AddDistrict";
            // Duplicating opens the same AddDistrict view that adding uses.
            DuplicateViewName = "AddDistrict";
            ListDialogOptions = new DialogOptions { Size = DialogSize.Custom, Height = 520, Width = 860 };

            // Names of the DistrictDto properties that the quick filter searches.
            EntityQuickFilterFields = new List<string>
            {
                nameof(DistrictDto.Code),
                nameof(DistrictDto.Name),
                nameof(DistrictDto.ExternalCode),
                nameof(DistrictDto.Description),
            };
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            var response = await HostManager.GetRequiredService<IProvinceAppService>().GetAllAsync();
            // If the call yields no data, Provinces stays the empty initial list and gets no All
            // entry.
            if (response.TryGetData(out var data))
            {
                // Provinces whose ProvinceStatu is "Passive" get false as the third argument. All
                // others, including a null status, get true.
                Provinces = data
                    .Select(s => new CodeDisplayName<Guid?>(s.Id, s.Name?.Trim(), s.ProvinceStatu != "Passive"))
                    .OrderBy(x => x.DisplayName)
                    .ToList();

                // Inserted after sorting, so All stays at index 0 whatever its localized text.
                Provinces.Insert(0, new CodeDisplayName<Guid?>(null, L["All"], true));

                OnPropertyChanged(nameof(Provinces));

            }
        }

        protected override async Task OnEntityFilter()
        {

            // Null (the All entry) and Guid.Empty add no province filter.
            if (ProvinceId.HasValue && ProvinceId.Value != Guid.Empty)
            {
                entityDataSourceRequest.Filters.Add(new FilterDescriptor(nameof(ProvinceId), FilterOperator.IsEqualTo, ProvinceId.Value));
            }

            // The filter member names come from nameof, so they are the literal strings ProvinceId
            // and DistrictStatu.
            if (!string.IsNullOrWhiteSpace(DistrictStatu))
            {
                entityDataSourceRequest.Filters.Add(new FilterDescriptor(nameof(DistrictStatu), FilterOperator.IsEqualTo, DistrictStatu));
            }
            await base.OnEntityFilter();
            
        }
    }
}
