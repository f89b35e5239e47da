namespace Obmerio.Core.Common;

/// <summary>
/// Values are implicit from zero, so inserting one shifts every later value.
/// </summary>
public enum DialogSize
{
    /// <summary>
    /// Small windows are ideal for learning prompts or short confirmation dialogs
    /// </summary>
    Tiny,
    /// <summary>
    /// Small windows are ideal for learning prompts or short confirmation dialogs
    /// </summary>
    Small,
    Medium,
    Large,
    ExtraLarge,
    Custom,
    // Further sizes the views ask for; DialogSizeExtensions gives the unnamed ones its default size.
    Adaptive, Auto, CustomSize, CustomSmall, Default, DoubleExtraLarge, ExtraSmall, Full, FullHD, Fullscreen,
    LargeExtra, Lg, MaxSize, Maximized, MediumLarge, MediumWide, Normal, S, SevenTenthScreenArea, SizeToContent,
    Transaction, Two, UltraLarge, UltraWide, W, Wide, X2, XLarge, XS, XSmall, XXLarge, X_Large
}
