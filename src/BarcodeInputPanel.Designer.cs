using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
namespace App.Barcodes
{
	partial class BarcodeInputPanel
	{
		#pragma warning disable 0169,0414,0219,0649
		private System.ComponentModel.IContainer components=null;
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components!=null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.label1=new System.Windows.Forms.Label();
			this.comboBoxEdit1=new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtLat=new DevExpress.XtraEditors.TextEdit();
			this.label2=new System.Windows.Forms.Label();
			this.txtLong=new DevExpress.XtraEditors.TextEdit();
			this.label3=new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLong.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize=true;
			this.label1.Location=new System.Drawing.Point(6,13);
			this.label1.Name="label1";
			this.label1.Size=new System.Drawing.Size(114,16);
			this.label1.TabIndex=0;
			this.label1.Text="Location Option";
			// 
			// comboBoxEdit1
			// 
			this.comboBoxEdit1.EditValue="DMS";
			this.comboBoxEdit1.Location=new System.Drawing.Point(126,10);
			this.comboBoxEdit1.Name="comboBoxEdit1";
			this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit1.Properties.Items.AddRange(new object[] {"DMS","Decimal Degree","Gc"});
			this.comboBoxEdit1.Size=new System.Drawing.Size(213,23);
			this.comboBoxEdit1.TabIndex=1;
			// 
			// txtLat
			// 
			this.txtLat.Location=new System.Drawing.Point(126,39);
			this.txtLat.Name="txtLat";
			this.txtLat.Size=new System.Drawing.Size(213,20);
			this.txtLat.TabIndex=2;
			// 
			// label2
			// 
			this.label2.AutoSize=true;
			this.label2.Location=new System.Drawing.Point(6,42);
			this.label2.Name="label2";
			this.label2.Size=new System.Drawing.Size(52,16);
			this.label2.TabIndex=3;
			this.label2.Text="Latitude";
			// 
			// txtLong
			// 
			this.txtLong.Location=new System.Drawing.Point(126,68);
			this.txtLong.Name="txtLong";
			this.txtLong.Size=new System.Drawing.Size(213,20);
			this.txtLong.TabIndex=4;
			// 
			// label3
			// 
			this.label3.AutoSize=true;
			this.label3.Location=new System.Drawing.Point(6,71);
			this.label3.Name="label3";
			this.label3.Size=new System.Drawing.Size(63,16);
			this.label3.TabIndex=5;
			this.label3.Text="Longitude";
			// 
			// UccPlaceHolder
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(96F,96F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.txtLong);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtLat);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBoxEdit1);
			this.Controls.Add(this.label1);
			this.Name="UccPlaceHolder";
			this.Size=new System.Drawing.Size(391,115);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLong.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
		private DevExpress.XtraEditors.TextEdit txtLat;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.TextEdit txtLong;
		private System.Windows.Forms.Label label3;
	}
}
