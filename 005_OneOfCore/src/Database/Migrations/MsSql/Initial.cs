using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace OneOf.Core.Database.Migrations.MsSql
{
    public partial class Initial : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable("MeasurementsDisplayParameterSets", null);
            migrationBuilder.DropTable("MeasurementsParameterSets", null);
            migrationBuilder.DropTable("ParameterSets", null);
            migrationBuilder.DropTable("Points", null);
            migrationBuilder.DropTable("Version", null);
            migrationBuilder.DropTable("DisplayParameterSets", null);
            migrationBuilder.DropTable("Operations", null);
            migrationBuilder.DropTable("OrientedMeasurements", null);
            migrationBuilder.DropTable("Measurements", null);
            migrationBuilder.DropTable("Devices", null);
            migrationBuilder.DropTable("Watches", null);
        }
    }
}
