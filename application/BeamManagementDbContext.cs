/*
 * Maps beams to a single table of the SQLite database.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Zalvotia.Ics.BeamManagement.Infos;

namespace Zalvotia.Ics.BeamManagement;

public class BeamManagementDbContext(DbContextOptions<BeamManagementDbContext> options) : DbContext(options)
{
    public DbSet<BeamInfo> BeamInfos { get; set; }

    /// <summary>
    /// ExtraProperties is stored as one JSON text column, such as {"Span":"24"}, and read back into
    /// an ExtraPropertyDictionary.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder) => modelBuilder.Entity<BeamInfo>().Property(b => b.ExtraProperties).HasConversion(
        p => JsonSerializer.Serialize(p, JsonSerializerOptions.Default), p => JsonSerializer.Deserialize<ExtraPropertyDictionary>(p, JsonSerializerOptions.Default));
}
