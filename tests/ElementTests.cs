/*
 * Tests of the element commands: ExecuteCommandByElement with a command id, element id 12 and type
 * id 69, and ExecuteCommandByElements with a Hashtable, checked by the boolean result and the call
 * log.
 */
using System.Collections;
using Syrofen.Domain;
using Syrofen.Framework.Application;
using Syrofen.Support.Support;
using Xunit;

namespace Syrofen.Idaho.AutoCAD.Tests
{
    public class ElementTests : HostedManagerTests
    {
        [Fact]
        public void ElementCommandsPassTheElement()
        {
            Assert.True(Manager.ExecuteCommandByElement(6311, 12, 69));
            Assert.True(Manager.ExecuteCommandByElement(4000, 12, 69));
            Assert.True(Manager.ExecuteCommandByElement(7003, 12, 69));
            Assert.True(Manager.ExecuteCommandByElement(9009, 12, 69));
            // Each command takes a different part of the element. The tag takes the type and the
            // id, the inspector and the performance study take only the id, and the failure scan
            // takes only the type.
            Assert.Equal(new[] { "ExecuteCommand Tag 69 12 IdahoApplicationManager", "ExecuteCommand Inspector 12", "ExecuteCommand ScanFailures 69", "OpenPerformanceStudyAction 12" }, TakeLog());

            // An id with no command, here 1, still returns true and logs nothing.
            Assert.True(Manager.ExecuteCommandByElement(1, 12, 69));
            Assert.Empty(TakeLog());
        }

        [Fact]
        public void ReverseNodesReadsThePipeTopologyAndRefusesAMissingNode()
        {
            DomainDataSet dataSet = DataSet(OpenProject("reverse.wtg"));
            dataSet.FieldManager["HMITopologyStartNodeID"].SetValue(12, 5);
            dataSet.ElementTypeIds[5] = 55;
            dataSet.ElementTypeIds[6] = 56;
            // Only the start node is set, so the missing stop node makes the reverse return false.
            // Once both nodes are set, the log lists type,id pairs for the pipe and its two nodes.
            Assert.False(Manager.ExecuteCommandByElement(5018, 12, 69));

            dataSet.FieldManager["HMITopologyStopNodeID"].SetValue(12, 6);
            Assert.True(Manager.ExecuteCommandByElement(5018, 12, 69));
            Assert.Equal(new[] { "ReverseStartStopNodes 69,12 55,5 56,6 " + ProjectPath("reverse.wtg") }, TakeLog());
        }

        [Fact]
        public void MultiElementCommandsAndTheSelectionSetIds()
        {
            string path = OpenProject("multi.wtg").FullPath;
            HmIDCollection ids = new HmIDCollection(2) { 12, 13 };
            // 5016 and 6159 take the ids under GraphicalObjects and add them to, or remove them
            // from, the open project's selection set. All five calls return false, and the empty
            // table for 5025 logs nothing.
            Assert.False(Manager.ExecuteCommandByElements(5016, new Hashtable { { DomainElementType.GraphicalObjects, ids } }));
            Assert.False(Manager.ExecuteCommandByElements(6159, new Hashtable { { DomainElementType.GraphicalObjects, ids } }));
            Assert.False(Manager.ExecuteCommandByElements(4003, new Hashtable { { 17, 3 } }));
            Assert.False(Manager.ExecuteCommandByElements(5025, new Hashtable { { 42, 1 } }));
            Assert.False(Manager.ExecuteCommandByElements(5025, new Hashtable()));
            Assert.Equal(new[] { "AddToDomainSelectionSet [12, 13] " + path, "RemoveFromDomainSelectionSet [12, 13] " + path, "ExecuteCommand Graph {17:3}", "ExecuteCommand UserNotificationDefaultAction 42" }, TakeLog());
        }

        [Fact]
        public void TheReportTurnsIdTypePairsIntoTypeIdAndReturnsItsResult()
        {
            Assert.True(Manager.ExecuteCommandByElements(5014, new Hashtable { { 17, 3 } }));
            // The table maps id 17 to type 3, and the log shows the pair reversed as 3,17. When
            // GenerateReport gives null, the command returns false.
            Assert.Equal(new[] { "ExecuteCommand GenerateReport 3,17" }, TakeLog());
            CallLog.SetResult("GenerateReport", null);
            Assert.False(Manager.ExecuteCommandByElements(5014, new Hashtable { { 17, 3 }, { 18, 4 } }));
        }
    }
}
