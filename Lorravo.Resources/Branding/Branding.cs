using Lorravo.Resources.Branding;

namespace Lorravo.Branding
{
    /// <summary>
    /// The product name that every title shows: the branding file's application name, or null
    /// when no branding file is loaded.
    /// </summary>
    public class Branding
    {
        public string ProductName
        {
            get { return BrandingManager.Resources.ApplicationName; }
        }
    }
}
