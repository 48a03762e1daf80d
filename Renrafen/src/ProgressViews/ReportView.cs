using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// 下载升级页：每个正在下载或升级的工具一条进度
/// </summary>
internal class ReportView : UserControl, App.ProgressView.IDownloadProgressView
{
    private FlowLayoutPanel _panel;

    private Dictionary<string, ProgressItem> _items = new Dictionary<string, ProgressItem>();

    public ReportView()
    {
        _panel = new FlowLayoutPanel();
        _panel.Dock = DockStyle.Fill;
        _panel.FlowDirection = FlowDirection.TopDown;
        _panel.WrapContents = false;
        _panel.AutoScroll = true;
        Controls.Add(_panel);
    }

    public App.DownloadUpgrade.IDownloadUpgradePresenter Presenter { get; set; }

    public void AddDownOrUpgradeProgressBar(string progressKey, string headText, string fileName)
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(delegate { AddDownOrUpgradeProgressBar(progressKey, headText, fileName); }));
            return;
        }
        RemoveProgressBar(progressKey);
        ProgressItem item = new ProgressItem(fileName);
        _items[progressKey] = item;
        _panel.Controls.Add(item);
    }

    public void RemoveAllProgressBar()
    {
        foreach (string key in new List<string>(_items.Keys))
        {
            RemoveProgressBar(key);
        }
    }

    public void RemoveProgressBar(string progressKey)
    {
        if (InvokeRequired)
        {
            Invoke(new MethodInvoker(delegate { RemoveProgressBar(progressKey); }));
            return;
        }
        ProgressItem item;
        if (_items.TryGetValue(progressKey, out item))
        {
            _items.Remove(progressKey);
            _panel.Controls.Remove(item);
            item.Dispose();
        }
    }

    public void SetDownOrUpgradeProgress(string progressKey, int doneSize, int timeUse, string fileName, string groupText)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new MethodInvoker(delegate { SetDownOrUpgradeProgress(progressKey, doneSize, timeUse, fileName, groupText); }));
            return;
        }
        ProgressItem item;
        if (_items.TryGetValue(progressKey, out item))
        {
            item.SetProgress(doneSize, timeUse, groupText + " " + fileName);
        }
    }

    public UserControl ToUserControl()
    {
        return this;
    }

    private class ProgressItem : Panel
    {
        private Label _label = new Label();

        private ProgressBar _bar = new ProgressBar();

        public ProgressItem(string caption)
        {
            Width = 600;
            Height = 48;
            _label.Text = caption;
            _label.Dock = DockStyle.Top;
            _bar.Dock = DockStyle.Bottom;
            Controls.Add(_bar);
            Controls.Add(_label);
        }

        public void SetProgress(int done, int total, string text)
        {
            if (total > 0)
            {
                _bar.Maximum = total;
            }
            _bar.Value = System.Math.Max(0, System.Math.Min(done, _bar.Maximum));
            _label.Text = text;
        }
    }
}
