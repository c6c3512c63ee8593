/*
 * Loads one branding resource file at start-up and serves its images, icon, font, texts and colour
 * by role. A single instance is built during static initialisation. Its constructor searches the
 * executable's folder and subfolders, picks one file, and has the shared ResourceLoader read it
 * once. Each property then looks up its BrandingValues name in that loader on every access, so a
 * missing file or key gives null, or Color.Empty for the colour.
 */
using System;
using System.Resources;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Lorravo.Resources.Branding
{
    /// <summary>
    /// Member names are the resource keys. Each property passes one member's ToString() to the
    /// loader, which matches it in any case, so renaming a member changes which resource entry is
    /// found.
    /// </summary>
    public enum BrandingValues
    {
        SplashScreenImage,
        ApplicationIcon,
        ApplicationFont,
        ApplicationName,
        VendorName,
        ApplicationBackColour,
        AnswerButton,
        DropButton,
        HoldButton,
        CalendarButton,
        InstantMessageButton,
        TransferButton,
        MailButton,
        ReportProblemButton,
        MobileButton,
        DialPad,
        Ringing,
        Connected,
        OnHold,
        ToastNotify,
        ToastClose,
        Disconnected,
        AudioConnected,
        AudioDisconnected,
        MicrophoneConnected,
        MicrophoneDisconnected
    };

    public class BrandingManager : IBrandingResource
    {
        /// <summary>
        /// Must stay above instance. Static fields initialise in text order, and instance's
        /// constructor calls LoadResourceFile, which uses this loader, so swapping the two would
        /// leave it null there.
        /// </summary>
        private static ResourceLoader resourceLoader = new ResourceLoader();
        private static BrandingManager instance = new BrandingManager();

        public static IBrandingResource Resources { get { return instance; } }

        private void LoadResourceFile()
        {
            // Matches any file whose name ends in Branding.resources, in every subfolder below the
            // executable.
            string[] brandingFiles = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath), "*Branding.resources", SearchOption.AllDirectories);

            if (brandingFiles.Length > 0)
            {
                // The last match wins, except that a name starting with Default only fills an
                // empty slot. For DefaultBranding then AcmeBranding, Default is set and then
                // replaced; in the reverse order Acme is kept. With two non-Default files,
                // enumeration order decides.
                foreach (string filename in brandingFiles)
                {
                    // always overwrite the default resource if you can
                    if (resourceLoader.Filename.Length == 0 || !Path.GetFileName(filename).StartsWith("Default", StringComparison.CurrentCultureIgnoreCase))
                        resourceLoader.Filename = filename;
                }

                // Runs only when at least one file matched; with none, the loader stays empty.
                resourceLoader.Load();
            }
        }

        private BrandingManager()
        {
            LoadResourceFile();
        }

        public System.Drawing.Image SplashScreenImage { get { return resourceLoader.getImage(BrandingValues.SplashScreenImage.ToString()); } }
        /// <summary>
        /// getIcon makes a new icon handle on each read, so every access returns a fresh Icon.
        /// </summary>
        public System.Drawing.Icon ApplicationIcon { get { return resourceLoader.getIcon(BrandingValues.ApplicationIcon.ToString()); } }
        public System.Drawing.Font ApplicationFont { get { return resourceLoader.getFont(BrandingValues.ApplicationFont.ToString()); } }
        public string ApplicationName { get { return resourceLoader.getTextValue(BrandingValues.ApplicationName.ToString()); } }
        public string VendorName { get { return resourceLoader.getTextValue(BrandingValues.VendorName.ToString()); } }
        public Color ApplicationBackColour { get { return resourceLoader.getColour(BrandingValues.ApplicationBackColour.ToString()); } }

        public Image AnswerButton { get { return resourceLoader.getImage(BrandingValues.AnswerButton.ToString()); } }
        public Image DropButton { get { return resourceLoader.getImage(BrandingValues.DropButton.ToString()); } }
        public Image HoldButton { get { return resourceLoader.getImage(BrandingValues.HoldButton.ToString()); } }
        public Image CalendarButton { get { return resourceLoader.getImage(BrandingValues.CalendarButton.ToString()); } }
        public Image InstantMessageButton { get { return resourceLoader.getImage(BrandingValues.InstantMessageButton.ToString()); } }
        public Image TransferButton { get { return resourceLoader.getImage(BrandingValues.TransferButton.ToString()); } }
        public Image MailButton { get { return resourceLoader.getImage(BrandingValues.MailButton.ToString()); } }
        public Image ReportProblemButton { get { return resourceLoader.getImage(BrandingValues.ReportProblemButton.ToString()); } }
        public Image MobileButton { get { return resourceLoader.getImage(BrandingValues.MobileButton.ToString()); } }
        public Image DialPad { get { return resourceLoader.getImage(BrandingValues.DialPad.ToString()); } }
        public Image Ringing { get { return resourceLoader.getImage(BrandingValues.Ringing.ToString()); } }
        public Image Connected { get { return resourceLoader.getImage(BrandingValues.Connected.ToString()); } }
        public Image Disconnected { get { return resourceLoader.getImage(BrandingValues.Disconnected.ToString()); } }
        public Image OnHold { get { return resourceLoader.getImage(BrandingValues.OnHold.ToString()); } }
        public Image ToastNotify { get { return resourceLoader.getImage(BrandingValues.ToastNotify.ToString()); } }
        public Image ToastClose { get { return resourceLoader.getImage(BrandingValues.ToastClose.ToString()); } }
        /// <summary>
        /// The underscored names map to enum members without the underscore, e.g.
        /// Microphone_Connected reads the MicrophoneConnected key.
        /// </summary>
        public Image Microphone_Connected { get { return resourceLoader.getImage(BrandingValues.MicrophoneConnected.ToString()); } }
        public Image Microphone_Disconnected { get { return resourceLoader.getImage(BrandingValues.MicrophoneDisconnected.ToString()); } }
        public Image Audio_Connected { get { return resourceLoader.getImage(BrandingValues.AudioConnected.ToString()); } }
        public Image Audio_Disconnected { get { return resourceLoader.getImage(BrandingValues.AudioDisconnected.ToString()); } }
    }
}
