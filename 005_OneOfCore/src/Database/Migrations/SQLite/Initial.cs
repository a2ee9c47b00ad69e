/*
 * Builds the starting SQLite schema for SqliteDbContext through Entity Framework Core's migration
 * builder. Up creates fourteen tables and then the indexes on their key columns, and Down drops
 * ten of those tables again. Measurements is the hub: it references Devices and Watches, and the
 * per-measurement parameter, display, operation, oriented-measurement and point tables reference
 * it, mostly with cascading deletes. Tables are created so that each foreign key names a table
 * that Up has already created. Across all tables, int and bool map to INTEGER, double to REAL, and
 * string and DateTime to TEXT.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System.ComponentModel.DataAnnotations;

namespace OneOf.Core.Database.Migrations.SQLite
{
    [DbContext(typeof(SqliteDbContext))]
    [Migration("00000000000000_Initial")]
    public partial class Initial : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Up runs when the migration is applied. It makes every CreateTable call first and every
        /// CreateIndex call afterwards, so each index names a table and column that already exist.
        /// Every table gets an Id INTEGER primary key with the Sqlite:Autoincrement annotation, so
        /// SQLite keeps a running counter and never hands out an id again after its row is deleted.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Devices is referenced only by Measurements.DeviceId. SQLite does not enforce
            // declared lengths on TEXT, so the maxLength of 20 on SerialNumber lives only in the
            // model and the database accepts longer strings. Type is a required integer.
            migrationBuilder.CreateTable(
                name: "Devices",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    SerialNumber = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    Type = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Measurements.DeviceId points at this key with no delete action, so while
                    // SQLite enforces foreign keys a device still named by any measurement cannot
                    // be deleted.
                    table.PrimaryKey("PK_Devices", x => x.Id);
                });

            // Every limit column here is NOT NULL, so each row must carry a number for every
            // limit. The Accuracy, BeatError, DVH, Di and Isochronism limits are REAL, while the
            // Amplitude limits are INTEGER and hold whole numbers only. The bool columns IsCopy,
            // IsDefault and IsWatchDialUp are stored as 0 or 1. OrientationDisplayList and
            // OriginalId are nullable integers with no foreign key, so the database does not check
            // their values.
            migrationBuilder.CreateTable(
                name: "DisplayParameterSets",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AccuracyAverageLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyAverageLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyDeltaLimit = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyDeviationLimit = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyHorizontalLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyHorizontalLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyVerticalLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyVerticalLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    AmplitudeAverageLimitMax = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeAverageLimitMin = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeDeltaLimit = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeDeviationLimit = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeHorizontalLimitMax = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeHorizontalLimitMin = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeVerticalLimitMax = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeVerticalLimitMin = table.Column<int>(type: "INTEGER", nullable: false),
                    BeatErrorAverageLimit = table.Column<double>(type: "REAL", nullable: false),
                    BeatErrorDeltaLimit = table.Column<double>(type: "REAL", nullable: false),
                    BeatErrorDeviationLimit = table.Column<double>(type: "REAL", nullable: false),
                    BeatErrorHorizontalLimit = table.Column<double>(type: "REAL", nullable: false),
                    BeatErrorVerticalLimit = table.Column<double>(type: "REAL", nullable: false),
                    DVHAccuracyLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    DVHAccuracyLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    DVHAmplitudeLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    DVHAmplitudeLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    DiLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    DiLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    DisplayParameterSetId = table.Column<int>(type: "INTEGER", nullable: true),
                    IsCopy = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDefault = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsWatchDialUp = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsochronismAccuracyHorizontalLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    IsochronismAccuracyHorizontalLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    IsochronismAccuracyVerticalLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    IsochronismAccuracyVerticalLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    Name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    OrientationDisplayList = table.Column<int>(type: "INTEGER", nullable: true),
                    OriginalId = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    // DisplayPosition, ParameterSets and this table's own DisplayParameterSetId
                    // all reference this key, each with a different delete rule.
                    table.PrimaryKey("PK_DisplayParameterSets", x => x.Id);
                    // This is a self-reference: DisplayParameterSetId names another row of the
                    // same table, and NULL means no such row. No onDelete is given, so it defaults
                    // to NO ACTION, and deleting a row that another row still names fails while
                    // foreign keys are enforced.
                    table.ForeignKey(
                        name: "FK_DisplayParameterSets_DisplayParameterSets_DisplayParameterSetId",
                        column: x => x.DisplayParameterSetId,
                        principalTable: "DisplayParameterSets",
                        principalColumn: "Id");
                });

            // Version has no foreign keys in either direction, so its place among the CreateTable
            // calls does not matter. Its one data column, Version, is nullable text.
            migrationBuilder.CreateTable(
                name: "Version",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Version = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // No other table references this key.
                    table.PrimaryKey("PK_Version", x => x.Id);
                });

            // Watches is referenced by Measurements and by ParameterSets. The maxLength of 50 on
            // Brand, Caliber, Name, Reference, Series and Type is not enforced by SQLite. Services
            // has no length at all. Purchase is a required DateTime that is stored as text.
            migrationBuilder.CreateTable(
                name: "Watches",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Brand = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    Caliber = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    Purchase = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Reference = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    Series = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    Services = table.Column<string>(type: "TEXT", nullable: true),
                    Type = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true)
                },
                constraints: table =>
                {
                    // Deleting a watch triggers two different rules: its Measurements rows are
                    // deleted by cascade, and ParameterSets rows that name it keep existing with
                    // WatchId set to NULL.
                    table.PrimaryKey("PK_Watches", x => x.Id);
                });

            // Each limit column is NOT NULL and has its own boolean Has column beside it, so a row
            // always stores a number for every limit plus a separate flag for it. Unlike the
            // INTEGER amplitude limits in DisplayParameterSets, the amplitude limits here are
            // REAL. Position and PositionDisplayNameType are required integers.
            migrationBuilder.CreateTable(
                name: "DisplayPosition",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DisplayParameterSetId = table.Column<int>(type: "INTEGER", nullable: true),
                    AccuracyLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    AmplitudeLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    AmplitudeLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    BeatErrorLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    HasAccuracyLimitMax = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasAccuracyLimitMin = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasAmplitudeLimitMax = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasAmplitudeLimitMin = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasBeatErrorLimitMax = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasIsochronismLimitMax = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasIsochronismLimitMin = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsochronismLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    IsochronismLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    Position = table.Column<int>(type: "INTEGER", nullable: false),
                    PositionDisplayNameType = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Nothing in this migration references DisplayPosition.
                    table.PrimaryKey("PK_DisplayPosition", x => x.Id);
                    // Deleting a DisplayParameterSets row deletes its DisplayPosition rows in the
                    // same statement. DisplayParameterSetId is nullable, so a row with NULL
                    // belongs to no set and is never touched by that cascade.
                    table.ForeignKey(
                        name: "FK_DisplayPosition_DisplayParameterSets_DisplayParameterSetId",
                        column: x => x.DisplayParameterSetId,
                        principalTable: "DisplayParameterSets",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Measurements must come after Devices and Watches, which it references. Most
            // statistics are required REAL values, but DVHAccuracy, DVHAmplitude and Di are
            // nullable, so a measurement may lack them. MeasurementsDisplayParameterSetId and
            // SequenceId are plain integers with no foreign key here. StartTime and StartTimeUtc
            // are both required and stored as text.
            migrationBuilder.CreateTable(
                name: "Measurements",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DeviceId = table.Column<int>(type: "INTEGER", nullable: true),
                    WatchId = table.Column<int>(type: "INTEGER", nullable: true),
                    AverageAccuracy = table.Column<double>(type: "REAL", nullable: false),
                    AverageAmplitude = table.Column<double>(type: "REAL", nullable: false),
                    AverageBeatError = table.Column<double>(type: "REAL", nullable: false),
                    DVHAccuracy = table.Column<double>(type: "REAL", nullable: true),
                    DVHAmplitude = table.Column<double>(type: "REAL", nullable: true),
                    DeltaAccuracy = table.Column<double>(type: "REAL", nullable: false),
                    DeltaAmplitude = table.Column<double>(type: "REAL", nullable: false),
                    DeltaBeatError = table.Column<double>(type: "REAL", nullable: false),
                    DeviationAccuracy = table.Column<double>(type: "REAL", nullable: false),
                    DeviationAmplitude = table.Column<double>(type: "REAL", nullable: false),
                    DeviationBeatError = table.Column<double>(type: "REAL", nullable: false),
                    Di = table.Column<double>(type: "REAL", nullable: true),
                    Duration = table.Column<int>(type: "INTEGER", nullable: false),
                    EndStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    MeasurementsDisplayParameterSetId = table.Column<int>(type: "INTEGER", nullable: true),
                    SequenceId = table.Column<int>(type: "INTEGER", nullable: true),
                    StartTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    StartTimeUtc = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Five tables reference this key. Four of them
                    // (MeasurementsDisplayParameterSets, MeasurementsParameterSets, Operations and
                    // OrientedMeasurements) cascade on delete, while Points does not.
                    table.PrimaryKey("PK_Measurements", x => x.Id);
                    // With no delete action and a nullable DeviceId, a measurement may have no
                    // device, and a device with measurements cannot be deleted while enforcement
                    // is on.
                    table.ForeignKey(
                        name: "FK_Measurements_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id");
                    // Cascade means deleting watch 7 deletes every measurement whose WatchId is 7.
                    // That in turn cascades to each of those measurements' dependent rows that
                    // have cascade rules.
                    table.ForeignKey(
                        name: "FK_Measurements_Watches_WatchId",
                        column: x => x.WatchId,
                        principalTable: "Watches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table has the same limit columns as DisplayParameterSets, with the same REAL
            // and INTEGER split. It has no IsCopy, IsDefault, OriginalId or self-reference, and
            // instead has a MeasurementId that ties each row to one measurement.
            migrationBuilder.CreateTable(
                name: "MeasurementsDisplayParameterSets",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    MeasurementId = table.Column<int>(type: "INTEGER", nullable: true),
                    AccuracyAverageLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyAverageLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyDeltaLimit = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyDeviationLimit = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyHorizontalLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyHorizontalLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyVerticalLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyVerticalLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    AmplitudeAverageLimitMax = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeAverageLimitMin = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeDeltaLimit = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeDeviationLimit = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeHorizontalLimitMax = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeHorizontalLimitMin = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeVerticalLimitMax = table.Column<int>(type: "INTEGER", nullable: false),
                    AmplitudeVerticalLimitMin = table.Column<int>(type: "INTEGER", nullable: false),
                    BeatErrorAverageLimit = table.Column<double>(type: "REAL", nullable: false),
                    BeatErrorDeltaLimit = table.Column<double>(type: "REAL", nullable: false),
                    BeatErrorDeviationLimit = table.Column<double>(type: "REAL", nullable: false),
                    BeatErrorHorizontalLimit = table.Column<double>(type: "REAL", nullable: false),
                    BeatErrorVerticalLimit = table.Column<double>(type: "REAL", nullable: false),
                    DVHAccuracyLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    DVHAccuracyLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    DVHAmplitudeLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    DVHAmplitudeLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    DiLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    DiLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    IsWatchDialUp = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsochronismAccuracyHorizontalLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    IsochronismAccuracyHorizontalLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    IsochronismAccuracyVerticalLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    IsochronismAccuracyVerticalLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    Name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    OrientationDisplayList = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    // DisplayPositionResult references this key, with a cascading delete.
                    table.PrimaryKey("PK_MeasurementsDisplayParameterSets", x => x.Id);
                    // Together with the unique index on MeasurementId created below, this cascade
                    // makes each measurement own at most one display parameter set, and deleting
                    // the measurement deletes that set. Rows whose MeasurementId is NULL are not
                    // limited by the unique index.
                    table.ForeignKey(
                        name: "FK_MeasurementsDisplayParameterSets_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table differs from ParameterSets: it adds Duration, IsActive, IsMQSCParameter,
            // a required LastModificationTime and the Quartz integer columns. It has no IsCopy,
            // IsDefault or OriginalId columns and no references to watches, sequences or display
            // sets. Its only link is MeasurementId.
            migrationBuilder.CreateTable(
                name: "MeasurementsParameterSets",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    MeasurementId = table.Column<int>(type: "INTEGER", nullable: true),
                    AutoFrequency = table.Column<bool>(type: "INTEGER", nullable: false),
                    AutoGain = table.Column<bool>(type: "INTEGER", nullable: false),
                    AutoSave = table.Column<bool>(type: "INTEGER", nullable: false),
                    AutoStart = table.Column<bool>(type: "INTEGER", nullable: false),
                    Duration = table.Column<int>(type: "INTEGER", nullable: false),
                    EscapementType = table.Column<int>(type: "INTEGER", nullable: false),
                    Frequency = table.Column<double>(type: "REAL", nullable: false),
                    Gain = table.Column<int>(type: "INTEGER", nullable: false),
                    IntegrationTime = table.Column<int>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsInfiniteMeasurement = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsMQSCParameter = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModificationTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    LiftAngle = table.Column<int>(type: "INTEGER", nullable: false),
                    MeasurementTime = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    QuartzInibitTime = table.Column<int>(type: "INTEGER", nullable: false),
                    QuartzMeasureTime = table.Column<int>(type: "INTEGER", nullable: false),
                    QuartzTicTacPeriod = table.Column<int>(type: "INTEGER", nullable: false),
                    QuartzTriggerLevel = table.Column<int>(type: "INTEGER", nullable: false),
                    StabilizationTime = table.Column<int>(type: "INTEGER", nullable: false),
                    StabilizationTimeHv = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // No table references this key.
                    table.PrimaryKey("PK_MeasurementsParameterSets", x => x.Id);
                    // The index on MeasurementId below is not unique, so one measurement may own
                    // several of these rows, and all of them are deleted with it.
                    table.ForeignKey(
                        name: "FK_MeasurementsParameterSets_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Operations is a single table for several row kinds. Its required Discriminator
            // string is the Entity Framework Core convention for marking which mapped type each
            // row is. Every column from Alpha onward is nullable, so a row can leave empty the
            // ones it does not use, while Duration, Index, IsCopy and IsInfinite are required on
            // every row. OriginalId has no foreign key.
            migrationBuilder.CreateTable(
                name: "Operations",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ParentId = table.Column<int>(type: "INTEGER", nullable: true),
                    Discriminator = table.Column<string>(type: "TEXT", nullable: false),
                    Duration = table.Column<int>(type: "INTEGER", nullable: false),
                    Index = table.Column<int>(type: "INTEGER", nullable: false),
                    IsCopy = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsInfinite = table.Column<bool>(type: "INTEGER", nullable: false),
                    OperationId = table.Column<int>(type: "INTEGER", nullable: true),
                    OriginalId = table.Column<int>(type: "INTEGER", nullable: true),
                    Alpha = table.Column<int>(type: "INTEGER", nullable: true),
                    Mode = table.Column<int>(type: "INTEGER", nullable: true),
                    ShouldMeasure = table.Column<bool>(type: "INTEGER", nullable: true),
                    Speed = table.Column<int>(type: "INTEGER", nullable: true),
                    RepetitionCount = table.Column<int>(type: "INTEGER", nullable: true),
                    MeasurementId = table.Column<int>(type: "INTEGER", nullable: true),
                    CreationTime = table.Column<DateTime>(type: "TEXT", nullable: true),
                    CreationTimeUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DeviceType = table.Column<int>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Beta = table.Column<int>(type: "INTEGER", nullable: true),
                    Gamma = table.Column<int>(type: "INTEGER", nullable: true),
                    RequireUserValidation = table.Column<bool>(type: "INTEGER", nullable: true),
                    Increment = table.Column<double>(type: "REAL", nullable: true),
                    MagType = table.Column<int>(type: "INTEGER", nullable: true),
                    SlopeStyle = table.Column<int>(type: "INTEGER", nullable: true),
                    MagValue = table.Column<double>(type: "REAL", nullable: true),
                    MeasurementDuration = table.Column<int>(type: "INTEGER", nullable: true),
                    StartTrigger = table.Column<int>(type: "INTEGER", nullable: true),
                    PositionMode = table.Column<int>(type: "INTEGER", nullable: true),
                    StandardPosition = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    // Three foreign keys point into this table: the two self-references below and
                    // ParameterSets.SequenceId.
                    table.PrimaryKey("PK_Operations", x => x.Id);
                    // Because the index on MeasurementId below is unique, a measurement is linked
                    // to at most one operation row, and that row is deleted with the measurement.
                    table.ForeignKey(
                        name: "FK_Operations_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // OperationId names another operation with the default NO ACTION rule, so
                    // while foreign keys are enforced, an operation still named this way cannot be
                    // deleted on its own.
                    table.ForeignKey(
                        name: "FK_Operations_Operations_OperationId",
                        column: x => x.OperationId,
                        principalTable: "Operations",
                        principalColumn: "Id");
                    // ParentId cascades recursively. If operation 2 has ParentId 1 and operation 3
                    // has ParentId 2, deleting 1 also deletes 2 and then 3. The delete still fails
                    // if a surviving row's OperationId names any of them.
                    table.ForeignKey(
                        name: "FK_Operations_Operations_ParentId",
                        column: x => x.ParentId,
                        principalTable: "Operations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row belongs to at most one measurement and records a required Position and
            // Duration. Its three averages are nullable, so a row can exist before they are known.
            migrationBuilder.CreateTable(
                name: "OrientedMeasurements",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    MeasurementId = table.Column<int>(type: "INTEGER", nullable: true),
                    AverageAccuracy = table.Column<double>(type: "REAL", nullable: true),
                    AverageAmplitude = table.Column<double>(type: "REAL", nullable: true),
                    AverageBeatError = table.Column<double>(type: "REAL", nullable: true),
                    Duration = table.Column<int>(type: "INTEGER", nullable: false),
                    Position = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Points references this key with a cascading delete.
                    table.PrimaryKey("PK_OrientedMeasurements", x => x.Id);
                    // Deleting a measurement deletes its oriented measurements, and their points
                    // then go through the cascade on Points.OrientedMeasurementId.
                    table.ForeignKey(
                        name: "FK_OrientedMeasurements_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table has the same limit layout as DisplayPosition but no isochronism limits or
            // flags, and it adds a free-text DisplayedPositionName. Even though its column is
            // called DisplayParameterSetId, it references MeasurementsDisplayParameterSets, not
            // DisplayParameterSets.
            migrationBuilder.CreateTable(
                name: "DisplayPositionResult",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DisplayParameterSetId = table.Column<int>(type: "INTEGER", nullable: true),
                    AccuracyLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    AccuracyLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    AmplitudeLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    AmplitudeLimitMin = table.Column<double>(type: "REAL", nullable: false),
                    BeatErrorLimitMax = table.Column<double>(type: "REAL", nullable: false),
                    DisplayedPositionName = table.Column<string>(type: "TEXT", nullable: true),
                    HasAccuracyLimitMax = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasAccuracyLimitMin = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasAmplitudeLimitMax = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasAmplitudeLimitMin = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasBeatErrorLimitMax = table.Column<bool>(type: "INTEGER", nullable: false),
                    Position = table.Column<int>(type: "INTEGER", nullable: false),
                    PositionDisplayNameType = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Nothing references DisplayPositionResult.
                    table.PrimaryKey("PK_DisplayPositionResult", x => x.Id);
                    // This cascade makes the chain measurement → measurement display set → display
                    // position results. Deleting a measurement therefore removes all three levels.
                    table.ForeignKey(
                        name: "FK_DisplayPositionResult_MeasurementsDisplayParameterSets_DisplayParameterSetId",
                        column: x => x.DisplayParameterSetId,
                        principalTable: "MeasurementsDisplayParameterSets",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ParameterSets is created late because its four foreign keys need
            // DisplayParameterSets, Operations, Watches and this table itself to exist first. The
            // bool flags are stored as 0 or 1, Name has an unenforced length of 50, and OriginalId
            // is an unchecked plain integer.
            migrationBuilder.CreateTable(
                name: "ParameterSets",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DisplayParameterSetId = table.Column<int>(type: "INTEGER", nullable: true),
                    SequenceId = table.Column<int>(type: "INTEGER", nullable: true),
                    WatchId = table.Column<int>(type: "INTEGER", nullable: true),
                    AutoFrequency = table.Column<bool>(type: "INTEGER", nullable: false),
                    AutoGain = table.Column<bool>(type: "INTEGER", nullable: false),
                    AutoSave = table.Column<bool>(type: "INTEGER", nullable: false),
                    AutoStart = table.Column<bool>(type: "INTEGER", nullable: false),
                    EscapementType = table.Column<int>(type: "INTEGER", nullable: false),
                    Frequency = table.Column<double>(type: "REAL", nullable: false),
                    Gain = table.Column<int>(type: "INTEGER", nullable: false),
                    IntegrationTime = table.Column<int>(type: "INTEGER", nullable: false),
                    IsCopy = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDefault = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsInfiniteMeasurement = table.Column<bool>(type: "INTEGER", nullable: false),
                    LiftAngle = table.Column<int>(type: "INTEGER", nullable: false),
                    MeasurementTime = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    OriginalId = table.Column<int>(type: "INTEGER", nullable: true),
                    ParameterSetId = table.Column<int>(type: "INTEGER", nullable: true),
                    StabilizationTime = table.Column<int>(type: "INTEGER", nullable: false),
                    StabilizationTimeHv = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The self-reference on ParameterSetId targets this key.
                    table.PrimaryKey("PK_ParameterSets", x => x.Id);
                    // SetNull keeps the parameter set when its display set is deleted and clears
                    // DisplayParameterSetId to NULL.
                    table.ForeignKey(
                        name: "FK_ParameterSets_DisplayParameterSets_DisplayParameterSetId",
                        column: x => x.DisplayParameterSetId,
                        principalTable: "DisplayParameterSets",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                    // SequenceId references Operations, not a table named after sequences.
                    // Deleting that operation, including by a ParentId cascade, sets SequenceId to
                    // NULL.
                    table.ForeignKey(
                        name: "FK_ParameterSets_Operations_SequenceId",
                        column: x => x.SequenceId,
                        principalTable: "Operations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                    // This self-reference has the default NO ACTION rule. A parameter set still
                    // named by another row's ParameterSetId cannot be deleted while enforcement is
                    // on.
                    table.ForeignKey(
                        name: "FK_ParameterSets_ParameterSets_ParameterSetId",
                        column: x => x.ParameterSetId,
                        principalTable: "ParameterSets",
                        principalColumn: "Id");
                    // Deleting watch 7 sets WatchId from 7 to NULL here, while the same delete
                    // removes that watch's measurements.
                    table.ForeignKey(
                        name: "FK_ParameterSets_Watches_WatchId",
                        column: x => x.WatchId,
                        principalTable: "Watches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                });

            // Points hangs off both Measurements and OrientedMeasurements through nullable keys.
            // Timestamp is a uint stored as INTEGER, and SQLite's 64-bit integers hold its full
            // range up to 4294967295. MeasurementsMagnetizationDataId has no foreign key: the
            // checked link runs the other way, from MeasurementsMagnetizationData.PointId. Alpha,
            // Beta and OperationIndex are nullable, and Time is required text.
            migrationBuilder.CreateTable(
                name: "Points",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    MeasurementId = table.Column<int>(type: "INTEGER", nullable: true),
                    OrientedMeasurementId = table.Column<int>(type: "INTEGER", nullable: true),
                    Accuracy = table.Column<double>(type: "REAL", nullable: false),
                    Alpha = table.Column<int>(type: "INTEGER", nullable: true),
                    Amplitude = table.Column<double>(type: "REAL", nullable: false),
                    BeatError = table.Column<double>(type: "REAL", nullable: false),
                    Beta = table.Column<int>(type: "INTEGER", nullable: true),
                    MeasurementsMagnetizationDataId = table.Column<int>(type: "INTEGER", nullable: true),
                    OperationIndex = table.Column<int>(type: "INTEGER", nullable: true),
                    Position = table.Column<int>(type: "INTEGER", nullable: false),
                    Time = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Timestamp = table.Column<uint>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // MeasurementsMagnetizationData references this key through a required, unique
                    // PointId.
                    table.PrimaryKey("PK_Points", x => x.Id);
                    // This key has no delete action, unlike OrientedMeasurementId. Deleting a
                    // measurement does not remove points directly. SQLite checks NO ACTION when
                    // the statement ends, so a point that is still there and still names the
                    // measurement makes the delete fail. A point that the oriented-measurement
                    // cascade removed in the same statement does not block it.
                    table.ForeignKey(
                        name: "FK_Points_Measurements_MeasurementId",
                        column: x => x.MeasurementId,
                        principalTable: "Measurements",
                        principalColumn: "Id");
                    // Deleting an oriented measurement deletes its points, and their magnetization
                    // rows then cascade in turn.
                    table.ForeignKey(
                        name: "FK_Points_OrientedMeasurements_OrientedMeasurementId",
                        column: x => x.OrientedMeasurementId,
                        principalTable: "OrientedMeasurements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PointId is NOT NULL, so every row here must belong to an existing point. Value is
            // the only nullable column. Time here is an INTEGER, unlike the DateTime Time column
            // in Points.
            migrationBuilder.CreateTable(
                name: "MeasurementsMagnetizationData",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PointId = table.Column<int>(type: "INTEGER", nullable: false),
                    Alpha = table.Column<int>(type: "INTEGER", nullable: false),
                    Beta = table.Column<int>(type: "INTEGER", nullable: false),
                    Duration = table.Column<int>(type: "INTEGER", nullable: false),
                    Gamma = table.Column<int>(type: "INTEGER", nullable: false),
                    Increment = table.Column<double>(type: "REAL", nullable: false),
                    MagType = table.Column<int>(type: "INTEGER", nullable: false),
                    SlopeStyle = table.Column<int>(type: "INTEGER", nullable: false),
                    Target = table.Column<double>(type: "REAL", nullable: false),
                    Time = table.Column<int>(type: "INTEGER", nullable: false),
                    Value = table.Column<double>(type: "REAL", nullable: true)
                },
                constraints: table =>
                {
                    // No table references this key.
                    table.PrimaryKey("PK_MeasurementsMagnetizationData", x => x.Id);
                    // With the unique index on PointId below, each point has at most one
                    // magnetization row, which is deleted with the point. This makes the full
                    // cascade chain Measurements → OrientedMeasurements → Points →
                    // MeasurementsMagnetizationData.
                    table.ForeignKey(
                        name: "FK_MeasurementsMagnetizationData_Points_PointId",
                        column: x => x.PointId,
                        principalTable: "Points",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A unique index in SQLite treats NULLs as distinct. Any number of devices may have a
            // NULL SerialNumber, but inserting a second device with serial A1 when one already has
            // A1 fails.
            migrationBuilder.CreateIndex(
                name: "IX_Devices_SerialNumber",
                table: "Devices",
                column: "SerialNumber",
                unique: true);

            // The non-unique indexes that follow each cover a foreign key column. When a parent
            // row is deleted or its key changes, SQLite searches the child table for matching
            // rows, and without an index it would scan the whole table for each parent row. These
            // indexes also speed up the joins from parent to children.
            migrationBuilder.CreateIndex(
                name: "IX_DisplayParameterSets_DisplayParameterSetId",
                table: "DisplayParameterSets",
                column: "DisplayParameterSetId");

            // This index covers the cascade from DisplayParameterSets.
            migrationBuilder.CreateIndex(
                name: "IX_DisplayPosition_DisplayParameterSetId",
                table: "DisplayPosition",
                column: "DisplayParameterSetId");

            // This index covers the cascade from MeasurementsDisplayParameterSets.
            migrationBuilder.CreateIndex(
                name: "IX_DisplayPositionResult_DisplayParameterSetId",
                table: "DisplayPositionResult",
                column: "DisplayParameterSetId");

            // This index covers the check that blocks deleting a device that is still in use.
            migrationBuilder.CreateIndex(
                name: "IX_Measurements_DeviceId",
                table: "Measurements",
                column: "DeviceId");

            // This index covers the cascade from Watches.
            migrationBuilder.CreateIndex(
                name: "IX_Measurements_WatchId",
                table: "Measurements",
                column: "WatchId");

            // Being unique, this index enforces the one-display-set-per-measurement rule. A second
            // insert with the same non-NULL MeasurementId fails.
            migrationBuilder.CreateIndex(
                name: "IX_MeasurementsDisplayParameterSets_MeasurementId",
                table: "MeasurementsDisplayParameterSets",
                column: "MeasurementId",
                unique: true);

            // Being unique, this index limits each point to one magnetization row.
            migrationBuilder.CreateIndex(
                name: "IX_MeasurementsMagnetizationData_PointId",
                table: "MeasurementsMagnetizationData",
                column: "PointId",
                unique: true);

            // Not unique, so a measurement may have many parameter sets.
            migrationBuilder.CreateIndex(
                name: "IX_MeasurementsParameterSets_MeasurementId",
                table: "MeasurementsParameterSets",
                column: "MeasurementId");

            // Being unique, this index limits each measurement to one operation row.
            migrationBuilder.CreateIndex(
                name: "IX_Operations_MeasurementId",
                table: "Operations",
                column: "MeasurementId",
                unique: true);

            // This index covers the NO ACTION check when an operation is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Operations_OperationId",
                table: "Operations",
                column: "OperationId");

            // This index lets the recursive ParentId cascade find the children of each deleted
            // operation.
            migrationBuilder.CreateIndex(
                name: "IX_Operations_ParentId",
                table: "Operations",
                column: "ParentId");

            // This index covers the cascade from Measurements.
            migrationBuilder.CreateIndex(
                name: "IX_OrientedMeasurements_MeasurementId",
                table: "OrientedMeasurements",
                column: "MeasurementId");

            // The four ParameterSets indexes cover the SetNull and NO ACTION checks on its foreign
            // keys.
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

            // This index covers the NO ACTION check that can block deleting a measurement.
            migrationBuilder.CreateIndex(
                name: "IX_Points_MeasurementId",
                table: "Points",
                column: "MeasurementId");

            // This index covers the cascade from oriented measurements to points.
            migrationBuilder.CreateIndex(
                name: "IX_Points_OrientedMeasurementId",
                table: "Points",
                column: "OrientedMeasurementId");
        }

        /// <summary>
        /// Down drops the ten tables it names. Among them, each table goes before any table it
        /// references: Points goes before OrientedMeasurements and Measurements, and Measurements
        /// before Devices and Watches. Dropping a table in SQLite also removes its indexes, so no
        /// DropIndex calls are needed.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This table is dropped before Measurements, which it references.
            migrationBuilder.DropTable(
                name: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropTable(
                name: "MeasurementsParameterSets");

            // ParameterSets references DisplayParameterSets, Operations and Watches, so it goes
            // before all three.
            migrationBuilder.DropTable(
                name: "ParameterSets");

            // Points goes before OrientedMeasurements and Measurements, the two tables it
            // references.
            migrationBuilder.DropTable(
                name: "Points");

            migrationBuilder.DropTable(
                name: "DisplayParameterSets");

            // Operations references Measurements and itself, so it goes before Measurements.
            migrationBuilder.DropTable(
                name: "Operations");

            migrationBuilder.DropTable(
                name: "OrientedMeasurements");

            // Measurements goes after every listed table that references it and before Devices and
            // Watches.
            migrationBuilder.DropTable(
                name: "Measurements");

            migrationBuilder.DropTable(
                name: "Devices");

            // Watches comes last among the listed tables. Both Measurements and ParameterSets,
            // which reference it, are gone by this point.
            migrationBuilder.DropTable(
                name: "Watches");
        }
    }
}
