using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using torneTec.EIF.GUI.Definitions.Interfaces;
using torneTec.EIF.Object;
using TorneTec.Hbc.Data;

namespace torneTec.EIF.GUI.Exporter.Srec.Example
{
    /// <summary>
    /// This class plays the host wizard's part for the S-record configuration page: it fills the page from a data
    /// model, shows it as a wizard step, and saves and restores its parameters.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The file in the project folder that keeps the page's parameters.
        /// </summary>
        public const string ParamsFile = "SrecExport.params";

        [STAThread]
        public static void Main()
        {
            List<IObjectBase> segments;
            Access access = CreateModel(out segments);
            ConfigDialogCtrlSrec page = CreatePage(access, segments);
            string paramsPath = Path.Combine(ProjectFolder(), ParamsFile);
            RestoreParams(page, paramsPath);

            Form form = new Form();
            form.Text = page.GetStepName("S-record Export");
            form.AutoSize = true;
            form.Padding = new Padding(12);
            page.Location = new System.Drawing.Point(12, 12);
            Button buttonHelp = new Button();
            buttonHelp.Text = "Help";
            buttonHelp.Click += (s, e) => Console.WriteLine("Help: " + page.GetHelpID());
            Button buttonFinish = new Button();
            buttonFinish.Text = "Finish";
            buttonFinish.Click += (s, e) => Finish(page, access, segments, paramsPath, form);
            form.Controls.AddRange(new Control[] { page, buttonHelp, buttonFinish });
            // The buttons go below the page once it has its size for the screen's font.
            form.Load += (s, e) =>
            {
                buttonFinish.Location = new System.Drawing.Point(page.Right - buttonFinish.Width, page.Bottom + 6);
                buttonHelp.Location = new System.Drawing.Point(buttonFinish.Left - buttonHelp.Width - 6, buttonFinish.Top);
            };
            // The wizard shows its current step.
            page.Visible = true;
            Application.Run(form);
        }

        /// <summary>
        /// This method makes a data model that holds some segments, out of address order.
        /// </summary>
        /// <param name="segments">The segments</param>
        /// <returns>The access to the data model</returns>
        public static Access CreateModel(out List<IObjectBase> segments)
        {
            Access access = new Access();
            object[][] rows =
            {
                new object[] { "Calibration", 0x00080000u, 0x4000u, 2u, false, "CalData" },
                new object[] { "Boot", 0x00000000u, 0x8000u, 9u, true, "Bootloader" },
                new object[] { "Application", 0x00010000u, 0x60000u, 5u, true, "AppMain" },
                new object[] { "Config", 0x00008000u, 0x1000u, 1u, false, "Parameters" },
            };
            segments = new List<IObjectBase>();
            IAccessTransaction trans = access.TransactionAspect.StartWriteTransaction(true);
            foreach (object[] values in rows)
            {
                IObjectBase segment = new ObjectBase();
                access.DataAspect.GetDataAccessor<string>("Name").SetValue(segment, (string)values[0]);
                access.DataAspect.GetDataAccessor<uint>("StartAddress").SetValue(segment, (uint)values[1]);
                access.DataAspect.GetDataAccessor<uint>("Length").SetValue(segment, (uint)values[2]);
                access.DataAspect.GetDataAccessor<uint>("Priority").SetValue(segment, (uint)values[3]);
                access.DataAspect.GetDataAccessor<bool>("Enabled").SetValue(segment, (bool)values[4]);
                access.DataAspect.GetDataAccessor<string>("SWModule").SetValue(segment, (string)values[5]);
                segments.Add(segment);
            }
            access.TransactionAspect.EndWriteTransaction(trans);
            return access;
        }

