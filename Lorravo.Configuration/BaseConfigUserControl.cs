/*
 * Base user control for option pages. Once a subclass sets SettingsHaveLoaded, change events wired
 * to ContentChanged raise OnOptionPageChangeSettings with the page itself as the control. The
 * hosting ConfigFormCommon is looked up from the control's form on each read.
 */
using System;
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    public class BaseConfigUserControl : UserControl
    {
        // Declares a method to publish Event that an option page has changed settings
        public event OptionPageChangeSettings OnOptionPageChangeSettings;

        /// <summary>
        /// ContentChanged reports nothing while this is false, so edits made before a subclass sets
        /// it raise no event.
        /// </summary>
        private bool _settingsHaveLoaded;

        private ConfigFormCommon _copyOfParentConfigFormCommon;

        protected bool SettingsHaveLoaded
        {
            get
            {
                return this._settingsHaveLoaded;
            }
            set
            {
                this._settingsHaveLoaded = value;
            }
        }

        protected void DoOnOptionPageChangeSettings(Control control)
        {
            // If no handler is attached, nothing is raised.
            if (OnOptionPageChangeSettings != null)
            {
                OnOptionPageChangeSettings(control);
            }
        }

        /// <summary>
        /// Has the EventHandler shape so it can be attached to child controls' change events; it
        /// always passes this page, not the sender.
        /// </summary>
        protected void ContentChanged(object sender, EventArgs e)
        {
            if (SettingsHaveLoaded)
            {
                DoOnOptionPageChangeSettings(this);
            }
        }

        public ConfigFormCommon CopyOfParentConfigFormCommon
        {
            get
            {
                // get from parent otherwise we get Null reference
                this._copyOfParentConfigFormCommon = (ConfigFormCommon)this.FindForm();

                return this._copyOfParentConfigFormCommon;
            }
            set
            {
                // set from parent otherwise we get Null reference
                value = (ConfigFormCommon)this.FindForm();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseConfigUserControl
            // 
            this.Name = "BaseConfigUserControl";
            this.ResumeLayout(false);

        }
    }
}
