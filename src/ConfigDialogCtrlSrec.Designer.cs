namespace torneTec.EIF.GUI.Exporter.Srec
{
    partial class ConfigDialogCtrlSrec
    {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelDescription = new System.Windows.Forms.Label();
            this.buttonExportFileNameOpen = new System.Windows.Forms.Button();
            this.textBoxExportFileName = new System.Windows.Forms.TextBox();
            this.labelExportFileName = new System.Windows.Forms.Label();
            this.dataGridViewSegments = new System.Windows.Forms.DataGridView();
            this.ColumnSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSWModule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxSegments = new System.Windows.Forms.GroupBox();
            this.checkBoxExportAllSegments = new System.Windows.Forms.CheckBox();
            this.labelBytesPerLine = new System.Windows.Forms.Label();
            this.textBoxBytesPerLine = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSegments)).BeginInit();
            this.groupBoxSegments.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(0, 248);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(480, 26);
            this.labelDescription.TabIndex = 6;
            this.labelDescription.Text = "You can specify the Export filename and the number of data bytes per S-record fi" +
                "le line, select the segments to be exported and set the export priority (higher" +
                " number -> higher priority).";
            // 
            // buttonExportFileNameOpen
            // 
            this.buttonExportFileNameOpen.Location = new System.Drawing.Point(448, 0);
            this.buttonExportFileNameOpen.Name = "buttonExportFileNameOpen";
            this.buttonExportFileNameOpen.Size = new System.Drawing.Size(32, 20);
            this.buttonExportFileNameOpen.TabIndex = 2;
            this.buttonExportFileNameOpen.Text = "...";
            this.buttonExportFileNameOpen.UseVisualStyleBackColor = true;
            this.buttonExportFileNameOpen.Click += new System.EventHandler(this.buttonExportFileNameOpen_Click);
            // 
            // textBoxExportFileName
            // 
            this.textBoxExportFileName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxExportFileName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.textBoxExportFileName.Location = new System.Drawing.Point(88, 0);
            this.textBoxExportFileName.Name = "textBoxExportFileName";
            this.textBoxExportFileName.Size = new System.Drawing.Size(354, 20);
            this.textBoxExportFileName.TabIndex = 1;
            this.textBoxExportFileName.Enter += new System.EventHandler(this.textBoxExportFileName_Enter);
            this.textBoxExportFileName.Leave += new System.EventHandler(this.textBoxExportFileName_Leave);
            // 
            // labelExportFileName
            // 
            this.labelExportFileName.AutoSize = true;
            this.labelExportFileName.Location = new System.Drawing.Point(0, 3);
            this.labelExportFileName.Name = "labelExportFileName";
            this.labelExportFileName.Size = new System.Drawing.Size(82, 13);
            this.labelExportFileName.TabIndex = 0;
            this.labelExportFileName.Text = "Export filename:";
            // 
            // dataGridViewSegments
            // 
            this.dataGridViewSegments.AllowUserToAddRows = false;
            this.dataGridViewSegments.AllowUserToDeleteRows = false;
            this.dataGridViewSegments.AllowUserToResizeRows = false;
            this.dataGridViewSegments.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewSegments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSegments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewSegments.ColumnHeadersHeight = 24;
            this.dataGridViewSegments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewSegments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSelected,
            this.ColumnName,
            this.ColumnAddress,
            this.ColumnLength,
            this.ColumnPriority,
            this.ColumnSWModule});
            this.dataGridViewSegments.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewSegments.Location = new System.Drawing.Point(6, 40);
            this.dataGridViewSegments.Name = "dataGridViewSegments";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewSegments.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSegments.RowHeadersVisible = false;
            this.dataGridViewSegments.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSegments.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSegments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSegments.Size = new System.Drawing.Size(462, 147);
            this.dataGridViewSegments.TabIndex = 1;
            this.dataGridViewSegments.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSegments_CellContentClick);
            this.dataGridViewSegments.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSegments_CellMouseDown);
            this.dataGridViewSegments.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewSegments_CellValidating);
            this.dataGridViewSegments.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSegments_CellValueChanged);
            this.dataGridViewSegments.Enter += new System.EventHandler(this.dataGridViewSegments_Enter);
            this.dataGridViewSegments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewSegments_KeyDown);
            this.dataGridViewSegments.Leave += new System.EventHandler(this.dataGridViewSegments_Leave);
            // 
            // ColumnSelected
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnSelected.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnSelected.HeaderText = "";
            this.ColumnSelected.MinimumWidth = 24;
            this.ColumnSelected.Name = "ColumnSelected";
            this.ColumnSelected.Width = 24;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Width = 90;
            // 
            // ColumnAddress
            // 
            this.ColumnAddress.HeaderText = "Start Address";
            this.ColumnAddress.Name = "ColumnAddress";
            this.ColumnAddress.ReadOnly = true;
            this.ColumnAddress.Width = 80;
            // 
            // ColumnLength
            // 
            this.ColumnLength.HeaderText = "Length";
            this.ColumnLength.Name = "ColumnLength";
            this.ColumnLength.ReadOnly = true;
            this.ColumnLength.Width = 70;
            // 
            // ColumnPriority
            // 
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.ColumnPriority.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnPriority.HeaderText = "Priority";
            this.ColumnPriority.MinimumWidth = 40;
            this.ColumnPriority.Name = "ColumnPriority";
            this.ColumnPriority.Width = 40;
            // 
            // ColumnSWModule
            // 
            this.ColumnSWModule.HeaderText = "Software Module";
            this.ColumnSWModule.Name = "ColumnSWModule";
            this.ColumnSWModule.ReadOnly = true;
            this.ColumnSWModule.Width = 140;
            // 
            // groupBoxSegments
            // 
            this.groupBoxSegments.Controls.Add(this.checkBoxExportAllSegments);
            this.groupBoxSegments.Controls.Add(this.dataGridViewSegments);
            this.groupBoxSegments.Location = new System.Drawing.Point(2, 53);
            this.groupBoxSegments.Name = "groupBoxSegments";
            this.groupBoxSegments.Size = new System.Drawing.Size(476, 193);
            this.groupBoxSegments.TabIndex = 5;
            this.groupBoxSegments.TabStop = false;
            this.groupBoxSegments.Text = "Exported Segments";
            // 
            // checkBoxExportAllSegments
            // 
            this.checkBoxExportAllSegments.AutoSize = true;
            this.checkBoxExportAllSegments.Location = new System.Drawing.Point(6, 19);
            this.checkBoxExportAllSegments.Name = "checkBoxExportAllSegments";
            this.checkBoxExportAllSegments.Size = new System.Drawing.Size(117, 17);
            this.checkBoxExportAllSegments.TabIndex = 0;
            this.checkBoxExportAllSegments.Text = "Export all segments";
            this.checkBoxExportAllSegments.UseVisualStyleBackColor = true;
            this.checkBoxExportAllSegments.CheckedChanged += new System.EventHandler(this.checkBoxExportAllSegments_CheckedChanged);
            // 
            // labelBytesPerLine
            // 
            this.labelBytesPerLine.AutoSize = true;
            this.labelBytesPerLine.Location = new System.Drawing.Point(0, 27);
            this.labelBytesPerLine.Name = "labelBytesPerLine";
            this.labelBytesPerLine.Size = new System.Drawing.Size(313, 13);
            this.labelBytesPerLine.TabIndex = 3;
            this.labelBytesPerLine.Text = "Number of data bytes per line in the exported S-record file [1..64]:";
            // 
            // textBoxBytesPerLine
            // 
            this.textBoxBytesPerLine.Location = new System.Drawing.Point(325, 24);
            this.textBoxBytesPerLine.Name = "textBoxBytesPerLine";
            this.textBoxBytesPerLine.Size = new System.Drawing.Size(117, 20);
            this.textBoxBytesPerLine.TabIndex = 4;
            this.textBoxBytesPerLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxBytesPerLine.Enter += new System.EventHandler(this.textBoxBytesPerLine_Enter);
            this.textBoxBytesPerLine.Leave += new System.EventHandler(this.textBoxBytesPerLine_Leave);
            // 
            // ConfigDialogCtrlSrec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxBytesPerLine);
            this.Controls.Add(this.labelBytesPerLine);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonExportFileNameOpen);
            this.Controls.Add(this.textBoxExportFileName);
            this.Controls.Add(this.labelExportFileName);
            this.Controls.Add(this.groupBoxSegments);
            this.Name = "ConfigDialogCtrlSrec";
            this.Size = new System.Drawing.Size(480, 275);
            this.VisibleChanged += new System.EventHandler(this.ConfigDialogCtrlSrec_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSegments)).EndInit();
            this.groupBoxSegments.ResumeLayout(false);
            this.groupBoxSegments.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Private variables
        private string dlgTitle = "Exporter Configuration Manager";
        private string oldExportFilename = "";
        private string oldBytesPerLine = "20";
        #endregion


        #region Properties
        public System.Windows.Forms.DataGridView DataGridViewSegments
        {
            get { return dataGridViewSegments; }
        }

        public System.Windows.Forms.DataGridViewCheckBoxColumn ColSelected
        {
            get { return ColumnSelected; }
        }
        
        public System.Windows.Forms.DataGridViewTextBoxColumn ColName
        {
            get { return ColumnName; }
        }

        public System.Windows.Forms.DataGridViewTextBoxColumn ColAddress
        {
            get { return ColumnAddress; }
        }

        public System.Windows.Forms.DataGridViewTextBoxColumn ColLength
        {
            get { return ColumnLength; }
        }

        public System.Windows.Forms.DataGridViewTextBoxColumn ColPriority
        {
            get { return ColumnPriority; }
        }

        public System.Windows.Forms.DataGridViewTextBoxColumn ColSWModule
        {
            get { return ColumnSWModule; }
        }
        #endregion

        #region Controls
        private torneTec.EIF.GUI.Definitions.Interfaces.IFGUILibrary ifGUILib;

        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Button buttonExportFileNameOpen;
        private System.Windows.Forms.TextBox textBoxExportFileName;
        private System.Windows.Forms.Label labelExportFileName;
        private System.Windows.Forms.DataGridView dataGridViewSegments;
        private System.Windows.Forms.GroupBox groupBoxSegments;
        private System.Windows.Forms.CheckBox checkBoxExportAllSegments;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPriority;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSWModule;
		private System.Windows.Forms.Label labelBytesPerLine;
		private System.Windows.Forms.TextBox textBoxBytesPerLine;
        #endregion
    }
}
