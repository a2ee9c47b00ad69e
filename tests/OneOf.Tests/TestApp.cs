using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Services;
using Xunit;

// The view models share Ioc.Default and WeakReferenceMessenger.Default, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OneOf.Tests
{
    /// <summary>
    /// The view models resolve their services through Ioc.Default, configured once for the
    /// assembly by AppServices: the core's repositories over a local SQLite file and fakes for the
    /// services that need WinRT or the background process. Each test class takes a fresh migrated
    /// file through <see cref="Database"/>.
    /// </summary>
    public static class TestApp
    {
        public static readonly IH2iService Native = Fake<IH2iService>.Create();

        public static T Get<T>() where T : class
        {
            AppServices.Configure();
            return Ioc.Default.GetRequiredService<T>();
        }

        /// <summary>Runs the action in a scope that it saves.</summary>
        public static async Task Save(Func<Task> action)
        {
            using var scope = Get<IDbContextScopeFactory>().Create();
            await action();
            await scope.SaveChangesAsync();
        }

        /// <summary>Runs the query in a read-only scope.</summary>
        public static async Task<T> Read<T>(Func<Task<T>> query)
        {
            using var scope = Get<IDbContextScopeFactory>().CreateReadOnly();
            return await query();
        }

        /// <summary>A fresh SQLite file, migrated as the app's ConfigureDatabase does, used until disposed.</summary>
        public class Database : IDisposable
        {
            private readonly string _folder = Path.Combine(Path.GetTempPath(), "oneof-app-" + Guid.NewGuid());

            public Database()
            {
                Directory.CreateDirectory(_folder);
                Get<ISettingsService>().SetAsync(SettingsItems.DatabaseIsLocal, true).Wait();
                Get<ISettingsService>().SetAsync(SettingsItems.DatabaseHost, Path.Combine(_folder, "oneof.dat")).Wait();
                using var dbContext = Get<IDbContextFactory>().Create();
                dbContext.Database.Migrate();
            }

            public void Dispose()
            {
                SqliteConnection.ClearAllPools();
                Directory.Delete(_folder, true);
            }
        }
    }

    /// <summary>
    /// An interface implementation that records its calls and answers with empty values: completed
    /// tasks, empty lists, default results.
    /// </summary>
    public class Fake<T> : DispatchProxy where T : class
    {
        public List<string> Calls { get; } = new List<string>();

        /// <summary>The arguments of each call, in the order of <see cref="Calls"/>; lists as they were then.</summary>
        public List<object[]> Args { get; } = new List<object[]>();

        public static T Create() => DispatchProxy.Create<T, Fake<T>>();

        public static List<string> CallsOf(T fake) => ((Fake<T>)(object)fake).Calls;

        public static List<object[]> ArgsOf(T fake) => ((Fake<T>)(object)fake).Args;

        /// <summary>The arguments of each recorded call to the named method.</summary>
        public static List<object[]> ArgsOf(T fake, string method) =>
            CallsOf(fake).Select((name, i) => (name, i)).Where(c => c.name == method).Select(c => ArgsOf(fake)[c.i]).ToList();

        protected override object Invoke(MethodInfo method, object[] args)
        {
            Calls.Add(method.Name);
            Args.Add(args.Select(a => a is System.Collections.IList list ? list.Cast<object>().ToList() : a).ToArray());
            var type = method.ReturnType;
            if (type == typeof(Task))
                return Task.CompletedTask;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(type.GenericTypeArguments[0])
                    .Invoke(null, new[] { Empty(type.GenericTypeArguments[0]) });
            return Empty(type);
        }

        private static object Empty(Type type)
        {
            if (type == typeof(void))
                return null;
            if (type.IsValueType)
                return Activator.CreateInstance(type);
            var list = type.IsGenericType ? typeof(List<>).MakeGenericType(type.GenericTypeArguments.First()) : null;
            return list != null && type.IsAssignableFrom(list) ? Activator.CreateInstance(list) : null;
        }
    }
}
