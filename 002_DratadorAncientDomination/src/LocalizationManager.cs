namespace Dratador.AncientDomination;

public class LocalizationManager
{
    public static LocalizationManager Instance { get; } = new();
}
