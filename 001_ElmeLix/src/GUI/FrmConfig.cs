/*
 * A settings dialog that loads the document folder paths and the automatic video capture values
 * from XmlData into its controls, and writes them back on save. Numbers are saved as
 * invariant-culture strings. Both browse buttons share SelectFolder, which writes the chosen
 * folder into the text box it is given. Errors from loading or saving are shown in a message box
 * rather than thrown.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Data;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 환경 설정 (문서 폴더, 동영상 자동캡쳐)
    /// </summary>
    public partial class FrmConfig : Form
    {
        public FrmConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the Document and AVI sections of the settings.
        /// </summary>
        private void FrmConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // Paths and numbers come from two config sections, "Document" and "AVI", under the
                // same key names that btnSave_Click writes.
                txtAVIPath.Text = XmlData.Instance.GetConfigString("Document", "AVIPath");
                txtImgPath.Text = XmlData.Instance.GetConfigString("Document", "ImgPath");

                // A NumericUpDown throws if the stored value is outside its Minimum and Maximum.
                // The catch then leaves this field and every field after it at the designer
                // values.
                numCapBeginTime.Value = (decimal)XmlData.Instance.GetConfigDouble("AVI", "CapBeginTime");
                numCapGapTime.Value = (decimal)XmlData.Instance.GetConfigDouble("AVI", "CapGapTime");
                numAsysGapTime.Value = (decimal)XmlData.Instance.GetConfigDouble("AVI", "AsysGapTime");
                numColorBoundry.Value = XmlData.Instance.GetConfigInt32("AVI", "ColorBoundry");
                numPixelBoundry.Value = XmlData.Instance.GetConfigInt32("AVI", "PixelBoundry");
                numSearchWidth.Value = XmlData.Instance.GetConfigInt32("AVI", "SearchWidth");
                numSearchHeight.Value = XmlData.Instance.GetConfigInt32("AVI", "SearchHeight");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Numbers are written with a dot as decimal separator whatever the culture, so
        /// GetConfigDouble reads them back the same.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Paths are trimmed, so leading or trailing spaces typed in the box are not saved.
                XmlData.Instance.SaveConfigString("Document", "AVIPath", txtAVIPath.Text.Trim());
                XmlData.Instance.SaveConfigString("Document", "ImgPath", txtImgPath.Text.Trim());

                XmlData.Instance.SaveConfigString("AVI", "CapBeginTime", numCapBeginTime.Value.ToString(CultureInfo.InvariantCulture));
                XmlData.Instance.SaveConfigString("AVI", "CapGapTime", numCapGapTime.Value.ToString(CultureInfo.InvariantCulture));
                XmlData.Instance.SaveConfigString("AVI", "AsysGapTime", numAsysGapTime.Value.ToString(CultureInfo.InvariantCulture));
                // The "0" format writes whole numbers with no decimal part. For example, a value
                // of 40 is saved as "40".
                XmlData.Instance.SaveConfigString("AVI", "ColorBoundry", numColorBoundry.Value.ToString("0", CultureInfo.InvariantCulture));
                XmlData.Instance.SaveConfigString("AVI", "PixelBoundry", numPixelBoundry.Value.ToString("0", CultureInfo.InvariantCulture));
                XmlData.Instance.SaveConfigString("AVI", "SearchWidth", numSearchWidth.Value.ToString("0", CultureInfo.InvariantCulture));
                XmlData.Instance.SaveConfigString("AVI", "SearchHeight", numSearchHeight.Value.ToString("0", CultureInfo.InvariantCulture));

                // The confirmation appears only when every save succeeds. If one call throws, the
                // keys before it are already written and the keys after it are not.
                MessageBox.Show(ResStrMsg.IsSaved, ResStrMsg.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAVIPath_Click(object sender, EventArgs e)
        {
            SelectFolder(txtAVIPath);
        }

        private void btnImgPath_Click(object sender, EventArgs e)
        {
            SelectFolder(txtImgPath);
        }

        private void SelectFolder(TextBox txtPath)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // The dialog opens at the folder already in the box, if any.
            fbd.SelectedPath = txtPath.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
                txtPath.Text = fbd.SelectedPath;
            // The dialog is disposed whether or not a folder was picked.
            fbd.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
