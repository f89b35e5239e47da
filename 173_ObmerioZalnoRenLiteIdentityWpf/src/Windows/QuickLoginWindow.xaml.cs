/*
 * Code-behind for the themed quick-login window, which the module registers as ILoginWindow; its
 * constructor only loads the XAML.
 */
using System.Diagnostics.CodeAnalysis;
using DevExpress.Xpf.Core;
using Obmerio.Wpf.Abstractions.Services;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.Windows;

[SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
public partial class QuickLoginWindow : ThemedWindow, ILoginWindow
{
    public QuickLoginWindow()
    {
        InitializeComponent();
    }
}
