/*
 * Checks the manager's project calls: creating, switching and closing projects, saving, opening by
 * path, dialog or document specification, importing, opening old-version drawings with their
 * legacy id map, and the last-saved product check. Most tests compare the call log against the
 * calls the manager must make on the project manager and parent form model, so the order of those
 * calls is part of what is tested.
 */
using System.IO;
using System.Windows.Forms;
using Syrofen.Framework.Application;
using Syrofen.WaterProduct;
using Xunit;

namespace Syrofen.Idaho.AutoCAD.Tests
{
    public class ProjectTests : HostedManagerTests
    {
        [Fact]
        public void ProjectCallsKeepTheProjectManagerInStep()
        {
            Assert.True(Manager.NewProject(ProjectPath("new.wtg")));
            IProject created = ParentFormModel.CurrentProject;
            Manager.NewUntitledProject();
            Assert.True(ParentFormModel.CurrentProject.IsUntitled);
            Assert.Equal(2, Manager.ProjectCount());

            // After switching to the created project and closing it there is no current project,
            // although the untitled one stays open.
            Manager.SetCurrentProject(created);
            Manager.CloseCurrentProject();
            Assert.Null(ParentFormModel.CurrentProject);
            Assert.Equal(1, Manager.ProjectCount());

            // The expected log shows the close going through the current project, then the project
            // by path and its removal, before the manager stops and the UI model closes.
            Manager.CloseUIModel();
            Assert.Equal(new[] { "NewProject " + ProjectPath("new.wtg"), "NewUntitledProject", "CloseCurrentProject", "CloseProject " + ProjectPath("new.wtg"), "RemoveProject " + ProjectPath("new.wtg"), "Stop", "CloseParentFormUIModel" }, TakeLog());
        }

        [Fact]
        public void OpeningAPathRefreshesAnnotationWhenAutoRefreshIsOn()
        {
            // AutoRefresh is set before opening because the annotation refresh is expected in the
            // log right after the open.
            Manager.AutoRefresh = true;
            Assert.True(Manager.OpenProject(ProjectPath("auto.wtg")));
            Assert.Equal(new[] { "OpenProject " + ProjectPath("auto.wtg"), "RefreshAnnotationAction" }, TakeLog());

            Manager.CloseProject(ParentFormModel.CurrentProject);
            Assert.Equal(0, Manager.ProjectCount());
        }

        [Fact]
        public void ADocumentSpecificationIsCheckedOutAndOpened()
        {
            // A document specification instead of a file path takes the checkout route and opens
            // with a progress indicator form.
            const string document = "<Document Name=\"network.wtg\"/>";
            Assert.True(Manager.OpenProject(document));
            Assert.Equal(new[] { "ProjectWiseCheckOut " + document, "NotifyStartFileOpenCreate", "ParentFormModel.OpenProject " + document + " ProgressIndicatorForm" }, TakeLog());

            // When the checkout reports false the open returns false and the count stays at the
            // one project opened before.
            CallLog.SetResult("ProjectWiseCheckOut", false);
            Assert.False(Manager.OpenProject(document));
            Assert.Equal(1, Manager.ProjectCount());
        }

        [Fact]
        public void TheDialogsOfferTheProjectFilterAndName()
        {
            OpenProject("named.wtg");
            string saveAs = ProjectPath("saved.wtg");
            File.Delete(saveAs);
            // The captured line lists the dialog's buttons and combo texts: the project filter and
            // the current project's name without its extension.
            Assert.Equal(new[] { "Save As [Cancel, Save, Water Product Projects (*.wtg), named, Help]" },
                ModalBoxes.Answer(DialogResult.OK, () => Assert.True(Manager.SaveAs()), saveAs));
            Assert.Equal(new[] { "SaveAsProject " + saveAs + " True" }, TakeLog());
            Assert.Equal(saveAs, ParentFormModel.CurrentProject.FullPath);

            string chosen = null;
            // The file has to exist for the open dialog to accept the typed name.
            File.WriteAllText(saveAs, "");
            Assert.Equal(new[] { "Open [Cancel, Open, Water Product Projects (*.wtg), , Help]" },
                ModalBoxes.Answer(DialogResult.OK, () => Assert.True(Manager.OpenProjectDialog(out chosen)), saveAs));
            Assert.Equal(saveAs, chosen);
            // Cancelling returns false and sets the out value to an empty string, not null.
            ModalBoxes.Answer(DialogResult.Cancel, () => Assert.False(Manager.OpenProjectDialog(out chosen)));
            Assert.Equal("", chosen);
        }

