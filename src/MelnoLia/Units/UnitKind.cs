/*
 * Length units whose Description holds the short symbol, for example "in" for Inch and "hin" for
 * HundredOfInch.
 */
using System.ComponentModel;

namespace MelnoLia.Units;

public enum UnitKind
{
    [Description("mm")]
    Mm = 0,
    
    [Description("cm")]
    Cm = 1,
    
    [Description("in")]
    Inch = 2,
    
    [Description("px")]
    Pixels = 3,
    
    [Description("hin")]
    HundredOfInch = 4
}
