// Stand-in for the Windows Phone SDK's Microsoft.Phone assembly, which is on no registry and doesn't run here.
// Built on WPF, it holds only what the app's pages use: the page and its orientations, the phone theme's
// resources that every page looks up, the application service's State and the system tray's IsVisible.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Microsoft.Phone.Controls
{
    public enum SupportedPageOrientation { Portrait, Landscape }

    public enum PageOrientation { Portrait, Landscape }

    public class PhoneApplicationPage : Page
    {
        /// <summary>
        /// Stored only; nothing rotates the page, unlike the phone.
        /// </summary>
        public SupportedPageOrientation SupportedOrientations { get; set; }
        public PageOrientation Orientation { get; set; }

        static PhoneApplicationPage()
        {
            // The phone's theme gives these to every page of the application.
            ResourceDictionary theme = new ResourceDictionary();
            theme["PhoneFontFamilyNormal"] = new FontFamily("Segoe UI");
            theme["PhoneFontSizeNormal"] = 20.0;
            theme["PhoneForegroundBrush"] = Brushes.Black;
            theme["PhoneTextNormalStyle"] = styleTexte(20.0);
            theme["PhoneTextTitle1Style"] = styleTexte(56.0);
            theme["PhoneTextLargeStyle"] = styleTexte(32.0);
            Application.Current.Resources.MergedDictionaries.Add(theme);
        }

        static Style styleTexte(double taille)
        {
            Style style = new Style(typeof(TextBlock));
            style.Setters.Add(new Setter(TextBlock.FontSizeProperty, taille));
            style.Setters.Add(new Setter(FrameworkElement.MarginProperty, new Thickness(12, 0, 12, 0)));
            return style;
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public static PhoneApplicationService Current { get; } = new PhoneApplicationService();

        /// <summary>
        /// Kept in memory only; on the phone, State survives the app's deactivation.
        /// </summary>
        public IDictionary<string, object> State { get; } = new Dictionary<string, object>();
    }

    public static class SystemTray
    {
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.RegisterAttached("IsVisible", typeof(bool), typeof(SystemTray));

        public static bool GetIsVisible(DependencyObject element)
        {
            return (bool)element.GetValue(IsVisibleProperty);
        }

        public static void SetIsVisible(DependencyObject element, bool value)
        {
            element.SetValue(IsVisibleProperty, value);
        }
    }
}
