using System;
using OneOf.Core.Database;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace OneOf.Core.Database.Migrations.SQLite
{
    [DbContext(typeof(SqliteDbContext))]
    [Migration("20231128132839_CustomPositionName")]
    public class CustomPositionName : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "PositionDisplayNameType",
                table: "MeasurementsDisplayParameterSets",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "PositionFriendlyName",
                table: "DisplayPosition",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PositionDisplayNameType",
                table: "DisplayParameterSets",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "PositionDisplayNameType",
                table: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropColumn(
                name: "PositionFriendlyName",
                table: "DisplayPosition");

            migrationBuilder.DropColumn(
                name: "PositionDisplayNameType",
                table: "DisplayParameterSets");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.22");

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

            modelBuilder.Entity("OneOf.Core.Models.Device", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<string>("Name")
                    .HasColumnType("TEXT");

                b.Property<string>("SerialNumber")
                    .HasColumnType("TEXT")
                    .HasMaxLength(20);

                b.Property<int>("Type")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("SerialNumber")
                    .IsUnique();

                b.ToTable("Devices");

                b.HasDiscriminator<int>("Type");
            });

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

                b.HasIndex("DisplayParameterSetId");

                b.ToTable("DisplayParameterSets");
            });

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

                b.Property<string>("PositionFriendlyName")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.HasIndex("DisplayParameterSetId");

                b.ToTable("DisplayPosition");
            });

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

                b.HasKey("Id");

                b.HasIndex("DisplayParameterSetId");

                b.ToTable("DisplayPositionResult");
            });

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

                b.HasIndex("PointId")
                    .IsUnique();

                b.ToTable("MeasurementsMagnetizationData");
            });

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

                b.Property<int>("PositionDisplayNameType")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("MeasurementId")
                    .IsUnique();

                b.ToTable("MeasurementsDisplayParameterSets");
            });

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

                b.Property<uint>("Timestamp")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("MeasurementId");

                b.HasIndex("OrientedMeasurementId");

                b.ToTable("Points");
            });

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

            modelBuilder.Entity("OneOf.Core.Models.Loop", b =>
            {
                b.HasBaseType("OneOf.Core.Models.OperationGroup");

                b.Property<int>("RepetitionCount")
                    .HasColumnType("INTEGER");

                b.HasDiscriminator().HasValue("Loop");
            });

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
                b.HasOne("OneOf.Core.Models.DisplayParameterSet", null)
                    .WithMany("Copies")
                    .HasForeignKey("DisplayParameterSetId");
            });

            modelBuilder.Entity("OneOf.Core.Models.DisplayPosition", b =>
            {
                b.HasOne("OneOf.Core.Models.DisplayParameterSet", "DisplayParameterSet")
                    .WithMany("DisplayPositions")
                    .HasForeignKey("DisplayParameterSetId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("OneOf.Core.Models.DisplayPositionResult", b =>
            {
                b.HasOne("OneOf.Core.Models.MeasurementsDisplayParameterSet", "DisplayParameterSet")
                    .WithMany("DisplayPositions")
                    .HasForeignKey("DisplayParameterSetId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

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
