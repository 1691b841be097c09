using System;
using System.IO;
using System.Linq;
using Syrofen.Framework.Application;
using Syrofen.Idaho.AutoCAD.Host;
using Syrofen.WaterProduct.Application;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syrofen.Idaho.AutoCAD.Tests
{
    /// <summary>
    /// Each test gets the manager started on the stand-in the way the host example joins them,
    /// and a clear call log.
    /// </summary>
    public abstract class HostedManagerTests : IDisposable
    {
        protected readonly CadHost Host;

        protected HostedManagerTests()
        {
            CallLog.Clear();
            Host = new CadHost();
        }

        protected IdahoApplicationManager Manager
        {
            get { return Host.Manager; }
        }

        protected WaterProductParentFormModel ParentFormModel
        {
            get { return Host.Model.IdahoParentFormModel; }
        }

        protected bool Execute(CmdId id)
        {
            return Manager.ExecuteCommandById((long)id);
        }

        protected string ProjectPath(string name)
        {
            return Path.Combine(Path.GetTempPath(), name);
        }

        /// <summary>
        /// The log lines written since the last call.
        /// </summary>
        protected string[] TakeLog()
        {
            string[] lines = CallLog.Lines.ToArray();
            CallLog.Lines.Clear();
            return lines;
        }

        public void Dispose()
        {
            Host.Dispose();
        }
    }
}
