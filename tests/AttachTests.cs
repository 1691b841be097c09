/*
 * Tests of the attach command, which the tests run through the HELPWATER command id and check by
 * the call log and the modal boxes each attach leaves. Execute takes only the command id, so
 * Attach passes the file only through Manager.inputFileName, and that field must be set before the
 * command runs. The cases cover replacing the current project, importing a database with hidden
 * sub-schemas, the failing branches and an HGL analysis.
 */
using System.Windows.Forms;
using Syrofen.Domain;
using Syrofen.Framework.Application;
using Syrofen.Water.ComClient;
using Xunit;

namespace Syrofen.Idaho.AutoCAD.Tests
{
    public class AttachTests : HostedManagerTests
    {
        private bool Attach(string fileName)
        {
            Manager.inputFileName = ProjectPath(fileName);
            return Execute((long)commands.HELPWATER);
        }

        [Fact]
        public void AttachingAProjectClosesTheCurrentOneAndOpensItUntitled()
        {
            string current = OpenProject("current.wtg").FullPath;
            Assert.True(Attach("attached.stsw"));
            // The expected order is the feature mark, closing the current project by its full
            // path, opening the attached file, then one decoration update with [1].
            Assert.Equal(new[] { "FeatureTrackingMark FileImportDatabase", "CloseProject " + current, "ProjectManager.OpenProject " + ProjectPath("attached.stsw"), "UpdateAllConnectionDecorations [1]" }, TakeLog());
            Assert.Equal(ProjectPath("attached.stsw"), ParentFormModel.CurrentProject.FullPath);
            Assert.True(ParentFormModel.CurrentProject.IsUntitled);
        }

        [Fact]
        public void AttachingADatabaseImportsItAndNamesTheHiddenSubSchemas()
        {
            DataSet(OpenProject("model.wtg")).HiddenSubSchemas.Add(new DomainDataSetType("Sewer"));
            // ModalBoxes.Answer answers each box shown during the attach with OK and returns the
            // boxes' text, so the Sewer sub-schema added above must be named in the only box.
            Assert.Equal(new[] { "Water Product: Sewer [OK]" }, ModalBoxes.Answer(DialogResult.OK, () => Assert.True(Attach("data.MDB"))));
            Assert.Equal(new[] { "ExecuteCommand ImportProject " + ProjectPath("data.MDB") + " True", "UpdateAllConnectionDecorations [1]" }, TakeLog());

            DataSet((Syrofen.WaterProduct.WaterProductProject)ParentFormModel.CurrentProject).HiddenSubSchemas.Add(new DomainDataSetType("UKStormCAD"));
            // A UKStormCAD sub-schema is expected to show the hssp.HiddenUKSubSchemaInfoPrompt
            // text from GetText instead of the sub-schema's name.
            Assert.Equal(new[] { "Water Product: " + Manager.GetText("hssp.HiddenUKSubSchemaInfoPrompt") + " [OK]" }, ModalBoxes.Answer(DialogResult.OK, () => Assert.True(Attach("data.sqlite"))));
        }

        [Fact]
        public void AttachBranchesThatFail()
        {
            Assert.False(Attach("nothing-open.hif"));
            Assert.Equal(new[] { "FeatureTrackingMark FileImportDatabase", "OpenFileWithSpecifiedExtension " + ProjectPath("nothing-open.hif") + " False" }, TakeLog());

            OpenProject("open.wtg");
            // OPEN.wtg differs from the open project's name only in case, yet the already-open
            // message appears and the count stays 1, so the match ignores case.
            Assert.Equal(new[] { "Water Product: This project is already open. [OK]" }, ModalBoxes.Answer(DialogResult.OK, () => Assert.False(Attach("OPEN.wtg"))));
            Assert.Equal(1, Manager.ProjectCount());

            // With the extension open set to fail, the attach returns false and no decoration
            // update is logged.
            CallLog.SetResult("OpenFileWithSpecifiedExtension", false);
            Assert.False(Attach("failed.swr"));
            Assert.DoesNotContain("UpdateAllConnectionDecorations [1]", TakeLog());
        }

        [Fact]
        public void AttachingAnHglFileRunsTheAnalysisOnTheCurrentProject()
        {
            OpenProject("hgl.wtg");
            Assert.True(Attach("run.ppw"));
            Assert.Equal(new[] { "ExecuteCommand HGLAnalysisCommand " + ProjectPath("run.ppw"), "UpdateAllConnectionDecorations [1]" }, TakeLog());
            // After the analysis the current project is expected to be untitled.
            Assert.True(ParentFormModel.CurrentProject.IsUntitled);
        }
    }
}
