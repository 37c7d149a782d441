/*
 * Empty class with no members, serving only as a type.
 */
namespace Zalvotia.Ics.BeamManagement.Localization;

public class BeamManagementResource;
