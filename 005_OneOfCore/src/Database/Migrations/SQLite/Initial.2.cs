using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System.ComponentModel.DataAnnotations;

namespace OneOf.Core.Database.Migrations.SQLite
{
    public partial class Initial : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
