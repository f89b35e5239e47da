/*
 * Turns a DialogSize preset plus optional explicit width and height into pixel dimensions and
 * applies them to a WPF Window, a DevExpress ThemedWindow or an IWindowDimensions. The
 * DialogOptions overloads unpack Size, Width and Height and forward to the matching DialogSize
 * overloads. Those all size through GetDimensions, and the overloads that also take a LayoutSize
 * then scale both sides by GetSizeMultiplier2. ToDimensions and GetSizeMultiplier are separate
 * mappings that none of the setters here call.
 */
using DevExpress.Xpf.Core;
using Obmerio.Core.Common;
using System.Windows;

namespace Obmerio.Wpf.Helpers
{
    public static class DialogSizeExtensions
    {
        public static (double Width, double Height) ToDimensions(this DialogSize dialogSize)
        {
            // Presets not listed here, Auto among them, give 800 by 600, whereas GetDimensions
            // maps Auto to 0 by 0 and other unlisted values to 500 by 500.
            var sizes = dialogSize switch
            {
                DialogSize.Small => (300, 300),
                DialogSize.Medium => (500, 500),
                DialogSize.Large => (800, 600),
                DialogSize.FullHD => (1200, 800),
                DialogSize.Wide => (1600, 900),
                _ => (800, 600)
            };

            return (sizes.Item1, sizes.Item2);
        }

        public static (double Width, double Height) GetDimensions(DialogSize dialogSize, double? width = null, double? height = null)
        {
            // Switch-Expression zum Bestimmen der Standardwerte
            (double Width, double Height) sizes = dialogSize switch
            {
                DialogSize.Small => (300, 300),
                DialogSize.Medium => (500, 500),
                DialogSize.Large => (800, 600),
                DialogSize.FullHD => (1200, 800),
                DialogSize.Wide => (1600, 900),
                DialogSize.Auto => (0, 0),
                _ => (500, 500)
            };

            // Überschreiben der Standardbreite, wenn ein Wert übergeben wurde
            if (width.HasValue)
            {
                // An explicit width wins over the preset: Large with width 1000 gives 1000 by 600.
                sizes.Width = width.Value;
            }

            // Überschreiben der Standardhöhe, wenn ein Wert übergeben wurde
            if (height.HasValue)
            {
                // Height is overridden on its own, so passing only a height keeps the preset
                // width.
                sizes.Height = height.Value;
            }

            return sizes;
        }

        public static void SetDialogOptions(this Window window, DialogOptions dialogOptions)
        {
            SetDialogOptions(window, dialogOptions.Size, dialogOptions.Width, dialogOptions.Height);
        }

        public static void SetDialogOptions(this IWindowDimensions window, DialogOptions dialogOptions)
        {
            SetDialogOptions(window, dialogOptions.Size, dialogOptions.Width, dialogOptions.Height);
        }

        public static void SetDialogOptions(this Window window, DialogSize dialogSize, double? width = null, double? height = null)
        {
            var sizes = GetDimensions(dialogSize, width, height);
            window.Width = sizes.Width;
            // No LayoutSize scaling in this overload; the dimensions are applied as computed.
            window.Height = sizes.Height;
        }

        public static void SetDialogOptions(this IWindowDimensions window, DialogSize dialogSize, double? width = null, double? height = null)
        {
            var sizes = GetDimensions(dialogSize, width, height);
            window.Width = sizes.Width;
            window.Height = sizes.Height;
        }

        public static void SetDialogOptions(this ThemedWindow window, DialogOptions dialogOptions, LayoutSize layoutSize)
        {
            SetDialogOptions(window, dialogOptions.Size, layoutSize, dialogOptions.Width, dialogOptions.Height);
        }

        public static void SetDialogOptions(this IWindowDimensions window, DialogOptions dialogOptions, LayoutSize layoutSize)
        {
            SetDialogOptions(window, dialogOptions.Size, layoutSize, dialogOptions.Width, dialogOptions.Height);
        }

        public static double GetSizeMultiplier(this LayoutSize layoutSize)
        {
            var layoutsize = (int) layoutSize;
            // Uses the enum's underlying integer: value 0 gives 1.0 and value 2 gives 1.5, each
            // step adding a quarter.
            return layoutsize / 4d + 1;
        }
        public static double GetSizeMultiplier2(LayoutSize layoutSize)
        {
            var layoutsize = (int) layoutSize;
            // Half the step of GetSizeMultiplier: value 0 gives 1.0, value 4 gives 1.5, each step
            // adding an eighth.
            return layoutsize / 8d + 1;
        }

        public static void SetDialogOptions(this ThemedWindow window, DialogSize dialogSize, LayoutSize layoutSize, double? width = null, double? height = null)
        {
            var sizes = GetDimensions(dialogSize, width, height);
            window.Width = sizes.Width;
            window.Height = sizes.Height;
            // Scaling comes after the overrides, so explicit sizes are scaled too: Medium with
            // LayoutSize value 2 gives 500 × 1.25 = 625 by 625, while Auto's 0 by 0 stays 0 by 0.
            var mult = GetSizeMultiplier2(layoutSize);
            window.Width *= mult;
            window.Height *= mult;
        }

        public static void SetDialogOptions(this IWindowDimensions window, DialogSize dialogSize, LayoutSize layoutSize, double? width = null, double? height = null)
        {
            var sizes = GetDimensions(dialogSize, width, height);
            window.Width = sizes.Width;
            window.Height = sizes.Height;
            // Same order as the ThemedWindow overload: override first, then multiply both sides.
            var mult = GetSizeMultiplier2(layoutSize);
            window.Width *= mult;
            window.Height *= mult;
        }
    }
}
