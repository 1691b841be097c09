using System;
using System.IO;
using System.Linq;
using Syrofen.Domain;
using Syrofen.Framework.Application;
using Syrofen.Idaho.AutoCAD.Host;
using Syrofen.WaterProduct;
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
            CallLog.Lines.Clear();
        }

        protected IdahoApplicationManager Manager
        {
            get { return Host.Manager; }
        }

        protected WaterProductParentFormModel ParentFormModel
        {
            get { return Host.Model.IdahoParentFormModel; }
        }

        protected bool Execute(long id)
        {
            return Manager.ExecuteCommandById(id);
        }

        protected string ProjectPath(string name)
        {
            return Path.Combine(Path.GetTempPath(), name);
        }

        /// <summary>
        /// Opens the project of that name in the temp folder, as the host does, and clears the log.
        /// </summary>
        protected WaterProductProject OpenProject(string name)
        {
            Manager.OpenProject(ProjectPath(name));
            CallLog.Lines.Clear();
            return (WaterProductProject)ParentFormModel.CurrentProject;
        }

        protected DomainDataSet DataSet(WaterProductProject project)
        {
            return (DomainDataSet)project.DomainDataSet;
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
