using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Disk_Monitor
{
    partial class DiskMonitor
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            this.themePanel = new Panel();
            this.headerPanel = new Panel();
            this.titleLabel = new Label();
            this.titleSubLabel = new Label();
            this.supportLink = new LinkLabel();
            this.colonLabel = new Label();
            this.feedbackLink = new LinkLabel();
            this.pictureBox_OPM = new PictureBox();
            this.navigationPanel = new Panel();
            this.addServerLabel = new Label();
            this.settingsLabel = new Label();
            this.communityLabel = new Label();
            this.refreshPictBox = new PictureBox();
            this.reportPictBox = new PictureBox();
            this.serverListPanel = new Panel();
            this.serverNamesTree = new TreeView();
            this.serverLoadingPanel = new Panel();
            this.loadingLabel = new Label();
            this.rightPanel = new Panel();
            this.mainPanel = new Panel();
            this.statusLabel = new Label();
            this.diskInfoPanel = new Panel();
            this.circlesPanel = new Panel();
            this.remoteDiskDetailsPanel = new Panel();
            this.diskDetailsLabel = new Label();
            this.folderSizePanel = new Panel();
            this.locationCaptionLabel = new Label();
            this.currentPathPanel = new Panel();
            this.currentPathLabel = new Label();
            this.folderChartPanel = new Panel();
            this.FolderChartScrollPanel = new Panel();
            this.addServerPanel = new Panel();
            this.addServerNameLabel = new Label();
            this.settingsPanel = new Panel();
            this.hyperVPanel = new Panel();
            this.VMWarePanel = new Panel();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // themePanel: the header band, headerPanel above navigationPanel
            // 
            this.themePanel.Dock = DockStyle.Top;
            this.themePanel.Size = new Size(1000, 90);
            this.themePanel.Controls.Add(this.navigationPanel);
            this.themePanel.Controls.Add(this.headerPanel);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Size = new Size(1000, 56);
            this.headerPanel.Controls.AddRange(new Control[] { this.titleSubLabel, this.titleLabel, this.supportLink, this.colonLabel, this.feedbackLink, this.pictureBox_OPM });
            this.titleLabel.Size = new Size(165, 30);
            this.titleLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 16F, FontStyle.Bold);
            this.titleLabel.ForeColor = Color.White;
            this.titleLabel.Location = new Point(10, 12);
            this.titleLabel.Text = "Disk Monitor";
            this.titleSubLabel.AutoSize = true;
            this.titleSubLabel.ForeColor = Color.White;
            this.titleSubLabel.Text = "Free";
            this.supportLink.AutoSize = true;
            this.supportLink.LinkColor = Color.White;
            this.supportLink.Location = new Point(600, 4);
            this.supportLink.Text = "Support";
            this.colonLabel.AutoSize = true;
            this.colonLabel.ForeColor = Color.White;
            this.colonLabel.Text = "|";
            this.feedbackLink.AutoSize = true;
            this.feedbackLink.LinkColor = Color.White;
            this.feedbackLink.Text = "Feedback";
            this.pictureBox_OPM.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox_OPM.Location = new Point(756, 4);
            this.pictureBox_OPM.Size = new Size(234, 48);
            this.pictureBox_OPM.SizeMode = PictureBoxSizeMode.Zoom;
            this.navigationPanel.Dock = DockStyle.Fill;
            this.navigationPanel.Size = new Size(1000, 34);
            this.navigationPanel.Controls.AddRange(new Control[] { this.addServerLabel, this.settingsLabel, this.communityLabel, this.refreshPictBox, this.reportPictBox });
            this.addServerLabel.AutoSize = true;
            this.addServerLabel.ForeColor = Color.White;
            this.addServerLabel.Text = "Add Server";
            this.settingsLabel.AutoSize = true;
            this.settingsLabel.ForeColor = Color.White;
            this.settingsLabel.Text = "Settings";
            this.communityLabel.AutoSize = true;
            this.communityLabel.ForeColor = Color.White;
            this.communityLabel.Text = "Community";
            this.refreshPictBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.refreshPictBox.Location = new Point(940, 5);
            this.refreshPictBox.Size = new Size(24, 24);
            this.refreshPictBox.Visible = false;
            this.reportPictBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.reportPictBox.Location = new Point(968, 5);
            this.reportPictBox.Size = new Size(24, 24);
            this.reportPictBox.Visible = false;
            // 
            // serverListPanel: the server tree, and the loading panel behind it
            // 
            this.serverListPanel.Dock = DockStyle.Left;
            this.serverListPanel.Width = 200;
            this.serverListPanel.Controls.Add(this.serverNamesTree);
            this.serverListPanel.Controls.Add(this.serverLoadingPanel);
            this.serverNamesTree.Dock = DockStyle.Fill;
            this.serverNamesTree.HideSelection = false;
            this.serverNamesTree.AfterSelect += new TreeViewEventHandler(this.serverNamesTree_AfterSelect);
            this.serverLoadingPanel.Dock = DockStyle.Fill;
            this.serverLoadingPanel.BackColor = Color.White;
            this.serverLoadingPanel.Controls.Add(this.loadingLabel);
            this.loadingLabel.Dock = DockStyle.Fill;
            this.loadingLabel.Text = "Loading...";
            this.loadingLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rightPanel: mainPanel above the status line
            // 
            this.rightPanel.Dock = DockStyle.Fill;
            this.rightPanel.Controls.Add(this.mainPanel);
            this.rightPanel.Controls.Add(this.statusLabel);
            this.statusLabel.Dock = DockStyle.Bottom;
            this.statusLabel.Height = 22;
            this.statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Controls.AddRange(new Control[] { this.folderSizePanel, this.remoteDiskDetailsPanel, this.diskInfoPanel, this.addServerPanel, this.settingsPanel, this.hyperVPanel, this.VMWarePanel });
            this.diskInfoPanel.Dock = DockStyle.Left;
            this.diskInfoPanel.Width = 80;
            this.diskInfoPanel.AutoScroll = true;
            this.diskInfoPanel.Controls.Add(this.circlesPanel);
            this.circlesPanel.Location = new Point(20, 15);
            this.circlesPanel.Size = new Size(40, 40);
            this.remoteDiskDetailsPanel.Dock = DockStyle.Top;
            this.remoteDiskDetailsPanel.Height = 70;
            this.remoteDiskDetailsPanel.AutoScroll = true;
            this.remoteDiskDetailsPanel.Controls.Add(this.diskDetailsLabel);
            this.diskDetailsLabel.AutoSize = true;
            this.diskDetailsLabel.Location = new Point(5, 8);
            this.folderSizePanel.Dock = DockStyle.Fill;
            this.folderSizePanel.Padding = new Padding(0, 30, 0, 0);
            this.folderSizePanel.Controls.AddRange(new Control[] { this.locationCaptionLabel, this.currentPathPanel, this.folderChartPanel });
            this.locationCaptionLabel.AutoSize = true;
            this.locationCaptionLabel.Location = new Point(5, 6);
            this.locationCaptionLabel.Text = "Location:";
            this.currentPathPanel.Height = 22;
            this.currentPathPanel.Controls.Add(this.currentPathLabel);
            this.currentPathLabel.Dock = DockStyle.Fill;
            this.currentPathLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.folderChartPanel.Dock = DockStyle.Fill;
            this.folderChartPanel.Controls.Add(this.FolderChartScrollPanel);
            this.folderChartPanel.Controls.Add(this.fileChartViewer);
            this.FolderChartScrollPanel.Dock = DockStyle.Left;
            this.FolderChartScrollPanel.Width = 360;
            this.FolderChartScrollPanel.AutoScroll = true;
            this.FolderChartScrollPanel.Controls.Add(this.folderChartViewer);
            this.fileChartViewer.Location = new Point(362, 0);
            this.addServerPanel.Visible = false;
            this.addServerPanel.Controls.Add(this.addServerNameLabel);
            this.addServerNameLabel.Text = "Server Name";
            this.settingsPanel.Visible = false;
            this.hyperVPanel.Visible = false;
            this.VMWarePanel.Visible = false;
            // 
            // timers
            // 
            this.refreshTimer.Interval = 300000;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            this.statusClearTimer.Interval = 5000;
            this.statusClearTimer.Tick += new System.EventHandler(this.statusClearTimer_Tick);
            // 
            // DiskMonitor
            // 
            this.ClientSize = new Size(designedWidth, designedHeight);
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.serverListPanel);
            this.Controls.Add(this.themePanel);
            this.Name = "DiskMonitor";
            this.Text = "Disk Monitor";
            this.Load += new System.EventHandler(this.DiskMonitor_Load);
            this.FormClosed += new FormClosedEventHandler(this.DiskMonitor_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        private Panel themePanel;
        private Panel headerPanel;
        private Label titleLabel;
        private Label titleSubLabel;
        private LinkLabel supportLink;
        private Label colonLabel;
        private LinkLabel feedbackLink;
        private PictureBox pictureBox_OPM;
        private Panel navigationPanel;
        private Label addServerLabel;
        private Label settingsLabel;
        private Label communityLabel;
        private PictureBox refreshPictBox;
        private PictureBox reportPictBox;
        private Panel serverListPanel;
        private TreeView serverNamesTree;
        private Panel serverLoadingPanel;
        private Label loadingLabel;
        private Panel rightPanel;
        private Panel mainPanel;
        private Label statusLabel;
        private Panel diskInfoPanel;
        private Panel circlesPanel;
        private Panel remoteDiskDetailsPanel;
        private Label diskDetailsLabel;
        private Panel folderSizePanel;
        private Label locationCaptionLabel;
        private Panel currentPathPanel;
        private Label currentPathLabel;
        private Panel folderChartPanel;
        private Panel FolderChartScrollPanel;
        private Panel addServerPanel;
        private Label addServerNameLabel;
        private Panel settingsPanel;
        private Panel hyperVPanel;
        private Panel VMWarePanel;
        private System.Windows.Forms.Timer refreshTimer;
    }
}
