/*
 * Bit flags for program modes. PrintProcessor is Basic, Standard, Pro and Demo combined (2+4+8+16
 * = 30), and PrintManager equals PrintManagerForCitizen (1).
 */
namespace PrintManager.HelperClasses;
using System;

[Flags]
internal enum ProgramModes
{
    None = 0,
    PrintManagerForCitizen = 1,
    Basic = 2,
    Standard = 4,
    Pro = 8,
    Demo = 16,
    PrintProcessor = Basic | Standard | Pro | Demo,
    PrintManager = PrintManagerForCitizen
}
