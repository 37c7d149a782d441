/*
 * Imports beams from workbook bytes and returns how many rows were stored.
 */
namespace Zalvotia.Ics.BeamManagement.Infos;

public interface IBeamInfoExcelAppService
{
    Task<int> ImportAsync(byte[] bytes, bool isXlsx, Guid partProjectId);
}
