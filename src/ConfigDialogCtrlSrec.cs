using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using torneTec.EIF.GUI.Definitions.Interfaces;
using TorneTec.Hbc.Data;
using torneTec.EIF.Object;
using System.Drawing;

namespace torneTec.EIF.GUI.Exporter.Srec
{
    /// <summary>
    /// This class represents the GUI of the S-record exporter for the Exporter Configuration Manager
    /// </summary>
    [System.Runtime.InteropServices.Guid("30D311E1-C06D-4AE7-B816-A367B26124CA")]
    public partial class ConfigDialogCtrlSrec : UserControl, IFWizChildControls
    {
        private Access access;
        private IDataAccessor<bool> datEnabled;
        private IDataAccessor<uint> datPriority;
        public bool enableDataModelUpdate = false;
        private Keys pressedKey = Keys.None;
        private List<DataGridViewRow> selectedRows = null;
        
        /// <summary>
        /// The default constructor of this class
        /// </summary>
        /// <param name="access">The access rights for the data model access</param>
        public ConfigDialogCtrlSrec(Access access)
        {
            this.access = access;
            
            InitializeComponent();

            datEnabled = access.DataAspect.GetDataAccessor<bool>("Enabled");
            datPriority = access.DataAspect.GetDataAccessor<uint>("Priority");
            
            // Rows are kept ordered by start address.
            DataGridViewSegments.Sort(ColAddress, ListSortDirection.Ascending);

            // The control starts hidden, so VisibleChanged fires, and focuses the filename box,
            // when the wizard shows the page.
            this.Visible = false;
            torneTec.EIF.Object.Object obj = torneTec.EIF.Object.Object.CreateObject<torneTec.EIF.Object.Object>("torneTec.EIF.GuiConfiguration");
            ifGUILib = obj.GetInterface<IFGUILibrary>();
        }

        /// <summary>
        /// This method returns all controls and with these associated values if the Exporter Configuration Manager wants to restore the configuration dialog.
        /// </summary>
        /// <param name="controls"></param>
        /// <param name="defValues"></param>
        public void GetControls(out Control[] controls, out object[] defValues)
        {
            controls = new Control[3];
            controls[0] = textBoxExportFileName;
            controls[1] = checkBoxExportAllSegments;
            controls[2] = textBoxBytesPerLine;
            // Default values stay null for all three controls.
            defValues = new object[3];
        }

        /// <summary>
        /// This method returns the name of the navigation tree item how it should be displayed in the Exporter Configuration Manager.
        /// </summary>
        /// <param name="text">The default name (in this the name of the Exporter Configuration)</param>
        /// <returns>The name of the navigation tree item</returns>
        public string GetStepName(string text)
        {
            return "Configure " + text;
        }

