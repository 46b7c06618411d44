/*
 * A Windows Forms window for reviewing tickets. On load it asks a local service for the existing
 * ticket ids and lists them. Its buttons create a new ticket, or send an approve or reject action
 * with the typed comment for the selected ticket. Each service call opens its own proxy and closes
 * it once the call returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;

namespace Client
{
    public class Form1 : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btCreate;
        private System.Windows.Forms.ListBox lstTickets;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btApproval;
        private System.Windows.Forms.Button btReject;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btCreate = new System.Windows.Forms.Button();
            this.lstTickets = new System.Windows.Forms.ListBox();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btApproval = new System.Windows.Forms.Button();
            this.btReject = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btCreate
            // 
            this.btCreate.Location = new System.Drawing.Point(13, 13);
            this.btCreate.Name = "btCreate";
            this.btCreate.Size = new System.Drawing.Size(110, 23);
            this.btCreate.TabIndex = 0;
            this.btCreate.Text = "创建流程";
            this.btCreate.UseVisualStyleBackColor = true;
            this.btCreate.Click += new System.EventHandler(this.btCreate_Click);
            // 
            // lstTickets
            // 
            this.lstTickets.FormattingEnabled = true;
            this.lstTickets.Location = new System.Drawing.Point(13, 43);
            this.lstTickets.Name = "lstTickets";
            this.lstTickets.Size = new System.Drawing.Size(474, 147);
            this.lstTickets.TabIndex = 1;
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(13, 217);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(261, 20);
            this.txtComment.TabIndex = 2;
            this.txtComment.Text = "测试";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 198);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "审批意见";
            // 
            // btApproval
            // 
            this.btApproval.Location = new System.Drawing.Point(16, 243);
            this.btApproval.Name = "btApproval";
            this.btApproval.Size = new System.Drawing.Size(75, 23);
            this.btApproval.TabIndex = 4;
            this.btApproval.Text = "同意";
            this.btApproval.UseVisualStyleBackColor = true;
            this.btApproval.Click += new System.EventHandler(this.btApproval_Click);
            // 
            // btReject
            // 
            this.btReject.Location = new System.Drawing.Point(97, 243);
            this.btReject.Name = "btReject";
            this.btReject.Size = new System.Drawing.Size(75, 23);
            this.btReject.TabIndex = 5;
            this.btReject.Text = "拒绝";
            this.btReject.UseVisualStyleBackColor = true;
            this.btReject.Click += new System.EventHandler(this.btReject_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 294);
            this.Controls.Add(this.btReject);
            this.Controls.Add(this.btApproval);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lstTickets);
            this.Controls.Add(this.btCreate);
            this.Name = "Form1";
            this.Text = "WF 4中事件驱动演示例子";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Form1()
        {
            InitializeComponent();
            // Hooking Load here fills the list once the window loads, after its controls exist.
            this.Load += new EventHandler(Form1_Load);
        }

        void Form1_Load(object sender, EventArgs e)
        {
            LoadTaskList();
        }

        void LoadTaskList()
        {
            // Each call builds a new channel factory and proxy against the fixed local endpoint;
            // closing the factory closes the proxy too.
            ChannelFactory<ICommonService> factory = new ChannelFactory<ICommonService>(new BasicHttpBinding(), new EndpointAddress("http://localhost:8080/Common"));

            ICommonService proxy = factory.CreateChannel();

            int[] ids = proxy.GetTicketIds();
            factory.Close();

            // Ids are added as int values, so UpdateTicket can later parse their text back into
            // numbers.
            foreach (int id in ids)
            {
                this.lstTickets.Items.Add(id);
            }
        }
        private void btCreate_Click(object sender, EventArgs e)
        {
            DocumentReviewClient client = new DocumentReviewClient();
            int? i = client.CreateTicket();
            client.Close();
            // The new id is appended directly, so it can be selected without reloading the whole
            // list.
            this.lstTickets.Items.Add(i);

        }

        private void btApproval_Click(object sender, EventArgs e)
        {
            string action = "approval";
            UpdateTicket(action);
        }
        void UpdateTicket(string action)
        {
            // With no selection (index -1), nothing is sent.
            if (lstTickets.SelectedIndex > -1)
            {

                // For example, a selected item 5 gives "5" as text, which parses back to id 5.
                int id = int.Parse(lstTickets.SelectedItem.ToString());

                string comment = this.txtComment.Text;

                DocumentReviewClient client = new DocumentReviewClient();
                // This operation is one-way in its contract, so the call returns without waiting
                // for a reply.
                client.UpdateTicket(action, comment, id);
                client.Close();
            }
        }

        private void btReject_Click(object sender, EventArgs e)
        {
            string action = "Reject";
            UpdateTicket(action);
        }
    }
}
