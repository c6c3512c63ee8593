namespace Lorravo.Configuration
{
    /// <summary>
    /// Both has the value 3, which equals Wizard (1) plus Advanced (2).
    /// </summary>
    public enum ConfigTypes
    {
        None = 0,
        Wizard = 1,
        Advanced = 2,
        Both = 3,
        // Kinds of dialog that this program never opens; pages compare them with the dialog's mode.
        System = 4,
        General = 8,
        ConfigOptionsICILensor = 16
    }
}
