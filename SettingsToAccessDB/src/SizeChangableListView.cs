/*
 * Extends the WinForms ListView so it can be scaled and can have its geometry, font size and
 * column widths stored and restored through a DAOContext. Each public method forwards to one of
 * two helpers created in the constructor. A ControlResizableAdapter handles scaling. A
 * SizeSavableListViewAdapter writes and reads per-control keys and adds the column widths. The
 * explicit IControlResizable members map the interface onto the ListView's own Top, Left, Height,
 * Width and Name, which is how the helpers, given this instance, reach the control. The Reset
 * methods write the Init values that InitSize records, and these hold 0 until InitSize has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SettingsToAccessDB.DAOs;
using SettingsToAccessDB;

namespace SettingsToAccessDB
{
    /// <summary>
    /// SizeChangableListViewクラス
    /// ListViewを拡張クラス
    /// </summary>
    public class SizeChangableListView : System.Windows.Forms.ListView ,
        IControlSizeResizeSavable
    {
        // サイズ変更用処理
        private ControlResizableAdapter sizeAdapt;
        // enableResizeで利用するデザインフォームサイズ保持
        private SizeSavableAdapter saveAdapt;

        /// <summary>
        /// SizeChangableListViewクラスのコンストラクタ。
        /// 拡張したインスタンスをセット
        /// </summary>
        public SizeChangableListView() 
        {
            // Both helpers keep this instance as their target, so they read and write this
            // control's properties through the interface members at the end of the class.
            this.sizeAdapt = new ControlResizableAdapter(this);
            // The ListView-specific saver is used here, unlike the other size-changeable controls,
            // so SaveData and LoadData also cover each column's width.
            this.saveAdapt = new SizeSavableListViewAdapter(this);
            // Ext becomes part of every stored key; for example, a ListView named listView1 is
            // stored under keys starting with KEY_ListView_LISTVIEW1_.
            this.Ext = "ListView";
        }
        // ------------
        // プロパティ
        // ------------

        /// <summary>
        /// 内部的なスケール変更割合
        /// </summary>
        public virtual float TuneRatio
        {
            // Holds no value of its own: the ratio lives in the scaling helper's tuneratio field,
            // so reads and writes go straight through to it.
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
            get { return Height;}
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
            set {
                try
                {
                    // Every assignment replaces the whole font with a fixed face, regular style,
                    // point units and GDI character set 128; only the size comes from value.
                    Font = new Font("MS UI Gothic", value, FontStyle.Regular,
                    GraphicsUnit.Point, 128);
                }
                catch (Exception)
                {
                    // Reached when the Font constructor rejects the size, as it does for zero,
                    // negative, infinite or NaN values: 0 gives size 5, positive infinity gives
                    // 400, and NaN fails both comparisons and falls back to 10.5.
                    if (value <= 5) {
                        Font = new Font("MS UI Gothic", 5, FontStyle.Regular,
                        GraphicsUnit.Point, 128);
                    }
                    else if (value >= 400) {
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
            sizeAdapt.ChangeViewRatio(ratio);
        }
        /// <summary>
        /// 現状(固定のよりOriginal)の大きさを記録します。
        /// </summary>
        public virtual void InitSize()
        {
            // Runs the scaling helper's own initialisation first, then stores the current Top,
            // Left, Height and Width into the Init properties that the Reset methods write out.
            sizeAdapt.InitSize();
            saveAdapt.InitSize();
        }

        /// <summary>
        /// Top/Leftの制御を行います
        /// </summary>
        public virtual void ResetTopLeft(DAOContext con, string header)
        {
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
            // Delegates key building and writing to the ListView saver, which stores geometry,
            // font size and the Org values, then the column widths.
            this.saveAdapt.Save( con, header);
        }

        /// <summary>
        /// 値を読取
        /// </summary>
        public virtual void LoadData(DAOContext con, string header)
        {
            // Values read back that are zero or below are skipped, so the control keeps its
            // current setting for any such entry.
            this.saveAdapt.Load(con, header);
        }

        /// <summary>
        /// Explicit IControlResizable members forward to the inherited Control properties; the
        /// helpers see the control only through this interface.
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
}
