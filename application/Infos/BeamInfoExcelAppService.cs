/*
 * Imports the first sheet of an xlsx or xls workbook as beams of one part project. Every row after
 * the header whose first cell is not blank is saved through CreateAsync, and the number of such
 * rows is returned.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Zalvotia.Ics.BeamManagement.Infos.Dtos;
using Zalvotia.Ics.Projects;

namespace Zalvotia.Ics.BeamManagement.Infos;

public class BeamInfoExcelAppService(IBeamInfoAppService service, ProjectLookup projectLookup) : IBeamInfoExcelAppService, ITransientDependency
{
    public async Task<int> ImportAsync(byte[] bytes, bool isXlsx, Guid partProjectId)
    {
        using var stream = new MemoryStream(bytes);
        var sheet = (isXlsx ? new XSSFWorkbook(stream) : (IWorkbook)new HSSFWorkbook(stream)).GetSheetAt(0);
        var fields = (await service.GetExtraPropertieListAsync()).Items.Select(f => f.Field).ToList();
        // The unit project is the part project's parent and the project is its grandparent; a
        // missing node or parent throws here, before any row is saved.
        var unitProjectId = projectLookup.Get(partProjectId).ParentId.Value;
        var projectId = projectLookup.Get(unitProjectId).ParentId.Value;
        // Columns 0 to 2 hold the code, type and plan time; a later header is kept only if its
        // text is a configured extra-property field.
        var extraColumns = sheet.GetRow(0).Where(c => c.ColumnIndex > 2 && fields.Contains(c.ToString())).ToList();
        var rows = sheet.Where(r => r.RowNum > 0 && !string.IsNullOrWhiteSpace(r.GetCell(0)?.ToString())).ToList();
        foreach (var row in rows)
        {
            var planTime = row.GetCell(2);
            var beam = new CreateBeamInfoDto
            {
                ProjectId = projectId,
                UnitProjectId = unitProjectId,
                PartProjectId = partProjectId,
                Code = row.GetCell(0).ToString(),
                BeamType = row.GetCell(1)?.ToString(),
                PlanTime = string.IsNullOrWhiteSpace(planTime?.ToString()) ? null
                    : planTime.CellType == CellType.Numeric ? planTime.DateCellValue : DateTime.Parse(planTime.StringCellValue)
            };
            foreach (var header in extraColumns)
            {
                beam.ExtraProperties[header.ToString()] = row.GetCell(header.ColumnIndex)?.ToString() ?? "";
            }
            await service.CreateAsync(beam);
        }
        return rows.Count;
    }
}
