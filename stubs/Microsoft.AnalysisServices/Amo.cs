// Stand-in for AMO (Microsoft.AnalysisServices) and its Analysis Services server, which can't be had here:
// only the members that BradeVex calls. Process writes a line naming what it would process and builds no cube.
namespace Microsoft.AnalysisServices
{
    using System;
    using System.Data.Common;

    public enum ProcessType { ProcessFull }

    public class AmoException : Exception
    {
        public AmoException(string message) : base(message) { }
    }

    public class Server : IDisposable
    {
        public string Name { get; private set; }

        public Server Databases => this;

        public Database this[string name] => new Database { Parent = this, Name = name };

        public void Connect(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            if (!builder.TryGetValue("Data Source", out object source) || string.IsNullOrWhiteSpace((string)source))
                throw new AmoException("The connection string names no Data Source.");
            Name = (string)source;
        }

        public void Disconnect() => Name = null;

        public void Dispose() => Disconnect();
    }

    public class Database
    {
        public Server Parent { get; set; }
        public string Name { get; set; }

        public void Process(ProcessType type) => Console.WriteLine($"Analysis Services {Parent.Name}: {type} of database {Name}");
    }
}
