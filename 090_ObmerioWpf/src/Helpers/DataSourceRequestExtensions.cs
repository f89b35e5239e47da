/*
 * Helpers for Telerik data-source requests. Clone builds a new request with the same paging values
 * and fresh sort, group, filter and aggregate lists filled from the source's lists. ToText
 * flattens a filter descriptor tree into one line of readable text, recursing through composite
 * descriptors.
 */
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.Wpf.Helpers
{
    public static class DataSourceRequestExtensions
    {
        /// <summary>
        /// Lists are new, so adding or removing descriptors on the clone leaves the source's lists
        /// alone, but the descriptor objects in them are the same instances; a null list in the
        /// source becomes an empty list in the clone.
        /// </summary>
        public static DataSourceRequest Clone(this DataSourceRequest source)
        {
            var destination = new DataSourceRequest
            {
                Page = source.Page,
                PageSize = source.PageSize,
                Skip = source.Skip,
                GroupPaging = source.GroupPaging,
                Sorts = new List<SortDescriptor>(),
                Groups = new List<GroupDescriptor>(),
                Filters = new List<IFilterDescriptor>(),
                Aggregates = new List<AggregateDescriptor>(),
            };

            if (source.Sorts is not null)
            {
                SortDescriptor[] array = new SortDescriptor[source.Sorts.Count];
                source.Sorts.CopyTo(array, 0);
                destination.Sorts.AddRange(array);
            }

            if (source.Groups is not null)
            {
                GroupDescriptor[] array = new GroupDescriptor[source.Groups.Count];
                source.Groups.CopyTo(array, 0);
                destination.Groups.AddRange(array);
            }

            if (source.Filters is not null)
            {
                IFilterDescriptor[] array = new IFilterDescriptor[source.Filters.Count];
                source.Filters.CopyTo(array, 0);
                destination.Filters.AddRange(array);
            }

            if (source.Aggregates is not null)
            {
                AggregateDescriptor[] array = new AggregateDescriptor[source.Aggregates.Count];
                source.Aggregates.CopyTo(array, 0);
                destination.Aggregates.AddRange(array);
            }

            return destination;
        }

        public static string ToText(this CompositeFilterDescriptor source)
        {
            // Only the composite's child descriptors are rendered; its logical operator does not
            // appear in the text.
            return source.FilterDescriptors.ToText();
        }

        /// <summary>
        /// Each simple descriptor is written as member, operator and value with nothing between
        /// entries, so two filters give e.g. "Name IsEqualTo AAge IsGreaterThan 3"; an empty
        /// collection yields an empty string.
        /// </summary>
        public static string ToText(this FilterDescriptorCollection descriptors)
        {
            string str = "";
            foreach (var item in descriptors)
            {
                if (item is CompositeFilterDescriptor tmp)
                {
                    str += tmp.ToText();
                }
                else if (item is FilterDescriptor fd)
                {
                    str += $"{fd.Member} {fd.Operator} {fd.Value}";

                }
            }
            // TrimStart strips only leading commas and spaces.
            return str.TrimStart(',', ' ');
        }
    }
}
