namespace Dratador.AncientDomination.Services;

public class ResourceManagerService
{
    private readonly HttpClient _httpClient;

    public ResourceManagerService(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }
}
