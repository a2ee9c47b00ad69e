/*
 * Defines the Entity Framework Core model shared by the database-specific contexts: the entity
 * sets, the relationships and their delete behavior, the value conversions and the device and
 * operation type hierarchies. Subclasses such as SqliteDbContext and MsSqlDbContext, chosen by
 * DbContextFactory, pass a config and logger to the constructor and keep them in protected fields.
 * Deleting a watch or measurement cascades down through oriented measurements, points and
 * magnetization data, while parameter sets survive the loss of their display set, sequence or
 * watch with a cleared link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using OneOf.Core.Models;
using OneOf.Core.Models.Annotations;
using OneOf.Core.Models.Measurements;
using OneOf.Core.Models.DbVersion;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Models.Sequences.MM2000;
using OneOf.Core.Services;

namespace OneOf.Core.Database
{
    public abstract class OneOfDbContext : DbContext
    {
        protected readonly ILoggerService _logger;
        protected DbConfig _config;
        public OneOfDbContext(DbConfig config, ILoggerService logger)
        {
            // A null config is rejected here, but a null logger is stored as is, so subclasses
            // cannot assume _logger is set.
            _config = config ?? throw new System.ArgumentNullException(nameof(config));
            _logger = logger;
        }

        public DbSet<Measurement> Measurements { get; set; }
        public DbSet<OrientedMeasurement> OrientedMeasurements { get; set; }
        public DbSet<Point> Points { get; set; }
        public DbSet<ParameterSet> ParameterSets { get; set; }
        public DbSet<DisplayParameterSet> DisplayParameterSets { get; set; }
        public DbSet<Watch> Watches { get; set; }
        public DbSet<Device> Devices { get; set; }
        public DbSet<Sequence> Sequences { get; set; }
        public DbSet<Operation> Operations { get; set; }
        public DbSet<OperationGroup> OperationGroups { get; set; }
        public DbSet<MeasurementsParameterSet> MeasurementsParameterSets { get; set; }
        public DbSet<MeasurementsDisplayParameterSet> MeasurementsDisplayParameterSets { get; set; }
        public DbSet<DbVersion> Version { get; set; }
        public DbSet<MeasurementsMagnetizationData> MeasurementsMagnetizationData { get; set; }


        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Only the Data enum of an OrientationDisplayList is stored, as its integer; an enum
            // whose underlying value is 2 is written as 2 and read back as a new wrapper whose
            // Data is cast from 2.
            var converter = new ValueConverter<OrientationDisplayList, int>(v => (int)v.Data,
                v => new OrientationDisplayList { Data = (DisplayOrientation)v });

            // Stores a list of dates as one string joined by ';'. Two dates become "d1;d2", and
            // reading splits on ';' and parses each part with DateTime.Parse. Empty entries are
            // dropped, so an empty string reads back as an empty list. Both writing and parsing
            // use the current culture's default date format.
            ValueConverter<List<DateTime>, string> c = new ValueConverter<List<DateTime>, string>(
                v => string.Join(";", v),
                v => v.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => DateTime.Parse(s)).ToList());

            // These cascades chain: deleting a measurement removes its oriented measurements,
            // which removes their points.
            modelBuilder.Entity<OrientedMeasurement>().HasMany(m => m.Points).WithOne(p => p.OrientedMeasurement).OnDelete(DeleteBehavior.Cascade);
            modelBuilder.Entity<Measurement>().HasMany(m => m.OrientedMeasurements).WithOne(om => om.Measurement).OnDelete(DeleteBehavior.Cascade);
            modelBuilder.Entity<Measurement>().HasMany(m => m.MeasurementsParameterSets).WithOne(om => om.Measurement).OnDelete(DeleteBehavior.Cascade);

            // UsePropertyAccessMode applies to the whole entity type, not just the property that
            // follows. EF therefore reads and writes every property through its getter and setter
            // instead of backing fields.
            modelBuilder.Entity<DisplayParameterSet>()
            .UsePropertyAccessMode(PropertyAccessMode.Property)
            .Property(d => d.OrientationDisplayList)
            .HasConversion(converter);

            // One-to-one with the key held by MeasurementsDisplayParameterSet.MeasurementId, so
            // each display set belongs to at most one measurement and is deleted with it.
            modelBuilder.Entity<Measurement>()
                .HasOne(a => a.MeasurementsDisplayParameterSet)
                .WithOne(b => b.Measurement)
                .HasForeignKey<MeasurementsDisplayParameterSet>(x => x.MeasurementId)
                .OnDelete(DeleteBehavior.Cascade);

            // Reuses the same converter, so both display set tables store the orientation list as
            // a single integer column.
            modelBuilder.Entity<MeasurementsDisplayParameterSet>()
            .UsePropertyAccessMode(PropertyAccessMode.Property)
            .Property(d => d.OrientationDisplayList)
            .HasConversion(converter);

            // The key is on Sequence.MeasurementId, so deleting a measurement deletes its
            // sequence. Parameter sets pointing at that sequence then get a null link under the
            // SetNull rule below.
            modelBuilder.Entity<Measurement>()
                .HasOne(a => a.Sequence)
                .WithOne(b => b.Measurement)
                .HasForeignKey<Sequence>(x => x.MeasurementId)
                .OnDelete(DeleteBehavior.Cascade);

            // Extends the cascade chain one level: each point has at most one magnetization data
            // row, keyed by PointId, removed with the point.
            modelBuilder.Entity<Point>()
                .HasOne(m => m.MeasurementsMagnetizationData)
                .WithOne(p => p.Point)
                .HasForeignKey<MeasurementsMagnetizationData>(x => x.PointId)
                .OnDelete(DeleteBehavior.Cascade);

            // SetNull keeps a parameter set when its display set, sequence or watch is deleted and
            // only clears the link, so these foreign keys must be nullable.
            modelBuilder.Entity<ParameterSet>().HasOne(p => p.DisplayParameterSet).WithMany(p => p.ParameterSet).OnDelete(DeleteBehavior.SetNull);
            modelBuilder.Entity<ParameterSet>().HasOne(p => p.Sequence).WithMany(s => s.ParameterSet).OnDelete(DeleteBehavior.SetNull);
            modelBuilder.Entity<ParameterSet>().HasOne(p => p.Watch).WithMany(w => w.ParameterSets).OnDelete(DeleteBehavior.SetNull);
            // The watch's Services list is kept in a single text column through the ';' joining
            // converter above.
            modelBuilder.Entity<Watch>().Property(w => w.Services).HasConversion(c);


            // Deleting a watch deletes its measurements and, through the cascades above,
            // everything beneath them.
            modelBuilder.Entity<Watch>().HasMany(w => w.Measurements).WithOne(p => p.Watch).OnDelete(DeleteBehavior.Cascade);

            // Saving a second device with an existing serial number fails on the unique index.
            modelBuilder.Entity<Device>().HasIndex(d => d.SerialNumber).IsUnique();
            // WithMany() has no navigation, so a device exposes no collection of its annotations;
            // the link exists only from the annotation side.
            modelBuilder.Entity<DeviceAnnotations>().HasOne(a => a.Device).WithMany().HasForeignKey(a => a.DeviceId);
            modelBuilder.Entity<Measurement>().HasMany(m => m.MeasurementAnnotationResults).WithOne(r => r.Measurement).OnDelete(DeleteBehavior.Cascade);
            // Registers MeasurementAnnotation as an entity even though no set or relationship here
            // names it.
            modelBuilder.Entity<MeasurementAnnotation>();
            modelBuilder.Entity<DisplayParameterSet>().HasMany(d => d.DisplayPositions).WithOne(p => p.DisplayParameterSet).OnDelete(DeleteBehavior.Cascade);
            modelBuilder.Entity<MeasurementsDisplayParameterSet>().HasMany(d => d.DisplayPositions).WithOne(p => p.DisplayParameterSet).OnDelete(DeleteBehavior.Cascade);

            // All device types share the Devices table, and the Type column picks the class to
            // load. A row with Type MM2000 materializes as MM2000Module, so any new device
            // subclass needs its own HasValue entry here.
            modelBuilder.Entity<Device>()
                .HasDiscriminator(d => d.Type)
                .HasValue<AccuracyBoutique>(CommunicationApi.Enums.DeviceType.Boutique)
                .HasValue<AccuracyMotion>(CommunicationApi.Enums.DeviceType.Motion)
                .HasValue<AccuracyPro>(CommunicationApi.Enums.DeviceType.Pro)
                .HasValue<Accuracy2>(CommunicationApi.Enums.DeviceType.Accuracy2)
                .HasValue<Accuracy>(CommunicationApi.Enums.DeviceType.Accuracy)
                .HasValue<MM2000Module>(CommunicationApi.Enums.DeviceType.MM2000);

            modelBuilder.Entity<AccuracyMotion>();
            modelBuilder.Entity<AccuracyBoutique>();

            // Self-referencing tree: deleting an operation deletes its Children, and theirs in
            // turn.
            modelBuilder.Entity<Operation>().HasOne(o => o.Parent).WithMany(s => s.Children).OnDelete(DeleteBehavior.Cascade);

            // Registers these types explicitly so the model includes them even where no DbSet or
            // navigation names them.
            modelBuilder.Entity<Loop>();

            modelBuilder.Entity<DemagOperation>();
            modelBuilder.Entity<ResetMeasurementOperation>();
            modelBuilder.Entity<MM2000Demag>();
            modelBuilder.Entity<MM2000Magnetization>();
            modelBuilder.Entity<MM2000MagnetizedMeasure>();
            modelBuilder.Entity<MM2000WatchPlacement>();
            modelBuilder.Entity<MM2000Pause>();


            // When sibling types in one table have properties with the same name, EF Core by
            // default gives each its own column prefixed with the type name. The explicit names
            // make, for example, ContinuousOperation.Speed and StaticOperation.Speed share one
            // Speed column, so their column types must agree.
            modelBuilder.Entity<ContinuousOperation>().Property(o => o.ShouldMeasure).HasColumnName("ShouldMeasure");
            modelBuilder.Entity<ContinuousOperation>().Property(o => o.Alpha).HasColumnName("Alpha");
            modelBuilder.Entity<ContinuousOperation>().Property(o => o.Speed).HasColumnName("Speed");


            modelBuilder.Entity<StaticOperation>().Property(o => o.ShouldMeasure).HasColumnName("ShouldMeasure");
            modelBuilder.Entity<StaticOperation>().Property(o => o.Alpha).HasColumnName("Alpha");
            modelBuilder.Entity<StaticOperation>().Property(o => o.Beta).HasColumnName("Beta");
            modelBuilder.Entity<StaticOperation>().Property(o => o.Speed).HasColumnName("Speed");

            modelBuilder.Entity<MM2000Demag>().Property(o => o.Gamma).HasColumnName("Gamma");
            modelBuilder.Entity<MM2000Demag>().Property(o => o.Beta).HasColumnName("Beta");
            modelBuilder.Entity<MM2000Demag>().Property(o => o.Alpha).HasColumnName("Alpha");
            // RequireUserValidation is shared by MM2000Demag and MM2000Magnetization.
            modelBuilder.Entity<MM2000Demag>().Property(o => o.RequireUserValidation).HasColumnName("RequireUserValidation");

            modelBuilder.Entity<MM2000Magnetization>().Property(o => o.Gamma).HasColumnName("Gamma");
            modelBuilder.Entity<MM2000Magnetization>().Property(o => o.Beta).HasColumnName("Beta");
            modelBuilder.Entity<MM2000Magnetization>().Property(o => o.Alpha).HasColumnName("Alpha");
            modelBuilder.Entity<MM2000Magnetization>().Property(o => o.Increment).HasColumnName("Increment");
            modelBuilder.Entity<MM2000Magnetization>().Property(o => o.MagType).HasColumnName("MagType");
            modelBuilder.Entity<MM2000Magnetization>().Property(o => o.SlopeStyle).HasColumnName("SlopeStyle");
            // The property is named Value but its column is MagValue. Only MM2000Magnetization
            // writes it.
            modelBuilder.Entity<MM2000Magnetization>().Property(o => o.Value).HasColumnName("MagValue");
            modelBuilder.Entity<MM2000Magnetization>().Property(o => o.RequireUserValidation).HasColumnName("RequireUserValidation");

            // These two columns are used only by MM2000MagnetizedMeasure, while the Alpha, Beta
            // and Gamma mappings that follow join the shared angle columns above.
            modelBuilder.Entity<MM2000MagnetizedMeasure>().Property(o => o.StartTrigger).HasColumnName("StartTrigger");
            modelBuilder.Entity<MM2000MagnetizedMeasure>().Property(o => o.MeasurementDuration).HasColumnName("MeasurementDuration");

            modelBuilder.Entity<MM2000WatchPlacement>().Property(o => o.Gamma).HasColumnName("Gamma");
            modelBuilder.Entity<MM2000WatchPlacement>().Property(o => o.Beta).HasColumnName("Beta");
            modelBuilder.Entity<MM2000WatchPlacement>().Property(o => o.Alpha).HasColumnName("Alpha");

            modelBuilder.Entity<MM2000Pause>().Property(o => o.Gamma).HasColumnName("Gamma");
            modelBuilder.Entity<MM2000Pause>().Property(o => o.Beta).HasColumnName("Beta");
            modelBuilder.Entity<MM2000Pause>().Property(o => o.Alpha).HasColumnName("Alpha");





            base.OnModelCreating(modelBuilder);
        }
    }
}
