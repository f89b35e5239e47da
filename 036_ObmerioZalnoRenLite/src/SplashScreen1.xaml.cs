using DevExpress.Xpf.Core;

namespace Obmerio.ZalnoRen.Lite;

/// <summary>
/// Interaction logic for SplashScreen1.xaml
/// </summary>
public partial class SplashScreen1 : SplashScreenWindow
{
	/// <summary>
	/// Splash window shown while the application starts.
	/// </summary>
	public SplashScreen1()
	{
		InitializeComponent();
	}
}
