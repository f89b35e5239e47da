/*
 * Backfills thumbnails for stored images by asking the file repository for records whose MIME type
 * contains "image/" and whose thumbnail is null. It then builds a thumbnail from each record's
 * content and saves the records one at a time.
 */
using Obmerio.Core.Data;
using System;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Wpf.Helpers;
using Obmerio.ZalnoRen.Lite.Core.Services;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Wpf.Core
{
    public class UpdateImageFilesManager : IUpdateImageFilesManager
    {
    public async Task ExecuteAsync()
        {
            var request = new DataSourceRequest
            {
                Page = 1,
                PageSize = 0, // No paging to update all
                Sorts = [],
                Filters =
                [
                    new CompositeFilterDescriptor
                    {
                        // Both conditions must hold, so images that already have a thumbnail and
                        // non-image files are left out.
                        LogicalOperator = FilterCompositionLogicalOperator.And,
                        FilterDescriptors = new FilterDescriptorCollection
                        {
                            new FilterDescriptor("MimeType", FilterOperator.Contains, "image/") { MemberType = typeof(string) },
                            new FilterDescriptor("ThumbnailContent", FilterOperator.IsEqualTo, null) { MemberType = typeof(byte[]) },
                        }
                    }
                ]
            };

            var repository = new EfFileRepository();
            var resultResponse = await repository.GetListAsync(request);

            // Nothing is updated if the query returns no data or matches no files.
            if (resultResponse.TryGetData(out DataSourceResult result) && result.Total > 0)
            {
                foreach (var item in result.Data.OfType<Lite.FileStore.Domain.Entities.FileEntity>())
                {
                   // The thumbnail comes from the file's full content, and each update is awaited
                   // before the next record starts.
                   item.ThumbnailContent = ImageHelpers.CreateThumbnail(item.FileContent);
                   await repository.UpdateAsync(item.Id, item);
                }
            }
            
            await Task.CompletedTask;
        }
    }
}
