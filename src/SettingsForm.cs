/*
 * Builds the settings dialog, whose stopwatch count box accepts one to ten.
 */
using System;
using System.Windows.Forms;

namespace gardeLix
{
    public partial class SettingsForm : Form
    {
        public SettingsForm()
        {
            InitializeComponent();
        }
    }
}
