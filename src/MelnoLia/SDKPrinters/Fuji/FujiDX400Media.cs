namespace MelnoLia.SDKPrinters.Fuji;

/// <summary>
/// A paper of the Fuji DX400 media catalogue: the printer's media code, where it is fed from, its
/// type and its label area.
/// </summary>
public class FujiDX400Media : PrinterMedia
{
    public FujiDX400Media()
    {
    }

    public FujiDX400Media(string name)
    {
        Name = name;
    }

    public int Code { get; set; }

    public FujiDX400Source Source { get; set; }

    public FujiDX400PaperType Type { get; set; }

    public decimal LabelArea { get; set; }

    public override string ToString() => Name;
}

public enum FujiDX400Source
{
    Roll = 0,
    Sheet = 1,
}
