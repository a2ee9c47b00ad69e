/*
 * An empty schema step; applying or reverting it changes no tables, columns or indexes.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace OneOf.Core.Database.Migrations.SQLite
{
    public partial class ACCI_Device : Migration
    {
        /// <summary>
        /// EF Core still records this migration as applied in its history table, although no
        /// operations run.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
