/*
 * Help window with one large label whose text InitializeComponent loads from the form's resources;
 * the maximize box is disabled.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
	/// <summary>
	/// HelpFrm 的摘要描述。
	/// </summary>
	public class HelpFrm : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private Label label1;
		public HelpFrm()
		{
			//
			// Windows Form 設計工具支援的必要項。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			// Components are released only when disposing is true, that is, on an explicit Dispose
			// call.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpFrm));
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(927, 369);
            this.label1.TabIndex = 1;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // HelpFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 387);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "HelpFrm";
            this.Text = "HelpFrm";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
