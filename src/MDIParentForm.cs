/*
 * Takes HTTP request headers passed to the callback that initForm installs on Module1, turns each
 * into a full URL with a file extension and a byte size, and lists them in a filterable grid below
 * a set of browser child windows. initForm must run first: it builds UrlTable and fileClassTable,
 * binds them to the grid and combo box, applies the default filters and installs the callback.
 * Headers reach setUrlTable on the UI thread through BeginInvoke. The radio buttons and combo box
 * rebuild two filter fragments, and setUrlTableViewFilter joins them into the grid view's
 * RowFilter. Child windows are Form1 instances opened by newForm, sized to fill the area above
 * panel1, and listed in the switch drop-down.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;

using System.Runtime.ExceptionServices;

namespace Method2
{
    public partial class MDIParentForm : Form
    {
        /// <summary>
        /// Rows of url, byte length, the whole decoded header and file extension. The grid shows
        /// this table's DefaultView, so replacing the table also requires rebinding the grid.
        /// </summary>
        private DataTable UrlTable;
        /// <summary>
        /// Distinct extensions seen so far, bound to comboBox1 for the single-type filter.
        /// </summary>
        private DataTable fileClassTable;
        /// <summary>
        /// Comma list of wildcard patterns; radioButton_CheckedChanged strips the asterisks to
        /// build the media-type filter.
        /// </summary>
        private string fileClassList;
        /// <summary>
        /// Filter fragments for size and for type. An empty value means no restriction, and
        /// setUrlTableViewFilter combines the two.
        /// </summary>
        private string FilterLength;
        private string FilterClass;

        public MDIParentForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Column names match the designer columns' DataPropertyName, because AutoGenerateColumns
        /// is off and binding goes by name.
        /// </summary>
        private void initForm()
        {
            UrlTable = new DataTable();
            UrlTable.Columns.Add("url", typeof(String));
            UrlTable.Columns.Add("lenght", typeof(Int64));
            UrlTable.Columns.Add("all", typeof(String));
            UrlTable.Columns.Add("fileclass", typeof(String));
            fileClassTable = new DataTable();
            fileClassTable.Columns.Add("fileclass", typeof(String));
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = UrlTable.DefaultView;
            comboBox1.DisplayMember = "fileclass";
            comboBox1.ValueMember = "fileclass";
            comboBox1.DataSource = fileClassTable;
            fileClassList = "*.mp4,*.flv,*.f4v,*.swf,*.mp3,*.wma,*.wmv,*.avi,*.rmvb";
            // The designer checks these before it attaches CheckedChanged, so their filters are applied here.
            radioButton_CheckedChanged(radioButtonMedieFile, EventArgs.Empty);
            radioButtonLenght_CheckedChanged(radioButtonLenghtAll, EventArgs.Empty);
            // The capturing thread does not wait: setUrlTable's own size request passes through the capture.
            Module1.headHandler = delegate(String head) { BeginInvoke(new delegateSetUrlTable(setUrlTable), head); };
        }

        private delegate void delegateSetTextBox(String text);
        private void setTextBox(String text)
        {


        }

        private void AddHttpHead(HttpWebRequest req,String allhead,String key)
        {

        }

        private delegate void delegateSetUrlTable(String sendStrString);
        class UrlAndMethod
        {
            public string url;
            public string Method;

            public UrlAndMethod(string lsUrl, string lsMethod)
            {
                url = lsUrl;
                Method = lsMethod;
            }
        }
        private void setUrlTable(String sendStrString)
        {
            try
            {
              
                sendStrString=System.Web.HttpUtility.UrlDecode(sendStrString);
                
                String SendUrl, tempStr;
                int i, nxbegin, nxend, nxlen;
                String[] sendsplit;
                string Temp, HostK;
                String lines = "\r\n";
                // Splitting on both CR and LF leaves empty entries, so the loop below skips blank
                // leading lines to reach the request line.
                sendsplit = sendStrString.Split(lines.ToCharArray());
                Temp = sendStrString.Replace(" ", "");
                // Spaces are removed before matching, so "Host: x" and "Host:x" both match. The
                // dot under Multiline still takes a trailing CR, which Replace removes.
                HostK = Regex.Match(Temp, @"(?<=^host:).+", RegexOptions.IgnoreCase | RegexOptions.Multiline).ToString().Replace("\r", "");
                SendUrl = "";
                i = 0;
                while (sendsplit.Length > i && String.IsNullOrEmpty(sendsplit[i].Trim())) { i++; }
                if (sendsplit.Length != i && !String.IsNullOrEmpty(HostK))
                {
                    Temp = sendsplit[i].Trim();
                    nxbegin = Temp.IndexOf(" ");
                    nxend = Temp.LastIndexOf(" ");
                    // i is reused as the scheme length. A last token with no slash gives a value
                    // below 1 and drops the header, and nxlen below 1 means there is no target
                    // between the first and last space.
                    i = Temp.LastIndexOf("/") - nxend - 1;
                    if (i < 1) { return; }
                    nxlen = nxend - nxbegin - 1;
                    if (nxlen < 1) { return; }
                    SendUrl = Temp.Substring(nxend + 1, i).ToLower();
                    SendUrl = SendUrl + "://";
                    tempStr = Temp.Substring(nxbegin + 1, nxlen).Trim();
                    // An absolute URL in the request line already starts with the scheme, so the
                    // host is prepended only to a relative path.
                    if (tempStr.IndexOf(SendUrl) != 0)
                    {
                        SendUrl = SendUrl + HostK;
                        SendUrl = SendUrl + tempStr;
                    }
                    else
                    {
                        SendUrl = tempStr;
                    }
                    DataRow a = UrlTable.NewRow();
                    a["url"] = SendUrl;
                    a["all"] = sendStrString;


                    String SUrl, FileName;
                    // The query is cut off before the last path segment is taken, so "?x=a.b"
                    // cannot supply the extension.
                    nxbegin = SendUrl.IndexOf("?");
                    if (nxbegin > -1)
                    {
                        SUrl = SendUrl.Substring(0, nxbegin);
                    }
                    else
                    {
                        SUrl = SendUrl;
                    }

                    nxend = SUrl.LastIndexOf("/");
                    if (nxend > -1)
                    {
                        SUrl = SUrl.Substring(nxend);
                    }

                    FileName = SUrl;
                    nxend = SUrl.LastIndexOf(".");
                    // Without a dot the segment keeps its leading slash, such as "/video". That
                    // value is stored, but the check below keeps it out of the combo list.
                    if (nxend > -1)
                    {
                        FileName = SUrl.Substring(nxend);
                    }

                    a["fileclass"] = FileName;
                    // Duplicates are detected before the size request, so each URL is requested
                    // once until the table is cleared. Quotes are doubled to fit the filter
                    // expression syntax.
                    if (UrlTable.Select(string.Format("url='{0}'", SendUrl.Replace("'", "''"))).Length == 0)
                    {
                        UrlTable.Rows.Add(a);
                       
                        HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(SendUrl);// 根据URL创建HTTP请求
                        HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                      
                        // ContentLength is -1 when the response gives no length, and that value
                        // passes the "<1M" filter.
                        Int64 filelength = myrp.ContentLength;//文件大小
                        myrp.Close();
                        Myrq.Abort();

                        a["lenght"] = filelength;


                        // An extension is added to the combo list once, and only when it is
                        // non-empty and came from a dot.
                        if (fileClassTable.Select(string.Format("fileclass='{0}'", FileName.Replace("'", "''"))).Length == 0 && FileName.Length > 0 && FileName.Substring(0,1)!="/")
                        {
                                DataRow a2 = fileClassTable.NewRow();
                                a2[0] = FileName;
                                fileClassTable.Rows.Add(a2);
                  
                        }
                    }
                }
            }
            catch (Exception) 
            {
            }
        }
        
        /// <summary>
        /// Each child fills the client area above panel1. Its new-window event opens another child
        /// through this method, and its completed event rebuilds the switch drop-down.
        /// </summary>
        private void newForm(string newUrl) 
        {
            Form1 f1 = new Form1(newUrl);
            f1.WebbrowserNewWindow += new delegateWebbrowserNewWindow(webbrowserNewWindow);
            f1.WebbrowserCompleted += new delegateWebbrowserCompleted(setButtItem);
            f1.MdiParent = this;
            f1.Width = ClientSize.Width;
            f1.Height = ClientSize.Height - panel1.Height;
            f1.Location = new Point(0, 0);
            f1.Show();
        }
         
        //开启嗅探
        private void starHook() 
        {
            // The start and stop buttons toggle so that only one is enabled at a time.
            Module1.startCapture();
            buttonStar.Enabled = false;
            buttonStop.Enabled = true;
        }
        //停止嗅探
        private void stopHook() 
        {
            Module1.stopCapture();//关闭之前已连接的代理
            buttonStar.Enabled = true;
            buttonStop.Enabled = false;
        }
        /// <summary>
        /// initForm runs first because the filter handlers and setUrlTable use UrlTable and
        /// fileClassTable, which are null until then. panel1 is then pinned to the bottom edge at
        /// full width.
        /// </summary>
        private void MDIParentForm_Load(object sender, EventArgs e)
        {

            initForm();
            panel1.Width = ClientSize.Width;
            panel1.Location = new Point(0, ClientSize.Height - panel1.Height);
            TestData.Setup2345.setupProgram();
        }

        private void webbrowserNewWindow(String newUrl)
        {
              newForm(newUrl);
        }
   
        private void buttonStar_Click(object sender, EventArgs e)
        {
            starHook();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            stopHook();
        }

        /// <summary>
        /// Clone copies only the schema, so this empties the list but keeps the current filter. The
        /// new view must be rebound, and setUrlTable reads the field, so later headers go into the
        /// new table. fileClassTable is cleared in place so the combo binding stays. Copy and Open
        /// are disabled because no row is selected.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            String filt=UrlTable.DefaultView.RowFilter;
            UrlTable = UrlTable.Clone();
            UrlTable.DefaultView.RowFilter = filt;


            dataGridView1.DataSource = UrlTable.DefaultView;
            fileClassTable.Rows.Clear();
            buttonCopy.Enabled = false;
            buttonOpen.Enabled = false;
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            newForm("");
        }



        private void MDIParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Capture is stopped before the application exits.
            stopHook();//关闭之前已连接的代理
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Keeps panel1 along the bottom and resizes every child to the remaining area, matching
        /// the layout that newForm sets.
        /// </summary>
        private void MDIParentForm_Resize(object sender, EventArgs e)
        {
            panel1.Width = ClientSize.Width;
            panel1.Location=new Point(0, ClientSize.Height - panel1.Height);
             Form[] Children = MdiChildren;
            for (int i = 0; i < Children.Length; i++)
            {
                Form f1=Children[i];
                f1.Width=ClientSize.Width;
                f1.Height=ClientSize.Height-panel1.Height;
                f1.Location = new Point(0, 0);
            }
        }

        /// <summary>
        /// Only the single-type mode builds a filter from the selection, and no selection means no
        /// type restriction. In other modes the existing filter is applied again unchanged.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
             if (radioButtonOneFile.Checked)
            {
                if (comboBox1.SelectedIndex > -1)
                {
                    FilterClass = "fileclass='" + Convert.ToString(comboBox1.SelectedValue).Replace("'", "''") + "'";
                }
                else
                {
                    FilterClass = "";
                }
            }
            setUrlTableViewFilter();
        }

        /// <summary>
        /// Runs for both the unchecked and the checked button of a switch, and each time it
        /// rebuilds from the current state. Example: the media list becomes "fileclass in
        /// ('.mp4','.flv',...,'.rmvb')", which matches the dot-prefixed values that setUrlTable
        /// stores. Switching to single-type clears the selection so no earlier type stays applied.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {


            if (radioButtonAll.Checked)
            {
                comboBox1.Enabled = false;
                FilterClass=string.Empty;
            }
            else if (radioButtonOneFile.Checked)
            {
                comboBox1.Enabled = true;
                comboBox1.SelectedIndex = -1;
                FilterClass = string.Empty;
            }
            else if (radioButtonMedieFile.Checked)
            {
                comboBox1.Enabled = false;
                 String classlist ="('"+ fileClassList.Replace("*","").Replace(",", "','")+"')";
                FilterClass ="fileclass in "+ classlist;
            }
            setUrlTableViewFilter();

        }

        /// <summary>
        /// The bounds are powers of 1024: 1048576 is 1 MiB, 10485760 is 10 MiB and 20971520 is 20
        /// MiB. Lower bounds are inclusive and upper bounds exclusive, so each non-null size falls
        /// in exactly one band.
        /// </summary>
        private void radioButtonLenght_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonLenghtAll.Checked)
            {
                FilterLength = string.Empty;
            }
            else if (radioButtonLength1.Checked)
            {
                FilterLength = "lenght<1048576";
            }
            else if (radioButtonLenght10.Checked)
            {
                FilterLength = "lenght>=1048576 and lenght<10485760";
            }
            else if (radioButtonLenght20.Checked)
            {
                FilterLength = "lenght>=10485760 and lenght<20971520";
            }
            else if (radioButtonLenghtMax.Checked)
            {
                FilterLength = "lenght>=20971520";
            }
            setUrlTableViewFilter();

        }

        /// <summary>
        /// When both fragments are set, each is parenthesized, such as "(fileclass in (...)) and
        /// (lenght&lt;1048576)", so every part keeps its own grouping.
        /// </summary>
        private void setUrlTableViewFilter()
        {
            if (string.IsNullOrEmpty(FilterClass) && string.IsNullOrEmpty(FilterLength))
            {
                UrlTable.DefaultView.RowFilter = "";
            }
            else if (string.IsNullOrEmpty(FilterClass) && (!string.IsNullOrEmpty(FilterLength)))
            {
                UrlTable.DefaultView.RowFilter = FilterLength;
            }
            else if ((!string.IsNullOrEmpty(FilterClass)) && string.IsNullOrEmpty(FilterLength))
            {
                UrlTable.DefaultView.RowFilter = FilterClass;
            }
            else if ((!string.IsNullOrEmpty(FilterClass)) && (!string.IsNullOrEmpty(FilterLength)))
            {
                UrlTable.DefaultView.RowFilter = string.Format("({0}) and ({1})", FilterClass, FilterLength);
            }
        }

     
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // Cells[0] is the url column, the first column added to the grid.
            if (dataGridView1.CurrentRow != null)
            {
                String str=dataGridView1.CurrentRow.Cells[0].Value.ToString();
                Clipboard.SetText(str);
                MessageBox.Show("已将下面的地址复制到剪切板\r\n" + str);
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                String str = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                newForm(str);
            }
        }

        private void buttonChangFormSelectIndexChang_Click(object sender, EventArgs e)
        {
            // Tag holds the child form that setButtItem built this item for.
            Form1 f1 = (Form1)((ToolStripMenuItem)sender).Tag;
            f1.Activate();
        }

        /// <summary>
        /// Called when a child reports completion. It rebuilds the drop-down from the current
        /// MdiChildren, so closed windows drop out and titles are read fresh.
        /// </summary>
        private void setButtItem()
        {
            buttonChangForm.DropDownItems.Clear();
            for (int i=0;i<MdiChildren.Length;i++)
            {
                ToolStripMenuItem a;
                Form f1 = MdiChildren[i];
                a = new ToolStripMenuItem(f1.Text);
                a.Tag = f1;
                a.Click+=new EventHandler(buttonChangFormSelectIndexChang_Click);
                buttonChangForm.DropDownItems.Add(a);
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            newForm("http://download.example/");
        }

        /// <summary>
        /// Copy and Open act on CurrentRow, so they are enabled only while one exists.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.CurrentRow!=null)
            {
                buttonCopy.Enabled = true;
                buttonOpen.Enabled = true;
            }
            else
            {
                buttonCopy.Enabled = false;
                buttonOpen.Enabled = false;
            }
        }

        /// <summary>
        /// Asks before opening the clicked URL in a new child.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            if (dataGridView1.CurrentRow != null)
            {
                string str = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                if (MessageBox.Show("在新窗口中打开该地址吗？\r\n" + str, "提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    newForm(str);
                }
            }
        }
    }
}
