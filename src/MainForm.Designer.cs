namespace AquawulfBrowserTabs {
	partial class MainForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.aquawulf1 = new aquawulf.Aquawulf();
			this.leiste1 = new waldi.Module.Leiste();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// aquawulf1
			// 
			this.aquawulf1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.aquawulf1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.aquawulf1.Location = new System.Drawing.Point(0, 12);
			this.aquawulf1.Name = "aquawulf1";
			this.aquawulf1.Size = new System.Drawing.Size(864, 432);
			this.aquawulf1.TabIndex = 1;
			// 
			// leiste1
			// 
			this.leiste1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.leiste1.BackColor = System.Drawing.Color.Transparent;
			this.leiste1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("leiste1.BackgroundImage")));
			this.leiste1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.leiste1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.leiste1.Location = new System.Drawing.Point(44, 0);
			this.leiste1.Name = "leiste1";
			this.leiste1.Size = new System.Drawing.Size(820, 20);
			this.leiste1.TabIndex = 2;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Transparent;
			this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(46, 49);
			this.button1.TabIndex = 12;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(867, 446);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.leiste1);
			this.Controls.Add(this.aquawulf1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(1280, 772);
			this.Name = "MainForm";
			this.Text = "Aquawulf";
			this.ResumeLayout(false);
		}

		public System.Windows.Forms.Button button1;
		public waldi.Module.Leiste leiste1;
		public aquawulf.Aquawulf aquawulf1;
	}
}
