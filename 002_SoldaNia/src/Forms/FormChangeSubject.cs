using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SoldaNia.Forms
{
    /// <summary>
    /// Lets the user pick one of the suggested subjects or type a new one.
    /// </summary>
    public partial class FormChangeSubject : Form
    {
        private readonly string subject;

        public FormChangeSubject(string subject, List<string> subjects)
        {
            InitializeComponent();
            this.subject = subject;
            cBSubject.Items.AddRange(subjects.ToArray());
            cBSubject.Text = subject;
        }

        // Der gewählte Text nach OK, sonst der ursprüngliche Betreff.
        public string Result
        {
            get { return DialogResult == DialogResult.OK ? cBSubject.Text : subject; }
        }
    }
}
