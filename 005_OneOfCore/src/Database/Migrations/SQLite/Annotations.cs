/*
 * Adds two tables to the SQLite measurement database and describes the complete data model as it
 * stands once they exist. Up creates a list of annotation headings, seeds it with two rows, then
 * creates a table of annotation results tied to measurements by a cascading foreign key with an
 * index on that key. Down drops both tables, which also discards the seeded headings and every
 * stored result. BuildTargetModel rebuilds the whole model by entity name: every entity, column
 * type, index, inheritance hierarchy and relationship, including the two new tables. Up and
 * BuildTargetModel must stay in step, because a column added to one and not the other leaves this
 * step describing a schema it does not produce.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace OneOf.Core.Database.Migrations.SQLite
{
    /// <summary>
    /// The DbContext attribute binds this step to SqliteDbContext, so it applies only to that
    /// context's database. The Migration id is what EF Core records in its migrations history table
    /// once Up completes, and ids are applied in sorted order, so the numeric prefix places this
    /// step after every step with a smaller id.
    /// </summary>
    [DbContext(typeof(SqliteDbContext))]
    [Migration("20230413063239_Annotations")]
    public class Annotations : Migration
    {
        /// <summary>
        /// Works in three stages: create and fill the headings table, create the results table with
        /// its foreign key, then index that key. The index is created last because it needs the
        /// results table to exist. The Measurements table that the foreign key names is not created
        /// here.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Marking Id with Sqlite:Autoincrement makes it an INTEGER PRIMARY KEY AUTOINCREMENT
            // column, so SQLite assigns each new row a larger Id than any row the table has held
            // and never reuses the Id of a deleted heading. Header is nullable and has no unique
            // constraint, so empty headings and duplicate headings are both accepted.
            migrationBuilder.CreateTable(
                name: "MeasurementAnnotation",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Header = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Because Id is the autoincrement primary key, it doubles as SQLite's rowid
                    // for this table.
                    table.PrimaryKey("PK_MeasurementAnnotation", x => x.Id);
                });

            // This overload of InsertData takes a table, one column and one value, so it inserts a
            // single row and leaves Id to SQLite. "Description" is inserted before "Version" and
            // therefore receives the smaller Id. These rows are written by SQL only; the model in
            // BuildTargetModel has no seed data for this entity, so later model changes neither
            // update nor remove them.
            migrationBuilder.InsertData(
                "MeasurementAnnotation",
                "Header",
                "Description");

            // Once this migration is recorded in the history table it is not run again against
            // that database, so each database receives this row exactly once, even though nothing
            // in the table forbids a second "Version" heading.
            migrationBuilder.InsertData(
                "MeasurementAnnotation",
                "Header",
                "Version");

            // Header here is a plain TEXT copy, not a foreign key to MeasurementAnnotation, and no
            // constraint links the two tables. Renaming or deleting a heading therefore leaves
            // existing results untouched, and a result may carry a header that is not in the
            // heading list. Result is nullable TEXT with no length limit.
            migrationBuilder.CreateTable(
                name: "MeasurementAnnotationResult",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    MeasurementId = table.Column<int>(type: "INTEGER", nullable: true),
                    Header = table.Column<string>(type: "TEXT", nullable: true),
                    Result = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Same autoincrement scheme as the headings table: result Ids rise and are
                    // never reused after deletion.
                    table.PrimaryKey("PK_MeasurementAnnotationResult", x => x.Id);
                    // Deleting a row from Measurements deletes every result row whose
                    // MeasurementId matches it. MeasurementId is nullable, so a result with no
                    // measurement is allowed and no cascade ever reaches it.
                    table.ForeignKey(
                        name: "FK_MeasurementAnnotationResult_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Lookups of all results for one measurement, and the cascade delete above, find rows
            // by MeasurementId; this index serves both. It is not unique, so one measurement can
            // hold many results, and nothing prevents two results with the same Header for the
            // same measurement.
            migrationBuilder.CreateIndex(
                name: "IX_MeasurementAnnotationResult_MeasurementId",
                table: "MeasurementAnnotationResult",
                column: "MeasurementId");
        }

        /// <summary>
        /// Reverses Up. No foreign key runs between the two tables, so the order of the drops does
        /// not matter. Every heading, including the two seeded rows, and every annotation result is
        /// lost; the Measurements table and its rows are left as they are.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "MeasurementAnnotation");

            // Dropping the table also removes its index and its foreign key to Measurements, so
            // neither needs its own drop step.
            migrationBuilder.DropTable(
                name: "MeasurementAnnotationResult");
        }

        /// <summary>
        /// Describes the model once Up has run, using entity names as strings and explicit column
        /// types instead of the CLR classes. Later edits to the model classes therefore do not
        /// alter what this method reports. Entity types and their columns come first, then the
        /// inheritance mappings, then every relationship.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.22");

            // The class is mapped to a table named Version rather than a name derived from the
            // class; it holds one nullable text column besides its Id.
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

            // Every kind of device lives in the single Devices table, told apart by the integer
            // Type column. The subtypes further down map to the values 1 through 6, so a row whose
            // Type matches none of them has no entity type to load into.
            modelBuilder.Entity("OneOf.Core.Models.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // SQLite stores TEXT without enforcing a length, so the limit of 20 is part of
                    // the model description but is not checked by the database itself.
                    b.Property<string>("SerialNumber")
                        .HasColumnType("TEXT")
                        .HasMaxLength(20);

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Two devices with the same serial number are rejected by this unique index.
                    // SQLite treats NULLs as distinct in a unique index, so any number of devices
                    // may have no serial number.
                    b.HasIndex("SerialNumber")
                        .IsUnique();

                    b.ToTable("Devices");

                    // The Type property is both an ordinary mapped column and the discriminator;
                    // changing it on an existing row changes which device type that row loads as.
                    b.HasDiscriminator<int>("Type");
                });

            // Limits are stored per measured quantity, mostly as Min/Max pairs or a single limit.
            // Accuracy, beat-error and isochronism limits are REAL, while amplitude limits are
            // INTEGER, so amplitude thresholds hold whole numbers only. Booleans are stored as
            // INTEGER because SQLite has no boolean type.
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

                    // Points to another row of this same table; the relationship near the end
                    // exposes the rows that point here as the Copies collection, with no
                    // navigation back. OriginalId further down is a plain integer with no
                    // relationship, so the database does not check it.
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

                    // Name's limit of 50, like every HasMaxLength on a TEXT column here, is not
                    // enforced by SQLite.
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

            // PointId carries a unique index, so each Point has at most one row here; the
            // relationship near the end makes that link required and cascading.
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

                    // Value is the only nullable measurement column in this entity, so a row can
                    // exist before a value is known while Target and the other settings are always
                    // present.
                    b.Property<double?>("Value")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.HasIndex("PointId")
                        .IsUnique();

                    b.ToTable("MeasurementsMagnetizationData");
                });

            // DeviceId and WatchId are nullable and indexed for their relationships. SequenceId
            // and MeasurementsDisplayParameterSetId are plain columns here: the sequence and the
            // display set each link back to the measurement through their own MeasurementId
            // instead.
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

                    // SQLite has no date type, so both DateTime values are stored as TEXT. Local
                    // and UTC start times are separate columns, and nothing in this model keeps
                    // them consistent.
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

            // Matches the table created in Up column for column. The absence of HasData here is
            // why the two seeded headings are invisible to later model comparisons.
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

            // Matches the results table from Up; its link to Measurement is configured with the
            // other relationships near the end.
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

            // Per-measurement copy of a display limit set: the same limit columns as
            // DisplayParameterSet, without the copy, default and self-reference columns. The
            // unique index on MeasurementId allows at most one such row per measurement, while any
            // number of rows may have a null MeasurementId.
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

                    b.HasIndex("MeasurementId")
                        .IsUnique();

                    b.ToTable("MeasurementsDisplayParameterSets");
                });

            // Unlike the display set, the index on MeasurementId is not unique, so one measurement
            // can keep several parameter sets. LastModificationTime is stored as TEXT like every
            // DateTime here.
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

            // Every operation kind shares the Operations table, told apart by the required text
            // Discriminator column; a value of "Operation" loads as the base type. Columns that
            // exist only for some subtypes hold values only on rows of those kinds.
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

                    // OperationId links a row to another operation as one of its Copies, and
                    // ParentId links it to the group it belongs to; both relationships are set
                    // near the end, where ParentId is given a cascade delete.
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

            // The three averages are nullable, unlike the non-nullable averages on Measurement, so
            // an oriented measurement row can exist without them.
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

            // A parameter set can refer to a display set, a sequence, a watch and another
            // parameter set it was copied from. The first three use SetNull on delete, so removing
            // any of them keeps the parameter set and clears only the reference.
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

            // A point can belong to a measurement directly, to an oriented measurement, or both,
            // and both keys are indexed. MeasurementsMagnetizationDataId takes part in no
            // relationship here: the one-to-one link with that entity is keyed by its PointId.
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

                    // An unsigned 32-bit value fits in SQLite's 64-bit INTEGER, so the full range
                    // up to 4294967295 round-trips.
                    b.Property<uint>("Timestamp")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.HasIndex("OrientedMeasurementId");

                    b.ToTable("Points");
                });

            // All descriptive text columns carry a limit of 50 except Services, which has none;
            // Purchase is a required DateTime stored as TEXT.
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

            // Device discriminator values are assigned per subtype, not in declaration order:
            // AccuracyPro is 4 and AccuracyMotion is 5. Existing rows store these numbers, so
            // changing one makes those rows load as a different type.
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

            // Giving Alpha, ShouldMeasure and Speed an explicit column name lets other operation
            // subtypes with the same property names share one column instead of each getting its
            // own. Mode has no explicit name and stays specific to this subtype.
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

            // This subtype, like OperationGroup and ResetMeasurementOperation after it, adds no
            // columns; only its discriminator value marks its rows.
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

            // Alpha, Beta and Gamma map to the same named columns as the other MM2000 operation
            // subtypes and StaticOperation, so those kinds share storage in the Operations table.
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

            // The Value property is stored in the column MagValue, not a column called Value.
            // Increment, MagType and SlopeStyle are named explicitly as well, so the subtype
            // derived from this one fills the same columns.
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

                    b.Property<double>("Value")
                        .HasColumnType("REAL")
                        .HasColumnName("MagValue");

                    b.HasDiscriminator().HasValue("MM2000Magnetization");
                });

            // Same shared Alpha, Beta and Gamma columns as the other MM2000 operations; only the
            // discriminator separates a pause row from them.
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

            // Alpha, Beta, ShouldMeasure and Speed share columns with sibling subtypes, while
            // PositionMode and StandardPosition belong to this kind alone.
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

            // Derives from OperationGroup, so its child operations attach through the Parent
            // relationship; RepetitionCount is its only added column.
            modelBuilder.Entity("OneOf.Core.Models.Loop", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.OperationGroup");

                    b.Property<int>("RepetitionCount")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("Loop");
                });

            // Also derives from OperationGroup. The unique index on MeasurementId gives each
            // measurement at most one sequence, while any number of sequences may have a null
            // MeasurementId, since SQLite treats NULLs as distinct in a unique index.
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

            // Derives from MM2000Magnetization, so its rows fill MagValue, Increment and the other
            // inherited columns, and add MeasurementDuration and StartTrigger; the discriminator
            // "MM2000MagnetizedMeasure" tells its rows apart from the base kind.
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
                    // The null navigation name means a copy has no property pointing back to its
                    // source; only the source's Copies collection is exposed. No delete behaviour
                    // is given, so EF Core's default for an optional relationship applies.
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", null)
                        .WithMany("Copies")
                        .HasForeignKey("DisplayParameterSetId");
                });

            modelBuilder.Entity("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", b =>
                {
                    // Required and cascading: magnetization data cannot exist without its point,
                    // and deleting the point deletes the data.
                    b.HasOne("OneOf.Core.Models.Point", "Point")
                        .WithOne("MeasurementsMagnetizationData")
                        .HasForeignKey("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", "PointId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("OneOf.Core.Models.Measurement", b =>
                {
                    // No delete behaviour is set for the device link, so the default for an
                    // optional relationship applies. The watch link cascades: deleting a watch
                    // deletes its measurements, and through the relationships below their
                    // annotation results, oriented measurements with their points, parameter sets,
                    // display set and sequence with its operations.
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
                    // Configures the same key and cascade that Up created as a foreign key,
                    // exposing the results as Measurement.MeasurementAnnotationResults.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("MeasurementAnnotationResults")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.MeasurementsDisplayParameterSet", b =>
                {
                    // One-to-one: the unique index on MeasurementId backs the single
                    // MeasurementsDisplayParameterSet navigation on Measurement, and deleting the
                    // measurement deletes its display set.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithOne("MeasurementsDisplayParameterSet")
                        .HasForeignKey("OneOf.Core.Models.MeasurementsDisplayParameterSet", "MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.MeasurementsParameterSet", b =>
                {
                    // One-to-many with cascade: every parameter set of a deleted measurement is
                    // deleted with it.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("MeasurementsParameterSets")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.Operation", b =>
                {
                    // Copies works as for display sets, with no navigation back to the source. The
                    // Parent link cascades, so deleting a group deletes its children, and any
                    // child that is itself a group deletes its own children in turn; deleting a
                    // Sequence that holds a Loop removes the loop and every operation inside it.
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
                    // Cascading: deleting a measurement deletes its oriented measurements, which
                    // in turn delete their points through the OrientedMeasurement relationship
                    // below.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("OrientedMeasurements")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
                {
                    // All three references use SetNull, so deleting a watch keeps its parameter
                    // sets with WatchId cleared, even though the same deletion removes the watch's
                    // measurements by cascade. The self-reference through ParameterSetId has no
                    // delete behaviour given.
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

            modelBuilder.Entity("OneOf.Core.Models.Point", b =>
                {
                    // Only the link to OrientedMeasurement cascades. The direct link to
                    // Measurement gives no delete behaviour, so the default for an optional
                    // relationship applies instead, and a point reached only through MeasurementId
                    // is not removed by that relationship.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("Points")
                        .HasForeignKey("MeasurementId");

                    b.HasOne("OneOf.Core.Models.OrientedMeasurement", "OrientedMeasurement")
                        .WithMany("Points")
                        .HasForeignKey("OrientedMeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.Sequence", b =>
                {
                    // One-to-one with cascade: deleting a measurement deletes its sequence, and
                    // the Parent cascade above then deletes every operation in that sequence.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithOne("Sequence")
                        .HasForeignKey("OneOf.Core.Models.Sequence", "MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
