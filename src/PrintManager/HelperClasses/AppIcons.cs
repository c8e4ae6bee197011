/*
 * Icon identifiers numbered 0 to 4 in order, so reordering the members changes their values.
 */
namespace PrintManager.HelperClasses;

public enum AppIcons
{
    Citizen,
    PT,
    Fuji,
    Brinevia,
    SwitchFormStyles
}
