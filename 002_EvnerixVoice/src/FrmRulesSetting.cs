/*
 * Edits the announcement rules: the constructor loads TempData.json into the controls, and Save
 * writes the controls back as indented JSON over the same file, which FrmMain's loop reads at the
 * start of its next round.
 */
using Evnerix.Voice.Helper;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace Evnerix.Voice
{
    public partial class FrmRulesSetting : Form
    {
        private const string TempDataPath = @".\config\TempData.json";

        public FrmRulesSetting()
        {
            InitializeComponent();
            TempData data = InitConfig.GetTempDataConfigEntity(TempDataPath);
            txtTemplate.Text = data.Template;
            numSpeed.Value = data.Speed;
            // Index 0 is Monday through 6 Sunday; btnSave_Click reads the checklist in the same
            // order, so both must match the list's item order.
            int[] days = { data.Date.Mon, data.Date.Tues, data.Date.Wed, data.Date.Thur, data.Date.Fri, data.Date.Sat, data.Date.Sun };
            for (int i = 0; i < days.Length; i++)
            {
                chkDate.SetItemChecked(i, days[i] == 1);
            }
            // Setting a NumericUpDown Value outside its Minimum and Maximum throws, so
            // out-of-range values in the file stop the form from opening.
            numTime.Value = data.Time;
            numSTime.Value = data.STime;
            numETime.Value = data.ETime;
        }

        /// <summary>
        /// 保存规则到 TempData.json，下一轮播报使用
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int Day(int i) => chkDate.GetItemChecked(i) ? 1 : 0;
            TempData data = new TempData
            {
                Template = txtTemplate.Text,
                Speed = (int)numSpeed.Value,
                Date = new WeekDate { Mon = Day(0), Tues = Day(1), Wed = Day(2), Thur = Day(3), Fri = Day(4), Sat = Day(5), Sun = Day(6) },
                Time = (int)numTime.Value,
                STime = (int)numSTime.Value,
                ETime = (int)numETime.Value
            };
            // Nothing is written if the file has been deleted since the form opened.
            FileHelper<TempData>.WriteJsonData(TempDataPath, JsonConvert.SerializeObject(data, Formatting.Indented));
            Close();
        }

        protected override void Dispose(bool disposing)
        {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
        }
    }
}
