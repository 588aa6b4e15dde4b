/*
 * Installer class that the RunInstaller attribute exposes to installation tools; it adds no
 * install steps of its own and only creates and disposes an empty component container.
 */
using System.ComponentModel;
using System.Configuration.Install;

namespace CI_110
{
    [RunInstaller(true)]
    public class DriverInstaller : Installer
    {
        private System.ComponentModel.IContainer components = null;

        public DriverInstaller()
        {
            InitializeComponent();
        }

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
            components = new System.ComponentModel.Container();
        }
    }
}
