// Stand-in for the program's project module: the configuration array Projects.
namespace Zalvotia.Ics.Projects;

public record ProjectNode(Guid Id, string Name, Guid? ParentId = null);

public class ProjectLookup(IConfiguration configuration) : ITransientDependency
{
    private ProjectNode[] Nodes { get; } = configuration.GetSection("Projects").Get<ProjectNode[]>() ?? [];

    public ProjectNode Get(Guid id) => Nodes.FirstOrDefault(p => p.Id == id);

    public IEnumerable<ProjectNode> GetChildren(Guid? parentId) => Nodes.Where(p => p.ParentId == parentId);
}

[Route("api/projects")]
public class ProjectsController(ProjectLookup projectLookup) : ControllerBase
{
    [HttpGet]
    public IEnumerable<ProjectNode> Get(Guid? parentId) => projectLookup.GetChildren(parentId);
}
