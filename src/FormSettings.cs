/*
 * Shows the items of Config in an editable two-column grid and lets the user save, undo or reset
 * them. Instance keeps one window alive and rebuilds it after a close. Each edited cell is parsed
 * into the Config.Item stored in its row's Tag, and the cell then shows that item's formatted
 * value. Saving persists the values and reloads them; if the sample-buffer length changed, it also
 * refreshes the sample buffers and redraws the wave view. The Changed flag and the Save and Undo
 * buttons follow unsaved edits, and the flag decides whether closing asks for confirmation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WavCutter
{
	public class FormSettings : System.Windows.Forms.Form
	{
		/// <summary>
		/// The one shared window; FormSettings_FormClosing sets it back to null so the next
		/// Instance call builds a fresh form.
		/// </summary>
		private static FormSettings _Instance = null;
		public WavCutter WavCutter;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnResetValues;
		/// <summary>
		/// True after an edit or a reset until Save or Undo; while true, closing asks the user to
		/// confirm.
		/// </summary>
		private bool Changed;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
		private System.Windows.Forms.DataGridViewTextBoxColumn Value;
		private System.Windows.Forms.Button btnUndoChanges;
		/// <summary>
		/// True only inside EndEdit, so a parse error in CellEndEdit reaches EndEdit's caller
		/// instead of a message box.
		/// </summary>
		private bool ThrowException;
		
		/// <summary>
		/// The argument is used only when no window exists yet; later calls return the existing
		/// form and ignore it.
		/// </summary>
		public static FormSettings Instance( WavCutter wavCutter )
		{
			if (_Instance == null)
			{
				_Instance = new FormSettings( wavCutter);
			}
			return _Instance;
		}

		public FormSettings( WavCutter wavCutter )
		{
			this.WavCutter = wavCutter;
			InitializeComponent();

			// Config is loaded before SetGridView so the grid's first rows show the stored values.
			Config.ReadDefaultValues();
			SetGridView();
		}

		private void FormSettings_Shown(object sender, System.EventArgs e)
		{
			// Places this window next to the main form's right edge, level with its top.
			this.Top = FormMain.Instance.Top;
			this.Left = FormMain.Instance.Right; 
		}

		private void FormSettings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.Changed)
			{
				DialogResult dr = MessageBox.Show( Properties.Resources.msg_DataChanged,
					Properties.Resources.msg_Confirm, MessageBoxButtons.OKCancel );
				if (dr == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}

			// Reached only when the close goes ahead; a cancelled close keeps the current
			// instance.
			_Instance = null;
		}

		/// <summary>
		/// Rebuilds all rows from Config.Items, keeping each item in its row's Tag so CellEndEdit
		/// can map the row back to it, and putting the description in the title cell's tooltip.
		/// </summary>
		public void SetGridView()
		{
			DataGridViewRowCollection rows = this.dataGridView1.Rows;
			rows.Clear();

			foreach (Config.Item item in Config.Items )
			{
				int index = rows.Add( new Object[] { item.Title, item.StringValue } );
				rows[index].Tag = item;
				rows[index].Cells[0].ToolTipText = item.Desc;
			}
			this.dataGridView1.Focus();
		}

		private void DataGridView1_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				// Set before parsing, so even an edit that fails to parse counts as unsaved.
				this.Changed = true;
				this.btnUndoChanges.Enabled = this.btnSave.Enabled = true;

				DataGridViewRow row = this.dataGridView1.Rows[e.RowIndex];
				row.Cells[1].Style.BackColor = Color.White;
				Config.Item item = (Config.Item)row.Tag;

				//Save current value
				object currentValue = item.ValueAsObject;

				//Set changed value in an item
				item.SetValueWithString( row.Cells[1].Value.ToString() );

				//SetValues
				row.Cells[1].Value = item.StringValue;

				//Check buffer size sec changed, if so, need to re-read wave files
				if (item == Config.SampleBufSec &&
					!(currentValue.Equals( item.ValueAsObject ) ))
				{
					// Read by BtnSave_Click, which then re-reads the wave files for the new buffer
					// length.
					Config.SampleBufSecChanged = true;
				}
			}
			catch( Exception exc )
			{
				if (this.ThrowException)
					throw exc;
				else
					MessageBox.Show( Properties.Resources.msg_ErrorOccured + exc.Message );
			}
		}

		/// <summary>
		/// Commits any pending cell edit and lets its errors reach the caller; the finally block
		/// turns the flag off even when EndEdit throws.
		/// </summary>
		public void EndEdit()
		{
			this.ThrowException = true;
			try
			{
				this.dataGridView1.EndEdit();
			}
			finally
			{
				this.ThrowException = false;
			}
		}

		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				Config.SaveValues();
				
				this.btnUndoChanges.Enabled = this.btnSave.Enabled = false;
				this.Changed = false;
				// Reloads the values just saved so Config holds what is stored.
				Config.ReadDefaultValues();

				//Check buffer size sec changed, if so, need to re-read wave files
				if (Config.SampleBufSecChanged )
				{
					WavCutter.RefreshSampleBuffers();
					// Null arguments make the wave view reuse its current track and its cached
					// buffer.
					FormWaveView.Instance( this.WavCutter ).DrawWaveImage( null, null );
				}
			}
			catch( Exception exc )
			{
				MessageBox.Show( Properties.Resources.msg_ErrorOccured + exc.Message );
			}
		}

		private void BtnResetValues_Click(object sender, System.EventArgs e)
		{
			try
			{
			DialogResult dr = MessageBox.Show( Properties.Resources.msg_RevertToInitialSetting,
				Properties.Resources.msg_Confirm, MessageBoxButtons.OKCancel );
			if (dr == DialogResult.Cancel)
			{
				return;
			}

				// Loads the initial values into Config without saving them, so the form stays
				// marked changed and Save remains enabled.
				Config.ResetWithInitialValues();
				this.SetGridView();
				this.btnUndoChanges.Enabled = this.btnSave.Enabled = true;
				this.Changed = true;
			}
			catch( Exception exc )
			{
				System.Windows.Forms.MessageBox.Show( Properties.Resources.msg_ErrorOccured + exc.Message );
			}
		}

		private void BtnUndoChanges_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult dr = MessageBox.Show( Properties.Resources.msg_UndoChanges,
					Properties.Resources.msg_Confirm, MessageBoxButtons.OKCancel );
				if (dr == DialogResult.Cancel)
				{
					return;
				}

				// Re-reading the stored values throws away every unsaved edit; the grid is then
				// rebuilt from them.
				Config.ReadDefaultValues();
				this.SetGridView();
				this.btnUndoChanges.Enabled = this.btnSave.Enabled = false;
				this.Changed = false;
			}
			catch( Exception exc )
			{
				System.Windows.Forms.MessageBox.Show( Properties.Resources.msg_ErrorOccured + exc.Message );
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
			this.btnSave = new System.Windows.Forms.Button();
			this.btnResetValues = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnUndoChanges = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
			// 
			// btnResetValues
			// 
			resources.ApplyResources(this.btnResetValues, "btnResetValues");
			this.btnResetValues.Name = "btnResetValues";
			this.btnResetValues.UseVisualStyleBackColor = true;
			this.btnResetValues.Click += new System.EventHandler(this.BtnResetValues_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.dataGridView1, "dataGridView1");
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemName,
            this.Value});
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 21;
			this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellEndEdit);
			// 
			// ItemName
			// 
			this.ItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.ItemName, "ItemName");
			this.ItemName.Name = "ItemName";
			this.ItemName.ReadOnly = true;
			this.ItemName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Value
			// 
			resources.ApplyResources(this.Value, "Value");
			this.Value.Name = "Value";
			this.Value.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// btnUndoChanges
			// 
			resources.ApplyResources(this.btnUndoChanges, "btnUndoChanges");
			this.btnUndoChanges.Name = "btnUndoChanges";
			this.btnUndoChanges.UseVisualStyleBackColor = true;
			this.btnUndoChanges.Click += new System.EventHandler(this.BtnUndoChanges_Click);
			// 
			// FormSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnUndoChanges);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.btnResetValues);
			this.Controls.Add(this.btnSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSettings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSettings_FormClosing);
			this.Shown += new System.EventHandler(this.FormSettings_Shown);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
