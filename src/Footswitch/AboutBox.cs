/*
 * Shows the about form: clicking the link opens the vendor site through Process.Start, and on
 * Shown the label gets the program's version appended.
 */
using System;
using System.Windows.Forms;
using Lay_out;
using Footswitch.Properties;

namespace Footswitch
{
    internal partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
        }

        private void linkLabelAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("www.pedal-vendor.example");
        }

        private void AboutBox_Shown(object sender, EventArgs e)
        {
            // Appends to the designer text, so for version 1.4.x.x the label gains "1.4".
            this.LblAbout.Text = LblAbout.Text +
                VersionProgramm.GetVersionProgramm().Major.ToString() + '.' +
                VersionProgramm.GetVersionProgramm().Minor.ToString() ;
        }

    }
}
