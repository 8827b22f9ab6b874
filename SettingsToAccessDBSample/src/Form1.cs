/*
 * Form1 keeps its own layout and several child controls' state in a settings store, all under the
 * shared header key. On load it opens one DAOContext, optionally resets the stored positions after
 * asking the user, and then has the form and seven controls load their state. On closing it opens
 * a new context and saves the same eight targets in the same order. The SizeText value, held
 * between 50 and 200, drives rescaling through sizeAdapter, and the up and down buttons change it
 * in steps of 10. Pressing on the panel or its label and moving with the left button held drags
 * the panel, using the shared mousePoint field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SettingsToAccessDB;
using SettingsToAccessDB.DAOs;

namespace SettingsToAccessDBSample
{
    public partial class Form1 : SettingsToAccessDB.SizeChangableForm
    {
        /// <summary>
        /// 保存場所のヘッダー
        /// </summary>
        private readonly string header = "sampleProgram";

        /// <summary>
        /// 画面サイズ変更用
        /// </summary>
        private ControlSizeChangeAdapter sizeAdapter = null;

        /// <summary>
        /// 画面サイズ保存用
        /// </summary>
        private ControlSizeSaveAdapter saveAdapter = null;

        /// <summary>
        /// true の間は、サイズボックスの変更でスケール数変更しない(起動後の最初の変更から拡大縮小する)
        /// </summary>
        private bool isFirst = false;

        /// <summary>
        /// ドラッグ開始時のマウス位置
        /// </summary>
        private Point mousePoint;

        /// <summary>
        /// フォームのコンストラクタです
        /// </summary>
        public Form1()
        {
            // The size adapter receives the form only after InitializeComponent has created and
            // placed its controls, so the form it is given already holds them.
            InitializeComponent();
            sizeAdapter = new ControlSizeChangeAdapter();
            sizeAdapter.InitSize(this);

            saveAdapter = new ControlSizeSaveAdapter();

        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // One context serves every reset and load call below, and the using block disposes it
            // even if one of them throws.
            using (DAOContext context = new DAOContext(AccessConstring.SettingConString))
            {
                context.OpenConnection();
                // OK resets the stored layout before loading, and Cancel goes straight to loading.
                DialogResult result = MessageBox.Show("コントロール位置をリセットしますか？", "確認", MessageBoxButtons.OKCancel);
                if (DialogResult.OK.Equals(result))
                {
                    //理論値にし、その後load処理。
                    this.ResetTopLeftHeightWidth(context, header);
                    this.textSavableTextBox1.ResetTopLeftHeightWidth(context, header);
                    this.textSavableComboBox1.ResetTopLeftHeightWidth(context, header);
                    this.textSavableListBox1.ResetTopLeftHeightWidth(context, header);
                    this.sizeChangablePanel1.ResetTopLeftHeightWidth(context, header);
                    this.sizeChangableComboBox1.ResetTopLeftHeightWidth(context, header);
                    this.sizeChangableButton1.ResetTopLeftHeightWidth(context, header);
                    this.sizeChangableButton2.ResetTopLeftHeightWidth(context, header);
                }

                // These are the same eight targets as the reset, in the same order. SizeText and
                // the up and down buttons are not in the list.
                this.LoadData(context, header);
                this.textSavableTextBox1.LoadData(context, header);
                this.textSavableComboBox1.LoadData(context, header);
                this.textSavableListBox1.LoadData(context, header);
                this.sizeChangablePanel1.LoadData(context, header);
                this.sizeChangableComboBox1.LoadData(context, header);
                this.sizeChangableButton1.LoadData(context, header);
                this.sizeChangableButton2.LoadData(context, header);

                // If any call above throws, this line is skipped and only disposal closes the
                // context.
                context.CloseConnection();
            }

        }

        /// <summary>
        /// フォームを閉じる時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This mirrors Form1_Load: a new context, the same header and the same eight targets,
            // so what is saved here is what the next load reads.
            using (DAOContext context = new DAOContext(AccessConstring.SettingConString))
            {
                context.OpenConnection();
                this.SaveData(context, header);
                this.textSavableTextBox1.SaveData(context, header);
                this.textSavableComboBox1.SaveData(context, header);
                this.textSavableListBox1.SaveData(context, header);
                this.sizeChangablePanel1.SaveData(context, header);
                this.sizeChangableComboBox1.SaveData(context, header);
                this.sizeChangableButton1.SaveData(context, header);
                this.sizeChangableButton2.SaveData(context, header);
                context.CloseConnection();

            }
        }

        /// <summary>
        /// コンボボックス入力時#032;Enter押下時にアイテム追加を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textSavableComboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking the key handled stops further processing of Enter. The current text is added
            // even when it is empty or already in the list.
            if (e.KeyCode == Keys.Return)
            {
                this.textSavableComboBox1.Items.Add(this.textSavableComboBox1.Text);
                e.Handled = true;
            }
        }

        /// <summary>
        /// ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sizeChangableButton1_Click(object sender, EventArgs e)
        {
            // The text is added as it stands, so empty text and repeated entries both become
            // items.
            this.textSavableListBox1.Items.Add(this.textSavableTextBox1.Text);
        }

        /// <summary>
        /// マウスを押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sizeChangablePanel1_MouseDown(object sender, MouseEventArgs e)
        {
            // The bitwise test accepts a press where other buttons are held as well, as long as
            // the left button is one of them.
            if ((MouseButtons.Left & e.Button) == MouseButtons.Left)
            {
                // The coordinates are relative to the panel, so this stores where inside the panel
                // it was grabbed.
                mousePoint = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// マウスを移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sizeChangablePanel1_MouseMove(object sender, MouseEventArgs e)
        {
            if ((MouseButtons.Left & e.Button) == MouseButtons.Left)
            {
                // Moving by the cursor's offset from the grab point keeps that point under the
                // cursor. For example, grabbed at (10,5) with the mouse now at (14,5), Left grows
                // by 4 and the grab point lines up again.
                this.sizeChangablePanel1.Left += e.X - mousePoint.X;
                this.sizeChangablePanel1.Top += e.Y - mousePoint.Y;
            }
        }

        /// <summary>
        /// マウスを押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelDrag_MouseDown(object sender, MouseEventArgs e)
        {
            // This shares mousePoint with the panel handlers, but its coordinates are relative to
            // the label.
            if ((MouseButtons.Left & e.Button) == MouseButtons.Left)
            {
                mousePoint = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// マウスを移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelDrag_MouseMove(object sender, MouseEventArgs e)
        {
            if ((MouseButtons.Left & e.Button) == MouseButtons.Left)
            {
                // The label moves with the panel, so the same offset arithmetic keeps the grab
                // point under the cursor and the drag moves the whole panel.
                this.sizeChangablePanel1.Left += e.X - mousePoint.X;
                this.sizeChangablePanel1.Top += e.Y - mousePoint.Y;
            }
        }

        /// <summary>
        /// 大きくなる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            // On a parse failure size stays 0, so unreadable text becomes 0+10 and is then raised
            // to 50.
            int size = 0;
            int.TryParse(this.SizeText.Text, out size);
            size += 10;
            // The result is clamped to 50..200. For example, 195 becomes 205 and then 200.
            if (size < 50)
            {
                size = 50;
            }
            if (size > 200)
            {
                size = 200;
            }
            // Setting Text raises SizeText_TextChanged, and that handler does the rescaling.
            this.SizeText.Text = size.ToString();
        }

        /// <summary>
        /// 小さくなる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            int size = 0;
            int.TryParse(this.SizeText.Text, out size);
            // For example, 55 becomes 45 and is raised to 50, and unreadable text becomes -10 and
            // then 50.
            size -= 10;
            if (size < 50)
            {
                size = 50;
            }
            if (size > 200)
            {
                size = 200;
            }
            this.SizeText.Text = size.ToString();
        }

        /// <summary>
        /// 整数サイズ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SizeText_TextChanged(object sender, EventArgs e)
        {
            // While the flag is set, a change only clears it and does not scale.
            if (isFirst)
            {
                isFirst = false;
            }
            else
            {
                int size;
                // Unreadable text scales to 100%.
                if (!int.TryParse(this.SizeText.Text, out size))
                {
                    size = 100;
                }
                // Typed text is clamped the same way as the buttons, so 300 becomes 200 and 30
                // becomes 50.
                if (size < 50)
                {
                    size = 50;
                }
                if (size > 200)
                {
                    size = 200;
                }
                // The clamped value is passed together with the form itself, so the form's whole
                // layout is rescaled from it.
                sizeAdapter.ChangeSize(this, size);
            }

        }

    }
}
