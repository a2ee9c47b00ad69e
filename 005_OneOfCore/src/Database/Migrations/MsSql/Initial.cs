/*
 * Defines the SQL Server schema for measurement data as one EF Core migration, bound to
 * MsSqlDbContext. Up creates tables for devices, watches, measurements with their parameter,
 * display, annotation and orientation rows, operations and sampled points, then adds indexes on
 * the foreign-key and lookup columns. Measurements is the hub: six tables point at it, and five of
 * those delete their rows with it through cascade. Down drops tables, with each listed table going
 * before the listed tables it references. Referenced tables are created before the tables that
 * point at them, and indexes come last.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace OneOf.Core.Database.Migrations.MsSql
{
    [DbContext(typeof(MsSqlDbContext))]
    [Migration("00000000000000_Initial")]
    public partial class Initial : Migration
    {
        /// <summary>
        /// Creates the tables in dependency order because each CreateTable writes its foreign keys
        /// into the same CREATE TABLE statement, so the referenced table must already exist.
        /// Devices, DisplayParameterSets and Watches therefore come before Measurements,
        /// Measurements before its child tables, Operations before ParameterSets, and
        /// OrientedMeasurements before Points. A self-reference names the table being created, so
        /// it needs nothing earlier. Every table gets an int identity key with seed 1 and step 1,
        /// so the first row inserted gets Id 1, the next Id 2, and so on.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SerialNumber is capped at 20 characters, so a longer value is rejected at insert. It
            // is also unique among non-null values through the filtered index created near the end
            // of Up. Name has no length limit.
            migrationBuilder.CreateTable(
                name: "Devices",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    SerialNumber = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    Type = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Devices", x => x.Id);
                });

            // Holds named limit sets. Accuracy and beat-error limits are float columns, but
            // amplitude limits are int, so an amplitude bound such as 275.5 cannot be stored as
            // given. IsCopy, IsDefault and OriginalId are plain columns that no constraint in this
            // migration ties to anything. Name is limited to 50 characters.
            migrationBuilder.CreateTable(
                name: "DisplayParameterSets",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AccuracyAverageLimitMax = table.Column<double>(type: "float", nullable: false),
                    AccuracyAverageLimitMin = table.Column<double>(type: "float", nullable: false),
                    AccuracyDeltaLimit = table.Column<double>(type: "float", nullable: false),
                    AccuracyDeviationLimit = table.Column<double>(type: "float", nullable: false),
                    AccuracyHorizontalLimitMax = table.Column<double>(type: "float", nullable: false),
                    AccuracyHorizontalLimitMin = table.Column<double>(type: "float", nullable: false),
                    AccuracyVerticalLimitMax = table.Column<double>(type: "float", nullable: false),
                    AccuracyVerticalLimitMin = table.Column<double>(type: "float", nullable: false),
                    AmplitudeAverageLimitMax = table.Column<int>(type: "int", nullable: false),
                    AmplitudeAverageLimitMin = table.Column<int>(type: "int", nullable: false),
                    AmplitudeDeltaLimit = table.Column<int>(type: "int", nullable: false),
                    AmplitudeDeviationLimit = table.Column<int>(type: "int", nullable: false),
                    AmplitudeHorizontalLimitMax = table.Column<int>(type: "int", nullable: false),
                    AmplitudeHorizontalLimitMin = table.Column<int>(type: "int", nullable: false),
                    AmplitudeVerticalLimitMax = table.Column<int>(type: "int", nullable: false),
                    AmplitudeVerticalLimitMin = table.Column<int>(type: "int", nullable: false),
                    BeatErrorAverageLimit = table.Column<double>(type: "float", nullable: false),
                    BeatErrorDeltaLimit = table.Column<double>(type: "float", nullable: false),
                    BeatErrorDeviationLimit = table.Column<double>(type: "float", nullable: false),
                    BeatErrorHorizontalLimit = table.Column<double>(type: "float", nullable: false),
                    BeatErrorVerticalLimit = table.Column<double>(type: "float", nullable: false),
                    DisplayParameterSetId = table.Column<int>(type: "int", nullable: true),
                    IsCopy = table.Column<bool>(type: "bit", nullable: false),
                    IsDefault = table.Column<bool>(type: "bit", nullable: false),
                    IsWatchDialUp = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    OrientationDisplayList = table.Column<int>(type: "int", nullable: true),
                    OriginalId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DisplayParameterSets", x => x.Id);
                    // Links a row to another row of the same table. With no onDelete given, the
                    // action is NoAction, so deleting a set that another set still names in
                    // DisplayParameterSetId is refused rather than cascaded or nulled.
                    table.ForeignKey(
                        name: "FK_DisplayParameterSets_DisplayParameterSets_DisplayParameterSetId",
                        column: x => x.DisplayParameterSetId,
                        principalTable: "DisplayParameterSets",
                        principalColumn: "Id");
                });

            // Stands alone, with no foreign key in or out. MeasurementAnnotationResult rows keep
            // their own Header text instead of pointing at a row here.
            migrationBuilder.CreateTable(
                name: "MeasurementAnnotation",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Header = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MeasurementAnnotation", x => x.Id);
                });

            // The table and its only data column are both named Version. It holds unbounded text,
            // and nothing in this migration references it.
            migrationBuilder.CreateTable(
                name: "Version",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Version = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Version", x => x.Id);
                });

            // Purchase is a non-nullable datetime2, so every watch row needs a date. Services is
            // unbounded text, while Brand, Caliber, Name, Reference, Series and Type are each
            // capped at 50 characters.
            migrationBuilder.CreateTable(
                name: "Watches",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Brand = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Caliber = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Name = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Purchase = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Reference = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Series = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    Services = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Type = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Watches", x => x.Id);
                });

            // DeviceId and WatchId are nullable, so a measurement can exist without either.
            // SequenceId and MeasurementsDisplayParameterSetId are plain nullable ints, because no
            // constraint here links them to another table. The average, delta and deviation
            // results are non-nullable floats, and StartTime and StartTimeUtc are stored side by
            // side, both required.
            migrationBuilder.CreateTable(
                name: "Measurements",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DeviceId = table.Column<int>(type: "int", nullable: true),
                    WatchId = table.Column<int>(type: "int", nullable: true),
                    AverageAccuracy = table.Column<double>(type: "float", nullable: false),
                    AverageAmplitude = table.Column<double>(type: "float", nullable: false),
                    AverageBeatError = table.Column<double>(type: "float", nullable: false),
                    DeltaAccuracy = table.Column<double>(type: "float", nullable: false),
                    DeltaAmplitude = table.Column<double>(type: "float", nullable: false),
                    DeltaBeatError = table.Column<double>(type: "float", nullable: false),
                    DeviationAccuracy = table.Column<double>(type: "float", nullable: false),
                    DeviationAmplitude = table.Column<double>(type: "float", nullable: false),
                    DeviationBeatError = table.Column<double>(type: "float", nullable: false),
                    Duration = table.Column<int>(type: "int", nullable: false),
                    MeasurementsDisplayParameterSetId = table.Column<int>(type: "int", nullable: true),
                    SequenceId = table.Column<int>(type: "int", nullable: true),
                    StartTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    StartTimeUtc = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Measurements", x => x.Id);
                    // NoAction: a device cannot be deleted while any measurement still refers to
                    // it through DeviceId.
                    table.ForeignKey(
                        name: "FK_Measurements_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id");
                    // Cascade: deleting a watch deletes its measurements. That delete then runs on
                    // through each cascading child of Measurements, for example watch to
                    // measurement to oriented measurement to its points.
                    table.ForeignKey(
                        name: "FK_Measurements_Watches_WatchId",
                        column: x => x.WatchId,
                        principalTable: "Watches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Both Header and Result are unbounded text. MeasurementId is nullable, and the
            // non-unique index created later lets one measurement have many result rows.
            migrationBuilder.CreateTable(
                name: "MeasurementAnnotationResult",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasurementId = table.Column<int>(type: "int", nullable: true),
                    Header = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Result = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MeasurementAnnotationResult", x => x.Id);
                    // Cascade: result rows are removed together with their measurement.
                    table.ForeignKey(
                        name: "FK_MeasurementAnnotationResult_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Carries the same accuracy, amplitude and beat-error limit columns as
            // DisplayParameterSets, with the same float and int split. It lacks IsCopy, IsDefault,
            // OriginalId and the self-link, and is owned by a measurement through MeasurementId.
            migrationBuilder.CreateTable(
                name: "MeasurementsDisplayParameterSets",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasurementId = table.Column<int>(type: "int", nullable: true),
                    AccuracyAverageLimitMax = table.Column<double>(type: "float", nullable: false),
                    AccuracyAverageLimitMin = table.Column<double>(type: "float", nullable: false),
                    AccuracyDeltaLimit = table.Column<double>(type: "float", nullable: false),
                    AccuracyDeviationLimit = table.Column<double>(type: "float", nullable: false),
                    AccuracyHorizontalLimitMax = table.Column<double>(type: "float", nullable: false),
                    AccuracyHorizontalLimitMin = table.Column<double>(type: "float", nullable: false),
                    AccuracyVerticalLimitMax = table.Column<double>(type: "float", nullable: false),
                    AccuracyVerticalLimitMin = table.Column<double>(type: "float", nullable: false),
                    AmplitudeAverageLimitMax = table.Column<int>(type: "int", nullable: false),
                    AmplitudeAverageLimitMin = table.Column<int>(type: "int", nullable: false),
                    AmplitudeDeltaLimit = table.Column<int>(type: "int", nullable: false),
                    AmplitudeDeviationLimit = table.Column<int>(type: "int", nullable: false),
                    AmplitudeHorizontalLimitMax = table.Column<int>(type: "int", nullable: false),
                    AmplitudeHorizontalLimitMin = table.Column<int>(type: "int", nullable: false),
                    AmplitudeVerticalLimitMax = table.Column<int>(type: "int", nullable: false),
                    AmplitudeVerticalLimitMin = table.Column<int>(type: "int", nullable: false),
                    BeatErrorAverageLimit = table.Column<double>(type: "float", nullable: false),
                    BeatErrorDeltaLimit = table.Column<double>(type: "float", nullable: false),
                    BeatErrorDeviationLimit = table.Column<double>(type: "float", nullable: false),
                    BeatErrorHorizontalLimit = table.Column<double>(type: "float", nullable: false),
                    BeatErrorVerticalLimit = table.Column<double>(type: "float", nullable: false),
                    IsWatchDialUp = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    OrientationDisplayList = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MeasurementsDisplayParameterSets", x => x.Id);
                    // Cascade, paired with the unique filtered index on MeasurementId, makes this
                    // a one-to-one child: at most one row per measurement, removed together with
                    // it.
                    table.ForeignKey(
                        name: "FK_MeasurementsDisplayParameterSets_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Mirrors most ParameterSets settings but adds Duration, IsActive and a required
            // LastModificationTime. It drops the copy, default, annotation and link columns.
            // Several rows may share a MeasurementId, because its index is not unique.
            migrationBuilder.CreateTable(
                name: "MeasurementsParameterSets",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasurementId = table.Column<int>(type: "int", nullable: true),
                    AutoFrequency = table.Column<bool>(type: "bit", nullable: false),
                    AutoGain = table.Column<bool>(type: "bit", nullable: false),
                    AutoSave = table.Column<bool>(type: "bit", nullable: false),
                    AutoStart = table.Column<bool>(type: "bit", nullable: false),
                    Duration = table.Column<int>(type: "int", nullable: false),
                    EscapementType = table.Column<int>(type: "int", nullable: false),
                    Frequency = table.Column<double>(type: "float", nullable: false),
                    Gain = table.Column<int>(type: "int", nullable: false),
                    IntegrationTime = table.Column<int>(type: "int", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsInfiniteMeasurement = table.Column<bool>(type: "bit", nullable: false),
                    LastModificationTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    LiftAngle = table.Column<int>(type: "int", nullable: false),
                    MeasurementTime = table.Column<int>(type: "int", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    StabilizationTime = table.Column<int>(type: "int", nullable: false),
                    StabilizationTimeHv = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MeasurementsParameterSets", x => x.Id);
                    // Cascade: these rows are deleted together with the measurement they
                    // reference.
                    table.ForeignKey(
                        name: "FK_MeasurementsParameterSets_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // One table holds several entity types through EF Core's table-per-hierarchy mapping,
            // and the required Discriminator column records each row's type. Type-specific columns
            // such as Alpha, Beta, Mode, Speed, RepetitionCount, PositionMode and CreationTime are
            // nullable, so a row of a type that lacks them stores NULL there. Duration, Index,
            // IsCopy and IsInfinite are required for every row.
            migrationBuilder.CreateTable(
                name: "Operations",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ParentId = table.Column<int>(type: "int", nullable: true),
                    Discriminator = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Duration = table.Column<int>(type: "int", nullable: false),
                    Index = table.Column<int>(type: "int", nullable: false),
                    IsCopy = table.Column<bool>(type: "bit", nullable: false),
                    IsInfinite = table.Column<bool>(type: "bit", nullable: false),
                    OperationId = table.Column<int>(type: "int", nullable: true),
                    OriginalId = table.Column<int>(type: "int", nullable: true),
                    Alpha = table.Column<int>(type: "int", nullable: true),
                    Mode = table.Column<int>(type: "int", nullable: true),
                    ShouldMeasure = table.Column<bool>(type: "bit", nullable: true),
                    Speed = table.Column<int>(type: "int", nullable: true),
                    RepetitionCount = table.Column<int>(type: "int", nullable: true),
                    MeasurementId = table.Column<int>(type: "int", nullable: true),
                    CreationTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    CreationTimeUtc = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DeviceType = table.Column<int>(type: "int", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Beta = table.Column<int>(type: "int", nullable: true),
                    PositionMode = table.Column<int>(type: "int", nullable: true),
                    StandardPosition = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Operations", x => x.Id);
                    // Cascade to Measurements, together with the unique filtered index on
                    // MeasurementId, allows at most one operation row per measurement. Any number
                    // of rows may have a NULL MeasurementId.
                    table.ForeignKey(
                        name: "FK_Operations_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // A second self-reference, through OperationId. Its action is NoAction, so
                    // deleting a row still named by another row's OperationId is refused.
                    table.ForeignKey(
                        name: "FK_Operations_Operations_OperationId",
                        column: x => x.OperationId,
                        principalTable: "Operations",
                        principalColumn: "Id");
                    // ParentId links an operation to a parent row in the same table and declares
                    // cascade on delete. This is separate from the OperationId link above.
                    table.ForeignKey(
                        name: "FK_Operations_Operations_ParentId",
                        column: x => x.ParentId,
                        principalTable: "Operations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Unlike Measurements, the three averages here are nullable, so an orientation row can
            // be saved before or without results. Position and Duration are required ints.
            migrationBuilder.CreateTable(
                name: "OrientedMeasurements",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasurementId = table.Column<int>(type: "int", nullable: true),
                    AverageAccuracy = table.Column<double>(type: "float", nullable: true),
                    AverageAmplitude = table.Column<double>(type: "float", nullable: true),
                    AverageBeatError = table.Column<double>(type: "float", nullable: true),
                    Duration = table.Column<int>(type: "int", nullable: false),
                    Position = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrientedMeasurements", x => x.Id);
                    // Cascade: deleting a measurement deletes its oriented measurements. Through
                    // the Points cascade below, it also deletes the points under them.
                    table.ForeignKey(
                        name: "FK_OrientedMeasurements_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Holds named measurement settings linked optionally to a display set, an operation
            // (through SequenceId), a watch and another parameter set. Frequency is a float, while
            // gain, lift angle and the timing values are ints. IsCopy, IsDefault and OriginalId
            // carry no constraint.
            migrationBuilder.CreateTable(
                name: "ParameterSets",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DisplayParameterSetId = table.Column<int>(type: "int", nullable: true),
                    SequenceId = table.Column<int>(type: "int", nullable: true),
                    WatchId = table.Column<int>(type: "int", nullable: true),
                    AskAnnotations = table.Column<bool>(type: "bit", nullable: false),
                    AutoFrequency = table.Column<bool>(type: "bit", nullable: false),
                    AutoGain = table.Column<bool>(type: "bit", nullable: false),
                    AutoSave = table.Column<bool>(type: "bit", nullable: false),
                    AutoStart = table.Column<bool>(type: "bit", nullable: false),
                    EscapementType = table.Column<int>(type: "int", nullable: false),
                    Frequency = table.Column<double>(type: "float", nullable: false),
                    Gain = table.Column<int>(type: "int", nullable: false),
                    IntegrationTime = table.Column<int>(type: "int", nullable: false),
                    IsCopy = table.Column<bool>(type: "bit", nullable: false),
                    IsDefault = table.Column<bool>(type: "bit", nullable: false),
                    IsInfiniteMeasurement = table.Column<bool>(type: "bit", nullable: false),
                    LiftAngle = table.Column<int>(type: "int", nullable: false),
                    MeasurementTime = table.Column<int>(type: "int", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    OriginalId = table.Column<int>(type: "int", nullable: true),
                    ParameterSetId = table.Column<int>(type: "int", nullable: true),
                    StabilizationTime = table.Column<int>(type: "int", nullable: false),
                    StabilizationTimeHv = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ParameterSets", x => x.Id);
                    // SetNull: deleting a display set keeps the parameter sets that used it and
                    // clears their DisplayParameterSetId to NULL.
                    table.ForeignKey(
                        name: "FK_ParameterSets_DisplayParameterSets_DisplayParameterSetId",
                        column: x => x.DisplayParameterSetId,
                        principalTable: "DisplayParameterSets",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                    // SequenceId points into Operations, not at a table named after sequences.
                    // Deleting that operation row sets SequenceId to NULL instead of deleting the
                    // parameter set.
                    table.ForeignKey(
                        name: "FK_ParameterSets_Operations_SequenceId",
                        column: x => x.SequenceId,
                        principalTable: "Operations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                    // Self-reference with NoAction: a parameter set still named by another set's
                    // ParameterSetId cannot be deleted.
                    table.ForeignKey(
                        name: "FK_ParameterSets_ParameterSets_ParameterSetId",
                        column: x => x.ParameterSetId,
                        principalTable: "ParameterSets",
                        principalColumn: "Id");
                    // SetNull: deleting a watch leaves its parameter sets in place with WatchId
                    // cleared. Its measurements, by contrast, are deleted by cascade.
                    table.ForeignKey(
                        name: "FK_ParameterSets_Watches_WatchId",
                        column: x => x.WatchId,
                        principalTable: "Watches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                });

            // Each point is one sample. It stores both a datetime2 Time and a bigint Timestamp,
            // with required Accuracy, Amplitude, BeatError and Position. Alpha, Beta and
            // OperationIndex are optional. A point can hang off a measurement directly, off an
            // oriented measurement, or both.
            migrationBuilder.CreateTable(
                name: "Points",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MeasurementId = table.Column<int>(type: "int", nullable: true),
                    OrientedMeasurementId = table.Column<int>(type: "int", nullable: true),
                    Accuracy = table.Column<double>(type: "float", nullable: false),
                    Alpha = table.Column<int>(type: "int", nullable: true),
                    Amplitude = table.Column<double>(type: "float", nullable: false),
                    BeatError = table.Column<double>(type: "float", nullable: false),
                    Beta = table.Column<int>(type: "int", nullable: true),
                    OperationIndex = table.Column<int>(type: "int", nullable: true),
                    Position = table.Column<int>(type: "int", nullable: false),
                    Time = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Timestamp = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Points", x => x.Id);
                    // NoAction: the database neither removes nor nulls these points when their
                    // measurement is deleted. A delete that would leave a point naming a missing
                    // measurement is refused.
                    table.ForeignKey(
                        name: "FK_Points_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id");
                    // Cascade: points attached to an oriented measurement are deleted with it.
                    table.ForeignKey(
                        name: "FK_Points_OrientedMeasurements_OrientedMeasurementId",
                        column: x => x.OrientedMeasurementId,
                        principalTable: "OrientedMeasurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The filter keeps NULLs out of the unique index. Any number of devices may have no
            // serial number, but a second device with a serial already stored, for example two
            // rows both set to the same 20-character value, fails on insert.
            migrationBuilder.CreateIndex(
                name: "IX_Devices_SerialNumber",
                table: "Devices",
                column: "SerialNumber",
                unique: true,
                filter: "[SerialNumber] IS NOT NULL");

            // Non-unique index on the self-link column. It speeds finding the sets that refer to a
            // given set, as well as the check NoAction makes when a set is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_DisplayParameterSets_DisplayParameterSetId",
                table: "DisplayParameterSets",
                column: "DisplayParameterSetId");

            migrationBuilder.CreateIndex(
                name: "IX_MeasurementAnnotationResult_MeasurementId",
                table: "MeasurementAnnotationResult",
                column: "MeasurementId");

            migrationBuilder.CreateIndex(
                name: "IX_Measurements_DeviceId",
                table: "Measurements",
                column: "DeviceId");

            migrationBuilder.CreateIndex(
                name: "IX_Measurements_WatchId",
                table: "Measurements",
                column: "WatchId");

            // Unique among non-null values. A second display set for the same MeasurementId is
            // rejected, while rows with NULL MeasurementId are not limited.
            migrationBuilder.CreateIndex(
                name: "IX_MeasurementsDisplayParameterSets_MeasurementId",
                table: "MeasurementsDisplayParameterSets",
                column: "MeasurementId",
                unique: true,
                filter: "[MeasurementId] IS NOT NULL");

            // Not unique, unlike the display-set index above, so one measurement may own several
            // parameter-set rows.
            migrationBuilder.CreateIndex(
                name: "IX_MeasurementsParameterSets_MeasurementId",
                table: "MeasurementsParameterSets",
                column: "MeasurementId");

            // Unique filtered index: two operation rows with the same non-null MeasurementId
            // cannot coexist.
            migrationBuilder.CreateIndex(
                name: "IX_Operations_MeasurementId",
                table: "Operations",
                column: "MeasurementId",
                unique: true,
                filter: "[MeasurementId] IS NOT NULL");

            // Plain indexes on both self-reference columns of Operations, used when following
            // either link or checking it on delete.
            migrationBuilder.CreateIndex(
                name: "IX_Operations_OperationId",
                table: "Operations",
                column: "OperationId");

            migrationBuilder.CreateIndex(
                name: "IX_Operations_ParentId",
                table: "Operations",
                column: "ParentId");

            // Not unique: one measurement can have many oriented measurements, for example one per
            // position.
            migrationBuilder.CreateIndex(
                name: "IX_OrientedMeasurements_MeasurementId",
                table: "OrientedMeasurements",
                column: "MeasurementId");

            migrationBuilder.CreateIndex(
                name: "IX_ParameterSets_DisplayParameterSetId",
                table: "ParameterSets",
                column: "DisplayParameterSetId");

            migrationBuilder.CreateIndex(
                name: "IX_ParameterSets_ParameterSetId",
                table: "ParameterSets",
                column: "ParameterSetId");

            migrationBuilder.CreateIndex(
                name: "IX_ParameterSets_SequenceId",
                table: "ParameterSets",
                column: "SequenceId");

            migrationBuilder.CreateIndex(
                name: "IX_ParameterSets_WatchId",
                table: "ParameterSets",
                column: "WatchId");

            // Points has two parent links, each with its own non-unique index so lookups by either
            // parent do not scan the table.
            migrationBuilder.CreateIndex(
                name: "IX_Points_MeasurementId",
                table: "Points",
                column: "MeasurementId");

            migrationBuilder.CreateIndex(
                name: "IX_Points_OrientedMeasurementId",
                table: "Points",
                column: "OrientedMeasurementId");
        }

        /// <summary>
        /// Removes tables in an order where each dropped table comes before the listed tables it
        /// references. SQL Server will not drop a table that a foreign key on a remaining table
        /// still points at. The second argument is the schema, and null means the default schema.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Both Measurements* set tables reference Measurements, so they go before it.
            migrationBuilder.DropTable("MeasurementsDisplayParameterSets", null);
            migrationBuilder.DropTable("MeasurementsParameterSets", null);
            // ParameterSets references DisplayParameterSets, Operations and Watches, and goes
            // before all three. Its self-link is dropped with the table itself.
            migrationBuilder.DropTable("ParameterSets", null);
            // Points references Measurements and OrientedMeasurements, so it must go before
            // either.
            migrationBuilder.DropTable("Points", null);
            // Version has no relationships, so its place in this order does not matter.
            migrationBuilder.DropTable("Version", null);
            migrationBuilder.DropTable("DisplayParameterSets", null);
            // Operations references Measurements and is dropped after ParameterSets, which
            // referenced it through SequenceId.
            migrationBuilder.DropTable("Operations", null);
            migrationBuilder.DropTable("OrientedMeasurements", null);
            // Measurements goes after Points, Operations, OrientedMeasurements and the two
            // Measurements* set tables, which reference it.
            migrationBuilder.DropTable("Measurements", null);
            migrationBuilder.DropTable("Devices", null);
            // Devices and Watches go last because Measurements, and for Watches also
            // ParameterSets, referenced them.
            migrationBuilder.DropTable("Watches", null);
        }
    }
}