        /// <summary>
        /// This method creates the page and fills its segment grid from the data model, as the host does.
        /// </summary>
        /// <param name="access">The access to the data model</param>
        /// <param name="segments">The segments</param>
        /// <returns>The page</returns>
        public static ConfigDialogCtrlSrec CreatePage(Access access, List<IObjectBase> segments)
        {
            ConfigDialogCtrlSrec page = new ConfigDialogCtrlSrec(access);
            DataGridView grid = page.DataGridViewSegments;
            foreach (IObjectBase segment in segments)
            {
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                row.Tag = segment;
                row.Cells[page.ColSelected.Index].Value = access.DataAspect.GetDataAccessor<bool>("Enabled").GetValue(segment);
                row.Cells[page.ColName.Index].Value = access.DataAspect.GetDataAccessor<string>("Name").GetValue(segment);
                row.Cells[page.ColAddress.Index].Value = access.DataAspect.GetDataAccessor<uint>("StartAddress").GetValue(segment).ToString("X8");
                row.Cells[page.ColLength.Index].Value = access.DataAspect.GetDataAccessor<uint>("Length").GetValue(segment);
                row.Cells[page.ColPriority.Index].Value = access.DataAspect.GetDataAccessor<uint>("Priority").GetValue(segment);
                row.Cells[page.ColSWModule.Index].Value = access.DataAspect.GetDataAccessor<string>("SWModule").GetValue(segment);
            }
            // The grid does not re-sort rows added after the page set its sort order.
            grid.Sort(grid.SortedColumn, ListSortDirection.Ascending);
            // Only now may the page write the grid's changes to the data model.
            page.enableDataModelUpdate = true;
            return page;
        }

        /// <summary>
        /// This method returns the current project folder of the host.
        /// </summary>
        /// <returns>The project folder</returns>
        private static string ProjectFolder()
        {
            return torneTec.EIF.Object.Object.CreateObject<torneTec.EIF.Object.Object>("torneTec.EIF.GuiConfiguration").GetInterface<IFGUILibrary>().GetProjectFolder();
        }

        /// <summary>
        /// This method restores the page from the saved parameters, else from its default values.
        /// </summary>
        /// <param name="page">The page</param>
        /// <param name="paramsPath">The file of the saved parameters</param>
        public static void RestoreParams(IFWizChildControls page, string paramsPath)
        {
            if (!File.Exists(paramsPath))
            {
                return;
            }
            Dictionary<string, string> saved = File.ReadAllLines(paramsPath).Where(l => l.Contains("=")).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
            Control[] controls;
            object[] defValues;
            page.GetControls(out controls, out defValues);
            for (int i = 0; i < controls.Length; i++)
            {
                string value = null;
                if (!saved.TryGetValue(controls[i].Name, out value) && defValues[i] != null)
                {
                    value = Convert.ToString(defValues[i]);
                }
                if (value == null)
                {
                    continue;
                }
                if (controls[i] is CheckBox)
                {
                    ((CheckBox)controls[i]).Checked = bool.Parse(value);
                }
                else
                {
                    controls[i].Text = value;
                }
            }
        }

        /// <summary>
        /// This method ends the wizard when the page's parameters are valid: it prints them and the segments' state in
        /// the data model, and saves the parameters.
        /// </summary>
        private static void Finish(IFWizChildControls page, Access access, List<IObjectBase> segments, string paramsPath, Form form)
        {
            object pageParams;
            Control invalidCtrl;
            if (page.GetValidatedParams(out pageParams, out invalidCtrl, true) != true)
            {
                invalidCtrl.Focus();
                return;
            }
            SaveParams(pageParams, paramsPath);
            foreach (IObjectBase segment in segments)
            {
                Console.WriteLine("{0}: Enabled={1} Priority={2}", access.DataAspect.GetDataAccessor<string>("Name").GetValue(segment),
                    access.DataAspect.GetDataAccessor<bool>("Enabled").GetValue(segment), access.DataAspect.GetDataAccessor<uint>("Priority").GetValue(segment));
            }
            form.Close();
        }

        /// <summary>
        /// This method prints the page's parameters and saves them as name=value lines.
        /// </summary>
        /// <param name="pageParams">The parameters that the page has validated</param>
        /// <param name="paramsPath">The file of the saved parameters</param>
        public static void SaveParams(object pageParams, string paramsPath)
        {
            List<string> lines = ((Dictionary<string, object>)pageParams).Select(p => p.Key + "=" + p.Value).ToList();
            lines.ForEach(Console.WriteLine);
            File.WriteAllLines(paramsPath, lines);
        }
    }
}
