/*
 * Handler signature for change notices, which pass along the page that changed.
 */
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    public delegate void OptionPageChangeSettings(Control control);
}
