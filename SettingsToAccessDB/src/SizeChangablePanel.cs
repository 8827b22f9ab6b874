/*
 * Defines four more size-changeable controls on the same pattern as the ListView (a Panel, a
 * TabPage, a TextBox and a plain Control), plus the saver classes that store a control's geometry
 * and font. Each control creates a ControlResizableAdapter for scaling and a SizeSavableAdapter
 * for storage, and forwards its public methods to them. The two text controls add a
 * TextSavableAdapter, which is used only while IsTextSave is true. SizeSavableAdapter builds keys
 * from Ext, the upper-cased Name and a suffix, and calls SettingsToAccessDBSingleton.setValue and
 * getValue. Its Save writes both the live and the Org values, and its Load applies only positive
 * results. Subclasses add a Form's maximized state and a ListView's column widths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SettingsToAccessDB;
using SettingsToAccessDB.DAOs;

namespace SettingsToAccessDB
{
    /// <summary>
    /// SizeChangablePanelクラス
    /// Panelを拡張クラス
    /// </summary>
    public class SizeChangablePanel : System.Windows.Forms.Panel ,
        IControlSizeResizeSavable
    {
        // サイズ変更用処理
        private ControlResizableAdapter sizeAdapt;
        // enableResizeで利用するデザインフォームサイズ保持
        private SizeSavableAdapter saveAdapt;

        /// <summary>
        /// SizeChangablePanelクラスのコンストラクタ。
        /// 拡張したインスタンスをセット
        /// </summary>
        public SizeChangablePanel()
        {
            // The scaling helper and the saver both receive this instance and reach it through the
            // IControlResizable members at the end of the class.
            this.sizeAdapt = new ControlResizableAdapter(this);
            // A Panel uses the base saver, so SaveData stores geometry, font sizes and Org values
            // but nothing specific to panels.
            this.saveAdapt = new SizeSavableAdapter(this);
            // Ext is inserted into each key, so a Panel named panel1 stores its top under
            // KEY_Panel_PANEL1_pTop.
            this.Ext = "Panel";
        }
        // ------------
        // プロパティ
        // ------------

        /// <summary>
        /// 内部的なスケール変更割合
        /// </summary>
        public virtual float TuneRatio
        {
            // Passes straight through to the scaling helper's tuneratio field; this class keeps no
            // copy of the ratio.
            get { return sizeAdapt.tuneratio; }
            set { sizeAdapt.tuneratio = value; }
        }
        /// <summary>
        /// CustumDataSaverでテーブル上で利用する識別コード
        /// </summary>
        public virtual string Ext { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの高さ
        /// </summary>
        public virtual int OrgHeight { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの幅
        /// </summary>
        public virtual int OrgWidth { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalのフォントサイズ
        /// </summary>
        public virtual float OrgFontsize { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの上位置
        /// </summary>
        public virtual int OrgTop { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの左位置
        /// </summary>
        public virtual int OrgLeft { get; set; }

        /// <summary>
        /// PublicプロパティHeight
        /// </summary>
        public virtual int pHeight
        {
            // The p-prefixed properties are what the saver reads in Save and assigns in Load; each
            // maps directly onto the inherited Control geometry.
            get { return Height; }
            set { Height = value; }
        }
        /// <summary>
        /// PublicプロパティWidth
        /// </summary>
        public virtual int pWidth
        {
            get { return Width; }
            set { Width = value; }
        }
        /// <summary>
        /// PublicプロパティFontSize
        /// </summary>
        public virtual float pFontSize
        {
            get { return Font.Size; }
            set
            {
                try
                {
                    // Creates a new Font on each set with a fixed face, regular style, point units
                    // and GDI character set 128, so only the size comes from the caller.
                    Font = new Font("MS UI Gothic", value, FontStyle.Regular,
                    GraphicsUnit.Point, 128);
                }
                catch (Exception)
                {
                    // The Font constructor throws for sizes of zero or less, for infinity and for
                    // NaN, and this branch picks a replacement: -3 becomes 5, positive infinity
                    // becomes 400, and NaN, which fails both tests, becomes 10.5.
                    if (value <= 5)
                    {
                        Font = new Font("MS UI Gothic", 5, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                    else if (value >= 400)
                    {
                        Font = new Font("MS UI Gothic", 400, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                    else
                    {
                        Font = new Font("MS UI Gothic", 10.5F, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                }
            }
        }
        /// <summary>
        /// PublicプロパティTop
        /// </summary>
        public virtual int pTop
        {
            get { return Top; }
            set { Top = value; }
        }
        /// <summary>
        /// PublicプロパティLeft
        /// </summary>
        public virtual int pLeft
        {
            get { return Left; }
            set { Left = value; }
        }
        /// <summary>
        /// 初期化時のTopの値をセットされます。
        /// </summary>
        public virtual int InitTop { get; set; }
        /// <summary>
        /// 初期化時のLeftの値をセットされます。
        /// </summary>
        public virtual int InitLeft { get; set; }
        /// <summary>
        /// 初期化時のHeightの値をセットされます。
        /// </summary>
        public virtual int InitHeight { get; set; }
        /// <summary>
        /// 初期化時のWidthの値をセットされます。
        /// </summary>
        public virtual int InitWidth { get; set; }

        // publicメソッド

        /// <summary>
        /// 拡大縮小のメソッド。
        /// </summary>
        /// <param Name="ratio">拡大比 100%で106.6667 75%で80.00003 50%で53.33334</param>
        public virtual void ChangeViewRatio(int ratio)
        {
            // Scaling is left entirely to the helper; this method does nothing before or after the
            // call.
            this.sizeAdapt.ChangeViewRatio(ratio);
        }
        /// <summary>
        /// 現状(固定のよりOriginal)の大きさを記録します。
        /// </summary>
        public virtual void InitSize()
        {
            // The helper's initialisation runs first, then the saver copies the current Top, Left,
            // Height and Width into InitTop, InitLeft, InitHeight and InitWidth.
            this.sizeAdapt.InitSize();
            this.saveAdapt.InitSize();
        }

        /// <summary>
        /// Top/Leftの制御を行います
        /// </summary>
        public virtual void ResetTopLeft(DAOContext con, string header)
        {
            // Writes the Init values, not the current position, into the stored pTop and pLeft
            // keys, so the next LoadData moves the panel back there. If InitSize never ran, those
            // values are 0 and Load skips them.
            this.saveAdapt.ResetTopLeft(con, header);
        }

        /// <summary>
        /// Top/Left/Height/Widthの制御を行います
        /// </summary>
        public virtual void ResetTopLeftHeightWidth(DAOContext con, string header)
        {
            // Works like ResetTopLeft but also overwrites the stored height and width with
            // InitHeight and InitWidth.
            this.saveAdapt.ResetTopLeftHeightWidth(con, header);
        }

        /// <summary>
        /// 値を保存
        /// </summary>
        public virtual void SaveData(DAOContext con, string header)
        {
            // Stores the live and Org geometry plus both font sizes under keys grouped by header.
            this.saveAdapt.Save(con, header);
        }

        /// <summary>
        /// 値を読取
        /// </summary>
        public virtual void LoadData(DAOContext con, string header)
        {
            // Only positive values read back are applied; any other result leaves the current
            // property unchanged.
            this.saveAdapt.Load(con, header);
        }

        /// <summary>
        /// The saver and the scaling helper hold the control as IControlResizable, and these
        /// explicit members forward to the Panel's own Top, Left, Height and Width.
        /// </summary>
        int IControlResizable.Top
        {
            get { return Top; }
            set { Top = value; }
        }

        int IControlResizable.Left
        {
            get { return Left; }
            set { Left = value; }
        }

        int IControlResizable.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        int IControlResizable.Width
        {
            get { return Width; }
            set { Width = value; }
        }

        /// <summary>
        /// Name is upper-cased into the key prefix, so two Panels whose names differ only in case
        /// share the same stored entries.
        /// </summary>
        string IControlResizable.Name
        {
            get { return Name; }
            set { Name = value; }
        }
    }

    /// <summary>
    /// SizeChangableTabPageクラス
    /// TabPageを拡張クラス
    /// </summary>
    public class SizeChangableTabPage : System.Windows.Forms.TabPage ,
        IControlSizeResizeSavable
    {
        // サイズ変更用処理
        private ControlResizableAdapter sizeAdapt;
        // enableResizeで利用するデザインフォームサイズ保持
        private SizeSavableAdapter saveAdapt;

        /// <summary>
        /// SizeChangableTabPageクラスのコンストラクタ。
        /// 拡張したインスタンスをセット
        /// </summary>
        public SizeChangableTabPage() 
        {
            // Same wiring as the Panel: both helpers target this TabPage through its
            // IControlResizable members.
            this.sizeAdapt = new ControlResizableAdapter(this);
            this.saveAdapt = new SizeSavableAdapter(this);
            // TabPage entries carry the Ext TabPage in their keys, which keeps them apart from
            // Panel entries with the same Name.
            this.Ext = "TabPage";
        }
        // ------------
        // プロパティ
        // ------------

        /// <summary>
        /// 内部的なスケール変更割合
        /// </summary>
        public virtual float TuneRatio
        {
            // Reads and writes the scaling helper's tuneratio directly.
            get { return sizeAdapt.tuneratio; }
            set { sizeAdapt.tuneratio = value; }
        }
        /// <summary>
        /// CustumDataSaverでテーブル上で利用する識別コード
        /// </summary>
        public virtual string Ext { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの高さ
        /// </summary>
        public virtual int OrgHeight { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの幅
        /// </summary>
        public virtual int OrgWidth { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalのフォントサイズ
        /// </summary>
        public virtual float OrgFontsize { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの上位置
        /// </summary>
        public virtual int OrgTop { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの左位置
        /// </summary>
        public virtual int OrgLeft { get; set; }

        /// <summary>
        /// PublicプロパティHeight
        /// </summary>
        public virtual int pHeight
        {
            get { return Height; }
            set { Height = value; }
        }
        /// <summary>
        /// PublicプロパティWidth
        /// </summary>
        public virtual int pWidth
        {
            get { return Width; }
            set { Width = value; }
        }
        /// <summary>
        /// PublicプロパティFontSize
        /// </summary>
        public virtual float pFontSize
        {
            get { return Font.Size; }
            set
            {
                try
                {
                    // Replacing Font on each set keeps the family, style and character set fixed,
                    // whatever the page's font was before.
                    Font = new Font("MS UI Gothic", value, FontStyle.Regular,
                    GraphicsUnit.Point, 128);
                }
                catch (Exception)
                {
                    // Fallback when the constructor rejects value: 5 or below gives 5, 400 or
                    // above gives 400, and anything else, such as NaN, gives 10.5.
                    if (value <= 5)
                    {
                        Font = new Font("MS UI Gothic", 5, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                    else if (value >= 400)
                    {
                        Font = new Font("MS UI Gothic", 400, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                    else
                    {
                        Font = new Font("MS UI Gothic", 10.5F, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                }
            }
        }
        /// <summary>
        /// PublicプロパティTop
        /// </summary>
        public virtual int pTop
        {
            get { return Top; }
            set { Top = value; }
        }
        /// <summary>
        /// PublicプロパティLeft
        /// </summary>
        public virtual int pLeft
        {
            get { return Left; }
            set { Left = value; }
        }
        /// <summary>
        /// 初期化時のTopの値をセットされます。
        /// </summary>
        public virtual int InitTop { get; set; }
        /// <summary>
        /// 初期化時のLeftの値をセットされます。
        /// </summary>
        public virtual int InitLeft { get; set; }
        /// <summary>
        /// 初期化時のHeightの値をセットされます。
        /// </summary>
        public virtual int InitHeight { get; set; }
        /// <summary>
        /// 初期化時のWidthの値をセットされます。
        /// </summary>
        public virtual int InitWidth { get; set; }

        // publicメソッド

        /// <summary>
        /// 拡大縮小のメソッド。
        /// </summary>
        /// <param Name="ratio">拡大比 100%で106.6667 75%で80.00003 50%で53.33334</param>
        public virtual void ChangeViewRatio(int ratio)
        {
            // Forwards the ratio unchanged to the scaling helper.
            this.sizeAdapt.ChangeViewRatio(ratio);
        }
        /// <summary>
        /// 現状(固定のよりOriginal)の大きさを記録します。
        /// </summary>
        public virtual void InitSize()
        {
            // Records the current bounds as the Init values that both Reset methods write out.
            this.sizeAdapt.InitSize();
            this.saveAdapt.InitSize();
        }

        /// <summary>
        /// Top/Leftの制御を行います
        /// </summary>
        public virtual void ResetTopLeft(DAOContext con, string header)
        {
            // Overwrites only the stored top and left; the stored height, width and font are left
            // as they were.
            this.saveAdapt.ResetTopLeft(con, header);
        }

        /// <summary>
        /// Top/Left/Height/Widthの制御を行います
        /// </summary>
        public virtual void ResetTopLeftHeightWidth(DAOContext con, string header)
        {
            this.saveAdapt.ResetTopLeftHeightWidth(con, header);
        }

        /// <summary>
        /// 値を保存
        /// </summary>
        public virtual void SaveData(DAOContext con, string header)
        {
            // Uses the base saver, which writes ten keys per control covering the p and Org
            // values.
            this.saveAdapt.Save(con, header);
        }

        /// <summary>
        /// 値を読取
        /// </summary>
        public virtual void LoadData(DAOContext con, string header)
        {
            // A stored font size is parsed back with float.TryParse and applied through pFontSize
            // only when it is above zero.
            this.saveAdapt.Load(con, header);
        }

        /// <summary>
        /// Forwarding members that let the helpers read and move this TabPage through the
        /// interface.
        /// </summary>
        int IControlResizable.Top
        {
            get { return Top; }
            set { Top = value; }
        }

        int IControlResizable.Left
        {
            get { return Left; }
            set { Left = value; }
        }

        int IControlResizable.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        int IControlResizable.Width
        {
            get { return Width; }
            set { Width = value; }
        }

        string IControlResizable.Name
        {
            get { return Name; }
            set { Name = value; }
        }
    }

    /// <summary>
    /// SizeChangableTextBoxクラス
    /// テキストボックスを拡張クラス
    /// </summary>
    public class SizeChangableTextBox : System.Windows.Forms.TextBox ,
        IControlSizeResizeSavable , ITextSavable
    {
        // サイズ変更用処理
        private ControlResizableAdapter sizeAdapt;
        // enableResizeで利用するデザインフォームサイズ保持
        private SizeSavableAdapter saveAdapt;
        // 文字列の記憶
        private TextSavableAdapter textSaveAdapt;
        /// <summary>
        /// SizeChangableTextBoxクラスのコンストラクタ。
        /// 拡張したインスタンスをセット
        /// </summary>
        public SizeChangableTextBox()
        {
            // Besides the two shared helpers, a text saver is created for this box; SaveData and
            // LoadData use it only while IsTextSave is true.
            this.sizeAdapt = new ControlResizableAdapter(this);
            this.saveAdapt = new SizeSavableAdapter(this);
            this.textSaveAdapt = new TextSavableAdapter(this);
            // The Ext TextBox is shared with SizeChangableTextControl, so a TextBox and a
            // SizeChangableTextControl with the same Name map to identical keys.
            this.Ext = "TextBox";
        }

        /// <summary>
        /// 文字列の保存を行うかどうか読み取る
        /// SaveData()メソッド、LoadData()メソッドを介して値を取る
        /// </summary>
        public virtual bool IsTextSave { get;set; }
        // ------------
        // プロパティ
        // ------------

        /// <summary>
        /// 内部的なスケール変更割合
        /// </summary>
        public virtual float TuneRatio
        {
            // Keeps no local state: the ratio is the scaling helper's tuneratio.
            get { return sizeAdapt.tuneratio; }
            set { sizeAdapt.tuneratio = value; }
        }
        /// <summary>
        /// CustumDataSaverでテーブル上で利用する識別コード
        /// </summary>
        public virtual string Ext { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの高さ
        /// </summary>
        public virtual int OrgHeight { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの幅
        /// </summary>
        public virtual int OrgWidth { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalのフォントサイズ
        /// </summary>
        public virtual float OrgFontsize { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの上位置
        /// </summary>
        public virtual int OrgTop { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの左位置
        /// </summary>
        public virtual int OrgLeft { get; set; }


        /// <summary>
        /// PublicプロパティHeight
        /// </summary>
        public virtual int pHeight
        {
            get { return Height; }
            set { Height = value; }
        }
        /// <summary>
        /// PublicプロパティWidth
        /// </summary>
        public virtual int pWidth
        {
            get { return Width; }
            set { Width = value; }
        }
        /// <summary>
        /// PublicプロパティFontSize
        /// </summary>
        public virtual float pFontSize
        {
            get { return Font.Size; }
            set
            {
                try
                {
                    // Each set builds a fresh Font from a fixed face and character set; only the
                    // point size varies.
                    Font = new Font("MS UI Gothic", value, FontStyle.Regular,
                    GraphicsUnit.Point, 128);
                }
                catch (Exception)
                {
                    // Among rejected sizes, zero and negatives become 5, positive infinity becomes
                    // 400 and NaN becomes 10.5; valid sizes such as 500 are accepted by the
                    // constructor and never reach this block.
                    if (value <= 5)
                    {
                        Font = new Font("MS UI Gothic", 5, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                    else if (value >= 400)
                    {
                        Font = new Font("MS UI Gothic", 400, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                    else
                    {
                        Font = new Font("MS UI Gothic", 10.5F, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                }
            }
        }
        /// <summary>
        /// PublicプロパティTop
        /// </summary>
        public virtual int pTop
        {
            get { return Top; }
            set { Top = value; }
        }
        /// <summary>
        /// PublicプロパティLeft
        /// </summary>
        public virtual int pLeft
        {
            get { return Left; }
            set { Left = value; }
        }
        /// <summary>
        /// 初期化時のTopの値をセットされます。
        /// </summary>
        public virtual int InitTop { get; set; }
        /// <summary>
        /// 初期化時のLeftの値をセットされます。
        /// </summary>
        public virtual int InitLeft { get; set; }
        /// <summary>
        /// 初期化時のHeightの値をセットされます。
        /// </summary>
        public virtual int InitHeight { get; set; }
        /// <summary>
        /// 初期化時のWidthの値をセットされます。
        /// </summary>
        public virtual int InitWidth { get; set; }

        // publicメソッド

        /// <summary>
        /// 拡大縮小のメソッド。
        /// </summary>
        /// <param Name="ratio">拡大比 100%で106.6667 75%で80.00003 50%で53.33334</param>
        public virtual void ChangeViewRatio(int ratio)
        {
            // Scaling is delegated without changes.
            this.sizeAdapt.ChangeViewRatio(ratio);
        }
        /// <summary>
        /// 現状(固定のよりOriginal)の大きさを記録します。
        /// </summary>
        public virtual void InitSize()
        {
            // The scaling helper initialises first, then the saver records the Init bounds used by
            // the Reset methods.
            this.sizeAdapt.InitSize();
            this.saveAdapt.InitSize();
        }

        /// <summary>
        /// Top/Leftの制御を行います
        /// </summary>
        public virtual void ResetTopLeft(DAOContext con, string header)
        {
            // Resets only the stored position; any saved text is not touched.
            this.saveAdapt.ResetTopLeft(con, header);
        }

        /// <summary>
        /// Top/Left/Height/Widthの制御を行います
        /// </summary>
        public virtual void ResetTopLeftHeightWidth(DAOContext con, string header)
        {
            this.saveAdapt.ResetTopLeftHeightWidth(con, header);
        }

        /// <summary>
        /// 値を保存
        /// </summary>
        public virtual void SaveData(DAOContext con, string header)
        {
            // Geometry and font are always saved, and the text follows only when IsTextSave is
            // set, which is false until assigned.
            this.saveAdapt.Save(con, header);
            if (IsTextSave)
            {
                this.textSaveAdapt.Save(con, header);
            }
        }

        /// <summary>
        /// 値を読取
        /// </summary>
        public virtual void LoadData(DAOContext con, string header)
        {
            // Geometry is restored before the text; with IsTextSave false, any text stored earlier
            // is left unread.
            this.saveAdapt.Load(con, header);
            if (IsTextSave)
            {
                this.textSaveAdapt.Load(con, header);
            }
        }

        /// <summary>
        /// Interface forwarding members through which the helpers move and resize the box.
        /// </summary>
        int IControlResizable.Top
        {
            get { return Top; }
            set { Top = value; }
        }

        int IControlResizable.Left
        {
            get { return Left; }
            set { Left = value; }
        }

        int IControlResizable.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        int IControlResizable.Width
        {
            get { return Width; }
            set { Width = value; }
        }

        string IControlResizable.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>
        /// ITextSavable declares its own Name, which is implemented separately here but returns the
        /// same control Name as the IControlResizable member.
        /// </summary>
        string ITextSavable.Name
        {
            get { return Name; }
            set { Name = value; }
        }
    }

    /// <summary>
    /// SizeChangableTextControlクラス
    /// テキストボックスでないControl（透明ボックスについて）
    /// </summary>
    public class SizeChangableTextControl : System.Windows.Forms.Control ,
        IControlSizeResizeSavable, ITextSavable
    {
        // サイズ変更用処理
        private ControlResizableAdapter sizeAdapt;
        // enableResizeで利用するデザインフォームサイズ保持
        private SizeSavableAdapter saveAdapt;
        // 文字列の記憶
        private TextSavableAdapter textSaveAdapt;
        /// <summary>
        /// SizeChangableTextControlクラスのコンストラクタ。
        /// 拡張したインスタンスをセット
        /// </summary>
        public SizeChangableTextControl()
        {
            // A plain Control gets the same three helpers as the TextBox, including the text
            // saver.
            this.sizeAdapt = new ControlResizableAdapter(this);
            this.saveAdapt = new SizeSavableAdapter(this);
            this.textSaveAdapt = new TextSavableAdapter(this);
            // Uses the Ext TextBox rather than an Ext of its own, so its keys share a prefix with
            // SizeChangableTextBox.
            this.Ext = "TextBox";
        }

        /// <summary>
        /// 文字列の保存を行うかどうか読み取る
        /// SaveData()メソッド、LoadData()メソッドを介して値を取る
        /// </summary>
        public virtual bool IsTextSave { get; set; }
        // ------------
        // プロパティ
        // ------------

        /// <summary>
        /// 内部的なスケール変更割合
        /// </summary>
        public virtual float TuneRatio
        {
            get { return sizeAdapt.tuneratio; }
            set { sizeAdapt.tuneratio = value; }
        }
        /// <summary>
        /// CustumDataSaverでテーブル上で利用する識別コード
        /// </summary>
        public virtual string Ext { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの高さ
        /// </summary>
        public virtual int OrgHeight { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの幅
        /// </summary>
        public virtual int OrgWidth { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalのフォントサイズ
        /// </summary>
        public virtual float OrgFontsize { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの上位置
        /// </summary>
        public virtual int OrgTop { get; set; }
        /// <summary>
        /// 初期化で設定されたOriginalの左位置
        /// </summary>
        public virtual int OrgLeft { get; set; }

        /// <summary>
        /// PublicプロパティHeight
        /// </summary>
        public virtual int pHeight
        {
            get { return Height; }
            set { Height = value; }
        }
        /// <summary>
        /// PublicプロパティWidth
        /// </summary>
        public virtual int pWidth
        {
            get { return Width; }
            set { Width = value; }
        }
        /// <summary>
        /// PublicプロパティFontSize
        /// </summary>
        public virtual float pFontSize
        {
            get { return Font.Size; }
            set
            {
                try
                {
                    // Setting Font on a base Control replaces the font in full with the fixed face
                    // and character set at the requested size.
                    Font = new Font("MS UI Gothic", value, FontStyle.Regular,
                    GraphicsUnit.Point, 128);
                }
                catch (Exception)
                {
                    // Catch path for sizes the Font constructor rejects: 0 becomes 5, positive
                    // infinity becomes 400 and NaN becomes 10.5.
                    if (value <= 5)
                    {
                        Font = new Font("MS UI Gothic", 5, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                    else if (value >= 400)
                    {
                        Font = new Font("MS UI Gothic", 400, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                    else
                    {
                        Font = new Font("MS UI Gothic", 10.5F, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                }
            }
        }
        /// <summary>
        /// PublicプロパティTop
        /// </summary>
        public virtual int pTop
        {
            get { return Top; }
            set { Top = value; }
        }
        /// <summary>
        /// PublicプロパティLeft
        /// </summary>
        public virtual int pLeft
        {
            get { return Left; }
            set { Left = value; }
        }
        /// <summary>
        /// 初期化時のTopの値をセットされます。
        /// </summary>
        public virtual int InitTop { get; set; }
        /// <summary>
        /// 初期化時のLeftの値をセットされます。
        /// </summary>
        public virtual int InitLeft { get; set; }
        /// <summary>
        /// 初期化時のHeightの値をセットされます。
        /// </summary>
        public virtual int InitHeight { get; set; }
        /// <summary>
        /// 初期化時のWidthの値をセットされます。
        /// </summary>
        public virtual int InitWidth { get; set; }

        // publicメソッド

        /// <summary>
        /// 拡大縮小のメソッド。
        /// </summary>
        /// <param Name="ratio">拡大比 100%で106.6667 75%で80.00003 50%で53.33334</param>
        public virtual void ChangeViewRatio(int ratio)
        {
            this.sizeAdapt.ChangeViewRatio(ratio);
        }
        /// <summary>
        /// 現状(固定のよりOriginal)の大きさを記録します。
        /// </summary>
        public virtual void InitSize()
        {
            this.sizeAdapt.InitSize();
            // After the scaling helper initialises, the saver captures Top, Left, Height and Width
            // as the Init values.
            this.saveAdapt.InitSize();
        }

        /// <summary>
        /// Top/Leftの制御を行います
        /// </summary>
        public virtual void ResetTopLeft(DAOContext con, string header)
        {
            // Stores InitTop and InitLeft under the position keys, so a later LoadData restores
            // them.
            this.saveAdapt.ResetTopLeft(con, header);
        }

        /// <summary>
        /// Top/Left/Height/Widthの制御を行います
        /// </summary>
        public virtual void ResetTopLeftHeightWidth(DAOContext con, string header)
        {
            // Also writes InitHeight and InitWidth under the size keys.
            this.saveAdapt.ResetTopLeftHeightWidth(con, header);
        }

        /// <summary>
        /// 値を保存
        /// </summary>
        public virtual void SaveData(DAOContext con, string header)
        {
            // The size saver always runs, and the text saver runs after it only if IsTextSave is
            // true.
            this.saveAdapt.Save(con, header);
            if (IsTextSave)
            {
                this.textSaveAdapt.Save(con, header);
            }
        }

        /// <summary>
        /// 値を読取
        /// </summary>
        public virtual void LoadData(DAOContext con, string header)
        {
            // Mirrors SaveData: bounds and fonts are restored first, then the text when enabled.
            this.saveAdapt.Load(con, header);
            if (IsTextSave)
            {
                this.textSaveAdapt.Load(con, header);
            }
        }

        /// <summary>
        /// Forwarding members for IControlResizable.
        /// </summary>
        int IControlResizable.Top
        {
            get { return Top; }
            set { Top = value; }
        }

        int IControlResizable.Left
        {
            get { return Left; }
            set { Left = value; }
        }

        int IControlResizable.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        int IControlResizable.Width
        {
            get { return Width; }
            set { Width = value; }
        }

        string IControlResizable.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>
        /// A separate ITextSavable.Name that returns the same Control.Name.
        /// </summary>
        string ITextSavable.Name
        {
            get { return Name; }
            set { Name = value; }
        }
    }

    /// <summary>
    /// サイズ保存のアダプタークラスです。
    /// 位置の記憶やフォント・表示オブジェクトの保存／読取をおこないます。
    /// </summary>
    public class SizeSavableAdapter
    {
        /// <summary>
        /// The control that all keys are built from and all values are applied to; only Ext, Name
        /// and the interface properties are used.
        /// </summary>
        protected IControlResizable control;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param Name="control_">対象の表示オブジェクト</param>
        public SizeSavableAdapter(IControlResizable control_)
        {
            control = control_;
        }

        /// <summary>
        /// 現状(固定のよりOriginal)の大きさを記録します。
        /// </summary>
        public void InitSize()
        {
            // Copies the live bounds into the Init properties; the font size is not recorded here.
            control.InitTop =  control.Top;
            control.InitLeft = control.Left;
            control.InitHeight =control.Height;
            control.InitWidth = control.Width;
        }

        /// <summary>
        /// 初期値をセットします。
        /// </summary>
        public virtual void ResetTopLeft(DAOContext con, string header)
        {
            // The key layout is KEY_, Ext, an underscore, the upper-cased Name, then a suffix; Ext
            // Panel and Name side give KEY_Panel_SIDE_pTop. The Init value is stored under the
            // same pTop key that Save uses, so it replaces the last saved position.
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pTop", control.InitTop);
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pLeft", control.InitLeft);
        }

        /// <summary>
        /// 初期値をセットします。
        /// </summary>
        public virtual void ResetTopLeftHeightWidth(DAOContext con, string header)
        {
            // Rewrites four keys with the Init values; the stored font sizes and Org values stay
            // as they are.
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pTop", control.InitTop);
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pLeft", control.InitLeft);
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pHeight", control.InitHeight);
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pWidth", control.InitWidth);
        }

        /// <summary>
        /// Writes ten keys per control: the live Top, Left, Height, Width and font size, then their
        /// Org counterparts.
        /// </summary>
        public virtual void Save(DAOContext con, string header)
        {
            // 位置記憶
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pTop", control.pTop);
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pLeft", control.pLeft);
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pHeight", control.pHeight);
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pWidth", control.pWidth);
            // Font sizes are stored as text from float.ToString, which uses the current culture;
            // Load parses them back with float.TryParse, also under the current culture.
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pFontSize", control.pFontSize.ToString());
            // The Org values are written as they stand; this class assigns them only from stored
            // data in Load.
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_orgTop", control.OrgTop);
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_orgLeft", control.OrgLeft);
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_orgHeight", control.OrgHeight);
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_orgWidth", control.OrgWidth);
            SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_orgFontSize", control.OrgFontsize.ToString());
        }

        /// <summary>
        /// Reads the same ten keys in the same order and applies each one only when it passes its
        /// positive check.
        /// </summary>
        public virtual void Load(DAOContext con, string header)
        {
            // 位置記憶
            int size = 0;
            string text = string.Empty;
            float fontsize = 0.0f;
            // size is reused for every integer key; as an out argument it is assigned by each
            // getValue call before it is tested.
            SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pTop", out size);
            // A stored value of 0 or below is ignored, so a control saved at Top 0 keeps whatever
            // Top it has instead of being moved.
            if (size > 0)
            {
                control.pTop = size;
            }
            SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pLeft", out size);
            if (size > 0)
            {
                control.pLeft = size;
            }
            SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pHeight", out size);
            if (size > 0)
            {
                control.pHeight = size;
            }
            SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pWidth", out size);
            if (size > 0)
            {
                control.pWidth = size;
            }
            // The font size comes back as text, and an empty or null result skips the font
            // entirely.
            SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_pFontSize", out text);
            if (!string.IsNullOrEmpty(text))
            {
                // The return value of TryParse is not checked; on failure it sets fontsize to 0,
                // which the next test filters out. For example, "9" gives 9 and is applied, while
                // "abc" gives 0 and is skipped.
                float.TryParse(text, out fontsize);
                if (fontsize > 0)
                {
                    control.pFontSize = fontsize;
                }
            }
            // Org values are restored into the control's properties only; the live geometry set
            // above is not recalculated from them here.
            SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_orgTop", out size);
            if (size > 0)
            {
                control.OrgTop = size;
            }
            SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_orgLeft", out size);
            if (size > 0)
            {
                control.OrgLeft = size;
            }
            SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_orgHeight", out size);
            if (size > 0)
            {
                control.OrgHeight = size;
            }
            SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_orgWidth", out size);
            if (size > 0)
            {
                control.OrgWidth = size;
            }
            // The Org font size follows the same rule as the live font size: parse the text, then
            // apply it only if positive.
            SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_orgFontSize", out text);
            if (!string.IsNullOrEmpty(text))
            {
                float.TryParse(text, out fontsize);
                if (fontsize > 0)
                {
                    control.OrgFontsize = fontsize;
                }
            }
        }
    }

    /// <summary>
    /// Form用の保存アダプタークラスです
    /// </summary>
    public class SizeSavableFormAdapter : SizeSavableAdapter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param Name="control_">対象の表示オブジェクト</param>
        public SizeSavableFormAdapter(IControlResizable control_)
            : base(control_)
        {}
        /// <summary>
        /// While the form is maximized, only a maximized flag is saved, so the previously stored
        /// normal bounds stay untouched; otherwise FALSE is written and then the base ten keys.
        /// </summary>
        public override void Save(DAOContext con, string header)
        {
            // The control is held as IControlResizable, and the cast gives null for anything that
            // is not a Form, which then gets plain base behaviour.
            Form fcontrol = this.control as Form;
            if (fcontrol != null)
            {
                if (fcontrol.WindowState == System.Windows.Forms.FormWindowState.Maximized)
                {
                    // The values are the singleton's TRUE and FALSE constants; Load compares
                    // against TRUE, so any other stored text counts as not maximized.
                    SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_Maximized", SettingsToAccessDBSingleton.TRUE);
                }
                else
                {
                    SettingsToAccessDBSingleton.setValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_Maximized", SettingsToAccessDBSingleton.FALSE);
                    base.Save(con, header);
                }
            }
            else
            {
                base.Save(con, header);
            }
        }
        /// <summary>
        /// Counterpart of Save: a form saved while maximized is maximized and its stored bounds are
        /// not read; otherwise the base Load applies them.
        /// </summary>
        public override void Load(DAOContext con, string header)
        {
            Form fcontrol = this.control as Form;
            if (fcontrol != null)
            {
                string text = string.Empty;
                SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_Maximized", out text);
                // Calling Equals on the constant means a null text compares false instead of being
                // dereferenced.
                if (SettingsToAccessDBSingleton.TRUE.Equals(text))
                {
                    fcontrol.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                }
                else
                {
                    base.Load(con, header);
                }
            }
            else
            {
                base.Load(con, header);
            }
        }
    }

    /// <summary>
    /// ListView用の保存アダプタークラスです
    /// </summary>
    public class SizeSavableListViewAdapter : SizeSavableAdapter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param Name="control_">対象の表示オブジェクト</param>
        public SizeSavableListViewAdapter(IControlResizable control_)
            : base(control_)
        {}
        /// <summary>
        /// Saves the base ten keys, then one width per column.
        /// </summary>
        public override void Save(DAOContext con, string header)
        {
            base.Save(con, header);
            // LISTVIEWの場合の保存処理追加
            ListView listviewControl = this.control as ListView;
            if (listviewControl != null)
            {
                // カラムサイズを保持する
                int i = 1;
                String num;
                // Columns are numbered from 1 in key order; three columns of widths 80, 120 and 60
                // are stored as columnWidth1 = 80, columnWidth2 = 120 and columnWidth3 = 60.
                foreach (ColumnHeader c in listviewControl.Columns)
                {
                    num = "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_columnWidth" + i.ToString();
                    SettingsToAccessDBSingleton.setValue(con, header, num, c.Width);
                    i++;
                }
            }
        }
        /// <summary>
        /// Restores the base values first, then the column widths for the columns the ListView has
        /// now.
        /// </summary>
        public override void Load(DAOContext con, string header)
        {
            base.Load(con, header);
            // LISTVIEWの場合の保存処理追加
            ListView listviewControl = this.control as ListView;
            if (listviewControl != null)
            {
                // カラムサイズを保持する
                int columncount = listviewControl.Columns.Count;
                int size = 0;
                String num;
                // The loop runs over the current column count, so stored widths beyond that count
                // are never read.
                for (int i = 0; i < columncount; i++)
                {
                    size = 0;
                    // Index i is zero-based while the keys are one-based, hence i + 1, matching
                    // the numbering used by Save.
                    num = "KEY_" + control.Ext + "_" + control.Name.ToUpper() + "_columnWidth" + (i + 1).ToString();
                    SettingsToAccessDBSingleton.getValue(con, header, num, out size);
                    // A width of zero or below is skipped, leaving that column as it is.
                    if (size > 0)
                    {
                        listviewControl.Columns[i].Width = size;
                    }                   
                }
            }
        }
    }
}