        [Fact]
        public void ImportDatabaseRunsTheImportAndReturnsItsResult()
        {
            // The import runs as an ImportProject command with the path, and its result is the
            // command's result, as the false case after SetResult shows.
            Assert.True(Manager.ImportDatabase(ProjectPath("import.mdb")));
            Assert.Equal(new[] { "ExecuteCommand ImportProject " + ProjectPath("import.mdb") + " True" }, TakeLog());
            CallLog.SetResult("ImportProject", false);
            Assert.False(Manager.ImportDatabase(ProjectPath("import.mdb")));
        }

        [Fact]
        public void OldVersionDrawingsMapLegacyIdsUntilTheOpenIsFinished()
        {
            string drawing = ProjectPath("classic.mdb");
            File.WriteAllLines(drawing, new[] { "1,101", "2,102", "3," });
            // After this open, legacy 102 maps to feature 2, and an unlisted 103 gives -1.
            Assert.True(Manager.OpenOldVersionFile(drawing));
            Assert.Equal(2, Manager.FeatureIdFromGEMS(102));
            Assert.Equal(-1, Manager.FeatureIdFromGEMS(103));

            // Finishing runs the cleanup with the .xml beside the drawing, after which ids pass
            // through unchanged, so 102 returns 102.
            Assert.True(Manager.FinishOldVersionFileOpen());
            Assert.Contains("WaterGEMSClassicAutoCADCleanup " + ProjectPath("classic.xml"), TakeLog());
            Assert.Equal(102, Manager.FeatureIdFromGEMS(102));
        }

        [Fact]
        public void OldVersionOpenFailsOnAnEmptyLegacyFieldOrNoFile()
        {
            string drawing = ProjectPath("nolegacy.mdb");
            File.WriteAllText(drawing, "");
            // An empty file still opens and leaves no map, so any id such as 42 comes back as
            // itself; a file whose only line has an empty legacy field, or no file at all, makes
            // the open fail.
            Assert.True(Manager.OpenOldVersionFile(drawing));
            Assert.Equal(42, Manager.FeatureIdFromGEMS(42));

            File.WriteAllLines(drawing, new[] { "3," });
            Assert.False(Manager.OpenOldVersionFile(drawing));
            Assert.False(Manager.OpenOldVersionFile(ProjectPath("missing.mdb")));
        }

        [Fact]
        public void TheProductCheckWarnsAndResynchronisesAModelOfAnotherProduct()
        {
            WaterProductProject project = OpenProject("product.wtg");
            // Without another product's name in LastProductSaved the check passes and nothing is
            // logged.
            Assert.True(Manager.CheckAndShowLastProductSavedMessage());

            // With Sewer stored the warning names that product, and the check returns false after
            // resynchronising the project with its database.
            DataSet(project).FieldManager["LastProductSaved"].SetValue(1, "Sewer");
            Assert.Equal(new[] { "Model Saved by Another Product: " + Manager.GetText("OtherProductWarning", new[] { "the sewer product" }) + " [OK]" },
                ModalBoxes.Answer(DialogResult.OK, () => Assert.False(Manager.CheckAndShowLastProductSavedMessage())));
            Assert.Equal(new[] { "SynchronizeWithDatabase " + project.FullPath + " ProgressIndicatorForm 0" }, TakeLog());

            // An empty stored name puts the generic other-or-older-product text into the same
            // warning.
            DataSet(project).FieldManager["LastProductSaved"].SetValue(1, "");
            Assert.Equal(new[] { "Model Saved by Another Product: " + Manager.GetText("OtherProductWarning", new[] { Manager.GetText("OtherOrOlderProductWarning") }) + " [OK]" },
                ModalBoxes.Answer(DialogResult.OK, () => Assert.False(Manager.CheckAndShowLastProductSavedMessage())));
        }
    }
}
