/*
 * Extends the SQLite schema so that each saved per-position result row can hold an isochronism
 * upper and lower limit, plus a flag for each saying whether that limit is set. Up adds the four
 * columns to DisplayPositionResult, and Down removes them again; no other table is touched.
 * BuildTargetModel changes nothing in the database. It describes the whole entity model as it
 * stands once Up has run, and EF Core uses that description as the model for this migration. The
 * two halves have to agree: every column Up adds appears with the same name and type in the
 * DisplayPositionResult entity below.
 */
using System;
using OneOf.Core.Database;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace OneOf.Core.Database.Migrations.SQLite
{
    /// <summary>
    /// Binding to SqliteDbContext means only that context picks this migration up. The id string in
    /// the Migration attribute is what EF Core records in its history table once the migration is
    /// applied, and it is also what orders migrations. Renaming the id would make an already
    /// migrated database look as if this step had never run, so Up would be attempted again.
    /// </summary>
    [DbContext(typeof(SqliteDbContext))]
    [Migration("20231127091110_PositionCriteriaIsoResult")]
    public class PositionCriteriaIsoResult : Migration
    {
        /// <summary>
        /// Adds four non-null columns to DisplayPositionResult. Because each column is non-null,
        /// each needs a default, so that rows already in the table get a value. A result saved
        /// before this migration therefore reads back as HasIsochronismLimitMax = false,
        /// HasIsochronismLimitMin = false, IsochronismLimitMax = 0.0 and IsochronismLimitMin = 0.0.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Pairs with IsochronismLimitMax. Existing rows get false here, so the 0.0 that the
            // same rows receive in the limit column is not flagged as a set limit.
            migrationBuilder.AddColumn<bool>(
                name: "HasIsochronismLimitMax",
                table: "DisplayPositionResult",
                nullable: false,
                defaultValue: false);

            // Pairs with IsochronismLimitMin in the same way. The lower and upper flags are
            // independent, so a row may flag one limit, both or neither.
            migrationBuilder.AddColumn<bool>(
                name: "HasIsochronismLimitMin",
                table: "DisplayPositionResult",
                nullable: false,
                defaultValue: false);

            // The limits are REAL (double) columns, while the flags are stored as INTEGER in the
            // model below. Existing rows receive 0.0 here together with a false flag.
            migrationBuilder.AddColumn<double>(
                name: "IsochronismLimitMax",
                table: "DisplayPositionResult",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "IsochronismLimitMin",
                table: "DisplayPositionResult",
                nullable: false,
                defaultValue: 0.0);
        }

        /// <summary>
        /// Reverses Up by dropping the same four columns from DisplayPositionResult, which discards
        /// any isochronism limits and flags saved since. The four drops do not depend on one
        /// another, so their order is free. Only the table and column names must match the ones Up
        /// created.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "HasIsochronismLimitMax",
                table: "DisplayPositionResult");

            migrationBuilder.DropColumn(
                name: "HasIsochronismLimitMin",
                table: "DisplayPositionResult");

            migrationBuilder.DropColumn(
                name: "IsochronismLimitMax",
                table: "DisplayPositionResult");

            migrationBuilder.DropColumn(
                name: "IsochronismLimitMin",
                table: "DisplayPositionResult");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // An annotation on the model only, recording which EF Core release built it. It adds
            // no table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.22");

            // The Version table holds DbVersion rows: an auto-numbered Id and a Version string
            // with no length limit.
            modelBuilder.Entity("OneOf.Core.Models.DbVersion.DbVersion", b =>
                {
                    // An int key marked ValueGeneratedOnAdd on an INTEGER primary key lets SQLite
                    // assign the Id on insert. Every entity's Id below follows the same pattern.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Version")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Version");
                });

            // One Devices table holds every kind of device (table per hierarchy). The int column
            // Type acts as the discriminator, and each derived device entity further down claims
            // one value, from 1 for Accuracy to 6 for MM2000Module.
            modelBuilder.Entity("OneOf.Core.Models.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // The unique index on SerialNumber allows at most one device per serial
                    // number. The column is nullable TEXT, and SQLite treats NULLs as distinct in
                    // a unique index, so any number of devices may have no serial number. The
                    // 20-character limit is model metadata; the column type stays TEXT.
                    b.Property<string>("SerialNumber")
                        .HasColumnType("TEXT")
                        .HasMaxLength(20);

                    // Type is both a mapped property and the discriminator set below. The number
                    // stored in a row therefore decides which derived device class that row loads
                    // as.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("SerialNumber")
                        .IsUnique();

                    b.ToTable("Devices");

                    b.HasDiscriminator<int>("Type");
                });

            // Stores named sets of limits. Accuracy and beat-error limits are REAL, while
            // amplitude limits here are int and stored as INTEGER, so an amplitude limit such as
            // 270.5 could only be kept as a whole number. Average, delta, deviation, horizontal
            // and vertical values each get their own limit or min/max pair.
            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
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

                    // Points a set at another DisplayParameterSet. The relationship near the end
                    // maps this as that set's Copies collection, with no delete behavior given.
                    // Like every foreign key in this model, it has its own index.
                    b.Property<int?>("DisplayParameterSetId")
                        .HasColumnType("INTEGER");

                    // SQLite has no boolean type, so this and every other bool in the model is
                    // stored as INTEGER 0 or 1.
                    b.Property<bool>("IsCopy")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsDefault")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsWatchDialUp")
                        .HasColumnType("INTEGER");

                    // The four isochronism limits of a set are split by horizontal and vertical,
                    // each with a min and a max. This differs from the per-position tables, which
                    // hold a single isochronism min/max per row.
                    b.Property<double>("IsochronismAccuracyHorizontalLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("IsochronismAccuracyHorizontalLimitMin")
                        .HasColumnType("REAL");

                    b.Property<double>("IsochronismAccuracyVerticalLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("IsochronismAccuracyVerticalLimitMin")
                        .HasColumnType("REAL");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT")
                        .HasMaxLength(50);

                    // OrientationDisplayList and OriginalId are plain nullable integers. Neither
                    // has a relationship or an index configured here.
                    b.Property<int?>("OrientationDisplayList")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("OriginalId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("DisplayParameterSetId");

                    b.ToTable("DisplayParameterSets");
                });

            // Per-position limits that belong to a DisplayParameterSet. Each limit comes with a
            // Has flag, and beat error has only a maximum. Amplitude limits are REAL here, unlike
            // the int amplitude limits on the set. Up leaves this table untouched, yet it already
            // has the four isochronism columns Up adds to DisplayPositionResult, so after the
            // migration both tables carry the same limit columns.
            modelBuilder.Entity("OneOf.Core.Models.DisplayPosition", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<double>("AccuracyLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("AccuracyLimitMin")
                        .HasColumnType("REAL");

                    b.Property<double>("AmplitudeLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("AmplitudeLimitMin")
                        .HasColumnType("REAL");

                    b.Property<double>("BeatErrorLimitMax")
                        .HasColumnType("REAL");

                    b.Property<int?>("DisplayParameterSetId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasAccuracyLimitMax")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasAccuracyLimitMin")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasAmplitudeLimitMax")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasAmplitudeLimitMin")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasBeatErrorLimitMax")
                        .HasColumnType("INTEGER");

                    // Each isochronism limit is read together with its flag. A stored limit value
                    // whose Has flag is false is not treated as set.
                    b.Property<bool>("HasIsochronismLimitMax")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasIsochronismLimitMin")
                        .HasColumnType("INTEGER");

                    b.Property<double>("IsochronismLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("IsochronismLimitMin")
                        .HasColumnType("REAL");

                    // Only DisplayParameterSetId is indexed, and not as unique. The schema itself
                    // therefore does not limit a set to one row per Position value.
                    b.Property<int>("Position")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("DisplayParameterSetId");

                    b.ToTable("DisplayPosition");
                });

            // Per-position limits attached to a MeasurementsDisplayParameterSet rather than to a
            // DisplayParameterSet. Apart from that owner, its properties match DisplayPosition one
            // for one, including the isochronism columns this migration adds.
            modelBuilder.Entity("OneOf.Core.Models.DisplayPositionResult", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<double>("AccuracyLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("AccuracyLimitMin")
                        .HasColumnType("REAL");

                    b.Property<double>("AmplitudeLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("AmplitudeLimitMin")
                        .HasColumnType("REAL");

                    b.Property<double>("BeatErrorLimitMax")
                        .HasColumnType("REAL");

                    b.Property<int?>("DisplayParameterSetId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasAccuracyLimitMax")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasAccuracyLimitMin")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasAmplitudeLimitMax")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasAmplitudeLimitMin")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasBeatErrorLimitMax")
                        .HasColumnType("INTEGER");

                    // The four isochronism properties name their columns explicitly, and the names
                    // match exactly the ones Up passes to AddColumn. If either side were renamed
                    // alone, the model and the SQLite table would disagree.
                    b.Property<bool>("HasIsochronismLimitMax")
                        .HasColumnType("INTEGER")
                        .HasColumnName("HasIsochronismLimitMax");

                    b.Property<bool>("HasIsochronismLimitMin")
                        .HasColumnType("INTEGER")
                        .HasColumnName("HasIsochronismLimitMin");

                    // Works with HasIsochronismLimitMax. For example, a row saved before the
                    // migration holds 0.0 here with the flag false, so no upper isochronism limit
                    // is set for it.
                    b.Property<double>("IsochronismLimitMax")
                        .HasColumnType("REAL")
                        .HasColumnName("IsochronismLimitMax");

                    b.Property<double>("IsochronismLimitMin")
                        .HasColumnType("REAL")
                        .HasColumnName("IsochronismLimitMin");

                    b.Property<int>("Position")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("DisplayParameterSetId");

                    b.ToTable("DisplayPositionResult");
                });

            // Magnetization values recorded for one Point. Alpha, Beta, Gamma, Increment, MagType
            // and SlopeStyle are the same set of properties that the MM2000Magnetization operation
            // carries further down. Value is the only nullable field.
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

                    b.Property<double?>("Value")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    // The unique index on PointId allows at most one magnetization record per
                    // Point. The relationship near the end makes the link required and cascades
                    // deletes from the Point.
                    b.HasIndex("PointId")
                        .IsUnique();

                    b.ToTable("MeasurementsMagnetizationData");
                });

            // One Measurement row per recorded run. It holds average, delta and deviation figures
            // for accuracy, amplitude and beat error as non-null REALs, plus optional links to a
            // device, a watch and a sequence.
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

                    // DeviceId is optional. Its relationship below sets no delete behavior, while
                    // WatchId, further down, cascades.
                    b.Property<int?>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Duration")
                        .HasColumnType("INTEGER");

                    // MeasurementsDisplayParameterSetId and SequenceId are plain nullable columns
                    // with no index or relationship configured on them. The one-to-one links to
                    // those entities are carried instead by MeasurementId on the
                    // MeasurementsDisplayParameterSets table and on Sequence rows in Operations.
                    b.Property<int?>("MeasurementsDisplayParameterSetId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SequenceId")
                        .HasColumnType("INTEGER");

                    // StartTime and StartTimeUtc are separate non-null columns, and nothing in the
                    // model ties one to the other. Like every DateTime here, they are stored as
                    // TEXT, because SQLite has no date type.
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

            // MeasurementAnnotation rows hold only a Header and have no link to any measurement.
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

            // Each result stores its own Header text next to Result and links only to a
            // Measurement. It has no foreign key to MeasurementAnnotation, so later changes to an
            // annotation's header do not reach results already saved.
            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotationResult", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Header")
                        .HasColumnType("TEXT");

                    b.Property<int?>("MeasurementId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Result")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.ToTable("MeasurementAnnotationResult");
                });

            // Holds the same limit columns as DisplayParameterSet, but in a separate table bound
            // to a Measurement. It has no IsCopy, IsDefault, OriginalId or self-link. Editing a
            // DisplayParameterSet therefore leaves the limits already stored for a measurement
            // unchanged.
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

                    // Because this index is unique, a measurement can own at most one display
                    // parameter set. NULL MeasurementIds are distinct in SQLite, so unattached
                    // sets may coexist.
                    b.HasIndex("MeasurementId")
                        .IsUnique();

                    b.ToTable("MeasurementsDisplayParameterSets");
                });

            // Parameter values tied to a Measurement, such as Frequency, Gain, LiftAngle,
            // stabilization times and flags like AutoStart. The MeasurementId index is not unique,
            // so one measurement may keep several of these sets. LastModificationTime is a
            // non-null TEXT date.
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

            // One Operations table holds every kind of sequence step, distinguished by the
            // required string Discriminator; the base type writes "Operation". Properties that
            // only derived types have become columns shared by the whole table. Rows of types that
            // do not use a column leave it empty.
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

                    // Index is a plain int with no unique index, so the schema does not stop two
                    // siblings from sharing a value.
                    b.Property<int>("Index")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsCopy")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsInfinite")
                        .HasColumnType("INTEGER");

                    // OperationId backs the Copies self-link near the end, with no delete
                    // behavior. OriginalId, by contrast, is a plain nullable integer with no
                    // relationship.
                    b.Property<int?>("OperationId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("OriginalId")
                        .HasColumnType("INTEGER");

                    // Operations form a tree through ParentId. The relationship near the end makes
                    // this the Children collection of an OperationGroup and cascades deletes. For
                    // example, deleting a Sequence removes a Loop under it, and deleting that Loop
                    // in turn removes the Loop's own steps.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("OperationId");

                    b.HasIndex("ParentId");

                    b.ToTable("Operations");

                    b.HasDiscriminator<string>("Discriminator").HasValue("Operation");
                });

            // Part of a measurement for one Position, with its own Duration. Unlike the non-null
            // averages on Measurement, its three averages are nullable. Its Points hang off it and
            // are deleted with it.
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

            // ParameterSet combines run settings with optional links to a DisplayParameterSet, a
            // Sequence, a Watch and another ParameterSet (Copies). Each link has its own
            // non-unique index, and IsCopy, IsDefault and OriginalId mirror the fields on
            // DisplayParameterSet.
            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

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

            // A single sample: Accuracy, Amplitude and BeatError as non-null REALs, a Position, a
            // Time, and optional Alpha, Beta and OperationIndex values.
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

                    // A point can reference both a Measurement and an OrientedMeasurement. Only
                    // the OrientedMeasurement link cascades, so deleting a Measurement removes its
                    // points only through the measurement's oriented measurements.
                    b.Property<int?>("MeasurementId")
                        .HasColumnType("INTEGER");

                    // This is a plain nullable column with no relationship. The one-to-one link to
                    // MeasurementsMagnetizationData runs through PointId on that table instead.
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

                    // A uint is stored as INTEGER. SQLite integers are signed 64-bit, so the full
                    // range from 0 to 4294967295 fits.
                    b.Property<uint>("Timestamp")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.HasIndex("OrientedMeasurementId");

                    b.ToTable("Points");
                });

            // Watch details stored as TEXT, each capped at 50 characters in the model except
            // Services, which has no limit. Purchase is a non-null date.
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

            // The derived device types add no columns and only fix the discriminator value. These
            // numbers are stored in existing rows, so changing one would reclassify devices
            // already saved. For example, a row with Type 5 loads as AccuracyMotion, and one with
            // Type 4 loads as AccuracyPro.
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

            modelBuilder.Entity("OneOf.Core.Models.MM2000.MM2000Module", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Device");

                    b.HasDiscriminator().HasValue(6);
                });

            // Alpha, ShouldMeasure and Speed name their columns explicitly. Other Operation
            // subtypes map the same names, so they all write to one shared column in Operations.
            // Mode is used only by this type and keeps its default column.
            modelBuilder.Entity("OneOf.Core.Models.ContinuousOperation", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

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

            // DemagOperation, like OperationGroup and ResetMeasurementOperation below, adds no
            // columns. Only its discriminator value sets it apart.
            modelBuilder.Entity("OneOf.Core.Models.DemagOperation", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.HasDiscriminator().HasValue("DemagOperation");
                });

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

            // MM2000Demag stores Alpha, Beta, Gamma and RequireUserValidation in the same shared
            // named columns that the other MM2000 operation types use.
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

            // MM2000Magnetization shares Alpha, Beta, Gamma and RequireUserValidation with its
            // sibling types. It adds Increment, MagType and SlopeStyle, each under its own
            // explicit name.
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

                    // The Value property is stored in a column named MagValue, not Value. Queries
                    // written in raw SQL must use that column name.
                    b.Property<double>("Value")
                        .HasColumnType("REAL")
                        .HasColumnName("MagValue");

                    b.HasDiscriminator().HasValue("MM2000Magnetization");
                });

            // MM2000Pause maps Alpha, Beta and Gamma to the shared named columns. Its
            // RequireUserValidation is given no explicit column name here.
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

            // MM2000WatchPlacement has the same shape as MM2000Pause: shared Alpha, Beta and Gamma
            // columns, and a RequireUserValidation with no explicit column name.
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

            // StaticOperation shares Alpha, Beta, ShouldMeasure and Speed with other types.
            // PositionMode and StandardPosition belong only to this type.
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

            // Loop derives from OperationGroup, so it can hold Children. RepetitionCount is its
            // only extra column.
            modelBuilder.Entity("OneOf.Core.Models.Loop", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.OperationGroup");

                    b.Property<int>("RepetitionCount")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("Loop");
                });

            // Sequence is an OperationGroup, stored in Operations, that carries a Name, a
            // DeviceType, creation times and an optional MeasurementId.
            modelBuilder.Entity("OneOf.Core.Models.Sequence", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.OperationGroup");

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

                    // The unique index on MeasurementId lives on the Operations table and lets at
                    // most one Sequence point at a given measurement. Rows of other operation
                    // types, and sequences with no measurement, leave MeasurementId NULL, and
                    // SQLite treats NULLs as distinct in a unique index.
                    b.HasIndex("MeasurementId")
                        .IsUnique();

                    b.HasDiscriminator().HasValue("Sequence");
                });

            // MM2000MagnetizedMeasure derives from MM2000Magnetization. It keeps all of that
            // type's columns and adds MeasurementDuration and StartTrigger. A query for
            // MM2000Magnetization also returns rows of this type.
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

            // From here on only relationships are configured. A null navigation name on the
            // dependent side means a copy has no property leading back to its source, only the
            // source's Copies collection.
            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", null)
                        .WithMany("Copies")
                        .HasForeignKey("DisplayParameterSetId");
                });

            // Deleting a DisplayParameterSet deletes its DisplayPosition rows.
            modelBuilder.Entity("OneOf.Core.Models.DisplayPosition", b =>
                {
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", "DisplayParameterSet")
                        .WithMany("DisplayPositions")
                        .HasForeignKey("DisplayParameterSetId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a MeasurementsDisplayParameterSet deletes its DisplayPositionResult rows,
            // together with the isochronism values this migration adds. DisplayPosition uses the
            // same navigation names, but it points at a different principal type.
            modelBuilder.Entity("OneOf.Core.Models.DisplayPositionResult", b =>
                {
                    b.HasOne("OneOf.Core.Models.MeasurementsDisplayParameterSet", "DisplayParameterSet")
                        .WithMany("DisplayPositions")
                        .HasForeignKey("DisplayParameterSetId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // The link is required, so every magnetization record must name an existing Point.
            // Deleting the Point deletes the record.
            modelBuilder.Entity("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", b =>
                {
                    b.HasOne("OneOf.Core.Models.Point", "Point")
                        .WithOne("MeasurementsMagnetizationData")
                        .HasForeignKey("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", "PointId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a Device sets no delete behavior on its measurements here. That differs
            // from the Watch link below.
            modelBuilder.Entity("OneOf.Core.Models.Measurement", b =>
                {
                    b.HasOne("OneOf.Core.Models.Device", "Device")
                        .WithMany("Measurements")
                        .HasForeignKey("DeviceId");

                    // Deleting a Watch deletes its Measurements. Each of those then cascades to
                    // its oriented measurements and their points, annotation results and
                    // MeasurementsParameterSets, and to its MeasurementsDisplayParameterSet with
                    // its result rows. It also cascades to its Sequence with the whole operation
                    // tree under it. The watch's ParameterSets survive with WatchId set to NULL.
                    b.HasOne("OneOf.Core.Models.Watch", "Watch")
                        .WithMany("Measurements")
                        .HasForeignKey("WatchId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Annotation results go with their measurement.
            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotationResult", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("MeasurementAnnotationResults")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // This is a one-to-one link whose foreign key sits on
            // MeasurementsDisplayParameterSets. Deleting the measurement deletes the set.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsDisplayParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithOne("MeasurementsDisplayParameterSet")
                        .HasForeignKey("OneOf.Core.Models.MeasurementsDisplayParameterSet", "MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting the measurement removes all of its parameter sets, however many there are.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("MeasurementsParameterSets")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // The Copies link has no delete behavior. The Parent link, below it, cascades through
            // the operation tree.
            modelBuilder.Entity("OneOf.Core.Models.Operation", b =>
                {
                    b.HasOne("OneOf.Core.Models.Operation", null)
                        .WithMany("Copies")
                        .HasForeignKey("OperationId");

                    b.HasOne("OneOf.Core.Models.OperationGroup", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting the measurement deletes its oriented measurements, and through them their
            // points.
            modelBuilder.Entity("OneOf.Core.Models.OrientedMeasurement", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("OrientedMeasurements")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // DisplayParameterSet, Sequence and Watch links all use SetNull. Deleting any of them
            // keeps the ParameterSet and clears only the matching Id column. The Copies link sets
            // no behavior.
            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", "DisplayParameterSet")
                        .WithMany("ParameterSet")
                        .HasForeignKey("DisplayParameterSetId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.HasOne("OneOf.Core.Models.ParameterSet", null)
                        .WithMany("Copies")
                        .HasForeignKey("ParameterSetId");

                    b.HasOne("OneOf.Core.Models.Sequence", "Sequence")
                        .WithMany("ParameterSet")
                        .HasForeignKey("SequenceId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.HasOne("OneOf.Core.Models.Watch", "Watch")
                        .WithMany("ParameterSets")
                        .HasForeignKey("WatchId")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            // The Measurement link sets no delete behavior. The OrientedMeasurement link cascades.
            modelBuilder.Entity("OneOf.Core.Models.Point", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("Points")
                        .HasForeignKey("MeasurementId");

                    b.HasOne("OneOf.Core.Models.OrientedMeasurement", "OrientedMeasurement")
                        .WithMany("Points")
                        .HasForeignKey("OrientedMeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // This is a one-to-one link whose key is on the Sequence row, backed by the unique
            // MeasurementId index. Deleting the measurement deletes the sequence, and the Parent
            // cascade then removes its steps.
            modelBuilder.Entity("OneOf.Core.Models.Sequence", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithOne("Sequence")
                        .HasForeignKey("OneOf.Core.Models.Sequence", "MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
