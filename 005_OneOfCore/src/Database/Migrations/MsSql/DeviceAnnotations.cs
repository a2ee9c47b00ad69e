/*
 * Creates a DeviceAnnotations table whose rows hold header and result text and may point to a row
 * in Devices, and removes it again on rollback. Up builds the table with its key and foreign key,
 * then indexes DeviceId.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using OneOf.Core.Database;
using OneOf.Core.Database.Migrations.MsSql;

#nullable disable

namespace OneOf.Core.Database.Migrations.MsSql
{
    /// <inheritdoc />
    [DbContext(typeof(MsSqlDbContext))] // 指定属于哪个 DbContext
    [Migration("20260122145026_DeviceAnnotations")] // 指定 Migrations 名
    public partial class DeviceAnnotations : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an identity column starting at 1 and stepping by 1; DeviceId, Header and
            // Result are all nullable, so an annotation can exist with no device.
            migrationBuilder.CreateTable(
                name: "DeviceAnnotations",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DeviceId = table.Column<int>(nullable: true),
                    Header = table.Column<string>(nullable: true),
                    Result = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeviceAnnotations", x => x.Id);
                    // Restrict blocks deleting a device while annotations still reference it; a
                    // null DeviceId is not checked against Devices.
                    table.ForeignKey(
                        name: "FK_DeviceAnnotations_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateIndex(
                name: "IX_DeviceAnnotations_DeviceId",
                table: "DeviceAnnotations",
                column: "DeviceId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its index and foreign key, so Down needs no separate
            // steps.
            migrationBuilder.DropTable(
                name: "DeviceAnnotations");
        }
    }
}
