// Stand-in for ABP's virtual file system options.
namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public FileSetList FileSets { get; } = new();
}

public class FileSetList : List<Assembly>
{
    public void AddEmbedded<T>() => Add(typeof(T).Assembly);
}
