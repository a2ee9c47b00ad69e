using Microsoft.EntityFrameworkCore.Migrations;

namespace OneOf.Core.Database.Migrations.SQLite
{
    public partial class Initial : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "MeasurementsDisplayParameterSets");

            migrationBuilder.DropTable(
                name: "MeasurementsParameterSets");

            migrationBuilder.DropTable(
                name: "ParameterSets");

            migrationBuilder.DropTable(
                name: "Points");

            migrationBuilder.DropTable(
                name: "DisplayParameterSets");

            migrationBuilder.DropTable(
                name: "Operations");

            migrationBuilder.DropTable(
                name: "OrientedMeasurements");

            migrationBuilder.DropTable(
                name: "Measurements");

            migrationBuilder.DropTable(
                name: "Devices");

            migrationBuilder.DropTable(
                name: "Watches");
        }
    }
}