        /// <summary>
        /// This method checks if the parameters are valid.
        /// </summary>
        /// <param name="pageParams">The parameters</param>
        /// <param name="invalidCtrl">The invalid control</param>
        /// <param name="showMessages">A value indicating if there should shown messages</param>
        /// <returns>False if parameter are invalid</returns>
        public bool? GetValidatedParams(out object pageParams, out Control invalidCtrl, bool showMessages)
        {
            invalidCtrl = null;
            pageParams = null;
            string msg = "";
            // The filename is checked first, so when both fields are bad only the filename error
            // is shown and reported as invalidCtrl. CheckFile can also rewrite the textbox text.
            if (!CheckFile(textBoxExportFileName.Text, out msg))
            {
                if (showMessages)
                {
                    MessageBox.Show(msg, dlgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                invalidCtrl = textBoxExportFileName;
                return false;
            }
            if (!CheckValue(textBoxBytesPerLine.Text, out msg))
            {
                if (showMessages)
                {
                    MessageBox.Show(msg, dlgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                invalidCtrl = textBoxBytesPerLine;
                return false;
            }
            // The keys are the control names, matching the controls listed in GetControls.
            Dictionary<string, object> oDic = new Dictionary<string, object>();
            oDic.Add(textBoxExportFileName.Name, textBoxExportFileName.Text);
            oDic.Add(checkBoxExportAllSegments.Name, checkBoxExportAllSegments.Checked);
            // This cannot throw, because CheckValue has already accepted the text as an integer
            // from 1 to 64, which always fits in a byte.
            oDic.Add(textBoxBytesPerLine.Name, Byte.Parse(textBoxBytesPerLine.Text));
            
            pageParams = oDic;
            return true;
        }

        /// <summary>
        /// This method returns the id which is used to start the online help.
        /// </summary>
        /// <returns>The id.</returns>
        public string GetHelpID()
        {
            // The help id comes from the class type's fixed GUID, so it stays the same for every
            // instance and on every runtime.
            return GetType().GUID.ToString();
        }

        /// <summary>
        /// This method checks if the given filename (path) is correct and has no invalid characters.
        /// </summary>
        /// <param name="fileName">The filename</param>
        /// <param name="retError">The error description if the filename is invalid.</param>
        /// <returns>True, if the filename is correct.</returns>
        private bool CheckFile(string fileName, out string retError)
        {
            retError = "";
            // Forward slashes are unified to backslashes so that one LastIndexOf splits directory
            // from name. For example, "out/a.s19" becomes "out\a.s19".
            fileName = fileName.Trim();
            fileName = fileName.Replace("/", "\\");

            //no value given
            if (string.IsNullOrEmpty(fileName))
            {
                retError = "Please specify an Export filename.";
                return false;
            }

            //get filename and check for invalid filename symbols.
            string strF = fileName.Substring(fileName.LastIndexOf("\\") + 1).Trim();
            if (rInvalidChars.IsMatch(strF))
            {
                retError = "The Export filename '" + strF + "' contains characters that are not allowed for file names. A file name must not contain one of the following characters: \\ / : * ? \" < > |.";
                return false;
            }

            //no filename given
            if (string.IsNullOrEmpty(strF))
            {
                retError = "Please specify an Export filename.";
                return false;
            }

            string strPath = "";
            string strPath2 = "";

            //check if path is valid
            try
            {
                strPath = fileName.Substring(0, fileName.LastIndexOf("\\") + 1).Trim();
                strPath2 = strPath;
                if (!string.IsNullOrEmpty(strPath))
                {
                    //prepare or expand path
                    strPath = FixPath(strPath);

                    //check for relative path
                    bool relative = false;
                    string strBaseFolder = ifGUILib.GetProjectFolder() + "\\";
                    // A path is relative when it starts with a dot, or when it neither starts with
                    // a backslash nor has a drive colon at index 1.
                    if (strPath.StartsWith(".") || (!strPath.StartsWith("\\") && strPath.IndexOf(":") != 1))
                    {
                        // Relative paths are anchored at the project folder, not at the process
                        // working directory.
                        strPath = strBaseFolder + strPath;
                        relative = true;
                    }

                    // GetFullPath collapses "." and ".." parts. It throws on malformed paths, and
                    // the catch below reports that as an invalid directory.
                    strPath = Path.GetFullPath(strPath);
                    // strPath2 always holds the absolute directory used for the file system
                    // checks. strPath may be turned back into a relative form for display.
                    strPath2 = strPath;

                    //resolve relative path
                    if (relative)
                    {
                        Uri baseUri = new Uri(strBaseFolder, UriKind.Absolute);
                        Uri newPathUri = new Uri(strPath, UriKind.Absolute);
                        // For example, a base of "C:\proj\" and a full path of "C:\proj\out\" give
                        // "out/". After the unescape and replace steps this becomes "out\", so
                        // relative input stays relative in the textbox.
                        Uri relativeUri = baseUri.MakeRelativeUri(newPathUri);
                        strPath = Uri.UnescapeDataString(relativeUri.ToString()).Replace('/', Path.DirectorySeparatorChar);
                    }
                }
            }
            catch (Exception ex)
            {
                retError = "The Export file '" + fileName + "' has not a valid directory path. " + ex.Message;
                return false;
            }

            string strFilePath = strPath + strF;
            string strFilePath2 = strPath2 + strF;

            //check path
            if (!string.IsNullOrEmpty(strPath))
            {
                if (Directory.Exists(strPath2))
                {
                    //determine if file can be created
                    try
                    {
                        bool existed = File.Exists(strFilePath2);
                        // Append mode creates the file if it is missing and never truncates an
                        // existing one. This shows the file is writable without altering its
                        // content.
                        using (StreamWriter wr = new StreamWriter(strFilePath2, true))
                        { }
                        // Only a file created by this probe is removed. A file that existed before
                        // is left in place.
                        if (!existed)
                        {
                            File.Delete(strFilePath2);
                        }
                    }
                    catch (Exception ex)
                    {
                        retError = "The Export file path '" + strPath + "' is not a valid directory path. " + ex.Message;
                        return false;
                    }

                    // The textbox receives the normalised form, which is relative to the project
                    // folder when the input was relative.
                    textBoxExportFileName.Text = strFilePath;
                    return true;
                }
                else
                {
                    retError = "The Export file path '" + strPath + "' is not a valid directory path. ";
                    try
                    {
                        // A missing directory is probed by creating it and deleting it again from
                        // its highest missing level, so no created level is left behind. If this
                        // succeeds, control falls through to the end and the name is accepted
                        // even though the directory does not exist yet.
                        string strTop = strPath2;
                        while ((Path.GetDirectoryName(strTop) != null) && !Directory.Exists(Path.GetDirectoryName(strTop)))
                        {
                            strTop = Path.GetDirectoryName(strTop);
                        }
                        Directory.CreateDirectory(strPath2);
                        Directory.Delete(strTop, true);
                    }
                    catch (PathTooLongException ex)
                    {
                        retError += ex.Message;
                        return false;
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        retError = ex.Message;
                        return false;
                    }
                    catch (DriveNotFoundException ex)
                    {
                        retError += ex.Message;
                        return false;
                    }
                    catch (FileNotFoundException ex)
                    {
                        retError += ex.Message;
                        return false;
                    }
                    catch (IOException ex)
                    {
                        retError += ex.Message;
                        return false;
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        retError = ex.Message;
                        return false;
                    }
                    catch (ArgumentException ex)
                    {
                        retError += ex.Message;
                        return false;
                    }
                    catch (NotSupportedException ex)
                    {
                        retError = "The Export file path '" + strPath + "' contains a colon character (:) that is not part of a drive label (ex: \"C:\\\")." + ex.Message;
                        return false;
                    }
                    catch (Exception ex)
                    {
                        retError += ex.Message;
                        return false;
                    }
                }
            }
            // This is also reached when no directory part was given. A bare file name is then
            // accepted without any file system check.
            textBoxExportFileName.Text = strFilePath;
            return true;
        }

        /// <summary>
        /// This method fixed a given path.
        /// </summary>
        /// <param name="dir">The path</param>
        /// <returns>The correct path</returns>
        public static string FixPath(string dir)
        {
            string retStr = "";

            // Runs of slashes or backslashes count as a single separator, and empty parts are
            // dropped. For example, "C:/a//b" becomes "C:\a\b\". The result always ends in a
            // backslash when any part remains.
            Regex rSep = new Regex(@"[\\/]+", RegexOptions.Compiled);
            string[] parts = rSep.Split(dir);
            foreach (string strP in parts)
            {
                if (!string.IsNullOrEmpty(strP.Trim()))
                {
                    retStr += strP + "\\";
                }
            }
            // A UNC prefix is restored because the split removed it. For example, "\\srv\share"
            // gives "srv\share\", which becomes "\\srv\share\". Any input containing a colon never
            // gets the prefix. A single leading separator is restored as one backslash, so "/out"
            // becomes "\out\" and stays absolute.
            if (dir.Trim().StartsWith("\\\\") && !dir.Contains(":"))
            {
                retStr = @"\\" + retStr;
            }
            else if (dir.Trim().StartsWith("\\") || dir.Trim().StartsWith("/"))
            {
                retStr = "\\" + retStr;
            }
            return retStr;
        }

        /// <summary>
        /// This method implements updating the data model for the given segment, if something changed in the DataGridView.
        /// </summary>
        /// <param name="sender">The DataGridView</param>
        /// <param name="e">The event arguments</param>
        private void dataGridViewSegments_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // The grid is filled in code, and each filled cell raises CellValueChanged. Keeping
            // this flag false while loading stops those initial values from being written back to
            // the data model.
            if (!enableDataModelUpdate)
            {
                return;
            }
            if (dataGridViewSegments.Columns[e.ColumnIndex].Index == ColumnSelected.Index)
            {
                // The row's Tag carries the segment object, so rows must be filled with their Tag
                // set before enableDataModelUpdate is switched on.
                IObjectBase segment = (IObjectBase)dataGridViewSegments.Rows[e.RowIndex].Tag;
                IAccessTransaction trans = access.TransactionAspect.StartWriteTransaction(true);
                // Each toggle commits its own write transaction, so toggling many rows through
                // SelectCheckBoxes writes once per row.
                datEnabled.SetValue(segment, (bool)dataGridViewSegments.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                access.TransactionAspect.EndWriteTransaction(trans);
            }
        }

        /// <summary>
        /// This method implements validating the values for the given segment, if something changed in the DataGridView.
        /// </summary>
        /// <param name="sender">The DataGridView</param>
        /// <param name="e">The DataGridView</param>
        private void dataGridViewSegments_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (dataGridViewSegments.Columns[e.ColumnIndex].Index == ColumnPriority.Index)
            {
                // The model write happens here, during validation, rather than in
                // CellValueChanged. A rejected value never reaches the model because e.Cancel
                // keeps the editor open.
                if (!enableDataModelUpdate)
                {
                    return;
                }
                uint theVal;
                // Any text that does not parse as an unsigned 32-bit integer is rejected,
                // including negative numbers, decimals and values above uint.MaxValue.
                if (!UInt32.TryParse(e.FormattedValue.ToString(), out theVal) || (theVal < 0))
                {
                    e.Cancel = true;
                    MessageBox.Show("The value must be a non-negative integer.", dlgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                IObjectBase segment = (IObjectBase)dataGridViewSegments.Rows[e.RowIndex].Tag;
                IAccessTransaction trans = access.TransactionAspect.StartWriteTransaction(true);
                datPriority.SetValue(segment, theVal);
                access.TransactionAspect.EndWriteTransaction(trans);
            }
        }

        /// <summary>
        /// This method checks if a key was pressed while editing the DataGridView. In this case the procedure checks if
        /// multiple rows are selected. If so the procedure changes the value for all selected rows.
        /// </summary>
        /// <param name="sender">The DataGridView</param>
        /// <param name="e">The event arguments</param>
        private void dataGridViewSegments_KeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridViewSegments.CurrentRow == null)
            {
                return;
            }
            // This is computed before the grid toggles the current cell, so it is the state the
            // current row is about to get. Every saved row is set to that same state, not toggled
            // one by one.
            bool valueForAllSelections = !((bool)dataGridViewSegments.CurrentRow.Cells[ColumnSelected.Index].Value);
            if (e.KeyCode == Keys.Space)
            {
                // This marks the toggle as keyboard-driven. CellContentClick, which also fires for
                // a space toggle, then skips its own SelectCheckBoxes call and only resets the
                // flag.
                pressedKey = Keys.Space;
                // The selection is captured before the grid handles the key, so all selected rows
                // still take part.
                selectedRows = dataGridViewSegments.SelectedRows.Cast<DataGridViewRow>().ToList();
                SelectCheckBoxes(valueForAllSelections);
            }
        }

        /// <summary>
        /// This method checks if a mouse has clicked to change the Enabled state for a segment. This procedure changes also 
        /// the value for all selected rows if more than one row is currently selected.
        /// </summary>
        /// <param name="sender">The DataGridView</param>
        /// <param name="e">The event arguments</param>
        private void dataGridViewSegments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // As in KeyDown, this is read before the click's own toggle is committed, so it is the
            // state the clicked row will end up with.
            bool valueForAllSelections = !((bool)dataGridViewSegments.CurrentRow.Cells[ColumnSelected.Index].Value);
            if ((pressedKey != Keys.Space) && (dataGridViewSegments.Columns[e.ColumnIndex].Index == ColumnSelected.Index))
            {
                SelectCheckBoxes(valueForAllSelections);
                // A click on a checkbox collapses the selection to one row. The rows saved in
                // CellMouseDown are reselected afterwards so that a multi-row selection survives
                // the click.
                if (selectedRows != null)
                {
                    foreach (DataGridViewRow selRow in selectedRows)
                    {
                        selRow.Selected = true;
                    }
                    selectedRows = null;
                }
            }
            pressedKey = Keys.None;
        }

        /// <summary>
        /// This method changes the value for all selected rows.
        /// </summary>
        /// <param name="selected">The value the selections should get</param>
        private void SelectCheckBoxes(bool selected)
        {
            // The saved rows are changed only when the current row belongs to the selection.
            // Otherwise just the current row changes, so a click outside the selection never
            // touches it.
            if (dataGridViewSegments.SelectedRows.Contains(dataGridViewSegments.CurrentRow))
            {
                if (selectedRows != null)
                {
                    foreach (DataGridViewRow row in selectedRows)
                    {
                        row.Cells[ColumnSelected.Index].Value = selected;
                    }
                }
            }
            else
            {
                dataGridViewSegments.CurrentRow.Cells[ColumnSelected.Index].Value = selected;
            }
        }

        /// <summary>
        /// This method checks if the user has clicked on the Enabled checkbox in a segment row. In this case it saved the
        /// selected rows (for further usage if he starts clicking.
        /// </summary>
        /// <param name="sender">The DataGridView</param>
        /// <param name="e">The event arguments</param>
        private void dataGridViewSegments_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a single click on the checkbox column with more than one row selected keeps a
            // snapshot. Any other mouse-down clears it, so stale rows are never reapplied.
            if ((e.Clicks == 1) && (dataGridViewSegments.Columns[e.ColumnIndex].Index == ColumnSelected.Index))
            {
                if (dataGridViewSegments.SelectedRows.Count > 1)
                {
                    selectedRows = dataGridViewSegments.SelectedRows.Cast<DataGridViewRow>().ToList();
                    return;
                }
            }
            selectedRows = null;
        }

        /// <summary>
        /// This method changes the background color of the dataGridView if it gets the focus. Otherwise selected rows 
        /// look disabled.
        /// </summary>
        /// <param name="sender">The dataGridView</param>
        /// <param name="e">The event arguments</param>
        private void dataGridViewSegments_Enter(object sender, EventArgs e)
        {
            dataGridViewSegments.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewSegments.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
        }

        /// <summary>
        /// This method changes the background color of the dataGridView if it looses the focus. Otherwise selected rows 
        /// look disabled.
        /// </summary>
        /// <param name="sender">The dataGridView</param>
        /// <param name="e">The event arguments</param>
        private void dataGridViewSegments_Leave(object sender, EventArgs e)
        {
            if (dataGridViewSegments.Enabled)
            {
                dataGridViewSegments.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                dataGridViewSegments.DefaultCellStyle.SelectionForeColor = ForeColor;
                dataGridViewSegments.DefaultCellStyle.BackColor = SystemColors.Window;
                dataGridViewSegments.DefaultCellStyle.ForeColor = ForeColor;
            }
            else
            {
                dataGridViewSegments.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                dataGridViewSegments.DefaultCellStyle.SelectionForeColor = SystemColors.GrayText;
                dataGridViewSegments.DefaultCellStyle.BackColor = SystemColors.Control;
                dataGridViewSegments.DefaultCellStyle.ForeColor = SystemColors.GrayText;
            }
        }

        /// <summary>
        /// This method selects the filename textbox if the dialog gets visible.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void ConfigDialogCtrlSrec_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Focus is moved away and then back so that the textbox Enter handler runs again
                // and records oldExportFilename for the new showing.
                ActiveControl = dataGridViewSegments; //Workaround object not disposed in textbox event
                ActiveControl = textBoxExportFileName;
                textBoxExportFileName.SelectAll();
            }
        }

