/*
 * Adds a DeviceAnnotations table holding optional header and result text rows that point at a
 * device, and records the full data model the SQLite context has once that table exists. Up
 * creates the table, its foreign key to Devices and an index on DeviceId. Down drops the table
 * again, which takes the key and index with it. BuildTargetModel describes every entity, column
 * type, index, inheritance discriminator and relationship, so the next model change can be
 * compared against it. Up and BuildTargetModel must agree: a column added to one and not the other
 * leaves the schema and the recorded model out of step.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

#nullable disable

namespace OneOf.Core.Database.Migrations.SQLite
{
    /// <summary>
    /// The context attribute binds this step to SqliteDbContext, so it runs only against that
    /// context's database. The migration id is the key EF Core sorts pending steps by and writes to
    /// its history table once Up succeeds, so it must stay unique and unchanged once the step has
    /// been applied anywhere.
    /// </summary>
    [DbContext(typeof(SqliteDbContext))]
    [Migration("20260122144410_DeviceAnnotations")]
    public class DeviceAnnotations : Migration
    {
        /// <summary>
        /// Runs once when the database moves forward past this step; the table must be created
        /// before the index, because CreateIndex names a table that has to exist already.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every column except Id is nullable, so an annotation may exist with no device and
            // with empty header or result; the autoincrement annotation makes SQLite hand out ids
            // that are not reused after rows are deleted.
            migrationBuilder.CreateTable(
                name: "DeviceAnnotations",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DeviceId = table.Column<int>(nullable: true),
                    Header = table.Column<string>(nullable: true),
                    Result = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // Id is an integer primary key, which SQLite uses as the rowid alias, so
                    // lookups by Id need no extra index.
                    table.PrimaryKey("PK_DeviceAnnotations", x => x.Id);
                    // Restrict means the database refuses to delete a Devices row while any
                    // annotation still points at it; those annotations must be deleted or have
                    // DeviceId cleared first. A null DeviceId is never checked against Devices, so
                    // unlinked annotations are always accepted.
                    table.ForeignKey(
                        name: "FK_DeviceAnnotations_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // A plain, non-unique index, so one device can carry any number of annotations; it
            // speeds up loading a device's annotations and the foreign key check that runs when a
            // device is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_DeviceAnnotations_DeviceId",
                table: "DeviceAnnotations",
                column: "DeviceId");
        }

        /// <summary>
        /// Reverses Up when the database is moved back before this step; every annotation row is
        /// lost, and nothing is kept for a later reapply.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // In SQLite, dropping the table also removes its index and foreign key, so no separate
            // DropIndex or DropForeignKey call is needed; the Devices table is left as it is.
            migrationBuilder.DropTable(
                name: "DeviceAnnotations");
        }

        /// <summary>
        /// Describes the complete model as it stands after Up, not just the new table; EF Core
        /// reads it as the model state at this point in the history. Entities come first with their
        /// columns, keys and indexes, then subtypes, then all relationships, so every type a
        /// relationship names already exists in the builder when it is referenced.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records the EF Core version this model description was built with; it is metadata
            // only and changes no table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.22");

            // Mirrors the table created in Up, column for column; the foreign key to Device is
            // declared further down with the other relationships.
            modelBuilder.Entity("OneOf.Core.Models.Annotations.DeviceAnnotations", b =>
                {
                    // ValueGeneratedOnAdd marks Id as assigned by the database, so a new entity is
                    // saved without an Id and receives one back after the insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Nullable int, so an annotation can exist without a device; it is the column
                    // the DeviceAnnotations relationship near the end of this method uses as its
                    // foreign key.
                    b.Property<int?>("DeviceId")
                        .HasColumnType("INTEGER");

                    // Header and Result carry no length limit, unlike the 50-character names
                    // elsewhere in the model, so long free text fits.
                    b.Property<string>("Header")
                        .HasColumnType("TEXT");

                    b.Property<string>("Result")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("DeviceId");

                    b.ToTable("DeviceAnnotations");
                });

            // Mapped to a table named Version rather than DbVersion, with an auto-assigned id and
            // a free-text Version value; no relationship points at it.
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

            // Device is the root of a single-table hierarchy: every device subtype registered
            // below is stored in Devices, and the integer Type column tells them apart.
            modelBuilder.Entity("OneOf.Core.Models.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // Limited to 20 characters in the model only; SQLite itself does not enforce
                    // declared lengths on TEXT columns.
                    b.Property<string>("SerialNumber")
                        .HasColumnType("TEXT")
                        .HasMaxLength(20);

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Unique index, so two devices cannot share a serial number; SQLite treats
                    // NULLs as distinct in a unique index, so several devices may still have no
                    // serial number.
                    b.HasIndex("SerialNumber")
                        .IsUnique();

                    b.ToTable("Devices");

                    // Type doubles as the discriminator: the stored value decides which subtype is
                    // created on load. For example, a row with Type 6 comes back as the subtype
                    // registered with HasValue(6) below.
                    b.HasDiscriminator<int>("Type");
                });

            // A named set of display limits for accuracy, amplitude, beat error, isochronism, Di,
            // DVH and IMax. Flags are stored as INTEGER 0 or 1 and limits as REAL, except the
            // amplitude limits, which are whole numbers in this type.
            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Accuracy and amplitude each keep Average, Horizontal and Vertical limits as
                    // Min and Max pairs plus single Delta and Deviation limits, while beat error
                    // keeps one value per kind.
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

                    // Amplitude limits are INTEGER here but REAL in DisplayPosition and
                    // DisplayPositionResult, so a fractional position limit copied into one of
                    // these columns loses its fraction.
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

                    // Shadow foreign key to another DisplayParameterSet, filled through the Copies
                    // collection declared with the relationships below.
                    b.Property<int?>("DisplayParameterSetId")
                        .HasColumnType("INTEGER");

                    b.Property<double>("IMaxAccuracyLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("IMaxAmplitudeLimitMax")
                        .HasColumnType("REAL");

                    // IsCopy and IsDefault are plain flags with no constraint on them; nothing in
                    // the schema stops several sets from having IsDefault set at once.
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

                    b.Property<int?>("OriginalId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PositionDisplayNameType")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Index over the self-reference, so loading all copies of one set does not
                    // scan the whole table.
                    b.HasIndex("DisplayParameterSetId");

                    b.ToTable("DisplayParameterSets");
                });

            // One row per display position, tying limit values to a position number inside a
            // DisplayParameterSet; deleting the set deletes its positions.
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

                    // The limit columns are non-nullable, so a limit that is switched off still
                    // holds a number; the Has flags beside them are the only stored marker of
                    // whether each limit is set.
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

                    b.Property<bool>("HasIsochronismLimitMax")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasIsochronismLimitMin")
                        .HasColumnType("INTEGER");

                    b.Property<double>("IsochronismLimitMax")
                        .HasColumnType("REAL");

                    b.Property<double>("IsochronismLimitMin")
                        .HasColumnType("REAL");

                    b.Property<int>("Position")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PositionDisplayNameType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PositionFriendlyName")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("DisplayParameterSetId");

                    b.ToTable("DisplayPosition");
                });

            // Same limit layout as DisplayPosition, but attached to a
            // MeasurementsDisplayParameterSet, so a measurement keeps its own position limits in a
            // separate table from the shared sets.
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

                    // Despite its name, this column is the foreign key to
                    // MeasurementsDisplayParameterSets, not to DisplayParameterSets, as the
                    // DisplayPositionResult relationship near the end of this method shows.
                    b.Property<int?>("DisplayParameterSetId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DisplayedPositionName")
                        .HasColumnType("TEXT");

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

                    // The explicit column names equal the property names, so the stored columns
                    // match those of DisplayPosition.
                    b.Property<bool>("HasIsochronismLimitMax")
                        .HasColumnType("INTEGER")
                        .HasColumnName("HasIsochronismLimitMax");

                    b.Property<bool>("HasIsochronismLimitMin")
                        .HasColumnType("INTEGER")
                        .HasColumnName("HasIsochronismLimitMin");

                    b.Property<double>("IsochronismLimitMax")
                        .HasColumnType("REAL")
                        .HasColumnName("IsochronismLimitMax");

                    b.Property<double>("IsochronismLimitMin")
                        .HasColumnType("REAL")
                        .HasColumnName("IsochronismLimitMin");

                    b.Property<int>("Position")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PositionDisplayNameType")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("DisplayParameterSetId");

                    b.ToTable("DisplayPositionResult");
                });

            // Stores magnetization settings and an optional value for one point; Alpha, Beta,
            // Gamma, Increment, MagType and SlopeStyle use the same names as the columns of the
            // magnetization operation.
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

                    // Required and covered by a unique index, so each point has at most one row
                    // here and a row cannot exist without its point.
                    b.Property<int>("PointId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SlopeStyle")
                        .HasColumnType("INTEGER");

                    b.Property<double>("Target")
                        .HasColumnType("REAL");

                    b.Property<int>("Time")
                        .HasColumnType("INTEGER");

                    // Nullable, unlike Target, so a row can hold its settings with no value
                    // stored.
                    b.Property<double?>("Value")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    // The uniqueness here is what makes the link to Point a one-to-one; without it
                    // a point could collect several magnetization rows.
                    b.HasIndex("PointId")
                        .IsUnique();

                    b.ToTable("MeasurementsMagnetizationData");
                });

            // One recorded measurement run, holding summary figures (average, delta and deviation
            // of accuracy, amplitude and beat error) plus optional links to a device and a watch.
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

                    // DVH and Di values are nullable doubles, so a measurement can lack them,
                    // while the average, delta and deviation columns always hold a number.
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

                    b.Property<int>("EndStatus")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("MeasurementsDisplayParameterSetId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SequenceId")
                        .HasColumnType("INTEGER");

                    // Both the local and the UTC start time are stored as TEXT, the form EF Core's
                    // SQLite provider uses for DateTime; they are independent columns, and nothing
                    // in the schema keeps them in step.
                    b.Property<DateTime>("StartTime")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("StartTimeUtc")
                        .HasColumnType("TEXT");

                    b.Property<int?>("WatchId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Separate indexes on DeviceId and WatchId let listing a device's or a watch's
                    // measurements, and the key checks on delete, avoid a full table scan.
                    b.HasIndex("DeviceId");

                    b.HasIndex("WatchId");

                    b.ToTable("Measurements");
                });

            // A standalone table of headers with no foreign key, so its rows are tied to no
            // measurement or device and no cascade ever removes them.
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

            // A header and result pair attached to one measurement; a measurement can have many of
            // them, because the MeasurementId index is not unique.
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

            // A per-measurement copy of the display limits, with the same limit columns as
            // DisplayParameterSet but without the copy flags, the default flag and the
            // self-reference, and with a MeasurementId link instead.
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

                    // Nullable, but the unique index below allows at most one set per measurement;
                    // SQLite lets rows with a null MeasurementId repeat under that index.
                    b.Property<int?>("MeasurementId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT")
                        .HasMaxLength(50);

                    b.Property<int?>("OrientationDisplayList")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PositionDisplayNameType")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The uniqueness here is what makes the relationship with Measurement a
                    // one-to-one; without it a second set could attach to the same measurement.
                    b.HasIndex("MeasurementId")
                        .IsUnique();

                    b.ToTable("MeasurementsDisplayParameterSets");
                });

            // A per-measurement record of acquisition settings that mirrors ParameterSet but adds
            // IsActive, LastModificationTime and Duration, and lacks AskAnnotations and the links
            // to display set, sequence and watch.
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

                    // A plain flag; the schema allows several parameter sets of one measurement to
                    // be active at once.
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

                    // Covered only by a non-unique index, so a measurement may hold several
                    // parameter sets, unlike its single display set.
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

            // Root of the operation hierarchy: every operation subtype, including groups, loops
            // and sequences, is stored in the one Operations table and told apart by the
            // Discriminator text.
            modelBuilder.Entity("OneOf.Core.Models.Operation", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Required TEXT holding the subtype name set by HasValue; for example, a row
                    // reading Loop is loaded as a Loop. Renaming a subtype's value would leave
                    // existing rows holding a name that no type claims.
                    b.Property<string>("Discriminator")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("Duration")
                        .HasColumnType("INTEGER");

                    // Index is an ordinary integer with no unique constraint, so the order among
                    // sibling operations is kept only by whatever writes the values, not by the
                    // database.
                    b.Property<int>("Index")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsCopy")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsInfinite")
                        .HasColumnType("INTEGER");

                    // Shadow key behind the Copies collection declared below: a row whose
                    // OperationId equals another operation's Id appears in that operation's
                    // Copies.
                    b.Property<int?>("OperationId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("OriginalId")
                        .HasColumnType("INTEGER");

                    // Points to the OperationGroup that holds this operation; a null ParentId
                    // leaves the operation outside any group.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("OperationId");

                    b.HasIndex("ParentId");

                    b.ToTable("Operations");

                    // The base type is registered with the value Operation, so a plain Operation
                    // row is stored with that text and not with a subtype name.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Operation");
                });

            // A part of a measurement taken in one position; its averages are nullable, so an
            // entry can exist without figures.
            modelBuilder.Entity("OneOf.Core.Models.OrientedMeasurement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Nullable here, while the matching averages on Measurement are not, so an
                    // oriented entry may be saved before its figures are known.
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

            // Named acquisition settings that can be linked to a display set, a sequence and a
            // watch; each link is optional and its key nullable.
            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // AskAnnotations exists only on ParameterSet; MeasurementsParameterSet has no
                    // matching column, so this flag is not kept in a measurement's own record of
                    // settings.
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

                    // Shadow key behind the Copies collection, the same pattern as on
                    // DisplayParameterSet and Operation.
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

            // One sample of accuracy, amplitude and beat error; it can hang off a measurement
            // directly, off an oriented measurement, or both, because both keys are nullable.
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

                    // Nullable, like Alpha and Beta, so a point may carry no operation index and
                    // no angles.
                    b.Property<int?>("OperationIndex")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("OrientedMeasurementId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Position")
                        .HasColumnType("INTEGER");

                    // Time is a DateTime stored as TEXT, while Timestamp is an unsigned int kept
                    // in an INTEGER column; SQLite's 64-bit integers hold the full uint range.
                    b.Property<DateTime>("Time")
                        .HasColumnType("TEXT");

                    b.Property<uint>("Timestamp")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.HasIndex("OrientedMeasurementId");

                    b.ToTable("Points");
                });

            // Watch details with 50-character model limits on the short text fields; Services has
            // no limit, and Purchase is a non-nullable DateTime, so every watch row holds some
            // purchase value.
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

            // Device subtypes add no columns; each only sets the integer written to Type. The
            // values 1 to 6 are already taken, so a new subtype needs a different number, and
            // changing an existing one would make stored rows load as another type.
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

            // Operation subtypes share the Operations table. Where several subtypes declare Alpha,
            // Beta, Gamma, Speed or ShouldMeasure, HasColumnName maps them onto one shared column
            // instead of one column per subtype. A row fills only its own subtype's columns, and
            // the rest are left NULL.
            modelBuilder.Entity("OneOf.Core.Models.ContinuousOperation", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Alpha");

                    // Mode belongs only to this subtype, so it needs no shared column name.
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

            // DemagOperation, OperationGroup and ResetMeasurementOperation add no columns of their
            // own; only the Discriminator text sets them apart.
            modelBuilder.Entity("OneOf.Core.Models.DemagOperation", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.HasDiscriminator().HasValue("DemagOperation");
                });

            // OperationGroup is the principal of the Parent relationship, and Loop and Sequence
            // derive from it, so all three can hold child operations.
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

            // Shares the Alpha, Beta, Gamma and RequireUserValidation columns with the other
            // MM2000 operations and adds its own magnetization settings.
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

                    // The Value property is stored in a column named MagValue, so raw SQL must use
                    // MagValue for it.
                    b.Property<double>("Value")
                        .HasColumnType("REAL")
                        .HasColumnName("MagValue");

                    b.HasDiscriminator().HasValue("MM2000Magnetization");
                });

            // Alpha, Beta and Gamma map onto the same shared columns as in the other MM2000
            // operations.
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

            // Shares Alpha, Beta, ShouldMeasure and Speed with the other subtypes and adds
            // PositionMode and StandardPosition as columns of its own.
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

            // A group that also stores RepetitionCount; being an OperationGroup, it holds its
            // children through Parent like any other group.
            modelBuilder.Entity("OneOf.Core.Models.Loop", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.OperationGroup");

                    b.Property<int>("RepetitionCount")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("Loop");
                });

            // A Sequence is an OperationGroup with a name, creation times and a device type,
            // stored as an Operations row like every other operation.
            modelBuilder.Entity("OneOf.Core.Models.Sequence", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.OperationGroup");

                    b.Property<DateTime>("CreationTime")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("CreationTimeUtc")
                        .HasColumnType("TEXT");

                    b.Property<int>("DeviceType")
                        .HasColumnType("INTEGER");

                    // Nullable link to the measurement that uses this sequence, so a sequence can
                    // exist on its own.
                    b.Property<int?>("MeasurementId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // Unique index: each measurement has at most one sequence, while SQLite still
                    // allows any number of unlinked sequences with a null MeasurementId.
                    b.HasIndex("MeasurementId")
                        .IsUnique();

                    b.HasDiscriminator().HasValue("Sequence");
                });

            // Derives from MM2000Magnetization, so it inherits all of that type's columns,
            // including MagValue, and adds MeasurementDuration and StartTrigger; its rows carry
            // the discriminator MM2000MagnetizedMeasure.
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

            // No OnDelete is given, so EF Core applies its default for an optional link: tracked
            // annotations have DeviceId cleared when their device is deleted through the context,
            // while the database keeps the Restrict rule from Up. WithMany names no collection, so
            // Device exposes no navigation to its annotations.
            modelBuilder.Entity("OneOf.Core.Models.Annotations.DeviceAnnotations", b =>
                {
                    b.HasOne("OneOf.Core.Models.Device", "Device")
                        .WithMany()
                        .HasForeignKey("DeviceId");
                });

            // Self-reference with no navigation on the dependent side: a set's Copies collection
            // gathers the rows whose DisplayParameterSetId equals its Id, and no delete rule is
            // set, so the optional default applies.
            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", null)
                        .WithMany("Copies")
                        .HasForeignKey("DisplayParameterSetId");
                });

            // Cascade: deleting a DisplayParameterSet deletes all its DisplayPosition rows with
            // it.
            modelBuilder.Entity("OneOf.Core.Models.DisplayPosition", b =>
                {
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", "DisplayParameterSet")
                        .WithMany("DisplayPositions")
                        .HasForeignKey("DisplayParameterSetId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Links DisplayPositionResult rows to the measurement's own display set and deletes
            // them with it, so deleting a measurement reaches them through that set.
            modelBuilder.Entity("OneOf.Core.Models.DisplayPositionResult", b =>
                {
                    b.HasOne("OneOf.Core.Models.MeasurementsDisplayParameterSet", "DisplayParameterSet")
                        .WithMany("DisplayPositions")
                        .HasForeignKey("DisplayParameterSetId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Required one-to-one with cascade: a point's magnetization row is deleted with the
            // point, and saving one without an existing PointId fails.
            modelBuilder.Entity("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", b =>
                {
                    b.HasOne("OneOf.Core.Models.Point", "Point")
                        .WithOne("MeasurementsMagnetizationData")
                        .HasForeignKey("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", "PointId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The device link has no OnDelete, so it gets the optional default described for
            // annotations rather than a cascade. The watch link cascades, so deleting a watch
            // deletes its measurements and, through the cascades below, their parameter sets,
            // display set, annotation results, oriented measurements and sequence.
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

            // Annotation results are deleted together with their measurement.
            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotationResult", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("MeasurementAnnotationResults")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // One-to-one keyed by MeasurementId on the set's side, with cascade, so deleting the
            // measurement deletes its display set and, through it, its position results.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsDisplayParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithOne("MeasurementsDisplayParameterSet")
                        .HasForeignKey("OneOf.Core.Models.MeasurementsDisplayParameterSet", "MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Many parameter sets per measurement, all deleted with it.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("MeasurementsParameterSets")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // The same Copies self-reference as on the display and parameter sets, with no delete
            // rule of its own.
            modelBuilder.Entity("OneOf.Core.Models.Operation", b =>
                {
                    b.HasOne("OneOf.Core.Models.Operation", null)
                        .WithMany("Copies")
                        .HasForeignKey("OperationId");

                    // Cascade through Parent: deleting a group deletes its children and their
                    // children in turn, so removing a sequence or loop removes its whole subtree
                    // of operations.
                    b.HasOne("OneOf.Core.Models.OperationGroup", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Oriented measurements are deleted with their measurement, and their points go with
            // them through the Point relationship below.
            modelBuilder.Entity("OneOf.Core.Models.OrientedMeasurement", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("OrientedMeasurements")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // SetNull on the display set, sequence and watch links: deleting any of these keeps
            // the parameter set and only clears the matching key.
            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", "DisplayParameterSet")
                        .WithMany("ParameterSet")
                        .HasForeignKey("DisplayParameterSetId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Copies self-reference, with the same pattern and default delete rule as on
                    // the other two types that track copies.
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

            // The direct measurement link has no OnDelete, so in this model it takes the optional
            // default instead of a cascade; only points under an oriented measurement are removed
            // by cascade, through the link below.
            modelBuilder.Entity("OneOf.Core.Models.Point", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("Points")
                        .HasForeignKey("MeasurementId");

                    // Cascade: deleting an oriented measurement deletes its points, and each
                    // deleted point then deletes its magnetization row.
                    b.HasOne("OneOf.Core.Models.OrientedMeasurement", "OrientedMeasurement")
                        .WithMany("Points")
                        .HasForeignKey("OrientedMeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Cascade from a measurement to its single sequence, which in turn deletes the
            // sequence's operations through the Parent relationship.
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
