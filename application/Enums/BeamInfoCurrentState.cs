/*
 * Beam states, stored as integers: Planned is 0 and the default, and Erected is 3.
 */
namespace Zalvotia.Ics.BeamManagement.Enums;

public enum BeamInfoCurrentState { Planned, Producing, Stored, Erected }
