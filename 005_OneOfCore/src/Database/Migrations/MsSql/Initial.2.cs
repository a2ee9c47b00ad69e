using Microsoft.EntityFrameworkCore.Migrations;

namespace OneOf.Core.Database.Migrations.MsSql
{
    public partial class Initial : Migration
    {
    }
}
