/*
 * Loads the VoiceTpm settings, fetches work instructions from the back-end interface and reads the
 * chosen one aloud. The constructor validates the settings, sends one GET with fixed tenant and
 * operator headers, and fills wi_data_list, which feeds the combo box in the same order. The read
 * button depends on that order when it maps the selected index back to a label and speaks it the
 * configured number of times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace Evnerix.VoiceTpm
{
    public partial class Form1 : Form
    {
        string CompanyDesc;

        /// <summary>
        /// 获取OWMS自定义配置
        /// </summary>
        BaseConfig cfg = new();


        /// <summary>
        /// 朗读速度
        /// </summary>
        int SpeechRate;

        /// <summary>
        /// 朗读次数
        /// </summary>
        int repeat;

        /// <summary>
        /// 朗读内容
        /// </summary>
        string content;

        /// <summary>
        /// API地址
        /// </summary>
        string baseurl;

        /// <summary>
        /// 公司ID
        /// </summary>
        int CompanyId;

        /// <summary>
        /// 项目ID
        /// </summary>
        int ProjectId;


        /// <summary>
        /// 获取的wi数据
        /// </summary>
        List<Dictionary<string, string>> wi_data_list = new();



        /// <summary>
        /// 构造方法
        /// </summary>
        /// <exception cref="Exception"></exception>
        public Form1()
        {
            InitializeComponent();

            #region 获取配置节点VoiceTpm拼接成url数据
            baseurl = ConfigureHelper.GetAppSetting<BaseConfig>("GetAppSetting").Url;
            CompanyId = ConfigureHelper.GetAppSetting<BaseConfig>("GetAppSetting").CompanyId;
            ProjectId = ConfigureHelper.GetAppSetting<BaseConfig>("GetAppSetting").ProjectId;
            #endregion

            SpeechRate = ConfigureHelper.GetAppSetting<BaseConfig>("GetAppSetting").SpeekRate;
            repeat = ConfigureHelper.GetAppSetting<BaseConfig>("GetAppSetting").Repeat;

            // Missing Url, CompanyId or ProjectId attributes arrive as null or 0, so this check
            // rejects them. SpeekRate and Repeat are not checked, and a Repeat of 0 means the
            // button reads nothing.
            if (string.IsNullOrEmpty(baseurl) || CompanyId== 0 || ProjectId==0)
            {
                throw new Exception("获取初始化OWMS配置文件错误");
            }

            Dictionary<string, string> con_Headers=new Dictionary<string, string>();
            con_Headers.Add("tenant-id", "demo-tenant");
            con_Headers.Add("operator-id", "demo-operator");
            
            //数据接口访问示例
            var rows = HttpClientHelper.HttpGet($"{baseurl}/evnerix/owms/workflow/wi/getwis?companyId={CompanyId}&projectId={ProjectId}", "text/plain;charset=UTF-8", headers: con_Headers);
            // A null or empty body, which HttpGet returns on any failure, skips parsing. A body
            // that is not valid JSON for ResponseObj makes Deserialize throw out of the
            // constructor.
            var wi_response = string.IsNullOrEmpty(rows) ? null : JsonSerializer.Deserialize<ResponseObj>(rows);
            // msg is an int, so Equals(1) is true only when msg is 1; otherwise the list stays
            // empty.
            if (wi_response != null && wi_response.data != null && wi_response.msg.Equals(1))
            {
                foreach (var item in wi_response.data)
                {
                    Dictionary<string, string> render_data = new Dictionary<string, string>();
                    // Each data entry maps an id key to display text, so {"12":"Assembly"} stores
                    // label "Assembly" and value "12".
                    render_data.Add("label", item.Value);
                    render_data.Add("value", item.Key);
                    wi_data_list.Add(render_data);
                }
            }

            // Bound as objects whose label and value properties DisplayMember and ValueMember name:
            // a list control can't read a dictionary's entries by member name.
            wi_combobox.DataSource = wi_data_list.Select(wi => new { label = wi["label"], value = wi["value"] }).ToList();
            wi_combobox.DisplayMember = "label";
            wi_combobox.ValueMember = "value";
        }

        /// <summary>
        /// 朗读选中的WI，重复repeat次
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (wi_combobox.SelectedIndex >= 0)
            {
                // The combo box items were projected from wi_data_list in the same order, so the
                // selected index points at the matching dictionary.
                content = wi_data_list[wi_combobox.SelectedIndex]["label"];
                // Voice.Readcontext returns only after speaking, so the repeats play one after
                // another.
                for (int i = 0; i < repeat; i++)
                {
                    Voice.Readcontext(content, SpeechRate);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
                
            base.Dispose(disposing);
        }
    }

}