        private void buttonExportFileNameOpen_Click(object sender, EventArgs e)
        {
            // This records the current text as the old value. The Leave call after the dialog then
            // sees a change and runs CheckFile on the picked file.
            textBoxExportFileName_Enter(null, null);

            string txt = textBoxExportFileName.Text;
            int p = txt.LastIndexOf(@"\") + 1;
            string fName = txt.Substring(p).Trim();
            string pName = txt.Substring(0, p).Trim();

            // A name with forbidden characters or a directory that does not exist is blanked, so
            // the dialog opens with defaults instead of those values.
            if (rInvalidChars.IsMatch(fName))
            {
                fName = "";
            }
            if (!Directory.Exists(pName))
            {
                pName = "";
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.RestoreDirectory = true;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = ".s19";

            dlg.Filter = "S-record (*.srec;*.s19;*.s25)|*.srec;*.s19;*.s25|All files (*.*)|*.*";
            dlg.FileName = fName;
            dlg.InitialDirectory = pName;
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                textBoxExportFileName.Text = dlg.FileName;
                // The picked path is validated the same way as typed text. This may rewrite it to
                // a project-relative form.
                textBoxExportFileName_Leave(null, null);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// This method activates/deactivates the DataGridView the segments could not be choosen when all segments should be exported.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void checkBoxExportAllSegments_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxExportAllSegments.Checked)
            {
                dataGridViewSegments.Enabled = false;
            }
            else
            {
                dataGridViewSegments.Enabled = true;
            }
            // The grid cell colours are reapplied for its new Enabled state. The grid does not get
            // focus here to trigger this.
            dataGridViewSegments_Leave(null, null);
        }

        /// <summary>
        /// This method saves the current used Export filename path and filename.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void textBoxExportFileName_Enter(object sender, EventArgs e)
        {
            oldExportFilename = textBoxExportFileName.Text;
        }

        /// <summary>
        /// This method checks if the Export filename textbox had been changed. This procedure checks the value and shows
        /// an error message if necessary.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void textBoxExportFileName_Leave(object sender, EventArgs e)
        {
            // Leave also fires while the page is being hidden. Validating then would show a
            // message box for a page the user has already left.
            if (Visible)
            {
                if (textBoxExportFileName.Text != oldExportFilename)
                {
                    string retError = "";
                    if (!CheckFile(textBoxExportFileName.Text, out retError))
                    {
                        MessageBox.Show(retError, dlgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On failure the last accepted value is restored, so the box never keeps
                        // text that failed CheckFile.
                        textBoxExportFileName.Text = oldExportFilename;
                    }
                    else
                    {
                        oldExportFilename = textBoxExportFileName.Text;
                        // Picking a .s19 or .s25 name overwrites the bytes-per-line box with 20 or
                        // 32. Other extensions leave it unchanged. The new value does not pass
                        // through CheckValue here.
                        if (oldExportFilename.ToLower().EndsWith(".s19"))
                        {
                            textBoxBytesPerLine.Text = "20";
                        }
                        if (oldExportFilename.ToLower().EndsWith(".s25"))
                        {
                            textBoxBytesPerLine.Text = "32";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method saves the current used bytes per line value.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void textBoxBytesPerLine_Enter(object sender, EventArgs e)
        {
            oldBytesPerLine = textBoxBytesPerLine.Text;
        }

        /// <summary>
        /// This method checks if the bytes per line textbox had been changed. This procedure checks the value and shows
        /// an error message if necessary.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void textBoxBytesPerLine_Leave(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (textBoxBytesPerLine.Text != oldBytesPerLine)
                {
                    string retError = "";
                    if (!CheckValue(textBoxBytesPerLine.Text, out retError))
                    {
                        MessageBox.Show(retError, dlgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // An invalid entry is rolled back to the value captured on Enter, so the
                        // box only holds values in the range 1 to 64 once focus leaves it.
                        textBoxBytesPerLine.Text = oldBytesPerLine;
                    }
                    else
                    {
                        oldBytesPerLine = textBoxBytesPerLine.Text;
                    }
                }
            }
        }

        /// <summary>
        /// This method checks if the given value is a valid number of data bytes per line [1..64].
        /// </summary>
        /// <param name="curValue">The value to check</param>
        /// <param name="retError">The error description if the value is invalid.</param>
        /// <returns>True, if the value is valid.</returns>
        private bool CheckValue(string curValue, out string retError)
        {
            retError = "The \"Number of data bytes per line in the exported S-record file\" value '" + curValue + "' is not an integer in the range [1..64]. ";
            int val = 0;
            // Parsing is done as a 32-bit integer first, so values such as "300" or "-1" fail on
            // the range check rather than on an overflow.
            if (!Int32.TryParse(curValue, out val))
            {
                return false;
            }
            if ((val < 1) || (val > 64))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// A regular expression to find invalid characters for filenames and paths.
        /// </summary>
        private static Regex rInvalidChars = new System.Text.RegularExpressions.Regex("[" + Regex.Escape(@"\/:*?" + "\"" + @"<>|") + "]", RegexOptions.Compiled);
    }
}
