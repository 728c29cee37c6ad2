/*
 * Event handlers for a live-video form that build a list of up to four "视频N" channel entries,
 * remove entries, stop real-time playback on close, and open a help dialog. Adding a channel
 * relies on the login ID and the channel list filled elsewhere, and shows or hides a label and
 * checkbox based on how many entries exist.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Yingpanluxiang : ImeForm
    {
        /// <summary>
        /// 添加通道按钮
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewIPChannel.SelectedItems.Count > 0)
                {
                    iSelIndex = listViewIPChannel.SelectedItems[0].Index;
                }
                // A negative m_lUserID means no device session exists, so nothing can be added.
                if (m_lUserID < 0)
                {
                    MessageBox.Show("没有可用视频通道!请先设置好IP 账户密码 测试连接！");
                    return;
                }
                // If no row is selected, this indexing throws and the outer catch silently ends
                // the click.
                string icl = listViewIPChannel.Items[listViewIPChannel.SelectedItems[0].Index].SubItems[1].Text;

                if (icl == "Disabled" || icl == "offline")
                {
                    MessageBox.Show("该视频通道无法显示视频！");
                    return;
                }

                if (listBox1.Items.Count < 4)
                {
                    Int64 b = iSelIndex + 1;

                    try
                    {
                        // Removing an existing entry with the same name first prevents duplicates;
                        // re-adding moves it to the end, e.g. row index 2 gives "视频3".
                        if (listBox1.Items.Count > 0)
                        {
                            listBox1.Items.Remove("视频"+ b.ToString());
                        }
                    }
                    catch { }

                    listBox1.Items.Add("视频" + b.ToString());

                    try
                    {
                        // Advancing past the last item throws, and the empty catch swallows it.
                        listBox1.SelectedIndex = listBox1.SelectedIndex + 1;
                    }
                    catch { }

                    // Once three or more entries exist, the label and checkbox are hidden.
                    if (listBox1.Items.Count > 2)
                    {
                        label101.Visible = false;
                        checkBox15.Visible = false;
                    }
                    else
                    {
                        label101.Visible = true;
                        checkBox15.Visible = true;
                    }
                }
                else
                {
                    MessageBox.Show(" 软件最多支持4路画面");
                }
            }
            catch { }
        }

        /// <summary>
        /// 删除选定通道按钮
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                int i = listBox1.SelectedIndex;
                if (listBox1.Items.Count > 0)
                {
                    listBox1.Items.RemoveAt(i);
                    try
                    {
                        // Selects the previous entry; removing index 0 sets -1, which clears the
                        // selection.
                        listBox1.SelectedIndex = i - 1;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // The handle is reset to -1 and the window repainted so no stale frame stays; the
                // form closes even if stopping fails.
                CHCNetSDK.NET_DVR_StopRealPlay(m_lRealHandle);
                m_lRealHandle = -1;
                RealPlayWnd.Invalidate();

            }
            catch { }
            this.Close();
        }

        /// <summary>
        /// 提示
        /// </summary>
        private void label101_Click(object sender, EventArgs e)
        {
            Tushi a = new Tushi("视频");
            a.ShowDialog();
        }
    }
}
