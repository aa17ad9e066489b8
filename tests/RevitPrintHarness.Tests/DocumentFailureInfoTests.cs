/*
 * Tests how DocumentFailureInfo keeps per-view print failures. Update records a failure or a
 * success of a view together with the memory that was available, and FailedViews lists the views
 * it keeps. CanBeWithoutFailure decides from that record whether a view may be tried with a given
 * amount of memory, and IsDirty reports that the record changed.
 */
using Revit.PrintHarness;
using Xunit;

namespace RevitPrintHarness.Tests
{
    public class DocumentFailureInfoTests
    {
        private static ViewFailureInfo Report(string viewId, long availableMemory)
        {
            return new ViewFailureInfo { UniqueId = viewId, AvailableMemory = availableMemory };
        }

        [Fact]
        public void AViewFailingThreeTimesIsTriedAgainOnlyWithMoreMemory()
        {
            DocumentFailureInfo document = new DocumentFailureInfo("Tower", "doc-1");
            document.Update(Report("view-1", 1500), false);
            // After one failure the view is still allowed, even with less memory than it failed
            // with.
            Assert.True(document.CanBeWithoutFailure("view-1", 1000));

            document.Update(Report("view-1", 2000), false);
            document.Update(Report("view-1", 1800), false);
            document.Update(Report("view-1", 1800), false);

            ViewFailureInfo failure = Assert.Single(document.FailedViews);
            Assert.Equal(3, failure.FailedTimes);
            // Three failures at 2000, 1800 and 1800 keep 2000, the highest memory among them.
            Assert.Equal(2000, failure.AvailableMemory);
            Assert.True(document.IsDirty);
            // At three failures a retry needs at least the recorded 2000. A view never reported is
            // allowed even with 0.
            Assert.False(document.CanBeWithoutFailure("view-1", 1999));
            Assert.True(document.CanBeWithoutFailure("view-1", 2000));
            Assert.True(document.CanBeWithoutFailure("view-2", 0));
        }

        [Fact]
        public void ASuccessWithLessMemoryLowersTheCountAndTheMemory()
        {
            DocumentFailureInfo document = new DocumentFailureInfo("Tower", "doc-1");
            for (int i = 0; i < 3; i++)
            {
                document.Update(Report("view-1", 2000), false);
            }

            // A success with more memory than the recorded 2000 changes nothing.
            document.Update(Report("view-1", 2500), true);
            Assert.Equal(3, document.FailedViews[0].FailedTimes);

            // A success at 1500, below 2000, lowers the count to 2 and the memory to 1500. With
            // fewer than three failures, any memory is allowed again.
            document.Update(Report("view-1", 1500), true);
            Assert.Equal(2, document.FailedViews[0].FailedTimes);
            Assert.Equal(1500, document.FailedViews[0].AvailableMemory);
            Assert.True(document.CanBeWithoutFailure("view-1", 0));
        }

        [Fact]
        public void ASuccessOfAViewThatNeverFailedIsNotRecorded()
        {
            DocumentFailureInfo document = new DocumentFailureInfo("Tower", "doc-1");
            // A success of a view with no record adds nothing and leaves the record clean.
            document.Update(Report("view-1", 1500), true);

            Assert.Empty(document.FailedViews);
            Assert.False(document.IsDirty);
        }
    }
}
