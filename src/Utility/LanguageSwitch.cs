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
        /// Applies the form's texts in the culture lang to every control below it, found by Name.
        /// Only the texts are translated; the other properties keep what the program set, such as
        /// a button enabled on connecting.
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
                string text = resources.GetString(c.Name + ".Text", culture);
                if (text != null) c.Text = text;
                ApplyToControls(resources, c.Controls, culture);
            }
        }
    }
}
