/*
 * Adds, deletes and clears jobs and images on a shown form and repaints after each step. An
 * exception raised in the message loop is caught by the Application.ThreadException handler and
 * fails the test. xUnit builds a new instance for each test, so each one gets its own form,
 * handler and error list. Dispose closes the form and removes the handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static TuFusion.Tests.Helpers;

namespace TuFusion.Tests
{
    /// <summary>Jobs and images removed from the shown, painted lists, with no exception in the message loop</summary>
    public class QueueTests : IDisposable
    {
        private readonly List<Exception> errors = new List<Exception>();
        private readonly ThreadExceptionEventHandler handler;
        private readonly FormMain form = NewForm();

        public QueueTests()
        {
            // Exceptions in the message loop go to ThreadException rather than to the test, so
            // they are collected here and checked after each click.
            handler = (sender, e) => errors.Add(e.Exception);
            Application.ThreadException += handler;
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            Application.ThreadException -= handler;
        }

        private void click(string button)
        {
            Call(form, button + "_Click", null, null);
            WaitForPreviewCopies(form);
            // Forces the lists to paint at once, so drawing errors surface before the assertion.
            form.Refresh();
            Application.DoEvents();
            Assert.Empty(errors);
        }

        [Fact]
        public void AddRemoveAndClearJobs()
        {
            ListBox list = Get<ListBox>(form, "lbxJobs");
            List<Job> jobs = Get<List<Job>>(form, "jobs");
            click("btnAddNewJob");
            // A new job is named after its position and becomes the selected item.
            Assert.Equal("Job 2", ((Job)list.SelectedItem).JobName);
            Assert.Equal(1, list.SelectedIndex);

            click("btnDeleteJob");
            Assert.Equal(new[] { "Job 1" }, jobs.ConvertAll(j => j.JobName));
            Assert.Single(list.Items);

            click("btnAddNewJob");
            click("btnClearQueue");
            Assert.Empty(jobs);
            Assert.Empty(list.Items);
            // With no job left, the image group and the Delete button are disabled.
            Assert.False(Get<GroupBox>(form, "grpImageFiles").Enabled);
            Assert.False(Get<Button>(form, "btnDeleteJob").Enabled);
        }

        [Fact]
        public void RemoveAndClearImages()
        {
            string folder = NewFolder();
            ListBox list = Get<ListBox>(form, "lbxImageFiles");
            AddImages(form, Jpeg(folder, "a.jpg", 1f), Jpeg(folder, "b.jpg", 1f), Jpeg(folder, "c.jpg", 1f));
            Job job = Get<List<Job>>(form, "jobs")[0];

            // Index 1 is b.jpg, so a.jpg and c.jpg remain along with their thumbnails.
            list.SelectedIndex = 1;
            click("btnRemoveImage");
            Assert.Equal(new[] { Path.Combine(folder, "a.jpg"), Path.Combine(folder, "c.jpg") }, job.InputFilenames);
            Assert.Equal(2, job.FileThumbnails.Count);
            Assert.Equal(2, list.Items.Count);

            click("btnClearImages");
            Assert.Empty(job.InputFilenames);
            Assert.Empty(job.FileThumbnails);
            Assert.Empty(list.Items);
            // With no images left, the job name falls back to "Job 1".
            Assert.Equal("Job 1", job.JobName);
        }
    }
}
