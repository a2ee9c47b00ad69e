/*
 * Adds a required yes/no AskAnnotations column to the ParameterSets table, fills it with false for
 * every existing row, and removes it again when the migration is rolled back. Up and Down are the
 * only methods that change the database. BuildTargetModel describes the whole entity model as it
 * stands once Up has run, and EF Core compares that description with the next model change to work
 * out what a later migration must do. The model covers devices, watches, measurements with their
 * readings and annotation results, saved settings profiles, and operation trees for sequences, all
 * stored with SQLite's INTEGER, REAL and TEXT types. Entity code that maps AskAnnotations needs Up
 * to have run first, because until then the column it reads and writes does not exist.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace OneOf.Core.Database.Migrations.SQLite
{
    /// <summary>
    /// These attributes bind the migration to SqliteDbContext and give it its ID. EF Core records
    /// the IDs of applied migrations in its history table and applies pending ones in ID order, so
    /// the numeric prefix decides where this step falls among the others.
    /// </summary>
    [DbContext(typeof(SqliteDbContext))]
    [Migration("20230627112101_AskAnnotations")]
    /// <summary>
    /// Migration class for the `AskAnnotations` migration.
    /// </summary>
    public class AskAnnotations : Migration
    {
        /// <summary>
        /// SQLite can add a NOT NULL column to a table that already has rows only if the column has
        /// a default. The default of false is therefore required here, and it also means existing
        /// profiles keep their earlier behaviour of not asking.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Worked example: a database holding three saved profiles ends up with AskAnnotations
            // = 0 (false as a SQLite INTEGER) in all three rows. Rows inserted afterwards carry
            // whatever value the application writes.
            migrationBuilder.AddColumn<bool>(
                name: "AskAnnotations",
                table: "ParameterSets",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Down undoes only what Up added. Every other table and column is left as it is, and the
        /// yes/no answer stored for each profile is discarded. Running Down and then Up again
        /// resets every profile to false.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "AskAnnotations",
                table: "ParameterSets");
        }

        /// <summary>
        /// Entities are named by full type-name strings instead of CLR types, so this description
        /// stays valid even if the classes later change or are removed. Each entity is configured
        /// in two passes: first its properties, keys and indexes, then, after all entities
        /// including derived types exist, a second Entity call for the same name that adds its
        /// relationships. EF Core merges the two calls.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
              .HasAnnotation("ProductVersion", "3.1.22");

            // The Version table holds an integer key and a free-text version string. No
            // relationship in this model points to it or from it.
            modelBuilder.Entity("OneOf.Core.Models.DbVersion.DbVersion", b =>
              {
                  // ValueGeneratedOnAdd on an INTEGER primary key lets SQLite assign the Id on
                  // insert. A new entity goes in with Id 0, and EF Core reads back the assigned
                  // key. Every entity below follows the same pattern.
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<string>("Version")
                      .HasColumnType("TEXT");

                  b.HasKey("Id");

                  b.ToTable("Version");
              });

            // All device kinds share the Devices table. The Type column tells them apart, and the
            // subtype blocks further down give each kind its own Type value.
            modelBuilder.Entity("OneOf.Core.Models.Device", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<string>("Name")
                      .HasColumnType("TEXT");

                  // The 20-character limit is model metadata, and SQLite does not enforce TEXT
                  // lengths itself. The unique index below still applies to the whole value.
                  b.Property<string>("SerialNumber")
                      .HasColumnType("TEXT")
                      .HasMaxLength(20);

                  // Type is both an ordinary property and the discriminator (see HasDiscriminator
                  // below). For example, a row stored with Type 6 is loaded as an MM2000Module.
                  b.Property<int>("Type")
                      .HasColumnType("INTEGER");

                  b.HasKey("Id");

                  // SerialNumber is nullable and SQLite treats NULLs as distinct in a unique
                  // index. Any number of devices can have no serial number, but a second device
                  // with an already used serial number fails on insert with a constraint error.
                  b.HasIndex("SerialNumber")
                      .IsUnique();

                  b.ToTable("Devices");

                  b.HasDiscriminator<int>("Type");
              });

            // A named display profile of limits for accuracy, amplitude, beat error and
            // isochronism, given per average, delta, deviation, horizontal and vertical.
            // ParameterSets rows point to these profiles through DisplayParameterSetId.
            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  // Accuracy, beat-error and isochronism limits are REAL, while the amplitude
                  // limits further down are INTEGER. Amplitude bounds therefore hold whole numbers
                  // only.
                  b.Property<double>("AccuracyAverageLimitMax")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyAverageLimitMin")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyDeltaLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyDeviationLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyHorizontalLimitMax")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyHorizontalLimitMin")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyVerticalLimitMax")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyVerticalLimitMin")
                      .HasColumnType("REAL");

                  b.Property<int>("AmplitudeAverageLimitMax")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeAverageLimitMin")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeDeltaLimit")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeDeviationLimit")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeHorizontalLimitMax")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeHorizontalLimitMin")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeVerticalLimitMax")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeVerticalLimitMin")
                      .HasColumnType("INTEGER");

                  b.Property<double>("BeatErrorAverageLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("BeatErrorDeltaLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("BeatErrorDeviationLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("BeatErrorHorizontalLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("BeatErrorVerticalLimit")
                      .HasColumnType("REAL");

                  // This nullable self-reference is the foreign key behind the Copies collection
                  // configured in the relationship section. It ties a row to the display profile
                  // whose Copies list contains it.
                  b.Property<int?>("DisplayParameterSetId")
                      .HasColumnType("INTEGER");

                  // IsCopy and the OriginalId column below are plain values. No relationship is
                  // configured on OriginalId, so the database does not check that it names an
                  // existing row.
                  b.Property<bool>("IsCopy")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("IsDefault")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("IsWatchDialUp")
                      .HasColumnType("INTEGER");

                  b.Property<double>("IsochronismAccuracyHorizontalLimitMax")
                      .HasColumnType("REAL");

                  b.Property<double>("IsochronismAccuracyHorizontalLimitMin")
                      .HasColumnType("REAL");

                  b.Property<double>("IsochronismAccuracyVerticalLimitMax")
                      .HasColumnType("REAL");

                  b.Property<double>("IsochronismAccuracyVerticalLimitMin")
                      .HasColumnType("REAL");

                  // As with the other 50-character names in this model, the limit is metadata and
                  // SQLite does not enforce it.
                  b.Property<string>("Name")
                      .HasColumnType("TEXT")
                      .HasMaxLength(50);

                  b.Property<int?>("OrientationDisplayList")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("OriginalId")
                      .HasColumnType("INTEGER");

                  b.HasKey("Id");

                  b.HasIndex("DisplayParameterSetId");

                  b.ToTable("DisplayParameterSets");
              });

            // Holds one row of magnetization data for a Point. The unique PointId index together
            // with the required one-to-one relationship further down allows at most one row per
            // point, and every row needs a point.
            modelBuilder.Entity("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<int>("Alpha")
                      .HasColumnType("INTEGER");

                  b.Property<int>("Beta")
                      .HasColumnType("INTEGER");

                  b.Property<int>("Duration")
                      .HasColumnType("INTEGER");

                  b.Property<int>("Gamma")
                      .HasColumnType("INTEGER");

                  b.Property<double>("Increment")
                      .HasColumnType("REAL");

                  b.Property<int>("MagType")
                      .HasColumnType("INTEGER");

                  b.Property<int>("PointId")
                      .HasColumnType("INTEGER");

                  b.Property<int>("SlopeStyle")
                      .HasColumnType("INTEGER");

                  b.Property<double>("Target")
                      .HasColumnType("REAL");

                  b.Property<int>("Time")
                      .HasColumnType("INTEGER");

                  // Value is nullable while Target and Increment are required, so a row can exist
                  // before a Value has been stored.
                  b.Property<double?>("Value")
                      .HasColumnType("REAL");

                  b.HasKey("Id");

                  b.HasIndex("PointId")
                      .IsUnique();

                  b.ToTable("MeasurementsMagnetizationData");
              });

            // A completed measurement with its summary statistics stored as required REAL values.
            // Its optional links to a device and a watch are indexed foreign keys. Its one-to-one
            // links to a sequence and a display profile are keyed from the other side, through
            // Sequence.MeasurementId and MeasurementsDisplayParameterSet.MeasurementId.
            modelBuilder.Entity("OneOf.Core.Models.Measurement", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<double>("AverageAccuracy")
                      .HasColumnType("REAL");

                  b.Property<double>("AverageAmplitude")
                      .HasColumnType("REAL");

                  b.Property<double>("AverageBeatError")
                      .HasColumnType("REAL");

                  b.Property<double>("DeltaAccuracy")
                      .HasColumnType("REAL");

                  b.Property<double>("DeltaAmplitude")
                      .HasColumnType("REAL");

                  b.Property<double>("DeltaBeatError")
                      .HasColumnType("REAL");

                  b.Property<double>("DeviationAccuracy")
                      .HasColumnType("REAL");

                  b.Property<double>("DeviationAmplitude")
                      .HasColumnType("REAL");

                  b.Property<double>("DeviationBeatError")
                      .HasColumnType("REAL");

                  b.Property<int?>("DeviceId")
                      .HasColumnType("INTEGER");

                  b.Property<int>("Duration")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("MeasurementsDisplayParameterSetId")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("SequenceId")
                      .HasColumnType("INTEGER");

                  // SQLite has no date type, so EF Core stores these DateTime values as TEXT.
                  // StartTime and StartTimeUtc are kept as two separate columns.
                  b.Property<DateTime>("StartTime")
                      .HasColumnType("TEXT");

                  b.Property<DateTime>("StartTimeUtc")
                      .HasColumnType("TEXT");

                  b.Property<int?>("WatchId")
                      .HasColumnType("INTEGER");

                  b.HasKey("Id");

                  b.HasIndex("DeviceId");

                  b.HasIndex("WatchId");

                  b.ToTable("Measurements");
              });

            // Only a key and a header text. Nothing in this model links annotations to
            // measurements or profiles.
            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotation", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<string>("Header")
                      .HasColumnType("TEXT");

                  b.HasKey("Id");

                  b.ToTable("MeasurementAnnotation");
              });

            // A result row keeps its own copy of the Header text instead of a key to
            // MeasurementAnnotation. A result therefore keeps its header even if that annotation
            // row is later changed or deleted.
            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotationResult", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<string>("Header")
                      .HasColumnType("TEXT");

                  // Optional link to the measurement the result belongs to. Many results can share
                  // one measurement, and deleting the measurement deletes them (see the
                  // relationship section).
                  b.Property<int?>("MeasurementId")
                      .HasColumnType("INTEGER");

                  b.Property<string>("Result")
                      .HasColumnType("TEXT");

                  b.HasKey("Id");

                  b.HasIndex("MeasurementId");

                  b.ToTable("MeasurementAnnotationResult");
              });

            // A per-measurement copy of the display limits. It has the same limit columns as
            // DisplayParameterSet but none of the IsCopy, IsDefault or OriginalId tracking
            // columns.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsDisplayParameterSet", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<double>("AccuracyAverageLimitMax")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyAverageLimitMin")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyDeltaLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyDeviationLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyHorizontalLimitMax")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyHorizontalLimitMin")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyVerticalLimitMax")
                      .HasColumnType("REAL");

                  b.Property<double>("AccuracyVerticalLimitMin")
                      .HasColumnType("REAL");

                  b.Property<int>("AmplitudeAverageLimitMax")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeAverageLimitMin")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeDeltaLimit")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeDeviationLimit")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeHorizontalLimitMax")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeHorizontalLimitMin")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeVerticalLimitMax")
                      .HasColumnType("INTEGER");

                  b.Property<int>("AmplitudeVerticalLimitMin")
                      .HasColumnType("INTEGER");

                  b.Property<double>("BeatErrorAverageLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("BeatErrorDeltaLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("BeatErrorDeviationLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("BeatErrorHorizontalLimit")
                      .HasColumnType("REAL");

                  b.Property<double>("BeatErrorVerticalLimit")
                      .HasColumnType("REAL");

                  b.Property<bool>("IsWatchDialUp")
                      .HasColumnType("INTEGER");

                  b.Property<double>("IsochronismAccuracyHorizontalLimitMax")
                      .HasColumnType("REAL");

                  b.Property<double>("IsochronismAccuracyHorizontalLimitMin")
                      .HasColumnType("REAL");

                  b.Property<double>("IsochronismAccuracyVerticalLimitMax")
                      .HasColumnType("REAL");

                  b.Property<double>("IsochronismAccuracyVerticalLimitMin")
                      .HasColumnType("REAL");

                  b.Property<int?>("MeasurementId")
                      .HasColumnType("INTEGER");

                  b.Property<string>("Name")
                      .HasColumnType("TEXT")
                      .HasMaxLength(50);

                  b.Property<int?>("OrientationDisplayList")
                      .HasColumnType("INTEGER");

                  b.HasKey("Id");

                  // A unique index on a nullable key gives each measurement at most one display
                  // profile. Rows with no MeasurementId can still repeat, because SQLite treats
                  // NULLs as distinct.
                  b.HasIndex("MeasurementId")
                      .IsUnique();

                  b.ToTable("MeasurementsDisplayParameterSets");
              });

            // Acquisition settings attached to a measurement. The index on MeasurementId is not
            // unique, so one measurement can hold several rows. This table has IsActive, Duration
            // and LastModificationTime, which ParameterSets lacks, and it has no AskAnnotations
            // column, so the new option is not recorded here.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsParameterSet", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<bool>("AutoFrequency")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("AutoGain")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("AutoSave")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("AutoStart")
                      .HasColumnType("INTEGER");

                  b.Property<int>("Duration")
                      .HasColumnType("INTEGER");

                  b.Property<int>("EscapementType")
                      .HasColumnType("INTEGER");

                  b.Property<double>("Frequency")
                      .HasColumnType("REAL");

                  b.Property<int>("Gain")
                      .HasColumnType("INTEGER");

                  b.Property<int>("IntegrationTime")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("IsActive")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("IsInfiniteMeasurement")
                      .HasColumnType("INTEGER");

                  b.Property<DateTime>("LastModificationTime")
                      .HasColumnType("TEXT");

                  b.Property<int>("LiftAngle")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("MeasurementId")
                      .HasColumnType("INTEGER");

                  b.Property<int>("MeasurementTime")
                      .HasColumnType("INTEGER");

                  b.Property<string>("Name")
                      .HasColumnType("TEXT")
                      .HasMaxLength(50);

                  b.Property<int>("StabilizationTime")
                      .HasColumnType("INTEGER");

                  b.Property<int>("StabilizationTimeHv")
                      .HasColumnType("INTEGER");

                  b.HasKey("Id");

                  b.HasIndex("MeasurementId");

                  b.ToTable("MeasurementsParameterSets");
              });

            // Every operation kind shares the Operations table, told apart by the required
            // Discriminator text. Columns defined only by subtypes are stored as nullable in this
            // table, and they stay null on rows of kinds that do not use them.
            modelBuilder.Entity("OneOf.Core.Models.Operation", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<string>("Discriminator")
                      .IsRequired()
                      .HasColumnType("TEXT");

                  b.Property<int>("Duration")
                      .HasColumnType("INTEGER");

                  b.Property<int>("Index")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("IsCopy")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("IsInfinite")
                      .HasColumnType("INTEGER");

                  // OperationId backs the Copies self-reference, and ParentId below backs the
                  // Children collection of an OperationGroup. These are two independent links on
                  // the same row.
                  b.Property<int?>("OperationId")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("OriginalId")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("ParentId")
                      .HasColumnType("INTEGER");

                  b.HasKey("Id");

                  b.HasIndex("OperationId");

                  b.HasIndex("ParentId");

                  b.ToTable("Operations");

                  b.HasDiscriminator<string>("Discriminator").HasValue("Operation");
              });

            // Measurement data for one Position within a measurement. Its averages are nullable,
            // unlike the required averages on Measurement.
            modelBuilder.Entity("OneOf.Core.Models.OrientedMeasurement", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<double?>("AverageAccuracy")
                      .HasColumnType("REAL");

                  b.Property<double?>("AverageAmplitude")
                      .HasColumnType("REAL");

                  b.Property<double?>("AverageBeatError")
                      .HasColumnType("REAL");

                  b.Property<int>("Duration")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("MeasurementId")
                      .HasColumnType("INTEGER");

                  b.Property<int>("Position")
                      .HasColumnType("INTEGER");

                  b.HasKey("Id");

                  b.HasIndex("MeasurementId");

                  b.ToTable("OrientedMeasurements");
              });

            // The saved settings profile that this migration extends. It has optional links to a
            // display profile, a watch, a sequence, and the profile it was copied from
            // (ParameterSetId). Each link has its own index.
            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  // This entry must match what Up creates: a bool stored as INTEGER 0 or 1. If the
                  // two disagreed, the next model comparison would see a difference and plan the
                  // column change again.
                  b.Property<bool>("AskAnnotations")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("AutoFrequency")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("AutoGain")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("AutoSave")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("AutoStart")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("DisplayParameterSetId")
                      .HasColumnType("INTEGER");

                  b.Property<int>("EscapementType")
                      .HasColumnType("INTEGER");

                  b.Property<double>("Frequency")
                      .HasColumnType("REAL");

                  b.Property<int>("Gain")
                      .HasColumnType("INTEGER");

                  b.Property<int>("IntegrationTime")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("IsCopy")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("IsDefault")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("IsInfiniteMeasurement")
                      .HasColumnType("INTEGER");

                  b.Property<int>("LiftAngle")
                      .HasColumnType("INTEGER");

                  b.Property<int>("MeasurementTime")
                      .HasColumnType("INTEGER");

                  b.Property<string>("Name")
                      .HasColumnType("TEXT")
                      .HasMaxLength(50);

                  // Like OriginalId on DisplayParameterSet, this is a plain integer with no
                  // relationship configured. The Copies link uses ParameterSetId below instead.
                  b.Property<int?>("OriginalId")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("ParameterSetId")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("SequenceId")
                      .HasColumnType("INTEGER");

                  b.Property<int>("StabilizationTime")
                      .HasColumnType("INTEGER");

                  b.Property<int>("StabilizationTimeHv")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("WatchId")
                      .HasColumnType("INTEGER");

                  b.HasKey("Id");

                  b.HasIndex("DisplayParameterSetId");

                  b.HasIndex("ParameterSetId");

                  b.HasIndex("SequenceId");

                  b.HasIndex("WatchId");

                  b.ToTable("ParameterSets");
              });

            // A single reading: accuracy, amplitude and beat error at a given time and position.
            // It can belong to a measurement, an oriented measurement, or both, and the two links
            // have different delete behaviour (see the relationship section).
            modelBuilder.Entity("OneOf.Core.Models.Point", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<double>("Accuracy")
                      .HasColumnType("REAL");

                  b.Property<int?>("Alpha")
                      .HasColumnType("INTEGER");

                  b.Property<double>("Amplitude")
                      .HasColumnType("REAL");

                  b.Property<double>("BeatError")
                      .HasColumnType("REAL");

                  b.Property<int?>("Beta")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("MeasurementId")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("MeasurementsMagnetizationDataId")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("OperationIndex")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("OrientedMeasurementId")
                      .HasColumnType("INTEGER");

                  b.Property<int>("Position")
                      .HasColumnType("INTEGER");

                  b.Property<DateTime>("Time")
                      .HasColumnType("TEXT");

                  // Timestamp is an unsigned 32-bit value kept in SQLite's 64-bit INTEGER. Its
                  // largest value, 4294967295, fits without loss, unlike in a signed 32-bit
                  // column. Time, next to it, is a DateTime stored as TEXT.
                  b.Property<uint>("Timestamp")
                      .HasColumnType("INTEGER");

                  b.HasKey("Id");

                  b.HasIndex("MeasurementId");

                  b.HasIndex("OrientedMeasurementId");

                  b.ToTable("Points");
              });

            // Watch details, with each string limited to 50 characters except Services, which has
            // no limit.
            modelBuilder.Entity("OneOf.Core.Models.Watch", b =>
              {
                  b.Property<int>("Id")
                      .ValueGeneratedOnAdd()
                      .HasColumnType("INTEGER");

                  b.Property<string>("Brand")
                      .HasColumnType("TEXT")
                      .HasMaxLength(50);

                  b.Property<string>("Caliber")
                      .HasColumnType("TEXT")
                      .HasMaxLength(50);

                  b.Property<string>("Name")
                      .HasColumnType("TEXT")
                      .HasMaxLength(50);

                  // Purchase is a non-nullable DateTime, so every watch row holds a value. A watch
                  // saved without setting it stores DateTime.MinValue.
                  b.Property<DateTime>("Purchase")
                      .HasColumnType("TEXT");

                  b.Property<string>("Reference")
                      .HasColumnType("TEXT")
                      .HasMaxLength(50);

                  b.Property<string>("Series")
                      .HasColumnType("TEXT")
                      .HasMaxLength(50);

                  b.Property<string>("Services")
                      .HasColumnType("TEXT");

                  b.Property<string>("Type")
                      .HasColumnType("TEXT")
                      .HasMaxLength(50);

                  b.HasKey("Id");

                  b.ToTable("Watches");
              });

            // Each Device subtype adds no columns and differs only by its Type value. The values
            // do not follow the order of these blocks (AccuracyPro is 4 and AccuracyMotion is 5).
            // Changing a value would make existing rows load as a different subtype.
            modelBuilder.Entity("OneOf.Core.Models.Accuracy", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Device");

                  b.HasDiscriminator().HasValue(1);
              });

            modelBuilder.Entity("OneOf.Core.Models.Accuracy2", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Device");

                  b.HasDiscriminator().HasValue(2);
              });

            modelBuilder.Entity("OneOf.Core.Models.AccuracyBoutique", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Device");

                  b.HasDiscriminator().HasValue(3);
              });

            modelBuilder.Entity("OneOf.Core.Models.AccuracyMotion", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Device");

                  b.HasDiscriminator().HasValue(5);
              });

            modelBuilder.Entity("OneOf.Core.Models.AccuracyPro", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Device");

                  b.HasDiscriminator().HasValue(4);
              });

            // MM2000Module rows carry Type 6 and use only the Device columns.
            modelBuilder.Entity("OneOf.Core.Models.MM2000.MM2000Module", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Device");

                  b.HasDiscriminator().HasValue(6);
              });

            // ContinuousOperation maps Alpha, ShouldMeasure and Speed to columns that other
            // subtypes map by the same explicit names. Mode has no explicit name.
            modelBuilder.Entity("OneOf.Core.Models.ContinuousOperation", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Operation");

                  // Explicit column names let sibling subtypes share one physical column.
                  // StaticOperation and the MM2000 operations also write their Alpha into "Alpha",
                  // so each row's value sits in the same place whatever its type. Renaming the
                  // column on one subtype would split them into separate columns.
                  b.Property<int>("Alpha")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Alpha");

                  b.Property<int>("Mode")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("ShouldMeasure")
                      .HasColumnType("INTEGER")
                      .HasColumnName("ShouldMeasure");

                  b.Property<int>("Speed")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Speed");

                  b.HasDiscriminator().HasValue("ContinuousOperation");
              });

            // DemagOperation, OperationGroup and ResetMeasurementOperation add no columns. Only
            // their Discriminator values set them apart from a plain Operation.
            modelBuilder.Entity("OneOf.Core.Models.DemagOperation", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Operation");

                  b.HasDiscriminator().HasValue("DemagOperation");
              });

            // OperationGroup is the parent type that Children hang from through ParentId. Loop and
            // Sequence derive from it, so both can act as parents in an operation tree.
            modelBuilder.Entity("OneOf.Core.Models.OperationGroup", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Operation");

                  b.HasDiscriminator().HasValue("OperationGroup");
              });

            modelBuilder.Entity("OneOf.Core.Models.ResetMeasurementOperation", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Operation");

                  b.HasDiscriminator().HasValue("ResetMeasurementOperation");
              });

            // MM2000Demag shares the Alpha, Beta, Gamma and RequireUserValidation columns with the
            // other MM2000 operations through explicit names.
            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000Demag", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Operation");

                  b.Property<int>("Alpha")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Alpha");

                  b.Property<int>("Beta")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Beta");

                  b.Property<int>("Gamma")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Gamma");

                  b.Property<bool>("RequireUserValidation")
                      .HasColumnType("INTEGER")
                      .HasColumnName("RequireUserValidation");

                  b.HasDiscriminator().HasValue("MM2000Demag");
              });

            // MM2000Magnetization also serves as the base of MM2000MagnetizedMeasure. A query for
            // magnetization operations therefore also returns magnetized-measure rows.
            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Operation");

                  b.Property<int>("Alpha")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Alpha");

                  b.Property<int>("Beta")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Beta");

                  b.Property<int>("Gamma")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Gamma");

                  b.Property<double>("Increment")
                      .HasColumnType("REAL")
                      .HasColumnName("Increment");

                  b.Property<int>("MagType")
                      .HasColumnType("INTEGER")
                      .HasColumnName("MagType");

                  b.Property<bool>("RequireUserValidation")
                      .HasColumnType("INTEGER")
                      .HasColumnName("RequireUserValidation");

                  b.Property<int>("SlopeStyle")
                      .HasColumnType("INTEGER")
                      .HasColumnName("SlopeStyle");

                  // The Value property is stored in a column named MagValue. Raw SQL against
                  // Operations must use MagValue, not Value.
                  b.Property<double>("Value")
                      .HasColumnType("REAL")
                      .HasColumnName("MagValue");

                  b.HasDiscriminator().HasValue("MM2000Magnetization");
              });

            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000Pause", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Operation");

                  b.Property<int>("Alpha")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Alpha");

                  b.Property<int>("Beta")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Beta");

                  b.Property<int>("Gamma")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Gamma");

                  b.Property<bool>("RequireUserValidation")
                      .HasColumnType("INTEGER");

                  b.HasDiscriminator().HasValue("MM2000Pause");
              });

            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Operation");

                  b.Property<int>("Alpha")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Alpha");

                  b.Property<int>("Beta")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Beta");

                  b.Property<int>("Gamma")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Gamma");

                  b.Property<bool>("RequireUserValidation")
                      .HasColumnType("INTEGER");

                  b.HasDiscriminator().HasValue("MM2000WatchPlacement");
              });

            // StaticOperation shares Alpha, Beta, ShouldMeasure and Speed with its siblings, and
            // keeps PositionMode and StandardPosition in columns of its own.
            modelBuilder.Entity("OneOf.Core.Models.StaticOperation", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Operation");

                  b.Property<int>("Alpha")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Alpha");

                  b.Property<int>("Beta")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Beta");

                  b.Property<int>("PositionMode")
                      .HasColumnType("INTEGER");

                  b.Property<bool>("ShouldMeasure")
                      .HasColumnType("INTEGER")
                      .HasColumnName("ShouldMeasure");

                  b.Property<int>("Speed")
                      .HasColumnType("INTEGER")
                      .HasColumnName("Speed");

                  b.Property<int>("StandardPosition")
                      .HasColumnType("INTEGER");

                  b.HasDiscriminator().HasValue("StaticOperation");
              });

            // Loop is a second-level subtype. Its rows carry Discriminator "Loop", can be the
            // Parent of other operations, and add only RepetitionCount.
            modelBuilder.Entity("OneOf.Core.Models.Loop", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.OperationGroup");

                  b.Property<int>("RepetitionCount")
                      .HasColumnType("INTEGER");

                  b.HasDiscriminator().HasValue("Loop");
              });

            // Sequence is the top-level group. A unique index on MeasurementId ties each
            // measurement to at most one sequence, while any number of sequences can have no
            // measurement, because SQLite treats NULLs as distinct in unique indexes.
            modelBuilder.Entity("OneOf.Core.Models.Sequence", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.OperationGroup");

                  // CreationTime and CreationTimeUtc are two separate TEXT columns, stored the
                  // same way as the Measurement start times.
                  b.Property<DateTime>("CreationTime")
                      .HasColumnType("TEXT");

                  b.Property<DateTime>("CreationTimeUtc")
                      .HasColumnType("TEXT");

                  b.Property<int>("DeviceType")
                      .HasColumnType("INTEGER");

                  b.Property<int?>("MeasurementId")
                      .HasColumnType("INTEGER");

                  b.Property<string>("Name")
                      .HasColumnType("TEXT");

                  b.HasIndex("MeasurementId")
                      .IsUnique();

                  b.HasDiscriminator().HasValue("Sequence");
              });

            // MM2000MagnetizedMeasure rows carry every magnetization column, including MagValue,
            // plus MeasurementDuration and StartTrigger. The Discriminator holds
            // "MM2000MagnetizedMeasure".
            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000MagnetizedMeasure", b =>
              {
                  b.HasBaseType("OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization");

                  b.Property<int>("MeasurementDuration")
                      .HasColumnType("INTEGER")
                      .HasColumnName("MeasurementDuration");

                  b.Property<int>("StartTrigger")
                      .HasColumnType("INTEGER")
                      .HasColumnName("StartTrigger");

                  b.HasDiscriminator().HasValue("MM2000MagnetizedMeasure");
              });

            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
              {
                  // No delete behaviour is given for this optional self-reference, so EF Core uses
                  // ClientSetNull. Tracked copies get their key cleared, and the database itself
                  // does not cascade the delete.
                  b.HasOne("OneOf.Core.Models.DisplayParameterSet", null)
                      .WithMany("Copies")
                      .HasForeignKey("DisplayParameterSetId");
              });

            modelBuilder.Entity("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", b =>
              {
                  // The relationship is required and cascades. Deleting a Point deletes its
                  // magnetization row, and a magnetization row cannot be saved without a PointId.
                  b.HasOne("OneOf.Core.Models.Point", "Point")
                      .WithOne("MeasurementsMagnetizationData")
                      .HasForeignKey("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", "PointId")
                      .OnDelete(DeleteBehavior.Cascade)
                      .IsRequired();
              });

            modelBuilder.Entity("OneOf.Core.Models.Measurement", b =>
              {
                  // No delete behaviour is given for this optional link, so it is ClientSetNull.
                  // Deleting a device does not delete its measurements in the database. Only
                  // tracked measurements have DeviceId cleared by EF Core.
                  b.HasOne("OneOf.Core.Models.Device", "Device")
                      .WithMany("Measurements")
                      .HasForeignKey("DeviceId");

                  // This delete cascades through several tables. Deleting a watch deletes its
                  // measurements, and those deletions in turn remove their annotation results,
                  // display and parameter copies, oriented measurements with their points, and
                  // their sequence with its whole operation tree. Points linked only through
                  // MeasurementId are not cascaded.
                  b.HasOne("OneOf.Core.Models.Watch", "Watch")
                      .WithMany("Measurements")
                      .HasForeignKey("WatchId")
                      .OnDelete(DeleteBehavior.Cascade);
              });

            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotationResult", b =>
              {
                  // Deleting a measurement deletes its annotation results.
                  b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                      .WithMany("MeasurementAnnotationResults")
                      .HasForeignKey("MeasurementId")
                      .OnDelete(DeleteBehavior.Cascade);
              });

            modelBuilder.Entity("OneOf.Core.Models.MeasurementsDisplayParameterSet", b =>
              {
                  // One-to-one link keyed on the dependent's MeasurementId, matching the unique
                  // index above. Deleting the measurement deletes its display copy.
                  b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                      .WithOne("MeasurementsDisplayParameterSet")
                      .HasForeignKey("OneOf.Core.Models.MeasurementsDisplayParameterSet", "MeasurementId")
                      .OnDelete(DeleteBehavior.Cascade);
              });

            modelBuilder.Entity("OneOf.Core.Models.MeasurementsParameterSet", b =>
              {
                  // One-to-many and cascading. Every settings copy attached to a measurement goes
                  // when the measurement is deleted.
                  b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                      .WithMany("MeasurementsParameterSets")
                      .HasForeignKey("MeasurementId")
                      .OnDelete(DeleteBehavior.Cascade);
              });

            modelBuilder.Entity("OneOf.Core.Models.Operation", b =>
              {
                  // The Copies link uses ClientSetNull like the other self-references. Deleting an
                  // operation does not delete its copies in the database.
                  b.HasOne("OneOf.Core.Models.Operation", null)
                      .WithMany("Copies")
                      .HasForeignKey("OperationId");

                  // Children cascade from their parent group, and the cascade repeats down the
                  // tree. For example, deleting a Sequence deletes a Loop under it, and deleting
                  // the Loop deletes a StaticOperation under the Loop.
                  b.HasOne("OneOf.Core.Models.OperationGroup", "Parent")
                      .WithMany("Children")
                      .HasForeignKey("ParentId")
                      .OnDelete(DeleteBehavior.Cascade);
              });

            modelBuilder.Entity("OneOf.Core.Models.OrientedMeasurement", b =>
              {
                  // Deleting a measurement deletes its oriented measurements, which in turn
                  // cascade to their points.
                  b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                      .WithMany("OrientedMeasurements")
                      .HasForeignKey("MeasurementId")
                      .OnDelete(DeleteBehavior.Cascade);
              });

            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
              {
                  // A profile survives the deletion of the display profile it uses, with
                  // DisplayParameterSetId set to null.
                  b.HasOne("OneOf.Core.Models.DisplayParameterSet", "DisplayParameterSet")
                      .WithMany("ParameterSet")
                      .HasForeignKey("DisplayParameterSetId")
                      .OnDelete(DeleteBehavior.SetNull);

                  // The profile-to-copies link, with ClientSetNull as for the other Copies
                  // collections.
                  b.HasOne("OneOf.Core.Models.ParameterSet", null)
                      .WithMany("Copies")
                      .HasForeignKey("ParameterSetId");

                  // Deleting a sequence keeps the profiles that point to it and clears their
                  // SequenceId.
                  b.HasOne("OneOf.Core.Models.Sequence", "Sequence")
                      .WithMany("ParameterSet")
                      .HasForeignKey("SequenceId")
                      .OnDelete(DeleteBehavior.SetNull);

                  // SetNull here contrasts with the cascade on Measurement. Deleting a watch
                  // deletes its measurements but keeps its settings profiles, with WatchId set to
                  // null.
                  b.HasOne("OneOf.Core.Models.Watch", "Watch")
                      .WithMany("ParameterSets")
                      .HasForeignKey("WatchId")
                      .OnDelete(DeleteBehavior.SetNull);
              });

            modelBuilder.Entity("OneOf.Core.Models.Point", b =>
              {
                  // This link has no cascade. A point attached only to a measurement stays when
                  // the measurement is deleted, and EF Core clears MeasurementId only on points it
                  // is tracking.
                  b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                      .WithMany("Points")
                      .HasForeignKey("MeasurementId");

                  // Points reached through an oriented measurement are deleted with it. This is
                  // the path by which a measurement delete removes its points.
                  b.HasOne("OneOf.Core.Models.OrientedMeasurement", "OrientedMeasurement")
                      .WithMany("Points")
                      .HasForeignKey("OrientedMeasurementId")
                      .OnDelete(DeleteBehavior.Cascade);
              });

            modelBuilder.Entity("OneOf.Core.Models.Sequence", b =>
              {
                  // A sequence is keyed to its measurement from the sequence side and is deleted
                  // with the measurement. Its operations then follow through the ParentId cascade.
                  b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                      .WithOne("Sequence")
                      .HasForeignKey("OneOf.Core.Models.Sequence", "MeasurementId")
                      .OnDelete(DeleteBehavior.Cascade);
              });
#pragma warning restore 612, 618
        }
    }
}
