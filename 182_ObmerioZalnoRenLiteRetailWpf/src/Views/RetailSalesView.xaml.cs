/*
 * Code-behind for the sales view, adding press-and-hold scrolling to the grid. Pressing the up or
 * down button scrolls one line at once. A 50 ms dispatcher timer then keeps scrolling in the
 * stored direction until the button is released or the pointer leaves it. The grid's ScrollViewer
 * is found on the first press and kept. Virtual key presses are written to the console.
 */
using System;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Input;
using Obmerio.VirtualKeyboards.Wpf.Core;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Retail.Wpf.Views
{
    /// <summary>
    /// Interaction logic for RetailSalesView.xaml
    /// </summary>
    public partial class RetailSalesView : SimpleView
    {
        /// <summary>
        /// A DispatcherTimer ticks on the UI thread, so the tick handler can touch the ScrollViewer
        /// directly. At 50 ms it scrolls about 20 lines a second.
        /// </summary>
        private readonly DispatcherTimer scrollRepeatTimer;
        /// <summary>
        /// This stays null until a lookup succeeds, and the result is then reused on later presses.
        /// </summary>
        private ScrollViewer? gridScrollViewer;
        private bool isScrollUpDirection;

        public RetailSalesView()
        {
            InitializeComponent();

            scrollRepeatTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(50)
            };
            scrollRepeatTimer.Tick += ScrollRepeatTimer_OnTick;
        }

        private void KeyboardControl_OnVirtualKeyPressed(object sender, RoutedEventArgs e)
        {
            Console.WriteLine(((VirtualKeyPressedEventArgs)e).VKey.Value);
        }

        private void ScrollUpButton_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            StartScroll(true);
        }

        private void ScrollDownButton_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            StartScroll(false);
        }

        private void ScrollButton_OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            StopScroll();
        }

        private void ScrollButton_OnMouseLeave(object sender, MouseEventArgs e)
        {
            // Stopping here as well keeps the timer from running on when the mouse is released
            // outside the button.
            StopScroll();
        }

        private void StartScroll(bool isUp)
        {
            if (gridScrollViewer == null)
            {
                // The search happens on press rather than in the constructor, because the grid's
                // inner visual tree may not exist yet when the constructor runs.
                gridScrollViewer = gridControl.FindChildren<ScrollViewer>().FirstOrDefault();
            }

            // If the grid has no ScrollViewer, the press does nothing and the timer never starts.
            if (gridScrollViewer == null)
            {
                return;
            }

            isScrollUpDirection = isUp;
            // Scrolling at once means a quick click still moves one line, even if the button is
            // released before the first tick.
            ScrollByDirection();

            if (!scrollRepeatTimer.IsEnabled)
            {
                scrollRepeatTimer.Start();
            }
        }

        private void StopScroll()
        {
            scrollRepeatTimer.Stop();
        }

        private void ScrollRepeatTimer_OnTick(object? sender, EventArgs e)
        {
            ScrollByDirection();
        }

        private void ScrollByDirection()
        {
            if (gridScrollViewer == null)
            {
                return;
            }

            if (isScrollUpDirection)
            {
                gridScrollViewer.LineUp();
                return;
            }

            gridScrollViewer.LineDown();
        }
    }
}
