// Stand-in for ABP's GetAllBytesAsync.
namespace Microsoft.AspNetCore.Http;

public static class FormFileExtensions
{
    public static async Task<byte[]> GetAllBytesAsync(this IFormFile file)
    {
        using var stream = new MemoryStream();
        await file.CopyToAsync(stream);
        return stream.ToArray();
    }
}
