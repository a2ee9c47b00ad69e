/*
 * Adds four required integer columns to the ParameterSets table, QuartzInibitTime,
 * QuartzMeasureTime, QuartzTicTacPeriod and QuartzTriggerLevel, and gives every existing row a
 * default value for each; Down drops the same four columns again. Up and Down are inverses:
 * whatever Up adds, Down must remove, using the same table and column names. BuildTargetModel
 * describes the whole entity model as it stands once Up has run, including the new ParameterSet
 * properties. That description covers every table, the two table-per-hierarchy inheritance trees
 * (Device and Operation), and the foreign keys with their delete rules. Entity Framework Core runs
 * these members when the database is brought to or away from this migration.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace OneOf.Core.Database.Migrations.SQLite
{
    /// <summary>
    /// The DbContext attribute ties this migration to SqliteDbContext, so only that context's
    /// migration set picks it up. The Migration attribute's id is the key Entity Framework Core
    /// records in its migrations history table, and migrations are applied in the sort order of
    /// these ids, so the id must stay unique and keep its place in the sequence.
    /// </summary>
    [DbContext(typeof(SqliteDbContext))]
    [Migration("20230419093200_QuartzParameterSet")]
    public class QuartzParameterSet : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each column is added as NOT NULL with a default, because SQLite rejects ALTER TABLE
            // ADD COLUMN for a NOT NULL column that has no non-null default. Rows already in
            // ParameterSets are filled from the default: a row saved before this migration reads
            // back QuartzInibitTime = 60 afterwards. The default also stays in the column
            // definition, so an insert that leaves the column out gets 60 as well.
            migrationBuilder.AddColumn<int>(
                name: "QuartzInibitTime",
                table: "ParameterSets",
                nullable: false,
                defaultValue: 60);

            // Same pattern as above: existing rows and inserts that omit the column get
            // QuartzMeasureTime = 1.
            migrationBuilder.AddColumn<int>(
                name: "QuartzMeasureTime",
                table: "ParameterSets",
                nullable: false,
                defaultValue: 1);

            // Existing rows and inserts that omit the column get QuartzTicTacPeriod = 1000.
            migrationBuilder.AddColumn<int>(
                name: "QuartzTicTacPeriod",
                table: "ParameterSets",
                nullable: false,
                defaultValue: 1000);

            // Existing rows and inserts that omit the column get QuartzTriggerLevel = 100. The
            // four names and the int type must match the ParameterSet properties declared in
            // BuildTargetModel further down, or the model and the table will disagree.
            migrationBuilder.AddColumn<int>(
                name: "QuartzTriggerLevel",
                table: "ParameterSets",
                nullable: false,
                defaultValue: 100);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes Up column by column. It must use exactly the same names and table as Up.
            // Any quartz values stored in these columns are lost when they are dropped, and
            // running Up again restores only the defaults.
            migrationBuilder.DropColumn(
                name: "QuartzInibitTime",
                table: "ParameterSets");

            migrationBuilder.DropColumn(
                name: "QuartzMeasureTime",
                table: "ParameterSets");

            migrationBuilder.DropColumn(
                name: "QuartzTicTacPeriod",
                table: "ParameterSets");

            migrationBuilder.DropColumn(
                name: "QuartzTriggerLevel",
                table: "ParameterSets");
        }

        /// <summary>
        /// Declares the full model after this migration: one Entity block per type with its
        /// columns, keys, indexes and table name, then a second group of Entity blocks near the end
        /// that adds the relationships between them. Column types follow SQLite storage classes:
        /// int and bool map to INTEGER, double to REAL, and string and DateTime to TEXT.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "3.1.22");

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

            // Device is the root of a table-per-hierarchy tree: every subtype declared later with
            // HasBaseType("OneOf.Core.Models.Device") is stored in this same Devices table.
            modelBuilder.Entity("OneOf.Core.Models.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // HasMaxLength(20) is model metadata. SQLite does not enforce lengths on TEXT
                    // columns, so any limit has to be kept by the code that writes the value.
                    b.Property<string>("SerialNumber")
                        .HasColumnType("TEXT")
                        .HasMaxLength(20);

                    // Type is an ordinary int property and also the discriminator set below. Its
                    // stored value decides which Device subtype a row becomes when it is read
                    // back.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The unique index stops two devices from sharing a serial number. SQLite
                    // treats NULLs as distinct in a unique index, so any number of devices may
                    // have no serial number at all.
                    b.HasIndex("SerialNumber")
                        .IsUnique();

                    b.ToTable("Devices");

                    b.HasDiscriminator<int>("Type");
                });

            // DisplayParameterSet holds limit values for accuracy, amplitude, beat error and
            // isochronism. Accuracy and beat-error limits are REAL, while amplitude limits are
            // whole INTEGER values.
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

                    // Nullable self-reference: the relationship set up in the relationships group
                    // links a copy to the DisplayParameterSet it belongs to through the Copies
                    // collection. A NULL here means the row is not attached to another set.
                    b.Property<int?>("DisplayParameterSetId")
                        .HasColumnType("INTEGER");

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

                    // A limit of 50 characters, which, like every HasMaxLength on a TEXT column
                    // here, SQLite itself does not check.
                    b.Property<string>("Name")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<int?>("OrientationDisplayList")
                        .HasColumnType("INTEGER");

                    // OriginalId is a plain nullable integer. No relationship in this model uses
                    // it, so the database does not check that it points at an existing row.
                    b.Property<int?>("OriginalId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("DisplayParameterSetId");

                    b.ToTable("DisplayParameterSets");
                });

            // MeasurementsMagnetizationData keeps per-point magnetization values. PointId is
            // required and has a unique index, which together make it a one-to-one partner of a
            // single Point.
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

                    // Value is the only nullable numeric column in this entity. A row can exist
                    // before it has a value.
                    b.Property<double?>("Value")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    // Unique, so inserting a second magnetization record for the same PointId
                    // fails with a constraint error instead of creating a duplicate.
                    b.HasIndex("PointId")
                        .IsUnique();

                    b.ToTable("MeasurementsMagnetizationData");
                });

            // Measurement stores summary statistics (average, delta, deviation) for accuracy,
            // amplitude and beat error. It is the parent that most other measurement tables hang
            // off through their MeasurementId keys.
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

                    // Nullable foreign key to Devices, indexed. A measurement can exist with no
                    // device recorded.
                    b.Property<int?>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Duration")
                        .HasColumnType("INTEGER");

                    // This column is only a property. The one-to-one link to
                    // MeasurementsDisplayParameterSet is keyed on that table's MeasurementId
                    // instead, as the relationships group shows.
                    b.Property<int?>("MeasurementsDisplayParameterSetId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SequenceId")
                        .HasColumnType("INTEGER");

                    // StartTime and StartTimeUtc are both stored as TEXT. Entity Framework Core's
                    // SQLite provider writes DateTime as a formatted string, so ordering by these
                    // columns compares strings.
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

            // Per-measurement copy of the display limits. It has the same limit columns as
            // DisplayParameterSet but no IsCopy, IsDefault, OriginalId or self-reference. The
            // unique index on MeasurementId allows at most one of these rows per Measurement.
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
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<int?>("OrientationDisplayList")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId")
                        .IsUnique();

                    b.ToTable("MeasurementsDisplayParameterSets");
                });

            // Per-measurement copy of acquisition settings. Its MeasurementId index is not unique,
            // so one Measurement can own several of these rows. Unlike ParameterSet, it has no
            // quartz columns, because this migration adds them only to ParameterSets.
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

                    // LastModificationTime is a non-nullable DateTime stored as TEXT, so every row
                    // must carry a value.
                    b.Property<DateTime>("LastModificationTime")
                        .HasColumnType("TEXT");

                    b.Property<int>("LiftAngle")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("MeasurementId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MeasurementTime")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<int>("StabilizationTime")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StabilizationTimeHv")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.ToTable("MeasurementsParameterSets");
                });

            // Operation is the root of a second table-per-hierarchy tree. All operation kinds
            // share the Operations table, and the required string Discriminator column names the
            // concrete type of each row. Rows of the base type itself store "Operation".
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

                    // OperationId links a copy to the operation it came from through a Copies
                    // collection. ParentId places the operation inside an OperationGroup. Both
                    // columns are nullable and indexed.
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

            // OrientedMeasurement groups results for a single Position within a Measurement. Its
            // averages are nullable, so a row can exist before any average has been computed.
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

            // ParameterSet is the table that Up changes. It can point at a DisplayParameterSet,
            // another ParameterSet (as a copy), a Sequence and a Watch, all through nullable keys
            // with their own indexes.
            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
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
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<int?>("OriginalId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ParameterSetId")
                        .HasColumnType("INTEGER");

                    // These four properties are the columns added by Up. They are non-nullable
                    // ints, so the model expects a value in every row, which is why Up supplies
                    // defaults for existing rows.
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

            // Point is one sample: accuracy, amplitude and beat error at a Position and time. A
            // Point can belong to a Measurement directly, to an OrientedMeasurement, or to both,
            // since each key is separate and nullable.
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

                    // This nullable column is only a property. The magnetization link is keyed the
                    // other way, on MeasurementsMagnetizationData.PointId.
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

                    // A uint Timestamp fits in SQLite's 64-bit signed INTEGER, so its full range,
                    // from 0 up to 4294967295, round-trips without overflow.
                    b.Property<uint>("Timestamp")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.HasIndex("OrientedMeasurementId");

                    b.ToTable("Points");
                });

            // Watch holds descriptive text fields, most limited to 50 characters. Services has no
            // declared length. Measurements and ParameterSets refer to a watch by WatchId.
            modelBuilder.Entity("OneOf.Core.Models.Watch", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Brand")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<string>("Caliber")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("Purchase")
                        .HasColumnType("TEXT");

                    b.Property<string>("Reference")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<string>("Series")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<string>("Services")
                        .HasColumnType("TEXT");

                    b.Property<string>("Type")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Watches");
                });

            // The Device subtypes add no columns; each one only fixes the value stored in the Type
            // discriminator. The values are 1 for Accuracy, 2 for Accuracy2, 3 for
            // AccuracyBoutique, 4 for AccuracyPro, 5 for AccuracyMotion, 6 for MM2000Module and 7
            // for MQSCDevice. A Devices row with Type = 6 is read back as MM2000Module. These
            // numbers are stored data, so changing one would re-type existing rows.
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

            modelBuilder.Entity("OneOf.Core.Models.MQSCDevice", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Device");

                    b.HasDiscriminator().HasValue(7);
                });

            // Operation subtypes add their own properties to the shared Operations table. Where
            // several subtypes name the same column with HasColumnName (Alpha, Speed,
            // ShouldMeasure, Beta, Gamma and others), they share one physical column. Rows of
            // other subtypes leave it unused.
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

                    // The string written to Discriminator for this type. It is stored data, so
                    // renaming it would leave existing rows unmatched.
                    b.HasDiscriminator().HasValue("ContinuousOperation");
                });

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

                    // The Value property is stored in a column named MagValue, not Value, so SQL
                    // that reads this column must use that name.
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

                    // In MM2000Pause and MM2000WatchPlacement, RequireUserValidation has no
                    // explicit HasColumnName, unlike in the Demag and Magnetization types above.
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

            // Loop and Sequence derive from OperationGroup, which derives from Operation. They
            // still live in the Operations table, and a Loop adds only RepetitionCount.
            modelBuilder.Entity("OneOf.Core.Models.Loop", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.OperationGroup");

                    b.Property<int>("RepetitionCount")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("Loop");
                });

            // Sequence adds creation times, a DeviceType and a nullable MeasurementId. The unique
            // index on MeasurementId lets at most one Sequence belong to a given Measurement.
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

            // Third level of the tree: MM2000MagnetizedMeasure extends MM2000Magnetization, so it
            // also carries the magnetization columns, plus MeasurementDuration and StartTrigger.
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

            // From here on, the blocks add only relationships to entities already declared above.
            // A null navigation name means the dependent side has no navigation property back to
            // its principal.
            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", null)
                        .WithMany("Copies")
                        .HasForeignKey("DisplayParameterSetId");
                });

            modelBuilder.Entity("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", b =>
                {
                    // Required one-to-one relationship: a MeasurementsMagnetizationData row cannot
                    // exist without its Point, and deleting the Point deletes it.
                    b.HasOne("OneOf.Core.Models.Point", "Point")
                        .WithOne("MeasurementsMagnetizationData")
                        .HasForeignKey("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", "PointId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("OneOf.Core.Models.Measurement", b =>
                {
                    // No delete behaviour is set here, so Entity Framework Core's default for an
                    // optional relationship applies instead of a cascade. Deleting a Device does
                    // not remove its measurements through this key.
                    b.HasOne("OneOf.Core.Models.Device", "Device")
                        .WithMany("Measurements")
                        .HasForeignKey("DeviceId");

                    // Deleting a Watch cascades to its Measurements, and from there along every
                    // cascade that starts at Measurement. For example, deleting one watch removes
                    // its measurements, their oriented measurements, those rows' points and the
                    // points' magnetization records.
                    b.HasOne("OneOf.Core.Models.Watch", "Watch")
                        .WithMany("Measurements")
                        .HasForeignKey("WatchId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.MeasurementsDisplayParameterSet", b =>
                {
                    // One-to-one, keyed on the dependent's MeasurementId with the unique index
                    // declared earlier. The display-limit snapshot is deleted together with its
                    // Measurement.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithOne("MeasurementsDisplayParameterSet")
                        .HasForeignKey("OneOf.Core.Models.MeasurementsDisplayParameterSet", "MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.MeasurementsParameterSet", b =>
                {
                    // One-to-many with cascade: every MeasurementsParameterSet of a deleted
                    // Measurement is deleted too.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("MeasurementsParameterSets")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.Operation", b =>
                {
                    // Self-reference for copies with no delete behaviour set, so deleting an
                    // operation does not cascade to the operations linked to it through
                    // OperationId.
                    b.HasOne("OneOf.Core.Models.Operation", null)
                        .WithMany("Copies")
                        .HasForeignKey("OperationId");

                    // Deleting an OperationGroup, such as a Loop or Sequence, cascades to its
                    // Children. Because those children can be groups themselves, one delete can
                    // remove a whole nested tree of operations.
                    b.HasOne("OneOf.Core.Models.OperationGroup", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.OrientedMeasurement", b =>
                {
                    // Oriented measurements are deleted with their Measurement.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("OrientedMeasurements")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
                {
                    // SetNull: deleting a DisplayParameterSet keeps every ParameterSet that used
                    // it and clears its DisplayParameterSetId.
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", "DisplayParameterSet")
                        .WithMany("ParameterSet")
                        .HasForeignKey("DisplayParameterSetId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Copies link between ParameterSets, with no delete behaviour configured on
                    // this relationship.
                    b.HasOne("OneOf.Core.Models.ParameterSet", null)
                        .WithMany("Copies")
                        .HasForeignKey("ParameterSetId");

                    // Deleting a Sequence or a Watch also uses SetNull, so the ParameterSet rows
                    // survive with the key cleared, quartz columns included.
                    b.HasOne("OneOf.Core.Models.Sequence", "Sequence")
                        .WithMany("ParameterSet")
                        .HasForeignKey("SequenceId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.HasOne("OneOf.Core.Models.Watch", "Watch")
                        .WithMany("ParameterSets")
                        .HasForeignKey("WatchId")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("OneOf.Core.Models.Point", b =>
                {
                    // No cascade is set on this key. Points are removed with a Measurement only
                    // when they are also linked to an OrientedMeasurement that belongs to it.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("Points")
                        .HasForeignKey("MeasurementId");

                    // Points are deleted with their OrientedMeasurement, which in turn cascades to
                    // their MeasurementsMagnetizationData.
                    b.HasOne("OneOf.Core.Models.OrientedMeasurement", "OrientedMeasurement")
                        .WithMany("Points")
                        .HasForeignKey("OrientedMeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.Sequence", b =>
                {
                    // One-to-one from Sequence to Measurement, keyed on Sequence.MeasurementId.
                    // Deleting the Measurement deletes the Sequence, and that in turn cascades to
                    // its child operations through the ParentId relationship.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithOne("Sequence")
                        .HasForeignKey("OneOf.Core.Models.Sequence", "MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
