using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using Xunit;

namespace ZalnoRen.Tests.Stubs;

public class DataSourceRequestTests
{
    public class Item
    {
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public string Kind { get; set; } = "";
        public decimal Price { get; set; }
    }

    private sealed class ItemContext(DbContextOptions options) : DbContext(options)
    {
        public DbSet<Item> Items => Set<Item>();
    }

    [Fact]
    public async Task ToDataSourceResultAsync_filters_sorts_and_pages_in_the_database()
    {
        using var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        using var context = new ItemContext(new DbContextOptionsBuilder().UseSqlite(connection).Options);
        context.Database.EnsureCreated();
        context.Items.AddRange(
            new Item { Name = "apple", Kind = "fruit", Price = 3 },
            new Item { Name = "banana", Kind = "fruit", Price = 1 },
            new Item { Name = "cherry", Kind = "fruit", Price = 5 },
            new Item { Name = "mango", Kind = "fruit", Price = 4 },
            new Item { Name = "pear", Kind = "fruit", Price = 2 },
            new Item { Name = "carrot", Kind = "vegetable", Price = 6 });
        context.SaveChanges();

        var request = new DataSourceRequest
        {
            Page = 2,
            PageSize = 2,
            Sorts = [new SortDescriptor("price", ListSortDirection.Descending)],
            Filters =
            [
                new FilterDescriptor("Kind", FilterOperator.IsEqualTo, "fruit"),
                new CompositeFilterDescriptor
                {
                    LogicalOperator = FilterCompositionLogicalOperator.Or,
                    FilterDescriptors = { new FilterDescriptor("Name", FilterOperator.Contains, "an"), new FilterDescriptor("Name", FilterOperator.Contains, "rr") },
                },
            ],
        };

        var result = await context.Items.AsNoTracking().ToDataSourceResultAsync(request);

        // banana, cherry, mango pass (carrot is no fruit); by price descending: cherry, mango | banana.
        Assert.Equal(3, result.Total);
        Assert.Equal(["banana"], result.Data!.Cast<Item>().Select(i => i.Name));
    }
}
