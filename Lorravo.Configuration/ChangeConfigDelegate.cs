/*
 * Delegate type for callbacks that receive a ConfigTypes value.
 */
namespace Lorravo.Configuration
{
    public delegate void ChangeConfigDelegate(ConfigTypes configType);
}
