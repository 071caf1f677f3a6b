namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class SelectValueAddApp
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectValueAddApp));
            this.lblValueAddExplanation = new System.Windows.Forms.Label();
            this.grpValueAdd = new System.Windows.Forms.GroupBox();
            this.btnOpnValueAdd = new System.Windows.Forms.Button();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.grpValueAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblValueAddExplanation
            // 
            this.lblValueAddExplanation.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblValueAddExplanation.Location = new System.Drawing.Point(51, 30);
            this.lblValueAddExplanation.Name = "lblValueAddExplanation";
            this.lblValueAddExplanation.Size = new System.Drawing.Size(482, 108);
            this.lblValueAddExplanation.TabIndex = 0;
            this.lblValueAddExplanation.Text = resources.GetString("lblValueAddExplanation.Text");
            // 
            // grpValueAdd
            // 
            this.grpValueAdd.Controls.Add(this.btnOpnValueAdd);
            this.grpValueAdd.Controls.Add(this.radioButton2);
            this.grpValueAdd.Controls.Add(this.radioButton1);
            this.grpValueAdd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpValueAdd.Location = new System.Drawing.Point(53, 185);
            this.grpValueAdd.Name = "grpValueAdd";
            this.grpValueAdd.Size = new System.Drawing.Size(480, 126);
            this.grpValueAdd.TabIndex = 4;
            this.grpValueAdd.TabStop = false;
            this.grpValueAdd.Text = "Set Value Add";
            // 
            // btnOpnValueAdd
            // 
            this.btnOpnValueAdd.Enabled = false;
            this.btnOpnValueAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOpnValueAdd.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOpnValueAdd.Location = new System.Drawing.Point(227, 50);
            this.btnOpnValueAdd.Name = "btnOpnValueAdd";
            this.btnOpnValueAdd.Size = new System.Drawing.Size(215, 32);
            this.btnOpnValueAdd.TabIndex = 6;
            this.btnOpnValueAdd.Text = "Launch ValueAdd Setting Tool";
            this.btnOpnValueAdd.UseVisualStyleBackColor = true;
            this.btnOpnValueAdd.Click += new System.EventHandler(this.btnOpnValueAdd_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton2.Location = new System.Drawing.Point(40, 66);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(67, 16);
            this.radioButton2.TabIndex = 5;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Disabled";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton1.Location = new System.Drawing.Point(40, 44);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(63, 16);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.Text = "Enabled";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // SelectValueAddApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpValueAdd);
            this.Controls.Add(this.lblValueAddExplanation);
            this.Name = "SelectValueAddApp";
            this.grpValueAdd.ResumeLayout(false);
            this.grpValueAdd.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblValueAddExplanation;
        private System.Windows.Forms.GroupBox grpValueAdd;
        private System.Windows.Forms.Button btnOpnValueAdd;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
    }
}
