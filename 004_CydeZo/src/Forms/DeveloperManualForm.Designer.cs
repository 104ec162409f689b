namespace CydeZo.Forms
{
	partial class DeveloperManualForm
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




		private System.Windows.Forms.Panel pnlEndUserManual;
		private System.Windows.Forms.Label lblDeveloperManual2;
		private System.Windows.Forms.LinkLabel linkLabeldeveloperManual;
		private System.Windows.Forms.Label lblDeveloperManual1;

        private System.Windows.Forms.Label label1;

	}
}
