/*
 * Two-state switch; Disabled is 0, so a default value means disabled.
 */
namespace PrintManager.HelperClasses;

public enum I2EMode
{
    Disabled,
    Enabled
}
