/*
 * Adds two non-null REAL limit columns, IMaxAccuracyLimitMax and IMaxAmplitudeLimitMax, to both
 * the DisplayParameterSets and MeasurementsDisplayParameterSets tables, and fills every row
 * already in those tables with 9999. EF Core's migrator calls Up when the database moves forward
 * past this migration and Down when it is rolled back to an earlier one; the two methods share no
 * state. BuildTargetModel takes no part in changing the schema. It describes the whole entity
 * model as it stands once Up has run, and EF Core compares that description with the current model
 * when working out the schema changes for a later migration.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using OneOf.Core.Models.DbVersion;

namespace OneOf.Core.Database.Migrations.SQLite
{
    /// <summary>
    /// Binds this migration to SqliteDbContext, so only migrations run through that context type
    /// find and apply it. Migrations for other context types ignore it, even though they live in
    /// the same assembly.
    /// </summary>
    [DbContext(typeof(SqliteDbContext))]

    [Migration("20230714081917_IsochronismAdvancedStats")]
    public class IsochronismAdvancedStats : Migration
    {
        /// <summary>
        /// Issues four independent ALTER TABLE ADD COLUMN steps, each adding one column to one
        /// table. They share no state and none depends on another, so their order has no effect.
        /// SQLite accepts a NOT NULL column on a table that already has rows only when the column
        /// has a non-null default. For that reason every column here is declared with nullable
        /// false together with defaultValue 9999. Removing the default would make the statement
        /// fail on any table that already contains rows.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Example: a MeasurementsDisplayParameterSets row that exists before Up runs reads
            // IMaxAccuracyLimitMax = 9999 afterwards. The database default only fills rows present
            // at this point and inserts that leave the column out. The target model below declares
            // no default for this property, so inserts made through EF carry whatever value the
            // entity holds.
            migrationBuilder.AddColumn<double>(
                name: "IMaxAccuracyLimitMax",
                table: "MeasurementsDisplayParameterSets",
                nullable: false,
                defaultValue: 9999);

            // This is the amplitude counterpart on the same per-measurement table. It uses the
            // same REAL type and the same 9999 fill, even though most amplitude limits in this
            // table are stored as INTEGER.
            migrationBuilder.AddColumn<double>(
                name: "IMaxAmplitudeLimitMax",
                table: "MeasurementsDisplayParameterSets",
                nullable: false,
                defaultValue: 9999);

            // DisplayParameterSets holds the same limit columns as
            // MeasurementsDisplayParameterSets, as the target model shows. The pair is added here
            // as well so that the two tables keep identical limit fields and values can be carried
            // from one to the other column for column.
            migrationBuilder.AddColumn<double>(
                name: "IMaxAccuracyLimitMax",
                table: "DisplayParameterSets",
                nullable: false,
                defaultValue: 9999);

            // This completes the pair on DisplayParameterSets. After this step both tables list
            // IMaxAccuracyLimitMax and IMaxAmplitudeLimitMax, matching the properties declared in
            // BuildTargetModel for both entity types.
            migrationBuilder.AddColumn<double>(
                name: "IMaxAmplitudeLimitMax",
                table: "DisplayParameterSets",
                nullable: false,
                defaultValue: 9999);
        }

        /// <summary>
        /// Reverses Up by removing the same four columns, which discards any limit values stored in
        /// them. The columns are independent of each other, so the drops run in the same sequence
        /// as the adds rather than in reverse, and nothing depends on that order.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removes the accuracy upper limit from the per-measurement table. Values saved with
            // existing measurements are lost and are not restored if Up runs again; Up refills the
            // column with 9999 instead.
            migrationBuilder.DropColumn(
                name: "IMaxAccuracyLimitMax",
                table: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "IMaxAmplitudeLimitMax",
                table: "MeasurementsDisplayParameterSets");

            // The template table loses its new columns last. Any entity that still maps
            // IMaxAccuracyLimitMax or IMaxAmplitudeLimitMax will fail to read or write these
            // tables once Down has completed.
            migrationBuilder.DropColumn(
                name: "IMaxAccuracyLimitMax",
                table: "DisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "IMaxAmplitudeLimitMax",
                table: "DisplayParameterSets");
        }

        /// <summary>
        /// Builds the full model as it stands after this migration, covering entities, columns,
        /// SQLite column types, keys, indexes, inheritance and relationships. Migrate() and Up/Down
        /// do not read it. EF Core tooling uses it as the starting point when it compares the model
        /// for the next migration, so it has to match the schema that Up leaves behind.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records the EF Core version that produced this model description as a model
            // annotation. It creates no table, column or constraint.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.22");

            // DbVersion maps to a table named Version, not DbVersions. It holds an auto-numbered
            // integer key and a free-text Version string with no length limit.
            modelBuilder.Entity("OneOf.Core.Models.DbVersion.DbVersion", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Version")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Version");
                });

            // Devices uses one table for every device kind. The integer Type column both stores
            // the kind and tells EF which CLR subtype to build when a row is read. The subtypes,
            // and their Type values, are declared further down with HasBaseType.
            modelBuilder.Entity("OneOf.Core.Models.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // SerialNumber is capped at 20 characters in the model, and a unique index
                    // covers it. SQLite does not enforce the TEXT length itself, so the limit is
                    // only checked where EF or other code validates it.
                    b.Property<string>("SerialNumber")
                        .HasColumnType("TEXT")
                        .HasMaxLength(20);

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // A second device saved with a SerialNumber already in the table fails with a
                    // constraint violation. SQLite unique indexes treat NULLs as distinct, so any
                    // number of devices may have no serial number.
                    b.HasIndex("SerialNumber")
                        .IsUnique();

                    b.ToTable("Devices");

                    // Type is an int discriminator. For example, a row with Type 4 is read as
                    // AccuracyPro and a row with 6 as MM2000Module, following the HasValue calls
                    // declared below.
                    b.HasDiscriminator<int>("Type");
                });

            // DisplayParameterSet is the saved, editable set of display limits. Accuracy and
            // beat-error limits are REAL, while most amplitude limits are INTEGER. IsCopy,
            // OriginalId and the self-referencing DisplayParameterSetId let one set keep copies of
            // another, and those copies appear in the Copies collection configured near the end.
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

                    // Amplitude average, delta, deviation, horizontal and vertical limits are CLR
                    // ints. A fractional amplitude limit cannot be stored in these columns, unlike
                    // the DVH and IMax amplitude limits, which are doubles.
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

                    b.Property<double>("DVHAccuracyLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("DVHAccuracyLimitMin")
                        .HasColumnType("REAL");

                    b.Property<double>("DVHAmplitudeLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("DVHAmplitudeLimitMin")
                        .HasColumnType("REAL");

                    b.Property<double>("DiLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("DiLimitMin")
                        .HasColumnType("REAL");

                    // This nullable self-reference holds the Id of the set that this row is a copy
                    // of. The relationship configured later ties it to the Copies collection with
                    // no delete behaviour set, so deleting a set does not cascade to its copies in
                    // the database.
                    b.Property<int?>("DisplayParameterSetId")
                        .HasColumnType("INTEGER");

                    // These two properties are the ones Up adds. The model declares them as
                    // non-nullable doubles with no default, which matches the NOT NULL REAL
                    // columns that Up creates.
                    b.Property<double>("IMaxAccuracyLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("IMaxAmplitudeLimitMax")
                        .HasColumnType("REAL");

                    b.Property<bool>("IsCopy")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsDefault")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsMQSCParameter")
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

                    b.Property<string>("Name")
                        .HasColumnType("TEXT")
                        .HasMaxLength(50);

                    b.Property<int?>("OrientationDisplayList")
                        .HasColumnType("INTEGER");

                    // OriginalId is a plain nullable integer. No relationship in this model uses
                    // it, so the database enforces no link between it and any other row.
                    b.Property<int?>("OriginalId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // This index on the self-referencing key speeds up loading the copies of a
                    // given set.
                    b.HasIndex("DisplayParameterSetId");

                    b.ToTable("DisplayParameterSets");
                });

            // MeasurementsMagnetizationData stores the magnetization settings and result attached
            // to a single Point. The unique index on PointId, together with the required
            // one-to-one relationship configured later, allows at most one such row per point.
            // Value is nullable, so a row can exist before any value has been recorded.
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

                    // Uniqueness here is what turns the Point link into a one-to-one relationship.
                    // A second row for the same PointId is rejected by SQLite.
                    b.HasIndex("PointId")
                        .IsUnique();

                    b.ToTable("MeasurementsMagnetizationData");
                });

            // Measurement is the central record of one timing run. It stores summary statistics as
            // doubles, with DVHAccuracy, DVHAmplitude and Di nullable, and optional links to a
            // Device and a Watch. Points, oriented measurements, parameter snapshots, annotation
            // results, a display parameter set and a sequence all hang off it through
            // relationships configured below.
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

                    b.Property<double?>("DVHAccuracy")
                        .HasColumnType("REAL");

                    b.Property<double?>("DVHAmplitude")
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

                    b.Property<double?>("Di")
                        .HasColumnType("REAL");

                    b.Property<int>("Duration")
                        .HasColumnType("INTEGER");

                    // No relationship in this model uses this column. The one-to-one link to the
                    // display limits is keyed on MeasurementsDisplayParameterSets.MeasurementId
                    // instead, and likewise Sequences.MeasurementId carries the sequence link
                    // rather than SequenceId.
                    b.Property<int?>("MeasurementsDisplayParameterSetId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SequenceId")
                        .HasColumnType("INTEGER");

                    // SQLite has no date type, so DateTime values are kept in TEXT columns.
                    // StartTime and StartTimeUtc are stored as two separate values and nothing in
                    // the model keeps them consistent with each other.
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

            // MeasurementAnnotation is a standalone list of annotation headers with no foreign
            // keys. Results do not point back to it: MeasurementAnnotationResult stores its own
            // Header text next to the Result.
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

            // Each annotation result belongs to at most one measurement through MeasurementId. The
            // relationship below cascades, so deleting a measurement also deletes its annotation
            // results.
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

            // MeasurementsDisplayParameterSet holds the display limits attached to one
            // measurement. It carries the same limit columns as DisplayParameterSet but none of
            // the copy bookkeeping (IsCopy, IsDefault, OriginalId, a self-reference). Its
            // MeasurementId is unique and cascades from Measurement.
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

                    b.Property<double>("DVHAccuracyLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("DVHAccuracyLimitMin")
                        .HasColumnType("REAL");

                    b.Property<double>("DVHAmplitudeLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("DVHAmplitudeLimitMin")
                        .HasColumnType("REAL");

                    b.Property<double>("DiLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("DiLimitMin")
                        .HasColumnType("REAL");

                    // These are the per-measurement counterparts of the two new limits.
                    // Measurements saved before this migration read 9999 for both, because Up
                    // filled them in that way.
                    b.Property<double>("IMaxAccuracyLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("IMaxAmplitudeLimitMax")
                        .HasColumnType("REAL");

                    b.Property<bool>("IsMQSCParameter")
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

                    b.Property<int?>("MeasurementId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT")
                        .HasMaxLength(50);

                    b.Property<int?>("OrientationDisplayList")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The unique index makes the link to Measurement one-to-one. Because SQLite
                    // treats NULLs as distinct, several sets with a NULL MeasurementId can still
                    // coexist.
                    b.HasIndex("MeasurementId")
                        .IsUnique();

                    b.ToTable("MeasurementsDisplayParameterSets");
                });

            // MeasurementsParameterSet records the acquisition settings used for a measurement.
            // The index on MeasurementId is not unique, so one measurement can have several of
            // these rows; IsActive and LastModificationTime are stored with each one. The
            // relationship below deletes them together with their measurement.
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

                    b.Property<bool>("IsMQSCParameter")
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

                    b.Property<int>("QuartzInibitTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("QuartzMeasureTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("QuartzTicTacPeriod")
                        .HasColumnType("INTEGER");

                    b.Property<int>("QuartzTriggerLevel")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StabilizationTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StabilizationTimeHv")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.ToTable("MeasurementsParameterSets");
                });

            // Operations stores every sequence step type in one table, and the required string
            // Discriminator names the CLR type of each row. Index is kept as an integer column for
            // ordering steps. ParentId places a step inside an OperationGroup, and OperationId
            // links copies to the operation they were copied from.
            modelBuilder.Entity("OneOf.Core.Models.Operation", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // The discriminator must be present on every row. For example, a row whose
                    // Discriminator is "Loop" is read as Loop, which in turn derives from
                    // OperationGroup.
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

            // OrientedMeasurement holds the results for one Position within a measurement. The
            // averages are nullable, so a position can be stored before any averages exist. Its
            // Points cascade when it is deleted.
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

            // ParameterSet is a saved acquisition configuration. It can point to a
            // DisplayParameterSet, a Sequence and a Watch, each of which is cleared to NULL when
            // the target is deleted, and it can point to another ParameterSet that it copies
            // through ParameterSetId.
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

                    b.Property<bool>("IsMQSCParameter")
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

                    b.Property<int>("QuartzInibitTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("QuartzMeasureTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("QuartzTicTacPeriod")
                        .HasColumnType("INTEGER");

                    b.Property<int>("QuartzTriggerLevel")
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

            // Point is one timing sample. It can reference a Measurement directly and an
            // OrientedMeasurement, through separately indexed keys. Time is a DateTime kept as
            // TEXT, and Timestamp is a separate unsigned counter.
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

                    // SQLite INTEGER holds signed 64-bit values, so the full uint range fits
                    // without wrapping. For example, 4294967295 is stored and read back unchanged.
                    b.Property<uint>("Timestamp")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.HasIndex("OrientedMeasurementId");

                    b.ToTable("Points");
                });

            // Watch holds descriptive fields capped at 50 characters in the model. Services has no
            // length limit and Purchase is a TEXT date. Measurements cascade from a watch, and
            // parameter sets are cleared to NULL when it is deleted.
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

            // Each device subtype adds no columns of its own and differs from the others only by
            // its Type value. The mapping depends on the numbers, not on the order of these
            // blocks: AccuracyIndustrial is listed before AccuracyMotion yet maps to 7 while
            // AccuracyMotion maps to 5.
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

            modelBuilder.Entity("OneOf.Core.Models.AccuracyIndustrial", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Device");

                    b.HasDiscriminator().HasValue(7);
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

            // MQSCDevice takes Type 8. Adding another device type needs a value that no HasValue
            // call here already uses, or rows of one type will be read as the other.
            modelBuilder.Entity("OneOf.Core.Models.MQSCDevice", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Device");

                    b.HasDiscriminator().HasValue(8);
                });

            // ContinuousOperation stores its fields in the shared Operations table. HasColumnName
            // pins Alpha, ShouldMeasure and Speed to columns of the same name, which the static
            // and MM2000 operation types also map to. Those columns must therefore keep compatible
            // types across all of these subtypes. Mode has no explicit column name and is named
            // after the property.
            modelBuilder.Entity("OneOf.Core.Models.ContinuousOperation", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnName("Alpha")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Mode")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ShouldMeasure")
                        .HasColumnName("ShouldMeasure")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Speed")
                        .HasColumnName("Speed")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("ContinuousOperation");
                });

            // DemagOperation and ResetMeasurementOperation add no columns. Only their
            // Discriminator value tells them apart from other operations.
            modelBuilder.Entity("OneOf.Core.Models.DemagOperation", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.HasDiscriminator().HasValue("DemagOperation");
                });

            // OperationGroup is the container type. The Children collection, configured through
            // ParentId below, is declared on this type, so Loop and Sequence inherit the ability
            // to hold child operations.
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

            // The MM2000 step types share the Alpha, Beta and Gamma columns through explicit
            // names, and RequireUserValidation is also named explicitly in this type and in
            // MM2000Magnetization. In the single Operations table, columns that a row's type does
            // not use are left empty for that row.
            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000Demag", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnName("Alpha")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Beta")
                        .HasColumnName("Beta")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Gamma")
                        .HasColumnName("Gamma")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RequireUserValidation")
                        .HasColumnName("RequireUserValidation")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("MM2000Demag");
                });

            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnName("Alpha")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Beta")
                        .HasColumnName("Beta")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Gamma")
                        .HasColumnName("Gamma")
                        .HasColumnType("INTEGER");

                    b.Property<double>("Increment")
                        .HasColumnName("Increment")
                        .HasColumnType("REAL");

                    b.Property<int>("MagType")
                        .HasColumnName("MagType")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RequireUserValidation")
                        .HasColumnName("RequireUserValidation")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SlopeStyle")
                        .HasColumnName("SlopeStyle")
                        .HasColumnType("INTEGER");

                    // The Value property is stored in a column called MagValue, so any raw SQL
                    // against Operations must use MagValue to reach it.
                    // MeasurementsMagnetizationData keeps its own Value column in a different
                    // table.
                    b.Property<double>("Value")
                        .HasColumnName("MagValue")
                        .HasColumnType("REAL");

                    b.HasDiscriminator().HasValue("MM2000Magnetization");
                });

            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000Pause", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnName("Alpha")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Beta")
                        .HasColumnName("Beta")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Gamma")
                        .HasColumnName("Gamma")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RequireUserValidation")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("MM2000Pause");
                });

            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnName("Alpha")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Beta")
                        .HasColumnName("Beta")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Gamma")
                        .HasColumnName("Gamma")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RequireUserValidation")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("MM2000WatchPlacement");
                });

            // StaticOperation reuses the shared Alpha, Beta, ShouldMeasure and Speed columns and
            // adds PositionMode and StandardPosition under their default names.
            modelBuilder.Entity("OneOf.Core.Models.StaticOperation", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnName("Alpha")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Beta")
                        .HasColumnName("Beta")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PositionMode")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ShouldMeasure")
                        .HasColumnName("ShouldMeasure")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Speed")
                        .HasColumnName("Speed")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StandardPosition")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("StaticOperation");
                });

            // Loop is an OperationGroup with a RepetitionCount. Its children are stored as
            // ordinary Operations rows whose ParentId points at the loop's Id.
            modelBuilder.Entity("OneOf.Core.Models.Loop", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.OperationGroup");

                    b.Property<int>("RepetitionCount")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("Loop");
                });

            // Sequence is the top-level OperationGroup, and its MeasurementId is unique, so at
            // most one sequence belongs to a measurement. Name, DeviceType and the two creation
            // times live in the shared Operations table and are empty for rows of other operation
            // types.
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

                    b.HasIndex("MeasurementId")
                        .IsUnique();

                    b.HasDiscriminator().HasValue("Sequence");
                });

            // MM2000MagnetizedMeasure derives from MM2000Magnetization, which derives from
            // Operation. A row of this type therefore fills the MagValue, Increment, MagType and
            // SlopeStyle columns as well as MeasurementDuration and StartTrigger.
            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000MagnetizedMeasure", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization");

                    b.Property<int>("MeasurementDuration")
                        .HasColumnName("MeasurementDuration")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StartTrigger")
                        .HasColumnName("StartTrigger")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("MM2000MagnetizedMeasure");
                });

            // Relationships are configured in a second pass over the same entity types, and EF
            // merges these calls with the property configuration above. This self-reference fills
            // the Copies collection of a DisplayParameterSet, with no delete behaviour stated.
            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", null)
                        .WithMany("Copies")
                        .HasForeignKey("DisplayParameterSetId");
                });

            // The link is required and cascades. Deleting a Point also deletes its magnetization
            // data, and a magnetization row cannot be saved without a valid PointId.
            modelBuilder.Entity("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", b =>
                {
                    b.HasOne("OneOf.Core.Models.Point", "Point")
                        .WithOne("MeasurementsMagnetizationData")
                        .HasForeignKey("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", "PointId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a Watch cascades to its measurements. From there the cascades continue to
            // oriented measurements, then points, then magnetization data, and also to annotation
            // results, parameter snapshots, the display set and the sequence. The Device link
            // states no delete behaviour, so removing a device does not remove its measurements
            // through this configuration.
            modelBuilder.Entity("OneOf.Core.Models.Measurement", b =>
                {
                    b.HasOne("OneOf.Core.Models.Device", "Device")
                        .WithMany("Measurements")
                        .HasForeignKey("DeviceId");

                    b.HasOne("OneOf.Core.Models.Watch", "Watch")
                        .WithMany("Measurements")
                        .HasForeignKey("WatchId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotationResult", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("MeasurementAnnotationResults")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.MeasurementsDisplayParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithOne("MeasurementsDisplayParameterSet")
                        .HasForeignKey("OneOf.Core.Models.MeasurementsDisplayParameterSet", "MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.MeasurementsParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("MeasurementsParameterSets")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // ParentId cascades, so deleting a group removes its children, and recursively any
            // groups nested inside them. The Copies link through OperationId has no delete
            // behaviour stated and does not cascade from this configuration.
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

            modelBuilder.Entity("OneOf.Core.Models.OrientedMeasurement", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("OrientedMeasurements")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // The DisplayParameterSet, Sequence and Watch links all use SetNull. Deleting any of
            // those targets keeps the ParameterSet and clears the matching key to NULL. For
            // example, deleting a sequence with Id 12 leaves every ParameterSet that had
            // SequenceId 12 with SequenceId NULL.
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

            // Points are removed together with their OrientedMeasurement. The direct MeasurementId
            // link has no delete behaviour stated, so points that are tied only to a measurement
            // are not removed by this configuration.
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

            // Deleting a Measurement deletes its Sequence. Because Sequence is an OperationGroup,
            // the ParentId cascade then removes every operation nested under it, and any
            // ParameterSet that pointed at the sequence has its SequenceId set to NULL.
            modelBuilder.Entity("OneOf.Core.Models.Sequence", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithOne("Sequence")
                        .HasForeignKey("OneOf.Core.Models.Sequence", "MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
