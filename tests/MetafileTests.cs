/*
 * Checks that the copy-metafile command asks the host for its view through a UI notification, then
 * crops the picture to the drawing bounds; which outcome holds depends on whether the graphics
 * library can draw a metafile into a metafile.
 */
using System;
using System.IO;
using Xunit;

namespace Syrofen.Idaho.AutoCAD.Tests
{
    public class MetafileTests : HostedManagerTests
    {
        [Fact]
        public void CopyMetafileAsksTheHostForItsViewAndCropsItToTheDrawingBounds()
        {
            // The exception is recorded rather than thrown so the bound checks still run, and
            // whether it is null picks the branch below.
            Exception crop = Record.Exception(() => Assert.True(Execute(4043)));

            Assert.Equal(new[] { "OnNotifyUI CreateMetafileForReportView" }, Host.Events.Calls);
            RectangularBoundArgs bounds = Manager.RectangularBoundArgs;
            // The drawing bounds lie inside the 1000 by 750 screen view; on success the .wmf is
            // removed and only an .emf is reported.
            Assert.Equal(new[] { 200.0, 150.0, 600.0, 450.0 }, new[] { bounds.LowerLeft, bounds.LowerBottom, bounds.UpperRight, bounds.UpperTop });
            Assert.Equal(new[] { 0.0, 0.0, 1000.0, 750.0 }, new[] { bounds.ScreenViewMinX, bounds.ScreenViewMinY, bounds.ScreenViewMaxX, bounds.ScreenViewMaxY });
            if (crop == null)
            {
                Assert.Contains(TakeLog(), line => line.StartsWith("MetafileImages [") && line.EndsWith(".emf]"));
                Assert.False(File.Exists(bounds.FileNamePath + ".wmf"));
            }
            else
            {
                // libgdiplus does not implement the crop of a metafile into a metafile.
                Assert.IsType<NotImplementedException>(crop);
                Assert.Contains("DrawImage", crop.StackTrace);
                Assert.True(File.Exists(bounds.FileNamePath + ".wmf"));
            }
        }
    }
}
