/*
 * Moves the SQL Server schema of MsSqlDbContext forward one step, can move it back again, and
 * records the whole model as it stands after the step. Up adds a non-nullable
 * PositionDisplayNameType integer to both display parameter set tables. It then creates
 * DisplayPosition and DisplayPositionResult, which hold per-position limit values and flags, and
 * hangs each off one of those two parent tables by a cascading foreign key. Down undoes the same
 * steps in reverse order. BuildTargetModel describes every entity, column type, index, inheritance
 * mapping and relationship, so the framework knows the full model at this point of the migration
 * history.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace OneOf.Core.Database.Migrations.MsSql
{
    /// <summary>
    /// Ties this migration to MsSqlDbContext, so it is found and applied only when migrations run
    /// for that context, even if other contexts share the assembly.
    /// </summary>
    [DbContext(typeof(MsSqlDbContext))]
    [Migration("20241028163220_1_1_21")]
    public class _1_1_21 : Migration
    {
        /// <summary>
        /// Expects a database at the previous migration, where DisplayParameterSets and
        /// MeasurementsDisplayParameterSets already exist, because both foreign keys below
        /// reference their Id columns. The added columns come first, then each child table with its
        /// key and foreign key declared inline, and the indexes come last because each needs its
        /// table to exist.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A NOT NULL column added to a table that may already hold rows needs a default. Every
            // existing MeasurementsDisplayParameterSets row gets 0, and later inserts that leave
            // the column out also get 0, so reading code must accept 0 as the value of any row
            // older than this step.
            migrationBuilder.AddColumn<int>(
                name: "PositionDisplayNameType",
                table: "MeasurementsDisplayParameterSets",
                nullable: false,
                defaultValue: 0);

            // The same column and default go on DisplayParameterSets, so both display set tables
            // carry the setting with one type and one starting value. A set with Id 3 created
            // earlier reads PositionDisplayNameType 0 until code writes something else.
            migrationBuilder.AddColumn<int>(
                name: "PositionDisplayNameType",
                table: "DisplayParameterSets",
                nullable: false,
                defaultValue: 0);

            // Creates the per-position rows that belong to a DisplayParameterSets row. No column
            // types are given, so the SQL Server provider maps each CLR type by its defaults: int
            // to int, bool to bit, double to float and string to nvarchar(max), which match the
            // HasColumnType values in BuildTargetModel. The identity "1, 1" means seed 1 and step
            // 1, so the first row gets Id 1 and the next gets Id 2.
            migrationBuilder.CreateTable(
                name: "DisplayPosition",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    HasAccuracyLimitMax = table.Column<bool>(nullable: false),
                    HasAccuracyLimitMin = table.Column<bool>(nullable: false),
                    HasAmplitudeLimitMax = table.Column<bool>(nullable: false),
                    HasAmplitudeLimitMin = table.Column<bool>(nullable: false),
                    HasBeatErrorLimitMax = table.Column<bool>(nullable: false),
                    HasIsochronismLimitMax = table.Column<bool>(nullable: false),
                    HasIsochronismLimitMin = table.Column<bool>(nullable: false),
                    AmplitudeLimitMin = table.Column<double>(nullable: false),
                    AmplitudeLimitMax = table.Column<double>(nullable: false),
                    AccuracyLimitMin = table.Column<double>(nullable: false),
                    AccuracyLimitMax = table.Column<double>(nullable: false),
                    BeatErrorLimitMax = table.Column<double>(nullable: false),
                    IsochronismLimitMax = table.Column<double>(nullable: false),
                    IsochronismLimitMin = table.Column<double>(nullable: false),
                    Position = table.Column<int>(nullable: false),
                    PositionDisplayNameType = table.Column<int>(nullable: false),
                    PositionFriendlyName = table.Column<string>(nullable: true),
                    DisplayParameterSetId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is the identity Id. SQL Server makes a primary key clustered
                    // by default, so rows are stored in Id order.
                    table.PrimaryKey("PK_DisplayPosition", x => x.Id);
                    // ON DELETE CASCADE means that deleting a DisplayParameterSets row deletes
                    // every DisplayPosition row whose DisplayParameterSetId equals its Id. The
                    // column is nullable, so a position row may have no parent at all; such rows
                    // are never reached by this cascade and stay until they are deleted directly.
                    table.ForeignKey(
                        name: "FK_DisplayPosition_DisplayParameterSets_DisplayParameterSetId",
                        column: x => x.DisplayParameterSetId,
                        principalTable: "DisplayParameterSets",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same layout as DisplayPosition, but for the per-position rows of a
            // MeasurementsDisplayParameterSets row. Where DisplayPosition keeps
            // PositionFriendlyName, this table keeps DisplayedPositionName. The columns are listed
            // in a different order here, with Position second, but the mapping matches columns by
            // name only.
            migrationBuilder.CreateTable(
                name: "DisplayPositionResult",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Position = table.Column<int>(nullable: false),
                    HasAccuracyLimitMax = table.Column<bool>(nullable: false),
                    HasAccuracyLimitMin = table.Column<bool>(nullable: false),
                    HasAmplitudeLimitMax = table.Column<bool>(nullable: false),
                    HasAmplitudeLimitMin = table.Column<bool>(nullable: false),
                    HasBeatErrorLimitMax = table.Column<bool>(nullable: false),
                    HasIsochronismLimitMax = table.Column<bool>(nullable: false),
                    HasIsochronismLimitMin = table.Column<bool>(nullable: false),
                    AmplitudeLimitMin = table.Column<double>(nullable: false),
                    AmplitudeLimitMax = table.Column<double>(nullable: false),
                    AccuracyLimitMin = table.Column<double>(nullable: false),
                    AccuracyLimitMax = table.Column<double>(nullable: false),
                    BeatErrorLimitMax = table.Column<double>(nullable: false),
                    IsochronismLimitMax = table.Column<double>(nullable: false),
                    IsochronismLimitMin = table.Column<double>(nullable: false),
                    PositionDisplayNameType = table.Column<int>(nullable: false),
                    DisplayedPositionName = table.Column<string>(nullable: true),
                    DisplayParameterSetId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    // Identity primary key, as on DisplayPosition, so the Id values of the two
                    // tables are counted independently and can overlap.
                    table.PrimaryKey("PK_DisplayPositionResult", x => x.Id);
                    // The column has the same name as the one in DisplayPosition, but here it
                    // points at MeasurementsDisplayParameterSets, so a value of 7 means row 7 of
                    // that table. Deleting that parent row cascades to its result rows. The
                    // constraint name is 79 characters, inside the 128-character identifier limit
                    // recorded in BuildTargetModel.
                    table.ForeignKey(
                        name: "FK_DisplayPositionResult_MeasurementsDisplayParameterSets_DisplayParameterSetId",
                        column: x => x.DisplayParameterSetId,
                        principalTable: "MeasurementsDisplayParameterSets",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQL Server does not index foreign key columns on its own. This index lets a lookup
            // of all positions of one parent set, and the checks a cascading delete makes, find
            // the rows without scanning the whole table. It is non-unique because one parent owns
            // many positions.
            migrationBuilder.CreateIndex(
                name: "IX_DisplayPosition_DisplayParameterSetId",
                table: "DisplayPosition",
                column: "DisplayParameterSetId");

            // The same index for the result table. Without it, deleting a
            // MeasurementsDisplayParameterSets row would scan DisplayPositionResult to find the
            // rows to cascade.
            migrationBuilder.CreateIndex(
                name: "IX_DisplayPositionResult_DisplayParameterSetId",
                table: "DisplayPositionResult",
                column: "DisplayParameterSetId");
        }

        /// <summary>
        /// Reverses Up in the opposite order: the two new tables go first, then the two added
        /// columns. Data in all four is lost. Running Up again brings the tables back empty and the
        /// columns back at 0, so a set that held PositionDisplayNameType 2 reads 0 after Down and
        /// then Up.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes
            // FK_DisplayPosition_DisplayParameterSets_DisplayParameterSetId and
            // IX_DisplayPosition_DisplayParameterSetId, so they need no separate calls.
            migrationBuilder.DropTable(
                name: "DisplayPosition");

            // The two table drops do not depend on each other, because neither table references
            // the other; each references only a parent table that stays.
            migrationBuilder.DropTable(
                name: "DisplayPositionResult");

            // A column with a default value also carries a default constraint, which must go
            // before the column can be dropped. The SQL Server provider emits that extra step for
            // DropColumn, so only the column is named here.
            migrationBuilder.DropColumn(
                name: "PositionDisplayNameType",
                table: "MeasurementsDisplayParameterSets");

            // The parent tables stay, and their rows keep every other column unchanged.
            migrationBuilder.DropColumn(
                name: "PositionDisplayNameType",
                table: "DisplayParameterSets");
        }

        /// <summary>
        /// Declares the full model as it stands once Up has run. It names entities by strings
        /// rather than CLR types, so this description stays fixed even when the classes change.
        /// Entity types and their columns come first, derived types after them, and all
        /// relationships in a final block. Nothing here runs against the database, and neither Up
        /// nor Down reads it.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // IdentityColumn is the model-wide value strategy, which is why every int Id below is
            // marked the same way and matches the "1, 1" identity columns in Up. The limit of 128
            // is SQL Server's identifier length; key, index and constraint names the framework
            // builds that run longer are shortened to fit.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.22")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // A table named Version with an identity key and a single nullable string column. No
            // relationship in this model touches it.
            modelBuilder.Entity("OneOf.Core.Models.DbVersion.DbVersion", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Version")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.ToTable("Version");
                });

            // Annotation headers with no relationships. MeasurementAnnotationResult below keeps
            // its own Header plus a Result and a MeasurementId, so a result row does not reference
            // a MeasurementAnnotation row in this model.
            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotation", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Header")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.ToTable("MeasurementAnnotation");
                });

            // MeasurementId is a nullable int with a non-unique index, so one Measurement can have
            // many annotation results and a result can exist with no Measurement. The relationship
            // block below makes deleting a Measurement cascade to its results.
            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotationResult", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Header")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("MeasurementId")
                        .HasColumnType("int");

                    b.Property<string>("Result")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.ToTable("MeasurementAnnotationResult");
                });

            // Limit values attached to one Measurement. The columns match DisplayParameterSet
            // below, except that this entity adds MeasurementId and lacks IsCopy, IsDefault,
            // OriginalId and the self-referencing DisplayParameterSetId. Doubles map to float,
            // ints to int and bools to bit.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsDisplayParameterSet", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<double>("AccuracyAverageLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyAverageLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyDeltaLimit")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyDeviationLimit")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyHorizontalLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyHorizontalLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyVerticalLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyVerticalLimitMin")
                        .HasColumnType("float");

                    // The amplitude limits of a set are int, while its accuracy and beat error
                    // limits are double. The per-position amplitude limits in DisplayPosition and
                    // DisplayPositionResult are double, so moving a value from a position into a
                    // set through a C# cast turns 250.7 into 250.
                    b.Property<int>("AmplitudeAverageLimitMax")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeAverageLimitMin")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeDeltaLimit")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeDeviationLimit")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeHorizontalLimitMax")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeHorizontalLimitMin")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeVerticalLimitMax")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeVerticalLimitMin")
                        .HasColumnType("int");

                    b.Property<double>("BeatErrorAverageLimit")
                        .HasColumnType("float");

                    b.Property<double>("BeatErrorDeltaLimit")
                        .HasColumnType("float");

                    b.Property<double>("BeatErrorDeviationLimit")
                        .HasColumnType("float");

                    b.Property<double>("BeatErrorHorizontalLimit")
                        .HasColumnType("float");

                    b.Property<double>("BeatErrorVerticalLimit")
                        .HasColumnType("float");

                    b.Property<double>("DVHAccuracyLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("DVHAccuracyLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("DVHAmplitudeLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("DVHAmplitudeLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("DiLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("DiLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("IMaxAccuracyLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("IMaxAmplitudeLimitMax")
                        .HasColumnType("float");

                    b.Property<bool>("IsMQSCParameter")
                        .HasColumnType("bit");

                    b.Property<bool>("IsWatchDialUp")
                        .HasColumnType("bit");

                    b.Property<double>("IsochronismAccuracyHorizontalLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("IsochronismAccuracyHorizontalLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("IsochronismAccuracyVerticalLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("IsochronismAccuracyVerticalLimitMin")
                        .HasColumnType("float");

                    b.Property<int?>("MeasurementId")
                        .HasColumnType("int");

                    // Name is capped at 50 characters both in the model and in the nvarchar(50)
                    // column type. SQL Server rejects a longer string on save instead of cutting
                    // it.
                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    // OrientationDisplayList and PositionDisplayNameType are both int columns, but
                    // only OrientationDisplayList is nullable. PositionDisplayNameType, added by
                    // Up, is NOT NULL and holds 0 in every row older than this step.
                    b.Property<int?>("OrientationDisplayList")
                        .HasColumnType("int");

                    b.Property<int>("PositionDisplayNameType")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // A unique index on MeasurementId, filtered to non-null values. Without the
                    // filter, SQL Server would treat NULLs as equal and allow only one set with no
                    // Measurement. With it, each Measurement has at most one set, any number of
                    // sets may have no Measurement, and the link below becomes one-to-one.
                    b.HasIndex("MeasurementId")
                        .IsUnique()
                        .HasFilter("[MeasurementId] IS NOT NULL");

                    b.ToTable("MeasurementsDisplayParameterSets");
                });

            // Parameter values attached to a Measurement. It shares most of its columns with
            // ParameterSet below, but adds Duration, IsActive and LastModificationTime and has no
            // copy, display set, sequence or watch links. MeasurementId has a non-unique index, so
            // one Measurement can hold several of these sets.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsParameterSet", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool>("AutoFrequency")
                        .HasColumnType("bit");

                    b.Property<bool>("AutoGain")
                        .HasColumnType("bit");

                    b.Property<bool>("AutoSave")
                        .HasColumnType("bit");

                    b.Property<bool>("AutoStart")
                        .HasColumnType("bit");

                    b.Property<int>("Duration")
                        .HasColumnType("int");

                    b.Property<int>("EscapementType")
                        .HasColumnType("int");

                    b.Property<double>("Frequency")
                        .HasColumnType("float");

                    b.Property<int>("Gain")
                        .HasColumnType("int");

                    b.Property<int>("IntegrationTime")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsInfiniteMeasurement")
                        .HasColumnType("bit");

                    b.Property<bool>("IsMQSCParameter")
                        .HasColumnType("bit");

                    // datetime2 stores no time zone, so whether the value is local time or UTC
                    // depends on the code that writes it.
                    b.Property<DateTime>("LastModificationTime")
                        .HasColumnType("datetime2");

                    b.Property<int>("LiftAngle")
                        .HasColumnType("int");

                    b.Property<int?>("MeasurementId")
                        .HasColumnType("int");

                    b.Property<int>("MeasurementTime")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<int>("QuartzInibitTime")
                        .HasColumnType("int");

                    b.Property<int>("QuartzMeasureTime")
                        .HasColumnType("int");

                    b.Property<int>("QuartzTicTacPeriod")
                        .HasColumnType("int");

                    b.Property<int>("QuartzTriggerLevel")
                        .HasColumnType("int");

                    b.Property<int>("StabilizationTime")
                        .HasColumnType("int");

                    b.Property<int>("StabilizationTimeHv")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.ToTable("MeasurementsParameterSets");
                });

            // Operation is the root of a table-per-hierarchy mapping. It and every type that has
            // it as a base, directly or through OperationGroup or MM2000Magnetization, share the
            // Operations table. Columns used only by some derived types are nullable in the table
            // even where the property is a non-nullable int, because rows of other types leave
            // them empty.
            modelBuilder.Entity("OneOf.Core.Models.Operation", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Discriminator holds the string set for each type below, such as
                    // "StaticOperation" or "Loop". It is required, so every row carries one, and
                    // the framework picks the class to build from it when reading.
                    b.Property<string>("Discriminator")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("Duration")
                        .HasColumnType("int");

                    b.Property<int>("Index")
                        .HasColumnType("int");

                    b.Property<bool>("IsCopy")
                        .HasColumnType("bit");

                    b.Property<bool>("IsInfinite")
                        .HasColumnType("bit");

                    // OperationId is the foreign key of the self-referencing Copies collection, so
                    // a row whose OperationId is 12 appears in Copies of Operation 12. The
                    // dependent side has no navigation back to its source.
                    b.Property<int?>("OperationId")
                        .HasColumnType("int");

                    // OriginalId is a plain nullable int. No relationship or index uses it in this
                    // model, so the database does not check that it names an existing Operation.
                    b.Property<int?>("OriginalId")
                        .HasColumnType("int");

                    // ParentId links an operation to the OperationGroup that contains it; the
                    // relationship block declares Children on the group, with deletion cascading
                    // from group to children. OperationId and ParentId each get their own
                    // non-unique index.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("OperationId");

                    b.HasIndex("ParentId");

                    b.ToTable("Operations");

                    // Rows of the base type itself store "Operation". Each derived type below sets
                    // its own string, and these strings must not change once rows exist, because
                    // reading a row whose value matches no type fails.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Operation");
                });

            // The averages here are nullable, unlike the non-nullable averages on Measurement, so
            // an oriented measurement row can exist before any average is stored. MeasurementId
            // links it to its Measurement with a cascading delete.
            modelBuilder.Entity("OneOf.Core.Models.OrientedMeasurement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<double?>("AverageAccuracy")
                        .HasColumnType("float");

                    b.Property<double?>("AverageAmplitude")
                        .HasColumnType("float");

                    b.Property<double?>("AverageBeatError")
                        .HasColumnType("float");

                    b.Property<int>("Duration")
                        .HasColumnType("int");

                    b.Property<int?>("MeasurementId")
                        .HasColumnType("int");

                    b.Property<int>("Position")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.ToTable("OrientedMeasurements");
                });

            // ParameterSet has nullable, separately indexed foreign keys to a DisplayParameterSet,
            // a Sequence, a Watch and, through Copies, another ParameterSet. OriginalId is a plain
            // int with no relationship, as it is on Operation.
            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool>("AskAnnotations")
                        .HasColumnType("bit");

                    b.Property<bool>("AutoFrequency")
                        .HasColumnType("bit");

                    b.Property<bool>("AutoGain")
                        .HasColumnType("bit");

                    b.Property<bool>("AutoSave")
                        .HasColumnType("bit");

                    b.Property<bool>("AutoStart")
                        .HasColumnType("bit");

                    // This key is set to null rather than its row being deleted when the
                    // referenced DisplayParameterSet is removed, per the SetNull relationship
                    // below.
                    b.Property<int?>("DisplayParameterSetId")
                        .HasColumnType("int");

                    b.Property<int>("EscapementType")
                        .HasColumnType("int");

                    b.Property<double>("Frequency")
                        .HasColumnType("float");

                    b.Property<int>("Gain")
                        .HasColumnType("int");

                    b.Property<int>("IntegrationTime")
                        .HasColumnType("int");

                    b.Property<bool>("IsCopy")
                        .HasColumnType("bit");

                    b.Property<bool>("IsDefault")
                        .HasColumnType("bit");

                    b.Property<bool>("IsInfiniteMeasurement")
                        .HasColumnType("bit");

                    b.Property<bool>("IsMQSCParameter")
                        .HasColumnType("bit");

                    b.Property<int>("LiftAngle")
                        .HasColumnType("int");

                    b.Property<int>("MeasurementTime")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<int?>("OriginalId")
                        .HasColumnType("int");

                    // ParameterSetId is the Copies link, so a set whose ParameterSetId is 4 is
                    // listed in Copies of set 4.
                    b.Property<int?>("ParameterSetId")
                        .HasColumnType("int");

                    b.Property<int>("QuartzInibitTime")
                        .HasColumnType("int");

                    b.Property<int>("QuartzMeasureTime")
                        .HasColumnType("int");

                    b.Property<int>("QuartzTicTacPeriod")
                        .HasColumnType("int");

                    b.Property<int>("QuartzTriggerLevel")
                        .HasColumnType("int");

                    b.Property<int?>("SequenceId")
                        .HasColumnType("int");

                    b.Property<int>("StabilizationTime")
                        .HasColumnType("int");

                    b.Property<int>("StabilizationTimeHv")
                        .HasColumnType("int");

                    b.Property<int?>("WatchId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DisplayParameterSetId");

                    b.HasIndex("ParameterSetId");

                    b.HasIndex("SequenceId");

                    b.HasIndex("WatchId");

                    b.ToTable("ParameterSets");
                });

            // A Point holds one reading with its time. It can belong to a Measurement, to an
            // OrientedMeasurement or to both, because both keys are nullable and each is indexed.
            modelBuilder.Entity("OneOf.Core.Models.Point", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<double>("Accuracy")
                        .HasColumnType("float");

                    b.Property<int?>("Alpha")
                        .HasColumnType("int");

                    b.Property<double>("Amplitude")
                        .HasColumnType("float");

                    b.Property<double>("BeatError")
                        .HasColumnType("float");

                    b.Property<int?>("Beta")
                        .HasColumnType("int");

                    b.Property<int?>("MeasurementId")
                        .HasColumnType("int");

                    // MeasurementsMagnetizationDataId is a plain nullable column here. The
                    // one-to-one with MeasurementsMagnetizationData is carried by that entity's
                    // PointId, and nothing in this model ties this value to that row.
                    b.Property<int?>("MeasurementsMagnetizationDataId")
                        .HasColumnType("int");

                    b.Property<int?>("OperationIndex")
                        .HasColumnType("int");

                    b.Property<int?>("OrientedMeasurementId")
                        .HasColumnType("int");

                    b.Property<int>("Position")
                        .HasColumnType("int");

                    // Time and Timestamp are stored independently as datetime2 and bigint, and
                    // nothing in the model keeps them consistent with each other.
                    b.Property<DateTime>("Time")
                        .HasColumnType("datetime2");

                    b.Property<long>("Timestamp")
                        .HasColumnType("bigint");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementId");

                    b.HasIndex("OrientedMeasurementId");

                    b.ToTable("Points");
                });

            // Devices uses table-per-hierarchy with an int discriminator column Type. The derived
            // types set these values: 1 Accuracy, 2 Accuracy2, 3 AccuracyBoutique, 4 AccuracyPro,
            // 5 AccuracyMotion, 6 MM2000Module, 7 AccuracyIndustrial, 8 MQSCDevice. The base
            // Device gets no value of its own.
            modelBuilder.Entity("OneOf.Core.Models.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)");

                    // SerialNumber is nullable and capped at 20 characters in both the model and
                    // the column type.
                    b.Property<string>("SerialNumber")
                        .HasColumnType("nvarchar(20)")
                        .HasMaxLength(20);

                    b.Property<int>("Type")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // The index is unique among non-null values only, so two devices cannot share
                    // a serial number while any number of devices may have none. Without the
                    // filter, SQL Server would allow only one NULL.
                    b.HasIndex("SerialNumber")
                        .IsUnique()
                        .HasFilter("[SerialNumber] IS NOT NULL");

                    b.ToTable("Devices");

                    // Type is both a property and the discriminator. Inserting a device of a given
                    // class writes that class's value, and reading a row whose Type is outside 1
                    // to 8 fails.
                    b.HasDiscriminator<int>("Type");
                });

            // Carries the same limit columns as MeasurementsDisplayParameterSet, plus IsCopy,
            // IsDefault, OriginalId and a self-referencing DisplayParameterSetId. It is the parent
            // of DisplayPosition and is referenced by ParameterSet.
            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<double>("AccuracyAverageLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyAverageLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyDeltaLimit")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyDeviationLimit")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyHorizontalLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyHorizontalLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyVerticalLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyVerticalLimitMin")
                        .HasColumnType("float");

                    b.Property<int>("AmplitudeAverageLimitMax")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeAverageLimitMin")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeDeltaLimit")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeDeviationLimit")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeHorizontalLimitMax")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeHorizontalLimitMin")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeVerticalLimitMax")
                        .HasColumnType("int");

                    b.Property<int>("AmplitudeVerticalLimitMin")
                        .HasColumnType("int");

                    b.Property<double>("BeatErrorAverageLimit")
                        .HasColumnType("float");

                    b.Property<double>("BeatErrorDeltaLimit")
                        .HasColumnType("float");

                    b.Property<double>("BeatErrorDeviationLimit")
                        .HasColumnType("float");

                    b.Property<double>("BeatErrorHorizontalLimit")
                        .HasColumnType("float");

                    b.Property<double>("BeatErrorVerticalLimit")
                        .HasColumnType("float");

                    b.Property<double>("DVHAccuracyLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("DVHAccuracyLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("DVHAmplitudeLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("DVHAmplitudeLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("DiLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("DiLimitMin")
                        .HasColumnType("float");

                    // In this table DisplayParameterSetId points at another DisplayParameterSets
                    // row through the Copies link. In DisplayPosition and ParameterSet, a column
                    // of the same name points at this table instead.
                    b.Property<int?>("DisplayParameterSetId")
                        .HasColumnType("int");

                    b.Property<double>("IMaxAccuracyLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("IMaxAmplitudeLimitMax")
                        .HasColumnType("float");

                    b.Property<bool>("IsCopy")
                        .HasColumnType("bit");

                    b.Property<bool>("IsDefault")
                        .HasColumnType("bit");

                    b.Property<bool>("IsMQSCParameter")
                        .HasColumnType("bit");

                    b.Property<bool>("IsWatchDialUp")
                        .HasColumnType("bit");

                    b.Property<double>("IsochronismAccuracyHorizontalLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("IsochronismAccuracyHorizontalLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("IsochronismAccuracyVerticalLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("IsochronismAccuracyVerticalLimitMin")
                        .HasColumnType("float");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<int?>("OrientationDisplayList")
                        .HasColumnType("int");

                    b.Property<int?>("OriginalId")
                        .HasColumnType("int");

                    // This is the column Up adds. It is non-nullable here, matching the NOT NULL
                    // and default of 0 given there.
                    b.Property<int>("PositionDisplayNameType")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DisplayParameterSetId");

                    b.ToTable("DisplayParameterSets");
                });

            // Describes the DisplayPosition table that Up creates, with the same types, though the
            // model lists the columns alphabetically. Each limit pairs with a Has flag, and beat
            // error has only a maximum.
            modelBuilder.Entity("OneOf.Core.Models.DisplayPosition", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<double>("AccuracyLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("AmplitudeLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("AmplitudeLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("BeatErrorLimitMax")
                        .HasColumnType("float");

                    b.Property<int?>("DisplayParameterSetId")
                        .HasColumnType("int");

                    b.Property<bool>("HasAccuracyLimitMax")
                        .HasColumnType("bit");

                    b.Property<bool>("HasAccuracyLimitMin")
                        .HasColumnType("bit");

                    b.Property<bool>("HasAmplitudeLimitMax")
                        .HasColumnType("bit");

                    b.Property<bool>("HasAmplitudeLimitMin")
                        .HasColumnType("bit");

                    b.Property<bool>("HasBeatErrorLimitMax")
                        .HasColumnType("bit");

                    b.Property<bool>("HasIsochronismLimitMax")
                        .HasColumnType("bit");

                    b.Property<bool>("HasIsochronismLimitMin")
                        .HasColumnType("bit");

                    b.Property<double>("IsochronismLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("IsochronismLimitMin")
                        .HasColumnType("float");

                    b.Property<int>("Position")
                        .HasColumnType("int");

                    b.Property<int>("PositionDisplayNameType")
                        .HasColumnType("int");

                    // PositionFriendlyName is nullable nvarchar(max), unlike the 50-character
                    // names on the parameter sets.
                    b.Property<string>("PositionFriendlyName")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.HasIndex("DisplayParameterSetId");

                    b.ToTable("DisplayPosition");
                });

            // Describes the DisplayPositionResult table from Up. Its DisplayParameterSetId leads
            // to MeasurementsDisplayParameterSet, as the relationship block below shows.
            modelBuilder.Entity("OneOf.Core.Models.DisplayPositionResult", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<double>("AccuracyLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("AccuracyLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("AmplitudeLimitMax")
                        .HasColumnType("float");

                    b.Property<double>("AmplitudeLimitMin")
                        .HasColumnType("float");

                    b.Property<double>("BeatErrorLimitMax")
                        .HasColumnType("float");

                    b.Property<int?>("DisplayParameterSetId")
                        .HasColumnType("int");

                    b.Property<string>("DisplayedPositionName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("HasAccuracyLimitMax")
                        .HasColumnType("bit");

                    b.Property<bool>("HasAccuracyLimitMin")
                        .HasColumnType("bit");

                    b.Property<bool>("HasAmplitudeLimitMax")
                        .HasColumnType("bit");

                    b.Property<bool>("HasAmplitudeLimitMin")
                        .HasColumnType("bit");

                    b.Property<bool>("HasBeatErrorLimitMax")
                        .HasColumnType("bit");

                    // The isochronism flags and limits here name their columns explicitly, but the
                    // names equal the property names, so they map to the same columns Up created.
                    b.Property<bool>("HasIsochronismLimitMax")
                        .HasColumnType("bit")
                        .HasColumnName("HasIsochronismLimitMax");

                    b.Property<bool>("HasIsochronismLimitMin")
                        .HasColumnType("bit")
                        .HasColumnName("HasIsochronismLimitMin");

                    b.Property<double>("IsochronismLimitMax")
                        .HasColumnType("float")
                        .HasColumnName("IsochronismLimitMax");

                    b.Property<double>("IsochronismLimitMin")
                        .HasColumnType("float")
                        .HasColumnName("IsochronismLimitMin");

                    b.Property<int>("Position")
                        .HasColumnType("int");

                    b.Property<int>("PositionDisplayNameType")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DisplayParameterSetId");

                    b.ToTable("DisplayPositionResult");
                });

            // Magnetization values stored per Point. PointId is a required int with a unique
            // index, so each Point has at most one such row and every row needs a Point. Alpha,
            // Beta and Gamma are non-nullable ints here, while Point stores Alpha and Beta as
            // nullable.
            modelBuilder.Entity("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Alpha")
                        .HasColumnType("int");

                    b.Property<int>("Beta")
                        .HasColumnType("int");

                    b.Property<int>("Duration")
                        .HasColumnType("int");

                    b.Property<int>("Gamma")
                        .HasColumnType("int");

                    b.Property<double>("Increment")
                        .HasColumnType("float");

                    b.Property<int>("MagType")
                        .HasColumnType("int");

                    b.Property<int>("PointId")
                        .HasColumnType("int");

                    b.Property<int>("SlopeStyle")
                        .HasColumnType("int");

                    b.Property<double>("Target")
                        .HasColumnType("float");

                    b.Property<int>("Time")
                        .HasColumnType("int");

                    b.Property<double?>("Value")
                        .HasColumnType("float");

                    b.HasKey("Id");

                    b.HasIndex("PointId")
                        .IsUnique();

                    b.ToTable("MeasurementsMagnetizationData");
                });

            // Measurement is the row most other tables point at: OrientedMeasurements, Points,
            // annotation results, parameter sets, one display parameter set and one Sequence. Its
            // averages, deltas and deviations are non-nullable doubles, while DVHAccuracy,
            // DVHAmplitude and Di are nullable and may be absent.
            modelBuilder.Entity("OneOf.Core.Models.Measurement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<double>("AverageAccuracy")
                        .HasColumnType("float");

                    b.Property<double>("AverageAmplitude")
                        .HasColumnType("float");

                    b.Property<double>("AverageBeatError")
                        .HasColumnType("float");

                    b.Property<double?>("DVHAccuracy")
                        .HasColumnType("float");

                    b.Property<double?>("DVHAmplitude")
                        .HasColumnType("float");

                    b.Property<double>("DeltaAccuracy")
                        .HasColumnType("float");

                    b.Property<double>("DeltaAmplitude")
                        .HasColumnType("float");

                    b.Property<double>("DeltaBeatError")
                        .HasColumnType("float");

                    b.Property<double>("DeviationAccuracy")
                        .HasColumnType("float");

                    b.Property<double>("DeviationAmplitude")
                        .HasColumnType("float");

                    b.Property<double>("DeviationBeatError")
                        .HasColumnType("float");

                    b.Property<int?>("DeviceId")
                        .HasColumnType("int");

                    b.Property<double?>("Di")
                        .HasColumnType("float");

                    b.Property<int>("Duration")
                        .HasColumnType("int");

                    b.Property<int>("EndStatus")
                        .HasColumnType("int");

                    // MeasurementsDisplayParameterSetId is a plain nullable column with no index.
                    // The one-to-one with MeasurementsDisplayParameterSet is carried by that
                    // table's MeasurementId instead.
                    b.Property<int?>("MeasurementsDisplayParameterSetId")
                        .HasColumnType("int");

                    b.Property<int?>("SequenceId")
                        .HasColumnType("int");

                    // StartTime and StartTimeUtc are two separate datetime2 columns, and the model
                    // does not derive one from the other.
                    b.Property<DateTime>("StartTime")
                        .HasColumnType("datetime2");

                    b.Property<DateTime>("StartTimeUtc")
                        .HasColumnType("datetime2");

                    b.Property<int?>("WatchId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DeviceId");

                    b.HasIndex("WatchId");

                    b.ToTable("Measurements");
                });

            // Watch details in 50-character text columns, except Services, which is nvarchar(max).
            // Per the relationship block, deleting a Watch cascades to its Measurements but only
            // sets WatchId to null on its ParameterSets.
            modelBuilder.Entity("OneOf.Core.Models.Watch", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Brand")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Caliber")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<DateTime>("Purchase")
                        .HasColumnType("datetime2");

                    b.Property<string>("Reference")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Series")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Services")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Type")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("Watches");
                });

            // Each device class below adds no columns and differs only by the Type value it
            // writes. The values do not follow the order listed here; for example,
            // AccuracyIndustrial is 7 while AccuracyMotion, listed after it, is 5.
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

            // MM2000Module sits in another namespace but still shares the Devices table, with Type
            // 6.
            modelBuilder.Entity("OneOf.Core.Models.MM2000.MM2000Module", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Device");

                    b.HasDiscriminator().HasValue(6);
                });

            modelBuilder.Entity("OneOf.Core.Models.MQSCDevice", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Device");

                    b.HasDiscriminator().HasValue(8);
                });

            // Several Operation types store Alpha, Speed and ShouldMeasure. HasColumnName binds
            // each of these properties to one shared column of that name instead of one column per
            // type, so an Alpha of 45 written by a ContinuousOperation and one written by a
            // StaticOperation both land in Operations.Alpha.
            modelBuilder.Entity("OneOf.Core.Models.ContinuousOperation", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnType("int")
                        .HasColumnName("Alpha");

                    b.Property<int>("Mode")
                        .HasColumnType("int");

                    b.Property<bool>("ShouldMeasure")
                        .HasColumnType("bit")
                        .HasColumnName("ShouldMeasure");

                    b.Property<int>("Speed")
                        .HasColumnType("int")
                        .HasColumnName("Speed");

                    b.HasDiscriminator().HasValue("ContinuousOperation");
                });

            // DemagOperation and ResetMeasurementOperation add no columns; they differ from
            // Operation only by their Discriminator value.
            modelBuilder.Entity("OneOf.Core.Models.DemagOperation", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.HasDiscriminator().HasValue("DemagOperation");
                });

            // OperationGroup adds no columns, but it is the principal of the Children relationship
            // and the base of Loop and Sequence, so those rows can hold other operations through
            // ParentId.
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

            // The MM2000 operation types share the Alpha, Beta and Gamma columns by name.
            // MM2000Demag also maps RequireUserValidation to an explicitly named column.
            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000Demag", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnType("int")
                        .HasColumnName("Alpha");

                    b.Property<int>("Beta")
                        .HasColumnType("int")
                        .HasColumnName("Beta");

                    b.Property<int>("Gamma")
                        .HasColumnType("int")
                        .HasColumnName("Gamma");

                    b.Property<bool>("RequireUserValidation")
                        .HasColumnType("bit")
                        .HasColumnName("RequireUserValidation");

                    b.HasDiscriminator().HasValue("MM2000Demag");
                });

            // MM2000Magnetization adds Increment, MagType, SlopeStyle and Value to the shared
            // columns, and MM2000MagnetizedMeasure inherits all of them.
            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnType("int")
                        .HasColumnName("Alpha");

                    b.Property<int>("Beta")
                        .HasColumnType("int")
                        .HasColumnName("Beta");

                    b.Property<int>("Gamma")
                        .HasColumnType("int")
                        .HasColumnName("Gamma");

                    b.Property<double>("Increment")
                        .HasColumnType("float")
                        .HasColumnName("Increment");

                    b.Property<int>("MagType")
                        .HasColumnType("int")
                        .HasColumnName("MagType");

                    b.Property<bool>("RequireUserValidation")
                        .HasColumnType("bit")
                        .HasColumnName("RequireUserValidation");

                    b.Property<int>("SlopeStyle")
                        .HasColumnType("int")
                        .HasColumnName("SlopeStyle");

                    // The Value property is stored in a column named MagValue, so SQL that
                    // addresses the column by name must use MagValue.
                    b.Property<double>("Value")
                        .HasColumnType("float")
                        .HasColumnName("MagValue");

                    b.HasDiscriminator().HasValue("MM2000Magnetization");
                });

            // MM2000Pause and MM2000WatchPlacement name only their Alpha, Beta and Gamma columns
            // explicitly and give RequireUserValidation no column name.
            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000Pause", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnType("int")
                        .HasColumnName("Alpha");

                    b.Property<int>("Beta")
                        .HasColumnType("int")
                        .HasColumnName("Beta");

                    b.Property<int>("Gamma")
                        .HasColumnType("int")
                        .HasColumnName("Gamma");

                    b.Property<bool>("RequireUserValidation")
                        .HasColumnType("bit");

                    b.HasDiscriminator().HasValue("MM2000Pause");
                });

            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnType("int")
                        .HasColumnName("Alpha");

                    b.Property<int>("Beta")
                        .HasColumnType("int")
                        .HasColumnName("Beta");

                    b.Property<int>("Gamma")
                        .HasColumnType("int")
                        .HasColumnName("Gamma");

                    b.Property<bool>("RequireUserValidation")
                        .HasColumnType("bit");

                    b.HasDiscriminator().HasValue("MM2000WatchPlacement");
                });

            // StaticOperation shares Alpha, Beta, ShouldMeasure and Speed with other types, while
            // PositionMode and StandardPosition have columns named by their own properties.
            modelBuilder.Entity("OneOf.Core.Models.StaticOperation", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Operation");

                    b.Property<int>("Alpha")
                        .HasColumnType("int")
                        .HasColumnName("Alpha");

                    b.Property<int>("Beta")
                        .HasColumnType("int")
                        .HasColumnName("Beta");

                    b.Property<int>("PositionMode")
                        .HasColumnType("int");

                    b.Property<bool>("ShouldMeasure")
                        .HasColumnType("bit")
                        .HasColumnName("ShouldMeasure");

                    b.Property<int>("Speed")
                        .HasColumnType("int")
                        .HasColumnName("Speed");

                    b.Property<int>("StandardPosition")
                        .HasColumnType("int");

                    b.HasDiscriminator().HasValue("StaticOperation");
                });

            // Loop derives from OperationGroup, so its rows can own children through ParentId.
            // RepetitionCount is its only added column; it is non-nullable on the class but
            // nullable in the shared table.
            modelBuilder.Entity("OneOf.Core.Models.Loop", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.OperationGroup");

                    b.Property<int>("RepetitionCount")
                        .HasColumnType("int");

                    b.HasDiscriminator().HasValue("Loop");
                });

            // Sequence also derives from OperationGroup and stores its name, creation times,
            // DeviceType and an optional MeasurementId in the Operations table.
            modelBuilder.Entity("OneOf.Core.Models.Sequence", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.OperationGroup");

                    b.Property<DateTime>("CreationTime")
                        .HasColumnType("datetime2");

                    b.Property<DateTime>("CreationTimeUtc")
                        .HasColumnType("datetime2");

                    b.Property<int>("DeviceType")
                        .HasColumnType("int");

                    b.Property<int?>("MeasurementId")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .HasColumnType("nvarchar(max)");

                    // A filtered unique index on Operations.MeasurementId, so there is at most one
                    // Sequence per Measurement. Rows of other operation types leave the column
                    // null and fall outside the filter.
                    b.HasIndex("MeasurementId")
                        .IsUnique()
                        .HasFilter("[MeasurementId] IS NOT NULL");

                    b.HasDiscriminator().HasValue("Sequence");
                });

            // MM2000MagnetizedMeasure sits two levels below Operation, under MM2000Magnetization,
            // and adds MeasurementDuration and StartTrigger. Its rows also fill every
            // MM2000Magnetization column.
            modelBuilder.Entity("OneOf.Core.Models.Sequences.MM2000.MM2000MagnetizedMeasure", b =>
                {
                    b.HasBaseType("OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization");

                    b.Property<int>("MeasurementDuration")
                        .HasColumnType("int")
                        .HasColumnName("MeasurementDuration");

                    b.Property<int>("StartTrigger")
                        .HasColumnType("int")
                        .HasColumnName("StartTrigger");

                    b.HasDiscriminator().HasValue("MM2000MagnetizedMeasure");
                });

            // Relationships are declared in this block, after every entity and its columns. Copies
            // lists the sets whose DisplayParameterSetId equals this set's Id; a copy has no
            // navigation back to its source, and no delete behaviour is given, so deleting a
            // source does not cascade to its copies.
            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", null)
                        .WithMany("Copies")
                        .HasForeignKey("DisplayParameterSetId");
                });

            // Matches the cascading foreign key that Up created.
            // DisplayParameterSet.DisplayPositions lists its position rows, and each row's
            // DisplayParameterSet navigation leads back.
            modelBuilder.Entity("OneOf.Core.Models.DisplayPosition", b =>
                {
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", "DisplayParameterSet")
                        .WithMany("DisplayPositions")
                        .HasForeignKey("DisplayParameterSetId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Result rows belong to MeasurementsDisplayParameterSet through that entity's own
            // DisplayPositions collection. Both pairs use the navigation names DisplayParameterSet
            // and DisplayPositions, but their principal types differ.
            modelBuilder.Entity("OneOf.Core.Models.DisplayPositionResult", b =>
                {
                    b.HasOne("OneOf.Core.Models.MeasurementsDisplayParameterSet", "DisplayParameterSet")
                        .WithMany("DisplayPositions")
                        .HasForeignKey("DisplayParameterSetId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A required one-to-one whose foreign key, PointId, sits on
            // MeasurementsMagnetizationData; deleting a Point deletes its magnetization row.
            modelBuilder.Entity("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", b =>
                {
                    b.HasOne("OneOf.Core.Models.Point", "Point")
                        .WithOne("MeasurementsMagnetizationData")
                        .HasForeignKey("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", "PointId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("OneOf.Core.Models.Measurement", b =>
                {
                    // No delete behaviour is given for DeviceId, so removing a Device does not
                    // cascade to its Measurements through this link.
                    b.HasOne("OneOf.Core.Models.Device", "Device")
                        .WithMany("Measurements")
                        .HasForeignKey("DeviceId");

                    // Deleting a Watch cascades to its Measurements. From each Measurement, the
                    // deletion declared below continues to its oriented measurements, annotation
                    // results, parameter sets, display set and Sequence.
                    b.HasOne("OneOf.Core.Models.Watch", "Watch")
                        .WithMany("Measurements")
                        .HasForeignKey("WatchId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotationResult", b =>
                {
                    // One Measurement has many annotation results, and they are deleted with it.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("MeasurementAnnotationResults")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A one-to-one whose foreign key sits on the set side, which is why
            // MeasurementsDisplayParameterSets carries the filtered unique MeasurementId index.
            // Deleting the Measurement deletes its set and, through the cascade Up created, that
            // set's DisplayPositionResult rows.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsDisplayParameterSet", b =>
                {
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithOne("MeasurementsDisplayParameterSet")
                        .HasForeignKey("OneOf.Core.Models.MeasurementsDisplayParameterSet", "MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.MeasurementsParameterSet", b =>
                {
                    // A one-to-many link with a cascading delete, so removing a Measurement
                    // removes every MeasurementsParameterSet row that points at it.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("MeasurementsParameterSets")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.Operation", b =>
                {
                    // The Operation Copies link has no delete behaviour, so deleting a source
                    // operation does not cascade to the rows that list it as their source.
                    b.HasOne("OneOf.Core.Models.Operation", null)
                        .WithMany("Copies")
                        .HasForeignKey("OperationId");

                    // Children are declared to cascade with their group, so removing a Sequence or
                    // Loop removes the operations it holds, and their children in turn.
                    b.HasOne("OneOf.Core.Models.OperationGroup", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.OrientedMeasurement", b =>
                {
                    // Deleting Measurement 10 deletes its OrientedMeasurements, and each of those
                    // deletes its Points through the cascade declared for Point below.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("OrientedMeasurements")
                        .HasForeignKey("MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
                {
                    // With SetNull, deleting DisplayParameterSet 5 leaves the ParameterSets rows
                    // that pointed at it in place with DisplayParameterSetId set to null. The same
                    // deletion removes the DisplayPosition rows of set 5 through their cascade.
                    b.HasOne("OneOf.Core.Models.DisplayParameterSet", "DisplayParameterSet")
                        .WithMany("ParameterSet")
                        .HasForeignKey("DisplayParameterSetId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // The ParameterSet Copies link has no delete behaviour, matching the other
                    // Copies links.
                    b.HasOne("OneOf.Core.Models.ParameterSet", null)
                        .WithMany("Copies")
                        .HasForeignKey("ParameterSetId");

                    // Deleting a Sequence leaves its parameter sets in place with SequenceId set
                    // to null.
                    b.HasOne("OneOf.Core.Models.Sequence", "Sequence")
                        .WithMany("ParameterSet")
                        .HasForeignKey("SequenceId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Deleting a Watch sets WatchId to null on its parameter sets, while its
                    // Measurements are deleted by the cascade declared above.
                    b.HasOne("OneOf.Core.Models.Watch", "Watch")
                        .WithMany("ParameterSets")
                        .HasForeignKey("WatchId")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("OneOf.Core.Models.Point", b =>
                {
                    // Point's link to Measurement has no delete behaviour, so a Point is deleted
                    // along with a Measurement only through its OrientedMeasurement. A Point with
                    // a MeasurementId but no OrientedMeasurementId is not removed by these
                    // cascades.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithMany("Points")
                        .HasForeignKey("MeasurementId");

                    // Deleting an OrientedMeasurement deletes its Points.
                    b.HasOne("OneOf.Core.Models.OrientedMeasurement", "OrientedMeasurement")
                        .WithMany("Points")
                        .HasForeignKey("OrientedMeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("OneOf.Core.Models.Sequence", b =>
                {
                    // A one-to-one carried by Sequence.MeasurementId together with the filtered
                    // unique index above; deleting the Measurement deletes its Sequence, and the
                    // Children cascade then reaches the operations inside it.
                    b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                        .WithOne("Sequence")
                        .HasForeignKey("OneOf.Core.Models.Sequence", "MeasurementId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
