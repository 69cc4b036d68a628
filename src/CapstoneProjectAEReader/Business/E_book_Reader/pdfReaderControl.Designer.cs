namespace CapstoneProjectAEReader.Business.E_book_Reader
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;  

	public partial class pdfReaderControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		public override void DisposeControl(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pdfReaderControl));
			this.axAcroPDF1 = new AxAcroPDFLib.AxAcroPDF();
			((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).BeginInit();
			this.SuspendLayout();
			// 
			// axAcroPDF1
			// 
			this.axAcroPDF1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axAcroPDF1.Enabled = true;
			this.axAcroPDF1.Location = new System.Drawing.Point(0, 0);
			this.axAcroPDF1.Name = "axAcroPDF1";
			this.axAcroPDF1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAcroPDF1.OcxState")));
			this.axAcroPDF1.Size = new System.Drawing.Size(728, 427);
			this.axAcroPDF1.TabIndex = 0;
			this.axAcroPDF1.OnError += new System.EventHandler(this.axAcroPDF1_OnError);
			// 
			// pdfReaderControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.axAcroPDF1);
			this.Name = "PdfReaderControl";
			this.Size = new System.Drawing.Size(728, 427);
			((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion 
	}
}
