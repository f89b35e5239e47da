/*
 * A ContentControl whose only addition is an empty public constructor, so it behaves as a plain
 * ContentControl.
 */
using System.Windows.Controls;

namespace Obmerio.Wpf.Abstractions.Controls;

public class CrudContentControl : ContentControl
{
    public CrudContentControl()
    {
    }
}
