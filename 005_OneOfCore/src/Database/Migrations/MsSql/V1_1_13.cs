/*
 * Extends an existing SQL Server schema: Up adds the same five settings columns to both
 * ParameterSets and MeasurementsParameterSets, four result columns to Measurements, and the same
 * nine display columns to both DisplayParameterSets and MeasurementsDisplayParameterSets, which is
 * 32 columns in all. Down drops exactly those 32 columns, so an Up followed by a Down returns the
 * tables to their earlier shape, but any values written to the new columns in between are lost.
 * BuildTargetModel touches no tables; it describes the whole entity model as it stands once Up has
 * run. No operation depends on another, so the order of calls inside Up or Down is free.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace OneOf.Core.Database.Migrations.MsSql
{
    /// <summary>
    /// The DbContext attribute ties this migration to MsSqlDbContext, so the EF Core tooling
    /// applies it only for that context. The Migration attribute supplies the id that orders it
    /// among the other migrations and that EF Core writes to its migrations history table once Up
    /// succeeds.
    /// </summary>
    [DbContext(typeof(MsSqlDbContext))]
    [Migration("20231030103910_V1_1_13")]
    public class V1_1_13: Migration
    {
        /// <summary>
        /// Every column is added with AddColumn, so existing rows are kept. NOT NULL columns carry
        /// a default value, and SQL Server uses it to fill the rows already in the table. The four
        /// nullable columns on Measurements have no default, so existing measurements get NULL
        /// there. Column names and store types must match the properties declared in
        /// BuildTargetModel below, or the next model diff will report changes.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The first five columns go on the ParameterSets table, and the same five names and
            // types go on MeasurementsParameterSets next, so both tables keep an identical set of
            // quartz and IsMQSCParameter columns. Existing rows read back false here, because a
            // bit column added as NOT NULL with defaultValue false is filled with 0.
            migrationBuilder.AddColumn<bool>(
                name: "IsMQSCParameter",
                table: "ParameterSets",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // The four Quartz integer columns are NOT NULL with default 0, so every parameter set
            // that existed before this migration reads 0 for all four until the application writes
            // a value. The spelling of the column name must stay exactly as the model property
            // spells it, because EF Core maps by name.
            migrationBuilder.AddColumn<int>(
                name: "QuartzInibitTime",
                table: "ParameterSets",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "QuartzMeasureTime",
                table: "ParameterSets",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "QuartzTicTacPeriod",
                table: "ParameterSets",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "QuartzTriggerLevel",
                table: "ParameterSets",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // The same five columns are repeated for MeasurementsParameterSets, in the same order
            // and with the same defaults as on ParameterSets. A stored measurement that predates
            // this migration therefore reports IsMQSCParameter false and 0 for each Quartz value.
            migrationBuilder.AddColumn<bool>(
                name: "IsMQSCParameter",
                table: "MeasurementsParameterSets",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<int>(
                name: "QuartzInibitTime",
                table: "MeasurementsParameterSets",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "QuartzMeasureTime",
                table: "MeasurementsParameterSets",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "QuartzTicTacPeriod",
                table: "MeasurementsParameterSets",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "QuartzTriggerLevel",
                table: "MeasurementsParameterSets",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // The nine display-limit columns start here for MeasurementsDisplayParameterSets and
            // are repeated for DisplayParameterSets further down. All the limits are float, which
            // SQL Server stores as an 8-byte floating-point number that matches the C# double. As
            // a worked case, an existing row gets DVHAccuracyLimitMin = 0.0 and
            // DVHAccuracyLimitMax = 0.0, so its minimum and maximum are equal until they are
            // edited.
            migrationBuilder.AddColumn<double>(
                name: "DVHAccuracyLimitMax",
                table: "MeasurementsDisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DVHAccuracyLimitMin",
                table: "MeasurementsDisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DVHAmplitudeLimitMax",
                table: "MeasurementsDisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DVHAmplitudeLimitMin",
                table: "MeasurementsDisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // DiLimitMin and DiLimitMax pair up like the DVH limits above: both are NOT NULL
            // floats that default to 0.0 for rows already present.
            migrationBuilder.AddColumn<double>(
                name: "DiLimitMax",
                table: "MeasurementsDisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DiLimitMin",
                table: "MeasurementsDisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // The IMax columns add only a maximum, with no matching minimum column, unlike the DVH
            // and Di pairs. Existing rows get 0.0.
            migrationBuilder.AddColumn<double>(
                name: "IMaxAccuracyLimitMax",
                table: "MeasurementsDisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "IMaxAmplitudeLimitMax",
                table: "MeasurementsDisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // IsMQSCParameter is added to this display table as well, so all four parameter-set
            // tables now carry the same flag, each defaulting to false for existing rows.
            migrationBuilder.AddColumn<bool>(
                name: "IsMQSCParameter",
                table: "MeasurementsDisplayParameterSets",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // DVHAccuracy, DVHAmplitude and Di on Measurements are nullable with no default.
            // Measurements taken before this migration hold NULL in them rather than 0, which
            // keeps them apart from a stored result that is really 0.
            migrationBuilder.AddColumn<double>(
                name: "DVHAccuracy",
                table: "Measurements",
                type: "float",
                nullable: true);

            migrationBuilder.AddColumn<double>(
                name: "DVHAmplitude",
                table: "Measurements",
                type: "float",
                nullable: true);

            migrationBuilder.AddColumn<double>(
                name: "Di",
                table: "Measurements",
                type: "float",
                nullable: true);

            // Unlike the three result columns above, EndStatus is NOT NULL with default 0, so
            // every measurement already in the table reads EndStatus 0 after the upgrade.
            migrationBuilder.AddColumn<int>(
                name: "EndStatus",
                table: "Measurements",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // The same nine display columns, with the same names, types and defaults, are added to
            // DisplayParameterSets. Both display tables then expose an identical set of limits, as
            // the two entity definitions in BuildTargetModel show.
            migrationBuilder.AddColumn<double>(
                name: "DVHAccuracyLimitMax",
                table: "DisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DVHAccuracyLimitMin",
                table: "DisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DVHAmplitudeLimitMax",
                table: "DisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DVHAmplitudeLimitMin",
                table: "DisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DiLimitMax",
                table: "DisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DiLimitMin",
                table: "DisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "IMaxAccuracyLimitMax",
                table: "DisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "IMaxAmplitudeLimitMax",
                table: "DisplayParameterSets",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<bool>(
                name: "IsMQSCParameter",
                table: "DisplayParameterSets",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Down is the reverse of Up and drops all 32 columns again. Rows stay in place, but
        /// whatever the application wrote into these columns after Up is discarded. The columns are
        /// independent of one another and of any index or key, so they can be dropped in the same
        /// order they were added.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The five ParameterSets columns are removed first, then the five on
            // MeasurementsParameterSets. Each DropColumn names one column of one table, so a
            // column that was renamed since Up ran would make the call fail.
            migrationBuilder.DropColumn(
                name: "IsMQSCParameter",
                table: "ParameterSets");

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

            migrationBuilder.DropColumn(
                name: "IsMQSCParameter",
                table: "MeasurementsParameterSets");

            migrationBuilder.DropColumn(
                name: "QuartzInibitTime",
                table: "MeasurementsParameterSets");

            migrationBuilder.DropColumn(
                name: "QuartzMeasureTime",
                table: "MeasurementsParameterSets");

            migrationBuilder.DropColumn(
                name: "QuartzTicTacPeriod",
                table: "MeasurementsParameterSets");

            migrationBuilder.DropColumn(
                name: "QuartzTriggerLevel",
                table: "MeasurementsParameterSets");

            // The nine display columns are removed from MeasurementsDisplayParameterSets here, and
            // the same nine from DisplayParameterSets at the end of this method.
            migrationBuilder.DropColumn(
                name: "DVHAccuracyLimitMax",
                table: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "DVHAccuracyLimitMin",
                table: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "DVHAmplitudeLimitMax",
                table: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "DVHAmplitudeLimitMin",
                table: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "DiLimitMax",
                table: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "DiLimitMin",
                table: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "IMaxAccuracyLimitMax",
                table: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "IMaxAmplitudeLimitMax",
                table: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "IsMQSCParameter",
                table: "MeasurementsDisplayParameterSets");

            // Dropping DVHAccuracy, DVHAmplitude, Di and EndStatus takes these four values away
            // from every stored measurement. Only the columns that existed before Up remain.
            migrationBuilder.DropColumn(
                name: "DVHAccuracy",
                table: "Measurements");

            migrationBuilder.DropColumn(
                name: "DVHAmplitude",
                table: "Measurements");

            migrationBuilder.DropColumn(
                name: "Di",
                table: "Measurements");

            migrationBuilder.DropColumn(
                name: "EndStatus",
                table: "Measurements");

            migrationBuilder.DropColumn(
                name: "DVHAccuracyLimitMax",
                table: "DisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "DVHAccuracyLimitMin",
                table: "DisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "DVHAmplitudeLimitMax",
                table: "DisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "DVHAmplitudeLimitMin",
                table: "DisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "DiLimitMax",
                table: "DisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "DiLimitMin",
                table: "DisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "IMaxAccuracyLimitMax",
                table: "DisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "IMaxAmplitudeLimitMax",
                table: "DisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "IsMQSCParameter",
                table: "DisplayParameterSets");
        }

        /// <summary>
        /// Builds the full entity model as it stands after Up, not only the columns touched here.
        /// EF Core reads it as this migration's target model; nothing in it creates or alters
        /// tables. Entities are named by string, so CLR property types and table names have to be
        /// restated here. Relationships are declared in a second pass after all the entity
        /// definitions, starting at DisplayParameterSet near the end.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The model-wide annotations record the EF Core version that generated this model, SQL
            // Server's 128-character identifier limit, and identity columns as the default way to
            // generate integer keys.
            modelBuilder.HasAnnotation("ProductVersion", "3.1.22")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // The Version table holds a single nvarchar(max) Version string per row, keyed by an
            // identity Id.
            modelBuilder.Entity("OneOf.Core.Models.DbVersion.DbVersion", b =>
            {
                // Like every root entity in this model, Id is an int identity column, so SQL
                // Server assigns it on insert and the application does not set it.
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Version")
                    .HasColumnType("nvarchar(max)");

                b.HasKey("Id");

                b.ToTable("Version");
            });

            // Device is the root of a table-per-hierarchy mapping. Every device subtype declared
            // further down is stored in this one Devices table and is told apart by the int Type
            // column.
            modelBuilder.Entity("OneOf.Core.Models.Device", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Name")
                    .HasColumnType("nvarchar(max)");

                // SerialNumber is limited to 20 characters. A longer value is rejected by the
                // nvarchar(20) column on save.
                b.Property<string>("SerialNumber")
                    .HasMaxLength(20)
                    .HasColumnType("nvarchar(20)");

                b.Property<int>("Type")
                    .HasColumnType("int");

                b.HasKey("Id");

                // The unique index is filtered to non-NULL serial numbers, so any number of
                // devices may have no serial number while two devices can never share the same
                // one. A plain unique index on SQL Server would allow only a single NULL row.
                b.HasIndex("SerialNumber")
                    .IsUnique()
                    .HasFilter("[SerialNumber] IS NOT NULL");

                b.ToTable("Devices");

                // Type is both a mapped property and the discriminator. The subtype entities below
                // each claim one value from 1 to 8, so a row with Type 6, for example, is read
                // back as MM2000Module.
                b.HasDiscriminator<int>("Type");
            });

            // DisplayParameterSet holds the limits used to display results. It can point to
            // another row of its own table through DisplayParameterSetId, the Copies relationship
            // declared near the end, and it records IsCopy, IsDefault and OriginalId alongside
            // that.
            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                // The Amplitude limits are stored as int, while the Accuracy and BeatError limits
                // are float, so amplitude limits hold whole numbers only.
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

                // These DVH, Di, IMax and IsMQSCParameter properties are the nine columns Up adds
                // to DisplayParameterSets. They are non-nullable doubles and a bool, which matches
                // the NOT NULL columns with defaults created there.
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

                // DisplayParameterSetId is the nullable foreign key of the self-referencing Copies
                // relationship. NULL means the row belongs to no parent set. It is indexed below
                // so that looking up the copies of a set does not scan the table.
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
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                // OrientationDisplayList is a nullable int, so a display set may leave it unset.
                b.Property<int?>("OrientationDisplayList")
                    .HasColumnType("int");

                // OriginalId is a plain nullable int. No relationship or index is declared for it
                // anywhere in this model, so the database does not check it against existing Ids.
                b.Property<int?>("OriginalId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("DisplayParameterSetId");

                b.ToTable("DisplayParameterSets");
            });

            // MeasurementsMagnetizationData stores one row per Point. The link is made through its
            // own required PointId, declared in the relationship section with cascade delete.
            modelBuilder.Entity("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                // Value is the only nullable measured quantity in this entity, so a row can exist
                // before a value has been recorded.
                b.Property<double?>("Value")
                    .HasColumnType("float");

                b.HasKey("Id");

                // The unique index on PointId enforces the one-to-one link: at most one
                // magnetization row per point. PointId is a non-nullable int, so no NULL filter is
                // needed here, unlike the filtered unique indexes elsewhere in this model.
                b.HasIndex("PointId")
                    .IsUnique();

                b.ToTable("MeasurementsMagnetizationData");
            });

            // Measurement is the hub of the model. Annotation results, parameter sets, its display
            // parameter set, oriented measurements, points and its sequence all hang off it
            // through their MeasurementId columns, and most of those links cascade on delete.
            modelBuilder.Entity("OneOf.Core.Models.Measurement", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<double>("AverageAccuracy")
                    .HasColumnType("float");

                b.Property<double>("AverageAmplitude")
                    .HasColumnType("float");

                b.Property<double>("AverageBeatError")
                    .HasColumnType("float");

                // DVHAccuracy, DVHAmplitude and Di are double? here, which matches the nullable
                // columns Up adds. EndStatus below is a plain int, which matches its NOT NULL
                // column with default 0.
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

                // DeviceId and WatchId are both nullable, so a measurement can be stored without a
                // device or a watch. Each is indexed below for the Device and Watch relationships.
                b.Property<int?>("DeviceId")
                    .HasColumnType("int");

                b.Property<double?>("Di")
                    .HasColumnType("float");

                b.Property<int>("Duration")
                    .HasColumnType("int");

                b.Property<int>("EndStatus")
                    .HasColumnType("int");

                b.Property<int?>("MeasurementsDisplayParameterSetId")
                    .HasColumnType("int");

                // SequenceId is a plain nullable int. No relationship in this model uses it; the
                // link to a sequence runs the other way, through the Sequence row's MeasurementId.
                b.Property<int?>("SequenceId")
                    .HasColumnType("int");

                // StartTime and StartTimeUtc are two separate datetime2 columns. Nothing in the
                // model keeps them consistent, so code that writes one has to write the other.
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

            // MeasurementAnnotation stores only a Header and has no key to any other entity in
            // this model.
            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotation", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Header")
                    .HasColumnType("nvarchar(max)");

                b.HasKey("Id");

                b.ToTable("MeasurementAnnotation");
            });

            // MeasurementAnnotationResult pairs a Header with a Result text and belongs to a
            // measurement through the nullable MeasurementId. Deleting the measurement deletes its
            // results.
            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotationResult", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // MeasurementsDisplayParameterSet carries the same limit columns as
            // DisplayParameterSet but has no Copies, IsCopy, IsDefault or OriginalId. Instead it
            // belongs to a single measurement through MeasurementId.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsDisplayParameterSet", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.Property<string>("Name")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                b.Property<int?>("OrientationDisplayList")
                    .HasColumnType("int");

                b.HasKey("Id");

                // The filtered unique index gives each measurement at most one display parameter
                // set, while allowing any number of rows whose MeasurementId is NULL.
                b.HasIndex("MeasurementId")
                    .IsUnique()
                    .HasFilter("[MeasurementId] IS NOT NULL");

                b.ToTable("MeasurementsDisplayParameterSets");
            });

            // MeasurementsParameterSet holds the acquisition settings attached to a measurement.
            // It shares most columns with ParameterSet, adds Duration, IsActive and
            // LastModificationTime, and lacks the watch, sequence, display-set and copy links.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsParameterSet", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                // LastModificationTime is a non-nullable datetime2, so every row must carry a
                // timestamp when it is saved.
                b.Property<DateTime>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<int>("LiftAngle")
                    .HasColumnType("int");

                // MeasurementId here is indexed but not unique, so one measurement can own several
                // parameter sets through the MeasurementsParameterSets collection.
                b.Property<int?>("MeasurementId")
                    .HasColumnType("int");

                b.Property<int>("MeasurementTime")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                // The four Quartz values and IsMQSCParameter are the columns Up adds to this
                // table. They are declared as non-nullable ints and a bool, matching those NOT
                // NULL columns.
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

            // Operation is the root of a second table-per-hierarchy mapping. All operation types,
            // including groups, loops and whole sequences, are stored as rows of the Operations
            // table and are nested by ParentId.
            modelBuilder.Entity("OneOf.Core.Models.Operation", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                // Discriminator is a required nvarchar(max) column that holds the entity name set
                // with HasValue on each type, for example "StaticOperation". A row whose value
                // matches no declared type cannot be read back as any entity.
                b.Property<string>("Discriminator")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("Duration")
                    .HasColumnType("int");

                // Index is a plain int with no unique index, so the model itself does not stop two
                // children of the same parent from sharing an Index value.
                b.Property<int>("Index")
                    .HasColumnType("int");

                b.Property<bool>("IsCopy")
                    .HasColumnType("bit");

                b.Property<bool>("IsInfinite")
                    .HasColumnType("bit");

                // OperationId is the foreign key of the self-referencing Copies relationship,
                // while ParentId places the operation inside an OperationGroup. Both are nullable
                // and indexed. A row with a NULL ParentId sits at the top level, as a Sequence row
                // does.
                b.Property<int?>("OperationId")
                    .HasColumnType("int");

                b.Property<int?>("OriginalId")
                    .HasColumnType("int");

                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("OperationId");

                b.HasIndex("ParentId");

                b.ToTable("Operations");

                // The root type writes "Operation" into Discriminator, so a plain Operation row
                // can be stored as well as its subtypes.
                b.HasDiscriminator<string>("Discriminator").HasValue("Operation");
            });

            // OrientedMeasurement groups the points taken in one Position for a measurement. Its
            // three averages are nullable, so they can stay NULL while no value has been computed.
            modelBuilder.Entity("OneOf.Core.Models.OrientedMeasurement", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // ParameterSet holds the acquisition settings that can be chosen for a measurement. It
            // can belong to a watch or a sequence, use a display parameter set, and own copies of
            // itself through ParameterSetId.
            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                // DisplayParameterSetId, ParameterSetId, SequenceId and WatchId are all nullable
                // foreign keys, each indexed below. Three of them are set to NULL when their
                // parent row is deleted; ParameterSetId uses the default behaviour for an optional
                // key.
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
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                // As in DisplayParameterSet, OriginalId is an unindexed nullable int with no
                // relationship declared, while ParameterSetId below is the one that forms the
                // Copies link.
                b.Property<int?>("OriginalId")
                    .HasColumnType("int");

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

            // Point is one sample of a measurement: Accuracy, Amplitude and BeatError at a
            // Position and a time. It can belong both to a Measurement and to an
            // OrientedMeasurement, and those two relationships have different delete behaviour.
            modelBuilder.Entity("OneOf.Core.Models.Point", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.Property<int?>("MeasurementsMagnetizationDataId")
                    .HasColumnType("int");

                b.Property<int?>("OperationIndex")
                    .HasColumnType("int");

                b.Property<int?>("OrientedMeasurementId")
                    .HasColumnType("int");

                b.Property<int>("Position")
                    .HasColumnType("int");

                // Time is a datetime2 value and Timestamp a separate bigint. Nothing in the model
                // derives one from the other.
                b.Property<DateTime>("Time")
                    .HasColumnType("datetime2");

                b.Property<long>("Timestamp")
                    .HasColumnType("bigint");

                b.HasKey("Id");

                b.HasIndex("MeasurementId");

                b.HasIndex("OrientedMeasurementId");

                b.ToTable("Points");
            });

            // Watch describes a timepiece. Its text fields are limited to 50 characters, except
            // Services, which is nvarchar(max). Measurements and parameter sets refer to it
            // through WatchId.
            modelBuilder.Entity("OneOf.Core.Models.Watch", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Brand")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                b.Property<string>("Caliber")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                b.Property<string>("Name")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                // Purchase is a non-nullable datetime2, so every watch row must carry a purchase
                // date value.
                b.Property<DateTime>("Purchase")
                    .HasColumnType("datetime2");

                b.Property<string>("Reference")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                b.Property<string>("Series")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                b.Property<string>("Services")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Type")
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                b.HasKey("Id");

                b.ToTable("Watches");
            });

            // The device subtypes add no columns of their own. Each only fixes the value written
            // to the Type column, so a row's Type alone decides which device class EF Core creates
            // when it reads the row.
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

            // MQSCDevice claims Type value 8. The values 1 to 8 are used once each across the
            // device subtypes, and reusing one would make two subtypes indistinguishable.
            modelBuilder.Entity("OneOf.Core.Models.MQSCDevice", b =>
            {
                b.HasBaseType("OneOf.Core.Models.Device");

                b.HasDiscriminator().HasValue(8);
            });

            // Operation subtypes start here. Each one stores its own properties as extra nullable
            // columns of the Operations table, and the HasColumnName calls point properties with
            // the same name on sibling types, such as Alpha, Speed or ShouldMeasure, to a single
            // shared column.
            modelBuilder.Entity("OneOf.Core.Models.ContinuousOperation", b =>
            {
                b.HasBaseType("OneOf.Core.Models.Operation");

                // Alpha is mapped to the shared Alpha column that MM2000Demag,
                // MM2000Magnetization, MM2000Pause, MM2000WatchPlacement and StaticOperation also
                // use. Each row fills it only for its own type.
                b.Property<int>("Alpha")
                    .HasColumnType("int")
                    .HasColumnName("Alpha");

                // Mode has no explicit column name and no other type declares it, so it gets a
                // column of its own.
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

            // The four MM2000 operation types share the Alpha, Beta and Gamma columns. Demag and
            // Magnetization also share RequireUserValidation through an explicit column name.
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

                // The Value property of MM2000Magnetization is stored in a column named MagValue,
                // not Value, so code that queries the Operations table directly has to use
                // MagValue.
                b.Property<double>("Value")
                    .HasColumnType("float")
                    .HasColumnName("MagValue");

                b.HasDiscriminator().HasValue("MM2000Magnetization");
            });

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

            modelBuilder.Entity("OneOf.Core.Models.StaticOperation", b =>
            {
                b.HasBaseType("OneOf.Core.Models.Operation");

                b.Property<int>("Alpha")
                    .HasColumnType("int")
                    .HasColumnName("Alpha");

                b.Property<int>("Beta")
                    .HasColumnType("int")
                    .HasColumnName("Beta");

                // PositionMode and StandardPosition belong only to StaticOperation. Beta,
                // ShouldMeasure and Speed reuse the columns shared with the other operation types.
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

            // Loop is a subtype of OperationGroup, so its children attach through ParentId like
            // any group's. RepetitionCount is the only column it adds.
            modelBuilder.Entity("OneOf.Core.Models.Loop", b =>
            {
                b.HasBaseType("OneOf.Core.Models.OperationGroup");

                b.Property<int>("RepetitionCount")
                    .HasColumnType("int");

                b.HasDiscriminator().HasValue("Loop");
            });

            // Sequence is also an OperationGroup and is therefore a row in Operations. It adds
            // creation times, a DeviceType, a Name and an optional link to one measurement.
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

                // This filtered unique index on the Operations table lets each measurement own at
                // most one Sequence row. All other operation rows keep MeasurementId NULL, and the
                // filter exempts them from the uniqueness check.
                b.HasIndex("MeasurementId")
                    .IsUnique()
                    .HasFilter("[MeasurementId] IS NOT NULL");

                b.HasDiscriminator().HasValue("Sequence");
            });

            // MM2000MagnetizedMeasure derives from MM2000Magnetization. It inherits all of that
            // type's columns, including MagValue, and adds MeasurementDuration and StartTrigger.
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

            // Relationships are declared in this second pass. The self-reference has no navigation
            // on the dependent side, given by null, and exposes only the Copies collection. No
            // OnDelete is given, so the default for an optional foreign key applies.
            modelBuilder.Entity("OneOf.Core.Models.DisplayParameterSet", b =>
            {
                b.HasOne("OneOf.Core.Models.DisplayParameterSet", null)
                    .WithMany("Copies")
                    .HasForeignKey("DisplayParameterSetId");
            });

            // This link is required and cascades: deleting a Point deletes its single
            // magnetization row. Together with the cascade from OrientedMeasurement to Point,
            // deleting an oriented measurement removes its points and their magnetization data.
            modelBuilder.Entity("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", b =>
            {
                b.HasOne("OneOf.Core.Models.Point", "Point")
                    .WithOne("MeasurementsMagnetizationData")
                    .HasForeignKey("OneOf.Core.Models.MM2000.MeasurementsMagnetizationData", "PointId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // The Device link sets no OnDelete, so the default for an optional key applies. The
            // Watch link cascades, so deleting a watch deletes its measurements, and those deletes
            // then continue into every child that cascades from Measurement.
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

            // The cascade here means that deleting a measurement removes all of its annotation
            // results.
            modelBuilder.Entity("OneOf.Core.Models.Measurements.MeasurementAnnotationResult", b =>
            {
                b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                    .WithMany("MeasurementAnnotationResults")
                    .HasForeignKey("MeasurementId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // This one-to-one link is declared from the dependent side, with the foreign key on
            // MeasurementsDisplayParameterSet, and cascades, so a measurement's display settings
            // go with it.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsDisplayParameterSet", b =>
            {
                b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                    .WithOne("MeasurementsDisplayParameterSet")
                    .HasForeignKey("OneOf.Core.Models.MeasurementsDisplayParameterSet", "MeasurementId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // This is one-to-many: a measurement owns a MeasurementsParameterSets collection, and
            // every item is deleted with it.
            modelBuilder.Entity("OneOf.Core.Models.MeasurementsParameterSet", b =>
            {
                b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                    .WithMany("MeasurementsParameterSets")
                    .HasForeignKey("MeasurementId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Operations can form two trees. Copies links a copy to its source through OperationId
            // with the default delete behaviour, and Children links items to their OperationGroup
            // through ParentId with cascade. Deleting a group or a sequence therefore deletes all
            // nested operations, level by level.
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

            // Oriented measurements cascade from their measurement, and the points under them
            // cascade from the oriented measurement. Deleting a measurement therefore reaches
            // those points through this path.
            modelBuilder.Entity("OneOf.Core.Models.OrientedMeasurement", b =>
            {
                b.HasOne("OneOf.Core.Models.Measurement", "Measurement")
                    .WithMany("OrientedMeasurements")
                    .HasForeignKey("MeasurementId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // The three SetNull links keep a parameter set alive when its display set, sequence or
            // watch is deleted and only clear the matching key. For example, deleting watch 7
            // leaves its parameter sets in place with WatchId set to NULL.
            modelBuilder.Entity("OneOf.Core.Models.ParameterSet", b =>
            {
                b.HasOne("OneOf.Core.Models.DisplayParameterSet", "DisplayParameterSet")
                    .WithMany("ParameterSet")
                    .HasForeignKey("DisplayParameterSetId")
                    .OnDelete(DeleteBehavior.SetNull);

                // The Copies self-reference of ParameterSet, like the one on DisplayParameterSet,
                // has no navigation on the dependent side and no explicit delete behaviour.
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

            // A Point links to its measurement without an explicit delete behaviour but cascades
            // from its OrientedMeasurement. Only points reached through an oriented measurement
            // are removed by that cascade.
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

            // This is the dependent side of the one-to-one Measurement-to-Sequence link, backed by
            // the filtered unique index above. The cascade means deleting a measurement deletes
            // its sequence row, and through ParentId every operation nested under that sequence.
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
