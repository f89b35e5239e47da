/*
 * Fills in missing thumbnails for stored image files. It asks the file store for entries whose
 * MIME type contains "image/" and whose thumbnail is null. It then builds a thumbnail from each
 * file's content and saves each entity back one at a time.
 */
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Services;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.Wpf.Helpers;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Core;

public class UpdateImageFilesManager
{
    public async Task UpdateImageFiles()
    {
        var fileStore = new FileDataService();
        var fileListrequest = new DataSourceRequest
        {
            Page = 1,
            PageSize = 0,
            Sorts = [],
            Filters =
            [
                new CompositeFilterDescriptor
                {
                    // Both conditions must hold, so files that already have a thumbnail are left
                    // out.
                    LogicalOperator = FilterCompositionLogicalOperator.And,
                    FilterDescriptors =
                    {
                        new FilterDescriptor("MimeType", FilterOperator.Contains, "image/") { MemberType = typeof(string) },
                        new FilterDescriptor("ThumbnailContent", FilterOperator.IsEqualTo, null) { MemberType = typeof(byte[]) }
                    }
                }
            ]
        };
        var fileList = await fileStore.GetListAsync(fileListrequest);
        // If the data can't be read or the total is zero, nothing is done.
        if (fileList.TryGetData(out DataSourceResult imageListResult) &&
            imageListResult.Total > 0)
        {
            // OfType skips any result item that isn't a FileEntity instead of throwing.
            foreach (var imageFile in imageListResult.Data.OfType<FileEntity>())
            {
                imageFile.ThumbnailContent = ImageHelpers.CreateThumbnail(imageFile.FileContent, 128);
                // Each file is saved right after its thumbnail is built, so a failure partway
                // leaves the earlier files updated.
                await fileStore.UpdateAsync(imageFile.Id, imageFile, true);
            }
        }
    }
}
