/*
 * Wraps a PasswordBox named txtPassword in a user control and exposes its SecurePassword through a
 * Password dependency property that binds two-way by default, since PasswordBox's own password is
 * not a dependency property. Each PasswordChanged event copies the current SecurePassword into the
 * property. Values set on Password do not flow back into the box.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obmerio.Wpf.Controls;

public partial class BindablePasswordBox : UserControl
{
    public System.Security.SecureString Password
    {
        get => (System.Security.SecureString)GetValue(PasswordProperty);
        set => SetValue(PasswordProperty, value);
    }

    public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register("Password", typeof(System.Security.SecureString),
                                                                                   typeof(BindablePasswordBox),
                                                                                   new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public BindablePasswordBox()
    {
        InitializeComponent();
        this.txtPassword.PasswordChanged += OnPasswordChanged;
    }

    void OnPasswordChanged(object sender, RoutedEventArgs e)
    {
        this.Password = txtPassword.SecurePassword;
    }

}
