/*
 * Shows a fixed-size information dialog with the program name, version text and two link labels.
 * Each link label opens a web page through Process.Start. If the page cannot be opened, the error
 * is shown in a message box owned by this dialog rather than leaving the click handler.
 */
using System;
using System.Diagnostics;

namespace MapInfoConverter
{
    public class InfoProg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;

        public InfoProg()
        {
            InitializeComponent();
        }

        private void linkLabel1_LinkClicked(object sender,
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The link is marked visited before the launch attempt, so it changes colour even when
            // opening the page fails.
            linkLabel1.LinkVisited = true;
            try
            {
                Process.Start("https://github.com/example-user/Converter");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "Ошибка",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void linkLabel2_LinkClicked(object sender,
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            linkLabel2.LinkVisited = true;
            try
            {
                Process.Start("https://github.com/example-user/Converter/wiki");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "Ошибка",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Releases the designer's component container, which is null when no components were
        /// registered, and then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels are mostly stacked 13 pixels apart from the top. Layout stays suspended until
        /// every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(
                typeof (InfoProg));
            linkLabel2 = new System.Windows.Forms.LinkLabel();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            linkLabel1 = new System.Windows.Forms.LinkLabel();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // linkLabel2
            // 
            linkLabel2.AutoSize = true;
            linkLabel2.Location = new System.Drawing.Point(12, 48);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new System.Drawing.Size(113, 13);
            linkLabel2.TabIndex = 0;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "Открыть справку ...";
            linkLabel2.LinkClicked +=
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel2_LinkClicked);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(219, 13);
            label1.TabIndex = 1;
            label1.Text = "Преобразователь проекций электронных карт";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 22);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(95, 13);
            label2.TabIndex = 2;
            label2.Text = "версия 1.0.0.2 beta";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 35);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(202, 13);
            label3.TabIndex = 3;
            label3.Text = "Copyright © Contoso Mapping, as is";
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new System.Drawing.Point(12, 61);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(135, 13);
            linkLabel1.TabIndex = 4;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "https://github.com/example-user/Converter";
            linkLabel1.LinkClicked +=
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 74);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(179, 13);
            label4.TabIndex = 5;
            label4.Text = "Contoso Mapping для MapInfo Pro 12";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(42, 102);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(222, 13);
            label5.TabIndex = 7;
            label5.Text = "http://forum.example/viewtopic.php?f=1&t=6";
            // 
            // InfoProg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(276, 124);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(linkLabel1);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(linkLabel2);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InfoProg";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Информация о программе";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
