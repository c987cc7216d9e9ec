/*
 * Tests the S-record configuration page through the same calls that Program uses: each test case
 * builds a fresh data model and page with Program.CreateModel and Program.CreatePage, then drives
 * the page's controls or grid and checks either the page's answers or the values written to the
 * data model. The constructor moves the process's current directory into a new temporary folder,
 * which GetProjectFolder returns, so relative file names and the params file land there; Dispose
 * moves back and deletes that folder. xUnit makes a new instance for each test, so no state
 * carries between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using torneTec.EIF.GUI.Exporter.Srec.Example;
using torneTec.EIF.Object;
using TorneTec.Hbc.Data;
using Xunit;

namespace torneTec.EIF.GUI.Exporter.Srec.Tests
{
    /// <summary>
    /// Tests of the page's jobs, with the page joined as the example host joins it. Each test works in its own
    /// temporary project folder.
    /// </summary>
    public class ConfigDialogCtrlSrecTests : IDisposable
    {
        /// <summary>
        /// Read at field initialisation, before the constructor changes directory. The current
        /// directory is process-wide, so it must be put back for whatever runs next.
        /// </summary>
        private string oldFolder = Directory.GetCurrentDirectory();
        private string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private List<IObjectBase> segments;
        private Access access;
        private ConfigDialogCtrlSrec page;
        private Form form = new Form();
        private TextBox fileName;
        private CheckBox allSegments;
        private TextBox bytes;

        public ConfigDialogCtrlSrecTests()
        {
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            access = Program.CreateModel(out segments);
            page = Program.CreatePage(access, segments);
            Control[] controls;
            object[] defValues;
            page.GetControls(out controls, out defValues);
            // The three controls are taken by position; ControlsAndStepNameAreForTheWizard pins
            // this order, and a different order makes these casts throw.
            fileName = (TextBox)controls[0];
            allSegments = (CheckBox)controls[1];
            bytes = (TextBox)controls[2];
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.SetCurrentDirectory(oldFolder);
            // Runs after leaving the folder, since a directory that is the current one may not be
            // deletable; the recursive delete also removes any out folder and params file the test
            // made.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Focus, Leave and ActiveControl need a shown form; DoEvents lets the pending show and
        /// focus messages run before the test checks anything.
        /// </summary>
        private void ShowPage()
        {
            form.Controls.Add(page);
            page.Visible = true;
            form.Show();
            Application.DoEvents();
        }

        private bool? Validate(string name, string bytesPerLine, out object pageParams, out Control invalidCtrl)
        {
            fileName.Text = name;
            bytes.Text = bytesPerLine;
            // Passing false for showMessages keeps message boxes from blocking the test run.
            return page.GetValidatedParams(out pageParams, out invalidCtrl, false);
        }

        [Fact]
        public void PageOpensSortedByAddressWithFocusOnFileName()
        {
            ShowPage();
            DataGridView grid = page.DataGridViewSegments;
            // Addresses are stored as X8 strings, so zero-padding makes ordinal order equal
            // numeric order, e.g. "00008000" before "00010000". The model lists Calibration
            // (00080000) first, so an unsorted grid fails here.
            List<string> addresses = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[page.ColAddress.Index].Value).ToList();
            Assert.Same(page.ColAddress, grid.SortedColumn);
            Assert.Equal(addresses.OrderBy(a => a, StringComparer.Ordinal), addresses);
            Assert.Same(fileName, page.ActiveControl);
        }

        [Theory]
        [InlineData(" ")]
        [InlineData("out/a*.s19")]
        public void FileNameEmptyOrWithForbiddenCharacterIsRefused(string name)
        {
            object pageParams;
            Control invalidCtrl;
            Assert.False(Validate(name, "20", out pageParams, out invalidCtrl));
            Assert.Same(fileName, invalidCtrl);
        }

        [Fact]
        public void RelativeFileNameStaysRelativeToProjectFolder()
        {
            Directory.CreateDirectory("out");
            object pageParams;
            Control invalidCtrl;
            // The folder sub does not exist, yet the name is normalised and stored back relative:
            // sub/../out/a.s19 becomes out\a.s19 on Windows.
            Assert.True(Validate("sub/../out/a.s19", "20", out pageParams, out invalidCtrl));
            Assert.Equal(Path.Combine("out", "a.s19"), fileName.Text);
        }

        [Fact]
        public void AbsoluteFileNameStaysAbsolute()
        {
            Directory.CreateDirectory("out");
            object pageParams;
            Control invalidCtrl;
            Assert.True(Validate(Path.Combine(folder, "out", "a.s19"), "20", out pageParams, out invalidCtrl));
            Assert.Equal(Path.Combine(folder, "out", "a.s19"), fileName.Text);
        }

        [Fact]
        public void FileNameInMissingDirectoryIsAccepted()
        {
            object pageParams;
            Control invalidCtrl;
            Assert.True(Validate("new/a.s19", "20", out pageParams, out invalidCtrl));
            // Validation accepts the name but must not create the missing folder.
            Assert.False(Directory.Exists("new"));
        }

        [Theory]
        [InlineData(@"a//b\\c", @"a\b\c\")]
        [InlineData(@"\\srv\share", @"\\srv\share\")]
        [InlineData("/data/out", @"\data\out\")]
        public void FixPathFoldsSeparatorsAndKeepsPrefix(string dir, string expected)
        {
            Assert.Equal(expected, ConfigDialogCtrlSrec.FixPath(dir));
        }

        [Theory]
        [InlineData("a.s19", "20")]
        [InlineData("a.S25", "32")]
        public void LeavingFileNameSetsBytesPerLine(string name, string expected)
        {
            ShowPage();
            fileName.Text = name;
            // Moving the active control raises Leave on the file name box, which sets the count;
            // the extension's case does not matter.
            page.ActiveControl = bytes;
            Assert.Equal(expected, bytes.Text);
        }

        [Theory]
        [InlineData("0")]
        [InlineData("65")]
        [InlineData("x")]
        public void BytesPerLineOutOfRangeIsRefused(string bytesPerLine)
        {
            object pageParams;
            Control invalidCtrl;
            Assert.False(Validate("a.s19", bytesPerLine, out pageParams, out invalidCtrl));
            Assert.Same(bytes, invalidCtrl);
        }

        [Fact]
        public void GoodInputGivesParamsKeyedByControlNames()
        {
            allSegments.Checked = true;
            object pageParams;
            Control invalidCtrl;
            Assert.True(Validate("a.s19", "64", out pageParams, out invalidCtrl));
            Dictionary<string, object> expected = new Dictionary<string, object>
            {
                { fileName.Name, "a.s19" }, { allSegments.Name, true }, { bytes.Name, (byte)64 },
            };
            // Dictionary equality compares the boxed values' types, so the count must come back as
            // a byte, not an int.
            Assert.Equal(expected, (Dictionary<string, object>)pageParams);
        }

        [Fact]
        public void SavedParamsAreRestoredOnNextStart()
        {
            allSegments.Checked = true;
            object pageParams;
            Control invalidCtrl;
            Validate("a.s25", "32", out pageParams, out invalidCtrl);
            // ParamsFile is relative, so it is written into the temporary folder.
            Program.SaveParams(pageParams, Program.ParamsFile);
            ConfigDialogCtrlSrec next = Program.CreatePage(access, segments);
            Program.RestoreParams(next, Program.ParamsFile);
            object nextParams;
            Assert.True(next.GetValidatedParams(out nextParams, out invalidCtrl, false));
            // Equal dictionaries show that text saved as name=value lines and parsed back,
            // including bool.Parse of True, gives the same typed parameters.
            Assert.Equal((Dictionary<string, object>)pageParams, (Dictionary<string, object>)nextParams);
        }

        [Fact]
        public void ExportAllSegmentsDisablesGrid()
        {
            allSegments.Checked = true;
            Assert.False(page.DataGridViewSegments.Enabled);
            allSegments.Checked = false;
            Assert.True(page.DataGridViewSegments.Enabled);
        }

        [Fact]
        public void TickingSegmentWritesEnabledOnlyWhenUpdatesAreOn()
        {
            DataGridViewRow row = page.DataGridViewSegments.Rows.Cast<DataGridViewRow>().First(r => (bool)r.Cells[page.ColSelected.Index].Value == false);
            IDataAccessor<bool> enabled = access.DataAspect.GetDataAccessor<bool>("Enabled");
            page.enableDataModelUpdate = false;
            // With updates off the tick must not reach the model.
            row.Cells[page.ColSelected.Index].Value = true;
            Assert.False(enabled.GetValue((IObjectBase)row.Tag));
            page.enableDataModelUpdate = true;
            // The cell already holds true, so it is first set false; only a real change of value
            // lets the page write to the model.
            row.Cells[page.ColSelected.Index].Value = false;
            row.Cells[page.ColSelected.Index].Value = true;
            Assert.True(enabled.GetValue((IObjectBase)row.Tag));
        }

        [Fact]
        public void EditingPriorityWritesIt()
        {
            ShowPage();
            DataGridView grid = page.DataGridViewSegments;
            // After the address sort, row 1 is Config, whose priority is 1.
            DataGridViewRow row = grid.Rows[1];
            grid.CurrentCell = row.Cells[page.ColPriority.Index];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "7";
            // Moving the current cell ends the edit and commits the text, which the page then
            // writes as the uint 7.
            grid.CurrentCell = row.Cells[page.ColName.Index];
            Assert.Equal(7u, access.DataAspect.GetDataAccessor<uint>("Priority").GetValue((IObjectBase)row.Tag));
        }

        [Fact]
        public void ControlsAndStepNameAreForTheWizard()
        {
            Control[] controls;
            object[] defValues;
            page.GetControls(out controls, out defValues);
            Assert.Equal(new Control[] { fileName, allSegments, bytes }, controls);
            // Three null defaults: RestoreParams leaves a control alone when no value was saved
            // for it.
            Assert.Equal(new object[3], defValues);
            Assert.Equal("Configure X", page.GetStepName("X"));
        }

        [Fact]
        public void HelpIdIsTheTypesGuid()
        {
            // A class without a Guid attribute still gets a non-empty generated GUID, so this
            // holds without one.
            Assert.NotEqual(Guid.Empty.ToString(), page.GetHelpID());
            Assert.Equal(typeof(ConfigDialogCtrlSrec).GUID.ToString(), page.GetHelpID());
        }
    }
}
