using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace tons.Globalization
{
    public static class LanguageSwitch
    {
        public static void ChangeCurrentThreadUICulture(string lang)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
        }

        /// <summary>
        /// Applies the form's resources in the culture lang to every control below it, found by Name.
        /// </summary>
        public static void ChangeLanguage(Form form, string lang)
        {
            ComponentResourceManager resources = new ComponentResourceManager(form.GetType());
            ApplyToControls(resources, form.Controls, new CultureInfo(lang));
        }

        private static void ApplyToControls(ComponentResourceManager resources, Control.ControlCollection controls, CultureInfo culture)
        {
            foreach (Control c in controls)
            {
                resources.ApplyResources(c, c.Name, culture);
                ApplyToControls(resources, c.Controls, culture);
            }
        }
    }
}
