using System.Collections.Generic;

namespace Obmerio.Devices.Scale.Wpf.Common
{
    /// <summary>
    /// Represents a scale brand item.
    /// </summary>
    public class ScaleBrandItem
    {
        /// <summary>
        /// Gets or sets the brand name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the brand code.
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// Provides management of supported scale brands for configuration UI.
    /// </summary>
    public static class ScaleBrandManager
    {
        /// <summary>
        /// Null until first read or LoadScaleBrands; the fields are not locked, so concurrent first
        /// access may load twice.
        /// </summary>
        private static List<ScaleBrandItem> scaleBrands;

        /// <summary>
        /// Gets the list of supported scale brands.
        /// </summary>
        public static List<ScaleBrandItem> ScaleBrands
        {
            get
            {
                // Lazy load: the list is built once and the same instance is returned afterwards,
                // so caller edits persist for everyone.
                if (scaleBrands == null)
                {
                    scaleBrands = new List<ScaleBrandItem>();
                    LoadScaleBrands(scaleBrands);
                }
                return scaleBrands;
            }
        }

        /// <summary>
        /// Loads the default supported scale brands to the static list.
        /// </summary>
        public static void LoadScaleBrands()
        {
            if (scaleBrands == null)
            {
                scaleBrands = new List<ScaleBrandItem>();
            }
            // Refills only an empty list, so repeated calls never add duplicates, but a list a
            // caller cleared is restored.
            if (scaleBrands.Count == 0)
            {
                LoadScaleBrands(scaleBrands);
            }
        }

        /// <summary>
        /// Loads the default supported scale brands to the specified target list.
        /// </summary>
        /// <param name="target">The target list to load brands into.</param>
        private static void LoadScaleBrands(List<ScaleBrandItem> target)
        {
            // Adds two entries, Name equal to Code, appended in this order.
            target.Add(new ScaleBrandItem { Name = "TEM", Code = "TEM" });
            target.Add(new ScaleBrandItem { Name = "CASERPLUS", Code = "CASERPLUS" });
        }
    }

    /// <summary>
    /// Represents a unit type item in the unit selection list.
    /// </summary>
    public class UnitTypeItem
    {
        /// <summary>
        /// Gets or sets the display text of the unit type.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the value code of the unit type.
        /// </summary>
        public string Code { get; set; }
    }
}
