/*
 * Read-only branding assets grouped by role: splash and button images, call, toast and audio state
 * images, the application icon, font, names and back colour. BrandingManager.Resources returns its
 * one instance as this type, so consumers depend only on these getters.
 */
using System.Drawing;

namespace Lorravo.Resources.Branding
{
    public interface IBrandingResource
    {
        System.Drawing.Image SplashScreenImage { get; }

        System.Drawing.Image AnswerButton { get; }
        System.Drawing.Image DropButton { get; }
        System.Drawing.Image HoldButton { get; }
        System.Drawing.Image CalendarButton { get; }
        System.Drawing.Image InstantMessageButton { get; }
        System.Drawing.Image TransferButton { get; }
        System.Drawing.Image MailButton { get; }
        System.Drawing.Image ReportProblemButton { get; }
        System.Drawing.Image MobileButton { get; }
        System.Drawing.Image DialPad { get; }
        System.Drawing.Image Ringing { get; }
        System.Drawing.Image Connected { get; }
        System.Drawing.Image Disconnected { get; }
        System.Drawing.Image OnHold { get; }
        System.Drawing.Image ToastNotify { get; }
        System.Drawing.Image ToastClose { get; }
        
        System.Drawing.Icon ApplicationIcon { get; }
        System.Drawing.Font ApplicationFont { get; }
        string ApplicationName { get; }
        string VendorName { get; }
        /// <summary>
        /// Color is a value type, so BrandingManager returns Color.Empty for an absent colour where
        /// the other members give null.
        /// </summary>
        Color ApplicationBackColour { get; }

        // audio buttons
        Image Microphone_Connected { get;}
        Image Microphone_Disconnected { get; }
        Image Audio_Connected { get; }
        Image Audio_Disconnected { get; }
    }
}
