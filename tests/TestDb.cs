using System;
using System.IO;
using LgProObjectModel;

/// <summary>
/// An in-memory database from 001_MelvoVan/schema.sql plus a test's rows, handed to the factory
/// as the host does.
/// </summary>
internal static class TestDb
{
    internal static unsafe LgDPFactory Factory(string rows, int firma = 1)
    {
        LODBSlib.CLxDatabase db = new LODBSlib.CLxDatabase("Data Source=:memory:");
        string schema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "001_MelvoVan", "schema.sql"));
        using (var command = db.CreateCommand(schema + rows))
        {
            command.ExecuteNonQuery();
        }
        LgDPFactory factory = new LgDPFactory();
        factory.Initialize(db.Handle, firma);
        return factory;
    }
}
